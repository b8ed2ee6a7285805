/*
 * Loads an XML file from a per-document temporary folder into a TORSALIONode tree and searches
 * such trees for nodes and attributes. The folder is the module temp directory plus the MD5 of the
 * static DocFileName, so that name must be set, by the constructor or by direct assignment, before
 * getNode is called. The downward searches are recursive and depth-first in subnode order, so the
 * first match in document order wins. The upward and sideways searches follow ParentNode,
 * PreviousNode and NextNode links instead of subnodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using TORSALIO.Core;
using TORSALIO.Security;
using TORSALIO.Buffer;
using System.Xml;
using System.IO;

namespace TORSALIO.SelleVan.Modules
{
    public class TORSALIONodeHelper
    {
        /// <summary>
        /// Static, so it is shared by all callers, and constructing any helper overwrites it for
        /// everyone.
        /// </summary>
        public static string DocFileName = "";
        /// <summary>
        /// Shared buffer manager, used here only to locate the module temp directory.
        /// </summary>
        static BufferManager bm = new BufferManager();

        public TORSALIONodeHelper(string DocFileName)
        {
            TORSALIONodeHelper.DocFileName = DocFileName;
        }

        /// <summary>
        /// Reads sFilePath from the document's temp folder as UTF-8 and parses it into a fresh node
        /// through AddNode. If the file does not exist, an empty node is returned rather than null,
        /// so callers cannot test for null to detect a missing file.
        /// </summary>
        public static TORSALIONode getNode(string sFilePath,string NodeName)
        {
            TORSALIONode rtn_node = new TORSALIONode();
            // The temp directory is concatenated as is, so it must already end with a separator. A
            // backslash is appended after the hash, e.g. directory D and hash H give D + H + "\" +
            // sFilePath.
            string TmpFolder = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
            if (File.Exists(TmpFolder + sFilePath))
            {
                string s_xml = File.ReadAllText(TmpFolder + sFilePath, Encoding.UTF8);
                XmlReader xr = XmlReader.Create(new StringReader(s_xml));
                rtn_node.AddNode(NodeName, xr, 0);
            }
            return rtn_node;
        }

        /// <summary>
        /// Returns the first descendant named NodeName, or null. A matching child is returned
        /// without looking inside it, and StartNode itself is never compared.
        /// </summary>
        public static TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            if (StartNode == null) return null;
            TORSALIONode rtn_node = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    rtn_node = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    rtn_node = SearchNodeByName(StartNode.subnodes[i], NodeName);
                    if (rtn_node != null)
                    {
                        break;
                    }
                }
            }
            return rtn_node;
        }

        /// <summary>
        /// Like SearchNodeByName, but the node's value must also equal NodeValue once both are
        /// lowercased and trimmed, e.g. " Abc " matches "abc".
        /// </summary>
        public static TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName,string NodeValue)
        {
            if (StartNode == null) return null;
            TORSALIONode rtn_node = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Trim() == NodeValue.ToLower().Trim())
                {
                    rtn_node = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    rtn_node = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                    if (rtn_node != null)
                    {
                        break;
                    }
                }
            }
            return rtn_node;
        }

        /// <summary>
        /// Case-insensitive substring match on the value, with no trimming. An empty NodeValue
        /// matches any node with the right name, because every string contains the empty string.
        /// </summary>
        public static TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            if (StartNode == null) return null;
            TORSALIONode rtn_node = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    rtn_node = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    rtn_node = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                    if (rtn_node != null)
                    {
                        break;
                    }
                }
            }
            return rtn_node;
        }

        /// <summary>
        /// Collects every matching descendant in depth-first order. A matching child is not
        /// searched further, so a match nested inside another match is not collected. A null start
        /// gives an empty list, never null.
        /// </summary>
        public static List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            if (StartNode == null) return (new List<TORSALIONode>());
            List<TORSALIONode> rtn_nodes = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    rtn_nodes.Add(StartNode.subnodes[i]);
                }
                else
                {
                    List<TORSALIONode> tmp_nodes = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int j = 0; j < tmp_nodes.Count; j++)
                    {
                        rtn_nodes.Add(tmp_nodes[j]);
                    }
                }
            }
            return rtn_nodes;
        }

        /// <summary>
        /// Walks ParentNode links upward and returns the nearest ancestor named ParentName.
        /// CurrentNode itself is not checked, and reaching a node with no parent yields null.
        /// </summary>
        public static TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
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

        /// <summary>
        /// Returns the first descendant named NodeName that has an attribute whose name and value
        /// both match case-insensitively.
        /// </summary>
        public static TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            if (Root == null) return null;
            TORSALIONode rtn_node = null;
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        if (Root.subnodes[i].attributes[j].name.ToLower() == AttrName.ToLower() && Root.subnodes[i].attributes[j].value.ToLower() == AttrValue.ToLower())
                        {
                            return Root.subnodes[i];
                        }
                    }
                }
                // Reached both for other names and for a named node without a matching attribute,
                // so a deeper match inside that node can still be found.
                rtn_node = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (rtn_node != null) return rtn_node;
            }
            return null;
        }

        /// <summary>
        /// Returns the attribute itself rather than its node. Attribute names are compared
        /// case-sensitively here, unlike in SearchNodeByAttrVal.
        /// </summary>
        public static TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName)
        {
            if (Root == null) return null;
            TORSALIOAttribute rtn_attr = null;
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        if (Root.subnodes[i].attributes[j].name == AttrName)
                        {
                            return Root.subnodes[i].attributes[j];
                        }
                    }
                }
                rtn_attr = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (rtn_attr != null) return rtn_attr;
            }
            return null;
        }

        /// <summary>
        /// Steps back through PreviousNode links, skipping nodes with other names, until one named
        /// NodeName is found. The starting node is not compared, and running out of links yields
        /// null.
        /// </summary>
        public static TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
        {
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

        /// <summary>
        /// Mirrors PreviousSibling along NextNode links.
        /// </summary>
        public static TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
        {
            if (sn == null) return null;
            if (sn.NextNode != null)
            {
                if (sn.NextNode.name == NodeName)
                {
                    return sn.NextNode;
                }
                else
                {
                    return NextSibling(sn.NextNode, NodeName);
                }
            }
            else return null;
        }

        /// <summary>
        /// Follows a '&gt;'-separated path of child names one level at a time, e.g. "a&gt;b&gt;c"
        /// finds child a of StartNode, then a's child b, then b's child c. Only direct children are
        /// searched at each step, and the first step that finds nothing returns null.
        /// </summary>
        public static TORSALIONode SearchNodeByPath(TORSALIONode StartNode,string sPath)
        {
            string[] sPaths = sPath.Split('>');
            TORSALIONode parent_node = StartNode;
            for (int i=0;i<sPaths.Length;i++)
            {
                // List.Find returns null when no child satisfies the predicate, which ends the
                // walk at the check below.
                parent_node = parent_node.subnodes.Find(parent_node.ByName(sPaths.GetValue(i).ToString()));
                if (parent_node == null)
                {
                    return null;
                }
            }
            return parent_node;
        }
    }
}
