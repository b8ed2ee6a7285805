/*
 * Base helpers for reading an XML file into a TORSALIONode tree and finding nodes and attributes
 * in it. getDecompressedFilePath unpacks an archive into a fresh temp folder; that path ends in a
 * backslash and can serve as the RootPath for getFileNode, which parses one file under it. The
 * search methods walk the tree through the subnodes, ParentNode, PreviousNode and NextNode links.
 * The downward searches are depth-first: each tests a child before that child's subtree, never
 * tests the start node itself, and stops at the first hit. They return null, or an empty list,
 * when nothing matches or the start is null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

using TORSALIO.Core;
using TORSALIO.Security;

using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    public class TORSALIOObject
    {

        /// <summary>
        /// A missing file yields an empty new node rather than null. Otherwise the whole file is
        /// read as UTF-8 and an XmlReader over that text is passed to AddNode under NodeName.
        /// </summary>
        protected TORSALIONode getNode(string sFilePath, string NodeName)
        {

            TORSALIONode sn = new TORSALIONode();
            if (System.IO.File.Exists(sFilePath))
            {
                string xml = System.IO.File.ReadAllText(sFilePath, System.Text.Encoding.UTF8);
                System.IO.StringReader sr = new System.IO.StringReader(xml);
                XmlReader reader = XmlReader.Create(sr);
                sn.AddNode(NodeName, reader, 0);
            }

            return sn;

        }
        /// <summary>
        /// Preorder search. A child is tested first, then its own subtree, and only then the next
        /// child. So for root&gt;a&gt;x and root&gt;x, the x under a is returned.
        /// </summary>
        protected TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            if (StartNode == null) return null;

            TORSALIONode rtnNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    rtnNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    rtnNode = SearchNodeByName(StartNode.subnodes[i], NodeName);
                    if (rtnNode != null)
                    {
                        break;
                    }
                }
            }

            return rtnNode;
        }

        /// <summary>
        /// Same walk as SearchNodeByName, but a node must also have a value equal to NodeValue,
        /// compared after ToLower on both sides.
        /// </summary>
        private TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            if (StartNode == null) return null;

            TORSALIONode rtnNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower() == NodeValue.ToLower())
                {
                    rtnNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    rtnNode = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                    if (rtnNode != null)
                    {
                        break;
                    }
                }
            }

            return rtnNode;
        }

        /// <summary>
        /// Like SearchNodeByValue, but the lowered value only has to contain NodeValue. An empty
        /// NodeValue matches the first node with that name.
        /// </summary>
        protected TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            if (StartNode == null) return null;

            TORSALIONode rtnNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    rtnNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    rtnNode = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                    if (rtnNode != null)
                    {
                        break;
                    }
                }
            }

            return rtnNode;
        }

         /// <summary>
         /// Collects every match in preorder, but does not look inside a matched node. For
         /// a&gt;b&gt;b, only the outer b is returned.
         /// </summary>
         protected List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {

            if (StartNode == null) return new List<TORSALIONode>();

           List<TORSALIONode> rtn = new List<TORSALIONode>();


            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    rtn.Add(StartNode.subnodes[i]);
                   
                }
                 
                else
                {

                    List<TORSALIONode> subnodes = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int x = 0; x < subnodes.Count; x++)
                    { 
                        rtn.Add(subnodes[x]);
                    }
                    
                }

             
            }

            return rtn;
        }

        /// <summary>
        /// Checks ancestors nearest first and never CurrentNode itself. Returns null once the
        /// root's missing ParentNode is reached.
        /// </summary>
        protected TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
            if (CurrentNode == null) return null;

            if (CurrentNode.ParentNode == null)
            {
                return null;
            }

            if (CurrentNode.ParentNode.name == ParentName)
            {
                return CurrentNode.ParentNode;
            }
            else
            {
                return SearchParentNodeByName(CurrentNode.ParentNode, ParentName);
            }

        }

        /// <summary>
        /// Attribute name and value are both compared case-insensitively. Unlike SearchNodesByName,
        /// the subtree of a same-named child is still searched when its attributes do not match.
        /// </summary>
        protected TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            if (Root == null) return null;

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
                TORSALIONode rtnNode = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (rtnNode!=null) return rtnNode;
            }


            return null;

        }

        /// <summary>
        /// Returns the attribute object itself, not its node. The attribute name is compared
        /// case-sensitively, and only the first such attribute on the first matching node in
        /// preorder is found.
        /// </summary>
        protected TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName)
        {
            if (Root == null) return null;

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
                TORSALIOAttribute rtnNode = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (rtnNode != null) return rtnNode;
            }


            return null;

        }

        /// <summary>
        /// Follows the PreviousNode chain, skipping sn, until a node named NodeName is found.
        /// Recursion depth equals the number of siblings passed over.
        /// </summary>
        protected TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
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
          
            return null;
        }

        /// <summary>
        /// Mirror of PreviousSibling along the NextNode chain.
        /// </summary>
        protected TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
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

            return null;
        }

        /// <summary>
        /// A new Guid gives each call its own folder under the startup path's tmp directory. The
        /// trailing backslash lets callers append a relative file name directly. Nothing here
        /// deletes the folder.
        /// </summary>
        protected string getDecompressedFilePath(string officeFileName)
        {
            string tmpPath = System.Windows.Forms.Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + "\\";
            System.IO.Directory.CreateDirectory(tmpPath);


            DataCryptor.ZipDecompress(officeFileName, tmpPath);

            return tmpPath;

        }

        /// <summary>
        /// Plain string concatenation with no separator added, so RootPath must end with one, as
        /// the path from getDecompressedFilePath does.
        /// </summary>
        public TORSALIONode getFileNode(string RootPath,string FileName,string NodeName)
        {
            return getNode(RootPath+FileName, NodeName);
        }
        
    }
}
