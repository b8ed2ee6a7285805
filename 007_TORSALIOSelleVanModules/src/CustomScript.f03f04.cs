/*
 * Checks two spreadsheet exercises by looking for expected defined names, formulas and number
 * formats in a parsed workbook tree, and returns one ResultInfo for each requirement that is not
 * met. f03 and f04 each switch on a lowercased script id and fetch a sheet node with
 * SearchSheetbyname. They then probe a few sample cells through SearchFunctionfixed,
 * SearchNumformat or one of the SearchFunctionf03_/f04_ helpers, and a null result from a probe
 * counts as a missing item. The helpers share one shape: a node already named c is accepted as is.
 * Otherwise the parent's r cell reference is matched against a column band, and the node's formula
 * text is compared with the expected formula rebuilt for that row. An empty list means the probes
 * for the case all succeeded or no case matched, and an exception inside the switch appends a
 * 結果錯誤* entry instead.
 */
using System.Collections.Generic;
using TORSALIO.Core;
using System.Linq;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 自訂指令碼做為範例集
    /// </summary>
    public partial class CustomScript
    {
        /// <summary>
        /// Runs the one F03 check chosen by scriptId, which is compared after ToLower so F03-1 and
        /// f03-1 select the same case. It returns the failure entries for that check. Each entry
        /// carries a message, scoreF and a location string shaped sheet=firstCell=lastCell, such as
        /// 供應商統計=C2=C14. A null scriptId throws inside the try, so it is reported as the generic
        /// error entry.
        /// </summary>
        private List<ResultInfo> f03(string scriptId)
        {
            // Collected failures; it stays empty when every probe of the selected case finds its
            // node or when no case matches.
            var objResult = new List<ResultInfo>();

            // The whole switch sits inside the try, so an exception from any lookup is turned into
            // an entry, not passed to the caller.
            try
            {
                // F03 自動化試算_國中段考(網購數量)
                switch (scriptId.ToLower())
                {
                    // The expected references start at row 2 because names created from the top
                    // row take the row-1 text as the name and cover only rows 2 to 62 beneath it.
                    // When none of the six names is found, one sheet-wide entry is added;
                    // otherwise each missing column gets its own entry. For example, a file
                    // missing only 快遞 gets exactly one F-column entry.
                    case "f03-1": // 於「通路」工作表中，將A1:F62儲存格範圍（→這段不用檢查）分別建立範圍名稱「產品編號」「產品名稱」「供應商」「面交」「超商」「快遞」，僅以頂端列作為範圍名稱
                        var strMessage = "";
                        // SearchdefinedName needs both the reference text and the exact name to
                        // match, so a name on the right range under a different spelling counts as
                        // missing.
                        var nodeF03_1_1 = SearchdefinedName("產品編號", "通路!$A$2:$A$62");
                        var nodeF03_1_2 = SearchdefinedName("產品名稱", "通路!$B$2:$B$62");
                        var nodeF03_1_3 = SearchdefinedName("供應商", "通路!$C$2:$C$62");
                        var nodeF03_1_4 = SearchdefinedName("面交", "通路!$D$2:$D$62");
                        var nodeF03_1_5 = SearchdefinedName("超商", "通路!$E$2:$E$62");
                        var nodeF03_1_6 = SearchdefinedName("快遞", "通路!$F$2:$F$62");

                        // All six are tested together first so that a workbook with no names gets
                        // one combined message rather than six column messages.
                        if (nodeF03_1_1 == null && nodeF03_1_2 == null 
                            && nodeF03_1_3 == null && nodeF03_1_4 == null
                            && nodeF03_1_5 == null && nodeF03_1_6 == null)
                        {
                            strMessage = "未設定 「通路」工作表中，將A1:F62儲存格範圍建立範圍名稱，僅以頂端列作為範圍名稱";
                            objResult.Add(new ResultInfo(strMessage, scoreF, "通路=A1=F62"));
                        }
                        else
                        {
                            // These are independent ifs rather than else-if, so every missing
                            // column adds an entry; strMessage is reassigned before each Add.
                            if(nodeF03_1_1 == null)
                            {
                                strMessage = "未設定 第A欄儲存格範圍建立範圍名稱，僅以頂端列作為範圍名稱\n";
                                objResult.Add(new ResultInfo(strMessage, scoreF, "通路=A1=A62"));
                            }
                            if(nodeF03_1_2 == null)
                            {
                                strMessage = "未設定 第B欄儲存格範圍建立範圍名稱，僅以頂端列作為範圍名稱\n";
                                objResult.Add(new ResultInfo(strMessage, scoreF, "通路=B1=B62"));
                            }
                            if(nodeF03_1_3 == null)
                            {
                                strMessage = "未設定 第C欄儲存格範圍建立範圍名稱，僅以頂端列作為範圍名稱\n";
                                objResult.Add(new ResultInfo(strMessage, scoreF, "通路=C1=C62"));
                            }
                            if(nodeF03_1_4 == null)
                            {
                                strMessage = "未設定 第D欄儲存格範圍建立範圍名稱，僅以頂端列作為範圍名稱\n";
                                objResult.Add(new ResultInfo(strMessage, scoreF, "通路=D1=D62"));
                            }
                            if(nodeF03_1_5 == null)
                            {
                                strMessage = "未設定 第E欄儲存格範圍建立範圍名稱，僅以頂端列作為範圍名稱\n";
                                objResult.Add(new ResultInfo(strMessage, scoreF, "通路=E1=E62"));
                            }
                            if(nodeF03_1_6 == null)
                            {
                                strMessage = "未設定 第F欄儲存格範圍建立範圍名稱，僅以頂端列作為範圍名稱\n";
                                objResult.Add(new ResultInfo(strMessage, scoreF, "通路=F1=F62"));
                            }
                            
                        }
                        break;
                    // Only C2, C8 and C14 are probed as samples of the C2:C14 block, and any one
                    // missing fails the item with a single entry. Each expected SUMIF uses the
                    // row's own F cell, the text the formula has once filled down.
                    case "f03-2": // 使用範圍名稱「通路」，進行「供應商統計」工作表「F欄各供應商」清單項目填入。（運用下列函數）→ F2儲存格後方使用Excel函數進行統計

                        var strMessage_3_1 = "";
                        var nodeSheetF03_2 = SearchSheetbyname("供應商統計");
                        // When getFunctionNode returns a node that is not a c cell,
                        // SearchFunctionf03_2 checks it against the row of its own parent cell,
                        // not against the row string passed here.
                        var nodeF03_2_1 = SearchFunctionf03_2(nodeSheetF03_2, "C2", "SUMIF(供應商,F2,面交)");
                        var nodeF03_2_2 = SearchFunctionf03_2(nodeSheetF03_2, "C8", "SUMIF(供應商,F8,面交)");
                        var nodeF03_2_3 = SearchFunctionf03_2(nodeSheetF03_2, "C14", "SUMIF(供應商,F14,面交)");

                        // With ||, all three samples must be found for the item to pass.
                        if (nodeF03_2_1 == null || nodeF03_2_2 == null || nodeF03_2_3 == null)
                        {
                            strMessage_3_1 = "未設定 使用範圍名稱計算C2:C14儲存格值，將F欄各供應商面交件數總計。" +
                                "(提示：使用SUMIF函數)";
                            objResult.Add(new ResultInfo(strMessage_3_1, scoreF, "供應商統計=C2=C14"));
                        }
                        break;
                    // Probes B2, B8 and B14 for SUM over the same row's C to E cells; if any
                    // sample is missing, one entry covers B2:B14.
                    case "f03-3": //進行「供應商統計」工作表「B欄合計」下方使用函數進行各供應商網購不同類別的合計。

                        var strMessage_4 = "";
                        var nodeSheetF03_3 = SearchSheetbyname("供應商統計");
                        var nodeF03_3_1 = SearchFunctionf03_3(nodeSheetF03_3, "B2", "SUM(C2:E2)");
                        var nodeF03_3_2 = SearchFunctionf03_3(nodeSheetF03_3, "B8", "SUM(C8:E8)");
                        var nodeF03_3_3 = SearchFunctionf03_3(nodeSheetF03_3, "B14", "SUM(C14:E14)");

                        if (nodeF03_3_1 == null || nodeF03_3_2 == null || nodeF03_3_3 == null)
                        {
                            strMessage_4 = "未設定 B欄「合計」儲存格下方使用函數進行各供應商網購類型合計";
                            objResult.Add(new ResultInfo(strMessage_4, scoreF, "供應商統計=B2=B14"));
                        }
                        break;
                    // RANK.EQ is accepted with or without the explicit 0 order argument. Each form
                    // is checked as a full set of G2, G7 and G14, and the item passes when either
                    // set is complete.
                    case "f03-4": //在G欄下方儲存格以「合計」欄值計算，使用RANK.EQ函數填入各供應商排序名次。

                        var strMessage_5 = "";
                        var nodeSheetF03_4 = SearchSheetbyname("供應商統計");
                        // SearchFunctionf03_4 starts from getFunctionLockNode, and for filled-down
                        // children it also requires a $ somewhere in the formula.
                        var nodeF03_4_1 = SearchFunctionf03_4(nodeSheetF03_4, "G2", "RANK.EQ(B2,B2:B14)");
                        var nodeF03_4_2 = SearchFunctionf03_4(nodeSheetF03_4, "G7", "RANK.EQ(B7,B2:B14)");
                        var nodeF03_4_3 = SearchFunctionf03_4(nodeSheetF03_4, "G14", "RANK.EQ(B14,B2:B14)");
                        var nodeF03_4_4 = SearchFunctionf03_4(nodeSheetF03_4, "G2", "RANK.EQ(B2,B2:B14,0)");
                        var nodeF03_4_5 = SearchFunctionf03_4(nodeSheetF03_4, "G7", "RANK.EQ(B7,B2:B14,0)");
                        var nodeF03_4_6 = SearchFunctionf03_4(nodeSheetF03_4, "G14", "RANK.EQ(B14,B2:B14,0)");

                        // The entry is added only when both the three-argument-free set and the
                        // explicit-0 set have at least one null.
                        if ((nodeF03_4_1 == null || nodeF03_4_2 == null || nodeF03_4_3 == null) 
                            && (nodeF03_4_4 == null || nodeF03_4_5 == null || nodeF03_4_6 == null))
                        {
                            strMessage_5 = "未使用 RANK.EQ函數，在G欄下方儲存格以「合計」欄值計算，填入各供應商排行名次";
                            objResult.Add(new ResultInfo(strMessage_5, scoreF, "供應商統計=G2=G14"));
                        }
                        break;
                    // SearchFunctionfixed gets one exact target here, MAX over C2:C14 in J3; no
                    // alternative spelling is probed.
                    case "f03-5":  //「供應商統計」工作表使用MAX函數由「面交」欄值計算「面交」件數最多的數值，填入J3儲存格。

                        var strMessage_6 = "";
                        TORSALIONode nodeSheetF03_5 = SearchSheetbyname("供應商統計");
                        TORSALIONode nodeF03_5_1 = SearchFunctionfixed(nodeSheetF03_5, "J3", "MAX(C2:C14)");

                        if (nodeF03_5_1 == null)
                        {
                            strMessage_6 = "未設定 J3儲存格使用MAX函數，由「面交」欄值計算顯示「面交」件數最多的數值";

                            objResult.Add(new ResultInfo(strMessage_6, scoreF, "供應商統計=J3=J3"));
                        }

                        break;
                    // This mirrors f03-5 with MIN into K3; the location string names the single
                    // cell K3.
                    case "f03-6": // 「供應商統計」工作表使用MIN函數由「面交」欄值計算「面交」件數最少的數值，填入K3儲存格。

                        var strMessage_7 = "";
                        TORSALIONode nodeSheetF03_6 = SearchSheetbyname("供應商統計");
                        TORSALIONode nodeF03_6_1 = SearchFunctionfixed(nodeSheetF03_6, "K3", "MIN(C2:C14)");

                        if (nodeF03_6_1 == null)
                        {
                            strMessage_7 = "未設定 K3儲存格使用MIN函數，由「面交」欄值計算顯示「面交」件數最少的數值";
                            objResult.Add(new ResultInfo(strMessage_7, scoreF, "供應商統計=K3=K3"));
                        }
                        break;
                    // VLOOKUP is probed twice because FALSE and 0 both request an exact match, and
                    // J4 fails only when it matches neither. Column index 4 picks the fourth
                    // column of the 面交查詢 range.
                    case "f03-7": // 「供應商統計」工作表中，運用「面交查詢」範圍名稱，以VLOOPUP函數，查詢J3儲存格內容所指面交件數最多的供應商名稱

                        var strMessage_8 = "";
                        TORSALIONode nodeSheetF03_7 = SearchSheetbyname("供應商統計");
                        TORSALIONode nodeF03_7_1 = SearchFunctionfixed(nodeSheetF03_7, "J4", "VLOOKUP(J3,面交查詢,4,FALSE)");
                        TORSALIONode nodeF03_7_2 = SearchFunctionfixed(nodeSheetF03_7, "J4", "VLOOKUP(J3,面交查詢,4,0)");

                        if (nodeF03_7_1 == null && nodeF03_7_2 == null)
                        {
                            strMessage_8 = "未設定 運用「面交查詢」範圍名稱，以VLOOPUP函數查詢J3儲存格內容所指面交件數最多的供應商名稱";
                            objResult.Add(new ResultInfo(strMessage_8, scoreF, "供應商統計=J4=J4"));
                        }

                        break;
                    // Same as f03-7 but reads K3 into K4, pairing the MIN result from f03-6 with
                    // its supplier name.
                    case "f03-8": // 「供應商統計」工作表中，運用「面交查詢」範圍名稱，以VLOOPUP函數，查詢K3儲存格內容所指面交件數最少的供應商名稱

                        var strMessage_9 = "";
                        TORSALIONode nodeSheetF03_8 = SearchSheetbyname("供應商統計");
                        TORSALIONode nodeF03_8_1 = SearchFunctionfixed(nodeSheetF03_8, "K4", "VLOOKUP(K3,面交查詢,4,FALSE)");
                        TORSALIONode nodeF03_8_2 = SearchFunctionfixed(nodeSheetF03_8, "K4", "VLOOKUP(K3,面交查詢,4,0)");

                        if (nodeF03_8_1 == null && nodeF03_8_2 == null)
                        {
                            strMessage_9 = "未設定 運用「面交查詢」範圍名稱，以VLOOPUP函數查詢K3儲存格內容所指面交件數最少的供應商名稱";
                            objResult.Add(new ResultInfo(strMessage_9, scoreF, "供應商統計=K4=K4"));
                        }

                        break;
                    // G1 is checked for two things: the AVERAGEIFS formula, with its two criteria
                    // pairs in either order, and a one-decimal number format given as 0.0 or 0.0_.
                    // If both are missing, one combined entry is added; otherwise formula and
                    // format are reported separately. A correct formula with the default format
                    // therefore yields only the 僅顯示1位小數位數 entry.
                    case "f03-9": // 「條件篩選」工作表，G1儲存格使用AVERAGEIFS函數，顯示供應商「成記」中，快遞件數超過0的平均件數有多少（請修改儲存格格式，僅顯示1位小數位數）
                        
                        var strMessage_10 = "";
                        TORSALIONode nodeSheetF03_9 = SearchSheetbyname("條件篩選");
                        // The escaped quotes put literal double quotes around 成記 and >0 in the
                        // expected formula text.
                        TORSALIONode nodeSheetF03_9_1 = SearchFunctionfixed(nodeSheetF03_9, "G1", "AVERAGEIFS(快遞,供應商,\"成記\",快遞,\">0\")");
                        TORSALIONode nodeSheetF03_9_2 = SearchFunctionfixed(nodeSheetF03_9, "G1", "AVERAGEIFS(快遞,快遞,\">0\",供應商,\"成記\")");


                        // Either format code satisfies the display requirement, so both are looked
                        // up and either non-null result counts.
                        TORSALIONode nodeSheetF03_9_3 = SearchNumformat(nodeSheetF03_9, "G1", "0.0", false);
                        TORSALIONode nodeSheetF03_9_4 = SearchNumformat(nodeSheetF03_9, "G1", "0.0_", false);

                        // All four must be null for the combined message; any hit moves the check
                        // into the separate formula and format tests below.
                        if (nodeSheetF03_9_1 == null && nodeSheetF03_9_2 == null && nodeSheetF03_9_3 == null && nodeSheetF03_9_4 == null)
                        {
                            strMessage_10 = "未設定 G1儲存格使用AVERAGEIFS函數，顯示供應商「成記」中快遞件數超過0的平件件數，顯示1位小數位數";
                            objResult.Add(new ResultInfo(strMessage_10, scoreF, "條件篩選=G1=G1"));
                        }
                        else
                        {
                            // Formula and format are tested independently, so a file missing both
                            // parts could reach here only if the all-null branch above had not
                            // run.
                            if(nodeSheetF03_9_1 == null && nodeSheetF03_9_2 == null)
                            {
                                strMessage_10 = "未設定 G1儲存格使用AVERAGEIFS函數，顯示供應商「成記」中快遞件數超過0的平件件數";
                                objResult.Add(new ResultInfo(strMessage_10, scoreF, "條件篩選=G1=G1"));
                            }
                            if(nodeSheetF03_9_3 == null && nodeSheetF03_9_4 == null)
                            {
                                strMessage_10 = "未設定 G1儲存格僅顯示1位小數位數";
                                objResult.Add(new ResultInfo(strMessage_10, scoreF, "條件篩選=G1=G1"));
                            }
                        }

                        break;
                    // The COUNTIFS criteria pairs may appear in either order; both orders are
                    // probed, and either match passes G2.
                    case "f03-10": // 「條件篩選」工作表，G2儲存格中使用COUNTIFS函數，顯示供應商「美爽」中，超商件數超過100的件數有多少個

                        var strMessage_11 = "";
                        TORSALIONode nodeSheetF03_10 = SearchSheetbyname("條件篩選");
                        TORSALIONode nodeF03_10_1 = SearchFunctionfixed(nodeSheetF03_10, "G2", "COUNTIFS(供應商,\"美爽\",超商,\">100\")");
                        TORSALIONode nodeF03_10_2 = SearchFunctionfixed(nodeSheetF03_10, "G2", "COUNTIFS(超商,\">100\",供應商,\"美爽\")");

                        if (nodeF03_10_1 == null && nodeF03_10_2 == null)
                        {
                            strMessage_11 = "未設定 G2儲存格中使用COUNTIFS函數，顯示供應商「美爽」中超商件數超過100的件數有多少個";
                            objResult.Add(new ResultInfo(strMessage_11, scoreF, "條件篩選=G2=G2"));
                        }

                        break;
                    // An unrecognized id adds nothing, so it returns an empty list just as a
                    // passing check does.
                    default:
                        break;
                }
            }
            catch
            {
                // Any exception from the lookups becomes this entry with scoreF and an empty
                // location string, so the caller receives a list, not an exception.
                objResult.Add(new ResultInfo("結果錯誤*", scoreF, ""));
            }

            return objResult;
        }

		/// <summary>
		/// Matches a rank formula in column G of 供應商統計. A node named c is returned at once. Any
		/// other node is judged by its parent's r reference: if that reference is G2 to G14, the
		/// formula must contain a $. After stripping the _xlfn. prefix and all $ signs, it must
		/// equal RANK.EQ(Bn,B2:B14) or RANK.EQ(Bn,B2:B14,0) for the parent's row n, whichever of
		/// the two the caller asked for. Anything else returns null.
		/// </summary>
		public TORSALIONode SearchFunctionf03_4(TORSALIONode StartNode, string row, string function)
        {
            // This helper starts from getFunctionLockNode, unlike the SUM and SUMIF helpers, which
            // use getFunctionNode.
            TORSALIONode nodeLocationResult = getFunctionLockNode(StartNode, row, function);

            if (nodeLocationResult != null)
            {
                // c is the SpreadsheetML cell element, and a cell-level hit is trusted without the
                // row or $ checks below.
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    // The parent's r attribute holds the cell reference, such as G7, which decides
                    // which row the expected formula is rebuilt for.
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群RANK.EQ的功能中有相同的公式複製到G欄的情況，故需進行擷取
                    for (int colF = 2; colF <= 14; colF++)
                    {
                        // Only parents in G2 through G14 are considered; any other reference falls
                        // through to the final null.
                        if (nodeAttributeResult.value == "G" + colF)
                        {
                            // A filled-down rank formula without any $ is rejected at once, even
                            // if its text would otherwise match.
                            if (!nodeLocationResult.value.ToUpper().Contains("$"))
                            {
                                return null;
                            }
                            else
                            {

                                // Removes the _xlfn. prefix that OOXML stores before newer
                                // functions such as RANK.EQ, then removes every $ so that B$2:B$14
                                // and $B$2:$B$14 compare equal. For a parent at G7 holding
                                // _xlfn.RANK.EQ(B7,$B$2:$B$14), the stripped text is
                                // RANK.EQ(B7,B2:B14), which matches.
                                string nodeValue = nodeLocationResult.value.Replace("_xlfn.", "");
                                if (nodeValue.Replace("$", "") == "RANK.EQ(B" + colF + ",B2:B14)")
                                    return nodeLocationResult;
                                else if (nodeValue.Replace("$", "") == "RANK.EQ(B" + colF + ",B2:B14,0)")
                                    return nodeLocationResult;
                            }
                        }
                    }
                }
            }

            // Reached when nothing was found, when the parent lies outside G2:G14, or when the
            // text matched neither rank form.
            return null;
        }

        /// <summary>
        /// Matches SUM totals in column B. A c node is returned as is; otherwise the parent
        /// reference must be B2 to B14 and the text must equal SUM(Cn:En) for that row n. The
        /// comparison is exact, with no $ or prefix stripping, so a child at B8 holding
        /// SUM($C8:$E8) is not accepted.
        /// </summary>
        public TORSALIONode SearchFunctionf03_3(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群SUM的功能中有相同的公式複製到行的情況，故需進行擷取
                    for (int colB = 2; colB <= 14; colB++)
                    {
                        if (nodeAttributeResult.value == "B" + colB)
                        {
                            // For a parent at B8, the expected text is SUM(C8:E8).
                            if (nodeLocationResult.value == "SUM(C" + colB + ":E" + colB + ")")
                                return nodeLocationResult;

                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Matches the SUMIF counts in column C. A c node is returned as is; otherwise the parent
        /// must be C2 to C14 and the text must equal SUMIF(供應商,Fn,面交) for that row n, using the
        /// named ranges exactly as written.
        /// </summary>
        public TORSALIONode SearchFunctionf03_2(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群SUMIF的功能中有相同的公式複製到F欄下方的情況，故需進行擷取
                    for (int colC = 2; colC <= 14; colC++)
                    {
                        if (nodeAttributeResult.value == "C" + colC)
                        {
                            // For a parent at C8, the expected text is SUMIF(供應商,F8,面交); a direct
                            // range reference in place of 供應商 or 面交 does not match.
                            if (nodeLocationResult.value == "SUMIF(供應商,F" + colC + ",面交)")
                                return nodeLocationResult;
                        }
                            
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up a workbook defined name by its reference text and then confirms its name. The
        /// element found by SearchNodeByValueContains must contain definedValue and carry a name
        /// attribute equal to definedName. Null is returned when rootNode is null, when no element
        /// is found, or when the found element has no name or another name. Only that one returned
        /// element is examined.
        /// </summary>
        public TORSALIONode SearchdefinedName(string definedName,string definedValue)
        {
            if (rootNode != null)
            {
                // Value matching uses contains, so the reference text such as 通路!$A$2:$A$62 must
                // appear in the element's value, written with the $ signs.
                TORSALIONode definednameNode = TORSALIONodeHelper.SearchNodeByValueContains(rootNode, "definedName", definedValue);
                if(definednameNode != null)
                {
                    TORSALIOAttribute nodeAttribute = definednameNode.attributes.Find(definednameNode.ByAttrName("name"));
                    if (nodeAttribute != null)
                    {
                        if (nodeAttribute.value == definedName)
                        {
                            return definednameNode;
                        }
                    }
                }
            }

            return null;
        }





        /// <summary>
        /// Runs the one F04 check chosen by scriptId for the 選手評分 exercise and returns its failure
        /// entries. The 原始分數 checks probe five sample rows between 3 and 32 and require every
        /// sample to be found. The 成績查詢 checks accept a few equivalent spellings. There is no
        /// default branch, so an unknown id leaves the list empty.
        /// </summary>
        private List<ResultInfo> f04(string scriptId)
        {
            var objResult = new List<ResultInfo>();

            try
            {
                // F04 自動化試算_國中段考（選手評分）
                switch (scriptId.ToLower())
                {

                    // Samples K3, K13, K18, K25 and K32; each expects SUM over D to J of its own
                    // row, the seven judge columns.
                    case "f04-1":// 「原始分數」工作表，以SUM函數完成「得分」欄下方30位選手所有裁判得分合計

                        var strMessage_12 = "";
                        TORSALIONode nodeSheetF04_1 = SearchSheetbyname("原始分數");
                        TORSALIONode nodeSheetF04_1_1 = SearchFunctionf04_1(nodeSheetF04_1, "K3", "SUM(D3:J3)");
                        TORSALIONode nodeSheetF04_1_2 = SearchFunctionf04_1(nodeSheetF04_1, "K13", "SUM(D13:J13)");
                        TORSALIONode nodeSheetF04_1_3 = SearchFunctionf04_1(nodeSheetF04_1, "K18", "SUM(D18:J18)");
                        TORSALIONode nodeSheetF04_1_4 = SearchFunctionf04_1(nodeSheetF04_1, "K25", "SUM(D25:J25)");
                        TORSALIONode nodeSheetF04_1_5 = SearchFunctionf04_1(nodeSheetF04_1, "K32", "SUM(D32:J32)");

                        if (nodeSheetF04_1_1 == null || nodeSheetF04_1_2 == null || nodeSheetF04_1_3 == null
                            || nodeSheetF04_1_4 == null || nodeSheetF04_1_5 == null)
                        {
                            strMessage_12 = "未設定 以SUM函數完成「得分」欄下方30位選手所有裁判得分合計";
                            objResult.Add(new ResultInfo(strMessage_12, scoreF, "原始分數=K3=K32"));
                        }

                        break;
                    // The samples here are L3, L11, L18, L26 and L32, not the same rows as f04-1,
                    // and they follow the same rule that every sample must be found.
                    case "f04-2": //使用MIN函數列出每位選手在7位裁判所評定的最低分數，填入「最低分」欄下方儲存格。 

                        var strMessage_13 = "";
                        TORSALIONode nodeSheetF04_2 = SearchSheetbyname("原始分數");
                        TORSALIONode nodeSheetF04_2_1 = SearchFunctionf04_2(nodeSheetF04_2, "L3", "MIN(D3:J3)");
                        TORSALIONode nodeSheetF04_2_2 = SearchFunctionf04_2(nodeSheetF04_2, "L11", "MIN(D11:J11)");
                        TORSALIONode nodeSheetF04_2_3 = SearchFunctionf04_2(nodeSheetF04_2, "L18", "MIN(D18:J18)");
                        TORSALIONode nodeSheetF04_2_4 = SearchFunctionf04_2(nodeSheetF04_2, "L26", "MIN(D26:J26)");
                        TORSALIONode nodeSheetF04_2_5 = SearchFunctionf04_2(nodeSheetF04_2, "L32", "MIN(D32:J32)");

                        if (nodeSheetF04_2_1 == null || nodeSheetF04_2_2 == null || nodeSheetF04_2_3 == null
                            || nodeSheetF04_2_4 == null || nodeSheetF04_2_5 == null)
                        {
                            strMessage_13 = "未設定 「最低分」欄下方儲存格以MIN函數列出每位選手在7位裁判所評定的最低分數";
                            objResult.Add(new ResultInfo(strMessage_13, scoreF, "原始分數=L3=L32"));
                        }
                        break;
                    // Same sample rows as f04-2, in column M with MAX over D to J.
                    case "f04-3": // 使用MAX函數列出每位選手在7位裁判所評定的最高分數，填入「最高分」欄下方儲存格。

                        var strMessage_14 = "";
                        TORSALIONode nodeSheetF04_3 = SearchSheetbyname("原始分數");
                        TORSALIONode nodeSheetF04_3_1 = SearchFunctionf04_3(nodeSheetF04_3, "M3", "MAX(D3:J3)");
                        TORSALIONode nodeSheetF04_3_2 = SearchFunctionf04_3(nodeSheetF04_3, "M11", "MAX(D11:J11)");
                        TORSALIONode nodeSheetF04_3_3 = SearchFunctionf04_3(nodeSheetF04_3, "M18", "MAX(D18:J18)");
                        TORSALIONode nodeSheetF04_3_4 = SearchFunctionf04_3(nodeSheetF04_3, "M26", "MAX(D26:J26)");
                        TORSALIONode nodeSheetF04_3_5 = SearchFunctionf04_3(nodeSheetF04_3, "M32", "MAX(D32:J32)");

                        if (nodeSheetF04_3_1 == null || nodeSheetF04_3_2 == null || nodeSheetF04_3_3 == null
                            || nodeSheetF04_3_4 == null || nodeSheetF04_3_5 == null)
                        {
                            strMessage_14 = "未設定 「最高分」欄下方儲存格以MAX函數列出每位選手在7位裁判所評定的最高分數";
                            objResult.Add(new ResultInfo(strMessage_14, scoreF, "原始分數=M3=M32"));
                        }
                        break;
                    // The expected formula removes the lowest and highest of the seven scores and
                    // averages the remaining five. For example, K3 = 60, L3 = 6 and M3 = 10 give
                    // (60-6-10)/5 = 8.8.
                    case "f04-4": // N欄「平均分數」為(得分-最低分-最高分)/5

                        var strMessage_15 = "";
                        TORSALIONode nodeSheetF04_4 = SearchSheetbyname("原始分數");
                        TORSALIONode nodeSheetF04_4_1 = SearchFunctionf04_4(nodeSheetF04_4, "N3", "(K3-L3-M3)/5");
                        TORSALIONode nodeSheetF04_4_2 = SearchFunctionf04_4(nodeSheetF04_4, "N11", "(K11-L11-M11)/5");
                        TORSALIONode nodeSheetF04_4_3 = SearchFunctionf04_4(nodeSheetF04_4, "N18", "(K18-L18-M18)/5");
                        TORSALIONode nodeSheetF04_4_4 = SearchFunctionf04_4(nodeSheetF04_4, "N26", "(K26-L26-M26)/5");
                        TORSALIONode nodeSheetF04_4_5 = SearchFunctionf04_4(nodeSheetF04_4, "N32", "(K32-L32-M32)/5");

                        if (nodeSheetF04_4_1 == null || nodeSheetF04_4_2 == null || nodeSheetF04_4_3 == null
                            || nodeSheetF04_4_4 == null || nodeSheetF04_4_5 == null)
                        {
                            strMessage_15 = "未設定 N欄「平均分數」為(得分-最低分-最高分)/5";
                            objResult.Add(new ResultInfo(strMessage_15, scoreF, "原始分數=N3=N32"));
                        }
                        break;
                    case "f04-5": // P欄「總成績」則由O欄儲存格進行判斷，

                        //①若標示為「*」，則總成績為平均分數乘上加權（O2儲存格）
                        //②否則，總成績為其平均分數
                        //使用IF函數 
                        //※注意：因為加權為「常數」（即為專有名詞，意指計分依據),請使用絕對位置的作法填入，以後複製「總成績」欄不會被影響到

                        var strMessage_16 = "";
                        // The lock-aware helper is used because the O2 weight must be referenced
                        // absolutely; SearchFunctionf04_5 rejects filled-down formulas whose O2
                        // row is not fixed.
                        TORSALIONode nodeSheetF04_5 = SearchSheetbyname("原始分數");
                        // The expected text compares O3 with a literal asterisk string, so the
                        // escaped quotes must be kept around the *.
                        TORSALIONode nodeSheetF04_5_1 = SearchFunctionf04_5(nodeSheetF04_5, "P3", "IF(O3=\"*\",N3*O2,N3)");
                        TORSALIONode nodeSheetF04_5_2 = SearchFunctionf04_5(nodeSheetF04_5, "P11", "IF(O11=\"*\",N11*O2,N11)");
                        TORSALIONode nodeSheetF04_5_3 = SearchFunctionf04_5(nodeSheetF04_5, "P18", "IF(O18=\"*\",N18*O2,N18)");
                        TORSALIONode nodeSheetF04_5_4 = SearchFunctionf04_5(nodeSheetF04_5, "P26", "IF(O26=\"*\",N26*O2,N26)");
                        TORSALIONode nodeSheetF04_5_5 = SearchFunctionf04_5(nodeSheetF04_5, "P32", "IF(O32=\"*\",N32*O2,N32)");

                        if (nodeSheetF04_5_1 == null || nodeSheetF04_5_2 == null || nodeSheetF04_5_3 == null
                            || nodeSheetF04_5_4 == null || nodeSheetF04_5_5 == null)
                        {
                            strMessage_16 = "未設定 P欄「總成績」則由O欄儲存格進行判斷，若標示為「*」，則總成績為平均分數乘上加權（使用O2儲存格），否則總成績為其平均分數";
                            objResult.Add(new ResultInfo(strMessage_16, scoreF, "原始分數=P3=P32"));
                        }

                        break;
                    // As in f03-4, each RANK.EQ form is checked as a full set of five samples, and
                    // the item passes when either set is complete.
                    case "f04-6":  //使用RANK.EQ函數，進行每位選手名次排名。

                        var strMessage_17 = "";
                        TORSALIONode nodeSheetF04_6 = SearchSheetbyname("原始分數");
                        TORSALIONode nodeSheetF04_6_1 = SearchFunctionf04_6(nodeSheetF04_6, "Q3", "RANK.EQ(P3,P3:P32)");
                        TORSALIONode nodeSheetF04_6_2 = SearchFunctionf04_6(nodeSheetF04_6, "Q11", "RANK.EQ(P11,P3:P32)");
                        TORSALIONode nodeSheetF04_6_3 = SearchFunctionf04_6(nodeSheetF04_6, "Q18", "RANK.EQ(P18,P3:P32)");
                        TORSALIONode nodeSheetF04_6_4 = SearchFunctionf04_6(nodeSheetF04_6, "Q26", "RANK.EQ(P26,P3:P32)");
                        TORSALIONode nodeSheetF04_6_5 = SearchFunctionf04_6(nodeSheetF04_6, "Q32", "RANK.EQ(P32,P3:P32)");
                        TORSALIONode nodeSheetF04_6_6 = SearchFunctionf04_6(nodeSheetF04_6, "Q3", "RANK.EQ(P3,P3:P32,0)");
                        TORSALIONode nodeSheetF04_6_7 = SearchFunctionf04_6(nodeSheetF04_6, "Q11", "RANK.EQ(P11,P3:P32,0)");
                        TORSALIONode nodeSheetF04_6_8 = SearchFunctionf04_6(nodeSheetF04_6, "Q18", "RANK.EQ(P18,P3:P32,0)");
                        TORSALIONode nodeSheetF04_6_9 = SearchFunctionf04_6(nodeSheetF04_6, "Q26", "RANK.EQ(P26,P3:P32,0)");
                        TORSALIONode nodeSheetF04_6_10 = SearchFunctionf04_6(nodeSheetF04_6, "Q32", "RANK.EQ(P32,P3:P32,0)");

                        if ((nodeSheetF04_6_1 == null || nodeSheetF04_6_2 == null || nodeSheetF04_6_3 == null
                            || nodeSheetF04_6_4 == null || nodeSheetF04_6_5 == null) 
                            && (nodeSheetF04_6_6 == null || nodeSheetF04_6_7 == null || nodeSheetF04_6_8 == null 
                            || nodeSheetF04_6_9 == null || nodeSheetF04_6_10 == null))
                        {
                            strMessage_17 = "未使用 RANK.EQ函數進行每位選手名次排名。";
                            objResult.Add(new ResultInfo(strMessage_17, scoreF, "原始分數=Q3=Q32"));
                        }

                        break;
                    // Samples R3 to R32 for IF(Qn<=3,...); for filled-down children,
                    // SearchFunctionf04_7 also accepts Qn<4, which selects the same integer ranks
                    // 1 to 3.
                    case "f04-7": // 使用IF函數在R欄判斷，前3名標示「讚」，否則不顯示任何字元

                        var strMessage_18 = "";
                        TORSALIONode nodeSheetF04_7 = SearchSheetbyname("原始分數");
                        TORSALIONode nodeSheetF04_7_1 = SearchFunctionf04_7(nodeSheetF04_7, "R3", "IF(Q3<=3,\"讚\",\"\")");
                        TORSALIONode nodeSheetF04_7_2 = SearchFunctionf04_7(nodeSheetF04_7, "R11", "IF(Q11<=3,\"讚\",\"\")");
                        TORSALIONode nodeSheetF04_7_3 = SearchFunctionf04_7(nodeSheetF04_7, "R18", "IF(Q18<=3,\"讚\",\"\")");
                        TORSALIONode nodeSheetF04_7_4 = SearchFunctionf04_7(nodeSheetF04_7, "R26", "IF(Q26<=3,\"讚\",\"\")");
                        TORSALIONode nodeSheetF04_7_5 = SearchFunctionf04_7(nodeSheetF04_7, "R32", "IF(Q32<=3,\"讚\",\"\")");

                        if (nodeSheetF04_7_1 == null || nodeSheetF04_7_2 == null || nodeSheetF04_7_3 == null
                            || nodeSheetF04_7_4 == null || nodeSheetF04_7_5 == null)
                        {
                            strMessage_18 = "未使用 IF函數在R欄判斷，前3名標示‘讚’，否則不顯示任何字元";
                            objResult.Add(new ResultInfo(strMessage_18, scoreF, "原始分數=R3=R32"));
                        }

                        break;
                    // B2 looks up column 3 and C2 column 17 of the 原始資料 range, each with FALSE or
                    // 0 for an exact match. If all four probes are null, one entry covers B2:C2;
                    // otherwise each cell that matched neither form gets its own entry.
                    case "f04-8": // 「成績查詢」工作表，使用VLOOKUP函數，以A2儲存格選單值，分別在第B欄及第C欄查詢，該選手姓名及名次

                        var strMessage_19 = "";
                        TORSALIONode nodeSheetF04_8 = SearchSheetbyname("成績查詢");
                        TORSALIONode nodeF04_8_1 = SearchFunctionfixed(nodeSheetF04_8, "B2", "VLOOKUP(A2,原始資料,3,FALSE)");
                        TORSALIONode nodeF04_8_2 = SearchFunctionfixed(nodeSheetF04_8, "B2", "VLOOKUP(A2,原始資料,3,0)");
                        TORSALIONode nodeF04_8_3 = SearchFunctionfixed(nodeSheetF04_8, "C2", "VLOOKUP(A2,原始資料,17,FALSE)");
                        TORSALIONode nodeF04_8_4 = SearchFunctionfixed(nodeSheetF04_8, "C2", "VLOOKUP(A2,原始資料,17,0)");

                        if (nodeF04_8_1 == null && nodeF04_8_2 == null && nodeF04_8_3 == null && nodeF04_8_4 == null)
                        {
                            strMessage_19 = "未使用 VLOOKUP函數，以A2儲存格選單值，分別在B2及C2儲存格查詢該選手姓名及名次。"
                                + "（注意：限使用「原始資料」範圍名稱）";
                            objResult.Add(new ResultInfo(strMessage_19, scoreF, "成績查詢=B2=C2"));
                        }
                        else
                        {
                            if(nodeF04_8_1 == null && nodeF04_8_2 == null)
                            {
                                strMessage_19 = "未使用 VLOOKUP函數，以A2儲存格選單值，在B2儲存格查詢該選手姓名。（注意：限使用「原始資料」範圍名稱）";
                                objResult.Add(new ResultInfo(strMessage_19, scoreF, "成績查詢=B2=B2"));
                            }
                            if(nodeF04_8_3 == null && nodeF04_8_4 == null)
                            {
                                strMessage_19 = "未使用 VLOOKUP函數，以A2儲存格選單值，在C2儲存格查詢該選手名次。（注意：限使用「原始資料」範圍名稱）";
                                objResult.Add(new ResultInfo(strMessage_19, scoreF, "成績查詢=C2=C2"));
                            }
                        }

                        break;
                    // The two criteria pairs may appear in either order. The 10 is an unquoted
                    // numeric criterion, while B is quoted as text.
                    case "f04-9": // 「成績查詢」工作表，於B6儲存格，使用COUNTIFS函數，計算B組由裁判E評定滿分10分的數目（限定使用範圍名稱）

                        var strMessage_20 = "";
                        TORSALIONode nodeSheetF04_9 = SearchSheetbyname("成績查詢");
                        TORSALIONode nodeF04_9_1 = SearchFunctionfixed(nodeSheetF04_9, "B6", "COUNTIFS(組別,\"B\",裁判E,10)");
                        TORSALIONode nodeF04_9_2 = SearchFunctionfixed(nodeSheetF04_9, "B6", "COUNTIFS(裁判E,10,組別,\"B\")");

                        if (nodeF04_9_1 == null && nodeF04_9_2 == null)
                        {
                            strMessage_20 = "未使用 COUNTIFS函數於B6儲存格 計算B組由裁判E評定滿分10分的數目（限定使用範圍名稱）";
                            objResult.Add(new ResultInfo(strMessage_20, scoreF, "成績查詢=B6=B6"));
                        }

                        break;
                    // The sum range is accepted either as the 得分 name or as the direct reference
                    // 原始分數!K3:K32; no other variants are probed.
                    case "f04-10": // 「成績查詢」工作表，於B7儲存格，使用SUMIF函數，運用「原始分數」工作表「得分」欄值，計算C組得分之總和（限定使用範圍名稱）

                        var strMessage_21 = "";
                        TORSALIONode nodeSheetF04_10 = SearchSheetbyname("成績查詢");
                        TORSALIONode nodeF04_10_1 = SearchFunctionfixed(nodeSheetF04_10, "B7", "SUMIF(組別,\"C\",得分)");
                        TORSALIONode nodeF04_10_2 = SearchFunctionfixed(nodeSheetF04_10, "B7", "SUMIF(組別,\"C\",原始分數!K3:K32)");

                        if (nodeF04_10_1 == null && nodeF04_10_2 == null)
                        {
                            strMessage_21 = "未使用 SUMIF函數於B7儲存格 運用「原始分數」工作表「得分」欄值計算C組得分之總和（限定使用範圍名稱）";
                            objResult.Add(new ResultInfo(strMessage_21, scoreF, "成績查詢=B7=B7"));
                        }

                        break;

                }

            }
            catch
            {
                // Same error entry as in f03: scoreF with an empty location string, added after
                // any entries already collected.
                objResult.Add(new ResultInfo("結果錯誤*", scoreF, ""));
            }

            return objResult;
        }

		/// <summary>
		/// Matches the 讚 flag formulas in column R. A c node is returned as is; otherwise the
		/// parent must be R3 to R32 and the text must equal IF(Qn&lt;=3,...) or IF(Qn&lt;4,...) for
		/// that row n. The comparison is exact, with no $ stripping.
		/// </summary>
		public TORSALIONode SearchFunctionf04_7(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群IF的功能中有相同的公式複製到R欄下方的情況，故需進行擷取
                    for (int colR = 3; colR <= 32; colR++)
                    {
                        if (nodeAttributeResult.value == "R" + colR)
                        {
                            // For a parent at R18, the accepted texts are IF(Q18<=3,\"讚\",\"\")
                            // and IF(Q18<4,\"讚\",\"\").
                            if (nodeLocationResult.value == "IF(Q" + colR + "<=3,\"讚\",\"\")")
                                return nodeLocationResult;
                            else if (nodeLocationResult.value == "IF(Q" + colR + "<4,\"讚\",\"\")")
                                return nodeLocationResult;

                        }
                    }
                }
            }

            return null;
        }

		/// <summary>
		/// Same rule as SearchFunctionf03_4, applied to column Q with ranks over P3:P32. A
		/// filled-down child at Q3 to Q32 must contain a $, and after stripping _xlfn. and $ it
		/// must equal RANK.EQ(Pn,P3:P32) or RANK.EQ(Pn,P3:P32,0).
		/// </summary>
		public TORSALIONode SearchFunctionf04_6(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionLockNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群RANK.EQ的功能中有相同的公式複製到Q欄下方的情況，故需進行擷取

                    for (int colQ = 3; colQ <= 32; colQ++)
                    {
                        if (nodeAttributeResult.value == "Q" + colQ)
                        {
                            // Without any $, the range would shift as it is filled down, so such a
                            // formula is rejected before the text comparison.
                            if (!nodeLocationResult.value.ToUpper().Contains("$"))
                            {
                                return null;
                            }
                            else
                            {

                                // For Q11 holding _xlfn.RANK.EQ(P11,$P$3:$P$32), the stripped text
                                // RANK.EQ(P11,P3:P32) matches.
                                string nodeValue = nodeLocationResult.value.Replace("_xlfn.", "");
                                if (nodeValue.Replace("$", "") == "RANK.EQ(P" + colQ + ",P3:P32)")
                                    return nodeLocationResult;
                                else if (nodeValue.Replace("$", "") == "RANK.EQ(P" + colQ + ",P3:P32,0)")
                                    return nodeLocationResult;
                            }
                        }
                    }
                }
            }

            return null;
        }

		/// <summary>
		/// Matches the weighted total in column P. A c node is returned as is; otherwise the parent
		/// must be P3 to P32. The formula must not multiply by O2 or $O2, whose row would move when
		/// filled down. Once $ signs are removed, it must equal IF(On=\"*\",Nn*O2,Nn) for that row
		/// n.
		/// </summary>
		public TORSALIONode SearchFunctionf04_5(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionLockNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群IF的功能中有相同的公式複製到P欄下方的情況，故需進行擷取
                    for (int colP = 3; colP <= 32; colP++)
                    {
                        if (nodeAttributeResult.value == "P" + colP)
                        {
                            // Text is upper-cased before these tests. *O2 catches the fully
                            // relative weight, and *$O2 catches the form with only the column
                            // fixed. Both return null at once.
                            if (nodeLocationResult.value.ToUpper().Contains("*O2"))
                            {
                                return null;
                            }
                            else if(nodeLocationResult.value.ToUpper().Contains("*$O2"))
                            {
                                return null;
                            }
                            else
                            {
                                // O$2 and $O$2 pass the tests above and are reduced to O2 here.
                                // For P11 holding IF(O11=\"*\",N11*$O$2,N11), the stripped text
                                // equals IF(O11=\"*\",N11*O2,N11), so the node is returned.
                                if (nodeLocationResult.value.Replace("$", "") == "IF(O" + colP + "=\"*\",N" + colP + "*O2,N" + colP + ")")
                                    return nodeLocationResult;
                            }
                        }
                    }
                }
            }

            return null;
        }

		/// <summary>
		/// Matches the average in column N. A c node is returned as is; otherwise the parent must
		/// be N3 to N32 and the text must equal (Kn-Ln-Mn)/5 for that row n. The comparison is
		/// exact, so added spaces or $ signs do not match.
		/// </summary>
		public TORSALIONode SearchFunctionf04_4(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群(K3-L3-M3)/5的功能中有相同的公式複製到N欄下方的情況，故需進行擷取
                    for (int colN = 3; colN <= 32; colN++)
                    {
                        if (nodeAttributeResult.value == "N" + colN)
                        {
                            // For a parent at N18, the expected text is (K18-L18-M18)/5.
                            if (nodeLocationResult.value == "(K" + colN + "-L" + colN + "-M" + colN + ")/5")
                                return nodeLocationResult;
                        }
                    }
                }
            }

            return null;
        }

		/// <summary>
		/// Matches MAX in column M. A c node is returned as is; otherwise the parent must be M3 to
		/// M32 and the text must equal MAX(Dn:Jn) for that row n, compared exactly.
		/// </summary>
		public TORSALIONode SearchFunctionf04_3(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群MAX的功能中有相同的公式複製到M欄下方的情況，故需進行擷取
                    for (int colM = 3; colM <= 32; colM++)
                    {
                        if (nodeAttributeResult.value == "M" + colM)
                        {
                            if (nodeLocationResult.value == "MAX(D" + colM + ":J" + colM + ")")
                                return nodeLocationResult;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Matches MIN in column L. A c node is returned as is; otherwise the parent must be L3 to
        /// L32 and the text must equal MIN(Dn:Jn) for that row n, compared exactly.
        /// </summary>
        public TORSALIONode SearchFunctionf04_2(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群MIN的功能中有相同的公式複製到L欄下方的情況，故需進行擷取
                    for (int colL = 3; colL <= 32; colL++)
                    {
                        if (nodeAttributeResult.value == "L" + colL)
                        {
                            if (nodeLocationResult.value == "MIN(D" + colL + ":J" + colL + ")")
                                return nodeLocationResult;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Matches SUM in column K. A c node is returned as is; otherwise the parent must be K3 to
        /// K32 and the text must equal SUM(Dn:Jn) for that row n. For example, a child under K25
        /// must read SUM(D25:J25).
        /// </summary>
        public TORSALIONode SearchFunctionf04_1(TORSALIONode StartNode, string row, string function)
        {
            TORSALIONode nodeLocationResult = getFunctionNode(StartNode, row, function);
            if (nodeLocationResult != null)
            {
                if (nodeLocationResult.name == "c")
                {
                    return nodeLocationResult;
                }
                else
                {
                    TORSALIOAttribute nodeAttributeResult = nodeLocationResult.ParentNode.attributes.Find(nodeLocationResult.ParentNode.ByAttrName("r"));

                    //子節點族群SUM的功能中有相同的公式複製到K欄下方的情況，故需進行擷取
                    for (int colK = 3; colK <= 32; colK++)
                    {
                        if (nodeAttributeResult.value == "K" + colK)
                        {
                            if (nodeLocationResult.value == "SUM(D" + colK + ":J" + colK + ")")
                                return nodeLocationResult;
                        }
                    }
                }
            }

            return null;
        }
    }
}
