/*
 * Provides base helpers that load an XML file into a TORSALIONode tree and then search that tree
 * by node name, value, attribute or relative position. getDecompressedFilePath extracts an archive
 * into a new temp folder whose path ends in a backslash. getFileNode appends a relative file name
 * to such a folder and hands the result to getNode. The downward searches walk subnodes in list
 * order, depth first, and return the first hit or null; SearchNodesByName returns a list instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public class TORSALIOObject
    {
        /// <summary>
        /// Returns a new TORSALIONode whose child, added under NodeName, holds the parsed XML; if
        /// no file is read, that child is not added. A path containing "header" or "footer"
        /// anywhere is treated as one of a family of such parts in the same directory.
        /// </summary>
        protected TORSALIONode getNode(String sFilePath, string NodeName)
        {
            TORSALIONode sn = new TORSALIONode();
            if (sFilePath.Contains("header") || sFilePath.Contains("footer"))
            {
                var dir = Path.GetDirectoryName(sFilePath);
                string[] list = null;
                // When a path contains both words, the header pattern is used.
                if(sFilePath.Contains("header") )
                    list = Directory.GetFiles(dir+"\\", "header*.xml");
                else if(sFilePath.Contains("footer"))
                    list = Directory.GetFiles(dir + "\\", "footer*.xml");
                // Keeps the longest file's text; on equal lengths the later file replaces the
                // earlier one, e.g. lengths 300, 500, 500 select the third file.
                string content = "";
                for (int i = 0; i < list.Count(); i++)
                {
                    string lcontent = File.ReadAllText(list[i], Encoding.UTF8);
                    if (content.Length > lcontent.Length)
                        continue;
                    content = lcontent;
                    sFilePath = list[i];
                }
                // sFilePath now names the chosen file, or is still the original path if the
                // pattern found no files.
                if (File.Exists(sFilePath))
                {
                    System.Xml.XmlReader xr = XmlReader.Create(new StringReader(content));
                    sn.AddNode(NodeName, xr, 0);
                }


            }
            else
            {
                if (File.Exists(sFilePath))
                {
                    string content = File.ReadAllText(sFilePath, Encoding.UTF8);
                    System.Xml.XmlReader xr = XmlReader.Create(new StringReader(content));
                    sn.AddNode(NodeName, xr, 0);
                }
            }

            return sn;
        }

        /// <summary>
        /// Pre-order search: each subnode is compared before its own subtree, and the walk stops at
        /// the first match. StartNode itself is never compared, and a null start returns null.
        /// </summary>
        protected TORSALIONode SearchNodeByName(TORSALIONode StartNode, String NodeName)
        {
            TORSALIONode FoundNode = null;
            if (StartNode == null)
                return FoundNode;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    FoundNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    FoundNode = SearchNodeByName(StartNode.subnodes[i], NodeName);
                    if (FoundNode != null)
                    {
                        break;
                    }
                }
            }
            return FoundNode;
        }

        /// <summary>
        /// Same walk as SearchNodeByName, but the value must also equal NodeValue ignoring case;
        /// StartNode must not be null, since it is used at once.
        /// </summary>
        private TORSALIONode SearchNodeByValue(TORSALIONode StartNode, String NodeName, String NodeValue)
        {
            TORSALIONode FoundNode = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower() == NodeValue.ToLower())
                {
                    FoundNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    FoundNode = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                    if (FoundNode != null)
                    {
                        break;
                    }
                }
            }
            return FoundNode;
        }

        /// <summary>
        /// Like SearchNodeByValue, but matches when the lowercased value contains the lowercased
        /// NodeValue, e.g. "Times New Roman" matches "new".
        /// </summary>
        protected TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, String NodeName, String NodeValue)
        {
            TORSALIONode FoundNode = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    FoundNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    FoundNode = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                    if (FoundNode != null)
                    {
                        break;
                    }
                }
            }
            return FoundNode;
        }

        /// <summary>
        /// Collects matches in pre-order, but once a subnode matches, its own subtree is not
        /// searched, so a match nested inside another match is left out.
        /// </summary>
        protected List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, String NodeName)
        {
            if (StartNode == null)
                return new List<TORSALIONode>();
            //batch mode
            List<TORSALIONode> FoundNodes = new List<TORSALIONode>();

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    FoundNodes.Add(StartNode.subnodes[i]);
                }
                else
                {
                    List<TORSALIONode> FN = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int y = 0; y < FN.Count; y++)
                    {
                        FoundNodes.Add(FN[y]);
                    }
                }
            }

            return FoundNodes;
        }

        /// <summary>
        /// Walks up ParentNode links to the nearest ancestor named ParentName; CurrentNode itself
        /// is not checked, and reaching the root returns null.
        /// </summary>
        protected TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, String ParentName)
        {
            if (CurrentNode == null)
                return null;

            if (CurrentNode.ParentNode == null)
            {
                return null;
            }
            else if (CurrentNode.ParentNode.name == ParentName)
            {
                return (CurrentNode.ParentNode);
            }
            else
            {
                return (SearchParentNodeByName(CurrentNode.ParentNode, ParentName));
            }
        }

        /// <summary>
        /// The node name must match exactly, while the attribute name and value are compared
        /// ignoring case. Each subnode's subtree is searched after the subnode, even when its name
        /// matched and its attributes did not.
        /// </summary>
        protected TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            for (int i = 0; i < Root.subnodes.Count; i++)
            {

                if (Root.subnodes[i].name == NodeName)
                {
                    for (int y = 0; y < Root.subnodes[i].attributes.Count; y++)
                    {
                        if (Root.subnodes[i].attributes[y].name.ToLower() == AttrName.ToLower())
                        {
                            if(Root.subnodes[i].attributes[y].value.ToLower()==AttrValue.ToLower())
                            {
                                return Root.subnodes[i];
                                               }
                        }
                    }
                }
                TORSALIONode  Node=SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (Node != null)
                    return Node;
            }
            return null;
        }

        /// <summary>
        /// Returns the attribute itself, not its node, and compares both names case-sensitively, in
        /// the same search order as SearchNodeByAttrVal.
        /// </summary>
        protected TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName,string AttrName)
        {
            for (int i = 0; i < Root.subnodes.Count; i++)
            {

                if (Root.subnodes[i].name == NodeName)
                {
                    for (int y = 0; y < Root.subnodes[i].attributes.Count; y++)
                    {
                        if (Root.subnodes[i].attributes[y].name == AttrName)
                        {
                            return Root.subnodes[i].attributes[y];
                        }
                    }
                }
                TORSALIOAttribute sna =SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if(sna!=null)
                    return sna;
            }
            return null;
        }

        /// <summary>
        /// Follows PreviousNode links backward past siblings with other names, returning the
        /// nearest earlier sibling named NodeName, or null at the start of the chain.
        /// </summary>
        protected TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
        {
            if (sn == null)
                return null;
            if (sn.PreviousNode != null)
            {
                if (sn.PreviousNode.name == NodeName)
                {
                    return (sn.PreviousNode);
                }
                else
                {
                    return (PreviousSibling(sn.PreviousNode, NodeName));
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of PreviousSibling over NextNode links.
        /// </summary>
        protected TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
        {
            if (sn == null)
                return null;
            if (sn.NextNode != null)
            {
                if (sn.NextNode.name == NodeName)
                {
                    return (sn.NextNode);
                }
                else
                {
                    return (NextSibling(sn.NextNode, NodeName));
                }
            }
            return null;
        }

        /// <summary>
        /// Each call extracts into its own GUID-named folder under tmp in the startup directory, so
        /// separate calls never share a folder.
        /// </summary>
        protected string getDecompressedFilePath(string officeFileName)
        {
            //解壓縮文件到tmp目錄
            string tmpfolder = System.Windows.Forms.Application.StartupPath + "\\tmp\\"+Guid.NewGuid().ToString()+"\\";

            Directory.CreateDirectory(tmpfolder);

            TORSALIO.Security.DataCryptor.ZipDecompress(officeFileName, tmpfolder);

            return tmpfolder;
        }

        /// <summary>
        /// FileName is appended with no separator, so RootPath must already end in one, as the
        /// folder from getDecompressedFilePath does.
        /// </summary>
        public TORSALIONode getFileNode(string RootPath,string FileName, string NodeName)
        {

            return getNode(RootPath + FileName, NodeName);

        }
    }
}
