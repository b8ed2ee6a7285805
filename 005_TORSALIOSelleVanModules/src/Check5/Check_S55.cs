/*
 * Grades one worksheet tree against a fixed answer and returns a list of deductions. Check picks
 * one of two private checkers from a case-insensitive question ID. The first checker tests the
 * header row A1 to F1 and counts the valued cells in row 1. The second compares every cell from A2
 * to F20 with an expected text, then looks for rows below 20. Each ResultInfo entry carries a
 * message, a negative point value and a location string starting with 5-5-OK. The checkers share
 * no state, and a null start node gives one large deduction in place of the per-cell checks.
 */
using TORSALIO.Core;
using TORSALIO.Security;
using System.Collections.Generic;
using System.Linq;

namespace TORSALIO.SelleVan.Modules.Check5
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing carries over between calls.
    /// </summary>
    public class Check_S55
    {
        /// <summary>
        /// Single entry point: the question ID picks the checker, and StartNode is handed to it
        /// unchanged. An ID matching neither case returns the empty list created first, which means
        /// no deductions rather than an error.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // This empty list is what the caller gets when the switch matches nothing.
            List<ResultInfo> inforsList = new List<ResultInfo>();
            // Lower-casing lets IDs such as S5501_01 match the lower-case labels. A null ID would
            // throw here, because ToLower is called on it directly.
            switch (StepDetailQuestionID.ToLower())
            {
                // Header-row and column-count check.
                case "s5501_01":
                    inforsList = s5501_01(StartNode);
                    break;
                // Cell-by-cell content check of the data area.
                case "s5501_02":
                    inforsList = s5501_02(StartNode);
                    break;
            }
            return inforsList;
        }

        /// <summary>
        /// Checks that row 1 holds the six headers: product name, the four quarters, and average
        /// quantity. It then checks that no more than six cells in that row hold a value. Missing
        /// headers and extra columns add separate entries, so one sheet can get both kinds.
        /// </summary>
        private static List<ResultInfo> s5501_01(TORSALIONode StartNode)
        {
            // Filled in step by step and returned as is; an empty list means the header row
            // passed.
            List<ResultInfo> inforsList = new List<ResultInfo>();
            // A null start node means the sheet was not found. The else branch then adds one -340
            // entry with an empty location string, and the row checks are skipped.
            if (StartNode != null)
            {
                // SearchFieldContent returning null is read as the cell not holding the expected
                // text. When all six headers fail, one combined entry of -340 replaces the six
                // single ones. Those singles would add up to 80 + 4 × 60 + 80 = 400, so a sheet
                // with no header row at all loses 340.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "產品名稱") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "第一季") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "第二季") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "第三季") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "第四季") == null
                    && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "平均數量") == null)
                    inforsList.Add(new ResultInfo("報表需含「產品名稱、第一季、第二季、第三季、第四季、平均數量」等之欄位標題", -340, "5-5-OK=A1=F1"));
                else
                {
                    // Reached when at least one header matched, so each wrong header gets its own
                    // entry. For example, a sheet where only B1 is wrong gets a single -60 entry
                    // whose location names B1.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A1", "產品名稱") == null)
                        inforsList.Add(new ResultInfo("報表需含「產品名稱」之欄位標題", -80, "5-5-OK=A1=A1"));
                    // Each quarter header costs 60, less than the 80 of the product-name and
                    // average headers.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B1", "第一季") == null)
                        inforsList.Add(new ResultInfo("報表需含「第一季」之欄位標題", -60, "5-5-OK=B1=B1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C1", "第二季") == null)
                        inforsList.Add(new ResultInfo("報表需含「第二季」之欄位標題", -60, "5-5-OK=C1=C1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D1", "第三季") == null)
                        inforsList.Add(new ResultInfo("報表需含「第三季」之欄位標題", -60, "5-5-OK=D1=D1"));
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E1", "第四季") == null)
                        inforsList.Add(new ResultInfo("報表需含「第四季」之欄位標題", -60, "5-5-OK=E1=E1"));
                    // Column F must read 平均數量 (average quantity) and, like A1, costs 80 when it
                    // does not.
                    if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "平均數量") == null && TORSALIONodeHelper.SearchFieldContent(StartNode, "F1", "平均數量") == null)
                        inforsList.Add(new ResultInfo("報表需含「平均數量」之欄位標題", -80, "5-5-OK=F1=F1"));
                }
                // Finds the node named row whose r attribute is "1", which is the header row. The
                // column count below looks at this row only, not the whole sheet.
                TORSALIONode FirstRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", "1");
                // Gathers the child nodes named c of the header row, one per cell.
                List<TORSALIONode> colNodes = TORSALIONodeHelper.SearchNodesByName(FirstRow, "c");
                // Drops cells without a child node named v, so only cells that hold a value count
                // toward the column total.
                for (int i = 0; i < colNodes.Count; i++)
                {
                    // A null result means the cell node has no value child.
                    if (TORSALIONodeHelper.SearchNodeByName(colNodes[i], "v") == null)
                    {
                        colNodes.RemoveAt(i);
                        // Stepping i back after RemoveAt stops the next element, which has just
                        // shifted into slot i, from being skipped. Without it, two value-less
                        // cells side by side would leave the second one in the count.
                        i--;
                    }
                }
                // Six valued cells, A to F, are allowed, and each extra one costs 20. Eight valued
                // cells give the message for 2 extra columns and -40. The location always names
                // column G, whatever the count.
                if (colNodes.Count > 6)
                    inforsList.Add(new ResultInfo("報表多出" + (colNodes.Count - 6) + "欄", (-20) * (colNodes.Count - 6), "5-5-OK=G:G=Type.Missing"));
            }
            else
                inforsList.Add(new ResultInfo("找不到【5-5-OK】之工作表（缺少20字）", -340, ""));

            // Header entries come first, then the extra-column entry, in the order they were
            // added.
            return inforsList;
        }

        /// <summary>
        /// Compares each data cell of rows 2 to 20 in columns A to F with a fixed expected text,
        /// deducting 10 per mismatch. It then deducts 10 for each existing row numbered 21 or
        /// higher, up to the last row holding a value. That comes to 114 cell checks in total.
        /// </summary>
        private static List<ResultInfo> s5501_02(TORSALIONode StartNode)
        {
            // Gets one entry per wrong cell and per extra row; an empty list means everything
            // matched.
            List<ResultInfo> inforsList = new List<ResultInfo>();
            // A null start node skips every check. The else branch then adds a single -1200 entry
            // with an empty location string.
            if (StartNode != null)
            {
                // Column A must list the product names of rows 2 to 20. Each expected text, with
                // its spaces and asterisks, is passed to SearchFieldContent exactly as written.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A2", "486主機板PCI slot *3 16MB RAM") == null)
                    inforsList.Add(new ResultInfo("A2正確內容應為「486主機板PCI slot *3 16MB RAM」", -10, "5-5-OK=A2=A2"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A3", "486主機板PCI slot *3 32MB RAM") == null)
                    inforsList.Add(new ResultInfo("A3正確內容應為「486主機板PCI slot *3 32MB RAM」", -10, "5-5-OK=A3=A3"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A4", "486主機板VL slot *3 16MB RAM") == null)
                    inforsList.Add(new ResultInfo("A4正確內容應為「486主機板VL slot *3 16MB RAM」", -10, "5-5-OK=A4=A4"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A5", "486主機板VL slot *3 32MB RAM") == null)
                    inforsList.Add(new ResultInfo("A5正確內容應為「486主機板VL slot *3 32MB RAM」", -10, "5-5-OK=A5=A5"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A6", "586主機板EISA slot *3 16MB RAM") == null)
                    inforsList.Add(new ResultInfo("A6正確內容應為「586主機板EISA slot *3 16MB RAM」", -10, "5-5-OK=A6=A6"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A7", "586主機板EISA slot *3 32MB RAM") == null)
                    inforsList.Add(new ResultInfo("A7正確內容應為「586主機板EISA slot *3 32MB RAM」", -10, "5-5-OK=A7=A7"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A8", "586主機板EISA slot *7 16MB RAM") == null)
                    inforsList.Add(new ResultInfo("A8正確內容應為「586主機板EISA slot *7 16MB RAM」", -10, "5-5-OK=A8=A8"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A9", "586主機板EISA slot *7 32MB RAM") == null)
                    inforsList.Add(new ResultInfo("A9正確內容應為「586主機板EISA slot *7 32MB RAM」", -10, "5-5-OK=A9=A9"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A10", "586主機板PCI slot *3 16MB RAM") == null)
                    inforsList.Add(new ResultInfo("A10正確內容應為「586主機板PCI slot *3 16MB RAM」", -10, "5-5-OK=A10=A10"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A11", "586主機板VL slot *3 16MB RAM") == null)
                    inforsList.Add(new ResultInfo("A11正確內容應為「586主機板VL slot *3 16MB RAM」", -10, "5-5-OK=A11=A11"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A12", "586主機板VL slot *3 32MB RAM") == null)
                    inforsList.Add(new ResultInfo("A12正確內容應為「586主機板VL slot *3 32MB RAM」", -10, "5-5-OK=A12=A12"));
                // From row 13 on, the expected names change from motherboards to drive controller,
                // SCSI and video cards. The same -10 rule applies to each of them.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A13", "EnhanceIDE PCI BUS") == null)
                    inforsList.Add(new ResultInfo("A13正確內容應為「EnhanceIDE PCI BUS」", -10, "5-5-OK=A13=A13"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A14", "EnhanceIDE VL BUS") == null)
                    inforsList.Add(new ResultInfo("A14正確內容應為「EnhanceIDE VL BUS」", -10, "5-5-OK=A14=A14"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A15", "SCSIcard PCI BUS") == null)
                    inforsList.Add(new ResultInfo("A15正確內容應為「SCSIcard PCI BUS」", -10, "5-5-OK=A15=A15"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A16", "SCSIcard VL BUS") == null)
                    inforsList.Add(new ResultInfo("A16正確內容應為「SCSIcard VL BUS」", -10, "5-5-OK=A16=A16"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A17", "SuperVGA 1280*1024 PCI BUS 1MB") == null)
                    inforsList.Add(new ResultInfo("A17正確內容應為「SuperVGA 1280*1024 PCI BUS 1MB」", -10, "5-5-OK=A17=A17"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A18", "SuperVGA 1280*1024 PCI BUS 2MB") == null)
                    inforsList.Add(new ResultInfo("A18正確內容應為「SuperVGA 1280*1024 PCI BUS 2MB」", -10, "5-5-OK=A18=A18"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A19", "SuperVGA 1280*1024 VL BUS 1MB") == null)
                    inforsList.Add(new ResultInfo("A19正確內容應為「SuperVGA 1280*1024 VL BUS 1MB」", -10, "5-5-OK=A19=A19"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "A20", "SuperVGA 1280*1024 VL BUS 2MB") == null)
                    inforsList.Add(new ResultInfo("A20正確內容應為「SuperVGA 1280*1024 VL BUS 2MB」", -10, "5-5-OK=A20=A20"));
                // Column B holds the first-quarter quantities for the same 19 rows; a 0 is
                // expected as the text "0", not as an empty cell.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B2", "0") == null)
                    inforsList.Add(new ResultInfo("B2正確內容應為「0」", -10, "5-5-OK=B2=B2"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B3", "0") == null)
                    inforsList.Add(new ResultInfo("B3正確內容應為「0」", -10, "5-5-OK=B3=B3"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B4", "2420") == null)
                    inforsList.Add(new ResultInfo("B4正確內容應為「2420」", -10, "5-5-OK=B4=B4"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B5", "2990") == null)
                    inforsList.Add(new ResultInfo("B5正確內容應為「2990」", -10, "5-5-OK=B5=B5"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B6", "340") == null)
                    inforsList.Add(new ResultInfo("B6正確內容應為「340」", -10, "5-5-OK=B6=B6"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B7", "800") == null)
                    inforsList.Add(new ResultInfo("B7正確內容應為「800」", -10, "5-5-OK=B7=B7"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B8", "1600") == null)
                    inforsList.Add(new ResultInfo("B8正確內容應為「1600」", -10, "5-5-OK=B8=B8"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B9", "0") == null)
                    inforsList.Add(new ResultInfo("B9正確內容應為「0」", -10, "5-5-OK=B9=B9"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B10", "800") == null)
                    inforsList.Add(new ResultInfo("B10正確內容應為「800」", -10, "5-5-OK=B10=B10"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B11", "0") == null)
                    inforsList.Add(new ResultInfo("B11正確內容應為「0」", -10, "5-5-OK=B11=B11"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B12", "850") == null)
                    inforsList.Add(new ResultInfo("B12正確內容應為「850」", -10, "5-5-OK=B12=B12"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B13", "820") == null)
                    inforsList.Add(new ResultInfo("B13正確內容應為「820」", -10, "5-5-OK=B13=B13"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B14", "3500") == null)
                    inforsList.Add(new ResultInfo("B14正確內容應為「3500」", -10, "5-5-OK=B14=B14"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B15", "2190") == null)
                    inforsList.Add(new ResultInfo("B15正確內容應為「2190」", -10, "5-5-OK=B15=B15"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B16", "1770") == null)
                    inforsList.Add(new ResultInfo("B16正確內容應為「1770」", -10, "5-5-OK=B16=B16"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B17", "1550") == null)
                    inforsList.Add(new ResultInfo("B17正確內容應為「1550」", -10, "5-5-OK=B17=B17"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B18", "1320") == null)
                    inforsList.Add(new ResultInfo("B18正確內容應為「1320」", -10, "5-5-OK=B18=B18"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B19", "1240") == null)
                    inforsList.Add(new ResultInfo("B19正確內容應為「1240」", -10, "5-5-OK=B19=B19"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "B20", "0") == null)
                    inforsList.Add(new ResultInfo("B20正確內容應為「0」", -10, "5-5-OK=B20=B20"));
                // Column C holds the second-quarter quantities, checked row by row in the same
                // way.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C2", "2410") == null)
                    inforsList.Add(new ResultInfo("C2正確內容應為「2410」", -10, "5-5-OK=C2=C2"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C3", "3980") == null)
                    inforsList.Add(new ResultInfo("C3正確內容應為「3980」", -10, "5-5-OK=C3=C3"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C4", "1830") == null)
                    inforsList.Add(new ResultInfo("C4正確內容應為「1830」", -10, "5-5-OK=C4=C4"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C5", "2280") == null)
                    inforsList.Add(new ResultInfo("C5正確內容應為「2280」", -10, "5-5-OK=C5=C5"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C6", "910") == null)
                    inforsList.Add(new ResultInfo("C6正確內容應為「910」", -10, "5-5-OK=C6=C6"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C7", "1970") == null)
                    inforsList.Add(new ResultInfo("C7正確內容應為「1970」", -10, "5-5-OK=C7=C7"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C8", "4190") == null)
                    inforsList.Add(new ResultInfo("C8正確內容應為「4190」", -10, "5-5-OK=C8=C8"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C9", "4410") == null)
                    inforsList.Add(new ResultInfo("C9正確內容應為「4410」", -10, "5-5-OK=C9=C9"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C10", "7690") == null)
                    inforsList.Add(new ResultInfo("C10正確內容應為「7690」", -10, "5-5-OK=C10=C10"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C11", "2610") == null)
                    inforsList.Add(new ResultInfo("C11正確內容應為「2610」", -10, "5-5-OK=C11=C11"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C12", "2280") == null)
                    inforsList.Add(new ResultInfo("C12正確內容應為「2280」", -10, "5-5-OK=C12=C12"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C13", "460") == null)
                    inforsList.Add(new ResultInfo("C13正確內容應為「460」", -10, "5-5-OK=C13=C13"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C14", "1970") == null)
                    inforsList.Add(new ResultInfo("C14正確內容應為「1970」", -10, "5-5-OK=C14=C14"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C15", "1450") == null)
                    inforsList.Add(new ResultInfo("C15正確內容應為「1450」", -10, "5-5-OK=C15=C15"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C16", "910") == null)
                    inforsList.Add(new ResultInfo("C16正確內容應為「910」", -10, "5-5-OK=C16=C16"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C17", "1700") == null)
                    inforsList.Add(new ResultInfo("C17正確內容應為「1700」", -10, "5-5-OK=C17=C17"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C18", "3090") == null)
                    inforsList.Add(new ResultInfo("C18正確內容應為「3090」", -10, "5-5-OK=C18=C18"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C19", "2640") == null)
                    inforsList.Add(new ResultInfo("C19正確內容應為「2640」", -10, "5-5-OK=C19=C19"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "C20", "1810") == null)
                    inforsList.Add(new ResultInfo("C20正確內容應為「1810」", -10, "5-5-OK=C20=C20"));
                // Column D holds the third-quarter quantities; several rows expect "0".
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D2", "910") == null)
                    inforsList.Add(new ResultInfo("D2正確內容應為「910」", -10, "5-5-OK=D2=D2"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D3", "4560") == null)
                    inforsList.Add(new ResultInfo("D3正確內容應為「4560」", -10, "5-5-OK=D3=D3"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D4", "0") == null)
                    inforsList.Add(new ResultInfo("D4正確內容應為「0」", -10, "5-5-OK=D4=D4"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D5", "0") == null)
                    inforsList.Add(new ResultInfo("D5正確內容應為「0」", -10, "5-5-OK=D5=D5"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D6", "3080") == null)
                    inforsList.Add(new ResultInfo("D6正確內容應為「3080」", -10, "5-5-OK=D6=D6"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D7", "2740") == null)
                    inforsList.Add(new ResultInfo("D7正確內容應為「2740」", -10, "5-5-OK=D7=D7"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D8", "0") == null)
                    inforsList.Add(new ResultInfo("D8正確內容應為「0」", -10, "5-5-OK=D8=D8"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D9", "4100") == null)
                    inforsList.Add(new ResultInfo("D9正確內容應為「4100」", -10, "5-5-OK=D9=D9"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D10", "230") == null)
                    inforsList.Add(new ResultInfo("D10正確內容應為「230」", -10, "5-5-OK=D10=D10"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D11", "1670") == null)
                    inforsList.Add(new ResultInfo("D11正確內容應為「1670」", -10, "5-5-OK=D11=D11"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D12", "1830") == null)
                    inforsList.Add(new ResultInfo("D12正確內容應為「1830」", -10, "5-5-OK=D12=D12"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D13", "0") == null)
                    inforsList.Add(new ResultInfo("D13正確內容應為「0」", -10, "5-5-OK=D13=D13"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D14", "2890") == null)
                    inforsList.Add(new ResultInfo("D14正確內容應為「2890」", -10, "5-5-OK=D14=D14"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D15", "0") == null)
                    inforsList.Add(new ResultInfo("D15正確內容應為「0」", -10, "5-5-OK=D15=D15"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D16", "730") == null)
                    inforsList.Add(new ResultInfo("D16正確內容應為「730」", -10, "5-5-OK=D16=D16"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D17", "0") == null)
                    inforsList.Add(new ResultInfo("D17正確內容應為「0」", -10, "5-5-OK=D17=D17"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D18", "630") == null)
                    inforsList.Add(new ResultInfo("D18正確內容應為「630」", -10, "5-5-OK=D18=D18"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D19", "420") == null)
                    inforsList.Add(new ResultInfo("D19正確內容應為「420」", -10, "5-5-OK=D19=D19"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "D20", "0") == null)
                    inforsList.Add(new ResultInfo("D20正確內容應為「0」", -10, "5-5-OK=D20=D20"));
                // Column E holds the fourth-quarter quantities, the last of the four summed into
                // column F.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E2", "0") == null)
                    inforsList.Add(new ResultInfo("E2正確內容應為「0」", -10, "5-5-OK=E2=E2"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E3", "0") == null)
                    inforsList.Add(new ResultInfo("E3正確內容應為「0」", -10, "5-5-OK=E3=E3"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E4", "1630") == null)
                    inforsList.Add(new ResultInfo("E4正確內容應為「1630」", -10, "5-5-OK=E4=E4"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E5", "420") == null)
                    inforsList.Add(new ResultInfo("E5正確內容應為「420」", -10, "5-5-OK=E5=E5"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E6", "760") == null)
                    inforsList.Add(new ResultInfo("E6正確內容應為「760」", -10, "5-5-OK=E6=E6"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E7", "0") == null)
                    inforsList.Add(new ResultInfo("E7正確內容應為「0」", -10, "5-5-OK=E7=E7"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E8", "910") == null)
                    inforsList.Add(new ResultInfo("E8正確內容應為「910」", -10, "5-5-OK=E8=E8"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E9", "5320") == null)
                    inforsList.Add(new ResultInfo("E9正確內容應為「5320」", -10, "5-5-OK=E9=E9"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E10", "0") == null)
                    inforsList.Add(new ResultInfo("E10正確內容應為「0」", -10, "5-5-OK=E10=E10"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E11", "0") == null)
                    inforsList.Add(new ResultInfo("E11正確內容應為「0」", -10, "5-5-OK=E11=E11"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E12", "1830") == null)
                    inforsList.Add(new ResultInfo("E12正確內容應為「1830」", -10, "5-5-OK=E12=E12"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E13", "1670") == null)
                    inforsList.Add(new ResultInfo("E13正確內容應為「1670」", -10, "5-5-OK=E13=E13"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E14", "1370") == null)
                    inforsList.Add(new ResultInfo("E14正確內容應為「1370」", -10, "5-5-OK=E14=E14"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E15", "0") == null)
                    inforsList.Add(new ResultInfo("E15正確內容應為「0」", -10, "5-5-OK=E15=E15"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E16", "0") == null)
                    inforsList.Add(new ResultInfo("E16正確內容應為「0」", -10, "5-5-OK=E16=E16"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E17", "0") == null)
                    inforsList.Add(new ResultInfo("E17正確內容應為「0」", -10, "5-5-OK=E17=E17"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E18", "1240") == null)
                    inforsList.Add(new ResultInfo("E18正確內容應為「1240」", -10, "5-5-OK=E18=E18"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E19", "1540") == null)
                    inforsList.Add(new ResultInfo("E19正確內容應為「1540」", -10, "5-5-OK=E19=E19"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "E20", "1090") == null)
                    inforsList.Add(new ResultInfo("E20正確內容應為「1090」", -10, "5-5-OK=E20=E20"));
                // Column F is the mean of columns B to E in the same row. For row 2, (0 + 2410 +
                // 910 + 0) / 4 = 830, and for row 3, (0 + 3980 + 4560 + 0) / 4 = 2135.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F2", "830") == null)
                    inforsList.Add(new ResultInfo("F2正確內容應為「830」", -10, "5-5-OK=F2=F2"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F3", "2135") == null)
                    inforsList.Add(new ResultInfo("F3正確內容應為「2135」", -10, "5-5-OK=F3=F3"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F4", "1470") == null)
                    inforsList.Add(new ResultInfo("F4正確內容應為「1470」", -10, "5-5-OK=F4=F4"));
                // When the sum is not divisible by 4, the expected text carries one decimal. For
                // row 5, (2990 + 2280 + 0 + 420) / 4 = 5690 / 4 = 1422.5.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F5", "1422.5") == null)
                    inforsList.Add(new ResultInfo("F5正確內容應為「1422.5」", -10, "5-5-OK=F5=F5"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F6", "1272.5") == null)
                    inforsList.Add(new ResultInfo("F6正確內容應為「1272.5」", -10, "5-5-OK=F6=F6"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F7", "1377.5") == null)
                    inforsList.Add(new ResultInfo("F7正確內容應為「1377.5」", -10, "5-5-OK=F7=F7"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F8", "1675") == null)
                    inforsList.Add(new ResultInfo("F8正確內容應為「1675」", -10, "5-5-OK=F8=F8"));
                // Row 9 in the same way: (0 + 4410 + 4100 + 5320) / 4 = 13830 / 4 = 3457.5.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F9", "3457.5") == null)
                    inforsList.Add(new ResultInfo("F9正確內容應為「3457.5」", -10, "5-5-OK=F9=F9"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F10", "2180") == null)
                    inforsList.Add(new ResultInfo("F10正確內容應為「2180」", -10, "5-5-OK=F10=F10"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F11", "1070") == null)
                    inforsList.Add(new ResultInfo("F11正確內容應為「1070」", -10, "5-5-OK=F11=F11"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F12", "1697.5") == null)
                    inforsList.Add(new ResultInfo("F12正確內容應為「1697.5」", -10, "5-5-OK=F12=F12"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F13", "737.5") == null)
                    inforsList.Add(new ResultInfo("F13正確內容應為「737.5」", -10, "5-5-OK=F13=F13"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F14", "2432.5") == null)
                    inforsList.Add(new ResultInfo("F14正確內容應為「2432.5」", -10, "5-5-OK=F14=F14"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F15", "910") == null)
                    inforsList.Add(new ResultInfo("F15正確內容應為「910」", -10, "5-5-OK=F15=F15"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F16", "852.5") == null)
                    inforsList.Add(new ResultInfo("F16正確內容應為「852.5」", -10, "5-5-OK=F16=F16"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F17", "812.5") == null)
                    inforsList.Add(new ResultInfo("F17正確內容應為「812.5」", -10, "5-5-OK=F17=F17"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F18", "1570") == null)
                    inforsList.Add(new ResultInfo("F18正確內容應為「1570」", -10, "5-5-OK=F18=F18"));
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F19", "1460") == null)
                    inforsList.Add(new ResultInfo("F19正確內容應為「1460」", -10, "5-5-OK=F19=F19"));
                // Last cell check: F20 = (0 + 1810 + 0 + 1090) / 4 = 2900 / 4 = 725.
                if (TORSALIONodeHelper.SearchFieldContent(StartNode, "F20", "725") == null)
                    inforsList.Add(new ResultInfo("F20正確內容應為「725」", -10, "5-5-OK=F20=F20"));
                // Unlike the header check, this gathers the cell nodes named c from the whole
                // start node, so every row counts.
                List<TORSALIONode> colNodes = TORSALIONodeHelper.SearchNodesByName(StartNode, "c");
                // Same pruning as in the header check: cells without a value child are removed, so
                // only valued cells decide how far down the sheet reaches.
                for (int i = 0; i < colNodes.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(colNodes[i], "v") == null)
                    {
                        // RemoveAt shifts the rest of the list left by one, so the index is
                        // stepped back on the next line.
                        colNodes.RemoveAt(i);
                        // Keeps the element that moved into slot i from being skipped on the next
                        // pass.
                        i--;
                    }
                }
                // Starting at 1 leaves the extra-row check below inactive when no cell holds a
                // value.
                int maxColIndex = 1;
                // An empty list would make Last throw, so the row lookup runs only when at least
                // one valued cell remains.
                if (colNodes.Count > 0)
                {
                    // The parent of the last valued cell in the list order is taken as the bottom
                    // row of the sheet.
                    TORSALIONode rowNode = colNodes.Last().ParentNode;
                    // Reads the r attribute of that row as text; it is the row number that the
                    // following line parses.
                    string rowIndexStr = rowNode.attributes.Find(rowNode.ByAttrName("r")).value;
                    // One is added so the loop below can use an exclusive upper bound. If r is
                    // "23", the value becomes 24 and rows 21, 22 and 23 are checked.
                    // Convert.ToInt16 throws on text that is not a number or is above 32767.
                    maxColIndex = System.Convert.ToInt16(rowIndexStr) + 1;
                }

                // Rows 2 to 20 are the expected data, so a value above 21 means the last valued
                // row is 21 or below.
                if (maxColIndex > 21)
                {
                    // Runs over every row number from 21 up to and including the last valued row.
                    for (int i = 21; i < maxColIndex; i++)
                    {
                        // Tests only that a row node with that number exists. A missing row in the
                        // range adds no entry, while a row that exists but holds no value still
                        // costs 10.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", i + "") != null)
                        {
                            // The location names the whole extra row, for example
                            // 5-5-OK=22:22=Type.Missing for row 22.
                            inforsList.Add(new ResultInfo("多出了第" + i + "列", -10, "5-5-OK=" + i + ":" + i + "=Type.Missing"));
                        }
                    }
                }
            }
            else
                inforsList.Add(new ResultInfo("找不到【5-5-OK】之工作表（缺少120欄）", -1200, ""));

            // Cell mismatches come first, in the order A, B, C, D, E, F, followed by the extra-row
            // entries in ascending row order.
            return inforsList;
        }
    }
}
