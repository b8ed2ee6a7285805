/*
 * Checks cells of a worksheet's XML tree against an expected border style or an expected formula,
 * and returns the matched node or null. SearchTableBorderStyle follows the cell's s attribute into
 * the cellXfs list of xl\\styles.xml. It then follows that entry's borderId into the borders list
 * and compares all four sides. Each SearchFunctionf05 method gets a node from getFunctionLockNode
 * or getFunctionNode and returns it as is if it is named c. Otherwise it treats the node's value
 * as formula text and its parent's r attribute as the cell address, and accepts only a fixed
 * column and row range and a fixed set of texts.
 */
using System;
using System.Linq;
using TORSALIO.Core;
namespace TORSALIO.SelleVan.Modules
{
public partial class CustomScript
    {
    #region f05
    /// <summary>
    /// Returns the borders entry only when all four sides match. An empty side argument means that
    /// side's element must carry no attributes, and any other value must equal that side's style
    /// attribute.
    /// </summary>
    public TORSALIONode SearchTableBorderStyle(TORSALIONode StartNode, string row, string borderLeft, string borderRight, string borderTop, string borderBottom)
    {
        if (StartNode == null) return null;
        // row is compared with the r attribute of c elements, which in SpreadsheetML holds a cell
        // address such as B3.
        TORSALIONode rNode = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);
        if (rNode == null) return null;
        TORSALIOAttribute s = rNode.attributes.Find(rNode.ByAttrName("s"));
        if (s == null) return null;
        string nodeIndex = s.value;
        TORSALIONode node1 = TORSALIONodeHelper.getNode("xl\\styles.xml", "cellXfs");
        if (node1 == null) return null;
        // The s value indexes cellXfs, so s="3" selects the fourth xf element; that element's
        // borderId picks an entry of borders the same way. Convert.ToInt16 caps both at 32767.
        TORSALIONode node2 = node1.subnodes[Convert.ToInt16(nodeIndex)];
        TORSALIOAttribute borderId = node2.attributes.Find(node2.ByAttrName("borderId"));
        TORSALIONode node3 = TORSALIONodeHelper.getNode("xl\\styles.xml", "borders");
        if (node3 == null) return null;
        TORSALIONode node4 = node3.subnodes[Convert.ToInt16(borderId.value)];
        if (node4 == null) return null;
        // counter gains one for each side that matches, and only a total of 4 counts as a match.
        int counter = 0;
        //left
        if (borderLeft == "")
        {
            // The empty case reads sides by position, taking subnodes 0 to 3 as left, right, top
            // and bottom.
            if (node4.subnodes[0].attributes.Count == 0)
                counter ++;
        }
        else
        {
            // A non-empty side is looked up by the element name left and its style value rather
            // than by position.
            if (TORSALIONodeHelper.SearchNodeByAttrVal(node4, "left", "style", borderLeft) != null)
                counter ++;
        }
        //right
        if (borderRight == "")
        {
            if (node4.subnodes[1].attributes.Count == 0)
                counter ++;
        }
        else
        {
            if (TORSALIONodeHelper.SearchNodeByAttrVal(node4, "right", "style", borderRight) != null)
                counter ++;
        }
        //top
        if (borderTop == "")
        {
            if (node4.subnodes[2].attributes.Count == 0)
                counter ++;
        }
        else
        {
            if (TORSALIONodeHelper.SearchNodeByAttrVal(node4, "top", "style", borderTop) != null)
                counter ++;
        }
        //bottom
        if (borderBottom == "")
        {
            if (node4.subnodes[3].attributes.Count == 0)
                counter ++;
        }
        else
        {
            if (TORSALIONodeHelper.SearchNodeByAttrVal(node4, "bottom", "style", borderBottom) != null)
                counter++;
        }
        // Example: borderLeft "thin" with the other three empty scores 1 for a left element styled
        // thin. It scores 1 more for each attribute-less right, top and bottom, giving 4 and
        // returning the border element.
        if (counter == 4)
            return node4;
        else
            return null;
    }
    #endregion f05
    #region f05
    /// <summary>
    /// Accepts, for cells C2 to C5 only, an AVERAGEIFS formula that has at least one $. Once $ is
    /// removed, it must match one of four texts: the two criteria pairs in either order, with the
    /// first criterion given as A2 or as the literal "JAPAN".
    /// </summary>
    public TORSALIONode SearchFunctionf05_8(TORSALIONode StartNode, string row, string function)
    {
        TORSALIONode functionNode = getFunctionLockNode(StartNode, row, function);
        if (functionNode != null)
        {
            if (functionNode.name == "c")
            {
                return functionNode;
            }
            else
            {
                // A node not named c is taken as the formula, and its parent holds the cell
                // address in r.
                TORSALIOAttribute r = functionNode.ParentNode.attributes.Find(functionNode.ParentNode.ByAttrName("r"));
                for (int i = 2; i <= 5; i++)
                {
                    if (r.value == "C" + i)
                    {
                        // The formula must contain a $ somewhere. After that every $ is removed
                        // before comparing, so A$2, $A$2 and $A2 all pass equally.
                        if (!functionNode.value.ToUpper().Contains("$")) return null;
                        // Excel stores the _xlfn. prefix before newer functions, so it is stripped
                        // to compare against the plain name.
                        string fun = functionNode.value.Replace("_xlfn.", "");
                        // For i = 4 the first accepted text is AVERAGEIFS(應收,產地,A2,經銷商,B4); the B
                        // reference follows the cell's own row.
                        if (fun.Replace("$", "") == "AVERAGEIFS(應收,產地,A2,經銷商,B" + i + ")")
                            return functionNode;
                        if (fun.Replace("$", "") == "AVERAGEIFS(應收,產地,\"JAPAN\",經銷商,B" + i + ")")
                            return functionNode;
                        if (fun.Replace("$", "") == "AVERAGEIFS(應收,經銷商,B" + i + ",產地,A2)")
                            return functionNode;
                        if (fun.Replace("$", "") == "AVERAGEIFS(應收,經銷商,B" + i + ",產地,\"JAPAN\")")
                            return functionNode;
                    }
                }
            }
        }
        return null;
    }
    #endregion f05
    #region f05
    /// <summary>
    /// Accepts, for C2 to C5, a RANK.EQ of the cell's own B row over B2:B5, with or without an
    /// explicit 0 order argument, provided the formula has a $.
    /// </summary>
    public TORSALIONode SearchFunctionf05_7(TORSALIONode StartNode, string row, string function)
    {
        TORSALIONode functionNode = getFunctionLockNode(StartNode, row, function);
        if (functionNode != null)
        {
            if (functionNode.name == "c")
            {
                return functionNode;
            }
            else
            {
                TORSALIOAttribute r = functionNode.ParentNode.attributes.Find(functionNode.ParentNode.ByAttrName("r"));
                for (int i = 2; i <= 5; i++)
                {
                    if (r.value == "C" + i)
                    {
                        if (!functionNode.value.ToUpper().Contains("$")) return null;
                        string fun = functionNode.value.Replace("_xlfn.", "");
                        // Example: in C3, RANK.EQ($B3,$B$2:$B$5) becomes RANK.EQ(B3,B2:B5) and
                        // matches.
                        if (fun.Replace("$", "") == "RANK.EQ(B" + i + ",B2:B5)")
                            return functionNode;
                        if (fun.Replace("$", "") == "RANK.EQ(B" + i + ",B2:B5,0)")
                            return functionNode;
                    }
                }
            }
        }
        return null;
    }
    #endregion f05
    #region f05
    /// <summary>
    /// Uses getFunctionNode and accepts, for B2 to B5, only the exact text
    /// SUMIF(經銷商,A&lt;i&gt;,數量).
    /// </summary>
    public TORSALIONode SearchFunctionf05_6(TORSALIONode StartNode, string row, string function)
    {
        TORSALIONode functionNode = getFunctionNode(StartNode, row, function);
        if (functionNode != null)
        {
            if (functionNode.name == "c")
            {
                return functionNode;
            }
            else
            {
                TORSALIOAttribute r = functionNode.ParentNode.attributes.Find(functionNode.ParentNode.ByAttrName("r"));
                for (int i = 2; i <= 5; i++)
                {
                    if (r.value == "B" + i)
                    {
                        // Nothing is stripped here, so a $ or an _xlfn. prefix makes the
                        // comparison fail.
                        if (functionNode.value == "SUMIF(經銷商,A" + i + ",數量)")
                            return functionNode;
                    }
                }
            }
        }
        return null;
    }
    #endregion f05
    #region f05
    /// <summary>
    /// For H3 to H62 the formula must read exactly IF(G&lt;i&gt;&gt;2000,"暢銷",""), so H7 needs
    /// IF(G7&gt;2000,...).
    /// </summary>
    public TORSALIONode SearchFunctionf05_3(TORSALIONode StartNode, string row, string function)
    {
        TORSALIONode functionNode = getFunctionNode(StartNode, row, function);
        if (functionNode != null)
        {
            if (functionNode.name == "c")
            {
                return functionNode;
            }
            else
            {
                TORSALIOAttribute r = functionNode.ParentNode.attributes.Find(functionNode.ParentNode.ByAttrName("r"));
                for (int i = 3; i <= 62; i++)
                {
                    if (r.value == "H" + i)
                    {
                        if (functionNode.value == "IF(G" + i + ">2000,\"暢銷\",\"\")")
                            return functionNode;
                    }
                }
            }
        }
        return null;
    }
    #endregion f05
    #region f05
    /// <summary>
    /// For G3 to G62 the formula must multiply F of the same row by (1+G2), with the row 2
    /// reference locked.
    /// </summary>
    public TORSALIONode SearchFunctionf05_2(TORSALIONode StartNode, string row, string function)
    {
        TORSALIONode functionNode = getFunctionLockNode(StartNode, row, function);
        if (functionNode != null)
        {
            if (functionNode.name == "c")
            {
                return functionNode;
            }
            else
            {
                TORSALIOAttribute r = functionNode.ParentNode.attributes.Find(functionNode.ParentNode.ByAttrName("r"));
                for (int i = 3; i <= 62; i++)
                {
                    if (r.value == "G" + i)
                    {
                        // These two checks reject G2 and $G2 before $ is removed, so only G$2 and
                        // $G$2 reach the final comparison. In G10, F10*(1+$G$2) passes while
                        // F10*(1+$G2) is rejected.
                        if (functionNode.value.ToUpper().Contains("+G2")) return null;
                        if (functionNode.value.ToUpper().Contains("+$G2")) return null;
                        if (functionNode.value.Replace("$", "") == "F" + i + "*(1+G2)")
                            return functionNode;
                    }
                }
            }
        }
        return null;
    }
    #endregion f05
    #region f05
    /// <summary>
    /// For F3 to F62 only the exact text D&lt;i&gt;*E&lt;i&gt; matches, such as D5*E5 in F5.
    /// </summary>
    public TORSALIONode SearchFunctionf05_1(TORSALIONode StartNode, string row, string function)
    {
        TORSALIONode functionNode = getFunctionNode(StartNode, row, function);
        if (functionNode != null)
        {
            if (functionNode.name == "c")
            {
                return functionNode;
            }
            else
            {
                TORSALIOAttribute r = functionNode.ParentNode.attributes.Find(functionNode.ParentNode.ByAttrName("r"));
                for (int i = 3; i <= 62; i++)
                {
                    if (r.value == "F" + i)
                    {
                        if (functionNode.value == "D" + i + "*E" + i)
                            return functionNode;
                    }
                }
            }
        }
        return null;
    }
    #endregion f05

    #region 進大門
    #endregion 進大門
    }
}
