/*
 * Builds an in-memory tree from an XmlReader. The four-argument AddNode skips ahead to the first
 * element whose name matches case-insensitively, then records that element's name and attributes.
 * Each child is built by the three-argument AddNode, which recurses for its own children and stops
 * at its end tag. After the level-0 call finishes reading, LinkSibling walks the whole tree and
 * sets PreviousNode and NextNode between adjacent children. ParentNode is set as each child is
 * added.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace TORSALIO.Core
{
    [Serializable()]
    public class TORSALIONode
    {
        public string name = "";
        public string value = "";
        public List<TORSALIOAttribute> attributes = new List<TORSALIOAttribute>();
        public List<TORSALIONode> subnodes = new List<TORSALIONode>();

        public TORSALIONode ParentNode;
        public TORSALIONode PreviousNode;
        public TORSALIONode NextNode;

        /// <summary>
        /// Return predicates for List.Find or FindAll over subnodes or attributes, comparing names
        /// exactly.
        /// </summary>
        public Predicate<TORSALIONode> ByName(string nodename)
        {
            return delegate (TORSALIONode node) { return node.name == nodename; };
        }
        public Predicate<TORSALIOAttribute> ByAttrName(string attrubutename)
        {
            return delegate (TORSALIOAttribute attribute) { return attribute.name == attrubutename; };
        }

        public void AddNode(string MainNodeName, XmlReader xr, int Level)
        {
            // If no element matches, this loop exhausts the reader, and the following steps run
            // against its end-of-input state.
            while (xr.Read())
            {
                if (xr.NodeType == XmlNodeType.Element && MainNodeName.ToLower() == xr.Name.ToLower())
                {
                    break;
                }
            }
            name = xr.Name;

            for (int i = 0; i < xr.AttributeCount; i++)
            {
                // MoveToAttribute leaves the reader on an attribute. The next Read still moves on
                // to the element's content, so the loop below starts in the right place.
                xr.MoveToAttribute(i);
                attributes.Add(new TORSALIOAttribute(xr.Name, xr.Value));
            }

            bool AddNewLineFlag = false;
            while (xr.Read())
            {
                switch (xr.NodeType)
                {
                    case XmlNodeType.Element:
                        TORSALIONode node = new TORSALIONode();
                        node.AddNode(xr, Level + 1);
                        node.ParentNode = this;
                        subnodes.Add(node);
                        break;
                    case XmlNodeType.Text:
                        // Only the last text node is kept. Text split by child elements overwrites
                        // value, so <a>x<b/>y</a> leaves "y". Whitespace-only nodes have a
                        // different node type and are ignored.
                        value = xr.Value;
                        break;
                    // The first EndElement seen here is this node's own, because nested elements
                    // consume their end tags inside the recursive call.
                    case XmlNodeType.EndElement:
                        AddNewLineFlag = true;
                        break;
                    case XmlNodeType.Attribute:
                        break;
                        
                }
                if (AddNewLineFlag)
                break;
            }

            // Sibling links are set only once, from the root call, because the recursive overload
            // never calls LinkSibling.
            if (Level == 0)
            {
                LinkSibling(this);
            }
        }
        public void AddNode(XmlReader xr, int Level)
        {
            name = xr.Name;

            // IsEmptyElement must be read before moving to attributes, because afterwards the
            // reader sits on an attribute node. An empty element like <x/> has no end tag, so the
            // method returns at once.
            bool ee = xr.IsEmptyElement;

            for (int i = 0; i < xr.AttributeCount; i++)
            {
                xr.MoveToAttribute(i);
                attributes.Add(new TORSALIOAttribute(xr.Name, xr.Value));
            }

            if (ee) return;
            bool AddNewLineFlag = false;

            while (xr.Read())
            {
                switch (xr.NodeType)
                {
                    case XmlNodeType.Element:
                        TORSALIONode node = new TORSALIONode();
                        node.AddNode(xr, Level + 1);
                        node.ParentNode = this;
                        subnodes.Add(node);
                        break;
                    case XmlNodeType.Text:
                        value = xr.Value;
                        break;
                    case XmlNodeType.EndElement:
                        AddNewLineFlag = true;
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }

                if (AddNewLineFlag)
                {
                    return;
                }
            }
        }

        private void LinkSibling(TORSALIONode sn)
        {
            for (int i = 0; i < sn.subnodes.Count; i++)
            {
                // The first child gets only NextNode, the last only PreviousNode, and middle
                // children both. A single child gets neither. For children A, B, C: A.Next=B,
                // B.Prev=A, B.Next=C and C.Prev=B.
                if (i == 0)
                {
                    if (sn.subnodes.Count > 1)
                    {
                        sn.subnodes[i].NextNode = sn.subnodes[i + 1];
                    }
                }
                else if (i < sn.subnodes.Count - 1)
                {
                    sn.subnodes[i].NextNode = sn.subnodes[i + 1];
                    sn.subnodes[i].PreviousNode = sn.subnodes[i - 1];
                }
                else
                {
                    sn.subnodes[i].PreviousNode = sn.subnodes[i - 1];
                }
                LinkSibling(sn.subnodes[i]);
            }
        }
    }

    
}
