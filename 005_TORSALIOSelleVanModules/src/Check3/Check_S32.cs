/*
 * Scores an edited worksheet against one fixed answer. The worksheet arrives as a node tree whose
 * cells are c nodes, each with an r reference attribute and an optional v value child. Check picks
 * one of twelve private checks by a case-insensitive question ID. Each check reads cells through
 * TORSALIONodeHelper and returns ResultInfo entries: a message, a zero or negative point change,
 * and a location such as 3-2-OK=A2=A2 or 3-2-OK=D:D=Type.Missing. The checks share no state and
 * can run in any order; a null StartNode becomes one missing-worksheet entry in every check rather
 * than an exception.
 */
using TORSALIO.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Stateless holder of static checks: nothing is stored between calls, so each result depends
    /// only on the StartNode passed in.
    /// </summary>
    public class Check_S32
    {           
        /// <summary>
        /// Lower-cases the ID before matching, so S3201_05 and s3201_05 select the same check. An
        /// ID with no case reaches default and returns the empty list created first, which looks
        /// the same as a check that found nothing. A null ID throws on ToLower before any check
        /// runs.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        { 
            List<ResultInfo> errorList = new List<ResultInfo>();
            // Each case replaces the empty list with the list built by its check, so only one
            // check's entries are returned per call.
            switch (StepDetailQuestionID.ToLower())
            {
                #region "S3201_01"
                case "s3201_01":
                    errorList = s3201_01(StartNode);
                    break;
                case "s3201_02":
                    errorList = s3201_02(StartNode);
                    break;
                case "s3201_03":
                    errorList = s3201_03(StartNode);
                    break;
                case "s3201_04":
                    errorList = s3201_04(StartNode);
                    break;
                case "s3201_05":
                    errorList = s3201_05(StartNode);
                    break;
                case "s3201_06":
                    errorList = s3201_06(StartNode);
                    break;
                case "s3201_07":
                    errorList = s3201_07(StartNode);
                    break;
                case "s3201_08":
                    errorList = s3201_08(StartNode);
                    break;
                case "s3201_09":
                    errorList = s3201_09(StartNode);
                    break;
                case "s3201_10":
                    errorList = s3201_10(StartNode);
                    break;
                case "s3201_11":
                    errorList = s3201_11(StartNode);
                    break;
                case "s3201_12":
                    errorList = s3201_12(StartNode);
                    break;
                #endregion
                default:
                    break;
            }
            return errorList;
        }
        /// <summary>
        /// Checks two things: that rows 2–17 of columns A–C hold the expected text, and that no
        /// text appears anywhere outside the block of columns A–F and rows 1–21. Every problem
        /// found adds its own -50 entry.
        /// </summary>
        private static List<ResultInfo> s3201_01(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_01
            if (StartNode != null)
            {
                #region "儲存格內容資料"
                // Parallel arrays indexed by the same position: entry i is the expected text of
                // columns A, B and C in row i+2.
                String[] TrueValueA = { "業務一課","業務一課","業務一課","業務一課","業務二課","業務二課","業務二課","業務二課","業務三課","業務三課","業務三課","業務三課","業務四課","業務四課","業務四課","業務四課","空白"};
                String[] TrueValueB = { "王玉治","吳美成","林鳳春","陳曉蘭","向大鵬","吳國信","莊國雄","陳雅賢","朱金倉","林玉堂","張志輝","謝穎青","毛渝南","李進祿","林鵬翔","郭曜明","空白"};
                String[] TrueValueC = { "86920000", "86920000", "86920000", "86920000", "74930000", "74930000", "74930000", "74930000", "100000000", "100000000", "100000000", "100000000", "89100000", "89100000", "89100000", "89100000", "空白" };
                #endregion               
                // Covers rows 2 through 17. A runs 0..15 and the row is A+2, so A=0 checks A2, B2
                // and C2, and A=15 checks A17, B17 and C17. Comparison is exact string equality,
                // so extra spaces or a number read back in a different text form count as wrong.
                for (int A = 0; A < 16; A++)
                {                    
                    String ValueA = TORSALIONodeHelper.getFieldValueString(StartNode, "A"+(A+2));
                    String ValueB = TORSALIONodeHelper.getFieldValueString(StartNode, "B"+(A+2));
                    String ValueC = TORSALIONodeHelper.getFieldValueString(StartNode, "C"+(A+2));
                    #region "檢查儲存格內容"
                    if (ValueA != TrueValueA[A]) {
                        // A mismatching A cell is forgiven when it holds the total label text.
                        // Column B and column C have no such exemption.
                        if (ValueA != "總計金額")
                        {
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "【A" + (A + 2) + "】內容應為：" + TrueValueA[A];
                            // The location names the single cell twice, start and end, for example
                            // 3-2-OK=A5=A5 when A is 3.
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=A" + (A + 2) + "=A" + (A + 2));
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                    if (ValueB != TrueValueB[A])
                    {
                        #region "new ResultInfo"
                        int PointChange = -50;
                        String ErReDe = "【B" + (A + 2) + "】內容應為：" + TrueValueB[A];
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=B" + (A + 2) + "=B" + (A + 2));
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    if (ValueC != TrueValueC[A])
                    {
                        #region "new ResultInfo"
                        int PointChange = -50;
                        String ErReDe = "【C" + (A + 2) + "】內容應為：" + TrueValueC[A];
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=C" + (A + 2) + "=C" + (A + 2));
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    #endregion
                }
                // Second pass over every cell on the sheet, independent of the fixed rows above.
                // It looks for text that has spilled outside the allowed block.
                List<TORSALIONode> DNodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");//抓取儲存格
                for (int count = 0; count < DNodeList.Count; count++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(DNodeList[count], "v") == null)
                    {
                        // Removing shifts the next element into the current index, so count is
                        // stepped back before continue to avoid skipping it. The same idiom is
                        // used in every filter loop below.
                        DNodeList.RemoveAt(count);
                        count--;continue;
                        //移除沒有值得儲存格
                    }
                    // The r attribute holds the cell reference, for example C7, and is used both
                    // to read the value and to build the location.
                    String Address =DNodeList[count].attributes.Find(DNodeList[count].ByAttrName("r")).value;
                    // Both half-width and full-width spaces are stripped, so a cell holding only
                    // spaces counts as blank and is never flagged.
                    String tmpDNode = TORSALIONodeHelper.getFieldValueString(StartNode, Address).Replace(" ", "").Replace("　", "");
                    // The row number is the reference from its first digit onward, so a
                    // reference like "AA5" gives 5.
                    int countA = Convert.ToInt32(Address.Substring(Address.IndexOfAny("0123456789".ToCharArray())));
                    //排除其他網底資料(批次填寫除外)
                    if (tmpDNode.Length > 0) {
                        // The column test uses Contains on the whole reference, so any A–F letter
                        // anywhere in it qualifies. Together with countA < 22, this allows rows
                        // 1–21. D21 with text passes, while D22 or G3 with text are flagged. The
                        // empty branch means the cell is allowed.
                        if (((Address.Contains("A")) || (Address.Contains("B")) || (Address.Contains("C")) || (Address.Contains("D")) || (Address.Contains("E")) || (Address.Contains("F"))) && countA < 22) { 
                        }else
                        {
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "【" + Address + "】內容應為：空白";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Address + "=" + Address);
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                }
            }
            else {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Matches the values in column D against a fixed list of expected texts, in any order and
        /// any row. It reports cells that match nothing and expected texts that no cell supplied.
        /// </summary>
        private static List<ResultInfo> s3201_02(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_02
            if (StartNode != null)
            {
                #region "儲存格內容資料"
                // Works as a multiset: a matched entry is removed, so each expected text can
                // satisfy only one cell. The last entry is also searched for by s3201_06 and is
                // skipped in the leftover loop below.
                List<String> TrueValue = new List<string>() { "59329290","77134650","70161300","41242150","27513690","64682552","66217360","61356130","101364940",
                    "55465540","49453610","103868250","69012160","81077210","82954970","55400550","1066234352" };
                #endregion      
                //排除非檢核欄位
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // After this loop only valued cells whose reference contains D remain. This keeps
                // the matching loop to column D.
                for (int count = 0; count < NodeList.Count; count++)
                {                 
                    TORSALIOAttribute AddressList = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    if ((TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null) || ((AddressList !=null)&& (!AddressList.value.Contains("D"))))
                    {
                        NodeList.RemoveAt(count);
                        count--;continue;
                    }                  
                }
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute Address = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    // The value is read back by reference from StartNode, so it is the same text
                    // form used in s3201_01.
                    String value = TORSALIONodeHelper.getFieldValueString(StartNode, Address.value);
                    bool falg = false;
                    // Linear search over the remaining expected texts, stopping at the first hit.
                    // If two cells hold a figure listed once, the first consumes it and the second
                    // is flagged as extra.
                    for (int count2 = 0; count2 < TrueValue.Count; count2++)
                    {
                        if (TrueValue[count2] == value)
                        {
                            TrueValue.RemoveAt(count2);
                            falg = true;
                            break;
                        }
                    }
                    // Text containing 業績, such as the D1 header, never produces the extra-content
                    // entry, whether or not it matched.
                    if (!falg && !(value.Contains("業績")))
                    {//計算業績達成與90年不檢查
                        #region "new ResultInfo"
                        int PointChange = -50;
                        String ErReDe = "【" + Address.value + "】為多的或錯誤內容";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Address.value + "=" + Address.value);
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                }
                // Anything left was never matched and is reported with a whole-column D location.
                // The one skipped entry is left to s3201_06, so it is never reported twice.
                for (int count = 0; count < TrueValue.Count; count++)
                {
                    if (TrueValue[count] != "1066234352")
                    {
                        #region "new ResultInfo"
                        int PointChange = -50;
                        String ErReDe = "90年業績錯誤找不到【" + TrueValue[count] + "】";
                        // A whole-column location: the range D:D followed by the Type.Missing
                        // marker instead of an end cell.
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=D:D=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion      
                    }
                }
            }
            else
            {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Flags every column-D cell whose value reads exactly 0, and treats a sheet with fewer
        /// than four cell nodes as not filled in.
        /// </summary>
        private static List<ResultInfo> s3201_03(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_03
            if (StartNode != null)
            {
                // No value filter is applied here. The list holds every cell node, valued or not,
                // and that full count feeds the size test below.
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute Address = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    if (Address !=null && Address.value.Contains("D")) {
                        // Only a value read back as exactly the text 0 is flagged. Each such D
                        // cell adds its own -50 entry located at that cell.
                        if (TORSALIONodeHelper.getFieldValueString(StartNode, Address.value) == "0") {
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "個人達成業績若為零者，不須列印";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Address.value + "=" + Address.value);
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                }
                // This runs in addition to the zero findings. For example, 3 cell nodes in the
                // whole sheet add the not-found entry, while 4 do not.
                if (NodeList.Count < 4) {
                    int PointChange = -50;
                    String ErReDe = "找不到任何欄位";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                    errorList.Add(tmpMrr);
                }
            }
            else
            {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Matches column-E achievement rates, excluding the E1 header, against sixteen expected
        /// rates. It accepts each rate either as typed text or as a number. It also requires every
        /// numeric rate cell to carry a two-decimal percent format.
        /// </summary>
        private static List<ResultInfo> s3201_04(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_04
            if (StartNode != null)
            {
                #region "儲存格內容資料"
                // Two views of the same sixteen rates: TrueValue is the text form for string
                // cells, and TrueValueF is the four-decimal form of a numeric cell. Both lists
                // shrink as matches are found. Their remaining lengths decide which summary is
                // reported at the end.
                List<String> TrueValue = new List<string> (){ "68.26%","88.74%","80.72%","47.45%","36.72%","86.32%","88.37%","81.88%","101.36%",
                                    "55.47%","49.45%","103.87%","77.45%","91.00%","93.10%","62.18%" };
                List<String> TrueValueF = new List<string>() { "0.6826","0.8874","0.8072","0.4745","0.3672","0.8632","0.8837","0.8188","1.0136",
                                    "0.5547","0.4945","1.0387","0.7745","0.9100","0.9310","0.6218" };
                #endregion               
                //排除非檢核欄位
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute Address = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    // Keeps only valued cells whose reference contains E and is not the E1 header.
                    if ((TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null) || ((Address!=null)&&(!(Address.value.Contains("E"))))||(Address.value=="E1"))
                    {
                        NodeList.RemoveAt(count);
                        count--; continue;
                    }                   
                }
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute Address = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    // In the spreadsheet XML, t="s" marks a shared-string cell. Typed text such as
                    // 68.26% goes to the text comparison. Every other cell, including one with no
                    // t attribute, goes to the numeric comparison.
                    if ((NodeList[count].attributes.Find(NodeList[count].ByAttrName("t")) != null) && (NodeList[count].attributes.Find(NodeList[count].ByAttrName("t")).value == "s")) { //只針對文字檢查
                        bool falg = false;
                        for (int count2 = 0; count2 < TrueValue.Count; count2++)
                        {
                            // A text match consumes its entry in TrueValue only; TrueValueF is
                            // untouched, so the two lists can shrink unevenly.
                            if (TrueValue[count2] == TORSALIONodeHelper.getFieldValueString(StartNode, Address.value))
                            {
                                TrueValue.RemoveAt(count2);
                                falg = true;
                                break;
                            }
                        }
                        if (!falg)
                        {
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "【" + Address.value + "】為多的或錯誤內容";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Address.value + "=" + Address.value);
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                    else {//數值
                        bool falg = false;
                        // The number is formatted to four decimals before comparing. A stored
                        // 0.68264 reads as 0.6826 and matches, while 0.683 reads as 0.6830 and
                        // does not.
                        double AddressDouble = TORSALIONodeHelper.getFieldValue(StartNode, Address.value);
                        for (int count2 = 0; count2 < TrueValueF.Count; count2++)
                        {
                            if (TrueValueF[count2] == AddressDouble.ToString("0.0000"))
                            {
                                TrueValueF.RemoveAt(count2);
                                falg = true;
                                break;
                            }
                        }
                        if (!falg)
                        {
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "【" + Address.value + "】為多的或錯誤內容";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Address.value + "=" + Address.value);
                            errorList.Add(tmpMrr);
                            #endregion
                        }if (Address.value != "F1")//日後若有新問題，僅要抓出此欄即可。
                        if (TORSALIONodeHelper.SearchNumformat(StartNode, Address.value, @"0.00%") == null && TORSALIONodeHelper.SearchNumformatId(StartNode, Address.value, "10") == null)
                        {
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe =  "【" + Address.value + "】未設定以百分比表示，計算到小數點第一位，並將第二位四捨五入";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Address.value + "=" + Address.value);
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                }if (TrueValue.Count == 16 && TrueValueF.Count == 16){//完全沒有填寫
                    #region "new ResultInfo"
                    // Both lists still holding all sixteen entries means no E cell matched in
                    // either form. That case adds this single entry instead of listing every rate
                    // as missing.
                    int PointChange = -50;
                    String ErReDe = "找不到正確的業績達成率";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=E:E=Type.Missing");
                    errorList.Add(tmpMrr);
                    #endregion
                }else{
                    // Otherwise, the leftovers of whichever list matched more cells are reported.
                    // For example, 12 text matches and 1 numeric match leave 4 and 15; since 4 <=
                    // 15, the four unmatched text rates are listed. A tie picks the text list.
                    if (TrueValue.Count <= TrueValueF.Count)
                    {
                        for (int count = 0; count < TrueValue.Count; count++)
                        {
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "業績達成率錯誤找不到【" + TrueValue[count] + "】";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=E:E=Type.Missing");
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                    else
                    {
                        for (int count = 0; count < TrueValueF.Count; count++)
                        {
                            // The message label is rebuilt from the decimal form by multiplying by
                            // 100 and appending %. Its digits come from the default double
                            // formatting, not from the TrueValue list.
                            string TrueValue2 = (Convert.ToDouble(TrueValueF[count])*100).ToString() + "%";
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "業績達成率錯誤找不到【" + TrueValue2 + "】";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=E:E=Type.Missing");
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                }
            }
            else
            {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Same matching scheme as s3201_02, applied to column F with its own expected list. The
        /// total entry is skipped among the leftovers, and text containing 毛利 is exempt from the
        /// extra-content entry.
        /// </summary>
        private static List<ResultInfo> s3201_05(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_05
            if (StartNode != null)
            {
                #region "儲存格內容資料"
                // Multiset of expected F texts. The last entry is also searched for by s3201_06
                // and is skipped when leftovers are reported.
                List<String> TrueValue = new List<string>() { "25514060","33170560","30170840","17737890","11832440","27814650","28476860","26383670","43594490",
                    "23854150","21266930","44666610","29679270","34869930","35674760","23826550","458533660" };
                #endregion               
                //排除非檢核欄位
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute Address = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    // After this loop only valued cells whose reference contains F remain.
                    if ((TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null) || ((Address != null) && (!Address.value.Contains("F"))) )
                    {
                        NodeList.RemoveAt(count);
                        count--; continue;
                    }
                }
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute Address = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    String value = TORSALIONodeHelper.getFieldValueString(StartNode, Address.value);                   
                    bool falg = false;
                    // A first-hit removal, so a repeated figure beyond its count in the list is
                    // flagged as extra.
                    for (int count2 = 0; count2 < TrueValue.Count; count2++)
                    {
                        if (TrueValue[count2] == value)
                        {
                            TrueValue.RemoveAt(count2);
                            falg = true;
                            break;
                        }
                    }
                    // Text containing 毛利, such as the F1 header, never produces the extra-content
                    // entry.
                    if (!falg && !(value.Contains("毛利")))
                    {
                        #region "new ResultInfo"
                        int PointChange = -50;
                        String ErReDe = "【" + Address.value + "】為多的或錯誤內容";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Address.value + "=" + Address.value);
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                }
                // Unmatched entries are reported with a whole-column F location. The total entry
                // is left to s3201_06.
                for (int count = 0; count < TrueValue.Count; count++)
                {
                    if (TrueValue[count] != "458533660")
                    {
                        #region "new ResultInfo"
                        int PointChange = -50;
                        String ErReDe = "90年業績錯誤找不到【" + TrueValue[count] + "】";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=F:F=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                }
            }
            else
            {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Checks that the total label appears in some A cell and that three fixed figures occur
        /// somewhere on the sheet. The figure entries point at the label's row when the label was
        /// found.
        /// </summary>
        private static List<ResultInfo> s3201_06(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_06
            if (StartNode != null)
            {
                // NumForTrue counts A cells reading exactly the total label. Address keeps the
                // reference of the last one seen, and only that row is used for the locations
                // below.
                int NumForTrue = 0;
                string Address = "";
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute AddressList = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    if ((AddressList != null) && (AddressList.value.Contains("A")))
                    {                      
                        String value = TORSALIONodeHelper.getFieldValueString(StartNode, AddressList.value);
                        // Exact equality here. Padding or extra text around the label makes it
                        // count as absent, unlike the Contains test in s3201_09.
                        if (value == "總計金額")
                        {
                            NumForTrue++; Address = AddressList.value;
                        }
                    }
                }
                // Turns the label reference into a whole-row range by dropping the A, so A20
                // becomes 3-2-OK=20:20=Type.Missing. With no label found, Address stays empty, and
                // the three figure entries below carry an empty location.
                if (Address != "")
                Address = "3-2-OK=" + Address.Replace("A", "") + ":" + Address.Replace("A", "") + "=Type.Missing";
                // The label check and the three figure checks are independent. A missing label can
                // be reported alongside any number of missing figures.
                if (NumForTrue == 0)
                {//完全沒有填寫
                    #region "new ResultInfo"
                    int PointChange = -50;
                    String ErReDe = "找不到 「總計金額」 之標題";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=A:A=Type.Missing");
                    errorList.Add(tmpMrr);
                    #endregion
                }
                // Each figure is searched as the value of a v node anywhere under StartNode, so it
                // passes wherever it sits, not only on the label's row. Each missing figure adds
                // its own -50 entry.
                if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "1403800000") == null)
                {
                    #region "new ResultInfo"
                    int PointChange = -50;
                    String ErReDe = "找不到 總計金額-業績目標：【"+1403800000 + "】";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, Address);
                    errorList.Add(tmpMrr);
                    #endregion
                }
                if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "1066234352") == null)
                {
                    #region "new ResultInfo"
                    int PointChange = -50;
                    String ErReDe = "找不到 總計金額-90年業績：【"+1066234352 + "】";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, Address);
                    errorList.Add(tmpMrr);
                    #endregion
                }
                if (TORSALIONodeHelper.SearchNodeByValue(StartNode, "v", "458533660") == null)
                {
                    #region "new ResultInfo"
                    int PointChange = -50;
                    String ErReDe = "找不到 總計金額-達成毛利：【"+458533660 + "】";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, Address);
                    errorList.Add(tmpMrr);
                    #endregion
                }
            }
            else
            {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Checks the six header texts in A1–F1 and counts the valued cells in row 1 to detect
        /// extra columns.
        /// </summary>
        private static List<ResultInfo> s3201_07(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_07
            if (StartNode != null)
            {
                // This branch needs all six headers to be missing. It then adds one -520 entry in
                // place of six separate ones. The amount equals the sum of the separate penalties:
                // 80+80+80+100+100+80 = 520.
                if (
                    (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null) &&
                    (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務姓名") == null) &&
                    (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "業績目標") == null) &&
                    (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "90年業績") == null) &&
                    (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "業績達成率") == null) &&
                    (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "達成毛利") == null)
                    ) {
                    #region "new ResultInfo"
                    int PointChange = -520;
                    String ErReDe = "報表需含「部門名稱、業務姓名、業績目標、90 年業績、業績達成率、達成毛利」等之欄位標題";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=A:F=Type.Missing");
                    errorList.Add(tmpMrr);
                    #endregion
                }
                else {
                    // Otherwise each missing header is reported alone, with its own penalty and
                    // whole-column range. When no header is missing, nothing is added here.
                    if ((TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "部門名稱") == null))
                    {
                        #region "new ResultInfo"
                        int PointChange = -80;
                        String ErReDe = "報表需含「部門名稱」之欄位標題";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=A:A=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    if ((TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "業務姓名") == null) )
                    {
                        #region "new ResultInfo"
                        int PointChange = -80;
                        String ErReDe = "報表需含「業務姓名」之欄位標題";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=B:B=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    if ((TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "業績目標") == null))
                    {
                        #region "new ResultInfo"
                        int PointChange = -80;
                        String ErReDe = "報表需含「業績目標」之欄位標題";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=C:C=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    // The D and E headers cost -100 each, while the other four cost -80.
                    if ((TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "90年業績") == null) )
                    {
                        #region "new ResultInfo"
                        int PointChange = -100;
                        String ErReDe = "報表需含「90年業績」之欄位標題";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=D:D=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    if ((TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "業績達成率") == null))
                    {
                        #region "new ResultInfo"
                        int PointChange = -100;
                        String ErReDe = "報表需含「業績達成率」之欄位標題";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=E:E=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    if ((TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "達成毛利") == null) )
                    {
                        #region "new ResultInfo"
                        int PointChange = -80;
                        String ErReDe = "報表需含「達成毛利」之欄位標題";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=F:F=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                }
                //計算含有內容欄數
                TORSALIONode RowNodeList =TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(RowNodeList, "c");
                // Only cells with a v node count toward the column total below.
                for (int count = 0; count < NodeList.Count; count++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null)
                    {
                        NodeList.RemoveAt(count);
                        count--; continue;
                    }
                }
                // More than seven valued cells in row 1 triggers the extra-column entry, sized as
                // count minus six. For example, 8 cells give -40 and a message of 2 extra columns,
                // while 7 cells add nothing.
                if (NodeList.Count > 7) {
                    #region "new ResultInfo"
                    int PointChange = -20*(NodeList.Count-6);
                    String ErReDe = "報表多出"+(NodeList.Count - 6)+"欄";
                    // The location is always column G, whatever columns the extra cells are in.
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=G:G=Type.Missing");
                    errorList.Add(tmpMrr);
                    #endregion
                }
            }
            else
            {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Checks the alignment of every non-blank valued cell. Columns C–F must be right-aligned,
        /// and column B gets a zero-point suggestion to be centred. Column A is never checked.
        /// </summary>
        private static List<ResultInfo> s3201_08(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_08
            if (StartNode != null)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++) {
                    if (TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null)
                    {
                        NodeList.RemoveAt(count);
                        count--; continue;
                    }
                }
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute AddressList = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    if (AddressList != null)
                    {
                        String SD = AddressList.value;
                        // Contains tests the whole reference, and this branch is tested before the
                        // B branch. A reference holding B together with C, D, E or F therefore
                        // follows the right-alignment rule.
                        if (SD.Contains("D") || SD.Contains("E") || SD.Contains("F") || SD.Contains("C"))
                        {
                            String value = TORSALIONodeHelper.getFieldValueString(StartNode, SD);
                            // Only cells still non-empty after removing half-width spaces are
                            // checked. SearchAlignmentStyle is given the pair center, right, and a
                            // null result adds a -10 entry at that cell.
                            if (value.Replace(" ", "").Length > 0)//非空值、
                            if(TORSALIONodeHelper.SearchAlignmentStyle(StartNode, SD, "center", "right") == null){
                                #region "new ResultInfo"
                                int PointChange = -10;
                                String ErReDe = SD + "應靠右對齊";
                                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + SD + "=" + SD);
                                errorList.Add(tmpMrr);
                                #endregion
                            }
                        }else if (SD.Contains("B"))
                        {
                            String value = TORSALIONodeHelper.getFieldValueString(StartNode, SD);
                            if (value.Replace(" ", "").Length > 0)//非空值、
                            if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, SD, "center", "center") == null)
                            {
                                #region "new ResultInfo"
                                // Zero points: a B cell that is not centred adds a suggestion
                                // message but does not change the score.
                                int PointChange = 0;//vertical="center" horizontal="center" 
                                String ErReDe = "建議 - " + SD + "應置中對齊，以符合參考答案";
                                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + SD + "=" + SD);
                                errorList.Add(tmpMrr);
                                #endregion
                            }
                        }
                    }
                }
                // NodeList holds the valued cells of the whole sheet, so this fires only on a
                // sheet with no values at all.
                if (NodeList.Count == 0)//完全沒有填寫
                {
                    #region "new ResultInfo"
                    int PointChange = -50;
                    String ErReDe = "找不到任何欄位";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                    errorList.Add(tmpMrr);
                    #endregion
                }
            }
            else
            {
                int PointChange = -50;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Requires exactly three blank rows above each total label in column A. Each label row R
        /// needs rows R-1 to R-3 empty and row R-4 non-empty.
        /// </summary>
        private static List<ResultInfo> s3201_09(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_09
            if (StartNode != null)
            {
                // Filtered to valued cells so that the label search below skips empty cells.
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++) {
                    if (TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null)
                    {
                        NodeList.RemoveAt(count);
                        count--; continue;
                    }
                }
                // Set once any label is found. It only controls the not-found entry after the loop
                // and does not stop the loop.
                bool HaveSameError=false;
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute AddressList = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    // A1–A3 are skipped. Any other reference containing A is a candidate for the
                    // label.
                    if (AddressList !=null && AddressList.value != "A1" && AddressList.value != "A2" && AddressList.value != "A3" && AddressList.value.Contains("A"))
                    {                    
                        // The row number comes from the parent row node's r attribute rather than
                        // from the cell reference.
                        int RowCount = Convert.ToInt32(NodeList[count].ParentNode.attributes.Find(NodeList[count].ParentNode.ByAttrName("r")).value);
                        // Half-width spaces are removed and Contains is used, so a label with
                        // padding or extra text around it still counts.
                        String value = TORSALIONodeHelper.getFieldValueString(StartNode, NodeList[count].attributes.Find(NodeList[count].ByAttrName("r")).value).Replace(" ", "");
                        if (value.Contains("總計金額"))
                        {
                            HaveSameError = true;
                            List<TORSALIONode> row1 = null;
                            List<TORSALIONode> row2 = null;
                            List<TORSALIONode> row3 = null;
                            List<TORSALIONode> row4 = null;
                            // Looks up rows R-1 to R-4 by their r attribute. A row absent from the
                            // XML stays null and is treated as blank by the tests below.
                            TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 1).ToString());
                            if(NodeRow1!=null)
                            row1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                            // Each of the four row lists is reduced to cells with a v node, using
                            // the same remove-and-step-back idiom.
                            if (row1!=null)
                            for (int count2 = 0; count2 < row1.Count; count2++)
                                if (TORSALIONodeHelper.SearchNodeByName(row1[count2], "v") == null)
                                {
                                    row1.RemoveAt(count2);
                                    count2--; continue;
                                }
                            
                            TORSALIONode NodeRow2 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 2).ToString());
                            if (NodeRow2 != null)
                                row2 = TORSALIONodeHelper.SearchNodesByName(NodeRow2, "c");
                            if (row2 != null)
                            for (int count2 = 0; count2 < row2.Count; count2++)
                                if (TORSALIONodeHelper.SearchNodeByName(row2[count2], "v") == null)
                                {
                                    row2.RemoveAt(count2);
                                    count2--; continue;
                                }
                            
                            TORSALIONode NodeRow3 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 3).ToString());
                            if (NodeRow3 != null)
                                row3 = TORSALIONodeHelper.SearchNodesByName(NodeRow3, "c");
                            if (row3 != null)
                            for (int count2 = 0; count2 < row3.Count; count2++)
                                if (TORSALIONodeHelper.SearchNodeByName(row3[count2], "v") == null)
                                {
                                    row3.RemoveAt(count2);
                                    count2--; continue;
                                }
                            
                            TORSALIONode NodeRow4 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 4).ToString());
                            if (NodeRow4 != null)
                                row4 = TORSALIONodeHelper.SearchNodesByName(NodeRow4, "c");
                            if (row4 != null)
                            for (int count2 = 0; count2 < row4.Count; count2++)
                                if (TORSALIONodeHelper.SearchNodeByName(row4[count2], "v") == null)
                                {
                                    row4.RemoveAt(count2);
                                    count2--; continue;
                                }if ((row1 !=null && row1.Count!=0)||(row2!=null && row2.Count!=0)||(row3!=null && row3.Count!=0))  {
                                #region "new ResultInfo"
                                // Rows R-1, R-2 and R-3 must all be free of values; a value in any
                                // of them means the gap is under three rows. For example, a label
                                // in row 25 requires rows 22–24 empty.
                                int PointChange = -10;
                                String ErReDe = "總計金額應以三列空白列相間隔";
                                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + RowCount+":"+ RowCount + "=Type.Missing");
                                errorList.Add(tmpMrr);
                                #endregion
                            }
                            // Row R-4 must hold at least one value, otherwise the gap is wider
                            // than three rows. With the label in row 25, an empty or absent row 21
                            // adds this entry. Both entries can be added for the same label.
                            if (row4 == null || row4.Count==0 )
                            {
                                #region "new ResultInfo"
                                int PointChange = -10;
                                String ErReDe = "總計金額 超過三列空白列相間隔";
                                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + RowCount + ":" + RowCount + "=Type.Missing");
                                errorList.Add(tmpMrr);
                                #endregion
                            }
                        }
                    }
                }
                // Reached only when no valued A cell outside rows 1–3 contains the label text.
                if (!HaveSameError)//完全沒有填寫
                {
                    #region "new ResultInfo"
                    int PointChange = -10;
                    String ErReDe = "找不到 總計金額";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                    errorList.Add(tmpMrr);
                    #endregion
                }
            }
            else
            {
                int PointChange = -10;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Checks number format #,##0_ and right alignment on four sample cells in column E: E5,
        /// E12, E42 and E73. No other cell in the column is examined.
        /// </summary>
        private static List<ResultInfo> s3201_10(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_10
            if (StartNode != null)
            {
                // E5 acts as the probe. When it has neither the format nor the alignment, one -20
                // entry covers both properties, and the other sample cells are not looked at.
                if ((TORSALIONodeHelper.SearchNumformat(StartNode, "E5", @"#,##0_") == null) && (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E5", "center", "right") == null))
                {//未設定數字格式又未靠右對齊
                    #region "new ResultInfo"
                    int PointChange = -20;
                    String ErReDe = "所有數字未每三位加一逗號，例如：41,500，並靠右對齊";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=E:E=Type.Missing");
                    errorList.Add(tmpMrr);
                    #endregion
                }
                else {
                    // Otherwise the format is required at all four sample cells. One failing cell
                    // is enough, and the entry is added once however many fail.
                    if (TORSALIONodeHelper.SearchNumformat(StartNode, "E5", @"#,##0_") == null || TORSALIONodeHelper.SearchNumformat(StartNode, "E12", @"#,##0_") == null ||
                        TORSALIONodeHelper.SearchNumformat(StartNode, "E42", @"#,##0_") == null || TORSALIONodeHelper.SearchNumformat(StartNode, "E73", @"#,##0_") == null)
                    {
                        #region "new ResultInfo"
                        int PointChange = -10;
                        String ErReDe = "所有數字，每三位加一逗號，例如：41,500";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=E:E=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                    // Alignment is checked at the same four cells in the same way. The two -10
                    // entries together equal the -20 of the combined case.
                    if (TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E5", "center", "right") == null || TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E12", "center", "right") == null ||
                        TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E42", "center", "right") == null || TORSALIONodeHelper.SearchAlignmentStyle(StartNode, "E73", "center", "right") == null)
                    {
                        #region "new ResultInfo"
                        int PointChange = -10;
                        String ErReDe = "所有數字，靠右對齊";
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=E:E=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                }
            }
            else
            {
                int PointChange = -20;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Checks the layout of salesperson rows by pairing each valued B cell with the next valued
        /// cell in NodeList. A B cell followed by a C cell must have a blank row above it. A B cell
        /// followed by anything else is reported as stray content.
        /// </summary>
        private static List<ResultInfo> s3201_11(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_11
            if (StartNode != null)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++) {
                    if (TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null)
                    {
                        NodeList.RemoveAt(count);
                        count--; continue;
                    }
                }
                // Walks the filtered list in its own order. The next entry is whatever
                // SearchNodesByName placed after the B cell, once empty cells are gone.
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute AddressList = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    // B1, the header, is excluded. Any other reference containing B is examined.
                    if (AddressList != null && AddressList.value != "B1" && AddressList.value.Contains("B"))
                    {                   
                        // The bound test comes first, so a B cell that is the last entry falls
                        // through both branches without any entry.
                        if (count +1 < NodeList.Count && NodeList[count + 1].attributes.Find(NodeList[count + 1].ByAttrName("r")) != null && NodeList[count + 1].attributes.Find(NodeList[count + 1].ByAttrName("r")).value.Contains("C"))
                        {
                            // The row is taken from the reference by dropping B, so B12 gives 12.
                            int RowCount = Convert.ToInt32(NodeList[count].attributes.Find(NodeList[count].ByAttrName("r")).value.Replace("B", ""));
                            TORSALIONode NodeRow1 = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 1).ToString());
                            // If the row above is absent from the XML, no check is made, which
                            // counts it as blank.
                            if (NodeRow1 != null)
                            {

                                List<TORSALIONode> row1 = TORSALIONodeHelper.SearchNodesByName(NodeRow1, "c");
                                // Removes cells without a value and cells whose reference contains
                                // A, so text in column A on the row above is allowed. Any
                                // remaining cell adds a -50 entry spanning B to E of this row, for
                                // example 3-2-OK=B12=E12.
                                for (int count2 = 0; count2 < row1.Count; count2++)
                                    if (TORSALIONodeHelper.SearchNodeByName(row1[count2], "v") == null||(row1[count2].attributes.Find(row1[count2].ByAttrName("r"))!=null && row1[count2].attributes.Find(row1[count2].ByAttrName("r")).value.Contains("A")))
                                    {
                                        row1.RemoveAt(count2);
                                        count2--; continue;
                                    }
                                if (row1.Count != 0)
                                {
                                    #region "new ResultInfo"
                                    int PointChange = -50;
                                    String ErReDe = "不同業務姓名資料應以一空白列相隔";
                                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=B" + RowCount + "=E" + RowCount);
                                    errorList.Add(tmpMrr);
                                    #endregion
                                }
                            }
                        }
                        else if (count + 1 < NodeList.Count &&NodeList[count + 1].attributes.Find(NodeList[count + 1].ByAttrName("r")) !=null &&  !NodeList[count + 1].attributes.Find(NodeList[count + 1].ByAttrName("r")).value.Contains("C"))
                        {
                            // Reached when the next valued cell exists but its reference lacks C.
                            // The B cell's own text goes into the message, and the location adds
                            // the Type.Missing marker after the repeated reference.
                            String Aa = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r")).value;
                            String value = TORSALIONodeHelper.getFieldValueString(StartNode, Aa);
                            #region "new ResultInfo"
                            int PointChange = -50;
                            String ErReDe = "多的「"+value+"」內容應清除";
                            ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + Aa + "=" + Aa+ "=Type.Missing");
                            errorList.Add(tmpMrr);
                            #endregion
                        }
                    }
                }
            }
            else
            {
                int PointChange = -20;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
        /// <summary>
        /// Finds the sales-total label in column A and checks that the three rows above it are
        /// blank. When the label is missing, it points at the row just after the sheet's last
        /// value.
        /// </summary>
        private static List<ResultInfo> s3201_12(TORSALIONode StartNode) {
            List<ResultInfo> errorList = new List<ResultInfo>();
            //P504060400_(3-2-OK)修改業績達成表(110年業績目標表)_檢核_s3201_12
            if (StartNode != null)
            {
                List<TORSALIONode> NodeList = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                for (int count = 0; count < NodeList.Count; count++) {
                    if (TORSALIONodeHelper.SearchNodeByName(NodeList[count], "v") == null)
                    {
                        NodeList.RemoveAt(count);
                        count--; continue;
                    }
                }
                // NumForTrue counts A cells for which SearchFieldContent finds the label text.
                // Address keeps the last such reference in list order, and only that row is
                // checked later.
                int NumForTrue = 0;
                string Address = "";
                for (int count = 0; count < NodeList.Count; count++)
                {
                    TORSALIOAttribute AddressList = NodeList[count].attributes.Find(NodeList[count].ByAttrName("r"));
                    if ((AddressList != null) && (AddressList.value.Contains("A")))
                    {
                        if (TORSALIONodeHelper.SearchFieldContent(StartNode, AddressList.value, "銷售總額") != null)
                        {
                            NumForTrue++; Address = AddressList.value;
                        }
                    }
                }
                // Defaults to row 1 on a sheet with no values. Otherwise it uses the row after the
                // last valued cell's parent row, so a last value in row 80 gives RangeAddress
                // 81:81. Convert.ToInt16 throws OverflowException for row numbers above 32767.
                int Num = 1;
                if (NodeList.Count > 0) {
                    TORSALIONode RowNodeList = NodeList[NodeList.Count - 1].ParentNode;
                    string AddressNum = RowNodeList.attributes.Find(RowNodeList.ByAttrName("r")).value;
                    Num = Convert.ToInt16(AddressNum) + 1;
                }
                string RangeAddress = Num + ":" + Num;
                // The not-found entry and the gap check exclude each other: exactly one of the two
                // branches runs.
                if (NumForTrue < 1)
                {
                    #region "new ResultInfo"
                    int PointChange = -50;
                    String ErReDe = "找不到銷售總額";
                    ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + RangeAddress + "=Type.Missing");
                    errorList.Add(tmpMrr);
                    #endregion
                }
                else
                {
                    // The row R of the label comes from stripping A from its reference. Rows R-1,
                    // R-2 and R-3 are then looked up in that order.
                    int RowCount = Convert.ToInt32(Address.Replace("A", ""));
                    List<TORSALIONode> row1 = new List<TORSALIONode>();
                    row1.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 1).ToString()));
                    row1.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 2).ToString()));
                    row1.Add(TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", (RowCount - 3).ToString()));
                    int NumNotNull = 0;
                    // Counts how many of the three rows have at least one valued cell. Any count
                    // above zero means the three-row gap is not blank, and one entry is added
                    // however many rows are filled.
                    for (int count2 = 0; count2 < row1.Count; count2++) {
                        List<TORSALIONode> row2 = TORSALIONodeHelper.SearchNodesByName(row1[count2], "c");
                        for (int count3 = 0; count3 < row2.Count; count3++)
                            if (TORSALIONodeHelper.SearchNodeByName(row2[count3], "v") == null)
                            {
                                row2.RemoveAt(count3);
                                count3--; continue;
                            }
                        if (row2 !=null && row2.Count >0 )NumNotNull++;
                    }
                    if (NumNotNull>0)
                    {
                        #region "new ResultInfo"
                        int PointChange = -20;
                        String ErReDe = "未於「銷售總額」與最後一個部門之資料間，以三個空白列間隔";
                        // The location spans the three rows above the label: with the label in row
                        // 90, it is 3-2-OK=87:89=Type.Missing.
                        ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange, "3-2-OK=" + (RowCount - 3) + ":" + (RowCount - 1) + "=Type.Missing");
                        errorList.Add(tmpMrr);
                        #endregion
                    }
                }
            }
            else
            {
                // When StartNode is null, this check uses -20, as do s3201_10 and s3201_11, while
                // s3201_09 uses -10 and the others -50.
                int PointChange = -20;
                String ErReDe = "找不到【3-2-OK】之工作表";
                ResultInfo tmpMrr = new ResultInfo(ErReDe, PointChange,"");
                errorList.Add(tmpMrr);
            }
            return errorList;
        }
    }
}
