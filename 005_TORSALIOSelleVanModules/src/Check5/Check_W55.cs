/*
 * Grades a WordprocessingML document tree for one exam task. Check lowercases a question id, hands
 * the start node to one private rule method and returns that method's list of ResultInfo
 * deductions. The start node's subnodes are treated as the document's top-level w:p and w:tbl
 * elements. Each rule reads text, section breaks, run properties and cell borders through
 * TORSALIONodeHelper. For each failure it adds a ResultInfo with a message, a negative score and a
 * location such as para=N or table=T_R_C. The rules share no state and may run in any order;
 * several find the product table on their own by its header cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check5
{
    /// <summary>
    /// 測驗項目檢查
    /// </summary>
    public class Check_W55
    {
        /// <summary>
        /// 檢查文件
        /// </summary>
        /// <param name="StepDetailQuestionID">檢查項目代碼</param>
        /// <param name="StartNode">開始檢查節點</param>
        /// <returns>檢查結果</returns>
        static public List<ResultInfo> Check(String StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Starts empty, so an id that matches no case returns an empty list rather than null.
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // Matching ignores case: an id such as D5501_03 is lowered to d5501_03 before
            // comparison. A null id throws here before any rule runs.
            switch (StepDetailQuestionID.ToLower())
            {
                // Each case passes the same start node to one rule and replaces the empty list
                // with the new list that rule builds. Results from different rules are never
                // merged here.
                case "d5501_02":
                    ResultList = d5501_02(StartNode);
                    break;
                case "d5501_03":
                    ResultList = d5501_03(StartNode);
                    break;
                case "d5501_04":
                    ResultList = d5501_04(StartNode);
                    break;
                case "d5501_05":
                    ResultList = d5501_05(StartNode);
                    break;
                case "d5501_06":
                    ResultList = d5501_06(StartNode);
                    break;
                case "d5501_07":
                    ResultList = d5501_07(StartNode);
                    break;
                case "d5501_08":
                    ResultList = d5501_08(StartNode);
                    break;
                case "d5501_09":
                    ResultList = d5501_09(StartNode);
                    break;
                case "d5501_10":
                    ResultList = d5501_10(StartNode);
                    break;
                case "d5501_11":
                    ResultList = d5501_11(StartNode);
                    break;
                case "d5501_12":
                    ResultList = d5501_12(StartNode);
                    break;
                case "d5501_13":
                    ResultList = d5501_13(StartNode);
                    break;
                case "d5501_14":
                    ResultList = d5501_14(StartNode);
                    break;
                case "d5501_15":
                    ResultList = d5501_15(StartNode);
                    break;
                case "d5501_16":
                    ResultList = d5501_16(StartNode);
                    break;
                case "d5501_17":
                    ResultList = d5501_17(StartNode);
                    break;
                // Ids outside d5501_02 to d5501_17, such as d5501_01, fall through here and keep
                // the empty list.
                default:
                    break;
            }
            return ResultList;
        }

        /// <summary>
        /// Checks the two-section-break column layout. Body paragraphs must end on sentence
        /// punctuation, and the section between the first and second break must have three columns
        /// with a 1 cm gap. Exactly two long paragraphs must come before the first break and one
        /// after the second. Every failure costs 50 points.
        /// </summary>
        static private List<ResultInfo> d5501_02(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // Walks only the direct subnodes of the start node, so paragraphs inside tables are
            // never tested for ending punctuation.
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string strTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                strTxt = strTxt.Replace(" ", "");
                // A paragraph is flagged when, after ASCII spaces are removed, it has more than
                // two characters and is not the second-to-last subnode. It must also contain
                // neither title keyword, which exempts the report title and the table caption.
                // Finally, its last character must be none of 。？：）. A line ending in 。 passes; a
                // line ending in a letter is flagged. The Length > 2 test runs first, so
                // Substring(Length - 1) always has a character to read.
                if (strTxt.Length > 2 && StartNode.subnodes.Count - 2 != i && StartNode.subnodes[i].name == "w:p" && !strTxt.Contains("產品數量") && !strTxt.Contains("銷售數量")  &&
                     strTxt.Substring(strTxt.Length - 1) != "。" && strTxt.Substring(strTxt.Length - 1) != "？" && strTxt.Substring(strTxt.Length - 1) != "：" && strTxt.Substring(strTxt.Length - 1) != "）")
                {
                    string strTitle = "";
                    // At most 15 characters appear in the message. Text of 17 or more characters
                    // is cut to its first 15, while text of exactly 16 characters is shown whole.
                    if (strTxt.Length > 16)
                        strTitle = strTxt.Substring(0, 15);
                    else
                        strTitle = strTxt;
                    string paraNum1 = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                    // -5 * 10 deducts 50 points for each paragraph that does not end a sentence,
                    // so three unfinished paragraphs cost 150.
                    ResultList.Add(new ResultInfo("請將【" + strTitle + "... 】內容 接續下一段以符合完整段落", -5 * 10, paraNum1));
                }
            }

            // Collects the top-level paragraphs that carry a w:sectPr, the paragraphs that end a
            // section. In WordprocessingML, a paragraph's section properties describe the section
            // that ends at that paragraph. The second entry therefore describes the content
            // between the two breaks.
            List<TORSALIONode> TitleNodeList = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p" &&
                   TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") != null
                    )
                {
                    TitleNodeList.Add(StartNode.subnodes[i]);
                }
            }

            // With fewer than two section breaks the column section cannot be located. In that
            // case one combined 50-point message with no location replaces the column, spacing and
            // paragraph-count checks.
            if (TitleNodeList.Count > 1)
            {
                // Requires w:cols with w:num 3 in the second break, meaning three columns for the
                // middle section. The location is the node just after the first break, where that
                // section begins.
                if (TORSALIONodeHelper.SearchNodeByAttrVal(TitleNodeList[1], "w:cols", "w:num", "3") == null)
                    ResultList.Add(new ResultInfo("其他段落應以三欄方式編排", -5 * 10, TORSALIONodeHelper.getParagraphNum(StartNode, TitleNodeList[0].NextNode)));

                // w:space is measured in twentieths of a point, so 568 is about 1 cm, and values
                // from 558 to 578 pass. A missing attribute is flagged like a wrong value; the
                // short-circuit || keeps a null attr from being read.
                TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(TitleNodeList[1], "w:cols", "w:space");
                if (attr == null || Math.Abs(Convert.ToInt32(attr.value) - 568) > 10)
                    ResultList.Add(new ResultInfo("段落應設定分欄的欄間距為1公分", -5 * 10, TORSALIONodeHelper.getParagraphNum(StartNode, TitleNodeList[0].NextNode)));

                // Walks backward from the first break over every earlier sibling. It counts
                // paragraphs whose raw text, spaces included, is longer than 16 characters.
                // CountNode1 keeps the first one met, which is the long paragraph nearest the
                // break.
                TORSALIONode  node = TitleNodeList[0];
                int Count1 = 0;
                TORSALIONode CountNode1 = null;
                while (node.PreviousNode != null)
                {
                    node = node.PreviousNode;
                    if (node.name == "w:p")
                    {
                        string strTxt = TORSALIONodeHelper.getNodeText(node);
                        if (strTxt.Length > 16)
                        {
                            Count1++;
                            if (CountNode1 == null)
                                CountNode1 = node;
                        }
                    }
                }

                // Walks forward from the second break to the last sibling with the same
                // 16-character rule. CountNode2 becomes the nearest long paragraph after the
                // break.
                node = TitleNodeList[1];
                int Count2 = 0;
                TORSALIONode CountNode2 = null;
                while (node.NextNode != null)
                {
                    node = node.NextNode;
                    if (node.name == "w:p")
                    {
                        string strTxt = TORSALIONodeHelper.getNodeText(node);
                        if (strTxt.Length > 16)
                        {
                            Count2++;
                            if (CountNode2 == null)
                                CountNode2 = node;
                        }
                    }
                }
                // Exactly two long paragraphs must precede the first break and exactly one must
                // follow the second. With three before the break, Count1 is 3 and the nearest of
                // them is reported. With none, the location node passed on is null.
                if (Count1 != 2)
                    ResultList.Add(new ResultInfo("僅有第一、二個段落 需以單欄方式編排", -5 * 10, TORSALIONodeHelper.getParagraphNum(StartNode, CountNode1)));

                if (Count2 != 1)
                    ResultList.Add(new ResultInfo("僅有最後一個段落 需以單欄方式編排", -5 * 10, TORSALIONodeHelper.getParagraphNum(StartNode, CountNode2)));
                
            }
            else
            {
                ResultList.Add(new ResultInfo("請將其他段落應以三欄方式編排，並且設定欄間間距為1公分", -5 * 10, ""));
            }

            return ResultList;
        }

        /// <summary>
        /// Finds the product table and confirms three things. Exactly two long paragraphs must
        /// precede it, it must have 20 rows, and each cell of every six-cell row must match the
        /// expected text for its row and column. Each mismatch costs 50 points.
        /// </summary>
        static private List<ResultInfo> d5501_03(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            List<TORSALIONode> TableNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl");

            bool isExist = false;
            int num = 0;
            int successnum = 0;
            // Scans every table found anywhere under the start node and keeps the last one holding
            // a w:t with the product-name header. num and successnum both take that index, so if
            // two tables qualify, the later one is used.
            for (int i = 0; i < TableNodeList.Count; i++)
            {
                if (TORSALIONodeHelper.SearchNodeByValue(TableNodeList[i], "w:t", "產品名稱") != null)
                {
                    isExist = true;
                    num = i;
                    successnum = i;
                }
            }

            if (isExist)
            {
                List<TORSALIONode> StringNodeList = new List<TORSALIONode>();
                TORSALIONode TableNode = null;
                // Collects top-level paragraphs until the chosen table is reached. num is
                // decremented for each top-level table passed, so the walk stops at the num-th
                // top-level table; with num 0 it stops at the first. The list collected is
                // therefore the paragraphs before the product table.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "w:p")
                        StringNodeList.Add(StartNode.subnodes[i]);

                    if (StartNode.subnodes[i].name == "w:tbl" && num == 0)
                    {
                        TableNode = StartNode.subnodes[i];
                        break;
                    }

                    if (StartNode.subnodes[i].name == "w:tbl")
                        num--;
                }

                // Counts paragraphs before the table that are longer than 16 characters after
                // ASCII spaces are removed. Short lines, blank lines and the table caption are
                // therefore not counted.
                int cnt6 = 0;
                TORSALIONode bNode = null;
                for (int i = 0; i < StringNodeList.Count; i++)
                {
                    string strTxt = "";
                    strTxt = TORSALIONodeHelper.getNodeText(StringNodeList[i]);
                    strTxt = strTxt.Replace(" ", "");
                    if (strTxt.Length > 16)
                    {
                        cnt6++;
                        if (cnt6 < 3)
                            bNode = StringNodeList[i];
                    }
                }

                // Exactly two long paragraphs must precede the table. The location uses a 1-based
                // tablenum, so the first table found is tablenum=1.
                if (cnt6 != 2)
                {
                    ResultList.Add(new ResultInfo("報表應嵌入第二個段落之後", -5 * 10, "tablenum=" + (successnum + 1)));
                }
                // Collects every w:tr under the table. Exactly 20 rows, the header plus 19 data
                // rows, must be present before any cell is compared. A table with a missing row
                // therefore gets only the row-count deduction.
                List<TORSALIONode> TableRowList = TORSALIONodeHelper.SearchNodesByName(TableNodeList[successnum], "w:tr");
                if (TableRowList.Count != 20)
                {
                    ResultList.Add(new ResultInfo("資料內容應為20列", -5 * 10, "tablenum=" + (successnum + 1)));
                }
                else
                {
                    // Each array is one column of expected cell text: index 0 is the header and
                    // indexes 1 to 19 are the data rows. The entries after index 19 are never
                    // reached, because only 20 rows are compared.
                    string[] Table1 = { "平均數量", "830.00", "2,135.00", "1,470.00", "1,422.50", "1,272.50", "1,377.50", "1,675.00", "3,457.50", "2,180.00", "1,070.00", "1,697.50", "737.50", "2,432.50", "910.00", "852.50", "812.50", "1,570.00", "1,460.00", "725.00", "__________", "__________", "__________", "__________", "__________", "__________"};
                    string[] Table2 = { "第四季", "0", "0", "1,630", "420", "760", "0", "910", "5,320", "0", "0", "1,830", "1,670", "1,370", "0", "0", "0", "1,240", "1,540", "1,090", "________", "________", "________", "________", "________", "________"};
                    string[] Table3 = { "第三季", "910", "4,560", "0", "0", "3,080", "2,740", "0", "4,100", "230", "1,670", "1,830", "0", "2,890", "0", "730", "0", "630", "420", "0", "________", "________", "________", "________", "________", "________"};
                    string[] Table4 = { "第二季", "2,410", "3,980", "1,830", "2,280", "910", "1,970", "4,190", "4,410", "7,690", "2,610", "2,280", "460", "1,970", "1,450", "910", "1,700", "3,090", "2,640", "1,810", "________", "________", "________", "________", "________", "________"};
                    string[] Table5 = { "第一季", "0", "0", "2,420", "2,990", "340", "800", "1,600", "0", "800", "0", "850", "820", "3,500", "2,190", "1,770", "1,550", "1,320", "1,240", "0", "________", "________", "________", "________", "________", "________"};
                    string[] Table6 = { "產品名稱", "486主機板PCI slot *3 16MB RAM", "486主機板PCI slot *3 32MB RAM", "486主機板VL slot *3 16MB RAM", "486主機板VL slot *3 32MB RAM", "586主機板EISA slot *3 16MB RAM", "586主機板EISA slot *3 32MB RAM", "586主機板EISA slot *7 16MB RAM", "586主機板EISA slot *7 32MB RAM", "586主機板PCI slot *3 16MB RAM", "586主機板VL slot *3 16MB RAM", "586主機板VL slot *3 32MB RAM", "EnhanceIDE PCI BUS", "EnhanceIDE VL BUS", "SCSIcard PCI BUS", "SCSIcard VL BUS", "SuperVGA 1280*1024 PCI BUS 1MB", "SuperVGA 1280*1024 PCI BUS 2MB", "SuperVGA 1280*1024 VL BUS 1MB", "SuperVGA 1280*1024 VL BUS 2MB", "", "", "", "", "", "" };
             
                    // tableexcelposition advances once per row, including rows rejected for their
                    // cell count. It therefore always equals the row index i and selects the
                    // expected entry for that row.
                    int tableexcelposition = 0;
             
                    for (int i = 0; i < TableRowList.Count; i++)
                    {
                        // Stops after 20 rows, matching the 20 reachable entries in each expected
                        // column.
                        if (i >= 20)
                        {
                            break;
                        }
                        // A row must hold exactly six w:tc cells. Any other count yields one
                        // 50-point message with column 0 in its location, and none of that row's
                        // cells are compared.
                        List<TORSALIONode> TableCellList = TORSALIONodeHelper.SearchNodesByName(TableRowList[i], "w:tc");
                        if (TableCellList.Count == 6)
                        {
                            for (int j = 0; j < TableCellList.Count; j++)
                            {
                                string strTxt1 = "";
                                // Cell text is the concatenation of every w:t in the cell, so text
                                // split across several runs still compares as one string.
                                List<TORSALIONode> TmpNodeList = TORSALIONodeHelper.SearchNodesByName(TableCellList[j], "w:t");
                                string strTxt2 = "";
                                for (int u = 0; u < TmpNodeList.Count; u++)
                                {
                                    strTxt2 += TmpNodeList[u].value;
                                }
                                strTxt1 = strTxt2;
                                // Spaces are kept only in the first column, whose product names
                                // contain spaces. In the other columns they are removed, so "1,
                                // 630" compares equal to "1,630". The comparison is otherwise
                                // exact, so 1630 without the comma fails.
                                if (j != 0)
                                    strTxt1 = strTxt2.Replace(" ", "");
                                // Columns map to the arrays in reverse order of declaration:
                                // column 1 uses Table6 and column 6 uses Table1. Each message
                                // names the expected text and the location table=T_R_C, with
                                // 1-based table, row and column.
                                switch (j)
                                {
                                    case 0:
                                        if (strTxt1 != Table6[tableexcelposition])
                                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Table6[tableexcelposition], -5 * 10, "table=" + (successnum + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                        break;
                                    case 1:
                                        if (strTxt1 != Table5[tableexcelposition])
                                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Table5[tableexcelposition], -5 * 10, "table=" + (successnum + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                        break;
                                    case 2:
                                        if (strTxt1 != Table4[tableexcelposition])
                                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Table4[tableexcelposition], -5 * 10, "table=" + (successnum + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                        break;
                                    case 3:
                                        if (strTxt1 != Table3[tableexcelposition])
                                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Table3[tableexcelposition], -5 * 10, "table=" + (successnum + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                        break;
                                    case 4:
                                        if (strTxt1 != Table2[tableexcelposition])
                                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Table2[tableexcelposition], -5 * 10, "table=" + (successnum + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                        break;
                                    case 5:
                                        if (strTxt1 != Table1[tableexcelposition])
                                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄內容應為" + Table1[tableexcelposition], -5 * 10, "table=" + (successnum + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else
                        {
                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列應為六欄", -5 * 10, "table=" + (successnum + 1) + "_" + (i + 1) + "_0"));
                        }
                        tableexcelposition++;
                    }
                }
            }
            else
                ResultList.Add(new ResultInfo("找不到報表", -5 * 10, ""));
            return ResultList;
        }

        /// <summary>
        /// Checks the report title. When the document opens with a table, the title is looked for
        /// in that table. Otherwise the first paragraph is scored character by character against
        /// the title, 20 points per wrong character.
        /// </summary>
        static private List<ResultInfo> d5501_04(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // At least three subnodes are needed. A shorter body is treated as having no title and
            // costs 160 points, the same as eight missing characters at 20 each.
            if (StartNode.subnodes.Count > 2)
            {
                if (StartNode.subnodes[0].name == "w:tbl")
                {
                    // A leading table that holds the product-name header is the data table itself,
                    // so no title precedes it. Any other leading table is a heading table; its row
                    // 1, column 2 cell goes to checkTableCell with -20 and the expected text, and
                    // the results are merged into the list.
                    if (TORSALIONodeHelper.SearchNodeByValue(StartNode.subnodes[0], "w:t", "產品名稱") == null)
                    {
                        TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(StartNode.subnodes[0], 1, 2, -20, new string[] { "text=產品數量銷售報告" }));
                    }
                    else
                        ResultList.Add(new ResultInfo("報表標題應置於第一段（遺失8個字）", -16 * 10, ""));
                }
                else
                {
                    string strTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[0]);
                    string checkTxt = "產品數量銷售報告";

                    // Each title character found in the text is removed wherever it occurs; each
                    // one not found is appended. What remains is the extra text plus the missing
                    // characters. For 產品數量報告, 銷 and 售 are appended and the rest removed, leaving 2
                    // characters and a score of -40. A repeated character is removed in one pass
                    // and is not counted.
                    int Score = 0;
                    // Empty text skips the loop and is charged the full title length, 8 characters
                    // times 20, giving -160. The remaining text is then empty and adds nothing
                    // more.
                    if (strTxt == "")
                        Score = Score - checkTxt.Length * 20;
                    else
                    {
                        for (int i = 0; i < checkTxt.Length; i++)
                        {
                            if (strTxt.Contains(checkTxt.Substring(i, 1)))
                                strTxt = strTxt.Replace(checkTxt.Substring(i, 1), "");
                            else
                                strTxt = strTxt + checkTxt.Substring(i, 1);
                        }
                    }
                    Score = Score - strTxt.Length * 20;
            
                    if (Score < 0)
                    {
                        // Score is a multiple of 20, so Score / 20 is the exact count of wrong
                        // characters shown in the message. The location para=1 is the first
                        // paragraph.
                        ResultList.Add(new ResultInfo("第一段內容應為：產品數量銷售報告 - 共找到" + Math.Abs(Score / 20) + "個多餘或缺少的字", Score, "para=1"));
                    }
                }
            }
            else
                ResultList.Add(new ResultInfo("找不到報表標題：「產品數量銷售報告」（遺失8個字）", -16 * 10, ""));
            return ResultList;
        }

        /// <summary>
        /// Checks the table caption. It must be one of the two paragraphs directly before the
        /// product table, and its text is scored against the expected caption at 20 points per
        /// wrong character. A missing caption costs 280 points, 14 characters times 20.
        /// </summary>
        static private List<ResultInfo> d5501_05(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            // Locates the last table holding the product-name header, as d5501_03 does, and
            // gathers the top-level paragraphs before it with the same countdown on num.
            List<TORSALIONode> TableNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl");

            bool isExist = false;
            int num = 0;
            for (int i = 0; i < TableNodeList.Count; i++)
            {
                if (TORSALIONodeHelper.SearchNodeByValue(TableNodeList[i], "w:t", "產品名稱") != null)
                {
                    isExist = true;
                    num = i;
                }
            }

            if (isExist)
            {
                List<TORSALIONode> StringNodeList = new List<TORSALIONode>();
                TORSALIONode TableNode = null;
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    if (StartNode.subnodes[i].name == "w:p")
                        StringNodeList.Add(StartNode.subnodes[i]);

                    if (StartNode.subnodes[i].name == "w:tbl" && num == 0)
                    {
                        TableNode = StartNode.subnodes[i];
                        break;
                    }

                    if (StartNode.subnodes[i].name == "w:tbl")
                        num--;
                }

                // With fewer than three paragraphs before the table, there is no room for two body
                // paragraphs plus a caption. The caption is reported missing with no location.
                if (StringNodeList.Count < 3)
                {
                    ResultList.Add(new ResultInfo("請於第二個段落之後 加入表格標題 「民國90年產品銷售數量季報表」 （遺失14個字）", -14 * 20, ""));
                }
                else
                {
                    TORSALIONode CheckNode = null;       
                    // Looks at the last two paragraphs before the table, nearest first; with five
                    // paragraphs, i takes 4 then 3. The first one with 2 to 24 characters after
                    // spaces are removed is taken as the caption, so one blank line between
                    // caption and table is skipped over.
                    for (int i = StringNodeList.Count - 1; i > StringNodeList.Count - 3; i--)
                    {
                        string strTxt1 = "";
                        strTxt1 = TORSALIONodeHelper.getNodeText(StringNodeList[i]);
                        strTxt1 = strTxt1.Replace(" ", "");
                        if (strTxt1.Length > 1 && strTxt1.Length < 25)
                        {
                            CheckNode = StringNodeList[i];
                            break;
                        }
                    }
                    if (CheckNode != null)
                    {
                        // Scores the caption with the same remove-or-append method as the title.
                        // ASCII spaces are not removed here, so each space left in the text counts
                        // as one extra character. All 14 caption characters are distinct, so each
                        // wrong character costs exactly 20.
                        string strTxt = TORSALIONodeHelper.getNodeText(CheckNode);
                        string checkTxt = "民國90年產品銷售數量季報表";

                        int Score = 0;
                        if (strTxt == "")
                            Score = Score - checkTxt.Length * 20;
                        else
                        {
                            for (int i = 0; i < checkTxt.Length; i++)
                            {
                                if (strTxt.Contains(checkTxt.Substring(i, 1)))
                                    strTxt = strTxt.Replace(checkTxt.Substring(i, 1), "");
                                else
                                    strTxt = strTxt + checkTxt.Substring(i, 1);
                            }
                        }
                        Score = Score - strTxt.Length * 20;
            
                        if (Score < 0)
                        {
                            ResultList.Add(new ResultInfo("第一段內容應為：民國90年產品銷售數量季報表 - 共找到" + Math.Abs(Score / 20) + "個多餘或缺少的字", Score, TORSALIONodeHelper.getParagraphNum(StartNode, CheckNode)));
                        }
                    }
                    else
                    {
                        // When neither candidate has caption length, the message points at the
                        // second paragraph longer than 16 characters, the one after which the
                        // caption belongs. cnt < 3 keeps overwriting CheckNode until that second
                        // match. With no long paragraph the location node is null.
                        int cnt = 0;
                        CheckNode = null;
                        for (int i = 0; i < StringNodeList.Count; i++)
                        {
                            string strTxt1 = "";
                            strTxt1 = TORSALIONodeHelper.getNodeText(StringNodeList[i]);
                            strTxt1 = strTxt1.Replace(" ", "");
                            if (strTxt1.Length > 16)
                            {
                                cnt++;
                                if (cnt < 3)
                                    CheckNode = StringNodeList[i];
                            }
                        }
                        ResultList.Add(new ResultInfo("請於第二個段落之後 加入表格標題 「民國90年產品銷售數量季報表」 （遺失14個字）", -14 * 20, TORSALIONodeHelper.getParagraphNum(StartNode, CheckNode)));
                
                    }
                }

            }
            else
                ResultList.Add(new ResultInfo("找不到表格標題「民國90年產品銷售數量季報表」（遺失14個字）", -14 * 20, ""));
            return ResultList;

        }
        /// <summary>
        /// Checks the report title's formatting: 16 pt, italic, centred, single border and 15
        /// percent shading, 10 points each. When the title is a paragraph rather than a table, its
        /// text is also scored as in d5501_04.
        /// </summary>
        static private List<ResultInfo> d5501_06(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // With two or fewer subnodes, all five formatting messages are added at para=1,
            // costing 50 points in all.
            if (StartNode.subnodes.Count > 2)
            {
                if (StartNode.subnodes[0].name == "w:tbl")
                {
                    // In a leading table, the title is the paragraph SearchParagraph finds for the
                    // title text. If none is found, all five checks fail with no location.
                    TORSALIONode SpecNode = TORSALIONodeHelper.SearchParagraph(StartNode.subnodes[0], new string[] { "產品數量銷售報告" });

                    if (SpecNode == null)
                    {
                        ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，標題應設定為16 點", -10, ""));
                        ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，標題應設定為斜體字型", -10, ""));
                        ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，應置中對齊", -10, ""));
                        ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，應加外框", -10, ""));
                        ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，應加網底", -10, ""));
                    }
                    else
                    {
                        // w:sz is in half-points, so 32 means 16 pt. Each search covers the whole
                        // paragraph subtree, so one matching run or paragraph property anywhere in
                        // it satisfies the check.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:sz", "w:val", "32") == null)
                            ResultList.Add(new ResultInfo("標題應設定為16 點", -10, "table=1_1_0"));
                        if (TORSALIONodeHelper.SearchNodeByName(SpecNode, "w:i") == null)
                            ResultList.Add(new ResultInfo("標題應設定為斜體字型", -10, "table=1_1_0"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:jc", "w:val", "center") == null)
                            ResultList.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
                        // w:bdr with single is a single-line border around the text. w:shd with
                        // pct15 is 15 percent pattern shading. Both must appear somewhere in the
                        // title paragraph.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:bdr", "w:val", "single") == null)
                            ResultList.Add(new ResultInfo("標題應加外框", -10, "table=1_1_0"));
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:shd", "w:val", "pct15") == null)
                            ResultList.Add(new ResultInfo("標題應加網底", -10, "table=1_1_0"));
                    }
                }
                else
                {
                    // Without a leading table, the first subnode is taken as the title paragraph.
                    // Its text is scored first, then the same five properties are checked on it. A
                    // wrong title can therefore lose both character points and formatting points.
                    string strTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[0]);
                    string checkTxt = "產品數量銷售報告";

                    int Score = 0;
                    if (strTxt == "")
                        Score = Score - checkTxt.Length * 20;
                    else
                    {
                        for (int i = 0; i < checkTxt.Length; i++)
                        {
                            if (strTxt.Contains(checkTxt.Substring(i, 1)))
                                strTxt = strTxt.Replace(checkTxt.Substring(i, 1), "");
                            else
                                strTxt = strTxt + checkTxt.Substring(i, 1);
                        }
                    }
                    Score = Score - strTxt.Length * 20;
            
                    if (Score < 0)
                    {
                        ResultList.Add(new ResultInfo("第一段內容應為：產品數量銷售報告 - 共找到" + Math.Abs(Score / 20) + "個多餘或缺少的字", Score, "para=1"));
                    }


                    TORSALIONode SpecNode = StartNode.subnodes[0];
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:sz", "w:val", "32") == null)
                        ResultList.Add(new ResultInfo("標題應設定為16 點", -10, "para=1"));
                    if (TORSALIONodeHelper.SearchNodeByName(SpecNode, "w:i") == null)
                        ResultList.Add(new ResultInfo("標題應設定為斜體字型", -10, "para=1"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:jc", "w:val", "center") == null)
                        ResultList.Add(new ResultInfo("標題應置中對齊", -10, "para=1"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:bdr", "w:val", "single") == null)
                        ResultList.Add(new ResultInfo("標題應加外框", -10, "para=1"));
                    if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:shd", "w:val", "pct15") == null)
                        ResultList.Add(new ResultInfo("標題應加網底", -10, "para=1"));
                }
            }
            else
            {
                ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，標題應設定為16 點", -10, "para=1"));
                ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，標題應設定為斜體字型", -10, "para=1"));
                ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，應置中對齊", -10, "para=1"));
                ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，應加外框", -10, "para=1"));
                ResultList.Add(new ResultInfo("找不到【產品數量銷售報告】，應加網底", -10, "para=1"));
            }

            return ResultList;
        }

        /// <summary>
        /// Counts font-size settings other than 12 pt across the body and deducts 10 points per
        /// count. The loop starts at index 1, so the first subnode, which holds the 16 pt title, is
        /// left out.
        /// </summary>
        static private List<ResultInfo> d5501_07(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            int errcnt = 0;

            for (int i = 1; i < StartNode.subnodes.Count; i++)
            {
                List<TORSALIONode> TableNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:szCs");
                // A w:szCs or w:sz counts when its w:val is not 24, which is 12 pt in half-points.
                // The node three levels up, the paragraph for w:p/w:r/w:rPr/w:sz, must also have
                // non-blank text, so sizes on empty paragraphs are ignored. The two elements are
                // counted separately, so a run with both set to 28 counts twice.
                for (int j = 0; j < TableNodeList.Count; j++)
                    if (TableNodeList[j].attributes.Find(TableNodeList[j].ByAttrName("w:val")) != null && TableNodeList[j].attributes.Find(TableNodeList[j].ByAttrName("w:val")).value != "24" && TORSALIONodeHelper.getNodeText(TableNodeList[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length > 0)
                        errcnt++;
                List<TORSALIONode> TableNodeList1 = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:sz");
                for (int j = 0; j < TableNodeList1.Count; j++)
                    if (TableNodeList1[j].attributes.Find(TableNodeList1[j].ByAttrName("w:val")) != null && TableNodeList1[j].attributes.Find(TableNodeList1[j].ByAttrName("w:val")).value != "24" && TORSALIONodeHelper.getNodeText(TableNodeList1[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length > 0)
                        errcnt++;
            }
            // Both branches deduct 10 points per count. For errcnt 3 the message reports 3 and the
            // score is -30; zero adds nothing.
            if (errcnt == 1)
                ResultList.Add(new ResultInfo("找到" + errcnt + "筆內容不符12點字型", -10 * errcnt, ""));
            else if (errcnt > 0)
                ResultList.Add(new ResultInfo("找到" + errcnt.ToString("0") + "筆內容不符12點字型", -10 * Convert.ToInt16(errcnt.ToString("0")), ""));

            return ResultList;
        }
        
        /// <summary>
        /// Checks that body paragraphs have a first-line indent of two characters, 10 points per
        /// paragraph.
        /// </summary>
        static private List<ResultInfo> d5501_08(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // With fewer than two paragraphs anywhere under the start node, one w:ind with
            // firstLineChars 200 anywhere is enough. firstLineChars is in hundredths of a
            // character, so 200 is two characters.
            if (TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p").Count < 2)
            {
                TORSALIONode fontNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:ind", "w:firstLineChars", "200");
                if (fontNode == null)
                {
                    ResultList.Add(new ResultInfo("請將段落縮排兩個中文字元", -10, "para=1"));
                }
            }
            else
            {
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    string strTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    strTxt = strTxt.Replace(" ", "");
                    // A paragraph is tested when it has more than one character after ASCII spaces
                    // are removed and contains neither title keyword. It must also not start with
                    // two full-width spaces. Full-width spaces survive the Replace, so typing two
                    // of them is accepted instead of a w:ind setting. The length test runs first,
                    // so Substring(0, 2) always has two characters.
                    if (strTxt.Length > 1 && StartNode.subnodes[i].name == "w:p" && !strTxt.Contains("產品數量") && !strTxt.Contains("銷售數量") && strTxt.Substring(0,2) != "　　")
                    {
                        TORSALIONode fontNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:ind", "w:firstLineChars", "200");
                        if (fontNode == null)
                        {
                            string strTitle = "";
                            if (strTxt.Length > 16)
                                strTitle = strTxt.Substring(0, 15);
                            else
                                strTitle = strTxt;

                            string paraNum1 = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                            ResultList.Add(new ResultInfo("請將【" + strTitle + "... 】段落縮排兩個中文字元", -10, paraNum1));
                        }
                    }
                }                 
            }
            return ResultList;
        }
        /// <summary>
        /// Checks that body paragraphs are justified and that the column section has a separator
        /// line between columns, 10 points per failure.
        /// </summary>
        static private List<ResultInfo> d5501_09(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string strTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                strTxt = strTxt.Replace(" ", "");
                // Uses the same paragraph filter as d5501_08, including the exemption for a
                // leading pair of full-width spaces. It requires w:jc with value both, which is
                // full justification; left, centre or no alignment all fail.
                if (strTxt.Length > 1 && StartNode.subnodes[i].name == "w:p" && !strTxt.Contains("產品數量") && !strTxt.Contains("銷售數量")  && strTxt.Substring(0,2) != "　　")
                {
                    TORSALIONode fontNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:jc", "w:val", "both");
                    if (fontNode == null)
                    {
                        string strTitle = "";
                        if (strTxt.Length > 16)
                            strTitle = strTxt.Substring(0, 15);
                        else
                            strTitle = strTxt;
                        string paraNum1 = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                        ResultList.Add(new ResultInfo("請將【" + strTitle + "... 】段落應左右對齊", -10, paraNum1));
                    }
                }
            }
            // Finds the section-break paragraphs as d5501_02 does. The second break's w:cols must
            // have w:sep 1, a line between columns, and the location is the node right after the
            // first break.
            List<TORSALIONode> TitleNodeList = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p" &&
                   TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") != null
                    )
                {
                    TitleNodeList.Add(StartNode.subnodes[i]);
                }
            }

            if (TitleNodeList.Count > 1)
            {
                if (TORSALIONodeHelper.SearchNodeByAttrVal(TitleNodeList[1], "w:cols", "w:sep", "1") == null)
                    ResultList.Add(new ResultInfo("分欄的段落應加上分隔線", -10, TORSALIONodeHelper.getParagraphNum(StartNode, TitleNodeList[0].NextNode)));
            }
            else
            {
                // Fewer than two breaks means no column section exists, so this is reported once
                // with no location.
                ResultList.Add(new ResultInfo("找不到分欄的段落", -10, ""));
            }



            return ResultList;
        }
        
        /// <summary>
        /// Checks the product table's cells. Font sizes must be 12 pt. Each cell's borders must fit
        /// its position in a frame of single 2.25 pt lines around the table and between the first
        /// two rows, with no other lines. Each wrong cell costs 10 points.
        /// </summary>
        static private List<ResultInfo> d5501_10(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            List<TORSALIONode> TableNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl");

            bool isExist = false;
            int num = 0;
            // Keeps the last table holding the product-name header. num is its index in the search
            // list, and num + 1 is the table number used in locations.
            for (int i = 0; i < TableNodeList.Count; i++)
            {
                if (TORSALIONodeHelper.SearchNodeByValue(TableNodeList[i], "w:t", "產品名稱") != null)
                {
                    isExist = true;
                    num = i;
                }
            }

            if (isExist)
            {
               
                List<TORSALIONode> TableRowList = TORSALIONodeHelper.SearchNodesByName(TableNodeList[num], "w:tr");
                int cnt = 0;
                // Counts w:szCs entries in every row whose w:val is not 24. Only w:szCs is read
                // here, not w:sz.
                for (int i = 0; i < TableRowList.Count; i++)
                {
                    List<TORSALIONode> TableCellList = TORSALIONodeHelper.SearchNodesByName(TableRowList[i], "w:szCs");
                    for (int j = 0; j < TableCellList.Count; j++)
                        if (TableCellList[j].attributes.Find(TableCellList[j].ByAttrName("w:val")) != null && TableCellList[j].attributes.Find(TableCellList[j].ByAttrName("w:val")).value != "24")
                            cnt++;
                }
                // A single count is reported as is. Larger counts are halved by integer division
                // before reporting and scoring, so 6 gives 3 and -30, and 3 gives 1 and -10.
                if (cnt == 1)
                    ResultList.Add(new ResultInfo("找到" + cnt + "筆內容不符12點字型", -10 * cnt, ""));
                else if (cnt > 0)
                    ResultList.Add(new ResultInfo("找到" + (cnt / 2).ToString("0") + "筆內容不符12點字型", -10 * Convert.ToInt16((cnt / 2).ToString("0")), ""));

                // Fewer than three rows leaves no last row distinct from the first two, so border
                // checks are skipped and one message is added.
                if (TableRowList.Count < 3)
                {
                    ResultList.Add(new ResultInfo("找不到資料內容", -10, ""));
                }
                else
                {
                    int eachdigcnt = TableRowList.Count;
                    for (int i = 0; i < TableRowList.Count; i++)
                    {

                        List<TORSALIONode> TableCellList = TORSALIONodeHelper.SearchNodesByName(TableRowList[i], "w:tc");
                        for (int j = 0; j < TableCellList.Count; j++)
                        {
                            // Row 0 is the header row, row 1 the first data row and the last row
                            // closes the frame; every other row needs only the left and right
                            // edges. Within each row, the first cell, last cell and inner cells
                            // follow different rules.
                            switch (i)
                            {
                                case 0:
                                    if (j == 0)
                                    {
                                        // Border w:sz is in eighths of a point, so 18 is 2.25 pt.
                                        // A header-row first cell passes outright when its right
                                        // border is nil or absent and its bottom, left and top are
                                        // single with w:sz 18. Failing that, the inner test
                                        // decides between an error and a fallback to table-level
                                        // borders.
                                        if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:sz", "18") != null) &&
                                                TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                        {
                                            // A cell whose right is nil or absent and whose bottom
                                            // is single size 18 is not flagged yet, because its
                                            // left and top may come from the table's own borders.
                                            // Any other cell is counted and reported with
                                            // table=T_R_C.
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") == null)
                                            {
                                                cnt++;
                                                ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));

                                            }
                                            else
                                            {
                                                // TableCellList[j].ParentNode.ParentNode is the
                                                // w:tbl holding the cell's row, so QQQ is that
                                                // table's w:tblPr. Its left and top must both be
                                                // single size 18 for the cell to pass.
                                                TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:sz", "18") != null &&
                                                    TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:top", "w:sz", "18") == null)
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }

                                            }
                                        }
                                    }
                                    else if (j == TableCellList.Count - 1)
                                    {
                                        if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:sz", "18") != null
                                           && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null)
                                           && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                           && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                        {
                                            if (!(TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null)
                                                || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") != null)
                                            {
                                                cnt++;
                                                ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                            }
                                            else
                                            {
                                                TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:sz", "18") != null &&
                                                    TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:top", "w:sz", "18") == null)
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                            (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null) &&
                                            (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null) &&
                                            TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                        {
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)))
                                            {
                                                cnt++;
                                                ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));

                                            }
                                            else
                                            {
                                                TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:top", "w:sz", "18") == null)
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Row 1 holds the top half of the rule under the header. Its cells
                                // need a top single size 18 and a bottom nil or absent; its first
                                // and last cells also need the outer left or right edge.
                                case 1:
                                    if (j == 0)
                                    {
                                        if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:sz", "18") != null) &&
                                                TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                        {
                                            // When everything except the left edge is right, the
                                            // cell passes only if w:tblPr has a left border single
                                            // size 18.
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null)
                                                && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                            {
                                                cnt++;
                                                ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                            }
                                            else
                                            {
                                                TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:sz", "18") == null)
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }
                                            }
                                        }
                                    }
                                    else if (j == TableCellList.Count - 1)
                                    {
                                        if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:sz", "18") != null)
                                            && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null)
                                            && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                            && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                        {
                                            // When everything except the right edge is right, the
                                            // cell passes only if w:tblPr has a right border
                                            // single size 18.
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                                && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                            {
                                                cnt++;
                                                ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                            }
                                            else
                                            {
                                                TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:sz", "18") == null)
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Inner cells of row 1 have no table-level fallback. Any
                                        // set left, right or bottom, or a top that is not single
                                        // size 18, counts as an error.
                                        if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                            (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null) &&
                                            (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null) &&
                                            TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:sz", "18") == null)
                                        {
                                            cnt++;
                                            ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                        }
                                    }
                                    break;
                                default:
                                    // In the last row, the top must be nil or absent and the
                                    // bottom single size 18. The first and last cells also need
                                    // the outer left or right edge.
                                    if (i == TableRowList.Count - 1)           //最後一列
                                    {
                                        if (j == 0)
                                        {
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                               (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null &&
                                               TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:sz", "18") != null) &&
                                               (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                            {
                                                // The fallback keeps only the rule that right and
                                                // top are nil or absent. It then takes both bottom
                                                // and left from w:tblPr, each single size 18.
                                                if (!(TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) ||
                                                    TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") != null)
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }
                                                else
                                                {
                                                    TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                    if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:bottom", "w:sz", "18") != null &&
                                                        TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:sz", "18") == null)
                                                    {
                                                        cnt++;
                                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                    }
                                                }
                                            }
                                        }
                                        else if (j == TableCellList.Count - 1)
                                        {
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:sz", "18") != null
                                                && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                            {
                                                // The fallback keeps only the rule that left and top
                                                // are nil or absent. It then requires right and
                                                // bottom single size 18 in w:tblPr.
                                                if (!(TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                                    || TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") == null && TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") != null)
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }
                                                else
                                                {
                                                    TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                    if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:sz", "18") != null &&
                                                        TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:bottom", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:bottom", "w:sz", "18") == null)
                                                    {
                                                        cnt++;
                                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:sz", "18") != null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                            {
                                                // Inner last-row cells may take their bottom from
                                                // w:tblPr when their right, left and top are nil or
                                                // absent.
                                                if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null)
                                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                }
                                                else
                                                {
                                                    TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                    if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:bottom", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:bottom", "w:sz", "18") == null)
                                                    {
                                                        cnt++;
                                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else  //中間的一列
                                    {
                                        // In middle rows, the first cell needs a left single size
                                        // 18 and every other side nil or absent. If only the left
                                        // is missing, w:tblPr must supply it.
                                        if (j == 0)
                                        {
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:sz", "18") != null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                            {
                                                if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                    (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null) &&
                                                    (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));

                                                }
                                                else
                                                {
                                                    TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                    if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:left", "w:sz", "18") == null)
                                                    {
                                                        cnt++;
                                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));

                                                    }
                                                }
                                            }
                                        }
                                        else if (j == TableCellList.Count - 1)
                                        {
                                            // The last cell of a middle row mirrors the first:
                                            // right single size 18 on the cell or, failing that,
                                            // in w:tblPr, with every other side nil or absent.
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "single") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:sz", "18") != null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                                && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                            {
                                                if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null)
                                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null)
                                                    && (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                                {
                                                    cnt++;
                                                    ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));

                                                }
                                                else
                                                {
                                                    TORSALIONode QQQ = TORSALIONodeHelper.SearchNodeByName(TableCellList[j].ParentNode.ParentNode, "w:tblPr");
                                                    if (!(QQQ != null && TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:val", "single") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(QQQ, "w:right", "w:sz", "18") == null)
                                                    {
                                                        cnt++;
                                                        ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));

                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Inner cells of middle rows must have no border of
                                            // their own on any side, and there is no table-level
                                            // fallback.
                                            if (!((TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:right", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:right") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:bottom", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:bottom") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:left", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:left") == null) &&
                                                (TORSALIONodeHelper.SearchNodeByAttrVal(TableCellList[j], "w:top", "w:val", "nil") != null || TORSALIONodeHelper.SearchNodeByName(TableCellList[j], "w:top") == null)))
                                            {
                                                cnt++;
                                                ResultList.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=" + (num + 1) + "_" + (i + 1) + "_" + (j + 1)));

                                            }
                                        }
                                    }
                                    break;
                            }
                        }


                    }
                }

            }
            else
                ResultList.Add(new ResultInfo("找不到報表", -10, ""));
            return ResultList;

        }

        /// <summary>
        /// Checks the table caption's formatting: 12 pt, italic and centred, 10 points each.
        /// </summary>
        static private List<ResultInfo> d5501_11(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // SearchParagraph looks for the caption text anywhere under the start node. When it is
            // not found, all three checks fail with no location.
            TORSALIONode SpecNode = TORSALIONodeHelper.SearchParagraph(StartNode, new string[] { "民國90年產品銷售數量季報表" });
            if (SpecNode == null)
            {
                ResultList.Add(new ResultInfo("找不到【民國90年產品銷售數量季報表】，表格標題應設定為12 點", -10, ""));
                ResultList.Add(new ResultInfo("找不到【民國90年產品銷售數量季報表】，表格標題應設定為斜體", -10, ""));
                ResultList.Add(new ResultInfo("找不到【民國90年產品銷售數量季報表】，表格標題應置中對齊", -10, ""));
            }
            else
            {
                // Size is flagged only when the caption sets some w:sz and none of them is 24. A
                // caption without an explicit size passes, while italic and centring must be set
                // explicitly.
                if (TORSALIONodeHelper.SearchNodeByName(SpecNode, "w:sz") != null && TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:sz", "w:val", "24") == null)
                    ResultList.Add(new ResultInfo("表格標題應設定為12點", -10, TORSALIONodeHelper.getParagraphNum(StartNode, SpecNode)));
                if (TORSALIONodeHelper.SearchNodeByName(SpecNode, "w:i") == null)
                    ResultList.Add(new ResultInfo("表格標題應設定為斜體", -10, TORSALIONodeHelper.getParagraphNum(StartNode, SpecNode)));
                if (TORSALIONodeHelper.SearchNodeByAttrVal(SpecNode, "w:jc", "w:val", "center") == null)
                    ResultList.Add(new ResultInfo("表格標題應置中對齊", -10, TORSALIONodeHelper.getParagraphNum(StartNode, SpecNode)));
            }


            return ResultList;
        }

        /// <summary>
        /// Checks the spacing around the product table: a blank line before it, a blank line after
        /// it and no blank paragraphs elsewhere in the body. Each finding costs 10 points.
        /// </summary>
        static private List<ResultInfo> d5501_12(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            List<TORSALIONode> TableNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tbl");

            bool isExist = false;
            int num = 0;
            for (int i = 0; i < TableNodeList.Count; i++)
            {
                if (TORSALIONodeHelper.SearchNodeByValue(TableNodeList[i], "w:t", "產品名稱") != null)
                {
                    isExist = true;
                    num = i;                            
                }
            }

            if (isExist)
            {
                // prepre and pre are the two siblings just before the table, and next is the
                // sibling just after it. The table is taken to have two preceding siblings and one
                // following.
                TORSALIONode prepreParagraphNode = TableNodeList[num].PreviousNode.PreviousNode;
                TORSALIONode preParagraphNode = TableNodeList[num].PreviousNode;
                TORSALIONode nextParagraphNode = TableNodeList[num].NextNode;
                string strTxt = "";
                                
                strTxt = TORSALIONodeHelper.getNodeText(prepreParagraphNode);
                strTxt = strTxt.Replace(" ", "");
                // When the node two before the table holds 2 to 15 characters, such as a caption,
                // that node is reported. When it holds longer text, the node just before the table
                // must be blank. A blank node two before the table passes without checking the
                // node just before.
                if (strTxt.Length > 1 && strTxt.Length < 16)
                {
                    ResultList.Add(new ResultInfo("表格前一段應以一空白列相隔", -10, TORSALIONodeHelper.getParagraphNum(StartNode, prepreParagraphNode)));
                }
                else if (strTxt.Length > 1)
                {
                    strTxt = "";
                    	
                    strTxt = TORSALIONodeHelper.getNodeText(preParagraphNode);
                    strTxt = strTxt.Replace(" ", "");
                    if (strTxt.Length > 1)
                    {
                        ResultList.Add(new ResultInfo("表格前一段應以一空白列相隔", -10, TORSALIONodeHelper.getParagraphNum(StartNode, preParagraphNode)));
                    }
                }

                strTxt = "";
                 
                // The sibling after the table may have at most one character once spaces are
                // removed, so a text paragraph directly after the table is flagged.
                strTxt = TORSALIONodeHelper.getNodeText(nextParagraphNode);
                strTxt = strTxt.Replace(" ", "");
                if (strTxt.Length > 1)
                {
                    ResultList.Add(new ResultInfo("表格前一段應以一空白列相隔", -10, TORSALIONodeHelper.getParagraphNum(StartNode, nextParagraphNode)));
                }
            }
            else
                ResultList.Add(new ResultInfo("找不到報表", -10, ""));
            // num1 is the number used in the para= location, and num2 counts top-level paragraphs
            // for the message text. The two differ once a table has been passed.
            int num1 = 0;
            int num2 = 0;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p")
                {
                    num1++;
                    num2++;
                    string strTxt = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    strTxt = strTxt.Replace(" ", "");
                    string NextTxt = "";
                    if (StartNode.subnodes[i].NextNode != null)
                        NextTxt =TORSALIONodeHelper.getNodeText(StartNode.subnodes[i].NextNode);
                    bool issectPr = false;
                    TORSALIONode checkaa = StartNode.subnodes[i];
                    // issectPr becomes true only when the paragraph has later siblings and none of
                    // them has text, meaning it lies in the trailing empty tail; such paragraphs
                    // are skipped. A paragraph with no next sibling leaves it false.
                    while (checkaa.NextNode != null)
                    {
                        checkaa = checkaa.NextNode;
                        string strTxt1 = TORSALIONodeHelper.getNodeText(checkaa);
                        if (strTxt1.Length > 0)
                        {
                            issectPr = false;
                            break;
                        }
                        issectPr = true;
                    }

                    if (issectPr == false)
                    {
                        // An empty paragraph is reported unless it holds a section break, has a
                        // table or bookmark end on either side, or comes just before the caption,
                        // which contains 銷售數量. The first and last subnodes are also exempt. This
                        // allows the blank lines the checks above expect around the table.
                        if (strTxt.Length < 1 && TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") == null && StartNode.subnodes[i].NextNode != null && StartNode.subnodes[i].NextNode.name!= "w:tbl" && StartNode.subnodes[i].NextNode.name!= "w:bookmarkEnd" && !NextTxt.Contains("銷售數量") && StartNode.subnodes[i].PreviousNode != null && StartNode.subnodes[i].PreviousNode.name!= "w:tbl" && StartNode.subnodes[i].PreviousNode.name!= "w:bookmarkEnd")
                            ResultList.Add(new ResultInfo("第" + num2 + "段不應為空白列", -10, "para=" + num1));
                    }
                }
                else if (StartNode.subnodes[i].name == "w:tbl")
                {
                    // A table advances num1 by its inner paragraph count plus its row count, while
                    // num2 stays the same. A 20-row table of six one-paragraph cells adds 120 + 20
                    // = 140.
                    num1 += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:p").Count;
                    num1 += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:tr").Count;
                }
            }

            return ResultList;
        }

        /// <summary>
        /// Checks the heading table that must open the document. Row 1 column 1 must hold today's
        /// date and row 1 column 3 the tester's name, both at 12 pt with left and right alignment.
        /// The table may have no more than three columns and must show no borders.
        /// </summary>
        static private List<ResultInfo> d5501_13(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            // Requires at least three subnodes with a table first. Otherwise one 10-point message
            // at para=1 replaces every check.
            if (StartNode.subnodes.Count > 2 && StartNode.subnodes[0].name == "w:tbl")
            {
                TORSALIONode TmpNode = StartNode.subnodes[0];
                
                if (TmpNode != null)
                {
                    // getTableCell is asked for row 1, columns 1 and 3. A null cell skips that
                    // cell's checks.
                    TORSALIONode checkNode1 = TORSALIONodeHelper.getTableCell(TmpNode, 1, 1);
                    TORSALIONode checkNode2 = TORSALIONodeHelper.getTableCell(TmpNode, 1, 3);

                    if (checkNode1 != null)
                    {
                        string tmpstr  = "";
                        List<TORSALIONode> TmpNodeList = TORSALIONodeHelper.SearchNodesByName(checkNode1, "w:t");
                        for (int i = 0; i < TmpNodeList.Count; i++)
                        {
                            tmpstr  += TmpNodeList[i].value;
                        }
                        // The joined text of the date cell must equal the current local date
                        // formatted yyyy-MM-dd exactly. The same document therefore fails this
                        // item when checked on another day.
                        if (tmpstr !=  System.DateTime.Now.ToString("yyyy-MM-dd"))
                            ResultList.Add(new ResultInfo("第1列第1欄內容應為：" + System.DateTime.Now.ToString("yyyy-MM-dd"), -10, "table=1_1_1"));
                     

                        // Size is flagged only when the cell sets w:sz or w:szCs and neither is
                        // 24, so a cell without size settings passes.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(checkNode1, "w:sz", "w:val", "24") == null && TORSALIONodeHelper.SearchNodeByAttrVal(checkNode1, "w:szCs", "w:val", "24") == null && (TORSALIONodeHelper.SearchNodeByName(checkNode1, "w:sz") != null || TORSALIONodeHelper.SearchNodeByName(checkNode1, "w:szCs") != null))
                            ResultList.Add(new ResultInfo("第1列第1欄內容應設定字型為12點", -10, "table=1_1_1"));
                        // Alignment is flagged only when a w:jc exists and is neither left nor
                        // both, so default alignment passes.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(checkNode1, "w:jc", "w:val", "left") == null && TORSALIONodeHelper.SearchNodeByAttrVal(checkNode1, "w:jc", "w:val", "both") == null && TORSALIONodeHelper.SearchNodeByName(checkNode1, "w:jc") != null)
                            ResultList.Add(new ResultInfo("第1列第1欄內容應靠左對齊", -10, "table=1_1_1"));
                    }

                    if (checkNode2 != null)
                    {
                        string tmpstr = "";
                        List<TORSALIONode> TmpNodeList = TORSALIONodeHelper.SearchNodesByName(checkNode2, "w:t");
                        for (int i = 0; i < TmpNodeList.Count; i++)
                        {
                            tmpstr  += TmpNodeList[i].value;
                        }
                        // With no name in ClsPublic.TesterName, any text of two or more characters
                        // is accepted. Otherwise the joined cell text must equal that name
                        // exactly, spaces included.
                        if (ClsPublic.TesterName == "")
                        {
                            if (tmpstr.Length<2)
                            ResultList.Add(new ResultInfo("第1列第3欄內容應為：您的姓名", -10, "table=1_1_3"));
                        }
                        else
                        {
                            if (ClsPublic.TesterName != tmpstr)
                                ResultList.Add(new ResultInfo("您的姓名應輸入【" + ClsPublic.TesterName + "】，實際您輸入：" + tmpstr , -10, "table=1_1_3"));
                        }

                        if (TORSALIONodeHelper.SearchNodeByAttrVal(checkNode2, "w:sz", "w:val", "24") == null && TORSALIONodeHelper.SearchNodeByAttrVal(checkNode2, "w:szCs", "w:val", "24") == null && (TORSALIONodeHelper.SearchNodeByName(checkNode2, "w:sz") != null || TORSALIONodeHelper.SearchNodeByName(checkNode2, "w:szCs") != null))
                            ResultList.Add(new ResultInfo("第1列第3欄內容應設定字型為12點", -10, "table=1_1_3"));
                        // Unlike the date cell, this cell must set right alignment explicitly; a
                        // cell without w:jc right fails.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(checkNode2, "w:jc", "w:val", "right") == null)
                            ResultList.Add(new ResultInfo("第1列第3欄內容應靠右對齊", -10, "table=1_1_3"));
                    }

                    // Only the first w:tr is counted. Each cell past three costs 10 points, so
                    // five cells give two extra and -20; three or fewer add nothing.
                    TORSALIONode AAATableRowNode = TORSALIONodeHelper.SearchNodeByName(TmpNode, "w:tr");
                    int tdnum = TORSALIONodeHelper.SearchNodesByName(AAATableRowNode, "w:tc").Count;
                    if (tdnum > 3)
                    {
                        ResultList.Add(new ResultInfo("第1列多出" + (tdnum - 3) + "欄", -10 * (tdnum - 3), "table=1_1_0"));
                    }

                    // Borders are judged only when the table has a style or explicit w:tblBorders,
                    // so a table with neither passes. It passes when top, left, bottom and right
                    // are all none, or, failing that, when top, left and right are nil.
                    if (TORSALIONodeHelper.SearchNodeByName(TmpNode, "w:tblStyle") != null || TORSALIONodeHelper.SearchNodeByName(TmpNode, "w:tblBorders") != null)
                    {
                        if (!(TORSALIONodeHelper.SearchNodeByAttrVal(TmpNode, "w:top", "w:val", "none") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TmpNode, "w:left", "w:val", "none") != null &&
                            TORSALIONodeHelper.SearchNodeByAttrVal(TmpNode, "w:bottom", "w:val", "none") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(TmpNode, "w:right", "w:val", "none") == null)
                        {
                            if (!(TORSALIONodeHelper.SearchNodeByAttrVal(TmpNode, "w:top", "w:val", "nil") != null && TORSALIONodeHelper.SearchNodeByAttrVal(TmpNode, "w:left", "w:val", "nil") != null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(TmpNode, "w:right", "w:val", "nil") != null))
                            {
                                ResultList.Add(new ResultInfo("標題列表格應不顯示框線", -10, "table=1_1_0"));
                            }
                        }
                    }
                }
                else
                    ResultList.Add(new ResultInfo("文件第一行應為表格", -10, "para=1"));
            }
            else
                ResultList.Add(new ResultInfo("文件第一行應為表格", -10, "para=1"));
    
            return ResultList;
        }

        /// <summary>
        /// Adds no checks and returns an empty list, the same result Check gives for an id with no
        /// case.
        /// </summary>
        static private List<ResultInfo> d5501_14(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            
            return ResultList;
        }
        
        /// <summary>
        /// Adds no checks; the returned list is always empty.
        /// </summary>
        static private List<ResultInfo> d5501_15(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();

            return ResultList;          
        }

        /// <summary>
        /// Adds no checks; the returned list is always empty.
        /// </summary>
        static private List<ResultInfo> d5501_16(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            
            return ResultList;
        }

        /// <summary>
        /// Adds no checks; the returned list is always empty.
        /// </summary>
        static private List<ResultInfo> d5501_17(TORSALIONode StartNode)
        {
            List<ResultInfo> ResultList = new List<ResultInfo>();
            
            return ResultList;        
        }
    }
}
