/*
 * Checks whether particular cells in a parsed spreadsheet XML tree hold the formula the exercise
 * expects, and returns the matching node or null. The tree has cell elements named "c" whose "r"
 * attribute holds the cell reference, and formula elements named "f". Each SearchFunctionf01_N
 * method asks getFunctionNode or getFunctionLockNode for a candidate node. It returns a node named
 * "c" at once; otherwise it reads the parent cell's reference and compares the formula text with
 * the exact text required for that cell. The methods for rows 65 to 68 first accept a named-range
 * formula in columns E and F. SearchFunctionfixed does only that substring test for any cell, and
 * SearchNumformatId compares a cell's number format through the cellXfs list in styles.xml.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;

using System.Management;

using TORSALIO.Core;
using TORSALIO.Buffer;

using TORSALIO.SelleVan.Modules;

namespace TORSALIO.SelleVan.Modules
{
    public  partial  class CustomScript
    {
        #region <---規則EP00010---[EXCEL執行函式F08:EP01-1] ---> 
        /// <summary>
        /// AVERAGE(英文) 檢測
        /// </summary>
        public TORSALIONode SearchFunctionf01_1(TORSALIONode StartNode, string row, string function)
        {
            // The named-range shortcut runs only when a start node is given; a null StartNode
            // skips straight to the getFunctionNode path below.
            if (StartNode != null)
            {
                // Finds the "c" element whose "r" attribute equals the requested reference, e.g.
                // row "E65" selects the cell E65.
                TORSALIONode m_Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                // Only E65 and F65 accept the named-range forms "AVERAGE(英文)" and "AVERAGE(數學)".
                // For row "E65", a formula containing that text returns the cell here. A formula
                // written as "AVERAGE(E5:E64)" fails this test and is checked against the exact
                // text further down.
                if (row == "E65")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "AVERAGE(英文)") != null)
                    {
                        return m_Node;
                    }
                }
                else if (row == "F65")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "AVERAGE(數學)") != null)
                    {
                        return m_Node;
                    }
                }
            }

            // Reached when StartNode is null, when the row is not E65 or F65, or when the
            // named-range text was not found.
            TORSALIONode m_SearchFunctionNode = getFunctionNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                // A candidate named "c" is returned as a match without any comparison of its
                // formula text.
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    // Otherwise the candidate is treated as the formula child of a cell, and the
                    // reference comes from the parent's "r" attribute rather than from the row
                    // argument.
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    // Each summary cell in row 65 must average rows 5 to 64 of its own column. The
                    // match is an exact string comparison, so "average(D5:D64)" or
                    // "AVERAGE(D5:D65)" returns null.
                    switch (myAttribute.value)
                    {
                        case "D65":
                            if (m_SearchFunctionNode.value == "AVERAGE(D5:D64)")
                                return m_SearchFunctionNode;
                            break;
                        case "E65":
                            if (m_SearchFunctionNode.value == "AVERAGE(E5:E64)")
                                return m_SearchFunctionNode;
                            break;
                        case "F65":
                            if (m_SearchFunctionNode.value == "AVERAGE(F5:F64)")
                                return m_SearchFunctionNode;
                            break;
                        case "G65":
                            if (m_SearchFunctionNode.value == "AVERAGE(G5:G64)")
                                return m_SearchFunctionNode;
                            break;
                        case "H65":
                            if (m_SearchFunctionNode.value == "AVERAGE(H5:H64)")
                                return m_SearchFunctionNode;
                            break;
                        default:
                            break;
                    }
                }
            }
            // Null covers every failed case: no candidate, a reference outside D65 to H65, or
            // formula text that differs.
            return null;
        }
        #endregion
        /// <summary>
        /// MAX(英文) 檢測
        /// </summary>
        public TORSALIONode SearchFunctionf01_2(TORSALIONode StartNode, string row, string function)
        {
            if (StartNode != null)
            {
                TORSALIONode m_Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                // Same two-step check as the AVERAGE method, for row 66. Only E66 and F66 accept
                // the named-range MAX forms.
                if (row == "E66")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "MAX(英文)") != null)
                    {
                        return m_Node;
                    }
                }
                else if (row == "F66")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "MAX(數學)") != null)
                    {
                        return m_Node;
                    }
                }
            }

            TORSALIONode m_SearchFunctionNode = getFunctionNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    // D66 to H66 must each hold MAX over rows 5 to 64 of the same column. For
                    // example, cell G66 needs exactly "MAX(G5:G64)".
                    switch (myAttribute.value)
                    {
                        case "D66":
                            if (m_SearchFunctionNode.value == "MAX(D5:D64)")
                                return m_SearchFunctionNode;
                            break;
                        case "E66":
                            if (m_SearchFunctionNode.value == "MAX(E5:E64)")
                                return m_SearchFunctionNode;
                            break;
                        case "F66":
                            if (m_SearchFunctionNode.value == "MAX(F5:F64)")
                                return m_SearchFunctionNode;
                            break;
                        case "G66":
                            if (m_SearchFunctionNode.value == "MAX(G5:G64)")
                                return m_SearchFunctionNode;
                            break;
                        case "H66":
                            if (m_SearchFunctionNode.value == "MAX(H5:H64)")
                                return m_SearchFunctionNode;
                            break;
                        default:
                            break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// MIN(英文) 檢測
        /// </summary>
        public TORSALIONode SearchFunctionf01_3(TORSALIONode StartNode, string row, string function)
        {
            if (StartNode != null)
            {
                TORSALIONode m_Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                // Row 67 is checked for MIN the same way. E67 and F67 also accept the named-range
                // forms.
                if (row == "E67")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "MIN(英文)") != null)
                    {
                        return m_Node;
                    }
                }
                else if (row == "F67")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "MIN(數學)") != null)
                    {
                        return m_Node;
                    }
                }
            }

            TORSALIONode m_SearchFunctionNode = getFunctionNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    switch (myAttribute.value)
                    {
                        case "D67":
                            if (m_SearchFunctionNode.value == "MIN(D5:D64)")
                                return m_SearchFunctionNode;
                            break;
                        case "E67":
                            if (m_SearchFunctionNode.value == "MIN(E5:E64)")
                                return m_SearchFunctionNode;
                            break;
                        case "F67":
                            if (m_SearchFunctionNode.value == "MIN(F5:F64)")
                                return m_SearchFunctionNode;
                            break;
                        case "G67":
                            if (m_SearchFunctionNode.value == "MIN(G5:G64)")
                                return m_SearchFunctionNode;
                            break;
                        case "H67":
                            if (m_SearchFunctionNode.value == "MIN(H5:H64)")
                                return m_SearchFunctionNode;
                            break;
                        default:
                            break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// COUNTIF(英文,"<60") 檢測
        /// </summary>
        public TORSALIONode SearchFunctionf01_4(TORSALIONode StartNode, string row, string function)
        {
            if (StartNode != null)
            {
                TORSALIONode m_Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                // Row 68 counts failing scores. The named-range text includes the quoted
                // criterion, written here with escaped quotes as COUNTIF(英文,"<60").
                if (row == "E68")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "COUNTIF(英文,\"<60\")") != null)
                    {
                        return m_Node;
                    }
                }
                else if (row == "F68")
                {
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", "COUNTIF(數學,\"<60\")") != null)
                    {
                        return m_Node;
                    }
                }
            }

            TORSALIONode m_SearchFunctionNode = getFunctionNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    switch (myAttribute.value)
                    {
                        case "D68":
                            // The criterion must match character for character. For D68 the stored
                            // formula must be COUNTIF(D5:D64,"<60"), and a space after the comma
                            // fails.
                            if (m_SearchFunctionNode.value == "COUNTIF(D5:D64,\"<60\")")
                                return m_SearchFunctionNode;
                            break;
                        case "E68":
                            if (m_SearchFunctionNode.value == "COUNTIF(E5:E64,\"<60\")")
                                return m_SearchFunctionNode;
                            break;
                        case "F68":
                            if (m_SearchFunctionNode.value == "COUNTIF(F5:F64,\"<60\")")
                                return m_SearchFunctionNode;
                            break;
                        case "G68":
                            if (m_SearchFunctionNode.value == "COUNTIF(G5:G64,\"<60\")")
                                return m_SearchFunctionNode;
                            break;
                        case "H68":
                            if (m_SearchFunctionNode.value == "COUNTIF(H5:H64,\"<60\")")
                                return m_SearchFunctionNode;
                            break;
                        default:
                            break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// SUM(D3:H3) 檢測
        /// </summary>
        /// <remarks>
        /// 檢查資訊：
        /// SUM(D5:H5) ~ SUM(D64:H64)
        /// </remarks>
        public TORSALIONode SearchFunctionf01_5(TORSALIONode StartNode, string row, string function)
        {
            // This check has no named-range path. Only the text from getFunctionNode is compared.
            TORSALIONode m_SearchFunctionNode = getFunctionNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    // Tries each data row from 5 to 64 and stops at the first index whose
                    // total-column reference matches. References outside I5 to I64 fall through to
                    // null.
                    for (int i = 5; i <= 64; i++)
                    {
                        // Row by row, cell I12 must contain exactly "SUM(D12:H12)", which totals
                        // columns D to H of the same row.
                        if (myAttribute.value == ("I" + i))
                            if (m_SearchFunctionNode.value == ("SUM(D" + i + ":H" + i + ")"))
                                return m_SearchFunctionNode;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// RANK.EQ(I3,$I$5:$I$64,0) 檢測
        /// </summary>
        /// <remarks>
        /// 檢查資訊：
        /// RANK.EQ(I5,$I$5:$I$64,0) ~ RANK.EQ(I64,$I$5:$I$64,0)
        /// </remarks>
        public TORSALIONode SearchFunctionf01_6(TORSALIONode StartNode, string row, string function)
        {
            // Uses getFunctionLockNode, whose candidate is expected to carry the "$" absolute
            // markers checked below.
            TORSALIONode m_SearchFunctionNode = getFunctionLockNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    // The rank column is J. The row index i links the ranked value I{i} to its own
                    // cell J{i}.
                    for (int i = 5; i <= 64; i++)
                    {
                        if (myAttribute.value == ("J" + i))
                        {
                            // A formula with no "$" anywhere ends the whole search with null. One
                            // "$" anywhere in the text is enough to pass this test.
                            if (!m_SearchFunctionNode.value.ToUpper().Contains("$"))
                            {
                                return null;
                            }
                            // In the file format, Excel stores newer functions such as RANK.EQ
                            // with the "_xlfn." prefix. It is removed so the text compares as it
                            // appears to the user.
                            string ef = m_SearchFunctionNode.value.Replace("_xlfn.", "");
                            // After every "$" is removed, the formula must rank I{i} over I5:I64.
                            // For J7, "_xlfn.RANK.EQ(I7,$I$5:$I$64)" becomes "RANK.EQ(I7,I5:I64)"
                            // and matches.
                            if (ef.Replace("$", "") == ("RANK.EQ(I" + i + ",I5:I64)"))
                                return m_SearchFunctionNode;
                            // The form that gives the order argument 0 explicitly is also
                            // accepted. For example, "RANK.EQ(I7,$I$5:$I$64,0)" reduces to
                            // "RANK.EQ(I7,I5:I64,0)".
                            if (ef.Replace("$", "") == ("RANK.EQ(I" + i.ToString() + ",I5:I64,0)"))
                                return m_SearchFunctionNode;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// IF(I3<250,"留級","") 檢測
        /// </summary>
        /// <remarks>
        /// 檢查資訊：
        /// IF(I5<250,"留級","") ~ IF(I64<250,"留級","")
        /// </remarks>
        public TORSALIONode SearchFunctionf01_7(TORSALIONode StartNode, string row, string function)
        {
            // Like the SUM check, this method has no named-range path and does not look for "$"
            // markers.
            TORSALIONode m_SearchFunctionNode = getFunctionNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    for (int i = 5; i <= 64; i++)
                    {
                        // Column K flags a row when its total is under 250. K20 must read exactly
                        // IF(I20<250,"留級",""), with the empty string as the false result.
                        if (myAttribute.value == ("K" + i))
                            if (m_SearchFunctionNode.value == ("IF(I" + i + "<250,\"留級\",\"\")"))
                                return m_SearchFunctionNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// B4/$B$1 檢測
        /// </summary>
        /// <remarks>
        /// 檢查資訊：
        /// B4/$B$1 ~ B8/$B$1
        /// </remarks>
        public TORSALIONode SearchFunctionf01_9(TORSALIONode StartNode, string row, string function)
        {
            // Checks the share column C4 to C8. Each cell must divide its own B value by B1, with
            // B1 held fixed by "$".
            TORSALIONode m_SearchFunctionNode = getFunctionLockNode(StartNode, row, function);
            if (m_SearchFunctionNode != null)
            {
                if (m_SearchFunctionNode.name == "c")
                {
                    return m_SearchFunctionNode;
                }
                else
                {
                    TORSALIOAttribute myAttribute = m_SearchFunctionNode.ParentNode.attributes.Find(m_SearchFunctionNode.ParentNode.ByAttrName("r"));
                    // Only the five rows 4 to 8 are valid. Any other reference returns null.
                    for (int i = 4; i <= 8; i++)
                    {
                        if (myAttribute.value == ("C" + i))
                        {
                            // Text containing "/B1", with no lock on the divisor, ends the search
                            // with null.
                            if (m_SearchFunctionNode.value.ToUpper().Contains("/B1"))
                            {
                                return null;
                            }
                            // Locking only the column, as in "/$B1", is also rejected.
                            if (m_SearchFunctionNode.value.ToUpper().Contains("/$B1"))
                            {
                                return null;
                            }
                            // With "$" removed, the text must equal "B{i}/B1". For C5, "B5/$B$1"
                            // becomes "B5/B1" and matches. "B5/B$1" also passes, because the two
                            // tests above do not look for a row-only lock.
                            if (m_SearchFunctionNode.value.Replace("$", "") == ("B" + i + "/B1"))
                                return m_SearchFunctionNode;
                        }
                    }
                }
            }
            return null;
        }
        #region SearchFunctionfixed
        //沒有迴圈NODE
        public TORSALIONode SearchFunctionfixed(TORSALIONode StartNode, string row, string function)
        {

            // Generic check for a cell that needs no row loop. A null StartNode or a missing cell
            // gives null.
            if (StartNode != null)
            {
                TORSALIONode m_Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                if (m_Node != null)
                {
                    // The function argument is passed as the text to look for in the cell's "f"
                    // node. The method returns the cell element, not the formula node.
                    if (TORSALIONodeHelper.SearchNodeByValueContains(m_Node, "f", function) != null)
                    {
                        return m_Node;
                    }
                }
            }
            return null;
        }
        #endregion
        public TORSALIONode SearchNumformatId(TORSALIONode StartNode, string row, string NumformatId)
        {
            // Compares a cell's number format with NumformatId by following the cell's style index
            // into styles.xml.
            if (StartNode != null)
            {
                TORSALIONode m_Node = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
                if (m_Node != null)
                {
                    // The "s" attribute holds the cell's style index. A cell without it has no
                    // explicit style, and the method returns null.
                    TORSALIOAttribute myAttribute = m_Node.attributes.Find(m_Node.ByAttrName("s"));
                    if (myAttribute != null)
                    {
                        string Id = myAttribute.value;
                        // Takes the cellXfs collection from the styles part. Its children are the
                        // xf records that the "s" values index.
                        TORSALIONode m_NodeXfsNode = TORSALIONodeHelper.getNode("xl\\styles.xml", "cellXfs");
                        if (m_NodeXfsNode != null)
                        {
                            // The index counts from zero, so s="3" selects the fourth xf record.
                            // Convert.ToInt16 throws on text that is not a number or is over
                            // 32767, and the index must lie within the child count.
                            TORSALIONode m_Node2 = m_NodeXfsNode.subnodes[Convert.ToInt16(Id)];
                            if (m_Node2 != null)
                            {
                                TORSALIOAttribute myAttribute2 = m_Node2.attributes.Find(m_Node2.ByAttrName("numFmtId"));
                                // The numFmtId values are compared as strings. With NumformatId
                                // "10" and an xf whose numFmtId is "10", the xf node is returned
                                // rather than the cell.
                                if (myAttribute2.value == NumformatId)
                                {
                                    return m_Node2;
                                }
                                else {
                                    return null;
                                }
                            }
                        }
                    }
                }
            }
            // Reached when StartNode is null, the cell is missing, the cell has no "s" attribute,
            // or cellXfs is not found.
            return null;
        }

    }
}
