/*
 * Grades a worksheet, parsed into a TORSALIONode tree of row, c and v nodes, against five checks
 * chosen by question ID. Check passes the start node to one of five private methods, and each
 * returns its own list of ResultInfo findings, each with a message, a negative score and a
 * location string. Each check first needs the start node and a row whose r attribute is "1".
 * Checks 02, 03 and 05 then match header cells to a fixed list of nine column titles and use that
 * map to find columns by letter. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules.Check5
{
    public class Check_S50
    {
        /// <summary>
        /// Returns the findings of the check named by StepDetailQuestionID; an ID that matches no
        /// case returns an empty list, the same as a check that found nothing.
        /// </summary>
        public static List<ResultInfo> Check(String StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> rs = new List<ResultInfo>();
            // The ID is lower-cased before matching, so "S5001_01" and "s5001_01" run the same
            // check.
            switch (StepDetailQuestionID.ToLower())
            {
                case "s5001_01":
                    rs = s5001_01(StartNode);
                    break;
                case "s5001_02":
                    rs = s5001_02(StartNode);
                    break;
                case "s5001_03":
                    rs = s5001_03(StartNode);
                    break;
                case "s5001_04":
                    rs = s5001_04(StartNode);
                    break;
                case "s5001_05":
                    rs = s5001_05(StartNode);
                    break;
            }
            return rs;
        }

        /// <summary>
        /// Reports a single -100 finding when the sheet node is missing or has no row with r="1",
        /// and an empty list otherwise.
        /// </summary>
        private static List<ResultInfo> s5001_01(TORSALIONode StartNode)
        {
            List<ResultInfo> rs = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode r1n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (r1n == null) rs.Add(new ResultInfo("找不到任何欄位", -100, ""));
            }
            else rs.Add(new ResultInfo("找不到【5-0-OK】之工作表", -100, ""));
            return rs;
        }

        /// <summary>
        /// Builds a map from header cell reference to expected title and scores -20 per character
        /// of each title still unmatched.
        /// </summary>
        private static List<ResultInfo> s5001_02(TORSALIONode StartNode)
        {
            List<ResultInfo> rs = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode r1n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (r1n != null)
                {
                    // Cells without a v child hold no value and are dropped, so only filled cells
                    // are tried as headers. The loop stops after index 1000 to bound the work on
                    // large sheets.
                    List<TORSALIONode> cs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < cs.Count; i++)
                    {
                        TORSALIONode v = TORSALIONodeHelper.SearchNodeByName(cs[i], "v");
                        if (v == null)
                        {
                            cs.RemoveAt(i); --i;
                        }
                        if (i >= 1000) break;
                    }
                    // Each title is removed once it is matched, so one title can map to at most
                    // one cell, and whatever is left at the end is what is reported missing.
                    List<string> Title = new List<string>() { "業務姓名", "客戶寶號", "數量", "單價", "總額", "部門名稱", "聯絡人", "產品名稱", "交易月"};
                    Dictionary<string, string> Field = new Dictionary<string, string>();
                    Int32 Count = 0;
                    for (int i = 0; i < cs.Count; i++)
                    {
                        // The cell's r attribute is its reference, such as "C1", and is used both
                        // as the Field key and to read the cell's text.
                        TORSALIOAttribute r = cs[i].attributes.Find(cs[i].ByAttrName("r"));
                        if (r != null)
                        {
                            String t = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                            // A header that reads exactly "姓名" counts as the first title, but only
                            // while that title is still at the front of the list. The continue
                            // then skips the general title scan for that cell.
                            if (t == "姓名" && Title.Count > 0 && Title[0] == "業務姓名")
                            {
                                Count += 1;
                                Field.Add(r.value, Title[0]);
                                Title.RemoveAt(0);
                                continue;
                            }
                            for (int x = 0; x < Title.Count(); x++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, r.value, Title[x]) != null)
                                {
                                    Count += 1;
                                    Field.Add(r.value, Title[x]);
                                    Title.RemoveAt(x);
                                }
                            }
                        }
                        // Only about the first hundred filled cells are looked at as headers.
                        if (i >= 100) break;
                    }
                    if (Title.Count > 0)
                        for (int i = 0; i < Title.Count; i++)
                        {
                            // The penalty grows with title length. For example, a four-character
                            // title gives -80 and a three-character one gives -60. All nine titles
                            // together have 28 characters, which gives the -560 used by the two
                            // failure branches below.
                            rs.Add(new ResultInfo("找不到【" + Title[i] + "】欄位", -20 * Title[i].Length, "5-0-OK=A1=I1"));
                        }
                }
                else rs.Add(new ResultInfo("找不到任何欄位（缺少28字）", -560, "5-0-OK=A1=I1"));
            }
            else rs.Add(new ResultInfo("找不到【5-0-OK】之工作表（缺少28字）", -560, ""));
            return rs;
        }

        /// <summary>
        /// Checks on the first data row that the total equals unit price times quantity, with the
        /// columns found through the same header matching as s5001_02.
        /// </summary>
        private static List<ResultInfo> s5001_03(TORSALIONode StartNode)
        {
            List<ResultInfo> rs = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode r1n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (r1n != null)
                {
                    List<TORSALIONode> cs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < cs.Count; i++)
                    {
                        TORSALIONode v = TORSALIONodeHelper.SearchNodeByName(cs[i], "v");
                        if (v == null)
                        {
                            cs.RemoveAt(i); --i;
                        }
                        if (i >= 1000) break;
                    }
                    List<string> Title = new List<string>() { "業務姓名", "客戶寶號", "數量", "單價", "總額", "部門名稱", "聯絡人", "產品名稱", "交易月" };
                    Dictionary<string, string> Field = new Dictionary<string, string>();
                    Int32 Count = 0;
                    for (int i = 0; i < cs.Count; i++)
                    {
                        TORSALIOAttribute r = cs[i].attributes.Find(cs[i].ByAttrName("r"));
                        if (r != null)
                        {
                            for (int x = 0; x < Title.Count(); x++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, r.value, Title[x]) != null)
                                {
                                    Count += 1;
                                    Field.Add(r.value, Title[x]);
                                    Title.RemoveAt(x);
                                }
                            }
                        }
                        if (i >= 100) break;
                    }
                    // Finds the cell reference whose mapped title is unit price, quantity or
                    // total; a title that was never matched gives a null key.
                    String UnitPrice = Field.FirstOrDefault(x => x.Value == "單價").Key;
                    String Num = Field.FirstOrDefault(x => x.Value == "數量").Key;
                    String Total = Field.FirstOrDefault(x => x.Value == "總額").Key;
                    if (UnitPrice != null && Num != null && Total != null && UnitPrice!="" && Num!="" && Total!="")
                    {
                        // Keeping only the first character turns a reference such as "D1" into the
                        // column letter "D", so this assumes the columns lie in A to Z.
                        UnitPrice = UnitPrice.Substring(0, 1);
                        Num = Num.Substring(0, 1);
                        Total = Total.Substring(0, 1);
                        // Row 3 is read for each of the three columns, so "D" becomes "D3".
                        Double a = TORSALIONodeHelper.getFieldValue(StartNode, UnitPrice + "3");
                        Double b = TORSALIONodeHelper.getFieldValue(StartNode, Num + "3");
                        Double c = TORSALIONodeHelper.getFieldValue(StartNode, Total + "3");
                        // With the total in column E the location becomes
                        // "5-0-OK=E:E=Type.Missing", which points the finding at the whole total
                        // column.
                        String ret = "5-0-OK=" + Total + ":" + Total + "=Type.Missing";
                        // Both sides are compared as two-decimal strings, which avoids raw
                        // floating-point equality. For example, 42261 × 2890 gives "122134290.00".
                        // A zero in any of the three cells also fails the check, so blank cells
                        // cannot pass as 0 × 0 = 0.
                        if ((a * b).ToString("0.00") != (c.ToString("0.00")) || a == 0 || b == 0 || c == 0)
                            rs.Add(new ResultInfo("●「總額」為該筆交易之「單價」 × 「數量」", -50, ret)); 
                    }
                    else
                        rs.Add(new ResultInfo("找不到單價或數量或總額欄位", -50, ""));
                }
                else rs.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else rs.Add(new ResultInfo("找不到【5-0-OK】之工作表", -50, ""));
            return rs;
        }

        /// <summary>
        /// Counts every row node under the sheet and reports -50 unless there are exactly 94.
        /// </summary>
        private static List<ResultInfo> s5001_04(TORSALIONode StartNode)
        {
            List<ResultInfo> rs = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode r1n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (r1n != null)
                {
                    List<TORSALIONode> rows = TORSALIONodeHelper.SearchNodesByName(StartNode, "row");
                    if (rows.Count != 94) rs.Add(new ResultInfo("內容需為民國90年的所有交易", -50, ""));
                }
                else rs.Add(new ResultInfo("找不到任何欄位", -50, ""));
            }
            else rs.Add(new ResultInfo("找不到【5-0-OK】之工作表", -50, ""));
            return rs;
        }

        /// <summary>
        /// Checks the values of two known rows, column by column, once all nine headers have been
        /// mapped.
        /// </summary>
        private static List<ResultInfo> s5001_05(TORSALIONode StartNode)
        {
            List<ResultInfo> rs = new List<ResultInfo>();
            if (StartNode != null)
            {
                TORSALIONode r1n = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                if (r1n != null)
                {
                    List<TORSALIONode> cs = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                    for (int i = 0; i < cs.Count; i++)
                    {
                        TORSALIONode v = TORSALIONodeHelper.SearchNodeByName(cs[i], "v");
                        if (v == null)
                        {
                            cs.RemoveAt(i); --i;
                        }
                        if (i >= 1000) break;
                    }
                    List<string> Title = new List<string> { "業務姓名", "客戶寶號", "數量", "單價", "總額", "部門名稱", "聯絡人", "產品名稱", "交易月" };
                    Dictionary<string, string> Field = new Dictionary<string, string>();
                    Int32 Count = 0;
                    for (int i = 0; i < cs.Count; i++)
                    {
                        // Cells are walked in document order, so reaching a cell whose parent row
                        // number is above 1 ends the header scan. Only row 1 can supply titles
                        // here.
                        if (cs[i].ParentNode.attributes.Find(cs[i].ParentNode.ByAttrName("r")) != null && Convert.ToInt32(cs[i].ParentNode.attributes.Find(cs[i].ParentNode.ByAttrName("r")).value) > 1)
                            break;

                        TORSALIOAttribute r = cs[i].attributes.Find(cs[i].ByAttrName("r"));
                        if (r != null)
                        {
                            String t = TORSALIONodeHelper.getFieldValueString(StartNode, r.value);
                            if (t == "姓名" && Title.Count > 0 && Title[0] == "業務姓名")
                            {
                                Count += 1;
                                Field.Add(r.value, Title[0]);
                                Title.RemoveAt(0);
                                continue;
                            }
                            for (int x = 0; x < Title.Count(); x++)
                            {
                                if (TORSALIONodeHelper.SearchFieldContent(StartNode, r.value, Title[x]) != null)
                                {
                                    Count += 1;
                                    Field.Add(r.value, Title[x]);
                                    Title.RemoveAt(x);
                                    // Unlike s5001_02 and s5001_03, this stops at the first title
                                    // a cell matches, so each header cell takes one title.
                                    break;
                                }
                            }
                        }
                        if (i >= 100) break;
                    }
                    if (Title.Count == 0)
                    {
                        Int32 NoCorrect = 0;

                        // The two rows are found by the total value stored in a v node. Then v's
                        // parent is the c cell and its parent is the row, which is where the row
                        // number R comes from.
                        TORSALIONode N1 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "122134290");
                        TORSALIONode N2 = TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "486750");
                        // Both anchor rows must exist and all nine fields must be mapped;
                        // otherwise the same -100 data-error finding is added.
                        if (N1 != null && N2 != null && Field.Count >= 9)
                        {
                            TORSALIOAttribute r = N1.ParentNode.ParentNode.attributes.Find(N1.ParentNode.ParentNode.ByAttrName("r"));
                            String R = r.value;
                            // Each AN variable is the column letter of one title, taken from the
                            // first character of the mapped header reference, such as "B1" giving
                            // "B".
                            String AN1 = Field.FirstOrDefault(x => x.Value == "業務姓名").Key.Substring(0, 1);

                            if (AN1 == null) AN1 = Field.FirstOrDefault(x => x.Value == "姓名").Key.Substring(0, 1);

                            String AN2 = Field.FirstOrDefault(x => x.Value == "客戶寶號").Key.Substring(0, 1);
                            String AN3 = Field.FirstOrDefault(x => x.Value == "數量").Key.Substring(0, 1);
                            String AN4 = Field.FirstOrDefault(x => x.Value == "單價").Key.Substring(0, 1);
                            String AN5 = Field.FirstOrDefault(x => x.Value == "總額").Key.Substring(0, 1);
                            String AN6 = Field.FirstOrDefault(x => x.Value == "部門名稱").Key.Substring(0, 1);
                            String AN7 = Field.FirstOrDefault(x => x.Value == "聯絡人").Key.Substring(0, 1);
                            String AN8 = Field.FirstOrDefault(x => x.Value == "產品名稱").Key.Substring(0, 1);
                            String AN9 = Field.FirstOrDefault(x => x.Value == "交易月").Key.Substring(0, 1);

                            // Text cells are checked with SearchFieldContent and numeric cells
                            // with getFieldValue. Each wrong cell in the row adds one to
                            // NoCorrect.
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN1 + R, "王志明") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN2 + R, "溪泉電器工廠股份公司") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN3 + R) != Convert.ToDouble("2890")) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN4 + R) != Convert.ToDouble("42261")) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN5 + R) != Convert.ToDouble("122134290")) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN6 + R, "業務三課") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN7 + R, "陳建國") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN8 + R, "586主機板EISA slot *7 32MB RAM") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN9 + R) != Convert.ToDouble("11")) NoCorrect += 1;

                            // The same nine column letters are reused for the second anchor row;
                            // only the row number R changes.
                            r = N2.ParentNode.ParentNode.attributes.Find(N2.ParentNode.ParentNode.ByAttrName("r"));
                            R = r.value;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN1 + R, "張文彬") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN2 + R, "比力機械工業股份公司") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN3 + R) != Convert.ToDouble("250")) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN4 + R) != Convert.ToDouble("1947")) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN5 + R) != Convert.ToDouble("486750")) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN6 + R, "業務四課") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN7 + R, "李俊賢") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.SearchFieldContent(StartNode, AN8 + R, "SCSIcard VL BUS") == null) NoCorrect += 1;
                            if (TORSALIONodeHelper.getFieldValue(StartNode, AN9 + R) != Convert.ToDouble("3")) NoCorrect += 1;

                            // Any number of wrong cells, from 1 to 18, results in a single -100
                            // finding rather than a penalty per cell.
                            if (NoCorrect > 0)
                                rs.Add(new ResultInfo("資料內容有誤", -100, ""));
                        }
                        else rs.Add(new ResultInfo("資料內容有誤", -100, ""));

                    }
                    else
                    {
                        // Joins the titles still unmatched with "、" and puts them in the message.
                        // For example, two missing titles give "A、B".
                        String TitleArea = "";
                        for (int i = 0; i < Title.Count; i++)
                            TitleArea += (TitleArea == "") ? Title[i] : "、" + Title[i];
                        rs.Add(new ResultInfo("資料內容有誤 找不到：" + TitleArea + " 等欄位，無法進行資料比對", -100, "5-0-OK=1:1=Type.Missing"));
                    }
                }
                else rs.Add(new ResultInfo("找不到任何欄位", -100, ""));
            }
            else rs.Add(new ResultInfo("找不到【5-0-OK】之工作表", -100, ""));
            return rs;
        }
    }
}
