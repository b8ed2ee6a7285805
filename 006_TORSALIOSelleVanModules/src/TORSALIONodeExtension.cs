/*
 * Extension methods on TORSALIONode, visible only inside this assembly. Each one passes its
 * arguments unchanged to the same-named static method on TORSALIONodeHelper and returns that
 * result.
 */
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// TORSALIONode 的搜尋方法，轉呼叫 TORSALIONodeHelper
    /// </summary>
    internal static class TORSALIONodeExtension
    {
        public static TORSALIONode SearchNodeByName(this TORSALIONode StartNode, string NodeName)
        {
            return TORSALIONodeHelper.SearchNodeByName(StartNode, NodeName);
        }
        public static List<TORSALIONode> SearchNodesByName(this TORSALIONode StartNode, string NodeName)
        {
            return TORSALIONodeHelper.SearchNodesByName(StartNode, NodeName);
        }
        public static TORSALIONode SearchNodeByValue(this TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            return TORSALIONodeHelper.SearchNodeByValue(StartNode, NodeName, NodeValue);
        }
        public static TORSALIONode SearchNodeByAttrVal(this TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            return TORSALIONodeHelper.SearchNodeByAttrVal(Root, NodeName, AttrName, AttrValue);
        }
        public static TORSALIOAttribute SearchAttrByAttrName(this TORSALIONode Root, string NodeName, string AttrName)
        {
            return TORSALIONodeHelper.SearchAttrByAttrName(Root, NodeName, AttrName);
        }
        /// <summary>
        /// A call with only strings after the node binds here, even with a single string.
        /// </summary>
        public static TORSALIONode SearchParagraph(this TORSALIONode node, params string[] text)
        {
            return TORSALIONodeHelper.SearchParagraph(node, text);
        }
        /// <summary>
        /// A call with a string followed by a bool binds here instead of the params overload, and
        /// it returns ParaSourceData rather than a node.
        /// </summary>
        public static ParaSourceData SearchParagraph(this TORSALIONode StartNode, string Text, bool IsSimilarity)
        {
            return TORSALIONodeHelper.SearchParagraph(StartNode, Text, IsSimilarity);
        }
    }
}
