/*
 * Grades one worksheet, held as a TORSALIONode tree, against the ten fixed questions of check S62.
 * Check routes each question ID to one private method. Each method collects the cell nodes named c
 * under StartNode and reads their r reference and text through TORSALIONodeHelper. It compares
 * them with answers hard-coded in the method and returns one ResultInfo per finding, carrying a
 * negative value and a locator string that begins with the sheet name 6-2-OK. The methods share no
 * state and rebuild their expected-answer lists on every call, so they can run in any order. A
 * null StartNode yields a single sheet-not-found finding.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using TORSALIO.Core;


namespace TORSALIO.SelleVan.Modules.Check6
{
   /// <summary>
    /// 異常自營商特殊查核議題
   /// </summary>
   public class Check_S62
   {
       /// <summary>
       /// 檢查
       /// </summary>
       /// <param name="StepDetailQuestionID">此步驟檢核ID</param>
       /// <param name="StartNode">資料起點(e.g. excel=>headers=>header</param>
       /// <returns></returns>
       public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
       {
           List<ResultInfo> checkLst = new List<ResultInfo>();
           //每個sheet依不同題目來檢索
           string makein = StepDetailQuestionID.ToLower();
           // The ID is lowercased before matching, so it must not be null; "S6201_03" still
           // reaches s6201_03, and any ID outside s6201_01 to s6201_10 falls to default and
           // returns an empty list.
           switch (makein)
           {
               case "s6201_01":
                   checkLst = s6201_01(StartNode); break;
               case "s6201_02":
                   checkLst = s6201_02(StartNode); break;
               case "s6201_03":
                   checkLst = s6201_03(StartNode); break;
               case "s6201_04":
                   checkLst = s6201_04(StartNode); break;
               case "s6201_05":
                   checkLst = s6201_05(StartNode); break;
               case "s6201_06":
                   checkLst = s6201_06(StartNode); break;
               case "s6201_07":
                   checkLst = s6201_07(StartNode); break;
               case "s6201_08":
                   checkLst = s6201_08(StartNode); break;
               case "s6201_09":
                   checkLst = s6201_09(StartNode); break;
               case "s6201_10":
                   checkLst = s6201_10(StartNode); break;
               default:
                   break;
           }
           return checkLst;
       }

       //題目1.報表是否包含近3 年（指檢查程序開始日往前推3年）交易均有成長（或皆減少）
       private static List<ResultInfo> s6201_01(TORSALIONode StartNode)
       {
           // Checks that columns B, C and D each hold exactly three expected values: matches are
           // consumed from per-column lists, unmatched cell values are reported as extra, and
           // values left in the lists afterwards are reported as missing.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               // Expected values for column B. Each entry can be matched once, so a value repeated
               // in two B cells satisfies one entry and the second copy is reported as extra.
               List<string> L90 = new List<string> { "27513690", "49453610", "41242150" };
               List<string> L91 = new List<string> { "33257340", "53286970", "45911460" };
               List<string> L92 = new List<string> { "65223840", "120032310", "50830920" };

               // Gathers every cell node under StartNode; the loop below prunes this list in
               // place.
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                   if (TORSALIONodeHelper.SearchNodeByName(lstTORSALIONode_C[i], "v") == null ||
                       (lstTORSALIONode_r != null && (!lstTORSALIONode_r.value.Contains("C")) && (!lstTORSALIONode_r.value.Contains("D")) && (!lstTORSALIONode_r.value.Contains("B"))))
                   {
                       // Drops cells with no v child or whose reference contains none of B, C, D;
                       // i-- keeps the index on the element that shifts into the freed slot. A
                       // valued cell without an r attribute stays in the list but is skipped
                       // later.
                       lstTORSALIONode_C.RemoveAt(i);
                       i--;
                   }
               }

               //2010/4/5:修正如果空白及交易也列入判斷
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                   if (lstTORSALIONode_r != null)
                   {
                       bool iscountisok = false;
                       // The cell is compared as a string, so its text must equal an expected
                       // entry character for character.
                       string tradevalue = TORSALIONodeHelper.getFieldValueString(StartNode, lstTORSALIONode_r.value);
                       //90年
                       if (lstTORSALIONode_r.value.Contains("B"))
                       {
                           for (int j = 0; j < L90.Count; j++)
                               if (L90[j] == tradevalue)
                               {
                                   // Removing the matched entry is what lets leftovers in L90 mean
                                   // missing values once the loop ends.
                                   L90.RemoveAt(j);
                                   iscountisok = true;
                                   break;
                               }
                       }
                       //91年
                       else if (lstTORSALIONode_r.value.Contains("C"))
                       {
                           for (int j = 0; j < L91.Count; j++)
                               if (L91[j] == tradevalue)
                               {
                                   L91.RemoveAt(j);
                                   iscountisok = true;
                                   break;
                               }
                       }
                       //92年
                       else if (lstTORSALIONode_r.value.Contains("D"))
                       {
                           for (int j = 0; j < L92.Count; j++)
                               if (L92[j] == tradevalue)
                               {
                                   L92.RemoveAt(j);
                                   iscountisok = true;
                                   break;
                               }
                       }

                       // A cell that matched nothing is reported unless its text contains 交易,
                       // which lets the header labels through, or is "0". The locator names the
                       // single cell, e.g. 6-2-OK=B6=B6.
                       if (iscountisok == false && !tradevalue.Contains("交易") && tradevalue != "0")
                           checkLst.Add(new ResultInfo("【" + lstTORSALIONode_r.value + "】為多的或錯誤內容", -50, "6-2-OK=" + lstTORSALIONode_r.value + "=" + lstTORSALIONode_r.value));

                   }
               }

               //2010/4/5:修正如果空白及交易也列入判斷
               for (int i = 0; i < L90.Count; i++)
                   checkLst.Add(new ResultInfo("年度「90年交易」錯誤找不到【" + L90[i] + "】", -50, "6-2-OK=B:B=Type.Missing"));
               // Every expected value still present is reported separately with -50. If only one C
               // cell matched, two missing findings for C follow, each pointing at the whole
               // column C:C.
               for (int i = 0; i < L91.Count; i++)
                   checkLst.Add(new ResultInfo("年度「91年交易」錯誤找不到【" + L91[i] + "】", -50, "6-2-OK=C:C=Type.Missing"));
               for (int i = 0; i < L92.Count; i++)
                   checkLst.Add(new ResultInfo("年度「92年交易」錯誤找不到【" + L92[i] + "】", -50, "6-2-OK=D:D=Type.Missing"));
           }
           else
           {
               // Reached only when StartNode is null.
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }

           return checkLst;
       }


       //題目2.報表是否依小陳提供的業務員姓名及交易項目製作
       private static List<ResultInfo> s6201_02(TORSALIONode StartNode)
       {
           // Checks that column A, below the A1 header, lists the three expected salesperson names
           // in a fixed order, following the order in which SearchNodesByName returns the cells.
           List<ResultInfo> checkLst = new List<ResultInfo>();

           if (StartNode != null && StartNode != null)
           {
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               int errorCount = 0;
               // The names in required order. The trailing empty entry is the slot count points at
               // once all three names are found, so Names[count] never indexes past the array.
               string[] Names = new string[] { "向大鵬", "張志輝", "陳曉蘭", "" };
               // Index of the next expected name; the check passes only when it ends at 3 and
               // errorCount stays 0.
               int count = 0;
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                   if (lstTORSALIONode_r != null && lstTORSALIONode_r.value.Contains("A") && lstTORSALIONode_r.value != "A1")
                   {
                       // If the cell holds the name expected next, count advances, capped at
                       // Names.Length - 1 = 3.
                       if (TORSALIONodeHelper.SearchFieldContent(StartNode, lstTORSALIONode_r.value, Names[count]) != null)
                       {
                           if (Names.Length - 1 > count)
                               count++;
                       }
                       else
                       {
                           // Otherwise, every listed name found in this cell out of turn adds to
                           // errorCount. Example: if the first name cell holds the second name,
                           // Names[0] fails, the second name matches in this loop, errorCount
                           // becomes 1, and the order finding is raised.
                           for (int j = 0; j < Names.Length; j++)
                               if (TORSALIONodeHelper.SearchFieldContent(StartNode, lstTORSALIONode_r.value, Names[j]) != null)
                                   errorCount++;
                       }
                   }
               }

               //2010/4/5:修正如果沒有向大鵬排在第一項，所有內容都不一樣會有錯誤訊息
               if (errorCount > 0 || count != 3)
                   checkLst.Add(new ResultInfo("找不到業務姓名或業務姓名順序錯誤", -50, "6-2-OK=A:A=Type.Missing"));
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }

           return checkLst;
       }


       //題目3.報表是否包含每一姓名之90-91年成長率
       private static List<ResultInfo> s6201_03(TORSALIONode StartNode)
       {
           // Checks that each expected name in column A has the matching 90-91 growth in column E
           // of the same row. A text cell must show the exact percentage string; a numeric cell
           // must equal the expected fraction once formatted to four decimals.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               string firstChar = "A";
               string specialChar = "E";

               // Expected growth per name as displayed text, used for text cells.
               Dictionary<string, string> Names = new Dictionary<string, string>() { { "向大鵬", "20.88%" }, { "張志輝", "7.75%" }, { "陳曉蘭", "11.32%" } };
               // The same growth as a fraction at four decimals, used for numeric cells; 20.88%
               // becomes 0.2088.
               Dictionary<string, string> Numbers = new Dictionary<string, string>() { { "向大鵬", "0.2088" }, { "張志輝", "0.0775" }, { "陳曉蘭", "0.1132" } };
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                   if (lstTORSALIONode_r != null)
                   {
                       //A、B、C、D、E、F
                       //A行是姓名b列、c列...依序
                       if (lstTORSALIONode_r.value.Contains(firstChar))
                       {
                           // Spaces are stripped so a name typed with spaces still matches a key.
                           // Non-empty text that matches no remaining key and lacks 姓名 (which is
                           // in the header) is reported as an extra row, with a locator built from
                           // the row digits, e.g. A9 gives 6-2-OK=9:9=Type.Missing.
                           string name_value = TORSALIONodeHelper.getFieldValueString(StartNode, lstTORSALIONode_r.value).Replace(" ", "");
                           //找出上方的那個姓名是在array中，比較數字部份是否都相同
                           if (Names.ContainsKey(name_value))
                           {
                               //數字找出
                               string value = lstTORSALIONode_r.value.Replace(firstChar, "");//=r
                               string backAnswer = Names[name_value];//=ans
                               string backAnswer_Number = Numbers[name_value];
                               // Builds the growth cell reference from the row part: A5 gives 5,
                               // then E5.
                               string specialCheckFieldValue = specialChar + value;//=gxxx

                               // Looks up the growth cell by its r attribute; a missing cell
                               // counts as a wrong answer.
                               TORSALIONode lstTORSALIONode_special_c = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", specialCheckFieldValue);
                               if (lstTORSALIONode_special_c == null)
                                   checkLst.Add(new ResultInfo(name_value + " 的 90-91年成長 錯誤，應為：【" + backAnswer + "】", -50, "6-2-OK=" + specialCheckFieldValue + "=" + specialCheckFieldValue));
                               else if (lstTORSALIONode_special_c.attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")) != null && lstTORSALIONode_special_c.attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")).value == "s")
                               {
                                   // t="s" marks a text cell. Its spaces are stripped before
                                   // comparing with backAnswer, so "20.88 %" passes but "20.9%"
                                   // does not.
                                   string specialFieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, specialCheckFieldValue).Replace(" ", "");
                                   if (backAnswer != specialFieldValue)
                                       checkLst.Add(new ResultInfo(name_value + " 的 90-91年成長 錯誤，應為：【" + backAnswer + "】", -50, "6-2-OK=" + specialCheckFieldValue + "=" + specialCheckFieldValue));
                               }
                               else
                               {
                                   // A numeric cell is rounded by ToString("0.0000"): 0.208812
                                   // gives "0.2088" and passes, while 0.2085 gives "0.2085" and is
                                   // flagged.
                                   double val = TORSALIONodeHelper.getFieldValue(StartNode, specialCheckFieldValue);
                                   if (backAnswer_Number != val.ToString("0.0000"))
                                       checkLst.Add(new ResultInfo(name_value + " 的 90-91年成長 錯誤，應為：【" + backAnswer + "】", -50, "6-2-OK=" + specialCheckFieldValue + "=" + specialCheckFieldValue));
                               }
                               // Each name is removed once checked. A second row with the same
                               // name then falls to the extra-name branch, and the names left
                               // afterwards are the missing ones.
                               if (Names.ContainsKey(name_value))
                                   Names.Remove(name_value);
                               if (Numbers.ContainsKey(name_value))
                                   Numbers.Remove(name_value);
                           }
                           else if (name_value.Length > 0 && name_value.Contains("姓名") == false)
                               checkLst.Add(new ResultInfo("業務姓名：【" + name_value + "】列為多的或錯誤內容", -50, "6-2-OK=" + lstTORSALIONode_r.value.Substring(1, lstTORSALIONode_r.value.Length - 1) + ":" + lstTORSALIONode_r.value.Substring(1, lstTORSALIONode_r.value.Length - 1) + "=Type.Missing"));
                       }
                   }
               }

               //如果還有內容，就是缺少單位
               foreach (KeyValuePair<string, string> kvp in Names)
               {
                   // Each name never matched produces one finding that points at columns A and E
                   // together.
                   checkLst.Add(new ResultInfo("找不到姓名：【" + kvp.Key + "】及90-91年成長：【" + kvp.Value + "】", -50, "6-2-OK=" + firstChar + ":" + firstChar + "," + specialChar + ":" + specialChar + "=multi"));
               }
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }

           return checkLst;
       }


       //題目4.報表是否包含每一姓名之91-92年成長率
       private static List<ResultInfo> s6201_04(TORSALIONode StartNode)
       {
           // Same procedure as s6201_03, but for the 91-92 growth in column F, with its own
           // expected text and fraction per name.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               string firstChar = "A";
               string specialChar = "F";

               Dictionary<string, string> Names = new Dictionary<string, string>() { { "向大鵬", "96.12%" }, { "張志輝", "125.26%" }, { "陳曉蘭", "10.72%" } };
               // Growth above 100% is compared the same way: 125.26% corresponds to 1.2526.
               Dictionary<string, string> Numbers = new Dictionary<string, string>() { { "向大鵬", "0.9612" }, { "張志輝", "1.2526" }, { "陳曉蘭", "0.1072" } };
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                   if (lstTORSALIONode_r != null)
                   {
                       //A、B、C、D、E、F
                       //A行是姓名b列、c列...依序
                       if (lstTORSALIONode_r.value.Contains(firstChar))
                       {
                           string name_value = TORSALIONodeHelper.getFieldValueString(StartNode, lstTORSALIONode_r.value).Replace(" ", "");
                           //找出上方的那個姓名是在array中，比較數字部份是否都相同
                           if (Names.ContainsKey(name_value))
                           {
                               //數字找出
                               string value = lstTORSALIONode_r.value.Replace(firstChar, "");//=r
                               string backAnswer = Names[name_value];//=ans
                               string backAnswer_Number = Numbers[name_value];
                               // A7 gives 7, then F7.
                               string specialCheckFieldValue = specialChar + value;//=gxxx

                               TORSALIONode lstTORSALIONode_special_c = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", specialCheckFieldValue);
                               if (lstTORSALIONode_special_c == null)
                                   checkLst.Add(new ResultInfo(name_value + " 的 91-92年成長 錯誤，應為：【" + backAnswer + "】", -50, "6-2-OK=" + specialCheckFieldValue + "=" + specialCheckFieldValue));
                               else if (lstTORSALIONode_special_c.attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")) != null && lstTORSALIONode_special_c.attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")).value == "s")
                               {
                                   string specialFieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, specialCheckFieldValue).Replace(" ", "");
                                   if (backAnswer != specialFieldValue)
                                       checkLst.Add(new ResultInfo(name_value + " 的 91-92年成長 錯誤，應為：【" + backAnswer + "】", -50, "6-2-OK=" + specialCheckFieldValue + "=" + specialCheckFieldValue));
                               }
                               else
                               {
                                   double val = TORSALIONodeHelper.getFieldValue(StartNode, specialCheckFieldValue);
                                   // For example, 1.25262 formats as "1.2526" and passes.
                                   if (backAnswer_Number != val.ToString("0.0000"))
                                       checkLst.Add(new ResultInfo(name_value + " 的 91-92年成長 錯誤，應為：【" + backAnswer + "】", -50, "6-2-OK=" + specialCheckFieldValue + "=" + specialCheckFieldValue));
                               }
                               // Removing checked names lets a repeated name be reported as extra
                               // and leaves only the missing names for the loop below.
                               if (Names.ContainsKey(name_value))
                                   Names.Remove(name_value);
                               if (Numbers.ContainsKey(name_value))
                                   Numbers.Remove(name_value);
                           }
                           else if (name_value.Length > 0 && name_value.Contains("姓名") == false)
                               checkLst.Add(new ResultInfo("業務姓名：【" + name_value + "】列為多的或錯誤內容", -50, "6-2-OK=" + lstTORSALIONode_r.value.Substring(1, lstTORSALIONode_r.value.Length - 1) + ":" + lstTORSALIONode_r.value.Substring(1, lstTORSALIONode_r.value.Length - 1) + "=Type.Missing"));
                       }
                   }
               }

               //如果還有內容，就是缺少單位
               foreach (KeyValuePair<string, string> kvp in Names)
               {
                   // One finding per unmatched name, pointing at columns A and F together.
                   checkLst.Add(new ResultInfo("找不到姓名：【" + kvp.Key + "】及91-92年成長：【" + kvp.Value + "】", -50, "6-2-OK=" + firstChar + ":" + firstChar + "," + specialChar + ":" + specialChar + "=multi"));
               }
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }

           return checkLst;
       }

       //題目5.檢查報表當中成長數值是否皆為「百分比」格式、計算至小數點第二位、且第三位需進位
       private static List<ResultInfo> s6201_05(TORSALIONode StartNode)
       {
           // Checks the number format of every non-empty growth cell in columns E and F except
           // their headers. Text cells are judged by the digits after the decimal point, numeric
           // cells by the number format applied to them.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               // Counts the growth cells inspected; zero means the columns are empty, and a single
               // finding is raised instead.
               int count = 0;
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                   if (lstTORSALIONode_r != null)
                   {
                       if (lstTORSALIONode_r.value.Contains("E") || lstTORSALIONode_r.value.Contains("F"))
                       {
                           string value = TORSALIONodeHelper.getFieldValueString(StartNode, lstTORSALIONode_r.value).Replace(" ", ""); ;
                           // Text containing 成長 belongs to the column headers and is skipped along
                           // with blank cells.
                           if (value.Length > 0 && value.Contains("成長") == false)
                           {
                               count++;
                               if (lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")) != null && lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")).value == "s")
                               {
                                   // For text cells, the part after the first '.' must be exactly
                                   // two characters long, not counting a trailing '%'. Text with no '.' at all fails.
                                   string[] selectedData = value.Split('.');
                                   if (selectedData.Count() < 2 || selectedData.GetValue(1).ToString().TrimEnd('%').Length != 2)
                                       checkLst.Add(new ResultInfo("【" + lstTORSALIONode_r.value + "】年度成長應以百分比列出，計算至小數點第二位，並將第三位四捨五", -50, "6-2-OK=" + lstTORSALIONode_r.value + "=" + lstTORSALIONode_r.value));
                               }
                               else
                               {
                                   // A numeric cell passes if either the 0.00% format string or
                                   // number-format id 10 is found for it. It is flagged only when
                                   // both lookups return null.
                                   if (TORSALIONodeHelper.SearchNumformat(StartNode, lstTORSALIONode_r.value, "0.00%") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, lstTORSALIONode_r.value, "10") == null)
                                       checkLst.Add(new ResultInfo("【" + lstTORSALIONode_r.value + "】年度成長應以百分比列出，計算至小數點第二位，並將第三位四捨五", -50, "6-2-OK=" + lstTORSALIONode_r.value + "=" + lstTORSALIONode_r.value));
                               }
                           }
                       }
                   }
               }

               if (count == 0)
               {
                   checkLst.Add(new ResultInfo("找不到任何欄位", -50, ""));
               }
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }

           return checkLst;
       }

       //題目6.檢查報表中各姓名對應之90-91年及91-92年成長是否皆大於0.00%
       private static List<ResultInfo> s6201_06(TORSALIONode StartNode)
       {
           // Checks that the only names in column A below A1 are the three expected ones. Any
           // other non-empty cell there is flagged; the growth columns are not read.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               int count = 0;
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               // Compared exactly, without stripping spaces, so a name typed with a space is
               // flagged.
               List<string> Names = new List<string> { "向大鵬", "張志輝", "陳曉蘭" };
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   if (Names.Count == 0)
                   {
                       break;
                   }
                   TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                   if (lstTORSALIONode_r != null)
                   {
                       if (lstTORSALIONode_r.value.Contains("A") && lstTORSALIONode_r.value != "A1")
                       {
                           string value = TORSALIONodeHelper.getFieldValueString(StartNode, lstTORSALIONode_r.value);
                           if (value != "")
                           {
                               // count includes valid and invalid names alike; it only detects an
                               // empty column.
                               count++;
                               bool false_lock = false;
                               for (int j = 0; j < Names.Count(); j++)
                                   if (value == Names[j])
                                       false_lock = true;
                               // Row digits for the locator: A9 gives 9, so the finding points at
                               // row range 9:9.
                               string x = lstTORSALIONode_r.value.Replace("A", "");
                               if (false_lock == false)
                                   checkLst.Add(new ResultInfo("【" + lstTORSALIONode_r.value + "：" + value + "】未符合連續二年成長皆大於0.00%之名單", -50, "6-2-OK=" + x + ":" + x + "=Type.Missing"));
                           }
                       }
                   }
               }

               if (count == 0)
               {
                   checkLst.Add(new ResultInfo("找不到任何欄位", -50, ""));
               }
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }

           return checkLst;
       }

       //題目7.報表項目名稱（包含業務姓名、90年交易、91年交易、92年交易、90-91年成長、91-92年成長）
       private static List<ResultInfo> s6201_07(TORSALIONode StartNode)
       {
           // Checks the six header labels in row 1, then reports surplus filled columns in that
           // row.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null)
           {
               // The combined -700 finding is raised only when all six lookups are null. If any
               // header is found, each missing one is reported on its own with -80, -100 or -160.
               if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "業務姓名") == null &&
                  TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "90年交易") == null &&
                  TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "91年交易") == null &&
                  TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "92年交易") == null &&
                  TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "90-91年成長") == null &&
                  TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "91-92年成長") == null)
                   checkLst.Add(new ResultInfo("報表需含「業務姓名、90 年交易、91 年交易、92 年交易、90-91 年成長、91-92 年成長」等之欄位標題", -700, "6-2-OK=A:F=Type.Missing"));
               else
               {
                   if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "業務姓名") == null)
                       checkLst.Add(new ResultInfo("報表需含「業務姓名」之欄位標題", -80, "6-2-OK=A:A=Type.Missing"));
                   if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "90年交易") == null)
                       checkLst.Add(new ResultInfo("報表需含「90年交易」之欄位標題", -100, "6-2-OK=B:B=Type.Missing"));
                   if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "91年交易") == null)
                       checkLst.Add(new ResultInfo("報表需含「91年交易」之欄位標題", -100, "6-2-OK=C:C=Type.Missing"));
                   if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "92年交易") == null)
                       checkLst.Add(new ResultInfo("報表需含「92年交易」之欄位標題", -100, "6-2-OK=D:D=Type.Missing"));
                   if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "90-91年成長") == null)
                       checkLst.Add(new ResultInfo("報表需含「90-91年成長」之欄位標題", -160, "6-2-OK=E:E=Type.Missing"));
                   if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "91-92年成長") == null)
                       checkLst.Add(new ResultInfo("報表需含「91-92年成長」之欄位標題", -160, "6-2-OK=F:F=Type.Missing"));
               }

               // Row 1 is located by its r attribute; only its cells with a v child are counted
               // below.
               TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(row, "c");
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   if (TORSALIONodeHelper.SearchNodeByName(lstTORSALIONode_C[i], "v") == null)
                   {
                       // i-- keeps the index aligned after removing a cell without a value.
                       lstTORSALIONode_C.RemoveAt(i);
                       i--;
                   }
               }
               // More than seven valued cells in row 1 triggers the finding, which counts the
               // columns beyond six. For example, nine valued cells give 多出3欄 with -60.
               if (lstTORSALIONode_C.Count > 7)
               {
                   checkLst.Add(new ResultInfo("報表多出" + (lstTORSALIONode_C.Count - 6) + "欄", -20 * (lstTORSALIONode_C.Count - 6), "6-2-OK=G:G=Type.Missing"));
               }
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }
           return checkLst;
       }

       //題目8.各姓名欄位是否置中對齊
       private static List<ResultInfo> s6201_08(TORSALIONode StartNode)
       {
           // Requires every non-blank valued cell in columns A to F to be centered both
           // horizontally and vertically, with one -10 finding per cell.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               //移除無內容的欄位
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   // Cells without a v child are dropped first, so empty styled cells are never
                   // checked for alignment.
                   if (TORSALIONodeHelper.SearchNodeByName(lstTORSALIONode_C[i], "v") == null)
                   {
                       lstTORSALIONode_C.RemoveAt(i);
                       i--;
                   }
               }

               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   if (lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r")) != null)
                   {
                       string cell = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r")).value;
                       //檢查是否包含A、B、C、D、E、F
                       if (cell.Contains("A") || cell.Contains("B") || cell.Contains("D") || cell.Contains("E") || cell.Contains("F") || cell.Contains("C"))
                       {
                           //有內容的
                           string value = TORSALIONodeHelper.getFieldValueString(StartNode, cell);
                           // SearchAlignmentStyle is asked for center in both arguments; a null
                           // answer means the cell lacks that alignment.
                           if (value.Replace(" ", "").Length > 0 && TORSALIONodeHelper.SearchAlignmentStyle(StartNode, cell, "center", "center") == null)
                           {
                               checkLst.Add(new ResultInfo(cell + "應置中對齊", -10, "6-2-OK=" + cell + "=" + cell));
                           }
                       }
                   }
               }


               // Runs after the alignment pass and counts valued cells in any column. Fewer than
               // five also adds the empty-sheet finding, on top of any findings already recorded.
               if (lstTORSALIONode_C.Count < 5)
               {
                   checkLst.Add(new ResultInfo("找不到任何欄位", -50, ""));
               }
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -50, ""));
           }

           return checkLst;
       }

       //題目9.各姓名之間是否另空一列
       private static List<ResultInfo> s6201_09(TORSALIONode StartNode)
       {
           // Checks the spacing between name rows. For each name cell in column A from A3 down,
           // the row directly above must hold no values outside column A, and the row two above
           // must hold some, which means exactly one blank row between records.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
               //移除無內容的欄位
               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   if (TORSALIONodeHelper.SearchNodeByName(lstTORSALIONode_C[i], "v") == null)
                   {
                       lstTORSALIONode_C.RemoveAt(i);
                       i--;
                   }
               }

               for (int i = 0; i < lstTORSALIONode_C.Count; i++)
               {
                   if (lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r")) != null)
                   {
                       string cell = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r")).value;
                       // A1 and A2 are never checked, so the first record may follow the header
                       // directly.
                       if (cell != "A1" && cell != "A2")
                       {
                           if (cell.Contains("A"))
                           {
                               // The row number comes from the parent row node's r attribute,
                               // which must be present and numeric for Convert.ToInt32.
                               int row = Convert.ToInt32(lstTORSALIONode_C[i].ParentNode.attributes.Find(lstTORSALIONode_C[i].ParentNode.ByAttrName("r")).value);
                               string value = TORSALIONodeHelper.getFieldValueString(StartNode, lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r")).value);
                               //此處必須為空，因此必須撈上面兩個的值
                               TORSALIONode lstTORSALIONode_row_up = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (row - 1).ToString());
                               bool backvalue = false;
                               if (lstTORSALIONode_row_up != null)
                               {
                                   // Keeps only valued cells outside column A: cells with no v, or
                                   // whose reference contains A, are removed, and j-- keeps the
                                   // index aligned.
                                   List<TORSALIONode> lstTORSALIONode_up_C = TORSALIONodeHelper.SearchNodesByName(lstTORSALIONode_row_up, "c");
                                   for (int j = 0; j < lstTORSALIONode_up_C.Count; j++)
                                   {
                                       if (TORSALIONodeHelper.SearchNodeByName(lstTORSALIONode_up_C[j], "v") == null ||
                                           (lstTORSALIONode_up_C[j].attributes.Find(lstTORSALIONode_up_C[j].ByAttrName("r")) != null && lstTORSALIONode_up_C[j].attributes.Find(lstTORSALIONode_up_C[j].ByAttrName("r")).value.Contains("A")))
                                       {
                                           lstTORSALIONode_up_C.RemoveAt(j);
                                           j--;
                                       }
                                   }
                                   // Any remaining value means the row above is not blank. This is
                                   // flagged unless the current A cell contains 姓名, and backvalue
                                   // then skips the second check for this row.
                                   if (lstTORSALIONode_up_C.Count != 0)
                                   {
                                       if(value.Contains("姓名")==false)
                                       {
                                           checkLst.Add(new ResultInfo("每一筆資料記錄應以一空白列相隔開", -10, "6-2-OK=" + row + ":" + row + "=Type.Missing"));
                                           backvalue = true;

                                       }
                                   }
                               }
                               // When the row above is blank or absent, the row two above is
                               // examined; for A5 that is row 3.
                               TORSALIONode lstTORSALIONode_row_down = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (row - 2).ToString());
                               if (lstTORSALIONode_row_down != null && backvalue == false)
                               {
                                   List<TORSALIONode> lstTORSALIONode_down_C = TORSALIONodeHelper.SearchNodesByName(lstTORSALIONode_row_down, "c");
                                   for (int j = 0; j < lstTORSALIONode_down_C.Count; j++)
                                   {
                                       if (TORSALIONodeHelper.SearchNodeByName(lstTORSALIONode_down_C[j], "v") == null ||
                                           (lstTORSALIONode_down_C[j].attributes.Find(lstTORSALIONode_down_C[j].ByAttrName("r")) != null && lstTORSALIONode_down_C[j].attributes.Find(lstTORSALIONode_down_C[j].ByAttrName("r")).value.Contains("A")))
                                       {
                                           lstTORSALIONode_down_C.RemoveAt(j);
                                           j--;
                                       }
                                   }
                                   // If the row two above also has no values outside column A,
                                   // there is more than one blank row.
                                   if (lstTORSALIONode_down_C.Count == 0)
                                   {
                                       checkLst.Add(new ResultInfo("每一筆資料記錄僅需以一空白列相隔開", -10, "6-2-OK=" + row + ":" + row + "=Type.Missing"));
                                   }
                               }
                               else if (backvalue == false)
                               {
                                   // A missing row two above is treated like a blank one. Example:
                                   // names in A3 and A7 with rows 4 to 6 absent; for A7, rows 6
                                   // and 5 are both absent, so A7 gets the 僅需 finding.
                                   checkLst.Add(new ResultInfo("每一筆資料記錄僅需以一空白列相隔開", -10, "6-2-OK=" + row + ":" + row + "=Type.Missing"));
                               }

                           }
                       }
                   }
               }


               // Fewer than ten valued cells overall leads to the empty-sheet finding, here with
               // -10.
               if (lstTORSALIONode_C.Count < 10)
               {
                   checkLst.Add(new ResultInfo("找不到任何欄位", -10, ""));
               }
           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -10, ""));
           }

           return checkLst;
       }

       //題目10.報表之交易金額是否有加入「千分號」
       private static List<ResultInfo> s6201_10(TORSALIONode StartNode)
       {
           // Requires numeric cells in columns B, C and D to carry the #,##0_ thousands-separator
           // format.
           List<ResultInfo> checkLst = new List<ResultInfo>();
           if (StartNode != null && StartNode != null)
           {
               TORSALIONode row = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
               // Row 1 only decides whether the check runs; the cells examined are then taken from
               // all of StartNode, not just row 1.
               if (row != null)
               {
                   List<TORSALIONode> lstTORSALIONode_C = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                   for (int i = 0; i < lstTORSALIONode_C.Count; i++)
                   {
                       TORSALIOAttribute lstTORSALIONode_r = lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("r"));
                       if (lstTORSALIONode_r != null &&
                          (lstTORSALIONode_r.value.Contains("C") || lstTORSALIONode_r.value.Contains("D") || lstTORSALIONode_r.value.Contains("B")))
                       {
                           // Text cells, such as the year headers, are skipped, so only numeric
                           // amounts are format-checked.
                           if (lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")) != null && lstTORSALIONode_C[i].attributes.Find(lstTORSALIONode_C[i].ByAttrName("t")).value == "s")
                           {
                               continue;
                           }

                           // Each numeric B, C or D cell without this format gets its own -10
                           // finding naming that cell.
                           if (TORSALIONodeHelper.SearchNumformat(StartNode, lstTORSALIONode_r.value, "#,##0_") == null)
                           {
                               checkLst.Add(new ResultInfo("【" + lstTORSALIONode_r.value + "】未設定年度交易金額，數字每三位加一個逗號，例如：9,999,999", -10, "6-2-OK=" + lstTORSALIONode_r.value + "=" + lstTORSALIONode_r.value));
                           }
                       }
                   }
               }
               else
               {
                   checkLst.Add(new ResultInfo("找不到任何欄位", -10, ""));
               }

           }
           else
           {
               checkLst.Add(new ResultInfo("找不到【6-2-OK】之工作表", -10, ""));
           }

           return checkLst;
       }
   }
}
