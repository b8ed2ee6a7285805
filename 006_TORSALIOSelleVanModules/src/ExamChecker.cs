/*
 * Scores a Word package by reading its XML directly. SetDocumentRoot, run by the constructor,
 * unpacks the file into a temporary folder named from a digest of its path and parses
 * word\document.xml into RootNode. RootNode, DecompressedRoot and XMLFile are the shared state
 * that every later search reads. Compute hands RootNode to a CustomScript, appends ten
 * QuestionResult entries for the script group picked by the id's first three characters, then
 * totals lsQR. The private Search* methods locate nodes by name, attribute, path or paragraph
 * text. The Check* and Is*Wrong methods each test one rule, parsing clause strings with
 * FunctionSpliter or ':', '=' and ',' splits, and convert OOXML units before comparing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public class ExamChecker
    {
        public enum PageDirection { Portrait, Landscape };
        /// <summary>
        /// Word application object shared with callers. A host may assign it before Compute; once
        /// it is non-null, the branch in Compute that starts Word is skipped, so a checker starts
        /// Word at most once unless a caller sets this back to null.
        /// </summary>
        public Microsoft.Office.Interop.Word._Application doc = null;
        /// <summary>
        /// Parsed tree that the search and check methods start from. SetDocumentRoot sets it from
        /// word\document.xml and SetNodeByParagraph may replace it with another part. It is null
        /// after any failed load, and methods such as SearchTable, SearchImageByMD5 and
        /// CheckPageSize read it without a null check, so they need a successful load first.
        /// </summary>
        TORSALIONode RootNode = null;
        String CheckRule = "";
        /// <summary>
        /// Sum of ri.TotalScores over every entry in lsQR. It is recomputed from zero at the end of
        /// each Compute call and stays 0 before the first one; getTotalScores returns it.
        /// </summary>
        int TotalScores = 0;
        /// <summary>
        /// Supplies the module temporary directory. The constructor uses it to resolve bare file
        /// names, and SetDocumentRoot uses it as the parent of DecompressedRoot.
        /// </summary>
        TORSALIO.Buffer.BufferManager bm = new Buffer.BufferManager();
        /// <summary>
        /// Folder, ending in a backslash, into which SetDocumentRoot unpacks the package. Every
        /// part path (word\styles.xml, word\settings.xml, customXml, word\diagrams and so on) is
        /// built by appending a relative path to it, so those paths must not start with a separator
        /// to stay well formed.
        /// </summary>
        String DecompressedRoot = "";
        /// <summary>
        /// Path of the currently loaded XML part, relative to DecompressedRoot, for example
        /// word\document.xml. getRelationNodeById takes the folder before its last backslash to
        /// find the matching _rels file, so it must hold at least one backslash before any
        /// relationship is resolved.
        /// </summary>
        String XMLFile = "";
        /// <summary>
        /// Full path of the graded file as last given to SetDocumentRoot. Compute opens this path
        /// in Word and passes it to every CheckCustomScript call.
        /// </summary>
        public String DocFile = "";
        private String tmpTag = "";
        /// <summary>
        /// Results appended by Compute. Nothing in this class clears the list, so the results of
        /// successive Compute calls accumulate and all of them count toward TotalScores.
        /// </summary>
        public List<QuestionResult> lsQR = new List<QuestionResult>();
        /// <summary>
        /// File names supplied by the caller through setActiveFileNames. That method stores the
        /// caller's list object itself, so later changes the caller makes to that list show up
        /// here.
        /// </summary>
        public List<String> lsFileNames = new List<string>();

        /// <summary>
        /// Accepts either a path that exists as given or a bare name that is then looked for inside
        /// the module temporary directory. The boolean from SetDocumentRoot is discarded, so a
        /// failed load shows only through RootNode being null.
        /// </summary>
        public ExamChecker(String docFileName)
        {
            if (File.Exists(docFileName))
                SetDocumentRoot(docFileName);
            else
                SetDocumentRoot(bm.getModuleTmpDirectory() + "\\" + docFileName);
        }

        /// <summary>
        /// Replaces lsFileNames with the caller's list instance rather than copying its items.
        /// </summary>
        public void setActiveFileNames(List<String> lsFileNames)
        {
            this.lsFileNames = lsFileNames;
        }

        /// <summary>
        /// Parses an arbitrary part file into a new tree, naming NodeName as the start element for
        /// AddNode. When the file is missing it returns the freshly constructed empty node, not
        /// null, so callers receive an empty tree rather than a null reference.
        /// </summary>
        TORSALIONode getNode(String sFilePath, String NodeName)
        {
            TORSALIONode sn = new TORSALIONode();
            if (File.Exists(sFilePath))
            {
                // Reading the whole file as UTF-8 and parsing from a StringReader means the file
                // is closed as soon as ReadAllText returns; the XmlReader never holds the file
                // open.
                string strContent = System.IO.File.ReadAllText(sFilePath, System.Text.Encoding.UTF8);
                XmlReader xmlRdr = XmlReader.Create(new StringReader(strContent));
                sn.AddNode(NodeName, xmlRdr, 0);
            }
            return sn;
        }

        /// <summary>
        /// Meaningful only after Compute has run; before that it returns 0.
        /// </summary>
        public int getTotalScores()
        {
            return TotalScores;
        }

        /// <summary>
        /// Forwards to Compute with the same script id and category index.
        /// </summary>
        public void ComputeScores(String scriptId, int CategoryIndex)
        {
            Compute(scriptId, CategoryIndex);
        }

        /// <summary>
        /// Runs one script group against DocFile and then recomputes TotalScores. The tree passed
        /// to the script is whatever RootNode holds at this moment, so SetDocumentRoot or
        /// SetNodeByParagraph must have loaded the intended part first.
        /// </summary>
        public void Compute(String scriptId, int CategoryIndex)
        {
            {
                CustomScript cs = new CustomScript(this);
                // setRootNode receives the current RootNode, which may be the body of
                // document.xml, a part chosen by SetNodeByParagraph, or null after a failed load,
                // together with CategoryIndex unchanged.
                cs.setRootNode(RootNode, CategoryIndex);

                // 沒有宿主提供 Word (doc) 時，自行以 Word 開啟受評文件；m01、m02 由此讀取版面方向
                if (doc == null)
                {
                    Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.Application();
                    // Documents.Open is given the full DocFile path; this needs Word to be
                    // installed and registered for COM automation, otherwise the Interop call
                    // throws.
                    word.Documents.Open(DocFile);
                    doc = word;
                }

                // Only the first three characters select the group, after lower-casing, so q01,
                // Q01-2 and q01xyz all run the q01 items. An id shorter than three characters
                // makes Substring throw ArgumentOutOfRangeException, and any other prefix adds
                // nothing to lsQR but still recomputes the total below.
                switch (scriptId.ToLower().Substring(0, 3))
                {
                    // Each group runs items 1 to 10 in order, labelling every QuestionResult with
                    // the same item id it passes to CheckCustomScript, so one matched call adds
                    // exactly ten entries to lsQR.
                    case "q01":
                        lsQR.Add(new QuestionResult("q01-1", cs.CheckCustomScript("q01-1", DocFile)));
                        lsQR.Add(new QuestionResult("q01-2", cs.CheckCustomScript("q01-2", DocFile)));
                        lsQR.Add(new QuestionResult("q01-3", cs.CheckCustomScript("q01-3", DocFile)));
                        lsQR.Add(new QuestionResult("q01-4", cs.CheckCustomScript("q01-4", DocFile)));
                        lsQR.Add(new QuestionResult("q01-5", cs.CheckCustomScript("q01-5", DocFile)));
                        lsQR.Add(new QuestionResult("q01-6", cs.CheckCustomScript("q01-6", DocFile)));
                        lsQR.Add(new QuestionResult("q01-7", cs.CheckCustomScript("q01-7", DocFile)));
                        lsQR.Add(new QuestionResult("q01-8", cs.CheckCustomScript("q01-8", DocFile)));
                        lsQR.Add(new QuestionResult("q01-9", cs.CheckCustomScript("q01-9", DocFile)));
                        lsQR.Add(new QuestionResult("q01-10", cs.CheckCustomScript("q01-10", DocFile)));
                        break;
                    case "q02":
                        lsQR.Add(new QuestionResult("q02-1", cs.CheckCustomScript("q02-1", DocFile)));
                        lsQR.Add(new QuestionResult("q02-2", cs.CheckCustomScript("q02-2", DocFile)));
                        lsQR.Add(new QuestionResult("q02-3", cs.CheckCustomScript("q02-3", DocFile)));
                        lsQR.Add(new QuestionResult("q02-4", cs.CheckCustomScript("q02-4", DocFile)));
                        lsQR.Add(new QuestionResult("q02-5", cs.CheckCustomScript("q02-5", DocFile)));
                        lsQR.Add(new QuestionResult("q02-6", cs.CheckCustomScript("q02-6", DocFile)));
                        lsQR.Add(new QuestionResult("q02-7", cs.CheckCustomScript("q02-7", DocFile)));
                        lsQR.Add(new QuestionResult("q02-8", cs.CheckCustomScript("q02-8", DocFile)));
                        lsQR.Add(new QuestionResult("q02-9", cs.CheckCustomScript("q02-9", DocFile)));
                        lsQR.Add(new QuestionResult("q02-10", cs.CheckCustomScript("q02-10", DocFile)));
                        break;
                    case "m01":
                        lsQR.Add(new QuestionResult("m01-1", cs.CheckCustomScript("m01-1", DocFile)));
                        lsQR.Add(new QuestionResult("m01-2", cs.CheckCustomScript("m01-2", DocFile)));
                        lsQR.Add(new QuestionResult("m01-3", cs.CheckCustomScript("m01-3", DocFile)));
                        lsQR.Add(new QuestionResult("m01-4", cs.CheckCustomScript("m01-4", DocFile)));
                        lsQR.Add(new QuestionResult("m01-5", cs.CheckCustomScript("m01-5", DocFile)));
                        lsQR.Add(new QuestionResult("m01-6", cs.CheckCustomScript("m01-6", DocFile)));
                        lsQR.Add(new QuestionResult("m01-7", cs.CheckCustomScript("m01-7", DocFile)));
                        lsQR.Add(new QuestionResult("m01-8", cs.CheckCustomScript("m01-8", DocFile)));
                        lsQR.Add(new QuestionResult("m01-9", cs.CheckCustomScript("m01-9", DocFile)));
                        lsQR.Add(new QuestionResult("m01-10", cs.CheckCustomScript("m01-10", DocFile)));
                        break;
                    case "m02":
                        lsQR.Add(new QuestionResult("m02-1", cs.CheckCustomScript("m02-1", DocFile)));
                        lsQR.Add(new QuestionResult("m02-2", cs.CheckCustomScript("m02-2", DocFile)));
                        lsQR.Add(new QuestionResult("m02-3", cs.CheckCustomScript("m02-3", DocFile)));
                        lsQR.Add(new QuestionResult("m02-4", cs.CheckCustomScript("m02-4", DocFile)));
                        lsQR.Add(new QuestionResult("m02-5", cs.CheckCustomScript("m02-5", DocFile)));
                        lsQR.Add(new QuestionResult("m02-6", cs.CheckCustomScript("m02-6", DocFile)));
                        lsQR.Add(new QuestionResult("m02-7", cs.CheckCustomScript("m02-7", DocFile)));
                        lsQR.Add(new QuestionResult("m02-8", cs.CheckCustomScript("m02-8", DocFile)));
                        lsQR.Add(new QuestionResult("m02-9", cs.CheckCustomScript("m02-9", DocFile)));
                        lsQR.Add(new QuestionResult("m02-10", cs.CheckCustomScript("m02-10", DocFile)));
                        break;
                    case "t01":
                        lsQR.Add(new QuestionResult("t01-1", cs.CheckCustomScript("t01-1", DocFile)));
                        lsQR.Add(new QuestionResult("t01-2", cs.CheckCustomScript("t01-2", DocFile)));
                        lsQR.Add(new QuestionResult("t01-3", cs.CheckCustomScript("t01-3", DocFile)));
                        lsQR.Add(new QuestionResult("t01-4", cs.CheckCustomScript("t01-4", DocFile)));
                        lsQR.Add(new QuestionResult("t01-5", cs.CheckCustomScript("t01-5", DocFile)));
                        lsQR.Add(new QuestionResult("t01-6", cs.CheckCustomScript("t01-6", DocFile)));
                        lsQR.Add(new QuestionResult("t01-7", cs.CheckCustomScript("t01-7", DocFile)));
                        lsQR.Add(new QuestionResult("t01-8", cs.CheckCustomScript("t01-8", DocFile)));
                        lsQR.Add(new QuestionResult("t01-9", cs.CheckCustomScript("t01-9", DocFile)));
                        lsQR.Add(new QuestionResult("t01-10", cs.CheckCustomScript("t01-10", DocFile)));
                        break;
                    case "t02":
                        lsQR.Add(new QuestionResult("t02-1", cs.CheckCustomScript("t02-1", DocFile)));
                        lsQR.Add(new QuestionResult("t02-2", cs.CheckCustomScript("t02-2", DocFile)));
                        lsQR.Add(new QuestionResult("t02-3", cs.CheckCustomScript("t02-3", DocFile)));
                        lsQR.Add(new QuestionResult("t02-4", cs.CheckCustomScript("t02-4", DocFile)));
                        lsQR.Add(new QuestionResult("t02-5", cs.CheckCustomScript("t02-5", DocFile)));
                        lsQR.Add(new QuestionResult("t02-6", cs.CheckCustomScript("t02-6", DocFile)));
                        lsQR.Add(new QuestionResult("t02-7", cs.CheckCustomScript("t02-7", DocFile)));
                        lsQR.Add(new QuestionResult("t02-8", cs.CheckCustomScript("t02-8", DocFile)));
                        lsQR.Add(new QuestionResult("t02-9", cs.CheckCustomScript("t02-9", DocFile)));
                        lsQR.Add(new QuestionResult("t02-10", cs.CheckCustomScript("t02-10", DocFile)));
                        break;
                }

                // 總分：目前所有項目結果的扣分合計
                TotalScores = 0;
                // Every ResultInfo in every QuestionResult's ri collection is added. Example: two
                // results whose ri entries carry 2 and 0, and 1, give TotalScores 3.
                foreach (QuestionResult qr in lsQR)
                    foreach (ResultInfo ri in qr.ri)
                        TotalScores += ri.TotalScores;
            }
        }

        /// <summary>
        /// Empties a folder without deleting the folder itself: files first, then each subfolder is
        /// emptied recursively and deleted. Any exception, such as a locked file, ends the cleanup
        /// silently and leaves the remaining items in place.
        /// </summary>
        private void CleanFolder(String FolderName)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(FolderName);
                foreach (FileInfo fi in di.GetFiles())
                {
                    // Clearing the read-only flag first lets FileInfo.Delete remove files that
                    // were extracted read-only; Delete throws UnauthorizedAccessException on a
                    // read-only file.
                    fi.IsReadOnly = false;
                    fi.Delete();
                }
                foreach (DirectoryInfo subdi in di.GetDirectories())
                {
                    // The subfolder is emptied first because the parameterless
                    // DirectoryInfo.Delete removes only empty directories and throws IOException
                    // otherwise.
                    CleanFolder(subdi.FullName);
                    subdi.Delete();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Loads a package: records DocFile, derives DecompressedRoot, re-extracts into it and
        /// parses word\document.xml starting at w:body. Returns true only when that part exists and
        /// parses; a missing file, a missing part or any exception during extraction or parsing
        /// leaves RootNode null and returns false.
        /// </summary>
        public Boolean SetDocumentRoot(String DocFile)
        {
            this.DocFile = DocFile;
            // The folder name comes from DataCryptor.getMD5 applied to the path string, not to the
            // file contents, so the same path always maps to the same folder and loading a changed
            // file at that path reuses, and first empties, the earlier extraction.
            DecompressedRoot = bm.getModuleTmpDirectory() +  TORSALIO.Security.DataCryptor.getMD5(DocFile) + "\\";

            if (!File.Exists(DocFile))
            {
                RootNode = null;
                return false;
            }

            // Parts left from an earlier extraction of the same path are removed first, so checks
            // that list files by pattern (customXml, header*, footer*, word\diagrams) see only
            // parts of the current package.
            if (Directory.Exists(DecompressedRoot))
            {
                CleanFolder(DecompressedRoot);
            }
            {
                try
                {
                    TORSALIO.Security.DataCryptor.ZipDecompress(DocFile, DecompressedRoot);

                    // XMLFile is set before the existence check; getRelationNodeById later takes
                    // its folder part, here word, and reads word\_rels\document.xml.rels from it.
                    XMLFile = "word\\document.xml";
                    if (File.Exists(DecompressedRoot + XMLFile))
                    {
                        TORSALIONode snDoc = new TORSALIONode();
                        String strContent = System.IO.File.ReadAllText(DecompressedRoot + XMLFile, System.Text.Encoding.UTF8);
                        XmlReader xmlRdr = XmlReader.Create(new StringReader(strContent));
                        // AddNode is given w:body as the node name, and the rest of the class
                        // treats RootNode.subnodes as the body's children: top-level w:p, w:tbl,
                        // w:sdt and the final w:sectPr. Searches that use RootNode.subnodes
                        // directly therefore see only top-level body content.
                        snDoc.AddNode("w:body", xmlRdr, 0);
                        RootNode = snDoc;
                        return true;
                    }
                    else
                    {
                        RootNode = null;
                        return false;
                    }
                }
                catch (Exception err)
                {
                    // The exception is not rethrown; callers learn of the failure only through the
                    // false result and a null RootNode.
                    RootNode = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Switches RootNode to the first part whose paragraphs contain Text. DocumentPath is a
        /// folder relative to DecompressedRoot and XmlFiles a Directory.GetFiles pattern; each file
        /// is parsed from RootNodeName and searched with similarity matching, in the order GetFiles
        /// lists them. On success XMLFile becomes the part's relative path, e.g. root R and file R
        /// + word\header2.xml give word\header2.xml.
        /// </summary>
        public bool SetNodeByParagraph(String DocumentPath, String XmlFiles, String RootNodeName, String Text)
        {
            // Directory.GetFiles throws DirectoryNotFoundException when the folder does not exist
            // in the extracted package, so DocumentPath must name an existing folder.
            String[] s = Directory.GetFiles(DecompressedRoot + DocumentPath, XmlFiles);
            // With no candidate files RootNode is cleared. When files exist but none contains
            // Text, the method returns false at the end and RootNode and XMLFile keep their
            // previous values.
            if (s.Length == 0)
            {
                RootNode = null;
                return false;
            }

            for (int ii = 0; ii < s.Length; ii++)
            {
                TORSALIONode snDoc = new TORSALIONode();
                {
                    String strContent = System.IO.File.ReadAllText(((String)s.GetValue(ii)), System.Text.Encoding.UTF8);
                    XmlReader xmlRdr = XmlReader.Create(new StringReader(strContent));
                    snDoc.AddNode(RootNodeName, xmlRdr, 0);
                    if (SearchParagraph(snDoc, Text, true) != null)
                    {
                        // Cutting off DecompressedRoot's length works because GetFiles returns
                        // paths that begin with the searched folder string, which itself begins
                        // with DecompressedRoot.
                        XMLFile = ((String)s.GetValue(ii)).Substring(DecompressedRoot.Length);
                        RootNode = snDoc;
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 以書籤搜尋段落
        /// </summary>
        /// <param name="StartNode">從父節點開始搜尋</param>
        /// <param name="BookmarkName">書籤名稱</param>
        /// <returns>
        /// ParaSourceData：段落節點及首尾文字段編號
        /// 若為空則為找尋不到
        /// </returns>
        private ParaSourceData SearchParagraphByBookmark(TORSALIONode StartNode, String BookmarkName)
        {
            ParaSourceData psd = new ParaSourceData();

            // Only the first w:bookmarkStart with that name counts, matched ignoring case. When
            // none exists bmNode is null, SearchParentNodeByName returns null for it, and the
            // method returns null before bmNode is used.
            TORSALIONode bmNode = SearchNodeByAttrVal(StartNode, "w:bookmarkStart", "w:name", BookmarkName);
            TORSALIONode pNode = SearchParentNodeByName(bmNode, "w:p");
            if (pNode == null)
                return null;

            psd.ParaNode = pNode;
            psd.wtStart = 0;
            // The range covers every direct w:r of the paragraph, not only the bookmarked text: a
            // paragraph with four runs gives wtStart 0 and wtEnd 3, and one with no runs gives
            // wtEnd -1.
            psd.wtEnd = pNode.subnodes.FindAll(bmNode.ByName("w:r")).Count - 1;

            return psd;
        }

        /// <summary>
        /// Collects w:docPart elements chosen by a clause of the form type:value. Only the name
        /// type is handled: each docPart containing a w:name whose w:val equals value, ignoring
        /// case, is added, e.g. name:MyFooter. Any other type, or a clause without a colon, returns
        /// an empty list.
        /// </summary>
        private List<TORSALIONode> SearchDocPart(TORSALIONode StartNode, String Clause)
        {
            List<TORSALIONode> lsDocPart = new List<TORSALIONode>();
            // SearchNodesByName does not descend into a matched w:docPart, so the list holds
            // outermost docParts only.
            List<TORSALIONode> rootdocParts = SearchNodesByName(StartNode, "w:docPart");
            String Type = "";
            String Value = "";
            String[] Phrases = Clause.Split(':');
            if (Phrases.Length > 1)
            {
                Type = ((String)Phrases.GetValue(0));
                Value = ((String)Phrases.GetValue(1));
            }
            else
            {
                Type = Clause;
            }

            switch (Type.ToLower())
            {
                case "name":
                    for (int ii = 0; ii < rootdocParts.Count; ii++)
                    {
                        TORSALIONode snName = SearchNodeByAttrVal(rootdocParts[ii], "w:name", "w:val", Value);
                        if (snName != null)
                        {
                            // The parent lookup climbs from the w:name back to its w:docPart, so
                            // the whole building block is returned rather than the name element.
                            lsDocPart.Add(SearchParentNodeByName(snName, "w:docPart"));
                        }
                    }
                    break;
                default:
                    break;
            }
            return lsDocPart;
        }


        /// <summary>
        /// Depth-first search for the first paragraph whose text contains Text, returning it with
        /// the indexes of the first and last direct w:r covering the match. Text comes from direct
        /// runs, runs in w:hyperlink and ruby base text; runs without w:t are followed into any
        /// text box. IsSimilarity true accepts containment, false needs the whole paragraph text to
        /// equal Text, both ignoring case and spaces. Returns null when nothing matches.
        /// </summary>
        private ParaSourceData SearchParagraph(TORSALIONode StartNode, String Text, Boolean IsSimilarity)
        {
            ParaSourceData psd = new ParaSourceData();
            for (int ii = 0; ii < StartNode.subnodes.Count; ii++)
            {

                TORSALIONode tmpNode = StartNode.subnodes[ii];
                // Element names are compared lower-cased here, unlike SearchNodeByName, so w:p,
                // w:tbl and the run names match whatever their case.
                switch (tmpNode.name.ToLower())
                {
                    case "w:p":
                        {
                            String Paragraph = "";
                            for (int jj = 0; jj < tmpNode.subnodes.Count; jj++)
                            {
                                switch (tmpNode.subnodes[jj].name.ToLower())
                                {
                                    // Hyperlink runs add to Paragraph, but the index loop further
                                    // down counts only direct w:r children, so wtStart and wtEnd
                                    // always index the paragraph's direct runs and never a run
                                    // inside a hyperlink.
                                    case "w:hyperlink":
                                        for (int kk = 0; kk < tmpNode.subnodes[jj].subnodes.Count; kk++)
                                        {
                                            switch (tmpNode.subnodes[jj].subnodes[kk].name.ToLower())
                                            {
                                                case "w:r":
                                                    {
                                                        List<TORSALIONode> tNode = tmpNode.subnodes[jj].subnodes[kk].subnodes.FindAll(tmpNode.ByName("w:t"));
                                                        if (tNode.Count == 0)
                                                        {
                                                            // Path from a run to a text box's content in the
                                                            // mc:Choice branch. Each step must be a direct
                                                            // child, so a shape anchored with wp:anchor is
                                                            // followed and any other layout of the drawing is
                                                            // not.
                                                            String alternativeChoice = @"mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                            TORSALIONode snxPath = SearchNodeByPath(tmpNode.subnodes[jj].subnodes[kk], alternativeChoice);
                                                            if (snxPath != null)
                                                            {
                                                                // A match inside the text box is returned as found,
                                                                // so the result's ParaNode is the text box
                                                                // paragraph, not the paragraph that anchors the box.
                                                                ParaSourceData ret = SearchParagraph(snxPath, Text, IsSimilarity);
                                                                if (ret != null)
                                                                {
                                                                    return ret;
                                                                }
                                                            }
                                                            // continue moves on to the next child of the
                                                            // hyperlink, skipping the text append below for a
                                                            // run that has no w:t.
                                                            continue;
                                                        }
                                                        for (int ll = 0; ll < tNode.Count; ll++)
                                                        {
                                                            Paragraph += tNode[ll].value;
                                                        }
                                                        break;
                                                    }
                                                default:
                                                    break;
                                            }
                                        }
                                        break;
                                    case "w:r":
                                        {
                                            // For a ruby run only the text of runs inside
                                            // w:rubyBase is appended; the annotation text in w:rt
                                            // is left out, so the paragraph reads as its base
                                            // characters.
                                            TORSALIONode snRuby = SearchNodeByName(tmpNode.subnodes[jj], "w:ruby");
                                            if (snRuby != null)
                                            {
                                                TORSALIONode snRubyBase = SearchNodeByName(snRuby, "w:rubyBase");
                                                List<TORSALIONode> lsRBase = snRubyBase.subnodes.FindAll(snRubyBase.ByName("w:r"));
                                                for (int kk = 0; kk < lsRBase.Count; kk++)
                                                {
                                                    List<TORSALIONode> tNode = lsRBase[kk].subnodes.FindAll(snRubyBase.ByName("w:t"));
                                                    if (tNode.Count != 0)
                                                    {
                                                        {
                                                            for (int ll = 0; ll < tNode.Count; ll++)
                                                            {
                                                                Paragraph += tNode[ll].value;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {

                                                List<TORSALIONode> tNode = tmpNode.subnodes[jj].subnodes.FindAll(tmpNode.ByName("w:t"));
                                                if (tNode.Count != 0)
                                                {
                                                    {
                                                        for (int kk = 0; kk < tNode.Count; kk++)
                                                        {
                                                            Paragraph += tNode[kk].value;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Same text-box fallback as for hyperlink runs: a
                                                    // direct run with no w:t is followed into its
                                                    // anchored text box, and a match there ends the
                                                    // whole search.
                                                    String alternativeChoice = @"mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                    TORSALIONode snxPath = SearchNodeByPath(tmpNode.subnodes[jj], alternativeChoice);
                                                    if (snxPath != null)
                                                    {
                                                        ParaSourceData ret = SearchParagraph(snxPath, Text, IsSimilarity);
                                                        if (ret != null)
                                                        {
                                                            return ret;
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        break;
                                }

                            }

                            // Containment test that ignores case and spaces: Paragraph Hello World
                            // contains Text helloworld. Everything after this recomputes positions
                            // on the raw strings.
                            if (Paragraph.ToLower().Replace(" ", "").IndexOf(Text.ToLower().Replace(" ", "")) >= 0)
                            {
                                ParaSourceData tmpData = new ParaSourceData();
                                tmpData.ParaNode = tmpNode;

                                // start uses a case- and space-sensitive IndexOf, so when the test
                                // above matched only after normalising, start is -1, the condition
                                // iCharCount >= 0 holds at once, and wtStart becomes the first run
                                // that has text.
                                int start = Paragraph.IndexOf(Text);
                                int end = start + Text.Length;

                                // Worked example with runs "Hello " and "World" and Text World:
                                // start 6, end 11. After run 0 iCharCount is 6, below 7 so not
                                // started, but within 12 so wtEnd 0; after run 1 it is 11, so
                                // wtStart and wtEnd become 1. i counts every direct w:r, including
                                // ones without w:t, so the indexes line up with FindAll("w:r") as
                                // used by CheckWordFormat.
                                int i = -1;
                                int iCharCount = 0;
                                bool isStarted = false;
                                List<TORSALIONode> lsNodes = tmpData.ParaNode.subnodes.FindAll(tmpData.ParaNode.ByName("w:r"));
                                String itmText = "";
                                for (int jj = 0; jj < lsNodes.Count; jj++)
                                {
                                    i++;
                                    List<TORSALIONode> tNode = lsNodes[jj].subnodes.FindAll(lsNodes[jj].ByName("w:t"));
                                    for (int kk = 0; kk < tNode.Count; kk++)
                                    {
                                        {
                                            iCharCount += tNode[kk].value.Length;
                                            // itmText gathers the trimmed text of every run
                                            // visited so far, from the first run rather than from
                                            // wtStart; the exact-match tests below compare it with
                                            // Text.
                                            itmText += tNode[kk].value.Trim();
                                            if (iCharCount >= start + 1 && !isStarted)
                                            {
                                                isStarted = true;
                                                tmpData.wtStart = i;
                                            }

                                            // A run that ends no more than one character past the
                                            // match end still counts as covering it; the first run
                                            // reaching further ends the scan in similarity mode.
                                            if (iCharCount <= end + 1)
                                            {
                                                tmpData.wtEnd = i;
                                            }
                                            else
                                            {
                                                // In exact mode a run past the match returns only
                                                // when all text read so far equals Text ignoring
                                                // case; otherwise the scan continues over the
                                                // remaining runs and the test after the loop
                                                // decides.
                                                if (!IsSimilarity)
                                                {
                                                    if (itmText.ToLower() == Text.ToLower())
                                                    {
                                                        return tmpData;
                                                    }
                                                }
                                                else
                                                {
                                                    return tmpData;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Exact mode compares the paragraph's whole trimmed run text with
                                // Text, ignoring spaces and case. In the Hello/World example
                                // itmText is HelloWorld, which is not World, so this paragraph is
                                // rejected and the search moves on to the next child.
                                if (!IsSimilarity)
                                {
                                    if (itmText.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ", ""))
                                    {
                                        return tmpData;
                                    }
                                }
                                else
                                {
                                    return tmpData;
                                }
                            }
                        }
                        break;
                    case "w:tbl":
                        {
                            // Tables are searched cell by cell in row order; each cell becomes a
                            // new StartNode, so its paragraphs and any nested tables are searched
                            // the same way and the first match in any cell is returned.
                            List<TORSALIONode> lstr = tmpNode.subnodes.FindAll(tmpNode.ByName("w:tr"));
                            for (int jj = 0; jj < lstr.Count; jj++)
                            {
                                List<TORSALIONode> lstc = lstr[jj].subnodes.FindAll(lstr[jj].ByName("w:tc"));
                                for (int kk = 0; kk < lstc.Count; kk++)
                                {
                                    ParaSourceData tmpData = SearchParagraph(lstc[kk], Text, IsSimilarity);
                                    if (tmpData != null)
                                    {
                                        return tmpData;
                                    }
                                }
                            }

                        }
                        break;
                    default:
                        {
                            // Any other element, such as w:sdt or w:sdtContent, is searched
                            // through its children, each becoming a StartNode; this reaches
                            // paragraphs wrapped one or more levels deep inside content controls.
                            for (int jj = 0; jj < StartNode.subnodes[ii].subnodes.Count; jj++)
                            {
                                ParaSourceData tmpPSD = SearchParagraph(StartNode.subnodes[ii].subnodes[jj], Text, IsSimilarity);
                                if (tmpPSD != null)
                                {
                                    psd = tmpPSD;
                                    return tmpPSD;
                                }
                            }
                        }
                        break;

                }


            }

            // Null means no paragraph at any depth matched; callers treat it as not found.
            return null;
        }



        /// <summary>
        /// Same traversal as SearchParagraph, but paragraph text is assembled from the w:instrText
        /// of direct runs, so field codes can be located and their run range returned. Tables and
        /// other wrapper elements are handed to SearchParagraph, so inside them the search is by
        /// visible w:t text instead.
        /// </summary>
        private ParaSourceData SearchinstrText(TORSALIONode StartNode, String Text, Boolean IsSimilarity)
        {
            ParaSourceData psd = new ParaSourceData();
            for (int ii = 0; ii < StartNode.subnodes.Count; ii++)
            {

                TORSALIONode tmpNode = StartNode.subnodes[ii];
                switch (tmpNode.name.ToLower())
                {
                    case "w:p":
                        {
                            String Paragraph = "";
                            for (int jj = 0; jj < tmpNode.subnodes.Count; jj++)
                            {
                                switch (tmpNode.subnodes[jj].name.ToLower())
                                {
                                    case "w:r":
                                        {

                                            // Only direct runs are read: hyperlinks, ruby and text
                                            // boxes are not followed here, and instrText values
                                            // are joined exactly as stored, spaces included.
                                            List<TORSALIONode> tNode = tmpNode.subnodes[jj].subnodes.FindAll(tmpNode.ByName("w:instrText"));
                                            if (tNode.Count != 0)
                                            {
                                                {
                                                    for (int kk = 0; kk < tNode.Count; kk++)
                                                    {
                                                        Paragraph += tNode[kk].value;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                }

                            }

                            if (Paragraph.ToLower().Replace(" ", "").IndexOf(Text.ToLower().Replace(" ", "")) >= 0)
                            {
                                ParaSourceData tmpData = new ParaSourceData();
                                tmpData.ParaNode = tmpNode;

                                // Run indexes are found as in SearchParagraph but counting
                                // instrText characters: runs with instrText " PAGE " and " \*
                                // MERGEFORMAT " and Text PAGE give start 1 and end 5, and run 0,
                                // six characters long, covers the match alone.
                                int start = Paragraph.IndexOf(Text);
                                int end = start + Text.Length;

                                int i = -1;
                                int iCharCount = 0;
                                bool isStarted = false;
                                List<TORSALIONode> lsNodes = tmpData.ParaNode.subnodes.FindAll(tmpData.ParaNode.ByName("w:r"));
                                String itmText = "";
                                for (int jj = 0; jj < lsNodes.Count; jj++)
                                {
                                    i++;
                                    List<TORSALIONode> tNode = lsNodes[jj].subnodes.FindAll(lsNodes[jj].ByName("w:instrText"));
                                    for (int kk = 0; kk < tNode.Count; kk++)
                                    {
                                        {
                                            iCharCount += tNode[kk].value.Length;
                                            itmText += tNode[kk].value.Trim();
                                            if (iCharCount >= start + 1 && !isStarted)
                                            {
                                                isStarted = true;
                                                tmpData.wtStart = i;
                                            }

                                            if (iCharCount <= end + 1)
                                            {
                                                tmpData.wtEnd = i;
                                            }
                                            else
                                            {
                                                if (!IsSimilarity)
                                                {
                                                    if (itmText.ToLower() == Text.ToLower())
                                                    {
                                                        return tmpData;
                                                    }
                                                }
                                                else
                                                {
                                                    return tmpData;
                                                }


                                            }
                                        }
                                    }
                                }

                                {

                                    if (!IsSimilarity)
                                    {
                                        if (itmText.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ", ""))
                                        {
                                            return tmpData;
                                        }
                                    }
                                    else
                                    {
                                        return tmpData;
                                    }
                                }
                            }
                        }
                        break;
                    case "w:tbl":
                        {
                            List<TORSALIONode> lstr = tmpNode.subnodes.FindAll(tmpNode.ByName("w:tr"));
                            for (int jj = 0; jj < lstr.Count; jj++)
                            {
                                List<TORSALIONode> lstc = lstr[jj].subnodes.FindAll(lstr[jj].ByName("w:tc"));
                                for (int kk = 0; kk < lstc.Count; kk++)
                                {
                                    ParaSourceData tmpData = SearchParagraph(lstc[kk], Text, IsSimilarity);
                                    if (tmpData != null)
                                    {
                                        return tmpData;
                                    }
                                }
                            }

                        }
                        break;
                    default:
                        {
                            for (int jj = 0; jj < StartNode.subnodes[ii].subnodes.Count; jj++)
                            {
                                ParaSourceData tmpPSD = SearchParagraph(StartNode.subnodes[ii].subnodes[jj], Text, IsSimilarity);
                                if (tmpPSD != null)
                                {
                                    psd = tmpPSD;
                                    return tmpPSD;
                                }
                            }
                        }
                        break;

                }


            }

            return null;
        }

        /// <summary>
        /// Builds a root named CustomRoot and, for the sources search type, adds to it every
        /// b:Source under the first b:Sources of each file directly in customXml. The nodes are
        /// added by reference, not copied. Files without b:Sources add nothing, and any other
        /// search type returns the empty root.
        /// </summary>
        private TORSALIONode SearchCustomXml(String SearchType)
        {
            // GetFiles lists only files directly inside customXml, not those in subfolders such as
            // _rels; each listed file is parsed in full.
            String[] s = Directory.GetFiles(DecompressedRoot + "\\customXml\\");

            TORSALIONode RetRoot = new TORSALIONode();
            RetRoot.name = "CustomRoot";
            RetRoot.value = "";
            RetRoot.subnodes = new List<TORSALIONode>();
            RetRoot.attributes = new List<TORSALIOAttribute>();


            for (int i = 0; i < s.Length; i++)
            {

                TORSALIONode snDoc = new TORSALIONode();
                {

                    String strContent = System.IO.File.ReadAllText(((String)s.GetValue(i)), System.Text.Encoding.UTF8);
                    XmlReader xmlRdr = XmlReader.Create(new StringReader(strContent));
                    snDoc.AddNode(xmlRdr, 0);

                    switch (SearchType.ToLower())
                    {
                        case "sources":
                            {
                                TORSALIONode Sources = SearchNodeByName(snDoc, "b:Sources");
                                if (Sources != null)
                                {
                                    List<TORSALIONode> Source = Sources.subnodes.FindAll(Sources.ByName("b:Source"));
                                    for (int j = 0; j < Source.Count; j++)
                                    {
                                        RetRoot.subnodes.Add(Source[j]);
                                    }
                                }
                            }
                            break;
                    }

                }
            }

            return RetRoot;
        }

        /// <summary>
        /// 搜尋指定頁面配置
        /// </summary>
        /// <param name="Node">起始節點</param>
        /// <param name="PageNum">頁碼(以該節點下的分頁設定數計算頁面配置數量)</param>
        /// <returns></returns>
        private TORSALIONode SearchPageByIndex(TORSALIONode Node, int PageNum)
        {
            if (Node == null)
                return null;
            // Only direct w:sectPr children count, zero-based, so PageNum 0 is the first. A
            // w:sectPr inside a paragraph's w:pPr is not a direct child and is not counted. A
            // negative PageNum passes the Count test and makes the list indexer throw
            // ArgumentOutOfRangeException.
            List<TORSALIONode> pageNodes = Node.subnodes.FindAll(Node.ByName("w:sectPr"));
            if (pageNodes.Count > PageNum)
                return pageNodes[PageNum];
            else
                return null;
        }


        /// <summary>
        /// 以段落編號搜尋段落
        /// </summary>
        /// <param name="StartNode">從父節點開始搜尋</param>
        /// <param name="sIndex">段落編號</param>
        /// <returns>
        /// ParaSourceData：段落節點及首尾文字段編號
        /// 若為空則為找尋不到
        /// </returns>
        private ParaSourceData SearchParagraphIndex(TORSALIONode StartNode, String sIndex)
        {
            ParaSourceData psd = new ParaSourceData();
            int iIndex = 0;
            // sIndex must parse as an integer. The child at that position is returned whatever its
            // element name, so w:pPr, w:tbl or w:sectPr children count toward the index too. A
            // negative number passes the Count test and makes the list indexer throw.
            if (int.TryParse(sIndex, out iIndex))
            {
                if (StartNode.subnodes.Count > iIndex)
                {
                    psd.ParaNode = StartNode.subnodes[iIndex];
                    psd.wtStart = 0;
                    // The range spans all children of the chosen node, not only w:r: a paragraph
                    // with a w:pPr and three runs gets wtEnd 3.
                    psd.wtEnd = StartNode.subnodes[iIndex].subnodes.Count - 1;
                    return psd;
                }
            }
            return null;
        }


        /// <summary>
        /// 搜尋是否有一連串段落，且符合指定文字
        /// </summary>
        /// <param name="StartNode">父節點</param>
        /// <param name="Texts">文字陣列</param>
        /// <returns></returns>
        private bool SearchParagraphContinuously(TORSALIONode StartNode, List<String> Texts)
        {
            int Total = 0;
            // Paragraphs are collected depth-first from StartNode, including those inside tables,
            // but a paragraph nested inside another collected paragraph, as in a text box, is not
            // listed on its own.
            List<TORSALIONode> lsPara = SearchNodesByName(StartNode, "w:p");
            for (int ii = 0; ii < lsPara.Count; ii++)
            {
                List<TORSALIONode> lsRelations = lsPara[ii].subnodes.FindAll(lsPara[ii].ByName("w:r"));
                String tmpText = "";
                for (int jj = 0; jj < lsRelations.Count; jj++)
                {
                    List<TORSALIONode> lstNode = lsRelations[jj].subnodes.FindAll(lsRelations[jj].ByName("w:t"));
                    // Once every expected text has matched, later paragraphs stop gathering text;
                    // the same bound keeps Texts[Total] below from indexing past the end of the
                    // list.
                    for (int kk = 0; kk < lstNode.Count && Texts.Count > Total; kk++)
                    {
                        tmpText += lstNode[kk].value.Trim().ToLower();
                    }
                }
                if (Texts.Count > Total)// 大於小於號不要隨便移除
                {
                    // A paragraph counts when its text, trimmed per w:t and lower-cased, equals
                    // the next expected entry with its spaces removed; other paragraphs are
                    // skipped, so they may sit between matches. Example: Texts a, b against
                    // paragraphs x, a, y, b reach Total 2 and return true.
                    if (tmpText == Texts[Total].Trim().ToLower().Replace(" ", ""))
                    {
                        Total++;
                    }
                }
            }
            if (Total == Texts.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when the matched paragraphs break a condition in Phrases from index 3 on;
        /// lower indexes are not read here. A first condition of avaiable or notavaiable tests only
        /// whether any paragraph matched. Otherwise each condition is a lower-cased FunctionSpliter
        /// call such as wordformat(font:arial) or tab(align:left), applied to every matched
        /// paragraph, and the first failure returns true.
        /// </summary>
        private bool IsParagraphWrong(String[] Phrases, List<ParaSourceData> lsSourceNode)
        {
            bool iswrong = false;
            if (Phrases.Length >= 4)
            {
                if (Phrases.GetValue(3).ToString().ToLower() == "notavaiable")
                {
                    if (lsSourceNode.Count == 0)
                    {
                        iswrong = false;
                        return iswrong;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (Phrases.GetValue(3).ToString().ToLower() == "avaiable")
                {
                    if (lsSourceNode.Count > 0)
                    {
                        iswrong = false;
                        return iswrong;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            for (int jj = 3; jj < Phrases.Length; jj++)
            {
                String[] s_i = FunctionSpliter(Phrases.GetValue(jj).ToString().ToLower());
                // With matched paragraphs the condition is applied. With none, the first condition
                // reached decides at once: a condition named avaiable returns false and any other
                // returns true.
                if (lsSourceNode.Count > 0)
                {
                    switch (s_i.GetValue(0).ToString().ToLower())
                    {
                        case "ruby":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                // A ruby condition's argument has the form text(x):checks.
                                // Example: ruby('text(abc):wordformat(font:x)') gives s_rbsPath
                                // text(abc), s_rbs [text, abc] and s_rbsVal wordformat(font:x);
                                // the quotes keep the inner parentheses inside one FunctionSpliter
                                // argument.
                                String s_rbsPath = ((String)s_i.GetValue(1)).ToString().ToLower().Substring(0, ((String)s_i.GetValue(1)).ToString().ToLower().IndexOf(":"));

                                String[] s_rbs = FunctionSpliter(s_rbsPath);

                                String s_rbsVal = ((String)s_i.GetValue(1)).ToString().ToLower().Substring(((String)s_i.GetValue(1)).ToString().ToLower().IndexOf(":") + 1, ((String)s_i.GetValue(1)).ToString().ToLower().Length - ((String)s_i.GetValue(1)).ToString().ToLower().IndexOf(":") - 1);

                                switch (s_rbs.GetValue(0).ToString().ToLower())
                                {
                                    case "text":
                                        // text(x) selects the first w:t anywhere in the paragraph
                                        // whose whole value is x, ignoring case; that w:t must lie
                                        // inside a w:rt, the ruby annotation, or the condition
                                        // fails.
                                        TORSALIONode wtNode = SearchNodeByValue(lsSourceNode[ii].ParaNode, "w:t", s_rbs.GetValue(1).ToString().ToLower());
                                        if (wtNode == null)
                                            return true;
                                        TORSALIONode rtNode = SearchParentNodeByName(wtNode, "w:rt");
                                        if (rtNode == null)
                                            return true;
                                        String[] rbsVals = s_rbsVal.Split(',');
                                        for (int kk = 0; kk < rbsVals.Length; kk++)
                                        {
                                            String[] RubyVals = FunctionSpliter(rbsVals.GetValue(kk).ToString().ToLower());
                                            switch (RubyVals.GetValue(0).ToString().ToLower())
                                            {
                                                case "wordformat":
                                                    {
                                                        ParaSourceData rtPSD = new ParaSourceData();
                                                        // The w:rt node is wrapped as a ParaSourceData with
                                                        // run range 0 to 0, so a wordformat check reads the
                                                        // annotation's first direct w:r.
                                                        rtPSD.ParaNode = rtNode;
                                                        rtPSD.wtStart = 0;
                                                        rtPSD.wtEnd = 0;
                                                        String[] WordFormat = RubyVals.GetValue(1).ToString().ToLower().Split(':');
                                                        if (!CheckWordFormat(rtPSD, WordFormat.GetValue(0).ToString(), WordFormat.GetValue(1).ToString()))
                                                            return true;
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                        case "tab":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                // Only the first w:tabs found under the paragraph is used. It
                                // needs at least one w:tab per argument, and argument k, counting
                                // from 1, is compared with tab k-1. Example:
                                // tab(align:left,char:4) needs two tabs, while
                                // tab('align:left,char:4') puts both checks on the first tab.
                                TORSALIONode tabs = SearchNodeByName(lsSourceNode[ii].ParaNode, "w:tabs");
                                if (tabs == null)
                                    return true;
                                List<TORSALIONode> lstabs = tabs.subnodes.FindAll(tabs.ByName("w:tab"));
                                if (lstabs.Count < s_i.Length - 1)
                                    return true;
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    String[] tabvals = ((String)s_i.GetValue(ll)).ToString().Split(',');
                                    for (int kk = 0; kk < tabvals.Length; kk++)
                                    {
                                        String[] tabval = tabvals.GetValue(kk).ToString().Split(':');

                                        switch (tabval.GetValue(0).ToString().ToLower())
                                        {
                                            case "align":
                                                TORSALIOAttribute align = lstabs[ll - 1].attributes.Find(lstabs[ll - 1].ByAttrName("w:val"));
                                                if (align == null)
                                                    return true;
                                                if (align.value.ToLower() != tabval.GetValue(1).ToString().ToLower())
                                                    return true;
                                                break;
                                            case "leader":
                                                TORSALIOAttribute ld = lstabs[ll - 1].attributes.Find(lstabs[ll - 1].ByAttrName("w:leader"));
                                                if (ld == null)
                                                    return true;
                                                if (ld.value.ToLower() != tabval.GetValue(1).ToString().ToLower())
                                                    return true;
                                                break;
                                            case "char":
                                                TORSALIOAttribute pos = lstabs[ll - 1].attributes.Find(lstabs[ll - 1].ByAttrName("w:pos"));
                                                if (pos == null)
                                                    return true;
                                                // char compares the tab's w:pos with the given
                                                // number times 240: char:4 expects w:pos 960. A
                                                // number or position that does not parse is read as
                                                // 0 by TryParse.
                                                int char_i = 0;
                                                int.TryParse(tabval.GetValue(1).ToString().ToLower(), out char_i);
                                                int pos_i = 0;
                                                int.TryParse(pos.value.ToLower(), out pos_i);
                                                if (pos_i != char_i * 240)
                                                    return true;
                                                break;
                                        }

                                    }
                                }
                            }
                            break;
                        case "paragraphtext":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                // paragraphtext joins every w:t of the paragraph's direct runs
                                // without trimming and compares the result, ignoring case, with
                                // the whole argument, which was already lower-cased with the
                                // phrase.
                                String tmpText = "";
                                List<TORSALIONode> lsRelations = lsSourceNode[ii].ParaNode.subnodes.FindAll(lsSourceNode[ii].ParaNode.ByName("w:r"));
                                for (int ll = 0; ll < lsRelations.Count; ll++)
                                {
                                    List<TORSALIONode> lstNode = lsRelations[ll].subnodes.FindAll(lsRelations[ll].ByName("w:t"));
                                    for (int kk = 0; kk < lstNode.Count; kk++)
                                    {
                                        tmpText += lstNode[kk].value;
                                    }
                                }
                                if (tmpText.ToLower() != s_i.GetValue(1).ToString().ToLower())
                                    return true;

                            }
                            break;
                        case "wordformat":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                // Each argument is a type:value pair for CheckWordFormat, e.g.
                                // wordformat(font:arial,fontsize:12). Only the text between the
                                // first and second colon is passed as the value, so a value
                                // containing a colon is cut there.
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    String[] WordFormat = ((String)(s_i.GetValue(ll))).Split(':');
                                    if (!CheckWordFormat(lsSourceNode[ii], WordFormat.GetValue(0).ToString(), WordFormat.GetValue(1).ToString()))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }

                            }
                            break;
                        case "paragraphformat":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    if (!CheckParagraphFormat(lsSourceNode[ii].ParaNode, s_i.GetValue(ll).ToString()))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }
                            }
                            break;
                        case "paragraphsetting":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    if (!CheckParagraphSetting(lsSourceNode[ii].ParaNode, s_i.GetValue(ll).ToString()))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }
                            }
                            break;
                        case "style":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    if (!CheckStyle(lsSourceNode[ii].ParaNode, s_i.GetValue(ll).ToString()))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }
                            }
                            break;
                        case "activeobject":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    if (!CheckActiveObject(lsSourceNode[ii].ParaNode, s_i.GetValue(ll).ToString()))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }
                            }
                            break;
                        case "fldmfield":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    if (!CheckMfldChar(lsSourceNode[ii].ParaNode, s_i.GetValue(ll).ToString()))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }
                            }
                            break;
                        // hasnofldmfield inverts fldmfield: a paragraph whose field codes contain
                        // any listed name counts as wrong.
                        case "hasnofldmfield":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    if (CheckMfldChar(lsSourceNode[ii].ParaNode, s_i.GetValue(ll).ToString()))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }
                            }
                            break;
                        case "fldchar":
                            for (int ii = 0; ii < lsSourceNode.Count; ii++)
                            {
                                for (int ll = 1; ll < s_i.Length; ll++)
                                {
                                    // Argument k of fldchar is checked against the k-th
                                    // enclosed-character field of the paragraph, CharPos k-1, so
                                    // arguments must be listed in the order the fields occur.
                                    if (!CheckfldChar(lsSourceNode[ii].ParaNode, s_i.GetValue(ll).ToString(), (ll - 1)))
                                    {
                                        iswrong = true;
                                        return iswrong;
                                    }
                                }
                            }
                            break;
                    }
                }
                else
                {
                    switch (s_i.GetValue(0).ToString().ToLower())
                    {
                        case "avaiable":
                            if (lsSourceNode.Count == 0)
                                return false;
                            break;
                        case "notavaiable":
                            if (lsSourceNode.Count > 0)
                                return false;
                            break;
                    }
                    return true;
                }
            }
            // Reaching here means every condition held for every matched paragraph, so the
            // paragraphs are not wrong.
            return false;
        }



        /// <summary>
        /// Tests one paragraph node rather than searching a tree. Its direct runs' w:t text must
        /// contain Text ignoring case; spaces are kept, unlike SearchParagraph. IsSimilarity false
        /// additionally needs the match range to run from run 0 to the last run visited. Returns
        /// the paragraph with its run range, or null.
        /// </summary>
        private ParaSourceData IsMatchedParagraph(TORSALIONode StartNode, String Text, bool IsSimilarity)
        {

            ParaSourceData psd = new ParaSourceData();

            String Paragraph = "";
            for (int jj = 0; jj < StartNode.subnodes.Count; jj++)
            {
                switch (StartNode.subnodes[jj].name.ToLower())
                {
                    case "w:r":
                        List<TORSALIONode> tNode = StartNode.subnodes[jj].subnodes.FindAll(StartNode.ByName("w:t"));
                        if (tNode.Count == 0)
                        {
                            String alternativeChoice = @"mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                            TORSALIONode snxPath = SearchNodeByPath(StartNode.subnodes[jj], alternativeChoice);
                            if (snxPath != null)
                            {
                                // At the first textless run that anchors a text box, the whole
                                // search moves into that box through SearchParagraph, and this
                                // paragraph's own text is not tested further.
                                return SearchParagraph(snxPath, Text, IsSimilarity);
                            }
                        }
                        for (int ll = 0; ll < tNode.Count; ll++)
                        {
                            Paragraph += tNode[ll].value;
                        }
                        break;
                }
            }

            if (Paragraph.ToLower().IndexOf(Text.ToLower()) >= 0)
            {
                ParaSourceData tmpData = new ParaSourceData();
                tmpData.ParaNode = StartNode;

                // As in SearchParagraph, start is case-sensitive, so a match found only when
                // ignoring case gives start -1, and wtStart becomes the first run that has text.
                int start = Paragraph.IndexOf(Text);
                int end = start + Text.Length;

                int i = -1;
                int iCharCount = 0;
                bool isStarted = false;
                List<TORSALIONode> lsNodes = tmpData.ParaNode.subnodes.FindAll(tmpData.ParaNode.ByName("w:r"));
                for (int jj = 0; jj < lsNodes.Count; jj++)
                {
                    i++;
                    List<TORSALIONode> tNode = lsNodes[jj].subnodes.FindAll(lsNodes[jj].ByName("w:t"));
                    for (int kk = 0; kk < tNode.Count; kk++)
                    {
                        iCharCount += tNode[kk].value.Length;

                        {
                            if (iCharCount >= start + 1 && !isStarted)
                            {
                                isStarted = true;
                                tmpData.wtStart = i;
                            }
                            // The first run ending more than one character past the match returns
                            // at once in both modes, so the exact-mode test below runs only when
                            // the match reaches the final runs.
                            if (iCharCount <= end + 1)
                            {
                                tmpData.wtEnd = i;
                            }
                            else
                            {
                                return tmpData;
                            }
                        }
                    }
                }

                if (tmpData.wtStart !=    -1 &&
                    tmpData.wtEnd != -1)
                {
                    if (!IsSimilarity)
                    {
                        // Exact mode: i ends as the index of the last direct run. Example: runs ab
                        // and cd with Text cd give wtStart 1, so the result is null; Text abcd
                        // gives wtStart 0 and wtEnd 1, equal to i, so the paragraph is returned.
                        if (tmpData.wtStart == 0 && tmpData.wtEnd == i)
                        {
                            return tmpData;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return tmpData;
                    }
                }
                else
                {
                    return null;
                }
            }

            return null;
        }


        /// <summary>
        /// Returns, in order, each direct w:tbl of RootNode that has at least one cell containing
        /// ParagraphText, each table at most once. Tables nested in cells or wrapped in w:sdt are
        /// not candidates, since only RootNode's direct children are listed.
        /// </summary>
        private List<TORSALIONode> SearchTable(TORSALIONode StartNode, String ParagraphText, bool IsSimilarity)
        {
            List<TORSALIONode> lsTable = new List<TORSALIONode>();
            List<TORSALIONode> lsTables = RootNode.subnodes.FindAll(RootNode.ByName("w:tbl"));
            for (int ii = 0; ii < lsTables.Count; ii++)
            {
                bool find = false;
                List<TORSALIONode> lsRows = lsTables[ii].subnodes.FindAll(lsTables[ii].ByName("w:tr"));
                // The find flag stops scanning a table's rows and cells after its first matching
                // cell, so a table is added once however many of its cells match.
                for (int jj = 0; jj < lsRows.Count && !find; jj++)
                {
                    List<TORSALIONode> lsCells = lsRows[jj].subnodes.FindAll(lsRows[jj].ByName("w:tc"));
                    for (int kk = 0; kk < lsCells.Count && !find; kk++)
                        if (SearchParagraph(lsCells[kk], ParagraphText, IsSimilarity) != null)
                        {
                            lsTable.Add(lsTables[ii]);
                            find = true;
                        }
                }
            }
            return lsTable;
        }



        /// <summary>
        /// Locates the table of contents block: the first w:docPartGallery whose w:val is Table of
        /// Contents, ignoring case, and its nearest w:sdt ancestor; null when either is missing.
        /// </summary>
        private TORSALIONode SearchTableOfContent(TORSALIONode StartNode)
        {
            TORSALIONode DocPart = SearchNodeByAttrVal(StartNode, "w:docPartGallery", "w:val", "Table of Contents");
            if (DocPart != null)
            {
                TORSALIONode SdtNode = SearchParentNodeByName(DocPart, "w:sdt");
                if (SdtNode != null)
                {
                    return SdtNode;
                }
            }
            return null;

        }

        /// <summary>
        /// Reads word\styles.xml on every call and answers id:X with at most one w:style whose
        /// w:styleId is X, name:X with every w:style whose w:name has w:val X, and any other key
        /// with all w:style elements. Matching ignores case. Without styles.xml every form returns
        /// an empty list.
        /// </summary>
        private List<TORSALIONode> SearchStyles(String SearchClase)
        {
            List<TORSALIONode> lsRetVal = new List<TORSALIONode>();
            String DecPath = DecompressedRoot + "word\\styles.xml";
            TORSALIONode snRet = new TORSALIONode();
            if (File.Exists(DecPath))
            {
                String StyleXML = System.IO.File.ReadAllText(DecPath);
                XmlReader xmlRdr = XmlReader.Create(new StringReader(StyleXML));
                snRet.AddNode("w:styles", xmlRdr, 0);
                lsRetVal = snRet.subnodes.FindAll(snRet.ByName("w:style"));
            }

            String stKey = "", stVal = "";
            String[] srcs = SearchClase.Split(':');
            if (srcs.Length > 1)
            {
                stKey = ((String)srcs.GetValue(0));
                stVal = ((String)srcs.GetValue(1));
            }
            else
            {
                stKey = SearchClase;
            }

            switch (stKey.ToLower())
            {
                case "id":
                    {
                        List<TORSALIONode> lsTmpRet = new List<TORSALIONode>();
                        // SearchNodeByAttrVal returns the first match in document order, so
                        // duplicate style ids yield only the earliest style.
                        TORSALIONode tmpNode = SearchNodeByAttrVal(snRet, "w:style", "w:styleId", stVal);
                        if (tmpNode != null)
                            lsTmpRet.Add(tmpNode);
                        return lsTmpRet;
                    }
                case "name":
                    List<TORSALIONode> lsTmpRet1 = new List<TORSALIONode>();

                    for (int ii = 0; ii < lsRetVal.Count; ii++)
                    {
                        TORSALIONode tmpNode1 = SearchNodeByAttrVal(lsRetVal[ii], "w:name", "w:val", stVal);
                        if (tmpNode1 != null)
                        {
                            // The w:name found inside the style is climbed back to its w:style, so
                            // the style element, not the name element, is added.
                            TORSALIONode style = SearchParentNodeByName(tmpNode1, "w:style");
                            lsTmpRet1.Add(style);
                        }
                    }

                    return lsTmpRet1;
            }
            return lsRetVal;
        }



        /// <summary>
        /// Follows a '&gt;'-separated list of element names one direct child at a time, taking the
        /// first child with each name. Example: from a run, w:rPr&gt;w:fitText returns the first
        /// w:fitText of the run's first w:rPr; any missing step returns null.
        /// </summary>
        private TORSALIONode SearchNodeByPath(TORSALIONode StartNode, String sPath)
        {
            String[] sNodes = sPath.Split(new Char[] { '>' });
            TORSALIONode tmpSN = StartNode;
            for (int ii = 0; ii < sNodes.Length; ii++)
            {
                tmpSN = tmpSN.subnodes.Find(tmpSN.ByName(((String)sNodes.GetValue(ii))));
                if (tmpSN == null)
                {
                    return null;
                }
            }
            return tmpSN;
        }

        /// <summary>
        /// Finds the w:drawing whose embedded picture matches MD5Checksum. Only drawings inside
        /// top-level body paragraphs are searched. For each, the first a:blip's r:embed id is
        /// resolved with getRelationNodeById, the relationship Type must end in /image, and the
        /// target file under word is read, Base64-encoded and passed to DataCryptor.getMD5 before a
        /// case-insensitive compare. Returns null when none matches.
        /// </summary>
        private TORSALIONode SearchImageByMD5(String MD5Checksum)
        {
            List<TORSALIONode> lsSrts = RootNode.subnodes.FindAll(RootNode.ByName("w:p"));
            for (int ii = 0; ii < lsSrts.Count; ii++)
            {
                List<TORSALIONode> lsDrawings = SearchNodesByName(lsSrts[ii], "w:drawing");
                for (int jj = 0; jj < lsDrawings.Count; jj++)
                {
                    // Only the first a:blip inside each drawing is checked.
                    TORSALIONode blipNode = SearchNodeByName(lsDrawings[jj], "a:blip");
                    if (blipNode != null)
                    {
                        for (int kk = 0; kk < blipNode.attributes.Count; kk++)
                        {
                            if (blipNode.attributes[kk].name == "r:embed")
                            {
                                TORSALIONode RelationNode = getRelationNodeById(blipNode.attributes[kk].value);
                                if (RelationNode != null)
                                {
                                    TORSALIOAttribute Att = RelationNode.attributes.Find(RelationNode.ByAttrName("Type"));
                                    if (Att != null)
                                    {
                                        // Takes the text after the last slash of the relationship
                                        // Type, so a Type ending in /relationships/image gives
                                        // image. A Type without any slash is used whole, because
                                        // LastIndexOf returns -1 and the substring then starts at
                                        // 0.
                                        String AttV = Att.value.Substring(Att.value.LastIndexOf("/") + 1, Att.value.Length - Att.value.LastIndexOf("/") - 1);
                                        if (AttV.ToLower() == "image")
                                        {
                                            TORSALIOAttribute TargetAtt = RelationNode.attributes.Find(RelationNode.ByAttrName("Target"));
                                            if (TargetAtt != null)
                                            {
                                                // Targets are relative to the word folder.
                                                // GetPathInsideRoot returns null for a target that
                                                // resolves outside DecompressedRoot, and such
                                                // drawings are skipped like missing files.
                                                String ImgPath = GetPathInsideRoot(DecompressedRoot + "\\word\\" + TargetAtt.value);
                                                if (ImgPath != null && File.Exists(ImgPath))
                                                {

                                                    // The digest is taken over the Base64 text of the
                                                    // bytes, not over the raw bytes, so expected
                                                    // checksums must be produced the same way.
                                                    String actMD5 = TORSALIO.Security.DataCryptor.getMD5(Convert.ToBase64String(File.ReadAllBytes(ImgPath)));
                                                    if (actMD5.ToLower() == MD5Checksum.ToLower())
                                                    {
                                                        return lsDrawings[jj];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Same test as the overload above, but drawings are collected anywhere under StartNode,
        /// outermost w:drawing elements only, for example inside a building block checked by
        /// CheckDocPart.
        /// </summary>
        private TORSALIONode SearchImageByMD5(TORSALIONode StartNode, String MD5Checksum)
        {
            List<TORSALIONode> lsDrawings = SearchNodesByName(StartNode, "w:drawing");
            for (int jj = 0; jj < lsDrawings.Count; jj++)
            {
                TORSALIONode blipNode = SearchNodeByName(lsDrawings[jj], "a:blip");
                if (blipNode != null)
                {
                    for (int kk = 0; kk < blipNode.attributes.Count; kk++)
                    {
                        if (blipNode.attributes[kk].name == "r:embed")
                        {
                            TORSALIONode RelationNode = getRelationNodeById(blipNode.attributes[kk].value);
                            if (RelationNode != null)
                            {
                                TORSALIOAttribute Att = RelationNode.attributes.Find(RelationNode.ByAttrName("Type"));
                                if (Att != null)
                                {
                                    String AttV = Att.value.Substring(Att.value.LastIndexOf("/") + 1, Att.value.Length - Att.value.LastIndexOf("/") - 1);
                                    if (AttV.ToLower() == "image")
                                    {
                                        TORSALIOAttribute TargetAtt = RelationNode.attributes.Find(RelationNode.ByAttrName("Target"));
                                        if (TargetAtt != null)
                                        {
                                            String ImgPath = GetPathInsideRoot(DecompressedRoot + "\\word\\" + TargetAtt.value);
                                            if (ImgPath != null && File.Exists(ImgPath))
                                            {
                                                String actMD5 = TORSALIO.Security.DataCryptor.getMD5(Convert.ToBase64String(File.ReadAllBytes(ImgPath)));
                                                if (actMD5.ToLower() == MD5Checksum.ToLower())
                                                {
                                                    return lsDrawings[jj];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a drawing's mc:AlternateContent wrapper. linkedtxbxid needs the first
        /// wps:linkedTxbx under Node to have an id equal to the lower-cased SearchValue. textboxid
        /// needs the first wp:docPr whose id equals SearchValue ignoring case. Any other type, no
        /// match, or no wrapper above the match gives null.
        /// </summary>
        private TORSALIONode SearchObject(TORSALIONode Node, String SearchType, String SearchValue)
        {
            switch (SearchType.ToLower())
            {
                case "linkedtxbxid":
                    TORSALIONode linkedTxbx = SearchNodeByName(Node, "wps:linkedTxbx");
                    if (linkedTxbx == null)
                        return null;
                    TORSALIOAttribute blockId = linkedTxbx.attributes.Find(linkedTxbx.ByAttrName("id"));
                    if (SearchValue.ToLower() != blockId.value)
                        return null;
                    TORSALIONode AlternativeParent = SearchParentNodeByName(linkedTxbx, "mc:AlternateContent");
                    return AlternativeParent;
                case "textboxid":
                    TORSALIONode DocExtentNode = SearchNodeByAttrVal(Node, "wp:docPr", "id", SearchValue);
                    if (DocExtentNode == null)
                    {
                        return null;
                    }
                    TORSALIONode AlternativeParent1 = SearchParentNodeByName(DocExtentNode, "mc:AlternateContent");
                    return AlternativeParent1;
            }
            return null;
        }

        /// <summary>
        /// Checks a content control against a clause split on commas, not colons, e.g. alias,Title:
        /// the control's first w:alias must have a w:val equal to Title ignoring case. Other types
        /// pass.
        /// </summary>
        private bool CheckSDT(TORSALIONode SDTNode, String CheckClause)
        {
            String[] sClauses = CheckClause.Split(',');
            String Type = "";
            String Value = "";
            if (sClauses.Length > 1)
            {
                Type = sClauses.GetValue(0).ToString();
                Value = sClauses.GetValue(1).ToString();
            }
            else
            {
                Type = sClauses.GetValue(0).ToString();
            }
            switch (Type.ToLower())
            {
                case "alias":
                    TORSALIONode alias = SearchNodeByName(SDTNode, "w:alias");
                    TORSALIOAttribute aliasVal = alias.attributes.Find(alias.ByAttrName("w:val"));
                    if (aliasVal == null)
                        return false;
                    if (aliasVal.value.ToLower() != Value.ToLower())
                        return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// For color with type1, the first a:gradFill under snRoot must contain each of the listed
        /// child elements with exactly the listed val strings; any missing one fails. Other types
        /// and values pass.
        /// </summary>
        private bool CheckSmartArt(TORSALIONode snRoot, String sType, String sValue)
        {
            switch (sType.ToLower())
            {
                case "color":
                    switch (sValue.ToLower())
                    {
                        case "type1":
                            TORSALIONode gradFill = SearchNodeByName(snRoot, "a:gradFill");
                            if (gradFill == null)
                                return false;
                            if (SearchNodeByAttrVal(gradFill, "a:hueOff", "val", "0") == null)
                                return false;
                            if (SearchNodeByAttrVal(gradFill, "a:satOff", "val", "0") == null)
                                return false;
                            if (SearchNodeByAttrVal(gradFill, "a:lumOff", "val", "0") == null)
                                return false;
                            if (SearchNodeByAttrVal(gradFill, "a:shade", "val", "51000") == null)
                                return false;
                            if (SearchNodeByAttrVal(gradFill, "a:satMod", "val", "130000") == null)
                                return false;
                            break;
                    }
                    break;
            }
            return true;
        }


        /// <summary>
        /// CheckClause is a one-based position among the drawing*.xml files in word\diagrams, in
        /// the order Directory.GetFiles returns them: 1 loads the first file. Returns the parsed
        /// tree, or null when the position is past the end or not a number; a missing diagrams
        /// folder makes GetFiles throw.
        /// </summary>
        private TORSALIONode SearchSmartArt(String CheckClause)
        {

            String SmartArtFolder = DecompressedRoot + "word\\diagrams\\";
            String[] s = Directory.GetFiles(SmartArtFolder, "drawing*.xml");
            TORSALIONode snRet = new TORSALIONode();
            for (int i = 0; i < s.Length; i++)
            {
                if (File.Exists(((String)s.GetValue(i))))
                {
                    if (CheckClause == (i + 1).ToString())
                    {
                        XmlReader xmlRdr = XmlReader.Create(new StringReader(System.IO.File.ReadAllText(((String)s.GetValue(i)))));
                        snRet.AddNode("dsp:drawing", xmlRdr, 0);
                        return snRet;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses among the direct w:sdt children of StartNode by a type:value clause, both
        /// lower-cased. index:N takes the N-th control, counting from 1. paragraph:T returns the
        /// nearest w:sdt above each exactly matching paragraph in any w:sdtContent, and alias:A
        /// each control holding a w:alias whose w:val is A. Other types return an empty list.
        /// </summary>
        private List<TORSALIONode> SearchSDT(TORSALIONode StartNode, String CheckClause)
        {
            List<TORSALIONode> lsSDT = new List<TORSALIONode>();
            List<TORSALIONode> lsSource = StartNode.subnodes.FindAll(StartNode.ByName("w:sdt"));
            String Type = "";
            String Value = "";
            String[] Phrases = CheckClause.Split(new Char[] { ':' });
            if (Phrases.Length > 1)
            {
                Type = ((String)Phrases.GetValue(0)).ToLower();
                Value = ((String)Phrases.GetValue(1)).ToLower();
            }
            else
            {
                Type = ((String)Phrases.GetValue(0)).ToLower();
            }
            switch (Phrases.GetValue(0).ToString().ToLower())
            {
                case "index":
                    int index = 0;
                    int.TryParse(Value, out index);
                    // index:N keeps a control only when N does not exceed the count; N must be at
                    // least 1, because 0 or a value that fails to parse passes this test and then
                    // indexes position -1.
                    if (lsSource.Count >= index)
                        lsSDT.Add(lsSource[index - 1]);
                    break;
                case "paragraph":
                    for (int ii = 0; ii < lsSource.Count; ii++)
                    {
                        List<TORSALIONode> SdtContents = SearchNodesByName(lsSource[ii], "w:sdtContent");
                        for (int jj = 0; jj < SdtContents.Count; jj++)
                        {
                            // SearchParagraph returns only the first matching paragraph per
                            // w:sdtContent, and climbing from it finds the innermost enclosing
                            // w:sdt, which may be a nested control rather than lsSource[ii].
                            ParaSourceData psd = SearchParagraph(SdtContents[jj], Value, false);
                            if (psd != null)
                            {
                                TORSALIONode sdtNode = SearchParentNodeByName(psd.ParaNode, "w:sdt");
                                if (sdtNode != null)
                                    lsSDT.Add(sdtNode);
                            }
                        }
                    }
                    break;
                case "alias":
                    for (int ii = 0; ii < lsSource.Count; ii++)
                    {
                        TORSALIONode alias = SearchNodeByAttrVal(lsSource[ii], "w:alias", "w:val", Value);
                        if (alias != null)
                        {
                            TORSALIONode sdtNode = SearchParentNodeByName(alias, "w:sdt");
                            if (sdtNode != null)
                                lsSDT.Add(sdtNode);
                        }
                    }
                    break;
            }

            return lsSDT;
        }


        /// <summary>
        /// Returns the w:drawing above the first text box, a w:txbxContent anywhere under RootNode,
        /// in which every string of Text matches a paragraph exactly, ignoring case and spaces. An
        /// empty array matches the first text box; with no text boxes or no full match the result
        /// is null.
        /// </summary>
        private TORSALIONode SearchTextBox(String[] Text)
        {
            List<TORSALIONode> lsTxb = SearchNodesByName(RootNode, "w:txbxContent");
            if (lsTxb.Count == 0)
                return null;
            bool find = false;
            for (int ii = 0; ii < lsTxb.Count; ii++)
            {
                int matched = 0;
                for (int jj = 0; jj < Text.Length && !find; jj++)
                {
                    ParaSourceData psd = new ParaSourceData();
                    psd = SearchParagraph(lsTxb[ii], ((String)Text.GetValue(jj)).ToString(), false);
                    if (psd != null)
                    {
                        matched++;
                    }
                }

                if (matched == Text.Length)
                {
                    return SearchParentNodeByName(lsTxb[ii], "w:drawing");
                }
            }

            return null;

        }

        /// <summary>
        /// Walks ParentNode links upward and returns the nearest ancestor whose name equals
        /// ParentName, compared case-sensitively; CurrentNode itself is never returned. A null
        /// input or reaching the root gives null.
        /// </summary>
        private TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, String ParentName)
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
            }
        }

        /// <summary>
        /// 以節點名稱搜尋指定節點
        /// </summary>
        /// <param name="StartNode">起始節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <returns>TORSALIONode(若存在);null(若沒有找到節點)</returns>
        private TORSALIONode SearchNodeByName(TORSALIONode StartNode, String NodeName)
        {
            TORSALIONode FindNode = null;
            // Pre-order depth-first search of StartNode's descendants, with StartNode itself not
            // tested and names compared case-sensitively; the first hit in document order wins.
            for (int jj = 0; jj < StartNode.subnodes.Count; jj++)
            {
                if (StartNode.subnodes[jj].name == NodeName)
                {
                    FindNode = StartNode.subnodes[jj];
                    break;
                }
                else
                {
                    FindNode = SearchNodeByName(StartNode.subnodes[jj], NodeName);
                    if (FindNode != null)
                    {
                        break;
                    }
                }
            }
            return FindNode;
        }
        /// <summary>
        /// 以節點名稱搜尋指定節點
        /// </summary>
        /// <param name="StartNode">起始節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <returns>TORSALIONode(若存在);null(若沒有找到節點)</returns>
        private TORSALIONode SearchNodeByValue(TORSALIONode StartNode, String NodeName, String NodeValue)
        {
            TORSALIONode FindNode = null;
            for (int jj = 0; jj < StartNode.subnodes.Count; jj++)
            {
                // The name is compared case-sensitively and the value ignoring case, and the whole
                // value must match. When the name matches but the value differs, that node's own
                // children are still searched.
                if (StartNode.subnodes[jj].name == NodeName &&
                    StartNode.subnodes[jj].value.ToLower() == NodeValue.ToLower())
                {
                    FindNode = StartNode.subnodes[jj];
                    break;
                }
                else
                {
                    FindNode = SearchNodeByValue(StartNode.subnodes[jj], NodeName, NodeValue);
                    if (FindNode != null)
                    {
                        break;
                    }
                }
            }
            return FindNode;
        }

        /// <summary>
        /// 以節點名稱搜尋指定節點
        /// </summary>
        /// <param name="StartNode">起始節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <returns>TORSALIONode(若存在);null(若沒有找到節點)</returns>
        private TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, String NodeName, String NodeValue)
        {
            TORSALIONode FindNode = null;
            for (int jj = 0; jj < StartNode.subnodes.Count; jj++)
            {
                // Like SearchNodeByValue, but the node's value need only contain NodeValue,
                // ignoring case; an empty NodeValue therefore matches the first node with that
                // name.
                if (StartNode.subnodes[jj].name == NodeName &&
                    StartNode.subnodes[jj].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    FindNode = StartNode.subnodes[jj];
                    break;
                }
                else
                {
                    FindNode = SearchNodeByValueContains(StartNode.subnodes[jj], NodeName, NodeValue);
                    if (FindNode != null)
                    {
                        break;
                    }
                }
            }
            return FindNode;
        }


        /// <summary>
        /// 以節點名稱搜尋同名節點
        /// </summary>
        /// <param name="StartNode">起始節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <returns>List<TORSALIONode>(若存在);空List<TORSALIONode>(若沒有找到節點)</returns>
        private List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, String NodeName)
        {
            List<TORSALIONode> RetList = new List<TORSALIONode>();
            // Collects every descendant named NodeName in document order but does not look inside
            // a matched node, so nested elements of the same name are not reported: searching w:p
            // skips a paragraph inside a text box held by another paragraph.
            for (int jj = 0; jj < StartNode.subnodes.Count; jj++)
            {
                if (StartNode.subnodes[jj].name == NodeName)
                {
                    RetList.Add(StartNode.subnodes[jj]);
                }
                else
                {
                    List<TORSALIONode> FindNodes = SearchNodesByName(StartNode.subnodes[jj], NodeName);
                    for (int kk = 0; kk < FindNodes.Count; kk++)
                    {
                        RetList.Add(FindNodes[kk]);
                    }
                }
            }
            return RetList;
        }
        /// <summary>
        /// Content controls come from SearchNodesByName, which stops at an outer w:sdt, so controls
        /// nested inside another control are not candidates; getFieldNode then keeps those of the
        /// requested type.
        /// </summary>
        private List<TORSALIONode> SearchFields(TORSALIONode RootNode, String FieldType)
        {
            List<TORSALIONode> tmpList = SearchNodesByName(RootNode, "w:sdt");
            return getFieldNode(tmpList, FieldType);
        }

        /// <summary>
        /// Same filtering as SearchFields, but the controls come from every header part under word
        /// rather than from the body.
        /// </summary>
        private List<TORSALIONode> SearchHeaderFields(TORSALIONode RootNode, String FieldType)
        {
            List<TORSALIONode> tmpList = SearchHeaderNode("w:sdt");
            return getFieldNode(tmpList, FieldType);
        }

        /// <summary>
        /// Parses each file matching header*.* directly inside word, starting from w:hdr, and
        /// gathers its outermost elements named NodeName, in the order GetFiles lists the files.
        /// </summary>
        private List<TORSALIONode> SearchHeaderNode(String NodeName)
        {
            String Root = DecompressedRoot + "\\word\\";
            String[] s = Directory.GetFiles(Root, "header*.*");

            List<TORSALIONode> lsRetVal = new List<TORSALIONode>();

            for (int i = 0; i < s.Length; i++)
            {
                TORSALIONode snRoot = getNode(((String)s.GetValue(i)), "w:hdr");
                List<TORSALIONode> FindList = SearchNodesByName(snRoot, NodeName);
                for (int ii = 0; ii < FindList.Count; ii++)
                {
                    lsRetVal.Add(FindList[ii]);
                }
            }
            return lsRetVal;
        }

        /// <summary>
        /// Footer counterpart of SearchHeaderNode: reads footer*.* parts starting from w:ftr and
        /// gathers outermost NodeName elements in file order.
        /// </summary>
        private List<TORSALIONode> SearchFooterNode(String NodeName)
        {
            String Root = DecompressedRoot + "\\word\\";
            String[] s = Directory.GetFiles(Root, "footer*.*");

            List<TORSALIONode> lsRetVal = new List<TORSALIONode>();
            for (int i = 0; i < s.Length; i++)
            {
                TORSALIONode snRoot = getNode(((String)s.GetValue(i)), "w:ftr");
                List<TORSALIONode> FindList = SearchNodesByName(snRoot, NodeName);
                for (int ii = 0; ii < FindList.Count; ii++)
                {
                    lsRetVal.Add(FindList[ii]);
                }
            }
            return lsRetVal;
        }

        /// <summary>
        /// Keeps the controls that contain a w:comboBox for combo, a w:date for date or a w:text
        /// for text anywhere inside them. The type is matched ignoring case, and any other type
        /// yields an empty list.
        /// </summary>
        private List<TORSALIONode> getFieldNode(List<TORSALIONode> lsSDT, String FieldType)
        {
            List<TORSALIONode> lsRetVal = new List<TORSALIONode>();
            switch (FieldType.ToLower())
            {
                case "combo":
                    for (int ii = 0; ii < lsSDT.Count; ii++)
                    {
                        if (SearchNodeByName(lsSDT[ii], "w:comboBox") != null)
                            lsRetVal.Add(lsSDT[ii]);
                    }
                    break;
                case "date":
                    for (int ii = 0; ii < lsSDT.Count; ii++)
                    {
                        if (SearchNodeByName(lsSDT[ii], "w:date") != null)
                            lsRetVal.Add(lsSDT[ii]);
                    }
                    break;
                case "text":
                    for (int ii = 0; ii < lsSDT.Count; ii++)
                    {
                        if (SearchNodeByName(lsSDT[ii], "w:text") != null)
                            lsRetVal.Add(lsSDT[ii]);
                    }
                    break;
            }

            return lsRetVal;
        }


        /// <summary>
        /// Follows PreviousNode links to the nearest earlier sibling whose name equals NodeName,
        /// skipping differently named siblings; null when none exists or sn is null.
        /// </summary>
        private TORSALIONode PreviousSibling(TORSALIONode sn, String NodeName)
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
        /// Mirror of PreviousSibling that follows NextNode links to the nearest later sibling with
        /// that name.
        /// </summary>
        private TORSALIONode NextSibling(TORSALIONode sn, String NodeName)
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
        /// Visits earlier siblings from nearest to farthest and returns the first descendant named
        /// NodeName found under one of them; each sibling is passed to SearchNodeByName, which
        /// tests only its descendants, not the sibling itself.
        /// </summary>
        private TORSALIONode PreviousSiblingAndChilds(TORSALIONode sn, String NodeName)
        {
            if (sn == null)
                return null;
            if (sn.PreviousNode != null)
            {
                TORSALIONode FindNode = SearchNodeByName(sn.PreviousNode, NodeName);
                if (FindNode != null)
                    return FindNode;
                return PreviousSiblingAndChilds(sn.PreviousNode, NodeName);

            }
            else
                return null;
        }
        /// <summary>
        /// Visits later siblings from nearest to farthest: a sibling named NodeName is returned
        /// itself, otherwise its descendants are searched before moving to the next sibling.
        /// </summary>
        private TORSALIONode NextSiblingAndChilds(TORSALIONode sn, String NodeName)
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
                    TORSALIONode FindNode = SearchNodeByName(sn.NextNode, NodeName);
                    if (FindNode != null)
                        return FindNode;
                    return NextSiblingAndChilds(sn.NextNode, NodeName);
                }
            }
            else
                return null;
        }


        /// <summary>
        /// Checks one run-formatting rule on a matched paragraph and returns true when it holds.
        /// sType picks the rule, and most rules read the direct runs numbered wtStart to wtEnd, so
        /// those indexes must be valid positions in the paragraph's direct w:r list. Rule types not
        /// listed here pass.
        /// </summary>
        private bool CheckWordFormat(ParaSourceData psd, String sType, String sValue)
        {
            bool iswrong = false;
            switch (sType.ToLower())
            {
                // space checks every direct run of the paragraph, not only the matched range: each
                // needs a w:spacing with a w:val, read in twentieths of a point, within 0.01 of
                // sValue points. Example: w:val 40 is 2 pt, so sValue 2 passes; a run without
                // w:spacing fails.
                case "space":
                    {
                        List<TORSALIONode> snr = psd.ParaNode.subnodes.FindAll(psd.ParaNode.ByName("w:r"));
                        for (int ii = 0; ii < snr.Count; ii++)
                        {
                            TORSALIONode spNd = snr[ii];

                            TORSALIONode Spacing = SearchNodeByName(spNd, "w:spacing");
                            if (Spacing == null)
                                return false;
                            TORSALIOAttribute Val = Spacing.attributes.Find(Spacing.ByAttrName("w:val"));
                            if (Val == null)
                                return false;
                            double num = 0;
                            double numin = 0;
                            double.TryParse(Val.value, out num);
                            double.TryParse(sValue, out numin);
                            if (Math.Abs(num / 20 - numin) > 0.01)
                                return false;

                        }
                    }
                    break;
                // font: the first run in range that has a w:t decides. sValue lists alternatives
                // separated by '|'; a run passes when all of its w:eastAsia, w:ascii and w:hAnsi
                // attributes equal one alternative, ignoring case. Example: eastAsia and ascii
                // both Arial pass Arial|Calibri, while Arial with Calibri passes neither. Runs
                // without w:t are skipped, and a range with none passes.
                case "font":
                    {
                        List<TORSALIONode> snr = psd.ParaNode.subnodes.FindAll(psd.ParaNode.ByName("w:r"));
                        for (int ii = psd.wtStart; ii <= psd.wtEnd; ii++)
                        {
                            TORSALIONode spNd = snr[ii];
                            TORSALIONode spTt = spNd.subnodes.Find(spNd.ByName("w:t"));
                            if (spTt != null)
                            {
                                TORSALIONode Prop = spNd.subnodes.Find(spNd.ByName("w:rPr"));
                                if (Prop != null)
                                {
                                    TORSALIONode RFonts = Prop.subnodes.Find(Prop.ByName("w:rFonts"));
                                    if (RFonts != null)
                                    {
                                        String[] fonts = sValue.Split('|');
                                        for (int jj = 0; jj < fonts.Length; jj++)
                                        {
                                            bool match = true;
                                            // isEffect stops an w:rFonts that has none of the
                                            // three attributes from counting as a match.
                                            bool isEffect = false;
                                            for (int kk = 0; kk < RFonts.attributes.Count; kk++)
                                            {
                                                switch (RFonts.attributes[kk].name.ToLower())
                                                {
                                                    case "w:eastasia":
                                                    case "w:ascii":
                                                    case "w:hansi":
                                                        isEffect = true;
                                                        if (RFonts.attributes[kk].value.ToLower() != ((String)fonts.GetValue(jj)).ToString().ToLower())
                                                        {
                                                            match = false;
                                                        }
                                                        break;
                                                }
                                            }
                                            if (match && isEffect)
                                            {
                                                return true;
                                            }
                                        }
                                        return false;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                }
                                else
                                {
                                    return false;
                                }


                            }

                        }
                    }
                    break;
                // fontsize: the first run in range with a w:t decides. w:sz holds half-points and
                // is halved with integer division, so 24 and 25 both give 12. A run with w:rPr but
                // no w:sz passes only when sValue is 12, and a run without w:rPr fails.
                case "fontsize":
                    {
                        List<TORSALIONode> snr = psd.ParaNode.subnodes.FindAll(psd.ParaNode.ByName("w:r"));
                        for (int ii = psd.wtStart; ii <= psd.wtEnd; ii++)
                        {
                            TORSALIONode spNd = snr[ii];
                            TORSALIONode spTt = spNd.subnodes.Find(spNd.ByName("w:t"));
                            if (spTt != null)
                            {
                                TORSALIONode Prop = spNd.subnodes.Find(spNd.ByName("w:rPr"));
                                if (Prop != null)
                                {
                                    TORSALIONode sznd = Prop.subnodes.Find((Prop.ByName("w:sz")));
                                    if (sznd != null)
                                    {
                                        String sizestr = sValue;
                                        bool match = true;
                                        for (int jj = 0; jj < sznd.attributes.Count; jj++)
                                        {
                                            switch (sznd.attributes[jj].name.ToLower())
                                            {
                                                case "w:val":
                                                    int valin = 0;
                                                    int valdochalf = 0;
                                                    int.TryParse(sznd.attributes[jj].value, out valdochalf);
                                                    int.TryParse(sValue, out valin);
                                                    if (valdochalf / 2 != valin)
                                                    {
                                                        match = false;
                                                    }
                                                    break;
                                            }
                                        }
                                        if (match)
                                        {
                                            return true;
                                        }
                                        return false;
                                    }
                                    else
                                    {
                                        int ssVal = 0;
                                        int.TryParse(sValue, out ssVal);
                                        if (ssVal == 12)
                                        {
                                            return true;
                                        }
                                        return false;

                                    }
                                }
                                else
                                {
                                    return false;
                                }


                            }

                        }

                        break;
                    }
                // fittext: the first run in range decides and must have w:rPr>w:fitText. Its w:val
                // is in twips, and /1440*2.54 converts it to centimetres, which must differ from
                // sValue by under 0.005. Example: 1134 twips is 2.00025 cm, so 2 passes.
                case "fittext":
                    {
                        List<TORSALIONode> snr = psd.ParaNode.subnodes.FindAll(psd.ParaNode.ByName("w:r"));
                        for (int ii = psd.wtStart; ii <= psd.wtEnd; ii++)
                        {
                            TORSALIONode fittxtN = SearchNodeByPath(snr[ii], "w:rPr>w:fitText");
                            if (fittxtN == null)
                                return false;
                            for (int jj = 0; jj < fittxtN.attributes.Count; jj++)
                            {
                                switch (fittxtN.attributes[jj].name.ToLower())
                                {
                                    case "w:val":
                                        double fit_twip = 0;
                                        double fit_cm = 0;
                                        double.TryParse(fittxtN.attributes[jj].value, out fit_twip);
                                        double.TryParse(sValue, out fit_cm);
                                        if (Math.Abs((fit_twip / 1440) * 2.54 - fit_cm) < 0.005)
                                        {
                                            return true;
                                        }
                                        return false;
                                }
                            }
                        }
                        break;
                    }
                // weight: every run in range needs a w:rPr satisfying each '&'-separated item. An
                // item is a name with an optional -option: bold, italic and strike need their
                // element present; underline needs a w:u whose w:val equals the option, or single
                // by default; color-FF0000 needs w:color val FF0000; a leading ! inverts the first
                // four. Example: bold&underline-double.
                case "weight":
                    {
                        List<TORSALIONode> snrs = psd.ParaNode.subnodes.FindAll(psd.ParaNode.ByName("w:r"));
                        for (int ii = psd.wtStart; ii < snrs.Count && ii <= psd.wtEnd; ii++)
                        {

                            TORSALIONode snr = snrs[ii].subnodes.Find(snrs[ii].ByName("w:rPr"));
                            if (snr != null)
                            {
                                String[] styleS = sValue.Split('&');
                                for (int jj = 0; jj < styleS.Length; jj++)
                                {
                                    String stlye = "";
                                    String option = "";
                                    if (styleS.GetValue(jj).ToString().Contains("-"))
                                    {
                                        // The option is everything after the first '-':
                                        // underline-dotDash gives the name underline and the
                                        // option dotDash.
                                        stlye = styleS.GetValue(jj).ToString().Substring(0, styleS.GetValue(jj).ToString().IndexOf("-"));
                                        option = styleS.GetValue(jj).ToString().Substring(styleS.GetValue(jj).ToString().IndexOf("-") + 1, styleS.GetValue(jj).ToString().Length - stlye.Length - 1);
                                    }
                                    else
                                    {
                                        stlye = styleS.GetValue(jj).ToString();
                                    }
                                    switch (stlye.ToLower())
                                    {
                                        case "italic":
                                            {

                                                TORSALIONode wi = snr.subnodes.Find(snr.ByName("w:i"));
                                                if (wi == null)
                                                    return false;
                                            }
                                            break;
                                        case "bold":
                                            {
                                                TORSALIONode wb = snr.subnodes.Find(snr.ByName("w:b"));
                                                if (wb == null)
                                                    return false;
                                            }
                                            break;
                                        case "strike":
                                            {
                                                TORSALIONode ws = snr.subnodes.Find(snr.ByName("w:strike"));
                                                if (ws == null)
                                                    return false;
                                            }
                                            break;
                                        case "underline":
                                            {
                                                TORSALIONode wu = snr.subnodes.Find(snr.ByName("w:u"));
                                                if (wu != null)
                                                {
                                                    if (option != "")
                                                    {
                                                        TORSALIOAttribute wuVal = wu.attributes.Find(wu.ByAttrName("w:val"));
                                                        if (option.ToLower() != wuVal.value.ToLower())
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        TORSALIOAttribute wuVal = wu.attributes.Find(wu.ByAttrName("w:val"));
                                                        if ("single" != wuVal.value.ToLower())
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                }
                                                else
                                                    return false;
                                            }
                                            break;
                                        case "!italic":
                                            {

                                                TORSALIONode wi = snr.subnodes.Find(snr.ByName("w:i"));
                                                if (wi != null)
                                                    return false;
                                            }
                                            break;
                                        case "!bold":
                                            {
                                                TORSALIONode wb = snr.subnodes.Find(snr.ByName("w:b"));
                                                if (wb != null)
                                                    return false;
                                            }
                                            break;
                                        case "!strike":
                                            {
                                                TORSALIONode ws = snr.subnodes.Find(snr.ByName("w:strike"));
                                                if (ws != null)
                                                    return false;
                                            }
                                            break;
                                        case "!underline":
                                            {
                                                TORSALIONode wu = snr.subnodes.Find(snr.ByName("w:u"));
                                                if (wu != null)
                                                {
                                                    if (option != "")
                                                    {
                                                        TORSALIOAttribute wuVal = wu.attributes.Find(wu.ByAttrName("w:val"));
                                                        if (option.ToLower() == wuVal.value.ToLower())
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        TORSALIOAttribute wuVal = wu.attributes.Find(wu.ByAttrName("w:val"));
                                                        if ("single" == wuVal.value.ToLower())
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        // color takes the colour from the option, so an item
                                        // written plain color has an empty option and passes only
                                        // when the w:val is empty.
                                        case "color":
                                            TORSALIONode wc = SearchNodeByName(snr, "w:color");
                                            if (wc == null)
                                                return false;
                                            TORSALIOAttribute wcVal = wc.attributes.Find(wc.ByAttrName("w:val"));
                                            if (wcVal == null || wcVal.value.ToLower() != option.ToLower())
                                                return false;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                return false;
                            }

                        }

                    }
                    return true;
                // style with type1 needs every direct run of the paragraph, not only the matched
                // range, to pass CheckType1; any other style value passes.
                case "style":
                    {
                        switch (sValue)
                        {
                            case "type1":
                                List<TORSALIONode> WRs = psd.ParaNode.subnodes.FindAll(psd.ParaNode.ByName("w:r"));
                                for (int ii = 0; ii < WRs.Count; ii++)
                                {
                                    if (!CheckType1(WRs[ii]))
                                        return false;
                                }
                                return true;
                        }
                    }
                    return true;
                // The hightlight rule needs each run in range to contain a w:highlight whose w:val
                // equals sValue, ignoring case.
                case "hightlight":
                    {
                        List<TORSALIONode> snr = psd.ParaNode.subnodes.FindAll(psd.ParaNode.ByName("w:r"));
                        for (int ii = psd.wtStart; ii <= psd.wtEnd; ii++)
                        {

                            TORSALIONode sp = SearchNodeByAttrVal(snr[ii], "w:highlight", "w:val", sValue);
                            if (sp == null)
                                return false;
                        }
                    }
                    break;
            }
            return !iswrong;
        }
        /// <summary>
        /// Overload for a single node, such as a style or a run, whose own w:rPr is read directly.
        /// It handles font, fontsize, fittext, weight (without color or ! items), style with type1
        /// and hightlight, using the same units and tolerances as the paragraph overload; other
        /// types pass.
        /// </summary>
        private bool CheckWordFormat(TORSALIONode snParagraphStyle, String sType, String sValue)
        {
            bool iswrong = false;
            switch (sType.ToLower())
            {
                case "font":
                    {
                        TORSALIONode Prop = snParagraphStyle.subnodes.Find(snParagraphStyle.ByName("w:rPr"));
                        if (Prop != null)
                        {
                            TORSALIONode RFonts = Prop.subnodes.Find(Prop.ByName("w:rFonts"));
                            if (RFonts != null)
                            {
                                String[] fonts = sValue.Split('|');
                                for (int jj = 0; jj < fonts.Length; jj++)
                                {
                                    bool match = true;
                                    bool isEffect = false;
                                    for (int kk = 0; kk < RFonts.attributes.Count; kk++)
                                    {
                                        switch (RFonts.attributes[kk].name.ToLower())
                                        {
                                            case "w:eastasia":
                                            case "w:ascii":
                                            case "w:hansi":
                                                isEffect = true;
                                                if (RFonts.attributes[kk].value.ToLower() != ((String)fonts.GetValue(jj)).ToString().ToLower())
                                                {
                                                    match = false;
                                                }
                                                break;
                                        }
                                    }
                                    if (match && isEffect)
                                    {
                                        return true;
                                    }
                                }
                                return false;
                            }
                            else
                            {
                                return false;
                            }

                        }
                        else
                        {
                            return false;
                        }
                    }
                // fontsize here reads the node's own w:rPr>w:sz: w:sz 28 gives 14, and a missing
                // w:sz passes only for 12, as in the paragraph overload.
                case "fontsize":
                    {
                        TORSALIONode Prop = snParagraphStyle.subnodes.Find(snParagraphStyle.ByName("w:rPr"));
                        if (Prop != null)
                        {
                            TORSALIONode sznd = Prop.subnodes.Find((Prop.ByName("w:sz")));
                            if (sznd != null)
                            {
                                String sizestr = sValue;
                                bool match = true;
                                for (int jj = 0; jj < sznd.attributes.Count; jj++)
                                {
                                    switch (sznd.attributes[jj].name.ToLower())
                                    {
                                        case "w:val":
                                            int valin = 0;
                                            int valdochalf = 0;
                                            int.TryParse(sznd.attributes[jj].value, out valdochalf);
                                            int.TryParse(sValue, out valin);
                                            if (valdochalf / 2 != valin)
                                            {
                                                match = false;
                                            }
                                            break;
                                    }
                                }
                                if (match)
                                {
                                    return true;
                                }
                                return false;
                            }
                            else
                            {
                                int ssVal = 0;
                                int.TryParse(sValue, out ssVal);
                                if (ssVal == 12)
                                {
                                    return true;
                                }
                                return false;

                            }
                        }
                        else
                        {
                            return false;
                        }


                    }
                case "fittext":
                    {
                        TORSALIONode fittxtN = SearchNodeByPath(snParagraphStyle, "w:rPr>w:fitText");
                        if (fittxtN == null)
                            return false;
                        for (int jj = 0; jj < fittxtN.attributes.Count; jj++)
                        {
                            switch (fittxtN.attributes[jj].name.ToLower())
                            {
                                case "w:val":
                                    {
                                    double fit_twip = 0;
                                        double fit_cm = 0;
                                        double.TryParse(fittxtN.attributes[jj].value, out fit_twip);
                                        double.TryParse(sValue, out fit_cm);
                                        if (Math.Abs(fit_twip / 1440 * 2.54 - fit_cm) < 0.005)
                                        {
                                            return true;
                                        }
                                        return false;
                                    }
                            }
                        }
                        break;
                    }
                case "weight":
                    {
                        TORSALIONode snr = snParagraphStyle.subnodes.Find(snParagraphStyle.ByName("w:rPr"));
                        if (snr != null)
                        {
                            String[] styleS = sValue.Split('&');
                            for (int jj = 0; jj < styleS.Length; jj++)
                            {
                                String stlye = "";
                                String option = "";
                                if (styleS.GetValue(jj).ToString().Contains("-"))
                                {
                                    stlye = styleS.GetValue(jj).ToString().Substring(0, styleS.GetValue(jj).ToString().IndexOf("-"));
                                    option = styleS.GetValue(jj).ToString().Substring(styleS.GetValue(jj).ToString().IndexOf("-") + 1, styleS.GetValue(jj).ToString().Length - stlye.Length - 1);
                                }
                                else
                                {
                                    stlye = styleS.GetValue(jj).ToString();
                                }
                                switch (stlye.ToLower())
                                {
                                    case "italic":
                                        {

                                            TORSALIONode wi = snr.subnodes.Find(snr.ByName("w:i"));
                                            if (wi == null)
                                                return false;
                                        }
                                        break;
                                    case "bold":
                                        {
                                            TORSALIONode wb = snr.subnodes.Find(snr.ByName("w:b"));
                                            if (wb == null)
                                                return false;
                                        }
                                        break;
                                    case "strike":
                                        {
                                            TORSALIONode ws = snr.subnodes.Find(snr.ByName("w:strike"));
                                            if (ws == null)
                                                return false;
                                        }
                                        break;
                                    case "underline":
                                        {
                                            TORSALIONode wu = snr.subnodes.Find(snr.ByName("w:u"));
                                            if (wu != null)
                                            {
                                                if (option != "")
                                                {
                                                    TORSALIOAttribute wuVal = wu.attributes.Find(wu.ByAttrName("w:val"));
                                                    if (option.ToLower() != wuVal.value.ToLower())
                                                    {
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    TORSALIOAttribute wuVal = wu.attributes.Find(wu.ByAttrName("w:val"));
                                                    if ("single" != wuVal.value.ToLower())
                                                    {
                                                        return false;
                                                    }
                                                }
                                            }
                                            else
                                                return false;
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }

                    }
                    return true;

                case "style":
                    {
                        switch (sValue)
                        {
                            case "type1":
                                {
                                    if (!CheckType1(snParagraphStyle))
                                        return false;
                                    return true;
                                }
                        }
                    }
                    return true;
                case "hightlight":
                    {
                        TORSALIONode sp = SearchNodeByAttrVal(snParagraphStyle, "w:highlight", "w:val", sValue);
                        if (sp == null)
                            return false;
                    }
                    break;

            }
            return !iswrong;
        }

        /// <summary>
        /// Passes when the control's w:sdtContent holds a paragraph whose whole text equals Title,
        /// ignoring case and spaces.
        /// </summary>
        private bool CheckTOCTitle(TORSALIONode snTOC, String Title)
        {
            TORSALIONode snContent = SearchNodeByName(snTOC, "w:sdtContent");
            if (snContent == null)
                return false;
            ParaSourceData psd = SearchParagraph(snContent, Title, false);
            if (psd == null)
                return false;
            return true;
        }
        /// <summary>
        /// Entries from index 1 of ContentFuncParts must appear in order as the first w:t of
        /// hyperlinks in the table of contents' direct paragraphs, compared case-sensitively; entry
        /// 0 is not compared, and other entries may sit between them. Example: toc, Intro, Methods
        /// passes when the Intro link comes before the Methods link.
        /// </summary>
        private bool CheckTOCContent(TORSALIONode snTOC, String[] ContentFuncParts)
        {
            TORSALIONode snContent = SearchNodeByName(snTOC, "w:sdtContent");
            if (snContent == null)
                return false;
            int iPart = 1;
            List<TORSALIONode> lsP = snContent.subnodes.FindAll(snContent.ByName("w:p"));
            for (int ii = 0; ii < lsP.Count; ii++)
            {
                TORSALIONode snHyperlink = SearchNodeByName(lsP[ii], "w:hyperlink");
                if (snHyperlink != null)
                {
                    TORSALIONode wt = SearchNodeByName(snHyperlink, "w:t");
                    if (wt != null && iPart < ContentFuncParts.Length && wt.value == ContentFuncParts.GetValue(iPart).ToString())
                    {
                        iPart++;
                    }
                }
            }
            if (iPart == ContentFuncParts.Length)
                return true;
            return false;
        }

        /// <summary>
        /// Checks one setting of a section properties node; a null node fails. CheckClause is split
        /// at colons into Type and Value, and CheckCategory picks the rule. Unknown categories, and
        /// unknown types within a category, pass.
        /// </summary>
        private bool CheckPageSetting(TORSALIONode snPage, String CheckCategory, String CheckClause)
        {
            if (snPage == null)
                return false;
            String[] sClauses = CheckClause.Split(new Char[] { ':' });
            String Type = "";
            String Value = "";
            if (sClauses.Length > 1)
            {
                Type = sClauses.GetValue(0).ToString();
                Value = sClauses.GetValue(1).ToString();
            }
            else
            {
                Type = sClauses.GetValue(0).ToString();
            }

            switch (CheckCategory.ToLower())
            {
                case "startpagenum":
                    TORSALIONode pgNumType = SearchNodeByName(snPage, "w:pgNumType");
                    if (pgNumType == null)
                        return false;
                    TORSALIOAttribute pNTs = pgNumType.attributes.Find(pgNumType.ByAttrName("w:start"));
                    if (pNTs == null)
                        return false;
                    // startpagenum compares w:start with the whole CheckClause rather than Value:
                    // the clause 3 passes when w:start is 3.
                    if (pNTs.value.Trim() != CheckClause)
                        return false;
                    break;
                // footerstyle follows the section's first w:footerReference through
                // word\_rels\document.xml.rels to its footer part. The tradition type then needs
                // the footer's first table to have exactly 2 rows of 3 cells, single bottom
                // borders in the fixed colour on cells 1 and 3 of the first row, and a field code
                // containing PAGE in the middle cell.
                case "footerstyle":
                    TORSALIONode FooterReference = SearchNodeByName(snPage, "w:footerReference");
                    if (FooterReference != null)
                    {
                        TORSALIOAttribute FooterType = FooterReference.attributes.Find(FooterReference.ByAttrName("r:id"));
                        String pFooter = DecompressedRoot + "word\\_rels\\document.xml.rels";
                        if (File.Exists(pFooter))
                        {
                            string documentXML = File.ReadAllText(pFooter);
                            XmlReader hrdr = XmlReader.Create(new StringReader(documentXML));
                            TORSALIONode headerNode = new TORSALIONode();
                            headerNode.AddNode("Relationships", hrdr, 0);
                            // The relationship is found by Id ignoring case, and its Target,
                            // relative to word, must resolve inside DecompressedRoot to be read.
                            TORSALIONode searRelation = SearchNodeByAttrVal(headerNode, "Relationship", "Id", FooterType.value);
                            TORSALIOAttribute target = searRelation.attributes.Find(searRelation.ByAttrName("Target"));
                            String ImgPath = GetPathInsideRoot(DecompressedRoot + "word\\" + target.value);
                            if (ImgPath != null && File.Exists(ImgPath))
                            {
                                string imgXML = File.ReadAllText(ImgPath);
                                XmlReader imgrdr = XmlReader.Create(new StringReader(imgXML));
                                TORSALIONode imgNode = new TORSALIONode();
                                imgNode.AddNode("w:ftr", imgrdr, 0);
                                switch (Type.ToLower())
                                {
                                    case "tradition":
                                        TORSALIONode tblNode = SearchNodeByName(imgNode, "w:tbl");
                                        if (tblNode == null)
                                            return false;
                                        List<TORSALIONode> trnodes = tblNode.subnodes.FindAll(tblNode.ByName("w:tr"));
                                        // Exactly two rows of exactly three cells are required;
                                        // the border and field checks after this read only the
                                        // first row.
                                        if (trnodes.Count != 2)
                                            return false;
                                        for (int ii = 0; ii < trnodes.Count; ii++)
                                        {
                                            if (trnodes[ii].subnodes.FindAll(trnodes[ii].ByName("w:tc")).Count != 3)
                                                return false;
                                        }

                                        List<TORSALIONode> tcnodes = trnodes[0].subnodes.FindAll(trnodes[0].ByName("w:tc"));
                                        if (SearchNodeByAttrVal(tcnodes[0], "w:bottom", "w:val", "single") == null)
                                            return false;
                                        if (SearchNodeByAttrVal(tcnodes[0], "w:bottom", "w:color", "4F81BD") == null)
                                            return false;
                                        if (SearchNodeByAttrVal(tcnodes[2], "w:bottom", "w:val", "single") == null)
                                            return false;
                                        if (SearchNodeByAttrVal(tcnodes[2], "w:bottom", "w:color", "4F81BD") == null)
                                            return false;

                                        TORSALIONode tfld = SearchNodeByName(tcnodes[1], "w:instrText");
                                        if (tfld == null)
                                            return false;
                                        if (!tfld.value.Contains("PAGE"))
                                            return false;
                                        break;
                                }
                            }
                            else
                            {
                                return false;
                            }

                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case "column":
                    switch (Type.ToLower())
                    {
                        // count compares w:num with Value as integers; text that does not parse on
                        // either side is read as 0.
                        case "count":
                            TORSALIONode cols = SearchNodeByName(snPage, "w:cols");
                            if (cols == null)
                                return false;
                            TORSALIOAttribute num = cols.attributes.Find(cols.ByAttrName("w:num"));
                            if (num == null)
                                return false;
                            int cc = 0;
                            int.TryParse(num.value, out cc);
                            int cr = 0;
                            int.TryParse(Value, out cr);
                            if (cc != cr)
                                return false;
                            break;
                        case "space":
                            TORSALIONode cols1 = SearchNodeByName(snPage, "w:cols");
                            if (cols1 == null)
                                return false;
                            TORSALIOAttribute Space = cols1.attributes.Find(cols1.ByAttrName("w:space"));
                            if (Space == null)
                                return false;

                            // Without a cm suffix Value is compared with w:space/240 using integer
                            // division, so 720 gives 3. With the suffix, w:space is converted at
                            // 567 twips per centimetre within 0.01: 720 gives 1.2698, so 1.27cm
                            // passes.
                            if (!Value.ToLower().Contains("cm"))
                            {
                                int sp = 0;
                                int.TryParse(Space.value, out sp);
                                int spval = 0;
                                int.TryParse(Value, out spval);
                                if (sp / 240 != spval)
                                    return false;
                            }
                            else
                            {
                                double sp = 0;
                                double.TryParse(Space.value, out sp);
                                double spval = 0;
                                double.TryParse(Value.ToLower().Replace("cm", ""), out spval);
                                if (Math.Abs(sp / 567 - spval) > 0.01)
                                    return false;
                            }

                            break;
                        case "splitline":
                            TORSALIONode cols3 = SearchNodeByName(snPage, "w:cols");
                            if (cols3 == null)
                                return false;
                            TORSALIOAttribute sep = cols3.attributes.Find(cols3.ByAttrName("w:sep"));
                            if (sep == null)
                                return false;
                            // splitline: a w:sep of 1 requires Value yes; any other w:sep requires
                            // Value not to be yes. A missing w:sep fails even when Value is no.
                            if (sep.value.ToLower() == "1")
                            {
                                if (Value.ToLower() != "yes")
                                    return false;
                            }
                            else
                            {
                                if (Value.ToLower() == "yes")
                                    return false;
                            }
                            break;
                    }
                    break;
                case "border":
                    // Side borders take Value as key=value, e.g. top with style=single,
                    // color=FF0000, space=24 or size=4; the w:top, w:left, w:right or w:bottom
                    // used is the first one found anywhere under the section node. Type must be
                    // lower-case to reach the element lookup, and Value must contain '=' for the
                    // split.
                    bool inverderCloaus = false;
                    if (Type.ToLower() == "top" || Type.ToLower() == "left" || Type.ToLower() == "right" || Type.ToLower() == "bottom")
                        inverderCloaus = true;
                    else
                        inverderCloaus = false;
                    if (inverderCloaus)
                    {
                        TORSALIONode iBord = null;
                        String[] EqualPair = Value.Split('=');
                        String cmd = EqualPair.GetValue(0).ToString();
                        String vl = EqualPair.GetValue(1).ToString();
                        switch (Type)
                        {
                            case "top":
                                iBord = SearchNodeByName(snPage, "w:top");
                                break;
                            case "left":
                                iBord = SearchNodeByName(snPage, "w:left");
                                break;
                            case "right":
                                iBord = SearchNodeByName(snPage, "w:right");
                                break;
                            case "bottom":
                                iBord = SearchNodeByName(snPage, "w:bottom");
                                break;
                        }
                        if (iBord == null)
                            return false;
                        switch (cmd.ToLower())
                        {
                            case "style":
                                TORSALIOAttribute stl = iBord.attributes.Find(iBord.ByAttrName("w:val"));
                                if (stl == null)
                                    return false;
                                if (stl.value.ToLower() != vl.ToLower())
                                    return false;
                                break;
                            case "color":
                                TORSALIOAttribute clr = iBord.attributes.Find(iBord.ByAttrName("w:color"));
                                if (clr == null)
                                    return false;
                                if (clr.value.ToLower() != vl.ToLower())
                                    return false;
                                break;
                            case "space":
                                TORSALIOAttribute spc = iBord.attributes.Find(iBord.ByAttrName("w:space"));
                                if (spc == null)
                                    return false;
                                // space and size compare integers as stored in w:space and w:sz,
                                // so size=4 matches a w:sz of 4.
                                int pts = 0;
                                int.TryParse(vl, out pts);
                                int pt = 0;
                                int.TryParse(spc.value, out pt);
                                if (pt != pts)
                                    return false;
                                break;
                            case "size":
                                TORSALIOAttribute sz = iBord.attributes.Find(iBord.ByAttrName("w:sz"));
                                if (sz == null)
                                    return false;
                                int sizes = 0;
                                int.TryParse(vl, out sizes);
                                int size = 0;
                                int.TryParse(sz.value, out size);
                                if (size != sizes)
                                    return false;
                                break;
                        }
                    }
                    else
                    {
                        switch (Type.ToLower())
                        {
                            // offsetfrom passes for page when some w:pgBorders has w:offsetFrom
                            // page, and for text when none has; any other Value fails.
                            case "offsetfrom":
                                TORSALIONode pgBorders = SearchNodeByAttrVal(snPage, "w:pgBorders", "w:offsetFrom", "page");
                                if (pgBorders == null)
                                {
                                    if (Value.ToLower() != "text")
                                        return false;
                                }
                                else
                                {
                                    if (Value.ToLower() != "page")
                                        return false;
                                }
                                break;
                        }
                    }
                    break;
            }


            return true;
        }



        /// <summary>
        /// FieldParam has the form type:index, e.g. combo:0 for the first combo-box control in the
        /// body. Without exactly one colon no fields are collected, and CheckField, seeing the same
        /// shape, passes without reading them.
        /// </summary>
        private bool CheckDocumentField(String FieldParam, String FunctionParam)
        {
            List<TORSALIONode> lsCookie = null;
            String[] FunctionParts = FieldParam.Split(':');

            if (FunctionParts.Length == 2)
            {
                int iIndex = 0;
                int.TryParse(((String)FunctionParts.GetValue(1)).ToString(), out iIndex);
                lsCookie = SearchFields(RootNode, ((String)FunctionParts.GetValue(0)).ToString());
            }
            return CheckField(lsCookie, FieldParam, FunctionParam);

        }

        /// <summary>
        /// Header version of CheckDocumentField: the same type:index selects among content controls
        /// collected from all header parts.
        /// </summary>
        private bool CheckHeaderField(String FieldParam, String FunctionParam)
        {
            List<TORSALIONode> lsCookie = null;
            String[] FunctionParts = FieldParam.Split(':');

            if (FunctionParts.Length == 2)
            {
                int iIndex = 0;
                int.TryParse(((String)FunctionParts.GetValue(1)).ToString(), out iIndex);
                lsCookie = SearchHeaderFields(RootNode, ((String)FunctionParts.GetValue(0)).ToString());
            }
            return CheckField(lsCookie, FieldParam, FunctionParam);

        }
        /// <summary>
        /// Applies FunctionParam to the field at the zero-based index taken from FieldParam; an
        /// index past the list fails. FunctionParam must be attribute(...) with items tag:x, lock:x
        /// or alias:x, each compared with the control's first w:tag, w:lock or w:alias w:val
        /// ignoring case. Other function names and items pass. Example:
        /// attribute(tag:name,lock:sdtLocked).
        /// </summary>
        private bool CheckField(List<TORSALIONode> Fields, String FieldParam, String FunctionParam)
        {
            String[] FunctionParts = FieldParam.Split(':');

            if (FunctionParts.Length == 2)
            {
                int iIndex = 0;
                int.TryParse(((String)FunctionParts.GetValue(1)).ToString(), out iIndex);
                if (Fields.Count > iIndex)
                {
                    TORSALIONode cookie = Fields[iIndex];
                    String[] FuncParts = FunctionSpliter(FunctionParam);
                    for (int ii = 1; ii < FuncParts.Length; ii++)
                    {
                        switch (((String)FuncParts.GetValue(0)).ToString().ToLower())
                        {
                            case "attribute":
                                String[] AttrS = ((String)FuncParts.GetValue(ii)).ToString().Split(':');
                                switch (((String)AttrS.GetValue(0)).ToString().ToLower())
                                {
                                    case "tag":
                                        TORSALIONode Tag = SearchNodeByName(cookie, "w:tag");
                                        if (Tag == null)
                                            return false;
                                        TORSALIOAttribute TagVal = Tag.attributes.Find(Tag.ByAttrName("w:val"));
                                        if (TagVal == null)
                                            return false;
                                        if (TagVal.value.ToLower() != ((String)AttrS.GetValue(1)).ToString().ToLower())
                                            return false;
                                        break;
                                    case "lock":
                                        TORSALIONode Lock = SearchNodeByName(cookie, "w:lock");
                                        if (Lock == null)
                                            return false;
                                        TORSALIOAttribute LockVal = Lock.attributes.Find(Lock.ByAttrName("w:val"));
                                        if (LockVal == null)
                                            return false;
                                        if (LockVal.value.ToLower() != ((String)AttrS.GetValue(1)).ToString().ToLower())
                                            return false;
                                        break;
                                    case "alias":
                                        TORSALIONode alias = SearchNodeByName(cookie, "w:alias");
                                        if (alias == null)
                                            return false;
                                        TORSALIOAttribute aliasVal = alias.attributes.Find(alias.ByAttrName("w:val"));
                                        if (aliasVal == null)
                                            return false;
                                        if (aliasVal.value.ToLower() != ((String)AttrS.GetValue(1)).ToString().ToLower())
                                            return false;
                                        break;
                                }
                                break;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tests a run against one fixed set of w14 text effects: a shadow, an outline and a
        /// three-stop gradient fill, each value compared as an exact string. Every listed part must
        /// be present with the listed values; attributes not listed are not examined.
        /// </summary>
        private bool CheckType1(TORSALIONode wr)
        {
            bool valid = true;

            String Path = "w:rPr>w14:shadow";
            List<String> attrState = new List<string>();
            attrState.Clear();
            attrState.Add("w14:blurRad=69850");
            attrState.Add("w14:dist=43180");
            attrState.Add("w14:dir=5400000");
            attrState.Add("w14:sx=0");
            attrState.Add("w14:sy=0");
            attrState.Add("w14:kx=0");
            attrState.Add("w14:ky=0");
            attrState.Add("w14:algn=none");
            
            // Each list entry is name=value text checked by CheckAttributes on the node at Path;
            // the empty lists used below require only that the node exists.
            if (!CheckAttributes(wr, Path, attrState.ToArray()))
            {
                return false;
            }

            Path = "w:rPr>w14:shadow>w14:srgbClr";
            attrState.Clear();
            attrState.Add("w14:val=000000");
            if (!CheckAttributes(wr, Path, attrState.ToArray()))
            {
                return false;
            }

            Path = "w:rPr>w14:shadow>w14:srgbClr>w14:alpha";
            attrState.Clear();
            attrState.Add("w14:val=35000");
            if (!CheckAttributes(wr, Path, attrState.ToArray()))
            {
                return false;
            }

            Path = "w:rPr>w14:textOutline";
            attrState.Clear();
            attrState.Add("w14:w=952");
            attrState.Add("w14:cap=flat");
            attrState.Add("w14:cmpd=sng");
            attrState.Add("w14:algn=ctr");

            if (!CheckAttributes(wr, Path, attrState.ToArray()))
            {
                return false;
            }

            Path = "w:rPr>w14:textOutline>w14:noFill";
            attrState.Clear();

            if (!CheckAttributes(wr, Path, attrState.ToArray()))
            {
                return false;
            }

            Path = "w:rPr>w14:textOutline>w14:prstDash";
            attrState.Clear();
            attrState.Add("w14:val=solid");

            if (!CheckAttributes(wr, Path, attrState.ToArray()))
            {
                return false;
            }

            Path = "w:rPr>w14:textOutline>w14:round";
            attrState.Clear();

            if (!CheckAttributes(wr, Path, attrState.ToArray()))
            {
                return false;
            }

            Path = "w:rPr>w14:textFill>w14:gradFill>w14:gsLst";
            TORSALIONode snGsLst = SearchNodeByPath(wr, Path);
            if (snGsLst == null)
                return false;
            List<TORSALIONode> gss = snGsLst.subnodes.FindAll(snGsLst.ByName("w14:gs"));
            // The gradient needs at least three w14:gs stops, checked by position 0 to 2; later
            // stops are not examined.
            if (!SearchNodeAttribute(gss[0], "w14:schemeClr", "w14:val", "accent6"))
                return false;
            if (!SearchNodeAttribute(gss[0], "w14:schemeClr>w14:shade", "w14:val", "20000"))
                return false;
            if (!SearchNodeAttribute(gss[0], "w14:schemeClr>w14:satMod", "w14:val", "200000"))
                return false;
            if (!SearchNodeAttribute(gss[1], "w14:schemeClr", "w14:val", "accent6"))
                return false;
            if (!SearchNodeAttribute(gss[1], "w14:schemeClr>w14:tint", "w14:val", "90000"))
                return false;
            if (!SearchNodeAttribute(gss[1], "w14:schemeClr>w14:shade", "w14:val", "89000"))
                return false;
            if (!SearchNodeAttribute(gss[1], "w14:schemeClr>w14:satMod", "w14:val", "220000"))
                return false;
            if (!SearchNodeAttribute(gss[2], "w14:schemeClr", "w14:val", "accent6"))
                return false;
            if (!SearchNodeAttribute(gss[2], "w14:schemeClr>w14:tint", "w14:val", "12000"))
                return false;
            if (!SearchNodeAttribute(gss[2], "w14:schemeClr>w14:satMod", "w14:val", "255000"))
                return false;

            Path = "w:rPr>w14:textFill>w14:gradFill";
            TORSALIONode gradFill = SearchNodeByPath(wr, Path);
            if (gradFill == null)
                return false;
            // The gradient's w14:lin angle and scaled flag are compared as exact strings.
            if (!SearchNodeAttribute(gradFill, "w14:lin", "w14:ang", "5400000"))
                return false;
            if (!SearchNodeAttribute(gradFill, "w14:lin", "w14:scaled", "0"))
                return false;

            return valid;
        }


        /// <summary>
        /// Compares the width or height of the Page-th, zero-based, direct w:sectPr of RootNode
        /// with a size in centimetres, e.g. width:21. Twips are divided by 567 and both sides
        /// rounded to two decimals: w:w 11906 gives 20.998, rounded 21.00, so 21 passes. A clause
        /// without a colon passes.
        /// </summary>
        private bool CheckPageSize(int Page, String sTypeAndValue)
        {
            String type = "";
            String pVal = "";
            if (sTypeAndValue.Contains(":"))
            {
                String[] typeAndVal = sTypeAndValue.Split(':');
                type = ((String)typeAndVal.GetValue(0)).ToString();
                pVal = ((String)typeAndVal.GetValue(1)).ToString();
            }
            else
            {
                return true;
            }
            List<TORSALIONode> lsPage = RootNode.subnodes.FindAll(RootNode.ByName("w:sectPr"));
            if (lsPage.Count <= Page)
                return false;
            TORSALIONode snPageSzie = lsPage[Page].subnodes.Find(lsPage[Page].ByName("w:pgSz"));
            if (snPageSzie == null)
            {
                return false;
            }
            else
            {
                // For a type other than width or height, Attr keeps this initial value, whose text
                // does not parse as a number, so the size is read as 0.
                TORSALIOAttribute Attr = new TORSALIOAttribute("NULL", "NULL");
                switch (type.ToLower())
                {
                    case "width":
                        Attr = snPageSzie.attributes.Find(snPageSzie.ByAttrName("w:w"));
                        break;
                    case "height":
                        Attr = snPageSzie.attributes.Find(snPageSzie.ByAttrName("w:h"));
                        break;
                }
                if (Attr == null)
                {
                    return false;
                }
                else
                {
                    double sizeinTwip = 0;
                    double sizeincm = 0;
                    double.TryParse(Attr.value, out sizeinTwip);
                    double.TryParse(pVal, out sizeincm);
                    if (Math.Round(sizeinTwip / 567, 2) == Math.Round(sizeincm, 2))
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

        /// <summary>
        /// Finds the drawing whose picture matches MD5Checksum, failing when none does, then
        /// applies sTypeAndValue: hidden(x) compares wp:docPr's hidden attribute with x
        /// lower-cased, while style(...) and size(...) run IsObjectWrong on each argument until one
        /// reports wrong. Other function names pass.
        /// </summary>
        private bool CheckImage(String MD5Checksum, String sTypeAndValue)
        {
            TORSALIONode snImg = SearchImageByMD5(MD5Checksum);
            if (snImg == null)
                return false;
            String[] funcV = FunctionSpliter(sTypeAndValue);
            switch (((String)funcV.GetValue(0)).ToString().ToLower())
            {
                case "hidden":
                    TORSALIONode snDoc = SearchNodeByName(snImg, "wp:docPr");
                    if (snDoc == null)
                        return false;
                    TORSALIOAttribute attr = snDoc.attributes.Find(snDoc.ByAttrName("hidden"));
                    if (attr == null)
                        return false;
                    // The stored attribute is compared case-sensitively with the lower-cased
                    // argument.
                    if (attr.value != ((String)funcV.GetValue(1)).ToString().ToLower())
                    {
                        return false;
                    }
                    break;
                case "style":
                    bool iswrongStyle = false;
                    for (int ii = 1; ii < funcV.Length && !iswrongStyle; ii++)
                    {
                        // The loop stops at the first failing argument, and the check passes only
                        // when none reports wrong.
                        iswrongStyle = IsObjectWrong(snImg, ((String)funcV.GetValue(ii)).ToString().ToLower());
                    }
                    return !iswrongStyle;
                case "size":
                    bool iswrongSize = false;
                    for (int ii = 1; ii < funcV.Length && !iswrongSize; ii++)
                    {
                        iswrongSize = IsObjectWrong(snImg, ((String)funcV.GetValue(ii)).ToString().ToLower());
                    }
                    return !iswrongSize;

            }



            return true;

        }



        /// <summary>
        /// Counts elements with the mapped tag anywhere under RootNode, ignoring case, and compares
        /// with the given number: textbox:2 needs exactly two wps:txbx. A clause without a colon
        /// passes, and an unparsable count reads as 0.
        /// </summary>
        private bool CheckObjectCount(String CheckClause)
        {
            String[] CheckCommand = CheckClause.Split(':');
            if (CheckCommand.Length < 2)
                return true;
            String res = ((String)CheckCommand.GetValue(0)).ToString().ToLower();
            String pam = ((String)CheckCommand.GetValue(1)).ToString().ToLower();
            String stag = "";

            int tgc = 0;
            int.TryParse(pam, out tgc);
            switch (res)
            {
                case "textbox":
                    stag = "wps:txbx";
                    break;
            }

            int acount = 0;
            for (int ii = 0; ii < RootNode.subnodes.Count; ii++)
            {
                acount += getTagCountR(RootNode.subnodes[ii], stag);
            }
            if (tgc != acount)
                return false;

            return true;
        }

        /// <summary>
        /// Counts sn itself and all its descendants whose name equals tagname ignoring case,
        /// recursing through every child.
        /// </summary>
        private int getTagCountR(TORSALIONode sn, String tagname)
        {
            int acount = 0;
            if (sn.name.ToLower() == tagname.ToLower())
            {
                acount++;
            }
            if (sn.subnodes.Count > 0)
            {
                for (int ii = 0; ii < sn.subnodes.Count; ii++)
                {
                    acount += getTagCountR(sn.subnodes[ii], tagname);
                }

            }
            return acount;
        }
        /// <summary>
        /// SearchClause is type:value for SearchObject, such as textboxid:3 or linkedtxbxid:1.
        /// CheckClause avaiable needs a wrapper found and notavaiable needs none. A SearchClause
        /// without a colon, or any other CheckClause, passes.
        /// </summary>
        private bool CheckObject(String SearchClause, String CheckClause)
        {
            String[] sCommand = SearchClause.Split(':');
            if (sCommand.Length < 2)
                return true;
            TORSALIONode lnTxb = SearchObject(RootNode, ((String)sCommand.GetValue(0)).ToString(), ((String)sCommand.GetValue(1)).ToString());
            switch (CheckClause.ToLower())
            {
                case "avaiable":
                    if (lnTxb == null)
                        return false;
                    break;
                case "notavaiable":
                    if (lnTxb != null)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Tests the bibliography sources gathered by SearchCustomXml. title, firstname, lastname,
        /// year and tag pass when any source's first b:Title, b:First, b:Last, b:Year or b:Tag
        /// equals Value ignoring case, and fail otherwise; unknown types pass.
        /// </summary>
        private bool CheckSource(TORSALIONode snSources, String CheckClause)
        {
            String[] sClauses = CheckClause.Split(new Char[] { ':' });
            String Type = "";
            String Value = "";
            if (sClauses.Length > 1)
            {
                Type = sClauses.GetValue(0).ToString();
                Value = sClauses.GetValue(1).ToString();
            }
            else
            {
                Type = sClauses.GetValue(0).ToString();
            }
            switch (Type.ToLower())
            {
                case "title":
                    for (int ii = 0; ii < snSources.subnodes.Count; ii++)
                    {
                        TORSALIONode snTitle = SearchNodeByName(snSources.subnodes[ii], "b:Title");
                        if (snTitle != null)
                        {
                            if (snTitle.value.ToLower() == Value.ToLower())
                                return true;
                        }

                    }
                    return false;
                case "firstname":
                    for (int ii = 0; ii < snSources.subnodes.Count; ii++)
                    {
                        TORSALIONode snFirstName = SearchNodeByName(snSources.subnodes[ii], "b:First");
                        if (snFirstName != null)
                        {
                            if (snFirstName.value.ToLower() == Value.ToLower())
                                return true;
                        }
                    }
                    return false;
                case "lastname":
                    for (int ii = 0; ii < snSources.subnodes.Count; ii++)
                    {
                        TORSALIONode snLastName = SearchNodeByName(snSources.subnodes[ii], "b:Last");
                        if (snLastName != null)
                        {
                            if (snLastName.value.ToLower() == Value.ToLower())
                                return true;
                        }
                    }
                    return false;
                case "year":
                    for (int ii = 0; ii < snSources.subnodes.Count; ii++)
                    {
                        TORSALIONode snYear = SearchNodeByName(snSources.subnodes[ii], "b:Year");
                        if (snYear != null)
                        {
                            if (snYear.value.ToLower() == Value.ToLower())
                                return true;
                        }
                    }
                    return false;
                case "tag":
                    for (int ii = 0; ii < snSources.subnodes.Count; ii++)
                    {
                        TORSALIONode snTag = SearchNodeByName(snSources.subnodes[ii], "b:Tag");
                        if (snTag != null)
                        {
                            if (snTag.value.ToLower() == Value.ToLower())
                                return true;
                        }
                    }
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks numbering or outline level of paragraph wp. numbering:img(n) needs a w:numId with
        /// w:val n anywhere in the paragraph; numbering:level(lvl,check) goes through
        /// CheckNumLevel. outlinelevel:N is one-based, so outlinelevel:1 needs w:outlineLvl w:val
        /// 0; a non-numeric N passes.
        /// </summary>
        private bool CheckStyle(TORSALIONode wp, String CheckClause)
        {
            String type = "";
            String value = "";
            String[] sType = CheckClause.Split(new Char[] { ':' });
            if (sType.Length > 1)
            {
                type = ((String)sType.GetValue(0));
                value = ((String)sType.GetValue(1));
            }
            else
            {
                type = CheckClause;
            }
            switch (type.ToLower())
            {
                case "numbering":
                    String[] nPam = FunctionSpliter(value);
                    switch (((String)nPam.GetValue(0)).ToString().ToLower())
                    {
                        case "img":
                            TORSALIONode numId = SearchNodeByAttrVal(wp, "w:numId", "w:val", ((String)(nPam.GetValue(1))).ToString().ToLower());
                            if (numId == null)
                                return false;
                            break;
                        case "level":
                            if (!CheckNumLevel(wp, ((String)(nPam.GetValue(1))).ToString(), ((String)(nPam.GetValue(2))).ToString()))
                                return false;
                            break;
                    }
                    break;
                case "outlinelevel":
                    int lvl = 0;
                    if (int.TryParse(value, out lvl))
                    {
                        lvl--;
                    }
                    else
                    {
                        return true;
                    }
                    TORSALIONode ol = SearchNodeByAttrVal(wp, "w:outlineLvl", "w:val", lvl.ToString());
                    if (ol == null)
                        return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Document-level style presence: avaiable(name:Heading 1) needs a style named Heading 1 in
        /// styles.xml, and notavaiable(...) needs none. Inside the parentheses the text before the
        /// colon is not read; the part after it is the name. Other function names pass.
        /// </summary>
        private bool CheckStyle(String CheckClause)
        {
            String[] sType = FunctionSpliter(CheckClause);
            switch (sType.GetValue(0).ToString().ToLower())
            {
                case "notavaiable":
                case "avaiable":
                    String type = "";
                    String value = "";
                    String[] typeValue = ((String)sType.GetValue(1)).ToString().Split(new Char[] { ':' });
                    value = ((String)typeValue.GetValue(1)).ToString();
                    int err = sType.GetValue(0).ToString().ToLower() == "avaiable" ? 1 : 0;
                    return CheckStyleAvaiable(value, err != 0);
            }
            return true;
        }

        /// <summary>
        /// Checks that filename exists in the current user's Documents folder for mydocuments or
        /// Pictures folder for mypictures; any other location passes.
        /// </summary>
        private bool CheckFile(String location, String filename)
        {
            switch (location.ToLower())
            {
                case "mydocuments":
                    String path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                    if (!File.Exists(path))
                    {
                        return false;
                    }
                    break;
                case "mypictures":
                    String picpath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\" + filename;
                    if (!File.Exists(picpath))
                    {
                        return false;
                    }

                    break;
            }
            return true;
        }

        /// <summary>
        /// Resolves a paragraph's numbering through its style: w:pPr&gt;w:pStyle gives the style
        /// id, styles.xml that style's first w:numId, numbering.xml the matching w:num and its
        /// w:abstractNumId, then the w:lvl whose w:ilvl is LevelNum. CheckClause is lvltext=X or
        /// lvljc=X; other keys pass once the level exists. Numbering set directly on the paragraph
        /// is not consulted.
        /// </summary>
        private bool CheckNumLevel(TORSALIONode wp, String LevelNum, String CheckClause)
        {
            TORSALIONode snParPr = wp.subnodes.Find(wp.ByName("w:pPr"));
            if (snParPr == null)
                return false;
            TORSALIONode snStyle = snParPr.subnodes.Find(snParPr.ByName("w:pStyle"));
            if (snStyle == null)
                return false;
            TORSALIOAttribute styleId = snStyle.attributes.Find(snStyle.ByAttrName("w:val"));
            if (styleId == null)
                return false;

            TORSALIONode snStyles = getNode(DecompressedRoot + "\\word\\styles.xml", "w:styles");
            if (snStyles == null)
                return false;
            if (snStyles.name == "")
                return false;

            TORSALIONode snStyle1 = SearchNodeByAttrVal(snStyles, "w:style", "w:styleId", styleId.value);
            if (snStyle1 == null)
                return false;

            // The first w:numId found inside the style supplies the numbering instance id looked
            // up next.
            TORSALIOAttribute anId = SearchAttrByAttrName(snStyle1, "w:numId", "w:val");



            TORSALIONode snNumber = getNode(DecompressedRoot + "\\word\\numbering.xml", "w:numbering");
            if (snNumber == null)
                return false;

            // w:num elements carry w:numId as an attribute, so the style's id is matched against
            // that attribute ignoring case.
            TORSALIONode snAbsNum = SearchNodeByAttrVal(snNumber, "w:num", "w:numId", anId.value);
            if (snAbsNum == null)
                return false;

            TORSALIOAttribute absNumId = SearchAttrByAttrName(snAbsNum, "w:abstractNumId", "w:val");
            if (absNumId == null)
                return false;


            TORSALIONode snAbsNum1 = SearchNodeByAttrVal(snNumber, "w:abstractNum", "w:abstractNumId", absNumId.value);

            if (absNumId == null)
                return false;


            // LevelNum is matched as text against w:ilvl, so it must be written as stored, e.g. 0
            // or 1.
            TORSALIONode snLvl = SearchNodeByAttrVal(snAbsNum1, "w:lvl", "w:ilvl", LevelNum);
            if (snLvl == null)
                return false;
            String[] PhraseDesc = CheckClause.Split(new Char[] { '=' });
            String type = "";
            String value = "";
            if (PhraseDesc.Length > 1)
            {
                type = ((String)PhraseDesc.GetValue(0)).ToString();
                value = ((String)PhraseDesc.GetValue(1)).ToString();
            }
            else
            {
                type = CheckClause;
            }

            switch (type.ToLower())
            {
                case "lvltext":
                    TORSALIONode sntxt = SearchNodeByAttrVal(snLvl, "w:lvlText", "w:val", value);
                    if (sntxt == null)
                        return false;
                    break;
                case "lvljc":
                    if (SearchNodeByAttrVal(snLvl, "w:lvlJc", "w:val", value) == null)
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Looks for any w:name whose w:val is StyleName, ignoring case, in styles.xml.
        /// MustBeAvaiable true passes when found and false passes when absent. A package without
        /// styles.xml fails either way.
        /// </summary>
        private bool CheckStyleAvaiable(String StyleName, bool MustBeAvaiable)
        {
            if (File.Exists(DecompressedRoot + "word\\styles.xml"))
            {
                string vba = File.ReadAllText(DecompressedRoot + "word\\styles.xml");
                XmlReader vbardr = XmlReader.Create(new StringReader(vba));
                TORSALIONode snVBA = new TORSALIONode();
                snVBA.AddNode("w:styles", vbardr, 0);
                TORSALIONode snStyle = SearchNodeByAttrVal(snVBA, "w:name", "w:val", StyleName);
                if (snStyle == null)
                {
                    if (MustBeAvaiable)
                    {
                        return false;
                    }
                    else
                    {
                        return true;

                    }
                }
                else
                {
                    if (!MustBeAvaiable)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }

                }
            }
            else
            {
                return false;

            }
        }

        /// <summary>
        /// Passes when any field collected by fldMField from the paragraph has instrText containing
        /// FieldName. Only the instrText is lower-cased, so FieldName must already be lower-case,
        /// as the phrases from IsParagraphWrong are.
        /// </summary>
        private bool CheckMfldChar(TORSALIONode wp, String FieldName)
        {
            fldMField flm = new fldMField(wp);
            for (int ii = 0; ii < flm.lsfldChar.Count; ii++)
            {
                if (flm.lsfldChar[ii].instrText.ToLower().Contains(FieldName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// helptext: followed by comma-separated items checks the first w:control in the paragraph:
        /// fieldtype=ddlist needs its w:name to contain combobox and fieldtype=textinput to contain
        /// textbox, ignoring case. Unknown items and types pass.
        /// </summary>
        private bool CheckActiveObject(TORSALIONode wp, String CheckClause)
        {

            String type = "";
            String value = "";
            String[] sType = CheckClause.Split(new Char[] { ':' });
            if (sType.Length > 1)
            {
                type = ((String)sType.GetValue(0));
                value = ((String)sType.GetValue(1));
            }
            else
            {
                type = CheckClause;
            }
            switch (type.ToLower())
            {
                case "helptext":
                    String[] sActvcClause = value.Split(',');
                    for (int jj = 0; jj < sActvcClause.Length; jj++)
                    {
                        String[] sActvcType = ((String)sActvcClause.GetValue(jj)).ToString().Split('=');

                        String actvt = "";
                        String actval = "";
                        if (sActvcType.Length > 1)
                        {
                            actvt = ((String)sActvcType.GetValue(0)).ToString().ToLower();
                            actval = ((String)sActvcType.GetValue(1)).ToString().ToLower();
                        }
                        else
                        {
                            actvt = ((String)sActvcClause.GetValue(jj)).ToString();
                        }
                        switch (actvt.ToLower())
                        {
                            case "fieldtype":
                                switch (actval.ToLower())
                                {
                                    case "ddlist":
                                        TORSALIONode cnDd = SearchNodeByName(wp, "w:control");
                                        if (cnDd == null)
                                            return false;
                                        TORSALIOAttribute ddid = cnDd.attributes.Find(cnDd.ByAttrName("w:name"));
                                        if (ddid == null)
                                            return false;
                                        if (!ddid.value.ToLower().Contains("combobox"))
                                            return false;
                                        break;
                                    case "textinput":
                                        TORSALIONode ctiDd = SearchNodeByName(wp, "w:control");
                                        if (ctiDd == null)
                                            return false;
                                        TORSALIOAttribute ctidid = ctiDd.attributes.Find(ctiDd.ByAttrName("w:name"));
                                        if (ctidid == null)
                                            return false;
                                        if (!ctidid.value.ToLower().Contains("textbox"))
                                            return false;
                                        break;
                                }
                                break;
                        }
                    }
                    return true;
            }

            return true;
        }



        /// <summary>
        /// Checks legacy form-field settings or an enclosed-character field.
        /// helptext:text=x,fieldtype=ddlist needs a w:helpText with w:val x and a w:ddList,
        /// w:textInput or w:checkBox as named. Any other clause reads shape:key=char,key=size, and
        /// the CharPos-th field from getfldSChars must have that shape, size and character, e.g.
        /// circle:text=A,size=28.
        /// </summary>
        private bool CheckfldChar(TORSALIONode wp, String CheckClause, int CharPos)
        {
            String type = "";
            String value = "";
            String[] sType = CheckClause.Split(new Char[] { ':' });
            if (sType.Length > 1)
            {
                type = ((String)sType.GetValue(0));
                value = ((String)sType.GetValue(1));
            }
            else
            {
                type = CheckClause;
            }
            switch (type.ToLower())
            {
                case "helptext":
                    String[] sActvcClause = value.Split(',');
                    for (int jj = 0; jj < sActvcClause.Length; jj++)
                    {
                        String[] sActvcType = ((String)sActvcClause.GetValue(jj)).ToString().Split('=');

                        String actvt = "";
                        String actval = "";
                        if (sActvcType.Length > 1)
                        {
                            actvt = ((String)sActvcType.GetValue(0)).ToString().ToLower();
                            actval = ((String)sActvcType.GetValue(1)).ToString().ToLower();
                        }
                        else
                        {
                            actvt = ((String)sActvcClause.GetValue(jj)).ToString();
                        }
                        switch (actvt.ToLower())
                        {
                            case "text":
                                TORSALIONode htxNd = SearchNodeByAttrVal(wp, "w:helpText", "w:val", actval);
                                if (htxNd == null)
                                    return false;
                                break;
                            case "fieldtype":
                                switch (actval.ToLower())
                                {
                                    case "ddlist":
                                        TORSALIONode ddNd = SearchNodeByName(wp, "w:ddList");
                                        if (ddNd == null)
                                            return false;
                                        break;
                                    case "textinput":
                                        TORSALIONode tiNd = SearchNodeByName(wp, "w:textInput");
                                        if (tiNd == null)
                                            return false;
                                        break;
                                    case "checkbox":
                                        TORSALIONode cbNd = SearchNodeByName(wp, "w:checkBox");
                                        if (cbNd == null)
                                            return false;
                                        break;
                                }
                                break;
                        }
                    }
                    return true;
                default:
                    // getfldSChars lists the paragraph's enclosed-character fields in order, and
                    // CharPos selects among them.
                    List<fldSChar> lsfSchar = getfldSChars(wp);
                    String text = "";
                    String fSize = "";
                    // The clause is split on commas first, so in circle:text=A,size=28 the first
                    // piece yields A after its '=' and the second yields 28. Only the position of
                    // each piece matters, not the key before '='; a piece without '=' makes the
                    // check pass.
                    String[] Phrases = CheckClause.Split(',');
                    if (Phrases.Length > 1)
                    {
                        String[] sActvcType = Phrases.GetValue(0).ToString().Split('=');

                        if (sActvcType.Length > 1)
                        {
                            text = sActvcType.GetValue(1).ToString();
                        }
                        else
                        {
                            return true;

                        }
                        String[] sActvcType1 = Phrases.GetValue(1).ToString().Split('=');

                        if (sActvcType1.Length > 1)
                        {
                            fSize = sActvcType1.GetValue(1).ToString();
                        }
                        else
                        {
                            return true;

                        }
                    }
                    else
                    {
                        return true;
                    }
                    // Fails when the paragraph has no field at position CharPos.
                    if (lsfSchar.Count <= CharPos)
                    {
                        return false;
                    }
                    else if (lsfSchar.Count == 0)
                        return false;
                    else
                    {
                        // Shape names are compared case-sensitively here; an unknown shape skips
                        // the shape test, but size and character are still compared.
                        switch (type)
                        {
                            case "circle":
                                if (lsfSchar[CharPos].CharType != fldSChar.fldType.Circle)
                                    return false;

                                break;
                            case "rect":
                                if (lsfSchar[CharPos].CharType != fldSChar.fldType.Rect)
                                    return false;
                                break;
                            case "rhombus":
                                if (lsfSchar[CharPos].CharType != fldSChar.fldType.Rhombus)
                                    return false;
                                break;
                            case "triangle":
                                if (lsfSchar[CharPos].CharType != fldSChar.fldType.Triangle)
                                    return false;
                                break;
                        }
                        // Size is compared as text, so 28 does not equal 28.0.
                        if (lsfSchar[CharPos].CharSize.ToString().ToLower() != fSize)
                            return false;
                        if (lsfSchar[CharPos].TheChar.ToLower() != text.ToLower())
                            return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Finds the text box containing every string of Text and applies style(...) or size(...)
        /// items through IsObjectWrong. When no box matches, the first item reports wrong and the
        /// check fails; other function names pass even without a box.
        /// </summary>
        private bool CheckTextBox(String[] Text, String sTypeAndValue)
        {
            TORSALIONode snTxb = SearchTextBox(Text);

            String[] funcV = FunctionSpliter(sTypeAndValue);
            switch (((String)funcV.GetValue(0)).ToString().ToLower())
            {
                case "style":
                    bool iswrongStyle = false;
                    for (int ii = 1; ii < funcV.Length && !iswrongStyle; ii++)
                    {
                        iswrongStyle = IsObjectWrong(snTxb, ((String)funcV.GetValue(ii)).ToString().ToLower());
                    }
                    return !iswrongStyle;
                case "size":
                    bool iswrongSize = false;
                    for (int ii = 1; ii < funcV.Length && !iswrongSize; ii++)
                    {
                        iswrongSize = IsObjectWrong(snTxb, ((String)funcV.GetValue(ii)).ToString().ToLower());
                    }
                    return !iswrongSize;
            }



            return true;

        }

        /// <summary>
        /// Returns true when ObjectNode breaks the rule in CheckClause, which is lower-cased whole
        /// and split at colons into parameter and value. A null object is wrong, and unknown
        /// parameters are not wrong.
        /// </summary>
        private bool IsObjectWrong(TORSALIONode ObjectNode, String CheckClause)
        {
            if (ObjectNode == null)
                return true;
            bool iswrong = false;
            String cParam = "";
            String cValue = "";
            String[] cmdSets = CheckClause.ToLower().Split(':');
            if (cmdSets.Length >= 2)
            {
                cParam = ((String)cmdSets.GetValue(0)).ToString();
                cValue = ((String)cmdSets.GetValue(1)).ToString();
            }
            else
            {
                cParam = ((String)CheckClause).ToLower();

            }
            switch (cParam.ToLower())
            {
                // link: the first a:hlinkClick's r:id must resolve through getRelationNodeById to
                // a relationship whose Target equals the value ignoring case; any missing step in
                // that chain is wrong.
                case "link":

                    TORSALIONode hLink = SearchNodeByName(ObjectNode, "a:hlinkClick");
                    if (hLink == null)
                        return true;
                    TORSALIOAttribute refId = hLink.attributes.Find(hLink.ByAttrName("r:id"));
                    if (refId == null)
                        return true;
                    TORSALIONode relaLink = getRelationNodeById(refId.value);
                    if (relaLink == null)
                        return true;
                    TORSALIOAttribute Tartget = relaLink.attributes.Find(relaLink.ByAttrName("Target"));
                    if (Tartget == null)
                        return true;
                    if (Tartget.value.ToLower() != cValue.ToLower())
                        return true;
                    break;
                // backgroundcolor takes the colour from wps:spPr>a:solidFill as an a:srgbClr val
                // or, failing that, an a:schemeClr val. A shape without wps:spPr or a:solidFill is
                // reported as not wrong; a fill with neither colour element is wrong.
                case "backgroundcolor":
                    TORSALIONode ClrPrp = SearchNodeByName(ObjectNode, "wps:spPr");
                    if (ClrPrp == null)
                        return false;
                    TORSALIONode solidFill = SearchNodeByName(ClrPrp, "a:solidFill");
                    if (solidFill == null)
                        return false;
                    TORSALIONode frsColor = SearchNodeByName(solidFill, "a:srgbClr");
                    if (frsColor == null)
                    {
                        TORSALIONode scmColor = SearchNodeByName(solidFill, "a:schemeClr");
                        if (scmColor != null)
                        {
                            TORSALIOAttribute AttrScm = scmColor.attributes.Find(scmColor.ByAttrName("val"));
                            if (AttrScm == null)
                            {
                                iswrong = true;
                                return iswrong;
                            }
                            if (AttrScm.value.ToLower() != cValue.ToLower())
                            {
                                iswrong = true;
                                return iswrong;
                            }
                        }
                        else
                        {
                            iswrong = true;
                            return iswrong;
                        }

                    }
                    else
                    {
                        TORSALIOAttribute frsColval = frsColor.attributes.Find(frsColor.ByAttrName("val"));
                        if (frsColval == null)
                        {
                            iswrong = true;
                            return iswrong;
                        }
                        if (frsColval.value.ToLower() != cValue.ToLower())
                        {
                            iswrong = true;
                            return iswrong;
                        }
                    }
                    break;
                // bordercolor reads the first a:ln the same way as backgroundcolor reads the fill;
                // a shape without a:ln is reported as not wrong.
                case "bordercolor":
                    TORSALIONode BurdrPrp = SearchNodeByName(ObjectNode, "a:ln");
                    if (BurdrPrp == null)
                        return false;
                    TORSALIONode burdColor = SearchNodeByName(BurdrPrp, "a:srgbClr");
                    if (burdColor == null)
                    {
                        TORSALIONode scmburdColor = SearchNodeByName(BurdrPrp, "a:schemeClr");
                        if (scmburdColor != null)
                        {
                            TORSALIOAttribute AttrScm = scmburdColor.attributes.Find(scmburdColor.ByAttrName("val"));
                            if (AttrScm == null)
                            {
                                iswrong = true;
                                return iswrong;
                            }
                            if (AttrScm.value.ToLower() != cValue.ToLower())
                            {
                                iswrong = true;
                                return iswrong;
                            }
                        }
                        else
                        {
                            iswrong = true;
                            return iswrong;
                        }
                    }
                    else
                    {
                        TORSALIOAttribute burdColval = burdColor.attributes.Find(burdColor.ByAttrName("val"));
                        if (burdColval == null)
                        {
                            iswrong = true;
                            return iswrong;
                        }
                        if (burdColval.value.ToLower() != cValue.ToLower())
                        {
                            iswrong = true;
                            return iswrong;
                        }
                    }
                    break;
                // background-image compares the digest of the first a:blip's image file, computed
                // as in SearchImageByMD5, with the value.
                case "background-image":
                    TORSALIONode blip = SearchNodeByName(ObjectNode, "a:blip");
                    if (blip == null)
                        return true;
                    TORSALIOAttribute embed = blip.attributes.Find(blip.ByAttrName("r:embed"));
                    if (embed == null)
                        return true;

                    TORSALIONode relation = getRelationNodeById(embed.value);
                    if (relation == null)
                        return true;
                    TORSALIOAttribute Target = relation.attributes.Find(relation.ByAttrName("Target"));
                    if (Target == null)
                        return true;
                    String imgPath = GetPathInsideRoot(DecompressedRoot + "\\word\\" + Target.value);
                    if (imgPath == null || !File.Exists(imgPath))
                        return true;

                    String actMD5 = TORSALIO.Security.DataCryptor.getMD5(Convert.ToBase64String(File.ReadAllBytes(imgPath)));
                    if (actMD5.ToLower() != cValue.ToLower())
                        return true;
                    break;
                case "bordertype":
                    TORSALIONode lnDash = SearchNodeByName(ObjectNode, "a:prstDash");
                    if (lnDash == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute Dashvl = lnDash.attributes.Find(lnDash.ByAttrName("val"));
                    if (Dashvl == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    if (Dashvl.value.ToLower() != cValue.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    break;
                // bordersize divides a:ln's w, in EMUs, by 12700 and needs exact equality with the
                // value in points: w 19050 gives 1.5. Without w, the value must be 0.
                case "bordersize":
                    TORSALIONode lnDashsz = SearchNodeByName(ObjectNode, "a:ln");
                    if (lnDashsz == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute Dashszvl = lnDashsz.attributes.Find(lnDashsz.ByAttrName("w"));
                    double borderSizecm = 0;
                    double borderSizeptag = 0;
                    double.TryParse(cValue, out borderSizecm);
                    if (Dashszvl == null)
                    {
                        if (borderSizecm != 0)
                        {
                            iswrong = true;
                            return iswrong;
                        }
                    }
                    else
                    {
                        double.TryParse(Dashszvl.value, out borderSizeptag);
                        if (borderSizeptag / (12700) != borderSizecm)
                        {
                            iswrong = true;
                            return iswrong;
                        }
                    }
                    break;
                case "textaroundtype":
                    switch (cValue)
                    {
                        case "square":
                            TORSALIONode wtSqr = SearchNodeByName(ObjectNode, "wp:wrapSquare");
                            if (wtSqr == null)
                            {
                                iswrong = true;
                                return iswrong;
                            }
                            break;
                        case "tight":
                            TORSALIONode wtTgt = SearchNodeByName(ObjectNode, "wp:wrapTight");
                            if (wtTgt == null)
                            {
                                iswrong = true;
                                return iswrong;
                            }
                            break;
                        case "through":
                            TORSALIONode wtTrgh = SearchNodeByName(ObjectNode, "wp:wrapThrough");
                            if (wtTrgh == null)
                            {
                                iswrong = true;
                                return iswrong;
                            }
                            break;
                        case "topandbottom":
                            TORSALIONode wtTpBt = SearchNodeByName(ObjectNode, "wp:wrapTopAndBottom");
                            if (wtTpBt == null)
                            {
                                iswrong = true;
                                return iswrong;
                            }
                            break;
                    }
                    break;
                // Keys like margin-align-h:center: the part before the first '-' must equal
                // wp:positionH's relativeFrom after lower-casing, so leftmargin-align-h matches
                // leftMargin, and the wp:align text must equal the value. Example:
                // column-align-h:center needs relativeFrom column and align center.
                case "margin-align-h":
                case "page-align-h":
                case "column-align-h":
                case "leftmargin-align-h":
                case "rightmargin-align-h":
                case "insidemargin-align-h":
                case "outsidemargin-align-h":
                    String corner1 = ((String)cmdSets.GetValue(0)).ToString().Split('-').GetValue(0).ToString().ToLower();
                    TORSALIONode posH = SearchNodeByName(ObjectNode, "wp:positionH");
                    if (posH == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }

                    TORSALIOAttribute sAtt = posH.attributes.Find(posH.ByAttrName("relativeFrom"));
                    if (sAtt == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    if (sAtt.value.ToLower() != corner1)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIONode aNd = SearchNodeByName(posH, "wp:align");
                    if (aNd == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    if (aNd.value.ToLower() != cValue.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    break;
                // The abolute keys compare wp:posOffset, in EMUs, divided by 360000 to give
                // centimetres, with the value; both are rounded to two decimals, so 1800000 gives
                // 5.00 and 5 passes.
                case "margin-abolute-h":
                case "page-abolute-h":
                case "column-abolute-h":
                case "insidemargin-abolute-h":
                case "outsidemargin-abolute-h":
                case "leftmargin-abolute-h":
                case "rightmargin-abolute-h":
                    String corner2 = ((String)cmdSets.GetValue(0)).ToString().Split('-').GetValue(0).ToString().ToLower();
                    TORSALIONode posH1 = SearchNodeByName(ObjectNode, "wp:positionH");
                    if (posH1 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute sAtt1 = posH1.attributes.Find(posH1.ByAttrName("relativeFrom"));
                    if (sAtt1.value.ToLower() != corner2.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIONode posOff = SearchNodeByName(posH1, "wp:posOffset");
                    if (posOff == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    double offsetTwip = 0;
                    double.TryParse(posOff.value, out offsetTwip);
                    double offsetIncm = 0;
                    double.TryParse(cValue, out offsetIncm);
                    if (Math.Round(offsetIncm, 2) != Math.Round(offsetTwip / 360000, 2))
                    {
                        iswrong = true;
                        return iswrong;
                    }

                    break;
                // The relative keys read wp14:pctPosHOffset and compare it after dividing by 1000:
                // 50000 gives 50, so page-relative-h:50 passes.
                case "margin-relative-h":
                case "page-relative-h":
                case "leftmargin-relative-h":
                case "rightmargin-relative-h":
                case "insidemargin-relative-h":
                case "outsidemargin-relative-h":
                    String corner3 = ((String)cmdSets.GetValue(0)).ToString().Split('-').GetValue(0).ToString().ToLower();
                    TORSALIONode posH2 = SearchNodeByName(ObjectNode, "wp:positionH");
                    if (posH2 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute sAtt2 = posH2.attributes.Find(posH2.ByAttrName("relativeFrom"));
                    if (sAtt2.value.ToLower() != corner3.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIONode posOff2 = SearchNodeByName(posH2, "wp14:pctPosHOffset");
                    if (posOff2 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    double offsetRel = 0;
                    double.TryParse(posOff2.value, out offsetRel);
                    double offsetPerct = 0;
                    double.TryParse(cValue, out offsetPerct);
                    if (Math.Round(offsetPerct, 2) != Math.Round(offsetRel, 2) / 1000)
                    {
                        iswrong = true;
                        return iswrong;
                    }

                    break;
                // Vertical alignment mirrors the horizontal case using wp:positionV, its
                // relativeFrom and its wp:align text.
                case "margin-align-v":
                case "page-align-v":
                case "line-align-v":
                case "topmargin-align-v":
                case "bottommargin-align-v":
                case "insidemargin-align-v":
                case "outsidemargin-align-v":
                    String corner4 = ((String)cmdSets.GetValue(0)).ToString().Split('-').GetValue(0).ToString().ToLower();
                    TORSALIONode posV = SearchNodeByName(ObjectNode, "wp:positionV");
                    if (posV == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }

                    TORSALIOAttribute sAtt3 = posV.attributes.Find(posV.ByAttrName("relativeFrom"));
                    if (sAtt3.value.ToLower() != corner4.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIONode aNd1 = SearchNodeByName(posV, "wp:align");
                    if (aNd1 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    if (aNd1.value.ToLower() != cValue.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    break;
                // Vertical absolute offset: wp:positionV's wp:posOffset divided by 360000 and
                // rounded to two decimals, as for the horizontal keys.
                case "margin-abolute-v":
                case "page-abolute-v":
                case "line-abolute-v":
                case "paragraph-abolute-v":
                case "topmargin-abolute-v":
                case "bottommargin-abolute-v":
                case "insidemargin-abolute-v":
                case "outsidemargin-abolute-v":
                    String corner5 = ((String)cmdSets.GetValue(0)).ToString().Split('-').GetValue(0).ToString().ToLower();
                    TORSALIONode posV1 = SearchNodeByName(ObjectNode, "wp:positionV");
                    if (posV1 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute sAtt4 = posV1.attributes.Find(posV1.ByAttrName("relativeFrom"));
                    if (sAtt4.value.ToLower() != corner5.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIONode posOff1 = SearchNodeByName(posV1, "wp:posOffset");
                    if (posOff1 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    double offsetTwip1 = 0;
                    double.TryParse(posOff1.value, out offsetTwip1);
                    double offsetIncm1 = 0;
                    double.TryParse(cValue, out offsetIncm1);
                    if (Math.Round(offsetIncm1, 2) != Math.Round(offsetTwip1 / 360000, 2))
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    break;
                // Vertical percentage offset from wp14:pctPosVOffset, divided by 1000 as for the
                // horizontal keys.
                case "margin-relative-v":
                case "page-relative-v":
                case "line-relative-v":
                case "paragraph-relative-v":
                case "topmargin-relative-v":
                case "bottommargin-relative-v":
                case "insidemargin-relative-v":
                case "outsidemargin-relative-v":
                    String corner6 = ((String)cmdSets.GetValue(0)).ToString().Split('-').GetValue(0).ToString().ToLower();
                    TORSALIONode posV2 = SearchNodeByName(ObjectNode, "wp:positionV");
                    if (posV2 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute sAtt6 = posV2.attributes.Find(posV2.ByAttrName("relativeFrom"));
                    if (sAtt6.value.ToLower() != corner6.ToLower())
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIONode posOff3 = SearchNodeByName(posV2, "wp14:pctPosVOffset");
                    if (posOff3 == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    double offsetRel3 = 0;
                    double.TryParse(posOff3.value, out offsetRel3);
                    double offsetPerct3 = 0;
                    double.TryParse(cValue, out offsetPerct3);
                    if (Math.Round(offsetPerct3, 2) != Math.Round(offsetRel3, 2) / 1000)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    break;
                // rotate converts a:xfrm's rot, in 60000ths of a degree, to degrees with
                // rot/5400000*90 rounded to two decimals and needs exact equality: rot 2700000
                // gives 45.
                case "rotate":
                    TORSALIONode whatEqual = SearchNodeByName(ObjectNode, "a:xfrm");
                    if (whatEqual == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute rotAtt = whatEqual.attributes.Find(whatEqual.ByAttrName("rot"));
                    if (rotAtt == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    double angleInd = 0;
                    double.TryParse(cValue, out angleInd);
                    double docAngle = 0;
                    double.TryParse(rotAtt.value, out docAngle);
                    if (angleInd != Math.Round(((docAngle / 5400000) * 90), 2))
                    {
                        iswrong = true;
                        return iswrong;
                    }

                    break;
                // width compares wp:extent's cx with the value in centimetres at 360000 EMUs each,
                // first after scaling by 96/DpiX of the screen and then unscaled; it is wrong only
                // if both differ by 0.05 or more. Example: cx 1800000 at 120 DPI gives 4.0 scaled
                // but 5.0 unscaled, so 5 passes.
                case "width":
                    TORSALIONode wdtNode = SearchNodeByName(ObjectNode, "wp:extent");
                    if (wdtNode == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute wtAtr = wdtNode.attributes.Find(wdtNode.ByAttrName("cx"));
                    if (wtAtr == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    double width_in = 0;
                    double width_pt = 0;
                    double.TryParse(wtAtr.value, out width_pt);

                    double.TryParse(cValue, out width_in);
                    // A new Form supplies a Graphics object from which the screen's horizontal DPI
                    // is read.
                    Form form = new Form();
                    float dpix = 1;
                    using (var graphics = form.CreateGraphics())
                    {
                        dpix = 96f / graphics.DpiX;
                    }
                    if (Math.Abs(Math.Round(width_pt * dpix / 360000, 3) - width_in) >= 0.05)
                    {
                        if (Math.Abs(Math.Round(width_pt / 360000, 3) - width_in) >= 0.05)
                        {
                            iswrong = true;
                            return iswrong;
                        }
                    }
                    break;
                // height repeats the width rule with wp:extent's cy.
                case "height":
                    TORSALIONode hgtNode = SearchNodeByName(ObjectNode, "wp:extent");
                    if (hgtNode == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }
                    TORSALIOAttribute htAtr = hgtNode.attributes.Find(hgtNode.ByAttrName("cy"));
                    if (htAtr == null)
                    {
                        iswrong = true;
                        return iswrong;
                    }

                    double height_in = 0;
                    double height_pt = 0;
                    double.TryParse(htAtr.value, out height_pt);

                    double.TryParse(cValue, out height_in);
                    Form form1 = new Form();
                    float dpix1 = 1;
                    using (var graphics = form1.CreateGraphics())
                    {
                        dpix1 = 96f / graphics.DpiX;
                    }
                    if (Math.Abs(Math.Round(height_pt * dpix1 / 360000, 3) - height_in) >= 0.05)
                    {
                        if (Math.Abs(Math.Round(height_pt / 360000, 3) - height_in) >= 0.05)
                        {
                            iswrong = true;
                            return iswrong;
                        }
                    }
                    break;
            }

            return iswrong;
        }

        /// <summary>
        /// Checks macros in word\vbaData.xml. Without that file, or without wne:mcds, the result is
        /// the opposite of IsAvaiable. For name:X, any wne:mcd whose wne:macroName ends with X,
        /// ignoring case, passes and none fails, whatever IsAvaiable is. Example:
        /// Project.Module1.Macro1 ends with MACRO1. Types other than name pass.
        /// </summary>
        private bool CheckVBAAvaiable(String CheckClause, bool IsAvaiable)
        {
            String type = "";
            String value = "";
            String[] sCommand = CheckClause.Split(':');
            if (CheckClause.Contains(":"))
            {
                type = ((String)sCommand.GetValue(0)).ToString();
                value = ((String)sCommand.GetValue(1)).ToString();
            }
            else
            {
                type = CheckClause;
            }
            TORSALIONode cnVBA = new TORSALIONode();
            if (File.Exists(DecompressedRoot + "word\\vbaData.xml"))
            {
                string vba = File.ReadAllText(DecompressedRoot + "word\\vbaData.xml");
                XmlReader vbardr = XmlReader.Create(new StringReader(vba));
                cnVBA.AddNode("wne:vbaSuppData", vbardr, 0);
            }
            else
            {
                if (IsAvaiable)
                    return false;
                return true;
            }

            switch (type.ToLower())
            {
                case "name":
                    TORSALIONode mcds = SearchNodeByName(cnVBA, "wne:mcds");
                    if (mcds == null)
                    {
                        if (IsAvaiable)
                            return false;
                        return true;
                    }
                    else
                    {
                        List<TORSALIONode> mcdLs = mcds.subnodes.FindAll(mcds.ByName("wne:mcd"));
                        for (int jj = 0; jj < mcdLs.Count; jj++)
                        {
                            TORSALIOAttribute Attr = mcdLs[jj].attributes.Find(mcdLs[jj].ByAttrName("wne:macroName"));
                            if (Attr != null)
                            {
                                // The suffix is cut from the end of the stored name, so an X
                                // longer than the macro name makes Substring throw.
                                if (Attr.value.ToUpper().Substring(Attr.value.Length - value.Length, value.Length) == value.ToUpper())
                                    return true;
                            }
                        }
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// Checks a keyboard shortcut in word\customizations.xml. CheckClause is macro:key: the
        /// wne:keymap whose wne:kcmPrimary equals key, ignoring case, must hold a wne:macro whose
        /// wne:macroName ends with macro. A clause without a colon passes; a missing file or keymap
        /// fails.
        /// </summary>
        private bool CheckHotKeys(String CheckClause)
        {
            List<TORSALIONode> lsKey = new List<TORSALIONode>();
            String CustomizeXMLPath = DecompressedRoot + "word\\customizations.xml";
            TORSALIONode rootn = new TORSALIONode();
            if (File.Exists(CustomizeXMLPath))
            {
                string SttngXmlSt = File.ReadAllText(CustomizeXMLPath);
                XmlReader xmrdr = XmlReader.Create(new StringReader(SttngXmlSt));
                rootn.AddNode("wne:tcg", xmrdr, 0);
                TORSALIONode keymaps = SearchNodeByName(rootn, "wne:keymaps");
                lsKey = keymaps.subnodes.FindAll(keymaps.ByName("wne:keymap"));
            }
            String[] sCommand = CheckClause.Split(':');
            String cmdover = "";
            String cmdkey = "";
            if (sCommand.Length > 1)
            {
                cmdover = ((String)sCommand.GetValue(0)).ToString().ToLower();
                cmdkey = ((String)sCommand.GetValue(1)).ToString().ToLower();
            }
            else
            {
                return true;
            }
            TORSALIONode kp = SearchNodeByAttrVal(rootn, "wne:keymap", "wne:kcmPrimary", cmdkey);
            if (kp == null)
                return false;
            TORSALIONode md = SearchNodeByName(kp, "wne:macro");
            if (md == null)
                return false;
            TORSALIOAttribute mdAttr = md.attributes.Find(md.ByAttrName("wne:macroName"));
            if (mdAttr == null)
                return false;
            // Both sides are lower-case here; a macro part longer than the stored macro name makes
            // Substring throw.
            if (mdAttr.value.ToLower().Substring(mdAttr.value.Length - cmdover.Length, cmdover.Length) != cmdover)
                return false;
            return true;
        }

        /// <summary>
        /// Follows NodePath from Node and compares the named attribute's value exactly,
        /// case-sensitively; a missing node or attribute gives false.
        /// </summary>
        private bool SearchNodeAttribute(TORSALIONode Node, String NodePath, String AttrName, String AttrValue)
        {
            TORSALIONode QueryNode = SearchNodeByPath(Node, NodePath);
            if (QueryNode == null)
            {
                return false;
            }
            // The predicate is created from Node but applied to QueryNode's attributes; only the
            // attribute name it carries matters.
            TORSALIOAttribute att = QueryNode.attributes.Find(Node.ByAttrName(AttrName));
            if (att == null)
            {
                return false;
            }
            if (att.value == AttrValue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 以屬性值搜尋指定節點
        /// </summary>
        /// <param name="Root">起始節點</param>
        /// <param name="NodeName">要搜尋的節點名稱</param>
        /// <param name="AttrName">要搜尋的屬性名稱</param>
        /// <param name="AttrValue">要搜尋的屬性值</param>
        /// <returns></returns>
        private TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, String NodeName, String AttrName, String AttrValue)
        {

            // Pre-order depth-first over Root's descendants: a node whose name equals NodeName,
            // case-sensitively, matches when any attribute named AttrName has AttrValue, both
            // compared ignoring case. A non-matching node's children are searched before its next
            // sibling.
            for (int ii = 0; ii < Root.subnodes.Count; ii++)
            {
                if (Root.subnodes[ii].name == NodeName)
                {
                    for (int jj = 0; jj < Root.subnodes[ii].attributes.Count; jj++)
                    {
                        if (Root.subnodes[ii].attributes[jj].name.ToLower() == AttrName.ToLower() && Root.subnodes[ii].attributes[jj].value.ToLower() == AttrValue.ToLower())
                        {
                            return Root.subnodes[ii];
                        }
                    }
                }
                TORSALIONode subN = SearchNodeByAttrVal(Root.subnodes[ii], NodeName, AttrName, AttrValue);
                if (subN != null)
                    return subN;
            }
            return null;
        }

        /// <summary>
        /// 以屬性名稱搜尋指定屬性
        /// </summary>
        /// <param name="Root">起始節點</param>
        /// <param name="NodeName">要搜尋的節點名稱</param>
        /// <param name="AttrName">要搜尋的屬性名稱</param>
        /// <returns></returns>
        private TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, String NodeName, String AttrName)
        {

            // Returns the AttrName attribute, compared case-sensitively, of the first NodeName
            // descendant in pre-order that has one; NodeName nodes without it are passed over and
            // their children are searched too.
            for (int ii = 0; ii < Root.subnodes.Count; ii++)
            {
                if (Root.subnodes[ii].name == NodeName)
                {
                    for (int jj = 0; jj < Root.subnodes[ii].attributes.Count; jj++)
                    {
                        if (Root.subnodes[ii].attributes[jj].name == AttrName)
                        {
                            return Root.subnodes[ii].attributes[jj];
                        }
                    }
                }
                TORSALIOAttribute subAttr = SearchAttrByAttrName(Root.subnodes[ii], NodeName, AttrName);
                if (subAttr != null)
                    return subAttr;
            }
            return null;
        }


        /// <summary>
        /// Follows NodePath and checks each name=value entry with exact, case-sensitive values.
        /// Entries that do not split into exactly two parts are ignored, so an empty array only
        /// requires the node to exist.
        /// </summary>
        private bool CheckAttributes(TORSALIONode Node, String NodePath, String[] AttributesToBeCompared)
        {
            bool MatchOK = true;
            TORSALIONode NodeToBeCompared = SearchNodeByPath(Node, NodePath);
            if (NodeToBeCompared == null)
            {
                return false;
            }
            else
            {
                for (int jj = 0; jj < AttributesToBeCompared.Length; jj++)
                {
                    String AttrName = "";
                    String AttrValue = "";
                    String[] AttrArr = AttributesToBeCompared.GetValue(jj).ToString().Split('=');
                    if (AttrArr.Length == 2)
                    {
                        AttrName = AttrArr.GetValue(0).ToString();
                        AttrValue = AttrArr.GetValue(1).ToString();
                        TORSALIOAttribute att = NodeToBeCompared.attributes.Find(NodeToBeCompared.ByAttrName(AttrName));
                        if (att == null)
                        {
                            return false;
                        }
                        if (att.value != AttrValue)
                        {
                            return false;
                        }
                    }
                }
                return MatchOK;
            }
        }

        /// <summary>
        /// Checks a building block. category(name:X,gallery:footers) needs a w:category with w:name
        /// val X and, for footers, w:gallery val ftrs; hasimage(digest) needs a drawing with that
        /// image digest. Each argument is tested in turn and the first failure returns false.
        /// </summary>
        private bool CheckDocPart(TORSALIONode sn, String CheckClause)
        {
            String[] Funcitons = FunctionSpliter(CheckClause);
            String CheckCategory = ((String)Funcitons.GetValue(0)).ToString().ToLower();
            for (int ii = 1; ii < Funcitons.Length; ii++)
            {
                String[] Func = Funcitons.GetValue(ii).ToString().Split(':');
                String cmd = "";
                String val = "";
                if (Func.Length > 1)
                {
                    cmd = ((String)Func.GetValue(0)).ToString().ToLower();
                    val = ((String)Func.GetValue(1)).ToString().ToLower();
                }
                else
                {
                    cmd = ((String)Func.GetValue(0)).ToString().ToLower();
                }
                switch (CheckCategory)
                {
                    case "category":
                        TORSALIONode snCategory = SearchNodeByName(sn, "w:category");
                        if (snCategory == null)
                            return false;
                        switch (cmd)
                        {
                            case "name":
                                if (SearchNodeByAttrVal(snCategory, "w:name", "w:val", val) == null)
                                    return false;
                                break;
                            case "gallery":
                                switch (val)
                                {
                                    case "footers":
                                        // The footers gallery is stored as ftrs in w:gallery.
                                        if (SearchNodeByAttrVal(snCategory, "w:gallery", "w:val", "ftrs") == null)
                                            return false;
                                        break;
                                }
                                break;
                        }
                        break;
                    case "hasimage":
                        // For hasimage the argument itself is the digest, lower-cased by the split
                        // above; SearchImageByMD5 compares ignoring case.
                        if (SearchImageByMD5(sn, cmd) == null)
                            return false;
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Checks one paragraph-format rule, given as type:value, on paragraph sn and returns true
        /// when it holds. Lengths are converted from twips (567 per centimetre, 20 per point) or
        /// hundredths of a character before comparing. Unknown types pass.
        /// </summary>
        private bool CheckParagraphFormat(TORSALIONode sn, String CheckClause)
        {
            bool iswrong = false;
            String[] cAttr = CheckClause.Split(new Char[] { ':' });
            String type = "";
            String value = "";
            if (cAttr.Length > 1)
            {
                type = ((String)cAttr.GetValue(0)).ToString();
                value = ((String)cAttr.GetValue(1)).ToString();
            }
            else
            {
                type = CheckClause;
            }

            switch (type.ToLower())
            {
                // Border rules look for the first w:top, w:left, w:right or w:bottom anywhere
                // under the paragraph whose w:val equals value, ignoring case.
                case "bordertop":
                    if (SearchNodeByAttrVal(sn, "w:top", "w:val", value) == null)
                        return false;
                    break;
                case "borderleft":
                    if (SearchNodeByAttrVal(sn, "w:left", "w:val", value) == null)
                        return false;
                    break;
                case "borderright":
                    if (SearchNodeByAttrVal(sn, "w:right", "w:val", value) == null)
                        return false;
                    break;
                case "borderbottom":
                    if (SearchNodeByAttrVal(sn, "w:bottom", "w:val", value) == null)
                        return false;
                    break;
                case "tableader":
                    switch (((String)value).ToLower())
                    {
                        // none passes when the paragraph has no w:tab, or when its first w:tab has
                        // no w:leader; the other leader values need some w:tab with that w:leader.
                        case "none":
                            TORSALIONode tabNone = SearchNodeByName(sn, "w:tab");
                            if (tabNone == null)
                                return true;
                            TORSALIOAttribute ttbAti = tabNone.attributes.Find(tabNone.ByAttrName("w:leader"));
                            if (ttbAti != null)
                                return false;
                            break;
                        case "dot":
                            TORSALIONode tabdot = SearchNodeByAttrVal(sn, "w:tab", "w:leader", "dot");
                            if (tabdot == null)
                                return false;
                            break;
                        case "hyphen":
                            TORSALIONode tabhyp = SearchNodeByAttrVal(sn, "w:tab", "w:leader", "hyphen");
                            if (tabhyp == null)
                                return false;
                            break;
                        case "underscore":
                            TORSALIONode tabund = SearchNodeByAttrVal(sn, "w:tab", "w:leader", "underscore");
                            if (tabund == null)
                                return false;
                            break;
                        case "middledot":
                            TORSALIONode tabmid = SearchNodeByAttrVal(sn, "w:tab", "w:leader", "middleDot");
                            if (tabmid == null)
                                return false;
                            break;
                    }

                    break;
                case "hasstyle":
                    TORSALIONode snPStyle = SearchNodeByName(sn, "w:pStyle");
                    if (snPStyle == null)
                        return false;
                    TORSALIOAttribute psattr = snPStyle.attributes.Find(snPStyle.ByAttrName("w:val"));
                    if (psattr == null)
                        return false;
                    // The paragraph's style id is looked up in styles.xml, and that style's w:name
                    // must equal value ignoring case.
                    List<TORSALIONode> lsStyle = SearchStyles("id:" + psattr.value.ToString());
                    if (lsStyle.Count > 0)
                    {
                        for (int ii = 0; ii < lsStyle.Count; ii++)
                        {
                            TORSALIONode snStyleName = SearchNodeByAttrVal(lsStyle[ii], "w:name", "w:val", value);
                            if (snStyleName == null)
                                return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                    break;
                case "hasbookmark":
                    TORSALIONode hbNode = SearchNodeByAttrVal(sn, "w:bookmarkStart", "w:name", value);
                    if (hbNode == null)
                        return false;
                    break;
                // shd takes fill(x) or themefill(x) and needs a w:shd with that w:fill or
                // w:themeFill; a failure is recorded in iswrong and returned at the end.
                case "shd":
                    String[] Shadings = FunctionSpliter(value);
                    switch (((String)Shadings.GetValue(0)).ToString().ToLower())
                    {
                        case "fill":
                            TORSALIONode shdFill = SearchNodeByAttrVal(sn, "w:shd", "w:fill", ((String)Shadings.GetValue(1)).ToString());
                            if (shdFill == null)
                            {
                                iswrong = true;
                            }
                            break;
                        case "themefill":
                            TORSALIONode shdThmFill = SearchNodeByAttrVal(sn, "w:shd", "w:themeFill", ((String)Shadings.GetValue(1)).ToString());
                            if (shdThmFill == null)
                            {
                                iswrong = true;
                            }
                            break;
                    }

                    break;
                case "color":
                    TORSALIONode clrNode = SearchNodeByAttrVal(sn, "w:color", "w:val", value);
                    if (clrNode == null)
                    {
                        iswrong = true;
                    }
                    break;
                // space reads w:spacing w:val from the paragraph mark's run properties,
                // w:pPr>w:rPr, in twentieths of a point: 40 is 2 pt, accepted within 0.05.
                case "space":
                    TORSALIONode snPars = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (snPars == null)
                        return false;
                    TORSALIONode snPrs = snPars.subnodes.Find(snPars.ByName("w:rPr"));
                    if (snPrs == null)
                        return false;
                    TORSALIOAttribute attspc = SearchAttrByAttrName(snPrs, "w:spacing", "w:val");
                    if (attspc == null)
                        return false;
                    double pamTol = 0;
                    double attTwp = 0;
                    double.TryParse(value, out pamTol);
                    double.TryParse(attspc.value, out attTwp);
                    if (Math.Abs(Math.Round(attTwp / 20, 2) - pamTol) >= 0.05)
                        return false;
                    break;
                // line: with a pt suffix, w:line is read as twentieths of a point, so 240 gives
                // 12; otherwise as 240ths of a line, so 360 gives 1.5. The tolerance is 0.1.
                case "line":
                    TORSALIONode pPars = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (pPars == null)
                        return false;
                    TORSALIOAttribute attln = SearchAttrByAttrName(pPars, "w:spacing", "w:line");
                    if (attln == null)
                        return false;

                    double pamLine = 0;
                    double attline = 0;

                    double.TryParse(value, out pamLine);
                    double.TryParse(attln.value, out attline);
                    if (value.ToLower().Contains("pt"))
                    {
                        double.TryParse(value.ToLower().Replace("pt", ""), out pamLine);

                        if (Math.Abs(Math.Round(attline / 20, 2) - pamLine) >= 0.1)
                            return false;
                    }
                    else
                    {
                        if (Math.Abs(Math.Round(attline / 240, 2) - pamLine) >= 0.1)
                            return false;

                    }
                    break;
                // Passes only when w:pPr has a direct w:snapToGrid whose w:val is exactly 0.
                case "donotsnaptogrid":
                    TORSALIONode pgPars = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (pgPars == null)
                        return false;

                    for (int jj = 0; jj < pgPars.subnodes.Count; jj++)
                    {
                        if (pgPars.subnodes[jj].name.ToLower() == "w:snaptogrid")
                        {
                            for (int jp = 0; jp < pgPars.subnodes[jj].attributes.Count; jp++)
                            {
                                switch (pgPars.subnodes[jj].attributes[jp].name.ToLower())
                                {
                                    case "w:val":
                                        if (pgPars.subnodes[jj].attributes[jp].value == "0")
                                            return true;
                                        break;
                                }


                            }

                        }
                    }
                    return false;
                // firstlinechars compares w:firstLineChars with value times 100 exactly: 2 needs
                // 200.
                case "firstlinechars":
                    TORSALIONode FisCNd = SearchNodeByPath(sn, "w:pPr>w:ind");
                    TORSALIOAttribute FLAtt = null;
                    if (FisCNd != null)
                        FLAtt = FisCNd.attributes.Find(FisCNd.ByAttrName("w:firstLineChars"));
                    if (FLAtt != null)
                    {
                        double cmNum = 0;
                        double twpNum = 0;
                        // Both numbers must parse; an empty or non-numeric value fails.
                        if (double.TryParse(value, out cmNum) && double.TryParse(FLAtt.value, out twpNum))
                        {
                            if (cmNum * 100 == twpNum)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                // firstline compares w:firstLine in twips with value in centimetres at 567 twips
                // per centimetre, within 0.5: 1 needs 567.
                case "firstline":
                    TORSALIONode FisLNd = SearchNodeByPath(sn, "w:pPr>w:ind");
                    TORSALIOAttribute FLAtt1 = null;
                    if (FisLNd != null)
                        FLAtt1 = FisLNd.attributes.Find(FisLNd.ByAttrName("w:firstLine"));
                    if (FLAtt1 != null)
                    {
                        double cmNum = 0;
                        double twpNum = 0;
                        if (double.TryParse(value, out cmNum) && double.TryParse(FLAtt1.value, out twpNum))
                        {
                            if (Math.Abs(cmNum * 567 - twpNum) < 0.5)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                // before and after compare w:before or w:after with value points times 20 exactly:
                // 6 needs 120.
                case "before":
                    TORSALIONode SpcCNd = SearchNodeByPath(sn, "w:pPr>w:spacing");
                    TORSALIOAttribute SpcAtt = null;
                    if (SpcCNd != null)
                        SpcAtt = SpcCNd.attributes.Find(SpcCNd.ByAttrName("w:before"));
                    if (SpcAtt != null)
                    {
                        double cmNum = 0;
                        double twpNum = 0;
                        if (double.TryParse(value, out cmNum) && double.TryParse(SpcAtt.value, out twpNum))
                        {
                            if (cmNum * 20 == twpNum)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                case "after":
                    TORSALIONode SpcANd = SearchNodeByPath(sn, "w:pPr>w:spacing");
                    TORSALIOAttribute SpcAAtt = null;
                    if (SpcANd != null)
                        SpcAAtt = SpcANd.attributes.Find(SpcANd.ByAttrName("w:after"));
                    if (SpcAAtt != null)
                    {
                        double cmNum = 0;
                        double twpNum = 0;
                        if (double.TryParse(value, out cmNum) && double.TryParse(SpcAAtt.value, out twpNum))
                        {
                            if (cmNum * 20 == twpNum)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                // beforelines and afterlines compare with value times 100 exactly: 0.5 needs 50.
                case "beforelines":
                    TORSALIONode SpcBNd = SearchNodeByPath(sn, "w:pPr>w:spacing");
                    TORSALIOAttribute SpcBAtt = null;
                    if (SpcBNd != null)
                        SpcBAtt = SpcBNd.attributes.Find(SpcBNd.ByAttrName("w:beforeLines"));
                    if (SpcBAtt != null)
                    {
                        double cmNum = 0;
                        double twpNum = 0;
                        if (double.TryParse(value, out cmNum) && double.TryParse(SpcBAtt.value, out twpNum))
                        {
                            if (cmNum * 100 == twpNum)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                case "afterlines":
                    TORSALIONode SpcANdL = SearchNodeByPath(sn, "w:pPr>w:spacing");
                    TORSALIOAttribute SpcAAttL = null;
                    if (SpcANdL != null)
                        SpcAAttL = SpcANdL.attributes.Find(SpcANdL.ByAttrName("w:afterLines"));
                    if (SpcAAttL != null)
                    {
                        double cmNum = 0;
                        double twpNum = 0;
                        if (double.TryParse(value, out cmNum) && double.TryParse(SpcAAttL.value, out twpNum))
                        {
                            if (cmNum * 100 == twpNum)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                // align accepts left, center or right; without any w:pPr>w:jc only left passes.
                case "align":
                    TORSALIONode algCNd = SearchNodeByPath(sn, "w:pPr>w:jc");
                    if (algCNd != null)
                    {
                        TORSALIOAttribute algAtt = algCNd.attributes.Find(algCNd.ByAttrName("w:val"));
                        switch (value)
                        {
                            case "left":
                                if (algAtt.value == "left")
                                    return true;
                                break;
                            case "center":
                                if (algAtt.value == "center")
                                    return true;
                                break;
                            case "right":
                                if (algAtt.value == "right")
                                    return true;
                                break;
                            default:
                                // Any other expected value returns true without comparing, once a
                                // w:jc exists.
                                return !iswrong;
                        }
                        return false;
                    }
                    else
                    {
                        if (value == "left")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                // leftchars, rightchars and hangingchars divide the w:ind attribute, in hundredths
                // of a character, by 100 and compare within 0.01: w:leftChars 200 gives 2.
                case "leftchars":
                    TORSALIONode lfCNd = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (lfCNd == null)
                        return false;
                    TORSALIOAttribute lfChrs = SearchAttrByAttrName(lfCNd, "w:ind", "w:leftChars");
                    if (lfChrs == null)
                        return false;
                    double pamLft = 0;
                    double attLct = 0;
                    double.TryParse(value, out pamLft);
                    double.TryParse(lfChrs.value, out attLct);
                    if (Math.Abs(pamLft - Math.Round(attLct / 100, 2)) > 0.01)
                        return false;
                    break;
                case "rightchars":
                    TORSALIONode rgCNd = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (rgCNd == null)
                        return false;
                    TORSALIOAttribute rgChrs = SearchAttrByAttrName(rgCNd, "w:ind", "w:rightChars");
                    if (rgChrs == null)
                        return false;
                    double pamRgt = 0;
                    double attRgt = 0;
                    double.TryParse(value, out pamRgt);
                    double.TryParse(rgChrs.value, out attRgt);
                    if (Math.Abs(pamRgt - Math.Round(attRgt / 100, 2)) > 0.01)
                        return false;
                    break;
                case "hangingchars":
                    TORSALIONode hgCNd = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (hgCNd == null)
                        return false;
                    TORSALIOAttribute hgChrs = SearchAttrByAttrName(hgCNd, "w:ind", "w:hangingChars");
                    if (hgChrs == null)
                        return false;
                    double pamhg = 0;
                    double atthg = 0;
                    double.TryParse(value, out pamhg);
                    double.TryParse(hgChrs.value, out atthg);
                    if (Math.Abs(pamhg - Math.Round(atthg / 100, 2)) > 0.01)
                        return false;
                    break;
                // left, right and hanging convert w:ind twips to centimetres at 567 per cm within
                // 0.01: w:left 567 gives 1.
                case "left":
                    TORSALIONode lftCNd = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (lftCNd == null)
                        return false;
                    TORSALIOAttribute lft = SearchAttrByAttrName(lftCNd, "w:ind", "w:left");
                    if (lft == null)
                        return false;
                    double pamlft = 0;
                    double attLft = 0;
                    double.TryParse(value, out pamlft);
                    double.TryParse(lft.value, out attLft);
                    if (Math.Abs(pamlft - Math.Round(attLft / 567, 2)) > 0.01)
                        return false;
                    break;
                case "right":
                    TORSALIONode rgtCNd = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (rgtCNd == null)
                        return false;
                    TORSALIOAttribute rgt = SearchAttrByAttrName(rgtCNd, "w:ind", "w:right");
                    if (rgt == null)
                        return false;
                    double pamRgtm = 0;
                    double attrgtm = 0;
                    double.TryParse(value, out pamRgtm);
                    double.TryParse(rgt.value, out attrgtm);
                    if (Math.Abs(pamRgtm - Math.Round(attrgtm / 567, 2)) > 0.01)
                        return false;
                    break;
                case "hanging":
                    TORSALIONode hgCnd = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (hgCnd == null)
                        return false;
                    TORSALIOAttribute hgng = SearchAttrByAttrName(hgCnd, "w:ind", "w:hanging");
                    if (hgng == null)
                        return false;
                    double pamHgnd = 0;
                    double atthgn = 0;
                    double.TryParse(value, out pamHgnd);
                    double.TryParse(hgng.value, out atthgn);
                    if (Math.Abs(pamHgnd - Math.Round(atthgn / 567, 2)) > 0.01)
                        return false;
                    break;
                case "formprot":

                    SearchNodeByName(sn.ParentNode, value);

                    break;
            }

            return !iswrong;
        }


        /// <summary>
        /// Only wordwrap is handled: w:pPr needs a direct w:wordWrap with w:val 0. The clause is
        /// lower-cased before splitting, and other parameters pass.
        /// </summary>
        private bool CheckParagraphSetting(TORSALIONode sn, String CheckClause)
        {
            bool iswrong = false;
            String cParam = "";
            String cValue = "";
            String[] cmdSets = CheckClause.ToLower().Split(':');
            if (cmdSets.Length >= 2)
            {
                cParam = ((String)cmdSets.GetValue(0)).ToString().ToLower();
                cValue = ((String)cmdSets.GetValue(1)).ToString().ToLower();
            }
            else
            {
                cParam = ((String)CheckClause).ToLower();

            }
            switch (cParam.ToLower())
            {
                case "wordwrap":

                    TORSALIONode pNd = sn.subnodes.Find(sn.ByName("w:pPr"));
                    if (pNd == null)
                        return false;
                    TORSALIONode wwNd = pNd.subnodes.Find(pNd.ByName("w:wordWrap"));
                    if (wwNd == null)
                        return false;
                    TORSALIOAttribute valAtt = wwNd.attributes.Find(wwNd.ByAttrName("w:val"));
                    if (valAtt == null)
                        return false;
                    if (valAtt.value != "0")
                        return false;
                    break;
            }
            return !iswrong;
        }

        /// <summary>
        /// Checks the tables found by SearchTable against Phrases from index 3. avaiable and
        /// notavaiable test only whether any table was found. Otherwise at least one table is
        /// needed, and every condition is applied to every table: ordercell(row,text...),
        /// tableformat(...), hascell(text,rule) and tableparagraph(text,similar,check).
        /// </summary>
        private bool CheckTable(List<TORSALIONode> tbls, String[] Phrases)
        {
            if (Phrases.GetValue(3).ToString().ToLower() == "avaiable")
            {
                if (tbls.Count == 0)
                    return false;
                return true;
            }
            else
            {
                if (Phrases.GetValue(3).ToString().ToLower() == "notavaiable")
                {
                    if (tbls.Count == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (tbls.Count > 0)
                {
                    for (int ii = 0; ii < tbls.Count; ii++)
                    {
                        for (int jj = 3; jj < Phrases.Length; jj++)
                        {
                            String[] s_i = FunctionSpliter(Phrases.GetValue(jj).ToString());
                            switch (s_i.GetValue(0).ToString().ToLower())
                            {
                                // ordercell(1,a,b): row 1, zero-based, needs at least two cells,
                                // and cell k must contain the k-th text exactly, ignoring case and
                                // spaces. A row of -1 returns true at once; a row that does not
                                // parse becomes 0, because TryParse resets its out value.
                                case "ordercell":
                                    int cellRow = -1;
                                    int.TryParse(s_i.GetValue(1).ToString(), out cellRow);
                                    if (cellRow == -1)
                                        return true;
                                    List<TORSALIONode> lsRow = tbls[ii].subnodes.FindAll(tbls[ii].ByName("w:tr"));
                                    if (cellRow < lsRow.Count)
                                    {
                                        List<TORSALIONode> lsCell = lsRow[cellRow].subnodes.FindAll(lsRow[cellRow].ByName("w:tc"));
                                        if (s_i.Length - 2 <= lsCell.Count)
                                        {
                                            for (int kk = 2; kk < s_i.Length; kk++)
                                            {
                                                if (SearchParagraph(lsCell[kk - 2], ((String)(s_i.GetValue(kk))).ToString(), false) == null)
                                                    return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                    break;
                                case "tableformat":
                                    for (int kk = 1; kk < s_i.Length; kk++)
                                    {
                                        if (!CheckTableFormat(tbls[ii], ((String)(s_i.GetValue(kk))).ToString()))
                                            return false;
                                    }
                                    break;
                                case "hascell":
                                    // hascell and tableparagraph with too few arguments return
                                    // true at once, which ends the checks for all tables.
                                    if (s_i.Length < 3)
                                        return true;
                                    if (!CheckHasCell(tbls[ii], ((String)(s_i.GetValue(1))).ToString(), ((String)(s_i.GetValue(2))).ToString()))
                                        return false;
                                    break;
                                case "tableparagraph":
                                    if (s_i.Length < 4)
                                        return true;
                                    // The second argument is compared with true after
                                    // lower-casing, so any other text means exact matching.
                                    if (!CheckTableParagraph(tbls[ii], ((String)s_i.GetValue(1)).ToString().ToLower(), ((String)s_i.GetValue(2)).ToString().ToLower() == "true" ? true : false, ((String)s_i.GetValue(3)).ToString().ToLower()))
                                        return false;
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Checks a table property given as type:value. tblcaption compares w:tblCaption exactly;
        /// tblwidth:pct(50) needs w:tblW of type pct with w:w/50 within 0.01, so 2500 gives 50;
        /// tblwidth:cm(x) needs type dxa with twips/567; align compares the first w:jc under the
        /// table. Unknown types pass.
        /// </summary>
        private bool CheckTableFormat(TORSALIONode snTbl, String CheckClause)
        {
            String type = "";
            String value = "";
            String[] cmdSets = CheckClause.Split(':');
            if (cmdSets.Length > 1)
            {
                type = ((String)cmdSets.GetValue(0)).ToString();
                value = ((String)cmdSets.GetValue(1)).ToString();
            }
            else
            {
                type = CheckClause;
            }
            switch (type.ToLower())
            {
                case "tblcaption":
                    TORSALIOAttribute tblCA = SearchAttrByAttrName(snTbl, "w:tblCaption", "w:val");
                    if (tblCA == null)
                        return false;
                    if (tblCA.value != value)
                        return false;
                    break;
                case "tblwidth":
                    String[] TblW = FunctionSpliter(value);
                    if (TblW.Length == 2)
                    {
                        switch (((String)TblW.GetValue(0)).ToString().ToLower())
                        {
                            case "pct":
                                TORSALIOAttribute tblWWd = SearchAttrByAttrName(snTbl, "w:tblW", "w:type");
                                if (tblWWd == null)
                                    return false;
                                if (tblWWd.value != "pct")
                                    return false;
                                TORSALIOAttribute attWWd = SearchAttrByAttrName(snTbl, "w:tblW", "w:w");
                                if (attWWd == null)
                                    return false;
                                double reslt = 0;
                                double attTwW = 0;
                                double.TryParse(attWWd.value, out attTwW);
                                double.TryParse(((String)TblW.GetValue(1)).ToString(), out reslt);
                                if (Math.Abs(Math.Round((attTwW / 50), 2) - reslt) > 0.01)
                                {
                                    return false;
                                }
                                break;
                            case "cm":
                                TORSALIOAttribute tblCmWd = SearchAttrByAttrName(snTbl, "w:tblW", "w:type");
                                if (tblCmWd == null)
                                    return false;
                                if (tblCmWd.value != "dxa")
                                    return false;
                                TORSALIOAttribute attCmWd = SearchAttrByAttrName(snTbl, "w:tblW", "w:w");
                                if (attCmWd == null)
                                    return false;
                                double rslCm = 0;
                                double attTwCm = 0;
                                double.TryParse(attCmWd.value, out attTwCm);
                                double.TryParse(((String)TblW.GetValue(1)).ToString(), out rslCm);
                                if (Math.Abs(Math.Round((attTwCm / 567), 2) - rslCm) > 0.01)
                                {
                                    return false;
                                }

                                break;
                        }
                    }
                    break;
                // cellwidth:3,4.5 needs exactly as many w:gridCol as values, each w:w/567 within
                // 0.01 of its value: 1701 gives 3.0.
                case "cellwidth":
                    String[] wdths = value.Split(',');
                    TORSALIONode tlg = SearchNodeByName(snTbl, "w:tblGrid");
                    List<TORSALIONode> gcls = tlg.subnodes.FindAll(tlg.ByName("w:gridCol"));
                    if (gcls.Count != wdths.Length)
                        return false;
                    for (int ii = 0; ii < gcls.Count; ii++)
                    {
                        TORSALIOAttribute Wc = gcls[ii].attributes.Find(gcls[ii].ByAttrName("w:w"));
                        if (Wc == null)
                            return false;
                        double reslt = 0;
                        double attclW = 0;
                        double.TryParse(Wc.value, out attclW);
                        double.TryParse(((String)wdths.GetValue(ii)).ToString(), out reslt);
                        if (Math.Abs(Math.Round(attclW / 567, 3) - Math.Round(reslt, 3)) > 0.01)
                            return false;
                    }
                    break;
                // cellheight:1,2 checks the first rows in order: each row's w:trHeight w:val/567
                // must be within 0.01 of its value, and the table may have more rows than values.
                case "cellheight":
                    String[] hgts = value.Split(',');
                    List<TORSALIONode> trs = snTbl.subnodes.FindAll(snTbl.ByName("w:tr"));
                    if (trs.Count < hgts.Length)
                        return false;

                    for (int ii = 0; ii < hgts.Length; ii++)
                    {
                        double reslt = 0;
                        double.TryParse(((String)hgts.GetValue(ii)).ToString(), out reslt);
                        double attvlH = 0;
                        TORSALIONode trHg = SearchNodeByName(trs[ii], "w:trHeight");
                        if (trHg == null)
                            return false;
                        TORSALIOAttribute trHAttr = trHg.attributes.Find(trHg.ByAttrName("w:val"));
                        if (trHAttr == null)
                            return false;
                        double attclH = 0;
                        double.TryParse(trHAttr.value, out attclH);
                        if (Math.Abs(Math.Round(attclH / 567, 3) - reslt) > 0.01)
                            return false;
                    }
                    break;
                // hasstyle looks up the table's w:tblStyle id in styles.xml and passes when that
                // style's w:name equals value ignoring case.
                case "hasstyle":
                    TORSALIONode tblStl = SearchNodeByName(snTbl, "w:tblStyle");
                    if (tblStl == null)
                        return false;
                    TORSALIOAttribute stId = tblStl.attributes.Find(tblStl.ByAttrName("w:val"));
                    if (stId == null)
                        return false;
                    List<TORSALIONode> stnod = SearchStyles("id:" + stId.value);
                    if (stnod.Count == 0)
                        return false;
                    for (int jj = 0; jj < stnod.Count; jj++)
                    {
                        if (SearchNodeByAttrVal(stnod[jj], "w:name", "w:val", value) != null)
                            return true;
                    }
                    return false;
                case "align":
                    if (SearchNodeByAttrVal(snTbl, "w:jc", "w:val", value) == null)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Finds the first cell whose paragraphs contain Text1, similarity matching, and checks its
        /// neighbour: left=v needs the previous cell to hold a w:t equal to v; right=v needs the
        /// next cell to hold such a w:t or a paragraph containing v. Only that first cell decides;
        /// with no matching cell the check passes.
        /// </summary>
        private bool CheckHasCell(TORSALIONode snTbl, String Text1, String CheckClause)
        {
            List<TORSALIONode> lsRow = snTbl.subnodes.FindAll(snTbl.ByName("w:tr"));
            for (int ii = 0; ii < lsRow.Count; ii++)
            {
                List<TORSALIONode> lsCell = lsRow[ii].subnodes.FindAll(lsRow[ii].ByName("w:tc"));
                for (int jj = 0; jj < lsCell.Count; jj++)
                {
                    ParaSourceData psd3 = SearchParagraph(lsCell[jj], Text1, true);
                    if (psd3 != null)
                    {
                        String[] cmdSets = CheckClause.Split('=');
                        String cParam = "";
                        String cValue = "";
                        if (cmdSets.Length > 1)
                        {
                            cParam = ((String)cmdSets.GetValue(0)).ToString();
                            cValue = ((String)cmdSets.GetValue(1)).ToString();
                        }
                        else
                        {
                            cParam = CheckClause;
                        }
                        switch (cParam.ToLower())
                        {
                            case "left":
                                TORSALIONode tnd = SearchParentNodeByName(psd3.ParaNode, "w:tc");
                                TORSALIONode catup = PreviousSibling(tnd, "w:tc");
                                if (catup == null)
                                    return false;
                                // The neighbour must hold a w:t whose whole value equals v
                                // ignoring case; text split across runs does not satisfy this
                                // lookup.
                                if (SearchNodeByValue(catup, "w:t", cValue) == null)
                                    return false;
                                break;
                            case "right":
                                TORSALIONode tdr = SearchParentNodeByName(psd3.ParaNode, "w:tc");
                                TORSALIONode catdr = NextSibling(tdr, "w:tc");
                                if (catdr == null)
                                    return false;
                                if (SearchNodeByValue(catdr, "w:t", cValue) == null)
                                {
                                    // For right, text split across runs can still pass through a
                                    // containment search over the next cell's paragraphs.
                                    ParaSourceData psdval = SearchParagraph(catdr, cValue, true);
                                    if (psdval == null)
                                        return false;
                                    return true;
                                }
                                break;
                        }
                        return true;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Collects, per cell, the first paragraph containing Text1, exact when IsSimilarity is
        /// false; with none found the check fails. CheckClause is wordformat(type:value),
        /// wordstyle(...) or paragraphformat(type:value), and the first collected paragraph's
        /// result is returned. Other function names pass.
        /// </summary>
        private bool CheckTableParagraph(TORSALIONode snTbl, String Text1, bool IsSimilarity, String CheckClause)
        {
            List<ParaSourceData> lsTablePSD = new List<ParaSourceData>();
            List<TORSALIONode> lsRow = snTbl.subnodes.FindAll(snTbl.ByName("w:tr"));
            for (int ii = 0; ii < lsRow.Count; ii++)
            {
                List<TORSALIONode> lsCell = lsRow[ii].subnodes.FindAll(lsRow[ii].ByName("w:tc"));
                for (int jj = 0; jj < lsCell.Count; jj++)
                {
                    ParaSourceData psd3 = SearchParagraph(lsCell[jj], Text1, IsSimilarity);
                    if (psd3 != null)
                        lsTablePSD.Add(psd3);

                }
            }
            if (lsTablePSD.Count == 0)
                return false;
            String[] Phrases = FunctionSpliter(CheckClause);
            for (int zz = 0; zz < lsTablePSD.Count; zz++)
            {
                switch (Phrases.GetValue(0).ToString())
                {
                    case "wordstyle":
                    case "wordformat":
                        String[] WordFormat = ((String)(Phrases.GetValue(1))).ToString().Split(':');
                        return CheckWordFormat(lsTablePSD[zz], WordFormat.GetValue(0).ToString(), WordFormat.GetValue(1).ToString());
                    case "paragraphformat":
                        return CheckParagraphFormat(lsTablePSD[zz].ParaNode, ((String)(Phrases.GetValue(1))).ToString());
                }
            }
            return true;
        }

        /// <summary>
        /// viewmergeddata:yes needs a w:viewMergedData element in word\settings.xml, and no needs
        /// none. Without settings.xml the tree is empty, so yes fails and no passes. Other keys
        /// pass.
        /// </summary>
        private bool CheckMailMerge(String CheckClause)
        {
            TORSALIONode settings = new TORSALIONode();
            if (File.Exists(DecompressedRoot + "word\\settings.xml"))
            {
                String sttng = File.ReadAllText(DecompressedRoot + "word\\settings.xml");
                XmlReader rdr = XmlReader.Create(new StringReader(sttng));
                settings.AddNode("w:settings", rdr, 0);
            }
            String[] pam = CheckClause.Split(new Char[] { ':' });
            String pp = "";
            String ppv = "";
            if (pam.Length > 1)
            {
                pp = ((String)pam.GetValue(0)).ToString();
                ppv = ((String)pam.GetValue(1)).ToString();
            }
            else
            {
                pp = ((String)pam.GetValue(0)).ToString();
            }
            switch (pp.ToLower())
            {
                case "viewmergeddata":
                    TORSALIONode nvmc = SearchNodeByName(settings, "w:viewMergedData");
                    switch (ppv.ToLower())
                    {
                        case "yes":
                            if (nvmc == null)
                            {
                                return false;
                            }
                            break;
                        case "no":
                            if (nvmc != null)
                            {
                                return false;
                            }
                            break;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// distinctcount:N counts recipients whose wne:active w:val is 1 and needs exactly N of
        /// them, with no two active entries sharing a wne:hash value. The key is case-sensitive, a
        /// clause without a colon passes, and a missing recipientData.xml counts as zero
        /// recipients.
        /// </summary>
        private bool CheckRecipientData(String CheckClause)
        {
            TORSALIONode rec = new TORSALIONode();
            List<TORSALIONode> lsn = null;
            if (File.Exists(DecompressedRoot + "word\\recipientData.xml"))
            {
                String sttng = File.ReadAllText(DecompressedRoot + "word\\recipientData.xml");
                XmlReader rdr = XmlReader.Create(new StringReader(sttng));
                rec.AddNode("wne:recipients", rdr, 0);
            }
            lsn = rec.subnodes.FindAll(rec.ByName("wne:recipientData"));
            String[] pam = CheckClause.Split(new Char[] { ':' });
            String pp = "";
            String ppv = "";
            if (pam.Length > 1)
            {
                pp = ((String)pam.GetValue(0)).ToString();
                ppv = ((String)pam.GetValue(1)).ToString();
            }
            else
            {
                return true;
            }
            switch (pp)
            {
                case "distinctcount":
                    int cnt = 0;
                    int acti = 0;
                    int.TryParse(ppv, out cnt);
                    Dictionary<String, String> hash = new Dictionary<string, string>();
                    for (int ii = 0; ii < lsn.Count; ii++)
                    {
                        TORSALIOAttribute actv = SearchAttrByAttrName(lsn[ii], "wne:active", "wne:val");
                        TORSALIOAttribute hash1 = SearchAttrByAttrName(lsn[ii], "wne:hash", "wne:val");
                        // Entries whose wne:active is not 1 are skipped and may share hashes with
                        // active ones.
                        if (actv.value == "1")
                        {
                            acti++;
                            if (!hash.ContainsKey(hash1.value))
                            {
                                hash.Add(hash1.value, "OK");
                            }
                            else
                            {
                                return false;
                            }

                        }
                    }
                    if (cnt != acti)
                        return false;
                    break;

            }
            return true;
        }

        /// <summary>
        /// Checks document protection. status(attr,val) needs a w:documentProtection whose w:attr
        /// equals val and whose w:enforcement is 1. sector(text,formprot=x) finds the first
        /// top-level paragraph containing text and compares w:formProt in its own or the body's
        /// w:sectPr. password(pw) recomputes the hash from the lower-cased password with the stored
        /// salt and spin count.
        /// </summary>
        private bool CheckDocumentProtection(String CheckClause)
        {
            String[] pam = FunctionSpliter(CheckClause);
            TORSALIONode settings = new TORSALIONode();
            if (File.Exists(DecompressedRoot + "word\\settings.xml"))
            {
                String sttng = File.ReadAllText(DecompressedRoot + "word\\settings.xml");
                XmlReader rdr = XmlReader.Create(new StringReader(sttng));
                settings.AddNode("w:settings", rdr, 0);
            }
            switch (((String)pam.GetValue(0)).ToString().ToLower())
            {
                case "status":
                    if (settings == null)
                    {
                        return false;
                    }
                    // The attribute name is w: plus the lower-cased first argument, and
                    // SearchNodeByAttrVal compares names and values ignoring case, so
                    // status(edit,readOnly) matches w:edit readOnly.
                    if (SearchNodeByAttrVal(settings, "w:documentProtection", "w:" + ((String)pam.GetValue(1)).ToString().ToLower(), ((String)pam.GetValue(2)).ToString().ToLower()) == null)
                        return false;
                    if (SearchNodeByAttrVal(settings, "w:documentProtection", "w:enforcement", "1") == null)
                        return false;
                    break;
                case "sector":
                    List<TORSALIONode> lsSrt = RootNode.subnodes.FindAll(RootNode.ByName("w:p"));
                    bool FindInLine = false;
                    for (int ii = 0; ii < lsSrt.Count; ii++)
                    {
                        // Once a paragraph matches, FindInLine stays true, so the section check
                        // runs from that paragraph on; the formprot key returns on the first such
                        // paragraph.
                        ParaSourceData psd = IsMatchedParagraph(lsSrt[ii], pam.GetValue(1).ToString().ToLower(), true);
                        if (psd != null)
                        {
                            FindInLine = true;
                        }
                        if (FindInLine)
                        {
                            TORSALIONode sctPrp = SearchNodeByName(lsSrt[ii], "w:sectPr");
                            // A paragraph's own w:sectPr is used when present; otherwise the
                            // body-level w:sectPr is read.
                            if(sctPrp == null)
                                sctPrp = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                            if (sctPrp == null)
                                return false;
                            String FindStr = ((String)pam.GetValue(2)).ToString();
                            String[] FindKeyVal = FindStr.Split('=');
                            switch (FindKeyVal.GetValue(0).ToString().ToLower())
                            {
                                case "formprot":
                                    TORSALIOAttribute frmL = SearchAttrByAttrName(sctPrp, "w:formProt", "w:val");
                                    if (frmL != null)
                                    {
                                        if (FindKeyVal.GetValue(1).ToString().ToLower() == frmL.value.ToLower())
                                        {
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        // A missing w:formProt passes only when 1 is expected.
                                        if (FindKeyVal.GetValue(1).ToString().ToLower() == "1")
                                        {
                                            return true;
                                        }

                                    }
                                    return false;
                            }

                        }
                    }
                    return false;
                case "password":
                    if (settings == null)
                    {
                        return false;
                    }

                    TORSALIOAttribute spinAtt = SearchAttrByAttrName(settings, "w:documentProtection", "w:cryptSpinCount");
                    if (spinAtt == null)
                        return false;
                    int spincount = 0;
                    int.TryParse(spinAtt.value, out spincount);

                    TORSALIOAttribute slatAtt = SearchAttrByAttrName(settings, "w:documentProtection", "w:salt");
                    if (slatAtt == null)
                        return false;
                    TORSALIOAttribute hashAtt = SearchAttrByAttrName(settings, "w:documentProtection", "w:hash");
                    if (hashAtt == null)
                        return false;
                    String password = ((String)pam.GetValue(1)).ToString().ToLower();
                    DocumentProtections dpr = new DocumentProtections();
                    // The comparison is exact, so DocumentProtections.generateHash must return the
                    // same text form as the stored w:hash.
                    if (dpr.generateHash(password, slatAtt.value, spincount) != hashAtt.value)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Checks compatibility settings in word\settings.xml, which must exist.
        /// documentlayout:2000 needs every listed element under w:compat, a w:compatSetting named
        /// compatibilityMode and a w:compatSetting with w:val 14. Other types and values pass.
        /// </summary>
        private bool CheckFileAdvanceSetting(String CheckClause)
        {

            String type = "";
            String value = "";

            String[] pam = CheckClause.Split(new Char[] { ':' });
            if (pam.Length > 1)
            {
                type = ((String)pam.GetValue(0)).ToString();
                value = ((String)pam.GetValue(1)).ToString();
            }
            else
            {
                type = ((String)pam.GetValue(0)).ToString();

            }

            if (File.Exists(DecompressedRoot + "word\\settings.xml"))
            {
                String sttng = File.ReadAllText(DecompressedRoot + "word\\settings.xml");
                XmlReader rdr = XmlReader.Create(new StringReader(sttng));
                TORSALIONode settings = new TORSALIONode();
                settings.AddNode("w:settings", rdr, 0);
                switch (type.ToLower())
                {
                    case "documentlayout":
                        switch (value)
                        {
                            case "2000":
                                TORSALIONode comp = SearchNodeByName(settings, "w:compat");
                                String[] nds = new String[] 
                                {             
                                    "w:doNotBreakWrappedTables",
                                    "w:selectFldWithFirstOrLastChar",
                                    "w:doNotWrapTextWithPunct",
                                    "w:doNotUseEastAsianBreakRules",
                                    "w:useWord2002TableStyleRules",
                                    "w:growAutofit",
                                    "w:useNormalStyleForList",
                                    "w:doNotUseIndentAsNumberingTabStop",
                                    "w:useAltKinsokuLineBreakRules",
                                    "w:allowSpaceOfSameStyleInTable",
                                    "w:doNotSuppressIndentation",
                                    "w:doNotAutofitConstrainedTables",
                                    "w:autofitToFirstFixedWidthCell",
                                    "w:underlineTabInNumList",
                                    "w:displayHangulFixedWidth",
                                    "w:splitPgBreakAndParaMark",
                                    "w:doNotVertAlignCellWithSp",
                                    "w:doNotBreakConstrainedForcedTable",
                                    "w:doNotVertAlignInTxbx",
                                    "w:useAnsiKerningPairs",
                                    "w:cachedColBalance"
                                };
                                // w:compat must contain every listed element; one missing fails
                                // the check.
                                if (!CheckNodesByNames(comp, nds, true))
                                    return false;
                                if (SearchNodeByAttrVal(settings, "w:compatSetting", "w:name", "compatibilityMode") == null)
                                    return false;
                                if (SearchNodeByAttrVal(settings, "w:compatSetting", "w:val", "14") == null)
                                    return false;
                                break;
                        }
                        break;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 搜尋宣告中的節點，確認是否存在或不存在
        /// </summary>
        /// <param name="sn">父节点</param>
        /// <param name="NodesName">名稱陣列</param>
        /// <param name="MustBeAvaiable">(true)一定要存在 或 (false)一定不可存在</param>
        /// <returns>(true)符合條件 或 (false)不符合條件</returns>
        private bool CheckNodesByNames(TORSALIONode sn, String[] NodesName, bool MustBeAvaiable)
        {
            for (int ii = 0; ii < NodesName.Length; ii++)
            {
                // Each name is looked up among all descendants of sn, and the first name that
                // breaks the rule returns false.
                if (SearchNodeByName(sn, ((String)NodesName.GetValue(ii)).ToString()) != null)
                {
                    if (!MustBeAvaiable)
                        return false;
                }
                else
                {
                    if (MustBeAvaiable)
                        return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 分析語法
        /// </summary>
        /// <param name="sFunction"></param>
        /// <returns></returns>
        private String[] FunctionSpliter(String sFunction)
        {
            List<String> ret = new List<String>();
            // Text without both '(' and ')' comes back whole as one element. Otherwise it is split
            // at every unquoted '(', ')' and ',', and quote marks are removed while their contents
            // are kept literally. Example: f(a,'b,c') gives f, a and b,c; g(h(x)) gives g, h, x
            // and an empty string, because each ')' emits the pending text even when empty.
            if (!sFunction.Contains("(") || !sFunction.Contains(")"))
            {
                ret.Add(sFunction);
                return ret.ToArray();
            }
            {
                String tmp = "";
                bool WithinSQuote = false;
                bool WithinDQuote = false;
                bool SpecialChar = false;
                for (int ii = 0; ii < sFunction.Length; ii++)
                {
                    String CharVal = sFunction.Substring(ii, 1);
                    switch (CharVal)
                    {
                        // A tilde becomes a backslash in the output, while a real backslash is
                        // dropped and sets SpecialChar, which is never cleared, so every later
                        // '(', ')' and ',' is kept as text.
                        case "~":
                            tmp += "\\";
                            break;
                        case "\\":
                            SpecialChar = true;
                            break;
                        case "(":
                            if (SpecialChar)
                            {
                                tmp += CharVal;
                            }
                            else
                            {
                                if (!WithinDQuote && !WithinSQuote)
                                {
                                    ret.Add(tmp);
                                    tmp = "";
                                }
                                else
                                {
                                    tmp += CharVal;
                                }
                            }
                            break;
                        case ")":
                        case ",":
                            if (SpecialChar)
                            {
                                tmp += CharVal;
                            }
                            else
                            {
                                if (!WithinDQuote && !WithinSQuote)
                                {
                                    ret.Add(tmp);
                                    tmp = "";
                                }
                                else
                                {
                                    tmp += CharVal;
                                }
                            }
                            break;
                        // A single quote inside double quotes is kept, and the reverse; otherwise
                        // a quote only toggles the quoted state.
                        case "'":
                            if (WithinDQuote)
                            {
                                tmp += CharVal;
                            }
                            else
                            {
                                WithinSQuote = !WithinSQuote;
                            }
                            break;
                        case "\"":
                            if (WithinSQuote)
                            {
                                tmp += CharVal;
                            }
                            else
                            {
                                WithinDQuote = !WithinDQuote;
                            }
                            break;
                        default:
                            tmp += CharVal;
                            break;
                    }

                }
                // Text after the last delimiter is kept only when non-empty.
                if (tmp != "")
                {
                    ret.Add(tmp);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Splits a command line into tokens at unquoted spaces: a space sets missedPreSepChar, and
        /// the next ordinary character outside brackets starts a new token. A bracket group stays
        /// in the token it began in, and ')' closes that token. Spaces inside brackets are dropped,
        /// those inside double quotes kept along with the quotes. Example: a b(c d) gives a and
        /// b(cd).
        /// </summary>
        private String[] CommandSpliter(String sCommand)
        {
            List<String> ret = new List<String>();
            String tmp = "";
            bool insideBracket = false;
            bool missedPreSepChar = false;
            bool insideDoubleQuote = false;
            for (int ii = 0; ii < sCommand.Length; ii++)
            {
                String CharVal = sCommand.Substring(ii, 1);
                switch (CharVal)
                {
                    case "(":
                        if (!insideDoubleQuote)
                        {
                            insideBracket = true;
                            tmp += CharVal;
                        }
                        else
                        {
                            tmp += CharVal;
                        }
                        break;
                    case ")":
                        if (!insideDoubleQuote)
                        {
                            insideBracket = false;
                            if (tmp != "")
                            {
                                tmp += CharVal;
                                ret.Add(tmp);
                                tmp = "";
                            }
                        }
                        else
                        {
                            tmp += CharVal;
                        }
                        break;
                    case "\"":
                        insideDoubleQuote = !insideDoubleQuote;
                        tmp += CharVal;
                        break;
                    case " ":
                        if (insideDoubleQuote)
                        {
                            tmp += CharVal;
                        }
                        else
                        {
                            missedPreSepChar = true;
                        }
                        break;
                    default:
                        if (missedPreSepChar)
                        {
                            if (!insideBracket)
                            {
                                if (tmp != "")
                                {
                                    ret.Add(tmp);
                                    tmp = "";
                                }
                                tmp = CharVal;
                                missedPreSepChar = false;
                            }
                            else
                            {
                                tmp += CharVal;
                            }
                        }
                        else
                        {
                            tmp += CharVal;
                        }
                        break;
                }


            }
            if (tmp != "")
            {
                ret.Add(tmp);
            }

            String[] retTrim = ret.ToArray();
            for (int iii = 0; iii < retTrim.Length; iii++)
            {
                // Each token is trimmed of whitespace and then of U+FEFF, character 65279, the
                // byte order mark that can lead text read from a file.
                String tmpTrim = ((String)retTrim.GetValue(iii)).ToString().Trim().Trim(Convert.ToChar(65279));
                retTrim.SetValue((Object)tmpTrim, iii);
            }
            return retTrim;
        }


        /// <summary>
        /// Resolves partPath to a full path and returns it only when it lies under
        /// DecompressedRoot, compared ignoring case; otherwise, or when path resolution throws, it
        /// returns null. The trailing separator stops a sibling folder whose name merely starts
        /// with the root's name from counting as inside. Example: media/image1.png under word
        /// resolves inside, while ../../x.png does not.
        /// </summary>
        private String GetPathInsideRoot(String partPath)
        {
            try
            {
                String root = Path.GetFullPath(DecompressedRoot);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    root += Path.DirectorySeparatorChar;
                String full = Path.GetFullPath(partPath);
                if (full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    return full;
            }
            catch (Exception)
            { }
            return null;
        }

        /// <summary>
        /// Looks up a relationship by Id in the _rels folder beside the current part: for XMLFile
        /// word\document.xml that is word\_rels\document.xml.rels, then word\_rels\.rels. The Id
        /// compare is exact. Without either file an empty new node is returned rather than null;
        /// with a file but no matching Id the result is null.
        /// </summary>
        private TORSALIONode getRelationNodeById(String rID)
        {


            // XMLFile must contain a backslash; the text before the last one is the part's folder,
            // so word\header1.xml also resolves through word\_rels\document.xml.rels when that
            // file exists.
            String RelationFolder = XMLFile.Substring(0, XMLFile.LastIndexOf('\\'));
            Buffer.BufferManager bm = new Buffer.BufferManager();
            TORSALIONode RootNode = new TORSALIONode();


            String relationFile = "";
            if (File.Exists(DecompressedRoot + RelationFolder + "\\_rels\\document.xml.rels"))
                relationFile = DecompressedRoot + RelationFolder + "\\_rels\\document.xml.rels";
            else
            {
                if (File.Exists(DecompressedRoot + RelationFolder + "\\_rels\\.rels"))
                    relationFile = DecompressedRoot + RelationFolder + "\\_rels\\.rels";

            }

            if (relationFile == "")
                return RootNode;

            // The relationships part is parsed from Relationships, so its direct children are the
            // Relationship elements searched below.
            String docText = System.IO.File.ReadAllText(relationFile, System.Text.Encoding.UTF8);
            XmlReader xmlRdr = XmlReader.Create(new StringReader(docText));
            RootNode.AddNode("Relationships", xmlRdr, 0);

            for (int ii = 0; ii < RootNode.subnodes.Count; ii++)
            {
                for (int jj = 0; jj < RootNode.subnodes[ii].attributes.Count; jj++)
                {
                    TORSALIOAttribute Att = RootNode.subnodes[ii].attributes.Find(RootNode.subnodes[ii].ByAttrName("Id"));
                    // The Id is compared exactly; a node with no attributes is skipped by the
                    // inner loop.
                    if (Att.value == rID)
                    {
                        return RootNode.subnodes[ii];
                    }
                }

            }

            return null;

        }


        /// <summary>
        /// Splits the paragraph's direct runs into complex fields: a run with fldChar begin opens
        /// one, later runs up to one with fldChar end have their instrText joined, and the end run
        /// emits a fldSChar with the trimmed text and size. Example: begin, instrText X, instrText
        /// ○ with w:sz 28, end gives text X○ and size 28. The begin run's own instrText is not
        /// collected.
        /// </summary>
        private List<fldSChar> getfldSChars(TORSALIONode wp)
        {
            List<fldSChar> ret = new List<fldSChar>();

            String TxtBetw = "";
            List<TORSALIONode> lsRelation = wp.subnodes.FindAll(wp.ByName("w:r"));
            bool Encountered = false;
            int fSize = 0;
            for (int ii = 0; ii < lsRelation.Count; ii++)
            {
                if (!Encountered)
                {
                    // Only a direct run holding fldChar begin opens a field; runs before it are
                    // ignored.
                    if (SearchNodeByAttrVal(lsRelation[ii], "w:fldChar", "w:fldCharType", "begin") != null)
                    {

                        Encountered = true;
                    }

                }
                else
                {
                    // A shape character must be the entire instrText value of some descendant of
                    // the run, compared after lower-casing.
                    if (SearchNodeByValue(lsRelation[ii], "w:instrText", "○") != null ||
                        SearchNodeByValue(lsRelation[ii], "w:instrText", "□") != null ||
                        SearchNodeByValue(lsRelation[ii], "w:instrText", "△") != null ||
                        SearchNodeByValue(lsRelation[ii], "w:instrText", "◇") != null)
                    {
                        TORSALIOAttribute fsatt = SearchAttrByAttrName(lsRelation[ii], "w:sz", "w:val");
                        if (fsatt != null)
                        {
                            int.TryParse(fsatt.value, out fSize);
                        }

                    }

                    if (SearchNodeByAttrVal(lsRelation[ii], "w:fldChar", "w:fldCharType", "end") != null)
                    {
                        Encountered = false;
                        TxtBetw = TxtBetw.Trim();
                        fldSChar fsChar = new fldSChar(TxtBetw, fSize);
                        ret.Add(fsChar);
                        TxtBetw = "";
                        // Resetting fSize means a field with no shape run reports size 0.
                        fSize = 0;
                    }
                    else
                    {
                        // Every run between begin and end, shape runs included, adds its first
                        // instrText to the field's text.
                        TORSALIONode sntxt = SearchNodeByName(lsRelation[ii], "w:instrText");
                        if (sntxt != null)
                        {
                            TxtBetw += sntxt.value;
                        }
                    }
                }
            }
            return ret;


        }
    }
}
