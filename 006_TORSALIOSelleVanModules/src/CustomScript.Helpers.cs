/*
 * Helper methods that inspect a Word document unpacked into WordprocessingML parts under the
 * module temp folder, in a subfolder named by DataCryptor.getMD5(DocFileName). getNode parses one
 * part, such as a footer or styles.xml, into a TORSALIONode tree. The Search* methods walk such a
 * tree depth-first by element name, text, attribute, parent or sibling links. CheckFont,
 * CheckDocumentSetting, CheckMargin and SearchParagraph build on these walks to test run sizes and
 * fonts, section settings and margins, and to locate a paragraph with the run range holding a
 * text. getParagraphNum and getTableNum turn a node into a position string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using TORSALIO.Buffer;
using TORSALIO.Security;
using System.Xml;
using System.Xml.Resolvers;

using System.Windows.Forms;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>高级测试自定义测试文件应用程序的脚本文件
    /// <para>负责执行自定义脚本文件的相关识别操作脚本</para>  
    /// </summary>
    public partial class CustomScript
    {

        /// <summary>SearchFooterNode识别页脚节点的文本内容
        /// </summary>
        ///<param name="NodeName">从文档结构中查找页脚内容名字</param>
        /// <returns>指定名字的word文档内容</returns>
        private TORSALIONode SearchFooterNode(string NodeName)
        {
            // The footer parts sit in the word subfolder of the unpacked document, so the path
            // ends with a separator to which GetFiles adds the footer*.* pattern.
            string sFilePath = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\word\\";
            // Each footer part of the document is a separate file, for example footer1.xml and
            // footer2.xml. Directory.GetFiles does not guarantee any order, so which footer is
            // searched first depends on the file system.
            string[] strs = Directory.GetFiles(sFilePath, "footer*.*");
            List<TORSALIONode> list = new List<TORSALIONode>();

            for (int i = 0; i < strs.Length; i++)
            {
                // Each footer file is parsed with w:ftr as the root name handed to getNode. A
                // missing file gives an empty node rather than null.
                TORSALIONode node = getNode(strs.GetValue(i).ToString(), "w:ftr");
                List<TORSALIONode> rtnNodeList = SearchNodesByName(node, NodeName);

                for (int i2 = 0; i2 < rtnNodeList.Count; i2++)
                {
                    // The inner loop returns on its first pass, so the result is the first node
                    // named NodeName in the first footer that contains one. Later footers are not
                    // searched.
                    return rtnNodeList[i2];
                }
            }

            // Reached only when no footer file exists or none contains a node named NodeName.
            return null;
        }

        /// <summary>SearchParagraph识别段落内容
        /// </summary>
        /// <param name="node">从文档结构中查找段落对应内容的节点</param>
        /// <param name="text">要查找的节点所包含的字符串</param>
        /// <returns> 返回从文档结构中查找的匹配相应字符串的节点内容</returns>
        private TORSALIONode SearchParagraph(TORSALIONode node, params string[] text)
        {
            // Collects every w:p below node in document order. A paragraph nested inside another
            // matched w:p is not collected separately.
            List<TORSALIONode> lNode = SearchNodesByName(node, "w:p");
            for (int i = 0; i < lNode.Count; i++)
            {
                // The paragraph text is the concatenation of all its w:t values with no separator,
                // so a search string may span several runs.
                string ab = getNodeText(lNode[i]);
                for (int i2 = 0; i2 < text.Length; i2++)
                {
                    // The match is on substring, and any one of the given strings is enough. For
                    // example, with text "abc" and "xyz", the first paragraph containing either
                    // string is returned. Paragraph order decides the winner, not argument order.
                    if (ab.Contains(text.GetValue(i2).ToString())) return lNode[i];
                }
            }
            // Null when node has no paragraph containing any of the strings, or when text is
            // empty.
            return null;
        }

        /// <summary>CheckFont帮助函数验证应用字体是否正确
        /// </summary>
        /// <param name="paramNode">要检查的节点</param>
        /// <param name="ce">要检查的节点属性名字</param>
        /// <param name="fontName">要检查的节点属性值/param>
        /// <param name="fontSize">配置的字体大小</param>
        /// <returns>匹配结果（是否正确），如果返回为false就说名字段检查中出错</returns>
        private bool CheckFont(TORSALIONode paramNode, string ce, string fontName, int fontSize)
        {
            // Both overloads of CheckFont read styles.xml from the same unpacked document folder
            // that SearchFooterNode uses.
            string path = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);

            TORSALIONode styles = getNode(path + "\\word\\styles.xml", "w:styles");
            if (styles == null) return false;

            // Looks for a paragraph style reference anywhere below paramNode. Only the first
            // w:pStyle found depth-first is used, and its w:val names the style to look up in
            // styles.xml.
            TORSALIOAttribute attr = SearchAttrByAttrName(paramNode, "w:pStyle", "w:val");

            if (attr == null)
            {
                // Without a style reference, a paragraph with no w:t text has nothing to check, so
                // the branch falls through to return true at the end.
                if (SearchNodeByName(paramNode, "w:t") != null)
                {
                    // Only the first w:rPr found depth-first is examined for size, so a later run
                    // with a different w:sz does not affect the result.
                    TORSALIONode rpr = SearchNodeByName(paramNode, "w:rPr");

                    if (rpr != null)
                    {
                        // OOXML stores w:sz in half-points, hence the doubling. For example,
                        // fontSize 12 searches for w:val "24", and fontSize 10.5 cannot be
                        // expressed because fontSize is an int.
                        TORSALIONode sznode = SearchNodeByAttrVal(rpr, "w:sz", "w:val", (fontSize * 2).ToString());

                        // Records whether the run properties set any size at all. This separates a
                        // wrong size, which fails, from an absent size, which passes only for 12
                        // or -1.
                        TORSALIOAttribute szAttr = SearchAttrByAttrName(rpr, "w:sz", "w:val");

                        bool szAttrIsNull = false;

                        if (szAttr == null)
                        {
                            szAttrIsNull = true;
                        }

                        // 如果找不到相应字体大小的节点
                        if (sznode == null && !szAttrIsNull && fontSize != -1)
                        {
                            return false;
                        }

                        // 如果字体为12并且接点sz没有设置默认字体
                        if (szAttrIsNull && fontSize != 12  && fontSize != -1)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // A paragraph with text but no w:rPr fails, even when only the font was
                        // meant to be checked.
                        return false;
                    }

                    // The value NOFONT asks for the size check alone, so the font comparison below
                    // is skipped.
                    if (fontName == "NOFONT") return true;

                    // Fonts are read from every w:rFonts below paramNode, not from the style. ce
                    // names the attribute to compare, such as w:ascii or w:eastAsia in OOXML,
                    // matched without regard to case.
                    List<TORSALIONode> lstFont = SearchNodesByName(paramNode, "w:rFonts");

                    bool isFindFont = false;

                    // Every w:rFonts carrying ce must match, and having none fails.
                    for (int i = 0; i < lstFont.Count; i++)
                    {
                        for (int i2 = 0; i2 < lstFont[i].attributes.Count; i2++)
                        {
                            if (ce.ToLower() == lstFont[i].attributes[i2].name.ToLower())
                            {
                                isFindFont = true;

                                // A font name holding '&' lists alternatives. For example,
                                // "SimSun&Arial" accepts an attribute value equal to either SimSun
                                // or Arial.
                                if(fontName.Contains("&"))
                                {
                                    string[] strFonts = fontName.Split('&');

                                    bool isFind =false;

                                    for(int index = 0; index <strFonts.Length; index++)
                                    {                                        
                                        string strFont = strFonts.GetValue(index).ToString();

                                        if (lstFont[i].attributes[i2].value == strFont)
                                        {
                                            isFind =true;
                                            break;
                                        }
                                    }               
                                    
                                    if (!isFind) return false;
                                }
                                else{

                                    // Font values are compared exactly and with case, unlike the
                                    // attribute name.
                                    if (lstFont[i].attributes[i2].value != fontName) return false;
                                }
                            }
                        }
                    }

                    if (!isFindFont)
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    return true;
                }
            }

            // The style is found by w:styleId, compared without regard to case. A missing style
            // gives null, which skips the size test below.
            TORSALIONode styleItem = SearchNodeByAttrVal(styles, "w:style", "w:styleId", attr.value);

           // fontSize 0 and -1 both skip the size test, so only the fonts are compared on this
           // path.
           if (fontSize != 0 && styleItem != null && fontSize != -1)
            {                
                // A size found anywhere inside the style entry counts, whether in its paragraph or
                // run properties. szCsNode is computed the same way but takes no part in the
                // result.
                TORSALIONode snsz = SearchNodeByAttrVal(styleItem, "w:sz", "w:val", (fontSize * 2).ToString());
                TORSALIONode szCsNode = SearchNodeByAttrVal(styleItem, "w:szCs", "w:val", (fontSize * 2).ToString());
                if (snsz == null && fontSize != 12)
                {                    
                    // When the style does not carry the size and fontSize is not 12, the
                    // paragraph's own first w:rPr is consulted instead.
                    TORSALIONode rpr = SearchNodeByName(paramNode, "w:rPr");

                    if (rpr != null)
                    {
                        snsz = SearchNodeByAttrVal(rpr, "w:sz", "w:val", (fontSize * 2).ToString());
                        if (snsz == null && fontSize != 12)   return false;

                        // A size confirmed through the paragraph's run properties returns true at
                        // once, so the font comparison below is not reached on this path.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            if (fontName == "NOFONT") return true;

            // Reached when the style already carries the size, when fontSize is 12, 0 or -1, or
            // when the style was not found. The fonts are then taken from the paragraph's
            // w:rFonts, so fonts defined only in the style are not seen.
            List<TORSALIONode> lstFonts = SearchNodesByName(paramNode, "w:rFonts");

            bool isFindFonts = false;

            for (int i = 0; i < lstFonts.Count; i++)
            {
                for (int i2 = 0; i2 < lstFonts[i].attributes.Count; i2++)
                {
                    if (ce.ToLower() == lstFonts[i].attributes[i2].name.ToLower())
                    {
                        isFindFonts = true;

                        if(fontName.Contains("&"))
                        {
                            string[] strFonts = fontName.Split('&');

                            bool isFind =false;

                            for(int index = 0; index <strFonts.Length; index++)
                            {                                        
                                string strFont = strFonts.GetValue(index).ToString();

                                if (lstFonts[i].attributes[i2].value == strFont)
                                {
                                    isFind =true;
                                    break;
                                }
                            }               
                            
                            if (!isFind) return false;
                        }
                        else{

                            if (lstFonts[i].attributes[i2].value != fontName) return false;
                        }
                    }
                }
            }

            if (!isFindFonts)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same check as the node overload, applied to the paragraph held in psd.ParaNode, with
        /// small differences. When no w:sz exists only fontSize 12 passes, -1 included. No NOFONT
        /// value skips the font test. A missing style fails.
        /// </summary>
        private bool CheckFont(ParaSourceData psd, string ce, string fontName, int fontSize)
        {
            string path = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);

            TORSALIONode styles = getNode(path + "\\word\\styles.xml", "w:styles");
            if (styles == null) return false;

            // The style reference is searched below the paragraph node itself, so a w:pStyle in
            // any nested paragraph, such as one inside a text box, can be picked up.
            TORSALIOAttribute attr = SearchAttrByAttrName(psd.ParaNode, "w:pStyle", "w:val");
            if (attr == null)
            {
                if (SearchNodeByName(psd.ParaNode, "w:t") != null)
                {
                    TORSALIONode rpr = SearchNodeByName(psd.ParaNode, "w:rPr");

                    if (rpr != null)
                    {
                        TORSALIONode sznode = SearchNodeByAttrVal(rpr, "w:sz", "w:val", (fontSize * 2).ToString());

                        TORSALIOAttribute szAttr = SearchAttrByAttrName(rpr, "w:sz", "w:val");

                        bool szAttrIsNull = false;

                        if (szAttr == null)
                        {
                            szAttrIsNull = true;
                        }

                        // 如果一段都没找到
                        if (sznode == null && !szAttrIsNull  && fontSize != -1)
                        {
                            return false;
                        }

                        // 如果字体为12并且接点sz没有设置默认字体
                        if (szAttrIsNull && fontSize != 12)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    // Unlike the node overload, there is no NOFONT exit here, so the font
                    // attribute named by ce must always be present and match.
                    List<TORSALIONode> lstFont = SearchNodesByName(psd.ParaNode, "w:rFonts");

                    bool isFindFont = false;

                    for (int i = 0; i < lstFont.Count; i++)
                    {
                        for (int i2 = 0; i2 < lstFont[i].attributes.Count; i2++)
                        {
                            if (ce.ToLower() == lstFont[i].attributes[i2].name.ToLower())
                            {
                                isFindFont = true;
                                
                                if(fontName.Contains("&"))
                                {
                                    string[] strFonts = fontName.Split('&');

                                    bool isFind =false;
                                    for(int index = 0; index <strFonts.Length; index++)
                                    {                                        
                                        string strFont = strFonts.GetValue(index).ToString();

                                        if (lstFont[i].attributes[i2].value == strFont)
                                        { 
                                            isFind =true;
                                            break;
                                        }
                                    }               
                                    
                                    if (!isFind) return false;
                                }
                                else{

                                    if (lstFont[i].attributes[i2].value != fontName) return false;
                                }
                            }
                        }
                    }

                    if (!isFindFont)
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    return true;
                }
            }

            TORSALIONode styleItem = SearchNodeByAttrVal(styles, "w:style", "w:styleId", attr.value);
            // A style id that styles.xml does not define fails here, whereas the node overload
            // goes on to the font test.
            if (styleItem == null) return false;
            
            // Only 0 skips the size test. A fontSize of -1 searches for w:val "-2" and then falls
            // back to the paragraph's run properties.
            if (fontSize != 0)
            {                
                TORSALIONode snsz = SearchNodeByAttrVal(styleItem, "w:sz", "w:val", (fontSize * 2).ToString());
                TORSALIONode szCsNode = SearchNodeByAttrVal(styleItem, "w:szCs", "w:val", (fontSize * 2).ToString());
                if (snsz == null && fontSize != 12)
                {                    
                    TORSALIONode rpr = SearchNodeByName(psd.ParaNode, "w:rPr");

                    if (rpr != null)
                    {
                        snsz = SearchNodeByAttrVal(rpr, "w:sz", "w:val", (fontSize * 2).ToString());
                        if (snsz == null && fontSize != 12)    return false;

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // As in the other overload, every w:rFonts carrying the ce attribute must match and at
            // least one must carry it.
            List<TORSALIONode> lstFonts = SearchNodesByName(psd.ParaNode, "w:rFonts");

            bool isFindFonts = false;

            for (int i = 0; i < lstFonts.Count; i++)
            {
                for (int i2 = 0; i2 < lstFonts[i].attributes.Count; i2++)
                {
                    if (ce.ToLower() == lstFonts[i].attributes[i2].name.ToLower())
                    {
                        isFindFonts = true;

                        if(fontName.Contains("&"))
                        {
                            string[] strFonts = fontName.Split('&');

                            bool isFind =false;
                            
                            for(int index = 0; index <strFonts.Length; index++)
                            {                                        
                                string strFont = strFonts.GetValue(index).ToString();

                                if (lstFonts[i].attributes[i2].value == strFont)
                                { 
                                    isFind =true;
                                    break;
                                }
                            }               
                            
                            if (!isFind) return false;
                        }
                        else{

                            if (lstFonts[i].attributes[i2].value != fontName) return false;
                        }
                    }
                }
            }

            if (!isFindFonts)
            {
                return false;
            }

            return true;
        }

        /// <summary>getNodeText取得指定节点中的文本内容
        /// </summary>
        /// <param name="node">从文档结构中查找模板节点</param>
        /// <returns>指定节点中</returns>
        private string getNodeText(TORSALIONode node)
        {
            // All w:t descendants count, including those in text boxes or fields nested in the
            // node, in document order.
            List<TORSALIONode> tnodes = SearchNodesByName(node, "w:t");

            string val = "";

            for (int i = 0; i < tnodes.Count; i++)
            {
                // Values are joined with nothing in between. For example, runs "Hel" and "lo" give
                // "Hello". A node without text gives the empty result.
                val += tnodes[i].value;
            }
            return val;
        }

        /// <summary>compareText文本内容与目标内容matrix矩阵的匹配
        /// </summary>
        /// <param name="source">被匹配源文本</param>
        /// <param name="target">匹配目标（被匹配的）</param>
        /// <returns>文档中的文本内容与贡献匹配的文本内容matrix矩阵</returns>
        private int compareText(string source, string target)
        {
            // Computes the Levenshtein edit distance: the least number of single-character
            // insertions, deletions and substitutions turning source into target. For example,
            // "kitten" and "sitting" give 3.
            int n = source.Length;
            int m = target.Length;

            // d[i, j] holds the distance between the first i characters of source and the first j
            // characters of target. Memory grows with (n+1)×(m+1).
            int[,] d = new int[n + 1, m + 1];

            // Row and column zero hold the cost of building a prefix from an empty string, which
            // is its length: d[3,0] = 3 deletions.
            for (int i = 0; i <= n; d[i, 0] = i++) ;
            for (int j = 0; j <= m; d[0, j] = j++) ;
            for (int i = 1; i <= n; i++)
            {
                for (int j = 1; j <= m; j++)
                {
                    // Each cell takes the cheapest of a deletion, an insertion, or a match or
                    // substitution. For example, "ab" against "ac" ends with d[2,2] = d[1,1] + 1 =
                    // 1, since 'b' and 'c' differ.
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + (source.Substring(i - 1, 1) == target.Substring(j - 1, 1) ? 0 : 1));
                }
            }

            return d[n, m]; 
        }

        /// <summary>getNode通过匹配给定的目标文件名获与解析得到指定名字的文件内容
        /// </summary>
        /// <param name="sFilePath">目标文件的文件名</param>
        /// <returns>指定名字的文件节点内容（文本）</returns>
        private TORSALIONode getNode(string sFilePath, string NodeName)
        {
            // A missing file yields a new, empty TORSALIONode rather than null, so callers that
            // test for null still receive a node.
            TORSALIONode node = new TORSALIONode();

            if (File.Exists(sFilePath))
            {
                // The whole part is read as UTF-8 into memory and handed to AddNode through an
                // XmlReader, with NodeName as the root name and 0 as the starting level.
                string sContent = File.ReadAllText(sFilePath, Encoding.UTF8);

                StringReader sr = new StringReader(sContent);
                XmlReader xr = XmlReader.Create(sr);
                node.AddNode(NodeName, xr, 0);
            }

            return node;
        }

        /// <summary>SearchNodeByName通过给定节点来迭代查找匹配的文档节点
        /// </summary>
        /// <param name="StartNode">开始查找匹配的节点</param>
        /// <param name="NodeName">要查找的节点名字</param>
        /// <returns>匹配指定节点名的节点内容</returns>
        private TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            // Only the descendants of StartNode are tested, never StartNode itself.
            if (StartNode == null) return null;

            TORSALIONode node = null;
            // Depth-first pre-order: each child is tested before its own descendants, so the first
            // match in document order is returned, or null.
            for (int nodeidx = 0; nodeidx < StartNode.subnodes.Count; nodeidx++)
            {
                if (StartNode.subnodes[nodeidx].name == NodeName)
                {
                    node = StartNode.subnodes[nodeidx];
                    break;
                }
                node = SearchNodeByName(StartNode.subnodes[nodeidx], NodeName);
                if (node != null)
                {
                    break;
                }
            }
            return node;
        }

        /// <summary>SearchNodeByValue通过给定节点来迭代查找匹配指定值的文档节点
        /// </summary>
        /// <param name="StartNode">开始查找匹配的节点</param>
        /// <param name="NodeName">要查找的节点名字</param>
        /// <param name="NodeValue">要查找的节点名包含的值</param>
        /// <returns>匹配指定节点名的匹配指定值包含的节点内容</returns>
        private TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode node = null;
            for (int nodeidx = 0; nodeidx < StartNode.subnodes.Count; nodeidx++)
            {
                // The name must match exactly, while the value is compared without regard to case.
                // The node's value is assumed non-null here.
                if (StartNode.subnodes[nodeidx].name == NodeName && StartNode.subnodes[nodeidx].value.ToLower() == NodeValue.ToLower())
                {
                    node = StartNode.subnodes[nodeidx];
                    break;
                }
                node = SearchNodeByValue(StartNode.subnodes[nodeidx], NodeName, NodeValue);
                if (node != null)
                {
                    break;
                }
            }
            return node;
        }

        /// <summary>SearchNodeByValueContains通过给定节点来迭代查找匹包含指定值的文档节点
        /// </summary>
        /// <param name="StartNode">开始查找匹配的节点</param>
        /// <param name="NodeName">要查找的节点名字</param>
        /// <param name="NodeValue">要查找的节点名包含的值</param>
        /// <returns>匹配指定值包含的并包含指定节点名的包含的节点内容</returns>
        private TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode node = null;
            for (int nodeidx = 0; nodeidx < StartNode.subnodes.Count; nodeidx++)
            {
                // Like SearchNodeByValue, but the value only has to contain NodeValue, ignoring
                // case. For example, "Chapter One" matches "one".
                if (StartNode.subnodes[nodeidx].name == NodeName && StartNode.subnodes[nodeidx].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    node = StartNode.subnodes[nodeidx];
                    break;
                }
                node = SearchNodeByValueContains(StartNode.subnodes[nodeidx], NodeName, NodeValue);
                if (node != null)
                {
                    break;
                }
            }

            return node;
        }

        /// <summary>SearchNodesByName通过给定节点来迭代查找指定名称的文档节点
        /// </summary>
        /// <param name="StartNode">开始查找匹配的节点</param>
        /// <param name="NodeName">要查找的节点名字</param>
        /// <returns>匹配指定节点名的节点内容</returns>
        private List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            // A null start yields an empty list rather than null, so callers can loop over the
            // result directly.
            if (StartNode == null) return new List<TORSALIONode>();
            List<TORSALIONode> Nodes = new List<TORSALIONode>();
            for (int nodeidx = 0; nodeidx < StartNode.subnodes.Count; nodeidx++)
            {
                // A matched node is added without searching inside it, so a node with the same
                // name nested in a match is not returned.
                if (StartNode.subnodes[nodeidx].name == NodeName)
                {
                    Nodes.Add(StartNode.subnodes[nodeidx]);
                }
                else
                {
                    List<TORSALIONode> innerNodes = SearchNodesByName(StartNode.subnodes[nodeidx], NodeName);
                    for (int i = 0; i < innerNodes.Count; i++)
                    {
                        Nodes.Add(innerNodes[i]);
                    }
                }
            }
            return Nodes;
        }

        /// <summary>SearchParentNodeByName给定节点来迭代查找父节点
        /// </summary>
        /// <param name="CurrentNode">开始查找匹配的当前节点</param>
        /// <param name="NodeName">要查找的节点名字</param>
        /// <returns>匹配指定节点名的匹配父节点的内容</returns>
        private TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
            // Walks up the ParentNode chain and returns the nearest ancestor named ParentName,
            // excluding CurrentNode itself. It returns null at the root.
            if (CurrentNode == null) return null;

            if (CurrentNode.ParentNode == null)
            {
                return null;
            }
            else
            {
                if (CurrentNode.ParentNode.name == ParentName)
                {
                    return CurrentNode.ParentNode;
                }
                else
                {
                    return SearchParentNodeByName(CurrentNode.ParentNode, ParentName);
                }
            }
        }

        /// <summary>SearchNodeByAttrVal通过给定节点来迭代查找匹配属性特征值的文档节点
        /// </summary>
        /// <param name="Root">开始查找匹配的根节点</param>
        /// <param name="NodeName">要查找的节点名字</param>
        /// <param name="AttrName">要查找的节点属性名字</param>
        /// <param name="AttrValue">要查找的节点名属性具有的值</param>
        /// <returns>匹配指定节点名的并匹配指定属性值的节点内容</returns>
        private TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            // Finds the first node in depth-first pre-order named NodeName, a case-sensitive test,
            // that has an attribute equal to AttrName and AttrValue, both compared ignoring case.
            if (Root == null) return null;

            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int i2 = 0; i2 < Root.subnodes[i].attributes.Count; i2++)
                    {
                        if (Root.subnodes[i].attributes[i2].name.ToLower() == AttrName.ToLower()
                            && Root.subnodes[i].attributes[i2].value.ToLower() == AttrValue.ToLower())
                        {
                            return Root.subnodes[i];
                        }
                    }
                }

                // A child that did not match is still searched inside, and the first hit in its
                // subtree ends the search before later siblings are tried.
                TORSALIONode nnode = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (nnode != null)
                    return nnode;
            }

            return null;
        }

        /// <summary>SearchNodeByAttrValContains通过给定节点来迭代查找包含匹配属性名字的属性值的文档节点
        /// </summary>
        /// <param name="Root">开始查找匹配的根节点</param>
        /// <param name="NodeName">要查找的节点名字</param>
        /// <param name="AttrName">要查找的节点属性名字</param>
        /// <param name="AttrValue">要查找的节点名属性含有的值</param>
        /// <returns>匹配指定节点名的并匹配包含属性值的节点内容</returns>
        private TORSALIONode SearchNodeByAttrValContains(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            // Same walk as SearchNodeByAttrVal, but the attribute value only has to contain
            // AttrValue, ignoring case.
            if (Root == null) return null;

            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int i2 = 0; i2 < Root.subnodes[i].attributes.Count; i2++)
                    {
                        if (Root.subnodes[i].attributes[i2].name.ToLower() == AttrName.ToLower()
                            && Root.subnodes[i].attributes[i2].value.ToLower().Contains(AttrValue.ToLower()))
                        {
                            return Root.subnodes[i];
                        }
                    }
                }

                TORSALIONode nnode = SearchNodeByAttrValContains(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (nnode != null)
                    return nnode;
            }

            return null;
        }

        /// <summary>SearchAttrByAttrName通过匹配指定属性名name查找指定属性的值
        /// </summary>
        /// <param name="Root">要查找的根节点</param>
        /// <param name="NodeName">要查找的节点名</param>
        /// <param name="AttrName">要查找的节点属性名</param>
        /// <returns>匹配的节点属性的值</returns>
        private TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName)
        {
            // Returns the attribute object itself, not a copy of its value. Node and attribute
            // names are compared with case, and the first w:val-like match in pre-order wins.
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int i2 = 0; i2 < Root.subnodes[i].attributes.Count; i2++)
                    {
                        if (Root.subnodes[i].attributes[i2].name == AttrName)
                        {
                            return Root.subnodes[i].attributes[i2];
                        }
                    }
                }

                TORSALIOAttribute attr = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (attr != null) return attr;
            }

            return null;
        }

        /// <summary>PreviousSibling通过匹配指定属性名获取前一个元素节点
        /// </summary>
        /// <param name="sn">要查找的节点名根节点</param>
        /// <param name="NodeName">要查找的节点名</param>
        /// <returns>匹配的节点属性的值</returns>
        private TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
        {
            // Steps back through PreviousNode links to the nearest earlier sibling named NodeName,
            // skipping others. sn itself is never returned.
            if (sn == null) return null;

            if (sn.PreviousNode != null)
            {
                if (sn.PreviousNode.name == NodeName)
                {
                    return sn.PreviousNode;
                }
                else
                {
                    return PreviousSibling(sn.PreviousNode, NodeName);
                }
            }
            else return null;
        }

        /// <summary>NextSibling通过匹配指定属性名获取后一个元素节点
        /// </summary>
        /// <param name="sn">要查找的节点名根节点</param>
        /// <param name="NodeName">要查找的节点名</param>
        /// <returns>匹配的节点属性的值</returns>
        private TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
        {
            // Mirror of PreviousSibling through NextNode links. It returns null once the last
            // sibling is passed.
            if (sn == null) return null;

            if (sn.NextNode != null)
            {
                if (sn.NextNode.name == NodeName)
                    return sn.NextNode;
                return NextSibling(sn.NextNode, NodeName);
            }

            return null;
        }

        /// <summary>CheckDocumentSettingFunc非SSML指定项获取函数
        /// </summary>
        /// <param name="RootNode">要查找的根节点</param> 
        /// <param name="FuncName">要获取的函数1名</param>
        /// <param name="Parameters">要获取的函数2名</param>
        /// <returns>匹配的节点</returns>
        private bool CheckDocumentSetting(TORSALIONode RootNode, string FuncName, string Parameters)
        {
            // FuncName is matched without regard to case. Any name other than the two handled ones
            // passes, reaching return true at the end.
            switch (FuncName.ToLower())
            {
                #region textDirection
                case "textdirection":
                    // Only a w:sectPr that is a direct child of RootNode is used, through its
                    // ByName predicate. A document with none fails both settings.
                    TORSALIONode tdnode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (tdnode == null) return false;

                    // The requested direction must equal a w:textDirection w:val below the
                    // section, ignoring case. The value "default" also passes when no such element
                    // matches.
                    TORSALIONode bnode = SearchNodeByAttrVal(tdnode, "w:textDirection", "w:val", Parameters);

                    if (bnode != null)
                    {
                        return true;
                    }
                    else
                        if (bnode == null && Parameters.ToLower() == "default") return true;

                    if (bnode == null)
                    {
                        if (Parameters.ToLower() == "default") return true;
                        else return false;
                    }
                    return false;
                #endregion

                #region orient
                case "orient":
                    TORSALIONode odnode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (odnode == null) return false;

                    // "landscape" requires a w:pgSz with w:orient="landscape". Any other parameter
                    // requires that no such element exists, so portrait is taken as the absence of
                    // landscape.
                    switch (Parameters.ToLower())
                    {
                        case "landscape":
                            if (SearchNodeByAttrVal(odnode, "w:pgSz", "w:orient", "landscape") == null) return false;
                            break;
                        default:
                            if (SearchNodeByAttrVal(odnode, "w:pgSz", "w:orient", "landscape") != null)
                                return false;
                            break;
                    }

                    return true;
                #endregion
            }

            return true;
        }

        public string getPicture()
        {
            // Always gives the same position string, whatever the document holds.
            return "picture=1";
        }

        public string getParagraphNum(TORSALIONode node)
        {
            if (node == null) return "";

            int Cnt = 0;

            // Searches the whole document held in the rootNode field, not just the part node came
            // from.
            List<TORSALIONode> nodelist = SearchNodesByName(rootNode, "w:p");

            string pText = getNodeText(node);

            for (int i = 0; i < nodelist.Count; i++)
            {
                // Paragraphs are identified by text, so with duplicates the last one wins. For
                // example, paragraphs "A", "B", "A" and a node with text "A" give "para=3". No
                // match gives "para=0".
                if (getNodeText(nodelist[i]) == pText)
                {
                    Cnt = i + 1;
                }
            }

            return "para=" + Cnt;
        }

        public string getTableNum(TORSALIONode node)
        {
            // Counts are 1-based positions built by stepping back through PreviousNode links from
            // the node or its ancestors. A zero means that level was not found.
            int TblCnt = 0;
            int tcCnt = 0;
            int trCnt = 0;

            TORSALIONode tnode = new TORSALIONode(); //临时用（游标）
            //node 不可以为空（空已经判断过）
            //肯定是w:tbl 或者 w:p 标签，如果不是就返回0

            if (node.name == "w:tbl")
            {
                if (node != null)
                {
                    // The table itself counts as 1, and the loop below adds w:tbl nodes met while
                    // stepping back. The loop stops when no earlier sibling remains.
                    TblCnt++;
                    tnode = node.PreviousNode;
                    while (tnode != null)
                    {
                        tnode = tnode.PreviousNode;
                        if (tnode != null)
                            if (tnode.name == "w:tbl") TblCnt++;
                    }
                }
                return "tablenum=" + TblCnt;
            }
            else
            {
                // A paragraph is lifted to its enclosing cell, while any other node is itself
                // treated as the cell.
                TORSALIONode wtc = node.name == "w:p" ? SearchParentNodeByName(node, "w:tc") : node;
                if (wtc != null)
                {
                    // Cell position equals 1 plus the count of earlier w:tc siblings. After the
                    // loop, wtc holds the first sibling, which still has the same parent row.
                    tcCnt++;
                    while (wtc.PreviousNode != null)
                    {
                        wtc = wtc.PreviousNode;
                        if (wtc != null) if (wtc.name == "w:tc") tcCnt++;
                    }

                    // The row is the nearest w:tr ancestor, numbered in the same way among its
                    // siblings.
                    TORSALIONode wtr = SearchParentNodeByName(wtc, "w:tr");
                    if (wtr != null)
                    {
                        trCnt++;
                        while (wtr.PreviousNode != null)
                        {
                            wtr = wtr.PreviousNode;
                            if (wtr != null) if (wtr.name == "w:tr") trCnt++;
                        }
                    }

                    // With no row found, SearchParentNodeByName receives null and returns null,
                    // leaving the table count at 0.
                    TORSALIONode wtbl = SearchParentNodeByName(wtr, "w:tbl");
                    if (wtbl != null)
                    {
                        TblCnt++;
                        while (wtbl.PreviousNode != null)
                        {
                            wtbl = wtbl.PreviousNode;
                            if (wtbl != null) if (wtbl.name == "w:tbl") TblCnt++;
                        }
                    }

                    // For example, a paragraph in the first cell of the third row of the second
                    // table gives "table=2_3_1".
                    return "table=" + TblCnt + "_" + trCnt + "_" + tcCnt;
                }
                else
                {
                    // Reached when a paragraph is not inside any cell, giving "table=0_0_0".
                    return "table=" + TblCnt + "_" + trCnt + "_" + tcCnt;
                }
            }
        }

        /// <summary>SearchParagraph通过匹配段落节点来迭代查找匹配文本内容的节点内容
        /// </summary>
        /// <param name="StartNode">开始查找匹配的节点</param>
        /// <param name="Text">要查找的节点名字段落的内容</param>
        /// <param name="IsSimilarity">匹配段落节点的获取标志</param>
        /// <returns>匹配指定指定值的节点内容的集合</returns>
        private ParaSourceData SearchParagraph(TORSALIONode StartNode, string Text, bool IsSimilarity)
        {
            // Never returns null. A failed search returns an instance whose ParaNode is null, so
            // callers test ParaNode, as the recursive calls below do.
            ParaSourceData rtn = new ParaSourceData();
            List<TORSALIONode> lNode = SearchNodesByName(StartNode, "w:p");
            for (int i = 0; i < lNode.Count; i++)
            {
                TORSALIONode node = lNode[i];
                // Names are compared in lower case. SearchNodesByName returned only w:p nodes.
                switch (node.name.ToLower())
                {
                    case "w:p":
                        string txtPara = "";
                        // Builds txtPara from the paragraph's direct children. Only w:hyperlink
                        // and w:r children add text, so text in other wrappers is not counted.
                        for (int i1 = 0; i1 < node.subnodes.Count; i1++)
                        {

                            switch (node.subnodes[i1].name.ToLower())
                            {
                                case "w:hyperlink":
                                    for (int i2 = 0; i2 < node.subnodes[i1].subnodes.Count; i2++)
                                    {
                                        switch (node.subnodes[i1].subnodes[i2].name.ToLower())
                                        {
                                            case "w:r":
                                                // Inside a hyperlink, only w:t nodes that are direct
                                                // children of each run count.
                                                List<TORSALIONode> nlist = node.subnodes[i1].subnodes[i2].subnodes.FindAll(node.ByName("w:t"));
                                                if (nlist.Count == 0)
                                                {
                                                    // A run without text may hold a text box. Its
                                                    // content is searched as a separate document part,
                                                    // and a match there is returned before the outer
                                                    // paragraph is tested.
                                                    string path = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                    TORSALIONode node1 = SearchNodeByPath(node.subnodes[i1].subnodes[i2], path);
                                                    if (node1 != null)
                                                    {
                                                        ParaSourceData item = SearchParagraph(node1, Text, IsSimilarity);
                                                        // 如果不匹配接着找
                                                        if (item != null && item.ParaNode != null) return item;
                                                    }
                                                }
                                                else
                                                {
                                                    for (int i3 = 0; i3 < nlist.Count; i3++)
                                                    {
                                                        txtPara += nlist[i3].value;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                case "w:r":
                                    // A run holding ruby text contributes only its base text. The
                                    // annotation is skipped, and break leaves the run without
                                    // collecting its other w:t nodes.
                                    TORSALIONode ruby = SearchNodeByName(node.subnodes[i1], "w:ruby");
                                    if (ruby != null)
                                    {
                                        TORSALIONode rubyBase = SearchNodeByName(ruby, "w:rubyBase");
                                        List<TORSALIONode> nodeR = rubyBase.subnodes.FindAll(rubyBase.ByName("w:r"));

                                        for (int j = 0; j < nodeR.Count; j++)
                                        {
                                            List<TORSALIONode> subNodeList = nodeR[j].subnodes.FindAll(rubyBase.ByName("w:t"));
                                            if (subNodeList.Count != 0)
                                            {
                                                for (int k = 0; k < subNodeList.Count; k++)
                                                {
                                                    txtPara += subNodeList[k].value;
                                                }
                                            }
                                        }

                                        break;
                                    }

                                    // This gathers every w:t in the current run, text boxes in it
                                    // included.
                                    List<TORSALIONode> wtlist = SearchNodesByName(node.subnodes[i1], "w:t");
                                    if (wtlist.Count != 0)
                                    {
                                        for (int i2 = 0; i2 < wtlist.Count; i2++)
                                        {
                                            txtPara += wtlist[i2].value;
                                        }
                                    }
                                    else
                                    {
                                        // Same text box path as in the hyperlink case, followed
                                        // only when the run has no w:t at all.
                                        string path = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                        TORSALIONode node1 = SearchNodeByPath(node.subnodes[i1], path);
                                        if (node1 != null)
                                        {
                                            ParaSourceData item = SearchParagraph(node1, Text, IsSimilarity);
                                            // 如果不匹配接着找
                                            if (item != null && item.ParaNode != null) return item;
                                        }
                                    }

                                    break;
                            }
                        }

                        // The paragraph becomes a candidate when it contains any piece returned by
                        // TORSALIONodeHelper.spliter(Text, 15), not necessarily the whole Text.
                        string[] strs = TORSALIONodeHelper.spliter(Text, 15);

                        // Each piece is tested in turn. A piece that does not lead to a return
                        // lets the loop try the next piece on the same paragraph.
                        for (int i1 = 0; i1 < strs.Length; i1++)
                        {
                            // 如果段落里面包含此文本
                            if (txtPara.IndexOf(strs.GetValue(i1).ToString()) >= 0)
                            {
                                #region 查找内容所在段，并确定开始结束位置
                                ParaSourceData item = new ParaSourceData();
                                item.ParaNode = node;

                                // StartWt is the offset of the whole Text in the paragraph and is
                                // -1 when only a piece matched. EndWt is one past its last
                                // character.
                                int StartWt = txtPara.IndexOf(Text); //开始位置：在是在该句话里所处的位置//开始位置
                                int EndWt = StartWt + Text.Length;   //结束位置:在是在该句话里所处的位置//结束位置

                                // i2 starts at -1 so that the first run becomes index 0 after the
                                // increment below.
                                int i2 = -1;                         //在该句话已有的字节数//--显示出该段中的综合文字
                                int iCnt = 0;                        //循环标志
                                bool IsStarted = false;

                                // The same runs as txtPara are counted: the paragraph's own w:r
                                // children and those of its hyperlinks. wtStart and wtEnd are
                                // indexes into this run list, not character offsets.
                                List<TORSALIONode> wrlist = TORSALIONodeHelper.ParagraphRuns(item.ParaNode);

                                string txt = "";
                                for (int i3 = 0; i3 < wrlist.Count; i3++)
                                {
                                    i2++;
                                    // A ruby run gives its base text, as in txtPara.
                                    List<TORSALIONode> wtlist = TORSALIONodeHelper.RunTextNodes(wrlist[i3]);
                                    for (int i4 = 0; i4 < wtlist.Count; i4++)
                                    {
                                        // iCnt is the running character count over untrimmed run
                                        // text, so it follows offsets in txtPara, while txt
                                        // collects trimmed text for the equality test.
                                        iCnt += wtlist[i4].value.Length;
                                        txt += wtlist[i4].value.Trim();
                                        // 标题 文本框所下面的文字也在一个w:t节点中
                                        if (iCnt >= (StartWt + 1) && !IsStarted)
                                        {
                                            // The start run is the first one whose cumulative
                                            // length reaches StartWt + 1, the run holding Text's
                                            // first character. For example, with runs "Hello " and
                                            // "World" and Text "World", StartWt is 6 and run 1
                                            // becomes wtStart.
                                            IsStarted = true;
                                            item.wtStart = i2;
                                        }

                                        // wtEnd keeps moving forward while the cumulative length
                                        // is within EndWt + 1. In the example, iCnt 11 ≤ 12, so
                                        // wtEnd is 1.
                                        if (iCnt <= (EndWt + 1))
                                        {
                                            item.wtEnd = i2;
                                        }
                                        else
                                        {
                                            // Once past the end of Text, similarity mode accepts
                                            // the paragraph at once. Exact mode accepts it only if
                                            // the trimmed text gathered so far equals Text,
                                            // ignoring case.
                                            if (!IsSimilarity)
                                            {
                                                if (txt.ToLower() == Text.ToLower())
                                                {
                                                    return item;
                                                }
                                            }
                                            else
                                            {
                                                return item;
                                            }
                                        }
                                    }
                                }

                                //判断试卷名称
                                if (!IsSimilarity)
                                {
                                    // After all runs, exact mode needs the whole paragraph's
                                    // trimmed text to equal Text, ignoring case and spaces. For
                                    // example, "Hello World" against "World" fails and the search
                                    // moves on.
                                    if (txt.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ", ""))
                                    {
                                        return item;
                                    }
                                }
                                else
                                {
                                    // Similarity mode accepts the first paragraph containing any
                                    // piece, even when the run indexes were never set.
                                    return item;
                                }
                                #endregion
                            }
                        }

                        break;
                    case "w:tbl":
                        // A table is searched row by row and cell by cell, recursing into each
                        // w:tc and returning the first cell whose search found a paragraph.
                        List<TORSALIONode> trNode = node.subnodes.FindAll(node.ByName("w:tr"));
                        for (int k1 = 0; k1 < trNode.Count; k1++)
                        {
                            List<TORSALIONode> tcNode = trNode[k1].subnodes.FindAll(trNode[k1].ByName("w:tc"));
                            for (int k2 = 0; k2 < tcNode.Count; k2++)
                            {
                                ParaSourceData item = SearchParagraph(tcNode[k2], Text, IsSimilarity);
                                // 如果不匹配接着找
                                if (item != null && item.ParaNode != null)
                                {
                                    return item;
                                }
                            }
                        }
                        break;
                    default:
                        // Other nodes are searched through the children of StartNode.subnodes[i],
                        // and the first non-null result is returned. The recursive method never
                        // returns null.
                        for (int i1 = 0; i1 < StartNode.subnodes[i].subnodes.Count; i1++)
                        {
                            ParaSourceData item = SearchParagraph(StartNode.subnodes[i].subnodes[i1], Text, IsSimilarity);
                            if (item != null)
                            {
                                rtn = item;
                                return item;
                            }
                        }
                        break;
                }
            }
            // Marks the result as not found for the callers' ParaNode test.
            rtn.ParaNode = null;
            return rtn;
        }

        private TORSALIONode SearchNodeByPath(TORSALIONode StartNode, string sPath)
        {
            // The path lists element names separated by '>'. Each step goes down exactly one level
            // through direct children, and any missing step yields null.
            string[] paths = sPath.Split('>');
            TORSALIONode rtnNode = StartNode;
            for (int i = 0; i < paths.Length; i++)
            {
                rtnNode = rtnNode.subnodes.Find(rtnNode.ByName(paths.GetValue(i).ToString()));
                if (rtnNode == null)
                {
                    return null;
                }
            }
            return rtnNode;
        }

        /// <summary>
        /// sTypeAndValue has the form "side:centimetres", such as "top:2.54". Page is the 0-based
        /// index of a direct w:sectPr child of rootNode.
        /// </summary>
        private bool CheckMargin(int Page, string sTypeAndValue)
        {
            string Type = "";
            string sValue = "";

            if (sTypeAndValue.Contains(":"))
            {
                string[] sValues = sTypeAndValue.Split(':');

                Type = sValues.GetValue(0).ToString();
                sValue = sValues.GetValue(1).ToString();
            }
            else
            { 
                // A value without ':' is not checked and passes.
                return true;
            }
                TORSALIONode node = new TORSALIONode();
                List<TORSALIONode> sectList = rootNode.subnodes.FindAll(rootNode.ByName("w:sectPr"));//节点列表
                // A page index beyond the sections found fails instead of throwing.
                if (sectList.Count <= Page) return false; 
                node = sectList[Page].subnodes.Find(sectList[Page].ByName("w:pgMar"));//根据传入的节点参数返回当前的w:pgMar的节点

                if (node == null)
                {
                    return false;
                }
                else
                {
                    // For a type other than the six listed, this placeholder stays in use. Its
                    // value does not parse, so it compares as 0.
                    TORSALIOAttribute attribute = new TORSALIOAttribute("NULL", "NULL");

                    switch (Type.ToLower()) //返回当前的值
                    {
                        case "top":
                            attribute = node.attributes.Find(node.ByAttrName("w:top"));
                            break;
                        case "left":
                            attribute = node.attributes.Find(node.ByAttrName("w:left"));
                            break;
                        case "right":
                            attribute = node.attributes.Find(node.ByAttrName("w:right"));
                            break;
                        case "bottom":
                            attribute = node.attributes.Find(node.ByAttrName("w:bottom"));
                            break;
                        case "header":
                            attribute = node.attributes.Find(node.ByAttrName("w:header"));
                            break;
                        case "footer":
                            attribute = node.attributes.Find(node.ByAttrName("w:footer"));
                            break;
                    }

                    // List.Find returns null when w:pgMar lacks the requested attribute, and that
                    // case fails.
                    if (attribute == null)
                    {
                        return false;
                    }
                    else
                    {
                        double parsedValue = 0;
                        double parsedParamsValue = 0;

                        // A value that does not parse is left at 0. Margins are stored in twips,
                        // and 567 twips make about one centimetre. For example, w:top="1440" gives
                        // 1440/567 ≈ 2.54, matching "top:2.54" after both are rounded to two
                        // places.
                        double.TryParse(attribute.value, out parsedValue); //这个值是modules中参数
                        double.TryParse(sValue, out parsedParamsValue);  //这个值是xml中设置的值

                        //由这里可看：页边距值比较： xml文档的数值/567后转换成厘米值和要求的的值比较
                        if (Math.Round(parsedValue / 567, 2) == Math.Round(parsedParamsValue, 2))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }               
        }
    }
}
