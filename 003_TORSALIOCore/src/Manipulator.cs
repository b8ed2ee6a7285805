/*
 * Depth-first searches over a TORSALIONode tree. Each search walks subnodes recursively and never
 * tests the start node itself. SearchNodeByName returns the first node with a given name.
 * SearchNodeByAttrVal returns the first named node with a matching attribute. SearchNodesByName
 * collects the matches.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.Core
{
    public static class Manipulator
    {
        public static TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            TORSALIONode resultNode = null;
            for(int i=0;i<StartNode.subnodes.Count;i++)
            {
                // On a name match, the subtree below that node is not searched. Otherwise the
                // child's subtree is searched before the next sibling, which gives a pre-order
                // first match.
                if (StartNode.subnodes[i].name == NodeName)
                {
                    resultNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    resultNode = SearchNodeByName(StartNode.subnodes[i], NodeName);
                    if (resultNode != null)
                        break;
                }
            }
            return resultNode;
        }
        public static TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName , string AttrName, string AttrValue)
        {
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        // Attribute names compare exactly, but values compare after ToLower, so a
                        // value "ABC" matches "abc".
                        if (Root.subnodes[i].attributes[j].name == AttrName && Root.subnodes[i].attributes[j].value.ToLower() == AttrValue.ToLower())
                        {
                            return Root.subnodes[i];                           
                        }
                    }
                }
                // The recursion runs whether or not this child had the name, so named nodes nested
                // under other named nodes are still found.
                TORSALIONode disNode = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (disNode != null)
                    return disNode;
                
            }
            return null;
        }
        public static List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            List<TORSALIONode> resultNode = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    resultNode.Add(StartNode.subnodes[i]);
                }
                else
                {
                    // Recursion happens only in the else branch, so matches nested inside a
                    // matched node are not collected. For example, an X under another X is
                    // skipped.
                    resultNode.AddRange(SearchNodesByName(StartNode.subnodes[i], NodeName));
                }
            }
            return resultNode;
        }
    }
}
