/*
 * Loads a PowerPoint package, parses its presentation part into a TORSALIONode tree and scores it
 * with custom check scripts. The constructor calls SetDocumentRoot, which unzips the file into a
 * temp folder named after the MD5 of its path and builds RootNode from ppt\presentation.xml,
 * leaving RootNode null on any failure. Compute then hands RootNode and a category index to
 * CustomScript, runs ten numbered items of the chosen script family, appends one QuestionResult
 * per item to lsQR and sums every ResultInfo into TotalScores. The private search and splitting
 * helpers walk the node tree by name, value or attribute and break function and command text into
 * tokens.
 */
namespace TORSALIO.SelleVan.Modules
{
    #region using

    using System;
    using System.Xml;
    using System.Runtime;
    using System.Collections.Generic;
    using TORSALIO.Security;
    using TORSALIO.Core;
    using System.Windows.Forms;
    using System.IO;
    using System.Text;
    using PowerPoint = Microsoft.Office.Interop.PowerPoint;
    using TORSALIO.Buffer;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Core;
    #endregion

    #region ParaSourceData

    /// <summary>
    /// 段落XML及对应文本缓存类。
    /// </summary>
    public class ParaSourceData
    {
        /// <summary>
        /// 文档节点树
        /// </summary>
        public TORSALIONode ParaNode = new TORSALIONode();

        /// <summary>
        /// 段落起始字符位置
        /// </summary>
        public int wtStart = -1;

        /// <summary>
        /// 段落末尾字符位置
        /// </summary>
        public int wtEnd = -1;
    }

    #endregion

    /// <summary>
    /// PPT文档检查
    /// </summary>
    public class ExamChecker
    {
        /// <summary> 
        /// PPT操作COM对象
        /// </summary> 
        public Microsoft.Office.Interop.PowerPoint._Application ppt = null;

        /// <summary>
        /// Root of the parsed presentation tree. It is null when the file is missing, cannot be
        /// unzipped or lacks ppt\presentation.xml, and it is passed as it is to CustomScript.
        /// </summary>
        private TORSALIONode RootNode = null;

        private string CheckRule = "";
        private int TotalScores = 0;

        private BufferManager bm = new BufferManager();

        /// <summary>
        /// Per-document extraction folder: the module temp directory plus the MD5 of the document
        /// path and a trailing backslash. The same path therefore always maps to the same folder,
        /// and XMLFile can be appended directly.
        /// </summary>
        private string DecompressedRoot = "";
        private string XMLFile = "";

        /// <summary>
        /// Path last given to SetDocumentRoot, set even when that file does not exist; Compute
        /// passes it to every script check.
        /// </summary>
        public string DocFile = "";

        private string tmpTag = "";

        public enum PageDirection
        {
            Portrait,
            Landscape
        }

        /// <summary>
        /// Compute only appends here, so entries from earlier calls remain and are counted again in
        /// the next total.
        /// </summary>
        public List<QuestionResult> lsQR = new List<QuestionResult>();

        public PageDirection Direction = PageDirection.Portrait;
        public double TopMargin = 0, BottomMargin = 0, LeftMargin = 0, RightMargin = 0;
        public double Width = 0, Height = 0;

        #region 构造函数

        /// <summary>
        /// A name that is not an existing file is looked up in the module temp directory, e.g.
        /// "a.pptx" becomes the temp directory plus "\a.pptx". The success flag from
        /// SetDocumentRoot is not kept, so a failure only shows as a null RootNode.
        /// </summary>
        public ExamChecker(string docFileName)
        {
            string tempFile = (File.Exists(docFileName)) ? docFileName : bm.getModuleTmpDirectory() + "\\" + docFileName;
            this.SetDocumentRoot(tempFile);
        }

        #endregion

        #region public int getTotalScores()

        /// <summary>
        /// Holds the value from the last Compute, or 0 before any Compute.
        /// </summary>
        public int getTotalScores()
        {
            return TotalScores;
        }

        #endregion

        #region public void ComputeScores(string ScriptId, int CategoryIndex)

        public void ComputeScores(string scriptId, int CategoryIndex)
        {
            Compute(scriptId, CategoryIndex);
        }

