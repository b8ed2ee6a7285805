/*
 * Grades three questions about a worksheet by comparing its cells against a fixed roster of
 * expected student records. Check routes a question ID, compared case-insensitively, to one of
 * three private checkers; an unknown ID yields an empty list, and a null ID throws on ToLower.
 * Each checker follows the same path: treat row 1 as the header row, drop header cells that have
 * no v child, read each remaining header's text to find the columns it needs by keyword, and keep
 * the first character of each header cell reference as that column's letter. It then walks every c
 * cell in the name column and matches the names against the roster. Each mismatch becomes a
 * ResultInfo carrying a message, -50 and, where a cell can be pointed at, a locator beginning
 * "1-4-OK=", so an empty list means every check passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check1
{
    public class Check_S14
    {
        /// <summary>
        /// Each matching case replaces the list with the checker's own list, so the list created
        /// first is only returned when the ID matches no case.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            switch (StepDetailQuestionID.ToLower())
            {
                case "s1401_01":
                    result = s1401_01(StartNode);
                    break;
                case "s1401_02":
                    result = s1401_02(StartNode);
                    break;
                case "s1401_03":
                    result = s1401_03(StartNode);
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Checks that the name column holds exactly the four roster names. Each roster name found
        /// is crossed off, any other non-empty, non-header value is reported as an extra row, and
        /// the roster names never found are reported together in one message.
        /// </summary>
        private static List<ResultInfo> s1401_01(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // A null start node means the worksheet could not be found, which is reported by the
            // final else.
            if (StartNode != null)
            {
                // Row 1 is taken as the header row that holds the column titles.
                TORSALIONode RowSheet = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowSheet != null)
                {
                    List<TORSALIONode> cSheetList = TORSALIONodeHelper.SearchNodesByName(RowSheet, "c");
                    // Stepping i back after RemoveAt keeps the next cell from being skipped once
                    // the list shifts left. Header cells with no v child hold no value and could
                    // never match a keyword.
                    for (int i = 0; i < cSheetList.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(cSheetList[i], "v") == null)
                        {
                            cSheetList.RemoveAt(i);
                            i--;
                        }

                    }
                    String keyName = "";

                    Dictionary<String, String> FrowList = new Dictionary<string, string>();
                    for (int i = 0; i < cSheetList.Count; i++)
                    {
                        // The header text is read through the cell reference, such as "B1", using
                        // getFieldValueString on the start node rather than the cell node itself.
                        TORSALIOAttribute att = cSheetList[i].attributes.Find(cSheetList[i].ByAttrName("r"));
                        if (att != null)
                        {
                            String FieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, att.value);
                            // A header counts as the name column when it contains the name keyword
                            // but not the parent keyword, so a parent-name header such as "家長姓名"
                            // is skipped. The break keeps the first header that qualifies.
                            if (FieldValue.Contains("姓名") && !FieldValue.Contains("家長"))
                            {
                                keyName = FieldValue;
                                if (!FrowList.ContainsKey(FieldValue))
                                    FrowList.Add(att.value, FieldValue);
                                break;
                            }
                        }
                    }
                    // Looks the cell reference back up by its header text. When no header matched,
                    // the dictionary is empty and FirstOrDefault yields a default pair whose Key
                    // is null, which sends control to the missing-column message.
                    string FrowLetter = FrowList.FirstOrDefault(x => x.Value == keyName).Key;
                    if (FrowLetter != null && FrowLetter != "")
                    {
                        // Keeps only the first character of the reference, so "B1" becomes "B";
                        // the column name is taken to be a single letter.
                        FrowLetter = FrowLetter.Substring(0, 1);

                        // The expected roster; each name is removed when it is seen, so whatever
                        // is left afterwards is missing from the sheet.
                        List<String> NameList = new List<string>() { "張一帆", "李二華", "王三安", "趙四方" };

                        List<TORSALIONode> SheetNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < SheetNodeList.Count; i++)
                        {
                            TORSALIOAttribute att = SheetNodeList[i].attributes.Find(SheetNodeList[i].ByAttrName("r"));
                            // Contains matches the letter anywhere in the reference, and the
                            // header cell itself is also visited; it is set aside further down by
                            // its keyword.
                            if (att != null && att.value.Contains(FrowLetter))
                            {
                                // Spaces are stripped so that a name typed with spaces between its
                                // characters still matches the roster.
                                String NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, att.value).Replace(" ", "");
                                // Removing the column letter leaves the row number, for example
                                // "B3" gives "3", which is used in both the message and the
                                // locator.
                                String Rs = att.value.Replace(FrowLetter, "");
                                // Once a name is removed, a second occurrence of it no longer
                                // matches and falls through to the extra-row report, so duplicates
                                // are flagged. The header is excluded by its keyword and empty
                                // cells by their length.
                                if (NameList.Find(x => x == NameVal) != null)
                                    NameList.Remove(NameVal);
                                else if (!NameVal.Contains("姓名") && NameVal.Length > 0)
                                    result.Add(new ResultInfo("第 " + Rs + " 列" + NameVal + " 為多的內容，此人未在名單內", -50, "1-4-OK=" + Rs + ":" + Rs + "=Type.Missing"));
                            }
                        }

                        // Joins the names still left with "、", so two missing names become one
                        // string such as "X、Y" and are reported in a single result.
                        String NotFoundName = "";
                        for (int i = 0; i < NameList.Count; i++)
                            NotFoundName += (NotFoundName == "" ? NameList[i] : "、" + NameList[i]);

                        if (NotFoundName != "")
                            result.Add(new ResultInfo("找不到：" + NotFoundName + " 等人之資料", -50, ""));
                    }
                    else
                    {
                        // Reached when no header contains the name keyword; no cell comparison is
                        // attempted.
                        result.Add(new ResultInfo("找不到學生 姓名欄位，無法進行資料比對", -50, ""));
                    }

                }
                else
                    result.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到【1-4-OK】之工作表", -50, ""));
            return result;
        }
        /// <summary>
        /// Checks each roster student's conduct score. The name and conduct columns are found from
        /// the header row, and for each name cell the conduct cell on the same row is compared, as
        /// text with spaces removed, against the expected score.
        /// </summary>
        private static List<ResultInfo> s1401_02(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode RowSheet = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowSheet != null)
                {
                    List<TORSALIONode> cSheetList = TORSALIONodeHelper.SearchNodesByName(RowSheet, "c");
                    for (int i = 0; i < cSheetList.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(cSheetList[i], "v") == null)
                        {
                            cSheetList.RemoveAt(i);
                            i--;
                        }

                    }
                    String keyName = "";
                    String KeyScore = "";

                    Dictionary<String, String> FrowList = new Dictionary<string, string>();
                    // Unlike s1401_01 this loop has no break, so when several headers match the
                    // same keyword, the last one sets the key. The name test runs before the
                    // conduct test.
                    for (int i = 0; i < cSheetList.Count; i++)
                    {
                        TORSALIOAttribute att = cSheetList[i].attributes.Find(cSheetList[i].ByAttrName("r"));
                        if (att != null)
                        {
                            String FieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, att.value);
                            if (FieldValue.Contains("姓名") && !FieldValue.Contains("家長"))
                            {
                                keyName = FieldValue;
                                if (!FrowList.ContainsKey(FieldValue))
                                    FrowList.Add(att.value, FieldValue);
                            }
                            else if (FieldValue.Contains("操行"))
                            {
                                KeyScore = FieldValue;
                                if (!FrowList.ContainsKey(FieldValue))
                                    FrowList.Add(att.value, FieldValue);
                            }
                        }
                    }
                    string FrowLetter = FrowList.FirstOrDefault(x => x.Value == keyName).Key;
                    string FrowByScore = FrowList.FirstOrDefault(x => x.Value == KeyScore).Key;
                    // Both columns must be found; otherwise a single missing-column message is
                    // added and nothing is compared.
                    if (FrowLetter != null && FrowByScore != null && FrowLetter != "" && FrowByScore != "")
                    {
                        FrowLetter = FrowLetter.Substring(0, 1);
                        FrowByScore = FrowByScore.Substring(0, 1);
                        // Maps each roster name to its expected conduct score, stored as text so
                        // it can be compared directly with the cell text.
                        Dictionary<String, String> NameList = new Dictionary<string, string>();
                        NameList.Add("張一帆", "64");
                        NameList.Add("李二華", "64");
                        NameList.Add("王三安", "60");
                        NameList.Add("趙四方", "64");

                        List<TORSALIONode> SheetNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < SheetNodeList.Count; i++)
                        {
                            TORSALIOAttribute att = SheetNodeList[i].attributes.Find(SheetNodeList[i].ByAttrName("r"));
                            if (att != null && att.value.Contains(FrowLetter))
                            {
                                String NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, att.value).Replace(" ", "");
                                String Rs = att.value.Replace(FrowLetter, "");
                                if (NameList.ContainsKey(NameVal))
                                {
                                    String Score = NameList[NameVal];
                                    // Builds the score cell from the score column letter and the
                                    // name's row, for example column "D" and row "3" give "D3".
                                    String ScoreAnexl = FrowByScore + Rs;
                                    if (Score != TORSALIONodeHelper.getFieldValueString(StartNode, ScoreAnexl).Replace(" ", ""))
                                        result.Add(new ResultInfo("【" + ScoreAnexl + "】欄位" + NameVal + "的操行成績錯誤，應為：" + Score, -50, "1-4-OK=" + ScoreAnexl + "=" + ScoreAnexl));
                                    // Crossing the name off means a repeated name is later
                                    // reported as an extra row, and it keeps the name out of the
                                    // missing list.
                                    if (NameList.ContainsKey(NameVal))
                                        NameList.Remove(NameVal);
                                }
                                else if (!NameVal.Contains("姓名") && NameVal.Length > 0)
                                {
                                    result.Add(new ResultInfo("第 " + Rs + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "1-4-OK=" + Rs + ":" + Rs + "=Type.Missing"));
                                }
                            }
                        }

                        // Each roster entry never matched is reported on its own, with a locator
                        // that names both columns, for example "1-4-OK=B:B,D:D=multi".
                        foreach (KeyValuePair<string, string> kvp in NameList)  //顯示所有的字典資料內容
                            result.Add(new ResultInfo("找不到" + kvp.Key + "及操行成績：" + kvp.Value, -50, "1-4-OK=" + FrowLetter + ":" + FrowLetter + "," + FrowByScore + ":" + FrowByScore + "=multi"));
                    }
                    else
                    {
                        result.Add(new ResultInfo("找不到學生姓名或操行成績欄位，無法進行資料比對", -50, ""));
                    }

                }
                else
                    result.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到【1-4-OK】之工作表", -50, ""));
            return result;
        }

        /// <summary>
        /// Checks the class, address and parent of each roster student. Four columns are found from
        /// the header row, and the cells on each name's row are compared with the expected values.
        /// </summary>
        private static List<ResultInfo> s1401_03(TORSALIO.Core.TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (StartNode != null)
            {
                TORSALIONode RowSheet = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (RowSheet != null)
                {
                    List<TORSALIONode> cSheetList = TORSALIONodeHelper.SearchNodesByName(RowSheet, "c");
                    for (int i = 0; i < cSheetList.Count; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(cSheetList[i], "v") == null)
                        {
                            cSheetList.RemoveAt(i);
                            i--;
                        }

                    }
                    String keyName = "";
                    String KeyClass = "";
                    String KeyAddress = "";
                    String KeyParent = "";

                    Dictionary<String, String> FrowList = new Dictionary<string, string>();
                    for (int i = 0; i < cSheetList.Count; i++)
                    {
                        TORSALIOAttribute att = cSheetList[i].attributes.Find(cSheetList[i].ByAttrName("r"));
                        if (att != null)
                        {
                            String FieldValue = TORSALIONodeHelper.getFieldValueString(StartNode, att.value);
                            // Branch order matters: a header holding both the name and parent
                            // keywords, such as "家長姓名", fails the name test and the class test,
                            // and it lands in the parent branch unless it also contains "址", which
                            // alone marks the address column.
                            if (FieldValue.Contains("姓名") && !FieldValue.Contains("家長"))
                            {
                                keyName = FieldValue;
                                if (!FrowList.ContainsKey(FieldValue))
                                    FrowList.Add(att.value, FieldValue);
                            }
                            else if (FieldValue.Contains("班級"))
                            {
                                KeyClass = FieldValue;
                                if (!FrowList.ContainsKey(FieldValue))
                                    FrowList.Add(att.value, FieldValue);
                            }
                            else if (FieldValue.Contains("址"))
                            {
                                KeyAddress = FieldValue;
                                if (!FrowList.ContainsKey(FieldValue))
                                    FrowList.Add(att.value, FieldValue);
                            }
                            else if (FieldValue.Contains("家長"))
                            {
                                KeyParent = FieldValue;
                                if (!FrowList.ContainsKey(FieldValue))
                                    FrowList.Add(att.value, FieldValue);
                            }
                        }
                    }
                    string FrowLetter = FrowList.FirstOrDefault(x => x.Value == keyName).Key;
                    string FrowLetterClass = FrowList.FirstOrDefault(x => x.Value == KeyClass).Key;
                    string FrowByAddress = FrowList.FirstOrDefault(x => x.Value == KeyAddress).Key;
                    string FrowByParent = FrowList.FirstOrDefault(x => x.Value == KeyParent).Key;
                    // All four columns must be found before any row is compared; a single combined
                    // message covers any one of them being absent.
                    if (FrowLetter != null && FrowLetterClass != null && FrowByAddress != null && FrowByParent != null
                        && FrowLetter != "" && FrowLetterClass != "" && FrowByAddress != "" && FrowByParent != "")
                    {
                        FrowLetter = FrowLetter.Substring(0, 1);
                        FrowLetterClass = FrowLetterClass.Substring(0, 1);
                        FrowByAddress = FrowByAddress.Substring(0, 1);
                        FrowByParent = FrowByParent.Substring(0, 1);
                        // Each value packs the expected address and parent name separated by a
                        // comma. It is split below, with index 0 as the address and index 1 as the
                        // parent.
                        Dictionary<String, String> NameList = new Dictionary<string, string>();
                        NameList.Add("張一帆", "範例市東區和平路1號,張大同");
                        NameList.Add("李二華", "範例市西區中山路2號2F,李建國");
                        NameList.Add("王三安", "範例市南區民生路3巷3號5F,王志成");
                        NameList.Add("趙四方", "範例市北區光明路4巷4號2F,趙文德");

                        List<TORSALIONode> SheetNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                        for (int i = 0; i < SheetNodeList.Count; i++)
                        {
                            TORSALIOAttribute att = SheetNodeList[i].attributes.Find(SheetNodeList[i].ByAttrName("r"));
                            if (att != null && att.value.Contains(FrowLetter))
                            {
                                String NameVal = TORSALIONodeHelper.getFieldValueString(StartNode, att.value).Replace(" ", "");
                                String Rs = att.value.Replace(FrowLetter, "");
                                if (NameList.ContainsKey(NameVal))
                                {
                                    string[] ValueList = NameList[NameVal].Split(',');

                                    String Address = ValueList.GetValue(0).ToString();
                                    String Parent = ValueList.GetValue(1).ToString();

                                    // Each target cell joins its column letter to the name's row
                                    // number, for example "C3", "D3" and "E3" for row 3.
                                    String ClassAnexl = FrowLetterClass + Rs;
                                    String AddressAnexl = FrowByAddress + Rs;
                                    String ParentAnexl = FrowByParent + Rs;

                                    // The class only has to contain "108". The address and parent
                                    // must equal the expected text exactly once spaces are
                                    // removed.
                                    if (!TORSALIONodeHelper.getFieldValueString(StartNode, ClassAnexl).Replace(" ", "").Contains("108"))
                                        result.Add(new ResultInfo("【" + ClassAnexl + "】欄位" + NameVal + "的班級錯誤，應為：" + 108, -50, "1-4-OK=" + ClassAnexl + "=" + ClassAnexl));
                                    if (Address != TORSALIONodeHelper.getFieldValueString(StartNode, AddressAnexl).Replace(" ", ""))
                                        result.Add(new ResultInfo("【" + AddressAnexl + "】欄位" + NameVal + "的住址錯誤，應為：" + Address, -50, "1-4-OK=" + AddressAnexl + "=" + AddressAnexl));
                                    if (Parent != TORSALIONodeHelper.getFieldValueString(StartNode, ParentAnexl).Replace(" ", ""))
                                        result.Add(new ResultInfo("【" + ParentAnexl + "】欄位" + NameVal + "的家長錯誤，應為：" + Parent, -50, "1-4-OK=" + ParentAnexl + "=" + ParentAnexl));

                                    // Crossing the name off makes a repeated name count as an
                                    // extra row and keeps it out of the missing list.
                                    if (NameList.ContainsKey(NameVal))
                                        NameList.Remove(NameVal);
                                }
                                else if (!NameVal.Contains("姓名") && NameVal.Length > 0)
                                {
                                    result.Add(new ResultInfo("第 " + Rs + " 列" + NameVal + " 為多的內容，並無此人相關資料", -50, "1-4-OK=" + Rs + ":" + Rs + "=Type.Missing"));
                                }
                            }
                        }

                        // Roster names never matched are reported without a locator, since there
                        // is no cell to point at.
                        foreach (KeyValuePair<string, string> kvp in NameList)  //顯示所有的字典資料內容
                            result.Add(new ResultInfo("找不到" + kvp.Key + "相關資料", -50, ""));
                    }
                    else
                    {
                        result.Add(new ResultInfo("找不到學生 [姓名] 或 [班級] 或 [住址] 或 [家長] 欄位，無法進行資料比對", -50, ""));
                    }

                }
                else
                    result.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到【1-4-OK】之工作表", -50, ""));
            return result;
        }
    }
}
