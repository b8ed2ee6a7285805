/*
 * Grades a presentation package against numbered check scripts. SetDocumentRoot, called from the
 * constructor, unzips the document into a per-document temp folder and parses ppt\presentation.xml
 * into a TORSALIONode tree held in RootNode. Compute maps the first three letters of a script id
 * to a fixed list of question ids. It runs each id through one CustomScript that receives this
 * checker and RootNode, appends a QuestionResult per id to lsQR, and totals their scores. The
 * private helpers search the tree depth-first by name, value or attribute, or step through sibling
 * chains, and two splitters break rule text into function parts or space-separated commands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORSALIO.Core;
using TORSALIO.Security;
using System.IO;
using TORSALIO.SelleVan.Modules;
using TORSALIO.Buffer;
using System.Xml;
using Microsoft.Office.Interop.PowerPoint;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Pairs a node with a start and an end index; both start at -1 until a caller sets them.
    /// </summary>
    public class ParaSourceData
    {
        public TORSALIONode ParaNode = new TORSALIO.Core.TORSALIONode();
        public int wtStart = -1;
        public int wtEnd = -1;
    }


    public class ExamChecker
    {
        public Microsoft.Office.Interop.PowerPoint._Application ppt = null;
        /// <summary>
        /// Null whenever SetDocumentRoot failed; Compute still hands it to CustomScript in that
        /// case.
        /// </summary>
        private TORSALIONode RootNode = null;
     
        private string CheckRule = "";
        private int TotalScores = 0;
        private BufferManager bm = new BufferManager();
        /// <summary>
        /// Built as the module temp directory plus DataCryptor.getMD5 of the document path plus a
        /// backslash. The same path therefore always maps to the same folder, which is cleared
        /// before each new extraction.
        /// </summary>
        private string DecompressedRoot = "";
        private string XMLFile = "";

        /// <summary>
        /// Resolved document path; Compute passes it to every script check.
        /// </summary>
        public string DocFile = "";

        private string tmpTag = "";
     

        /// <summary>
        /// Compute only appends here and never clears the list, so repeated calls keep earlier
        /// results, and the recomputed total includes them.
        /// </summary>
        public List<QuestionResult> lsQR = new List<QuestionResult>();

        public enum PageDirection
        {
            Portrait,
            Landscape
        }


        /// <summary>
        /// Page settings start as portrait with all sizes zero; this class never writes them
        /// itself.
        /// </summary>
        public ExamChecker.PageDirection Direction = ExamChecker.PageDirection.Portrait;
        public double TopMargin = 0;
        public double BottomMargin = 0;
        public double LeftMargin = 0;
        public double RightMargin = 0;
        public double Width = 0;
        public double Height = 0;


        /// <summary>
        /// An existing path is used as given; any other value is treated as a file name inside the
        /// module temp directory, so "a.pptx" becomes that directory plus "\a.pptx". A failed load
        /// is not reported here; it leaves RootNode null.
        /// </summary>
        public ExamChecker(string docFileName)
        {
            if (File.Exists(docFileName))
            {
                SetDocumentRoot(docFileName);
            }
            else
            {
                string docFullName = bm.getModuleTmpDirectory() + "\\" + docFileName;
                SetDocumentRoot(docFullName);
            }
        }

        /// <summary>
        /// Holds the total from the last Compute call, or 0 before the first.
        /// </summary>
        public int getTotalScores()
        {
            return TotalScores;
        }

        public void ComputeScores(string scriptId)
        {
            Compute(scriptId);
        }


        /// <summary>
        /// Only the first three characters, lower-cased, choose the question set: "P11x" and "p11"
        /// both run p1101 to p1110. A null id, or one shorter than three characters, throws before
        /// any script runs. An unknown prefix adds nothing, but the total is still recomputed.
        /// </summary>
        public void Compute(string scriptId)
        {
            // One script object serves every question of this call and sees the RootNode current
            // at this moment.
            CustomScript cs = new CustomScript(this);
            cs.setRootNode(RootNode);

            switch (scriptId.ToLower().Substring(0, 3))
            {
                case "p11":
                    {
                        // Each id serves both as the stored unit id and as the script key, so
                        // results can later be found by the same id.
                        lsQR.Add(new QuestionResult("p1101", cs.CheckCustomScript("p1101", DocFile)));
                        lsQR.Add(new QuestionResult("p1102", cs.CheckCustomScript("p1102", DocFile)));
                        lsQR.Add(new QuestionResult("p1103", cs.CheckCustomScript("p1103", DocFile)));
                        lsQR.Add(new QuestionResult("p1104", cs.CheckCustomScript("p1104", DocFile)));
                        lsQR.Add(new QuestionResult("p1105", cs.CheckCustomScript("p1105", DocFile)));
                        lsQR.Add(new QuestionResult("p1106", cs.CheckCustomScript("p1106", DocFile)));
                        lsQR.Add(new QuestionResult("p1107", cs.CheckCustomScript("p1107", DocFile)));
                        lsQR.Add(new QuestionResult("p1108", cs.CheckCustomScript("p1108", DocFile)));
                        lsQR.Add(new QuestionResult("p1109", cs.CheckCustomScript("p1109", DocFile)));
                        lsQR.Add(new QuestionResult("p1110", cs.CheckCustomScript("p1110", DocFile)));
                        break;
                    }
                case "p12":
                    {
                        lsQR.Add(new QuestionResult("p1201", cs.CheckCustomScript("p1201", DocFile)));
                        lsQR.Add(new QuestionResult("p1202", cs.CheckCustomScript("p1202", DocFile)));
                        lsQR.Add(new QuestionResult("p1203", cs.CheckCustomScript("p1203", DocFile)));
                        lsQR.Add(new QuestionResult("p1204", cs.CheckCustomScript("p1204", DocFile)));
                        lsQR.Add(new QuestionResult("p1205", cs.CheckCustomScript("p1205", DocFile)));
                        lsQR.Add(new QuestionResult("p1206", cs.CheckCustomScript("p1206", DocFile)));
                        lsQR.Add(new QuestionResult("p1207", cs.CheckCustomScript("p1207", DocFile)));
                        lsQR.Add(new QuestionResult("p1208", cs.CheckCustomScript("p1208", DocFile)));
                        lsQR.Add(new QuestionResult("p1209", cs.CheckCustomScript("p1209", DocFile)));
                        lsQR.Add(new QuestionResult("p1210", cs.CheckCustomScript("p1210", DocFile)));
                        break;
                    }
                case "p21":
                    {
                        lsQR.Add(new QuestionResult("p2101", cs.CheckCustomScript("p2101", DocFile)));
                        lsQR.Add(new QuestionResult("p2102", cs.CheckCustomScript("p2102", DocFile)));
                        lsQR.Add(new QuestionResult("p2103", cs.CheckCustomScript("p2103", DocFile)));
                        lsQR.Add(new QuestionResult("p2104", cs.CheckCustomScript("p2104", DocFile)));
                        lsQR.Add(new QuestionResult("p2105", cs.CheckCustomScript("p2105", DocFile)));
                        lsQR.Add(new QuestionResult("p2106", cs.CheckCustomScript("p2106", DocFile)));
                        lsQR.Add(new QuestionResult("p2107", cs.CheckCustomScript("p2107", DocFile)));
                        lsQR.Add(new QuestionResult("p2108", cs.CheckCustomScript("p2108", DocFile)));
                        lsQR.Add(new QuestionResult("p2109", cs.CheckCustomScript("p2109", DocFile)));
                        lsQR.Add(new QuestionResult("p2110", cs.CheckCustomScript("p2110", DocFile)));
                        break;
                    }
                case "p22":
                    {
                        lsQR.Add(new QuestionResult("p2201", cs.CheckCustomScript("p2201", DocFile)));
                        lsQR.Add(new QuestionResult("p2202", cs.CheckCustomScript("p2202", DocFile)));
                        lsQR.Add(new QuestionResult("p2203", cs.CheckCustomScript("p2203", DocFile)));
                        lsQR.Add(new QuestionResult("p2204", cs.CheckCustomScript("p2204", DocFile)));
                        lsQR.Add(new QuestionResult("p2205", cs.CheckCustomScript("p2205", DocFile)));
                        lsQR.Add(new QuestionResult("p2206", cs.CheckCustomScript("p2206", DocFile)));
                        lsQR.Add(new QuestionResult("p2207", cs.CheckCustomScript("p2207", DocFile)));
                        lsQR.Add(new QuestionResult("p2208", cs.CheckCustomScript("p2208", DocFile)));
                        lsQR.Add(new QuestionResult("p2209", cs.CheckCustomScript("p2209", DocFile)));
                        lsQR.Add(new QuestionResult("p2210", cs.CheckCustomScript("p2210", DocFile)));
                        break;
                    }
                case "p31":
                    {
                        lsQR.Add(new QuestionResult("p3101", cs.CheckCustomScript("p3101", DocFile)));
                        lsQR.Add(new QuestionResult("p3102", cs.CheckCustomScript("p3102", DocFile)));
                        lsQR.Add(new QuestionResult("p3103", cs.CheckCustomScript("p3103", DocFile)));
                        lsQR.Add(new QuestionResult("p3104", cs.CheckCustomScript("p3104", DocFile)));
                        lsQR.Add(new QuestionResult("p3105", cs.CheckCustomScript("p3105", DocFile)));
                        lsQR.Add(new QuestionResult("p3106", cs.CheckCustomScript("p3106", DocFile)));
                        lsQR.Add(new QuestionResult("p3107", cs.CheckCustomScript("p3107", DocFile)));
                        lsQR.Add(new QuestionResult("p3108", cs.CheckCustomScript("p3108", DocFile)));
                        lsQR.Add(new QuestionResult("p3109", cs.CheckCustomScript("p3109", DocFile)));
                        lsQR.Add(new QuestionResult("p3110", cs.CheckCustomScript("p3110", DocFile)));
                        break;
                    }
                case "p32":
                    {
                        lsQR.Add(new QuestionResult("p3201", cs.CheckCustomScript("p3201", DocFile)));
                        lsQR.Add(new QuestionResult("p3202", cs.CheckCustomScript("p3202", DocFile)));
                        lsQR.Add(new QuestionResult("p3203", cs.CheckCustomScript("p3203", DocFile)));
                        lsQR.Add(new QuestionResult("p3204", cs.CheckCustomScript("p3204", DocFile)));
                        lsQR.Add(new QuestionResult("p3205", cs.CheckCustomScript("p3205", DocFile)));
                        lsQR.Add(new QuestionResult("p3206", cs.CheckCustomScript("p3206", DocFile)));
                        lsQR.Add(new QuestionResult("p3207", cs.CheckCustomScript("p3207", DocFile)));
                        lsQR.Add(new QuestionResult("p3208", cs.CheckCustomScript("p3208", DocFile)));
                        lsQR.Add(new QuestionResult("p3209", cs.CheckCustomScript("p3209", DocFile)));
                        lsQR.Add(new QuestionResult("p3210", cs.CheckCustomScript("p3210", DocFile)));
                        break;
                    }


                // The q and m sets use dashed ids without zero padding, for example "q01-1" to
                // "q01-12"; q sets have 12 questions and m sets 8.
                case "q01":
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            lsQR.Add(new QuestionResult("q01-" + i.ToString(), cs.CheckCustomScript("q01-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "q02":
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            lsQR.Add(new QuestionResult("q02-" + i.ToString(), cs.CheckCustomScript("q02-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "q03":
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            lsQR.Add(new QuestionResult("q03-" + i.ToString(), cs.CheckCustomScript("q03-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "q04":
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            lsQR.Add(new QuestionResult("q04-" + i.ToString(), cs.CheckCustomScript("q04-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "q05":
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            lsQR.Add(new QuestionResult("q05-" + i.ToString(), cs.CheckCustomScript("q05-" + i.ToString(), DocFile)));
                        }
                        break;
                    }



                case "m01":
                    {
                        for (int i = 1; i <= 8; i++)
                        {
                            lsQR.Add(new QuestionResult("m01-" + i.ToString(), cs.CheckCustomScript("m01-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "m02":
                    {
                        for (int i = 1; i <= 8; i++)
                        {
                            lsQR.Add(new QuestionResult("m02-" + i.ToString(), cs.CheckCustomScript("m02-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "m03":
                    {
                        for (int i = 1; i <= 8; i++)
                        {
                            lsQR.Add(new QuestionResult("m03-" + i.ToString(), cs.CheckCustomScript("m03-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "m04":
                    {
                        for (int i = 1; i <= 8; i++)
                        {
                            lsQR.Add(new QuestionResult("m04-" + i.ToString(), cs.CheckCustomScript("m04-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "m05":
                    {
                        for (int i = 1; i <= 8; i++)
                        {
                            lsQR.Add(new QuestionResult("m05-" + i.ToString(), cs.CheckCustomScript("m05-" + i.ToString(), DocFile)));
                        }
                        break;
                    }


                // The p01 to p05 sets use the dashed form with 10 questions, "p01-1" to "p01-10",
                // unlike the p11 to p32 sets, which use four-digit suffixes such as "p1101".
                case "p01":
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            lsQR.Add(new QuestionResult("p01-" + i.ToString(), cs.CheckCustomScript("p01-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "p02":
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            lsQR.Add(new QuestionResult("p02-" + i.ToString(), cs.CheckCustomScript("p02-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "p03":
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            lsQR.Add(new QuestionResult("p03-" + i.ToString(), cs.CheckCustomScript("p03-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "p04":
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            lsQR.Add(new QuestionResult("p04-" + i.ToString(), cs.CheckCustomScript("p04-" + i.ToString(), DocFile)));
                        }
                        break;
                    }
                case "p05":
                    {
                        for (int i = 1; i <= 10; i++)
                        {
                            lsQR.Add(new QuestionResult("p05-" + i.ToString(), cs.CheckCustomScript("p05-" + i.ToString(), DocFile)));
                        }
                        break;
                    }

                // An unrecognised prefix adds no results.
                default:
                    break;
            }
            // 總分：目前所有項目結果的扣分合計
            TotalScores = 0;
            // The loop walks all of lsQR, so results kept from earlier Compute calls are counted
            // again in the new total.
            foreach (QuestionResult qr in lsQR)
                foreach (ResultInfo ri in qr.ri)
                    TotalScores += ri.TotalScores;
        }



        /// <summary>
        /// Empties a folder recursively but keeps the folder itself. Read-only is cleared first,
        /// because deleting a read-only file throws. Subfolders are emptied before their own
        /// Delete, which needs an empty directory. The first error stops the whole walk silently
        /// and leaves the rest in place.
        /// </summary>
        private void CleanFolder(string FolderName)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(FolderName);
                FileInfo[] fis = di.GetFiles();
                foreach (FileInfo fi in fis)
                {
                    fi.IsReadOnly = false;
                    fi.Delete();
                }
                DirectoryInfo[] dis = di.GetDirectories();
                foreach (DirectoryInfo tdi in dis)
                {
                    CleanFolder(tdi.FullName);
                    tdi.Delete();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The parameter shadows the field, so this.DocFile is needed; the field is updated even
        /// when the file turns out to be missing. Returns true only when presentation.xml was found
        /// and parsed.
        /// </summary>
        public bool SetDocumentRoot(string DocFile)
        {

            this.DocFile = DocFile;
            DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
            if (!System.IO.File.Exists(DocFile))
            {
                RootNode = null;
                return false;
            }
            // Clears files left from an earlier extraction of the same path so they cannot mix
            // with the new contents.
            if (Directory.Exists(DecompressedRoot))
            {
                CleanFolder(DecompressedRoot);
            }
            try
            {
                // The document is treated as a zip package; a file that is not a valid archive
                // throws and ends in the catch below.
                DataCryptor.ZipDecompress(DocFile, DecompressedRoot);
                // Path of the main presentation part inside the extracted package.
                XMLFile = @"ppt\presentation.xml";
                if (File.Exists(DecompressedRoot + XMLFile))
                {


                    TORSALIONode wpsDocNode = new TORSALIONode();

                    // The whole part is read as UTF-8 text and then parsed from a StringReader, so
                    // the reader does not depend on the file's own encoding detection.
                    string xmlContent = System.IO.File.ReadAllText(DecompressedRoot + XMLFile, Encoding.UTF8);

                    XmlReader xmlr = XmlReader.Create(new StringReader(xmlContent));
                    wpsDocNode.AddNode("p:presentation", xmlr, 0);

                    RootNode = wpsDocNode;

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
                // Any failure while extracting, reading or parsing leaves RootNode null and
                // reports false.
                RootNode = null;
                return false;
            }
        }


        /// <summary>
        /// Returns the nearest ancestor whose name matches, excluding CurrentNode itself, or null
        /// once the root is passed. For a chain A &gt; B &gt; C, searching from C for "A" checks B
        /// first, then returns A.
        /// </summary>
        private TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
            if (CurrentNode == null)
                return null;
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
            };
        }

        /// <summary>
        /// Depth-first, pre-order search for the first descendant with this exact, case-sensitive
        /// name; StartNode itself is never tested. In a tree where a B child holds a C and a later
        /// child is C, the C under B is returned, because B's subtree is searched before the later
        /// sibling.
        /// </summary>
        private TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            TORSALIONode sNode = null;

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {

                if (StartNode.subnodes[i].name == NodeName)
                {
                    sNode = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    sNode = SearchNodeByName(StartNode.subnodes[i], NodeName);
                    if (sNode != null)
                    {
                        break;
                    }
                }

            }
            return sNode;
        }

        /// <summary>
        /// Same walk as SearchNodeByName, but the node name must match exactly while the value is
        /// compared case-insensitively, so "True" matches "TRUE".
        /// </summary>
        private TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode retNode = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if ((StartNode.subnodes[i].name == NodeName) && StartNode.subnodes[i].value.ToLower() == NodeValue.ToLower())
                {
                    retNode = StartNode.subnodes[i];
                    break;
                }
                else
                {

                    retNode = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                    if (retNode != null)
                    {
                        break;
                    }
                }
            }
            return retNode;
        }

        /// <summary>
        /// Matches when the lower-cased value contains the lower-cased text; an empty NodeValue
        /// matches the first node with that name.
        /// </summary>
        private TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode retNode = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if ((StartNode.subnodes[i].name == NodeName) && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    retNode = StartNode.subnodes[i];
                    break;
                }
                else
                {

                    retNode = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                    if (retNode != null)
                    {
                        break;
                    }
                }
            }
            return retNode;
        }

        

        /// <summary>
        /// Collects every match in document order but does not descend into a matching node, so a
        /// same-name node nested inside a match is not returned. For P{P}, searching from the root
        /// for "P" yields only the outer P.
        /// </summary>
        private List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            List<TORSALIONode> nl = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    nl.Add(StartNode.subnodes[i]);
                }
                else
                {
                    List<TORSALIONode> tl = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int j = 0; j < tl.Count; j++)
                    {
                        nl.Add(tl[j]);
                    }
                }
            }

            return nl;
        }

        /// <summary>
        /// Walks back along PreviousNode links and returns the nearest earlier sibling with this
        /// name, without looking inside any sibling.
        /// </summary>
        private TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
        {
            if (sn == null)
                return null;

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
        /// Forward version of PreviousSibling: the nearest later sibling with this name, found by
        /// following NextNode links.
        /// </summary>
        private TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
        {
            if (sn == null)
                return null;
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
        /// For each earlier sibling, nearest first, searches that sibling's descendants. Unlike
        /// NextSiblingAndChilds, the sibling's own name is not tested, because SearchNodeByName
        /// skips its start node.
        /// </summary>
        private TORSALIONode PreviousSiblingAndChilds(TORSALIONode sn, string NodeName)
        {
            if (sn == null)
                return null;
            if (sn.PreviousNode != null)
            {
                TORSALIONode ret = SearchNodeByName(sn.PreviousNode, NodeName);
                if (ret != null)
                    return ret;
                else
                    return PreviousSiblingAndChilds(sn.PreviousNode, NodeName);
            }
            else
                return null;
        }

        /// <summary>
        /// For each later sibling, nearest first, returns the sibling itself if its name matches,
        /// else the first matching descendant inside it, before moving on to the next sibling.
        /// </summary>
        private TORSALIONode NextSiblingAndChilds(TORSALIONode sn, string NodeName)
        {
            if (sn == null)
                return null;

            if (sn.NextNode != null)
            {
                if (sn.NextNode.name == NodeName)
                {
                    return sn.NextNode;
                }
                else
                {
                    TORSALIONode ret = SearchNodeByName(sn.NextNode, NodeName);
                    if (ret != null)
                        return ret;
                    else
                        return NextSiblingAndChilds(sn.NextNode, NodeName);
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Depth-first search where the node name must match exactly but the attribute name and
        /// value are compared case-insensitively. A node with the right name but no matching
        /// attribute is still searched below, so a nested match can be returned.
        /// </summary>
        private TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        if ((Root.subnodes[i].attributes[j].name.ToLower() == AttrName.ToLower()) && (Root.subnodes[i].attributes[j].value.ToLower() == AttrValue.ToLower()))
                        {
                            return (Root.subnodes[i]);
                        }
                    }
                }

                TORSALIONode retNode = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);

                if (retNode != null)
                    return retNode;
            }
            return null;
        }

        /// <summary>
        /// Returns the attribute object of the first node with this name that carries the
        /// attribute; both names are compared case-sensitively, and nodes are searched depth-first
        /// as in SearchNodeByAttrVal.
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
                TORSALIOAttribute retAttr = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (retAttr != null)
                    return retAttr;
            }
            return null;
        }

        /// <summary>
        /// Splits a call such as f(a,b) into ["f","a","b"]; text without both parentheses comes
        /// back as a single element. Quotes group text and are themselves dropped: f('x,y') gives
        /// ["f","x,y"]. An empty argument list still adds one empty element, so f() gives ["f",""].
        /// </summary>
        private string[] FunctionSpliter(string sFunction)
        {
            List<string> ls = new List<string>();
            if ((!sFunction.Contains("(")) || (!sFunction.Contains(")")))
            {
                ls.Add(sFunction);
                return ls.ToArray();
            }
            else
            {
                string preValue = "";
                bool DyhOpen = false;
                bool YhOpen = false;
                bool EscapeNext = false;



                for (int i = 0; i < sFunction.Length; i++)
                {
                    string t = sFunction.Substring(i, 1);
                    // The escape flag covers exactly one character: it is read for this character
                    // and cleared before the next one.
                    bool bEscaped = EscapeNext;
                    EscapeNext = false;
                    switch (t)
                    {

                        // A tilde adds a literal backslash. The backslash added this way does not
                        // escape anything, because only a backslash read from the input reaches
                        // the escape case.
                        case "~":
                            {
                                preValue += "\\";
                                break;
                            }
                        // A backslash is itself dropped and escapes the character right after it.
                        case @"\":
                            {
                                EscapeNext = true;
                                break;
                            }

                        case "(":
                            {
                                // An escaped bracket or comma is kept as text; other escaped
                                // characters are simply appended, and escaping does not stop a
                                // quote from toggling.
                                if (bEscaped)
                                {
                                    preValue += t;
                                }
                                else
                                {
                                    if ((!DyhOpen) && (!YhOpen))
                                    {
                                        ls.Add(preValue);
                                        preValue = "";
                                    }
                                    else
                                    {
                                        preValue += t;
                                    }
                                }
                                break;
                            }
                        case ")":
                        case ",":
                            {
                                if (bEscaped)
                                {
                                    preValue += t;
                                }
                                else
                                {
                                    if ((!DyhOpen) && (!YhOpen))
                                    {
                                        ls.Add(preValue);
                                        preValue = "";
                                    }
                                    else
                                    {
                                        preValue += t;
                                    }
                                }
                                break;
                            }
                        // A single quote toggles quoting only outside double quotes, and inside
                        // double quotes it is kept as text; the double-quote case below mirrors
                        // this.
                        case "'":
                            {
                                if (DyhOpen)
                                    preValue += t;
                                else
                                    YhOpen = !YhOpen;
                                break;
                            }
                        case "\"":
                            {
                                if (YhOpen)
                                    preValue += t;
                                else
                                    DyhOpen = !DyhOpen;
                                break;
                            }
                        default:
                            preValue += t;
                            break;
                    }

                }
                // Keeps trailing text after the last delimiter, so "f(a)b" gives ["f","a","b"].
                if (preValue != "")
                {
                    ls.Add(preValue);
                }
                return ls.ToArray();
            }

        }

        /// <summary>
        /// Splits a command on spaces outside quotes and parentheses, keeping the quotes and
        /// brackets in each token. For a "b c" f(x) the result is ["a", "\"b c\"", "f(x)"]. A
        /// closing bracket ends its token at once, so "f(x)g" gives "f(x)" and "g". Unquoted spaces
        /// inside brackets are dropped rather than kept, so f(x y) becomes "f(xy)".
        /// </summary>
        private string[] CommandSpliter(string sCommand)
        {
            List<string> ls = new List<string>();
            string preValue = "";
            bool SpacePending = false;
            bool InBrackets = false;
            bool InQuotes = false;
            for (int i = 0; i < sCommand.Length; i++)
            {
                string t = sCommand.Substring(i, 1);
                switch (t)
                {
                    case "(":
                        {
                            if (!InQuotes)
                            {
                                InBrackets = true;
                                preValue += t;
                            }
                            else
                            {
                                preValue += t;
                            }
                            break;
                        }



                    // A closing bracket with nothing collected before it is discarded rather than
                    // emitted as ")".
                    case ")":
                        {
                            if (!InQuotes)
                            {
                                InBrackets = false;
                                if (preValue != "")
                                {
                                    preValue += t;
                                    ls.Add(preValue);
                                    preValue = "";
                                }
                            }
                            else
                            {
                                preValue += t;
                            }
                            break;
                        }
                    case "\"":
                        {
                            // An opening quote after a pending space starts a new token, so a
                            // quoted word that follows a space is not glued to the previous word.
                            if ((!InQuotes) && SpacePending && (!InBrackets))
                            {
                                if (preValue != "")
                                {
                                    ls.Add(preValue);
                                    preValue = "";
                                }
                                SpacePending = false;
                            }
                            InQuotes = !InQuotes;
                            preValue += t;

                            break;
                        }
                    case " ":
                        {
                            if (!InQuotes)
                                SpacePending = true;
                            else
                                preValue += t;
                            break;
                        }
                    default:
                        {
                            // A pending space ends the current token only outside brackets; inside
                            // brackets the space is dropped and the character is joined to the
                            // current token.
                            if (SpacePending)
                            {
                                if (!InBrackets)
                                {
                                    if (preValue != "")
                                    {
                                        ls.Add(preValue);
                                        preValue = "";
                                    }
                                    preValue = t;
                                    SpacePending = false;

                                }
                                else
                                {
                                    preValue += t;
                                }

                            }
                            else
                            {
                                preValue += t;
                            }
                            break;
                        }
                }
            }
            if (preValue != "")
            {
                ls.Add(preValue);
            }

            string[] str = ls.ToArray();
            for (int i = 0; i < str.Length; i++)
            {
                // Trims ordinary whitespace and then char 65279 (U+FEFF, the byte-order mark),
                // which can stick to the first token of text read from a file.
                string t = str.GetValue(i).ToString().Trim().Trim((char)65279);
                str.SetValue(t, i);
            }

            return str;
        }


    }



    /// <summary>
    /// Stores its own copies of the ResultInfo items, each rebuilt from ErrMsg, TotalScores and
    /// location, so later changes to the list passed in do not reach this result. A null list
    /// throws.
    /// </summary>
    public class QuestionResult
    {
        public string unitId = "";
        public List<ResultInfo> ri = new List<ResultInfo>();
        public QuestionResult(string unitId, List<ResultInfo> ri)
        {
            this.unitId = unitId;
            for (int i = 0; i < ri.Count; i++)
            {
                this.ri.Add(new ResultInfo(ri[i].ErrMsg, ri[i].TotalScores, ri[i].location));
            }
        }

        /// <summary>
        /// Predicate for List searches such as lsQR.Find(QuestionResult.byUnitIt("q01-3")); the id
        /// must match exactly, including case.
        /// </summary>
        public static Predicate<QuestionResult> byUnitIt(string unitId)
        {
            return qr => qr.unitId == unitId;
        }
    }


}