        #endregion

        #region public void Compute(string scriptId, int CategoryIndex)

        /// <summary>
        /// The first three characters, lower-cased, pick the family: for "Q01x" the items "q01-1"
        /// to "q01-10" are checked against DocFile in that order. An unknown prefix adds nothing
        /// but the total is still recomputed. An id shorter than three characters makes Substring
        /// throw before any item runs.
        /// </summary>
        public void Compute(string scriptId, int CategoryIndex)
        {
            // RootNode may be null here if loading failed; it is passed on without a check.
            CustomScript cs = new CustomScript(this);
            cs.setRootNode(RootNode, CategoryIndex);

            switch (scriptId.ToLower().Substring(0, 3))
            {
                case "q01":
                    for (int i = 1; i <= 10; i++)
                    {
                        lsQR.Add(new QuestionResult("q01-" + i, cs.CheckCustomScript("q01-" + i, DocFile)));
                    }
                    break;
                case "q02":
                    for (int i = 1; i <= 10; i++)
                    {
                        lsQR.Add(new QuestionResult("q02-" + i, cs.CheckCustomScript("q02-" + i, DocFile)));
                    }
                    break;
                case "m01":
                    for (int i = 1; i <= 10; i++)
                    {
                        lsQR.Add(new QuestionResult("m01-" + i, cs.CheckCustomScript("m01-" + i, DocFile)));
                    }
                    break;
                case "m02":
                    for (int i = 1; i <= 10; i++)
                    {
                        lsQR.Add(new QuestionResult("m02-" + i, cs.CheckCustomScript("m02-" + i, DocFile)));
                    }
                    break;
                case "p01":
                    for (int i = 1; i <= 10; i++)
                    {
                        lsQR.Add(new QuestionResult("p01-" + i, cs.CheckCustomScript("p01-" + i, DocFile)));
                    }
                    break;
                case "p02":
                    for (int i = 1; i <= 10; i++)
                    {
                        lsQR.Add(new QuestionResult("p02-" + i, cs.CheckCustomScript("p02-" + i, DocFile)));
                    }
                    break;
                default:
                    break;

            }
            // 總分：目前所有項目結果的扣分合計
            TotalScores = 0;
            // Recomputed from zero over every stored item, e.g. two items whose results carry 2
            // and 3 give 5.
            foreach (QuestionResult qr in lsQR)
                foreach (ResultInfo ri in qr.ri)
                    TotalScores += ri.TotalScores;
        }

        #endregion

        #region 清除文件夹以及其子文件夹下所有的内容，保持文件夹

