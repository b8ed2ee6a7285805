/*
 * Grades one worksheet, held as a node tree, against fixed expected data for a product sales
 * report. Check picks one of seven checks by question ID, and each check returns its own list of
 * ResultInfo entries, each made of a message, a negative score and a location string. Every check
 * starts the same way: a null StartNode gives a single "worksheet not found" entry. Most checks
 * scan the "c" cell nodes and read each cell's "r" reference. For a product name found in column
 * A, they compare the cell in the same row of another column with a table keyed by product name.
 * Keys are removed from the table as they are matched, so anything left at the end is reported as
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check5
{
    /// <summary>
    /// Stateless: every check builds its own expected tables and result list on each call, so calls
    /// can come in any order.
    /// </summary>
    public class Check_S53
    {
        /// <summary>
        /// Routes a question ID to its check and hands back that check's results unchanged.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            // Matching ignores case, so "S5301_01" reaches the same check as "s5301_01". A null ID
            // throws here because ToLower is called on it.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s5301_01":
                    lstResult = s5301_01(StartNode);
                    break;
                case "s5301_02":
                    lstResult = s5301_02(StartNode);
                    break;
                case "s5301_03":
                    lstResult = s5301_03(StartNode);
                    break;
                case "s5301_04":
                    lstResult = s5301_04(StartNode);
                    break;
                case "s5301_05":
                    lstResult = s5301_05(StartNode);
                    break;
                case "s5301_06":
                    lstResult = s5301_06(StartNode);
                    break;
                case "s5301_07":
                    lstResult = s5301_07(StartNode);
                    break;
            }
            // An ID that matches no case returns the empty list made above, which is
            // indistinguishable from a check that found no errors.
            return lstResult;
        }
        /// <summary>
        /// 檢查產品
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s5301_01(TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            // Only a non-null worksheet is checked; otherwise the else branch returns a single -50
            // entry.
            if (StartNode != null)
            {
                // Collects the "c" nodes below StartNode. The loop after this keeps only cells
                // that have a "v" child, so empty cells cannot break the expected order.
                List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < lstCell.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(lstCell[i], "v") == null)
                    {
                        // Stepping i back after RemoveAt keeps the element that slid into slot i
                        // from being skipped.
                        lstCell.RemoveAt(i); i--;
                    }
                }
                // The 19 product names must appear in column A in exactly this order; error counts
                // column-A cells that hold a known product in the wrong place.
                int error = 0;
                string[] products = new string[]{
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
"SuperVGA 1280*1024 VL BUS 2MB"
};
                // productoffset is the index of the next product expected in column A. It moves
                // forward only when the current cell matches that product.
                int productoffset = 0;
                for (int i = 0; i < lstCell.Count; i++)
                {
                    TORSALIOAttribute r = lstCell[i].attributes.Find(lstCell[i].ByAttrName("r"));
                    // Contains("A") accepts any reference with an A in it, such as "A5", and also
                    // references like "AA5".
                    if (r != null && r.value.Contains("A"))
                    {
                        // A non-null lookup counts as a match. Checking the bound first keeps
                        // products[productoffset] from being read past the end once all 19 have
                        // been matched.
                        if (productoffset < products.Length && TORSALIONodeHelper.SearchFieldContent(StartNode, r.value, products[productoffset]) != null)
                        {
                            productoffset++;
                        }
                        else
                        {
                            // A cell that is not the expected next product adds one error for each
                            // listed product it matches. Header text matches none and adds
                            // nothing. Example: if A2 holds the second product while the offset is
                            // still 0, error becomes 1 and the offset stays at 0.
                            for (int k = 0; k < products.Length; k++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, r.value, products[k]) != null)
                                    error++;
                            }
                        }
                    }
                }
                // productoffset only advances while it is below products.Length, so it stops at
                // products.Length; reaching it means every product, the last included, was found
                // in order.
                if (error > 0 || productoffset != products.Length)
                {
                    // A single entry covers both wrong names and wrong order, pointing at the
                    // whole of column A.
                    lstResult.Add(new ResultInfo("產品名稱錯誤或產品名稱順序錯誤", -50, "5-3-OK=A:A=Type.Missing"));
                }
            }
            else
            {
                // Every check reports the missing worksheet this way and returns right away.
                lstResult.Add(new ResultInfo("找不到【5-3-OK】之工作表", -50, ""));
                return lstResult;
            }
            return lstResult;
        }
        /// <summary>
        /// 檢查第1-4季數量
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s5301_02(TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            // Here the cells are not filtered for a "v" child; text that is blank after the lookup
            // is kept out of the extra-row report by the Length test further down.
            if (StartNode != null)
            {
                // Each value holds the expected quantities for quarters one to four,
                // comma-separated, and is later split and compared with columns B to E.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("486主機板PCI slot *3 16MB RAM", "0,2410,910,0");
                dic.Add("486主機板PCI slot *3 32MB RAM", "0,3980,4560,0");
                dic.Add("486主機板VL slot *3 16MB RAM", "2420,1830,0,1630");
                dic.Add("486主機板VL slot *3 32MB RAM", "2990,2280,0,420");
                dic.Add("586主機板EISA slot *3 16MB RAM", "340,910,3080,760");
                dic.Add("586主機板EISA slot *3 32MB RAM", "800,1970,2740,0");
                dic.Add("586主機板EISA slot *7 16MB RAM", "1600,4190,0,910");
                dic.Add("586主機板EISA slot *7 32MB RAM", "0,4410,4100,5320");
                dic.Add("586主機板PCI slot *3 16MB RAM", "800,7690,230,0");
                dic.Add("586主機板VL slot *3 16MB RAM", "0,2610,1670,0");
                dic.Add("586主機板VL slot *3 32MB RAM", "850,2280,1830,1830");
                dic.Add("EnhanceIDE PCI BUS", "820,460,0,1670");
                dic.Add("EnhanceIDE VL BUS", "3500,1970,2890,1370");
                dic.Add("SCSIcard PCI BUS", "2190,1450,0,0");
                dic.Add("SCSIcard VL BUS", "1770,910,730,0");
                dic.Add("SuperVGA 1280*1024 PCI BUS 1MB", "1550,1700,0,0");
                dic.Add("SuperVGA 1280*1024 PCI BUS 2MB", "1320,3090,630,1240");
                dic.Add("SuperVGA 1280*1024 VL BUS 1MB", "1240,2640,420,1540");
                dic.Add("SuperVGA 1280*1024 VL BUS 2MB", "0,1810,0,1090");
                // The cells are visited in tree order, and each column-A cell whose text is a
                // known product triggers the checks on its row.
                List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                string productCol = "A";
                string oneCol = "B";
                string twoCol = "C";
                string threeCol = "D";
                string fourCol = "E";
                for (int i = 0; i < lstCell.Count; i++)
                {
                    TORSALIOAttribute r = lstCell[i].attributes.Find(lstCell[i].ByAttrName("r"));
                    // Like s5301_01, this accepts any reference containing "A", not only those in
                    // column A.
                    if (r != null && r.value.Contains(productCol))
                    {
                        // The product name is the text of that column-A cell, used as the
                        // dictionary key, so it has to match a key exactly, including spaces.
                        string productname = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                        if (dic.ContainsKey(productname))
                        {
                            // Removing the column letter leaves the row number. For example, "A7"
                            // becomes "7", and the quarter cells are then "B7", "C7", "D7" and
                            // "E7".
                            string row = r.value.Replace(productCol, "");
                            string[] products = dic[productname].Split(',');
                            string productone = products[0];
                            string protwo = products[1];
                            string prothree = products[2];
                            string prorfour = products[3];
                            string onevalue = oneCol + row;
                            string twovalue = twoCol + row;
                            string threevalue = threeCol + row;
                            string fourvalue = fourCol + row;
                            // Spaces are stripped before the comparison, but the rest is an exact
                            // string match, so a cell showing "2410.0" does not equal the expected
                            // "2410".
                            string oneactual = TORSALIONodeHelper.getFieldValueString(StartNode, onevalue)
                                .Replace(" ", "");
                            string twoactual = TORSALIONodeHelper.getFieldValueString(StartNode, twovalue)
                                .Replace(" ", "");
                            string threeactual = TORSALIONodeHelper.getFieldValueString(StartNode, threevalue)
                                .Replace(" ", "");
                            string fouractual = TORSALIONodeHelper.getFieldValueString(StartNode, fourvalue)
                                .Replace(" ", "");
                            // Each quarter is checked on its own, so one row can add up to four
                            // -50 entries, each pointing at its own cell.
                            if (productone != oneactual)
                                lstResult.Add(new ResultInfo("【" + onevalue + "】欄位" + productname + "的 第一季數量 錯誤，應為：" + productone, -50, "5-3-OK=" + onevalue + "=" + onevalue));
                            if (protwo != twoactual)
                                lstResult.Add(new ResultInfo("【" + twovalue + "】欄位" + productname + "的 第二季數量 錯誤，應為：" + protwo, -50, "5-3-OK=" + twovalue + "=" + twovalue));
                            if (prothree != threeactual)
                                lstResult.Add(new ResultInfo("【" + threevalue + "】欄位" + productname + "的 第三季數量 錯誤，應為：" + prothree, -50, "5-3-OK=" + threevalue + "=" + threevalue));
                            if (prorfour != fouractual)
                                lstResult.Add(new ResultInfo("【" + fourvalue + "】欄位" + productname + "的 第四季數量 錯誤，應為：" + prorfour, -50, "5-3-OK=" + fourvalue + "=" + fourvalue));
                            // Removing the matched product means a second row with the same name
                            // misses the dictionary next time. It then falls into the extra-row
                            // branch below. That branch skips empty text and text containing 名 or
                            // 列, which keeps the A1 header 產品名稱 out of the report. Its location
                            // drops the first character of the reference, so "A12" becomes
                            // "12:12".
                            if (dic.ContainsKey(productname))
                                dic.Remove(productname);
                        }
                        else if (productname.Length > 0 && !productname.Contains("名") && !productname.Contains("列"))
                            lstResult.Add(new ResultInfo("產品名稱：【" + productname + "】列為多的或錯誤內容", -50, "5-3-OK=" + r.value.Substring(1, r.value.Length - 1) + ":" + r.value.Substring(1, r.value.Length - 1) + "=Type.Missing"));
                    }
                }
                // Products never seen in column A are still in dic. Each gets its own entry
                // pointing at column A and columns B:E.
                foreach (KeyValuePair<string, string> item in dic)
                    lstResult.Add(new ResultInfo("找不到產品名稱【" + item.Key + "】之各季數量", -50, "5-3-OK=" + productCol + ":" + productCol + "," + oneCol + ":" + fourCol + "=multi"));
            }
            else
            {
                lstResult.Add(new ResultInfo("找不到【5-3-OK】之工作表", -50, ""));
                return lstResult;
            }

            return lstResult;
        }
        /// <summary>
        /// 檢查平均數量
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s5301_03(TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // The expected averages are the means of the quarter figures in s5301_02. For
                // example, (0+2410+910+0)/4 = 830, and (3980+4560)/4 = 2135.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("486主機板PCI slot *3 16MB RAM", "830");
                dic.Add("486主機板PCI slot *3 32MB RAM", "2135");
                dic.Add("486主機板VL slot *3 16MB RAM", "1470");
                dic.Add("486主機板VL slot *3 32MB RAM", "1423");
                dic.Add("586主機板EISA slot *3 16MB RAM", "1273");
                dic.Add("586主機板EISA slot *3 32MB RAM", "1378");
                dic.Add("586主機板EISA slot *7 16MB RAM", "1675");
                dic.Add("586主機板EISA slot *7 32MB RAM", "3458");
                dic.Add("586主機板PCI slot *3 16MB RAM", "2180");
                dic.Add("586主機板VL slot *3 16MB RAM", "1070");
                dic.Add("586主機板VL slot *3 32MB RAM", "1698");
                dic.Add("EnhanceIDE PCI BUS", "738");
                dic.Add("EnhanceIDE VL BUS", "2433");
                dic.Add("SCSIcard PCI BUS", "910");
                dic.Add("SCSIcard VL BUS", "853");
                dic.Add("SuperVGA 1280*1024 PCI BUS 1MB", "813");
                dic.Add("SuperVGA 1280*1024 PCI BUS 2MB", "1570");
                dic.Add("SuperVGA 1280*1024 VL BUS 1MB", "1460");
                dic.Add("SuperVGA 1280*1024 VL BUS 2MB", "725");

                // The scan, row mapping and extra-row handling are the same as in s5301_02, but
                // here column F of each product row is read.
                List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                string productCol = "A";
                string avgCol = "F";
                for (int i = 0; i < lstCell.Count; i++)
                {
                    TORSALIOAttribute r = lstCell[i].attributes.Find(lstCell[i].ByAttrName("r"));
                    if (r != null && r.value.Contains(productCol))
                    {
                        string productname = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                        if (dic.ContainsKey(productname))
                        {
                            string prorow = r.value.Replace(productCol, "");
                            string protwo = dic[productname];
                            string avgvalue = avgCol + prorow;
                            string avgactual = TORSALIONodeHelper.getFieldValueString(StartNode, avgvalue)
                                .Replace(" ", "");

                            // If the text does not parse, the value stays 0 and is compared as
                            // "0", so a blank or non-numeric average is reported as wrong unless 0
                            // is expected.
                            double avgrealvalue = 0;
                            double avgrealrealvalue = 0;
                            if (double.TryParse(avgactual, out avgrealvalue))
                                avgrealrealvalue = Convert.ToDouble(avgactual);
                            // The parsed value is rounded to a whole number before the comparison,
                            // so a cell holding 830.4 renders as "830" and passes.
                            if (protwo != avgrealrealvalue.ToString("0"))
                                lstResult.Add(new ResultInfo("【" + avgvalue + "】欄位" + productname + "的 平均數量 錯誤，應為：" + protwo, -50, "5-3-OK=" + avgvalue + "=" + avgvalue));
                            if (dic.ContainsKey(productname))
                                dic.Remove(productname);
                            // This applies only when the cell text has a decimal point: the cell
                            // must then also carry the "0.00_" number format, or a separate format
                            // entry pointing at column F is added.
                            if (avgactual.Contains(".") && TORSALIONodeHelper.SearchNumformat(StartNode, avgvalue, "0.00_") == null)
                                lstResult.Add(new ResultInfo("【" + avgvalue + "】欄位 未將數值顯示設定為小數點第二位，並將第三位四捨五入", -50, "5-3-OK=" + avgCol + ":" + avgCol + "=Type.Missing"));
                        }
                        else if (productname.Length > 0 && !productname.Contains("名") && !productname.Contains("列"))
                            lstResult.Add(new ResultInfo("產品名稱：【" + productname + "】列為多的或錯誤內容", -50, "5-3-OK=" + r.value.Substring(1, r.value.Length - 1) + ":" + r.value.Substring(1, r.value.Length - 1) + "=Type.Missing"));
                    }
                }
                // Products left in dic are reported with both the expected name and average,
                // pointing at columns A and F.
                foreach (KeyValuePair<string, string> item in dic)
                    lstResult.Add(new ResultInfo("找不到產品名稱【" + item.Key + "】及平均數量【" + item.Value + "】", -50, "5-3-OK=" + productCol + ":" + productCol + "," + avgCol + ":" + avgCol + "=multi"));
            }
            else
            {
                lstResult.Add(new ResultInfo("找不到【5-3-OK】之工作表", -50, ""));
                return lstResult;
            }

            return lstResult;
        }
        /// <summary>
        /// 檢查銷售額
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s5301_04(TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // These are expected sales totals for column G, compared after parsing and
                // rounding to whole numbers, the same way as the averages.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("486主機板PCI slot *3 16MB RAM", "50417520");
                dic.Add("486主機板PCI slot *3 32MB RAM", "221835040");
                dic.Add("486主機板VL slot *3 16MB RAM", "79303560");
                dic.Add("486主機板VL slot *3 32MB RAM", "139843130");
                dic.Add("586主機板EISA slot *3 16MB RAM", "95605470");
                dic.Add("586主機板EISA slot *3 32MB RAM", "226802620");
                dic.Add("586主機板EISA slot *7 16MB RAM", "143916000");
                dic.Add("586主機板EISA slot *7 32MB RAM", "584469630");
                dic.Add("586主機板PCI slot *3 16MB RAM", "135037920");
                dic.Add("586主機板VL slot *3 16MB RAM", "64996080");
                dic.Add("586主機板VL slot *3 32MB RAM", "247610930");
                dic.Add("EnhanceIDE PCI BUS", "6484100");
                dic.Add("EnhanceIDE VL BUS", "15159340");
                dic.Add("SCSIcard PCI BUS", "8000720");
                dic.Add("SCSIcard VL BUS", "6639270");
                dic.Add("SuperVGA 1280*1024 PCI BUS 1MB", "13373750");
                dic.Add("SuperVGA 1280*1024 PCI BUS 2MB", "31054600");
                dic.Add("SuperVGA 1280*1024 VL BUS 1MB", "22460640");
                dic.Add("SuperVGA 1280*1024 VL BUS 2MB", "13557500");

                List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                string productCol = "A";
                string totalCol = "G";
                for (int i = 0; i < lstCell.Count; i++)
                {
                    TORSALIOAttribute r = lstCell[i].attributes.Find(lstCell[i].ByAttrName("r"));
                    if (r != null && r.value.Contains(productCol))
                    {
                        string productname = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                        if (dic.ContainsKey(productname))
                        {
                            string prorow = r.value.Replace(productCol, "");
                            string protwo = dic[productname];
                            string totalvalue = totalCol + prorow;
                            string totalactual = TORSALIONodeHelper.getFieldValueString(StartNode, totalvalue)
                                .Replace(" ", "");
                            // As in s5301_03, text that does not parse counts as 0. The largest
                            // expected total, 584469630, is far below the range where double loses
                            // whole-number precision.
                            double totalrealvalue = 0;
                            double totalrealrealvalue = 0;
                            if (double.TryParse(totalactual, out totalrealvalue))
                                totalrealrealvalue = Convert.ToDouble(totalactual);
                            // Only the value is checked for sales totals; this check does not look
                            // at the number format.
                            if (protwo != totalrealrealvalue.ToString("0"))
                                lstResult.Add(new ResultInfo("【" + totalvalue + "】欄位" + productname + "的 銷售額 錯誤，應為：" + protwo, -50, "5-3-OK=" + totalvalue + "=" + totalvalue));
                            if (dic.ContainsKey(productname))
                                dic.Remove(productname);
                        }
                        else if (productname.Length > 0 && !productname.Contains("名") && !productname.Contains("列"))
                            lstResult.Add(new ResultInfo("產品名稱：【" + productname + "】列為多的或錯誤內容", -50, "5-3-OK=" + r.value.Substring(1, r.value.Length - 1) + ":" + r.value.Substring(1, r.value.Length - 1) + "=Type.Missing"));
                    }
                }
                // Leftover products are reported against columns A and G.
                foreach (KeyValuePair<string, string> item in dic)
                    lstResult.Add(new ResultInfo("找不到產品名稱【" + item.Key + "】及銷售額【" + item.Value + "】", -50, "5-3-OK=" + productCol + ":" + productCol + "," + totalCol + ":" + totalCol + "=multi"));
            }
            else
            {
                lstResult.Add(new ResultInfo("找不到【5-3-OK】之工作表", -50, ""));
                return lstResult;
            }
            return lstResult;
        }
        /// <summary>
        /// 檢查百分比
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s5301_05(TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // dic holds the expected percentages as display text, and dicpercent holds the
                // same figures as fractions, for example "2.39%" and "0.0239". Which one is used
                // depends on how the column H cell is stored.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("486主機板PCI slot *3 16MB RAM", "2.39%");
                dic.Add("486主機板PCI slot *3 32MB RAM", "10.53%");
                dic.Add("486主機板VL slot *3 16MB RAM", "3.76%");
                dic.Add("486主機板VL slot *3 32MB RAM", "6.64%");
                dic.Add("586主機板EISA slot *3 16MB RAM", "4.54%");
                dic.Add("586主機板EISA slot *3 32MB RAM", "10.77%");
                dic.Add("586主機板EISA slot *7 16MB RAM", "6.83%");
                dic.Add("586主機板EISA slot *7 32MB RAM", "27.75%");
                dic.Add("586主機板PCI slot *3 16MB RAM", "6.41%");
                dic.Add("586主機板VL slot *3 16MB RAM", "3.09%");
                dic.Add("586主機板VL slot *3 32MB RAM", "11.75%");
                dic.Add("EnhanceIDE PCI BUS", "0.31%");
                dic.Add("EnhanceIDE VL BUS", "0.72%");
                dic.Add("SCSIcard PCI BUS", "0.38%");
                dic.Add("SCSIcard VL BUS", "0.32%");
                dic.Add("SuperVGA 1280*1024 PCI BUS 1MB", "0.63%");
                dic.Add("SuperVGA 1280*1024 PCI BUS 2MB", "1.47%");
                dic.Add("SuperVGA 1280*1024 VL BUS 1MB", "1.07%");
                dic.Add("SuperVGA 1280*1024 VL BUS 2MB", "0.64%");
                // The two dictionaries have identical keys and are pruned together, so either one
                // can be looked up for any product that matched dic.
                Dictionary<string, string> dicpercent = new Dictionary<string, string>();
                dicpercent.Add("486主機板PCI slot *3 16MB RAM", "0.0239");
                dicpercent.Add("486主機板PCI slot *3 32MB RAM", "0.1053");
                dicpercent.Add("486主機板VL slot *3 16MB RAM", "0.0376");
                dicpercent.Add("486主機板VL slot *3 32MB RAM", "0.0664");
                dicpercent.Add("586主機板EISA slot *3 16MB RAM", "0.0454");
                dicpercent.Add("586主機板EISA slot *3 32MB RAM", "0.1077");
                dicpercent.Add("586主機板EISA slot *7 16MB RAM", "0.0683");
                dicpercent.Add("586主機板EISA slot *7 32MB RAM", "0.2775");
                dicpercent.Add("586主機板PCI slot *3 16MB RAM", "0.0641");
                dicpercent.Add("586主機板VL slot *3 16MB RAM", "0.0309");
                dicpercent.Add("586主機板VL slot *3 32MB RAM", "0.1175");
                dicpercent.Add("EnhanceIDE PCI BUS", "0.0031");
                dicpercent.Add("EnhanceIDE VL BUS", "0.0072");
                dicpercent.Add("SCSIcard PCI BUS", "0.0038");
                dicpercent.Add("SCSIcard VL BUS", "0.0032");
                dicpercent.Add("SuperVGA 1280*1024 PCI BUS 1MB", "0.0063");
                dicpercent.Add("SuperVGA 1280*1024 PCI BUS 2MB", "0.0147");
                dicpercent.Add("SuperVGA 1280*1024 VL BUS 1MB", "0.0107");
                dicpercent.Add("SuperVGA 1280*1024 VL BUS 2MB", "0.0064");

                List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                string productCol = "A";
                string sellCol = "H";
                for (int i = 0; i < lstCell.Count; i++)
                {
                    TORSALIOAttribute r = lstCell[i].attributes.Find(lstCell[i].ByAttrName("r"));
                    if (r != null && r.value.Contains(productCol))
                    {
                        string productname = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                        if (dic.ContainsKey(productname))
                        {
                            string prorow = r.value.Replace(productCol, "");
                            string protwo = dic[productname];
                            string protwopercent = dicpercent[productname];
                            string sellvalue = sellCol + prorow;
                            // The column H cell node is looked up by its reference so that its "t"
                            // attribute can be inspected.
                            TORSALIONode sellnode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", sellvalue);
                            // A cell whose "t" attribute is "s" is treated as text and compared
                            // directly with the percentage string, such as "10.53%". Such a cell
                            // gets no number-format check.
                            if (sellnode != null && sellnode.attributes.Find(lstCell[i].ByAttrName("t")) != null && sellnode.attributes.Find(lstCell[i].ByAttrName("t")).value == "s")
                            {
                                string sellactual = TORSALIONodeHelper.getFieldValueString(StartNode, sellvalue).Replace(" ", "");
                                if (protwo != sellactual)
                                    lstResult.Add(new ResultInfo(productname + " 的銷售百分比錯誤，應為：【" + protwo + "】", -50, "5-3-OK=" + sellvalue + "=" + sellvalue));
                            }
                            else
                            {
                                // Otherwise the value is read as a number and formatted to four
                                // decimals, so a stored 0.10531 becomes "0.1053" and passes. Both
                                // cases show the percentage text in the error message.
                                double total = TORSALIONodeHelper.getFieldValue(StartNode, sellvalue);
                                if (protwopercent != total.ToString("0.0000"))
                                    lstResult.Add(new ResultInfo(productname + " 的銷售百分比錯誤，應為：【" + protwo + "】", -50, "5-3-OK=" + sellvalue + "=" + sellvalue));
                                // A numeric percentage must also carry the "0.00%" format, either
                                // by its format code or by format id "10".
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, sellvalue, "0.00%") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, sellvalue, "10") == null)
                                    lstResult.Add(new ResultInfo("【" + r.value + "】未設定以 % 表示，計算至百分比小數點第二位，小數點第三位四捨五入", -50, "5-3-OK=" + sellvalue + "=" + sellvalue));
                            }
                            // Keys are removed from both tables so that a repeated product name
                            // reaches the extra-row branch, just as in the other checks.
                            if (dic.ContainsKey(productname))
                                dic.Remove(productname);
                            if (dicpercent.ContainsKey(productname))
                                dicpercent.Remove(productname);
                        }
                        else if (productname.Length > 0 && !productname.Contains("名") && !productname.Contains("列"))
                            lstResult.Add(new ResultInfo("產品名稱：【" + productname + "】列為多的或錯誤內容", -50, "5-3-OK=" + r.value.Substring(1, r.value.Length - 1) + ":" + r.value.Substring(1, r.value.Length - 1) + "=Type.Missing"));
                    }
                }
                // Only dic drives the missing-product report, so each missing product appears
                // once, showing its display percentage.
                foreach (KeyValuePair<string, string> item in dic)
                    lstResult.Add(new ResultInfo("找不到產品名稱【" + item.Key + "】及銷售百分比【" + item.Value + "】", -50, "5-3-OK=" + productCol + ":" + productCol + "," + sellCol + ":" + sellCol + "=multi"));
            }
            else
            {
                lstResult.Add(new ResultInfo("找不到【5-3-OK】之工作表", -50, ""));
                return lstResult;
            }
            return lstResult;
        }
        /// <summary>
        /// 檢查欄位名稱
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s5301_06(TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // The combined -560 entry is used only when every one of the eight row-1 headers
                // is missing. If any single header is present, each missing one is reported
                // separately instead.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "產品名稱") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "第一季") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "第二季") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "第三季") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "第四季") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "平均數量") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "銷售額") == null &&
                    TORSALIONodeHelper.SearchFieldContent(StartNode, "H1", "銷售百分比") == null)
                {
                    lstResult.Add(new ResultInfo("報表需含「產品名稱、第一季、第二季、第三季、第四季、平均數量、銷售額、銷售百分比」等之欄位標題", -560, "5-3-OK=A:H=Type.Missing"));
                }
                else
                {
                    // Each header has its own penalty: -80 for 產品名稱 and 平均數量, -100 for 銷售百分比 and
                    // -60 for the others.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "產品名稱") == null)
                        lstResult.Add(new ResultInfo("報表需含「產品名稱」之欄位標題", -80, "5-3-OK=A:A=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "第一季") == null)
                        lstResult.Add(new ResultInfo("報表需含「第一季」之欄位標題", -60, "5-3-OK=B:B=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "第二季") == null)
                        lstResult.Add(new ResultInfo("報表需含「第二季」之欄位標題", -60, "5-3-OK=C:C=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "第三季") == null)
                        lstResult.Add(new ResultInfo("報表需含「第三季」之欄位標題", -60, "5-3-OK=D:D=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "第四季") == null)
                        lstResult.Add(new ResultInfo("報表需含「第四季」之欄位標題", -60, "5-3-OK=E:E=Type.Missing"));
                    // Both sides of the && make the same F1 lookup, so this works as a single test
                    // for 平均數量.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "平均數量") == null && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "平均數量") == null)
                        lstResult.Add(new ResultInfo("報表需含「平均數量」之欄位標題", -80, "5-3-OK=F:F=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "G1", "銷售額") == null)
                        lstResult.Add(new ResultInfo("報表需含「銷售額」之欄位標題", -60, "5-3-OK=G:G=Type.Missing"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "H1", "銷售百分比") == null)
                        lstResult.Add(new ResultInfo("報表需含「銷售百分比」之欄位標題", -100, "5-3-OK=H:H=Type.Missing"));
                }
                // Counts the filled cells in row 1, meaning the row node whose "r" is "1", to find
                // extra header columns.
                TORSALIONode prorow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(prorow, "c");
                // As in s5301_01, only cells with a "v" child are kept, so blank formatted cells
                // in row 1 are not counted.
                for (int i = 0; i < lstCell.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(lstCell[i], "v") == null)
                    {
                        lstCell.RemoveAt(i); i--;
                    }
                }
                // Each column past the eighth costs 20 points. For example, 10 filled header cells
                // give "多出2欄" at -40.
                if (lstCell.Count > 8)
                    lstResult.Add(new ResultInfo("報表多出" + (lstCell.Count - 8) + "欄", -20 * (lstCell.Count - 8), "5-3-OK=I:I=Type.Missing"));
            }
            else
            {
                // This check uses -560 for a missing worksheet, the same as the penalty for having
                // none of the eight headers.
                lstResult.Add(new ResultInfo("找不到【5-3-OK】之工作表（缺少28字）", -560, ""));
                return lstResult;
            }
            return lstResult;
        }
        /// <summary>
        /// 檢查欄位格式
        /// </summary>
        /// <param name="StartNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> s5301_07(TORSALIONode StartNode)
        {
            List<ResultInfo> lstResult = new List<ResultInfo>();
            if (StartNode != null)
            {
                // The filtered list serves two purposes: it feeds the per-cell format checks, and
                // its size feeds the minimum-count test at the end.
                List<TORSALIONode> lstCell = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int i = 0; i < lstCell.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(lstCell[i], "v") == null)
                    {
                        lstCell.RemoveAt(i); i--;
                    }
                }
                // The reference check uses the full "r" text, so the column test matches any
                // reference containing one of those letters anywhere.
                for (int i = 0; i < lstCell.Count; i++)
                {
                    if (lstCell[i].attributes.Find(lstCell[i].ByAttrName("r")) != null)
                    {
                        // Trimming the leading letters leaves the row number, so "B12" becomes
                        // "12" and "B1" becomes "1".
                        string row = lstCell[i].attributes.Find(lstCell[i].ByAttrName("r")).value;
                        // Only references in row 1 are skipped; every other row takes part in
                        // these format checks.
                        if (row.TrimStart("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray()) != "1" &&
                            (row.Contains("B") || row.Contains("C") || row.Contains("D") || row.Contains("F") || row.Contains("G"))
                            )
                        {
                            // Only cells in columns B, C, D, F and G get these checks; columns A,
                            // E and H are not examined here.
                            string value = TORSALIONodeHelper.getFieldValueString(StartNode, row);
                            // Column F must carry the exact format "#,##0", while the other
                            // columns need "#,##0_". Each cell without its format costs 10 points.
                            if (!row.Contains("F"))
                            {
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, row, "#,##0_") == null)
                                    lstResult.Add(new ResultInfo("【" + row + "】欄位 應每三位加一逗號", -10, "5-3-OK=" + row + "=" + row));
                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNumformat(StartNode, row, "#,##0") == null)
                                    lstResult.Add(new ResultInfo("【" + row + "】欄位 應每三位加一逗號", -10, "5-3-OK=" + row + "=" + row));
                            }
                            // The alignment check runs only for cells whose text is not blank
                            // after removing spaces; the lookup passes both "center" and "right",
                            // and a null result costs 10 points.
                            if (value.Replace(" ", "").Length > 0)
                                if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, row, "center", "right") == null)
                                    lstResult.Add(new ResultInfo("【" + row + "】欄位 應靠右對齊", -10, "5-3-OK=" + row + "=" + row));
                        }
                    }
                }
                // Fewer than ten cells with values counts as an empty report, adding a -10 entry
                // even when the per-cell checks above have already added entries.
                if (lstCell.Count < 10)
                    lstResult.Add(new ResultInfo("找不到任何欄位", -10, ""));
            }
            else
            {
                // Here a missing worksheet costs -20 rather than the -50 used by the data checks.
                lstResult.Add(new ResultInfo("找不到【5-3-OK】之工作表", -20, ""));
                return lstResult;
            }
            return lstResult;
        }
    }
}