        /// <summary>
        /// Deletes the files first, then empties and removes each subfolder depth-first, and keeps
        /// the folder itself. Any exception ends the cleanup silently, so files and subfolders
        /// after the failing one in that loop remain.
        /// </summary>
        private void CleanFolder(string FolderName)
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(FolderName);
                foreach (FileInfo file in info.GetFiles())
                {
                    //重要！如果文件有只读属性，必须去除，否则无法删除  
                    file.IsReadOnly = false;
                    file.Delete();
                }
                foreach (DirectoryInfo info2 in info.GetDirectories())
                {
                    this.CleanFolder(info2.FullName);
                    // Delete without recursion succeeds here only because the recursive call has
                    // already emptied the folder.
                    info2.Delete();
                }
            }
            catch
            {
            }
        }

        #endregion

        #region public bool SetDocumentRoot(string DocFile)

        /// <summary>
        /// DocFile is stored before the existence check, so it changes even when loading fails.
        /// </summary>
        public bool SetDocumentRoot(string DocFile)
        {
            this.DocFile = DocFile;
            DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + @"\";

            if (!File.Exists(DocFile))
            {
                RootNode = null;
                return false;
            }
            else
            {
                // Clearing old output first keeps files from an earlier unzip of the same path
                // from being read as part of this one.
                if (Directory.Exists(DecompressedRoot))
                {
                    CleanFolder(DecompressedRoot);
                }

                try
                {
                    // An archive that cannot be extracted goes to the catch and leaves RootNode
                    // null.
                    DataCryptor.ZipDecompress(DocFile, DecompressedRoot);

                    XMLFile = @"ppt\presentation.xml";
                    if (File.Exists(DecompressedRoot + XMLFile))
                    {
                        TORSALIONode nodeDoc = new TORSALIONode();
                        // The part is read as UTF-8 text and parsed through a string reader into a
                        // tree whose top node is named p:presentation at level 0.
                        string strXml = System.IO.File.ReadAllText(DecompressedRoot + XMLFile, Encoding.UTF8);
                        XmlReader rd = XmlReader.Create(new System.IO.StringReader(strXml));
                        nodeDoc.AddNode("p:presentation", rd, 0);
                        RootNode = nodeDoc;
                        return true;
                    }
                    else
                    {
                        RootNode = null;
                        return false;
                    }
                }
                catch (Exception)
                {
                    RootNode = null;
                    return false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Walks up the ancestors and returns the nearest one with the given name. The start node
        /// itself is never tested, and the result is null at the root or on null input.
        /// </summary>
        private TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
            if (CurrentNode == null) return null;

            if (CurrentNode.ParentNode == null)
            {
                return null;
            }
            else if (CurrentNode.ParentNode.name == ParentName)
            {
                return CurrentNode.ParentNode;
            }
            else
            {
                return SearchParentNodeByName(CurrentNode.ParentNode, ParentName);
            }
        }

        /// <summary>
        /// Depth-first, pre-order search below StartNode: each child is tested, then its whole
        /// subtree, before the next child, so the first match in document order wins. StartNode
        /// itself is never tested.
        /// </summary>
        private TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            TORSALIONode FindNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    FindNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    FindNode = SearchNodeByName(StartNode.subnodes[i], NodeName);
                    if (FindNode != null)
                        break;
                    else
                        continue;
                }
            }

            return FindNode;
        }

        /// <summary>
        /// Same order as SearchNodeByName, but the name must match and the value must match
        /// exactly, ignoring case.
        /// </summary>
        private TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode FindNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower() == NodeValue.ToLower())
                {
                    FindNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    FindNode = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                    if (FindNode != null)
                        break;
                    else
                        continue;
                }
            }

            return FindNode;
        }

        /// <summary>
        /// Like SearchNodeByValue, but the value only has to contain NodeValue, ignoring case; e.g.
        /// "bold" matches "Bold Italic".
        /// </summary>
        private TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode FindNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    FindNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    FindNode = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                    if (FindNode != null)
                        break;
                    else
                        continue;
                }
            }

            return FindNode;
        }


        /// <summary>
        /// Collects every match in document order but does not look inside a node once it has
        /// matched, so a same-named node nested in a match is not returned.
        /// </summary>
        private List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            List<TORSALIONode> FindNodes = new List<TORSALIONode>();

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    FindNodes.Add(StartNode.subnodes[i]);
                }
                else
                {
                    List<TORSALIONode> ListTmp = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int j = 0; j < ListTmp.Count; j++)
                    {
                        FindNodes.Add(ListTmp[j]);
                    }
                }
            }

            return FindNodes;
        }

        /// <summary>
        /// Steps back through earlier siblings at the same level, nearest first, without descending
        /// into them.
        /// </summary>
        private TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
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
            else
                return null;
        }

        /// <summary>
        /// Mirror of PreviousSibling that steps toward later siblings.
        /// </summary>
        private TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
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
            else
                return null;
        }

        /// <summary>
        /// For each earlier sibling, nearest first, searches only that sibling's descendants; the
        /// sibling node itself is not compared by name.
        /// </summary>
        private TORSALIONode PreviousSiblingAndChilds(TORSALIONode sn, string NodeName)
        {
            if (sn == null) return null;

            if (sn.PreviousNode != null)
            {
                TORSALIONode tmpSN = SearchNodeByName(sn.PreviousNode, NodeName);

                if (tmpSN != null)
                    return tmpSN;
                else
                    return PreviousSiblingAndChilds(sn.PreviousNode, NodeName);
            }
            else
                return null;
        }

        /// <summary>
        /// Checks each later sibling itself, then its descendants, before moving on to the next
        /// sibling.
        /// </summary>
        private TORSALIONode NextSiblingAndChilds(TORSALIONode sn, string NodeName)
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
                    TORSALIONode tmpSN = SearchNodeByName(sn.NextNode, NodeName);

                    if (tmpSN != null)
                        return tmpSN;
                    else
                        return NextSiblingAndChilds(sn.NextNode, NodeName);
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Pre-order search for a node with the given name holding an attribute whose name and
        /// value both match, ignoring case. A node whose name matches but whose attributes do not
        /// is still searched beneath.
        /// </summary>
        private TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        if (Root.subnodes[i].attributes[j].name.ToLower() == AttrName.ToLower()
                            &&
                            Root.subnodes[i].attributes[j].value.ToLower() == AttrValue.ToLower())
                        {
                            return Root.subnodes[i];
                        }
                    }
                }

                TORSALIONode sn = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (sn != null) return sn;

            }

            return null;
        }

        /// <summary>
        /// Returns the attribute itself, not its node: the first attribute with that exact,
        /// case-sensitive name on the first node of that name found in pre-order.
        /// </summary>
        private TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName)
        {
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

                TORSALIOAttribute at = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);

                if (at != null) return at;
            }

            return null;
        }

        #region private string[] FunctionSpliter(string sFunction)

        /// <summary>
        /// Breaks a call text into a name and arguments on unquoted '(', ',' and ')'. "f(a,b)"
        /// gives f, a, b, and "f('a,b')" gives f and a,b with the quote marks dropped. Nested calls
        /// flatten, and a separator right after ')' adds an empty entry, so "f(g(x))" gives f, g, x
        /// and an empty string.
        /// </summary>
        private string[] FunctionSpliter(string sFunction)
        {
            List<string> lsFunctions = new List<string>();

            // Without both kinds of bracket nothing is split, so "a,b" comes back as one element.
            if (!sFunction.Contains("(") || !sFunction.Contains(")"))
            {
                lsFunctions.Add(sFunction);
                return lsFunctions.ToArray();
            }
            else
            {
                string strTemp = "";
                bool b1Kuo = false;//是否处于双引号范围内
                bool b2Kuo = false;//是否处于单引号范围内
                bool bRemoveSymbol = false;//是否删除转义符，判断反斜线\后面是否是转义字符

                for (int i = 0; i < sFunction.Length; i++)
                {
                    string strTest = sFunction.Substring(i, 1);
                    bool bEscaped = bRemoveSymbol;
                    bRemoveSymbol = false;
                    // '~' stands for a literal backslash, because a backslash itself is never
                    // kept: it only marks the next character as escaped.
                    if (strTest == "~")
                        strTemp += @"\";
                    else if (strTest == "\\")//遇到转义符
                        bRemoveSymbol = true;
                    else if (strTest == "(")
                    {
                        // An escaped bracket or comma is kept as text instead of acting as a
                        // separator.
                        if (bEscaped)
                        {
                            strTemp += strTest;
                            continue;
                        }

                        if (!b1Kuo && !b2Kuo)
                        {
                            lsFunctions.Add(strTemp);
                            strTemp = "";
                        }
                        else
                            strTemp += strTest;
                    }
                    else if (strTest == ")" || strTest == ",")
                    {
                        if (bEscaped)
                        {
                            strTemp += strTest;
                            continue;
                        }

                        if (!b1Kuo && !b2Kuo)
                        {
                            lsFunctions.Add(strTemp);
                            strTemp = "";
                        }
                        else
                            strTemp += strTest;

                        continue;
                    }
                    else if (strTest == @"'")
                    {
                        // A single quote inside double quotes is text; otherwise it toggles
                        // single-quote mode and is dropped, and the double-quote branch below
                        // works the same way.
                        if (b1Kuo)
                            strTemp += strTest;
                        else
                            b2Kuo = !b2Kuo;
                    }
                    else if (strTest == @"""")
                    {
                        if (b2Kuo)
                            strTemp += strTest;
                        else
                            b1Kuo = !b1Kuo;
                    }
                    else
                        strTemp += strTest;
                }

                // Text after the last separator, as in "f(a)b", becomes a final element.
                if (strTemp != "")
                {
                    lsFunctions.Add(strTemp);
                }

                return lsFunctions.ToArray();
            }
        }

        #endregion

        #region private string[] CommandSpliter(string sCommand)

        /// <summary>
        /// Splits a command line on unquoted spaces into tokens, keeping quoted text together with
        /// its quote marks and ending a token at each unquoted ')'. Tracing a b(c d) "e f" gives a,
        /// b(cd) and "e f", because outside quotes a space inside brackets is dropped rather than
        /// kept.
        /// </summary>
        private string[] CommandSpliter(string sCommand)
        {
            List<string> lsCommands = new List<string>();

            string strTemp = "";
            // A space is not emitted at once; it only marks that the next character outside
            // brackets starts a new token.
            bool bSpacePending = false;
            bool bInBrackets = false;//判断()用的
            bool bInQuotes = false;

            for (int i = 0; i < sCommand.Length; i++)
            {
                string strTest = sCommand.Substring(i, 1);
                switch (strTest)
                {
                    case "(":
                        if (bInQuotes)
                        {
                            strTemp += strTest;
                            break;
                        }
                        else
                        {
                            bInBrackets = true;
                            strTemp += strTest;
                        }
                        break;
                    case ")":
                        if (bInQuotes)
                        {
                            strTemp += strTest;
                        }
                        else
                        {
                            bInBrackets = false;
                            if (strTemp != "")
                            {
                                strTemp += strTest;
                                lsCommands.Add(strTemp);
                                strTemp = "";
                            }
                        }
                        break;
                    case @"""":
                        // An opening quote after a space starts a new token, so the text gathered
                        // so far is flushed first.
                        if (!bInQuotes && bSpacePending && !bInBrackets)
                        {
                            if (strTemp != "")
                            {
                                lsCommands.Add(strTemp);
                                strTemp = "";
                            }
                            bSpacePending = false;
                        }
                        bInQuotes = !bInQuotes;
                        strTemp += strTest;
                        break;
                    case " ":
                        {
                            if (bInQuotes)
                            {
                                strTemp += strTest;
                            }
                            else
                            {
                                bSpacePending = true;
                            }
                            break;
                        }
                    default:
                        if (bSpacePending)
                        {
                            if (!bInBrackets)
                            {
                                if (strTemp != "")
                                {
                                    lsCommands.Add(strTemp);
                                    strTemp = "";
                                }

                                strTemp = strTest;
                                bSpacePending = false;
                            }
                            else
                            {
                                strTemp += strTest;
                            }
                        }
                        else
                        {
                            strTemp += strTest;
                        }
                        break;
                }
            }

            if (strTemp != "")
            {
                lsCommands.Add(strTemp);
            }

            string[] commandXXX = lsCommands.ToArray();
            for (int j = 0; j < commandXXX.Length; j++)
            {
                // Each token is trimmed of surrounding whitespace and of the character with code
                // 65279.
                string strTmp = commandXXX.GetValue(j).ToString().Trim().Trim((char)65279);
                commandXXX.SetValue(strTmp, j);
            }
            return commandXXX;
        }
        #endregion

    }

    /// <summary>
    /// Result of one scored item: the item id and its ResultInfo entries.
    /// </summary>
    public class QuestionResult
    {
        public string unitId = "";
        public List<ResultInfo> ri = new List<ResultInfo>();

        /// <summary>
        /// Builds its own list of new ResultInfo objects from ErrMsg, TotalScores and location, so
        /// later changes to the caller's list do not reach it; a null list makes the Count access
        /// throw.
        /// </summary>
        public QuestionResult(string unitId, List<ResultInfo> ri)
        {
            this.unitId = unitId;
            for (int i = 0; i < ri.Count; i++)
            {
                this.ri.Add(new ResultInfo(ri[i].ErrMsg, ri[i].TotalScores, ri[i].location));
            }
        }

        /// <summary>
        /// Predicate for list lookups such as lsQR.Find(QuestionResult.byUnitIt("q01-3")); the
        /// comparison is exact and case-sensitive.
        /// </summary>
        public static Predicate<QuestionResult> byUnitIt(string unitId)
        {
            return delegate(QuestionResult qr)
            {
                return qr.unitId == unitId;
            };
        }
    }
}
