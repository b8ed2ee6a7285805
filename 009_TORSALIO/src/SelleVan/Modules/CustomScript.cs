/*
 * Grades a student's PowerPoint exam file by checking its Open XML parts for the settings each
 * task demands, and returns a list of ResultInfo entries, one per requirement found unmet.
 * CheckCustomScript is the entry point: it records the document name, derives the extraction
 * folder from the MD5 of that name, and sends the script id by its three-letter prefix to one of
 * six graders (q01, q02, m01, m02, p01, p02). Each grader switches on the full id and reads the
 * package through TORSALIONodeHelper and the local helpers. getSlideNode turns a slide index into
 * its slide, layout, master and theme nodes. getAllSlideLayoutNode maps layout types to layout
 * nodes, getXfrm converts EMU geometry to centimetres, and CheckFileEqual hashes embedded media
 * against expected values. setRootNode must supply the presentation root before any slide-based
 * check runs, and the print-option tasks read the live PowerPoint application taken from the
 * ExamChecker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORSALIO.Core;
using System.IO;
using TORSALIO.Buffer;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    public class CustomScript
    {
        /// <summary>
        /// Path given to the latest CheckCustomScript call; getDiagram hashes it to rebuild the
        /// extraction folder, so it must be set before any diagram lookup.
        /// </summary>
        private string DocFileName;
        /// <summary>
        /// Supplies the module's temporary directory, which becomes the parent of each document's
        /// extraction folder.
        /// </summary>
        private BufferManager bm = new BufferManager();
        /// <summary>
        /// Presentation root set through setRootNode; getSlideNode reads its p:sldId entries, so
        /// every slide-based check depends on it being set first.
        /// </summary>
        private TORSALIONode rootNode = null;
        /// <summary>
        /// Static, so one value is shared by every CustomScript instance, and the most recent
        /// setRootNode call on any instance overwrites it.
        /// </summary>
        private static int CategoryIndex = -1;
        /// <summary>
        /// Extraction folder of the graded package, ending in a backslash; CheckFileEqual builds
        /// default-location paths under it, so it must be set before any media hash check.
        /// </summary>
        private string DecompressedRoot = "";
        /// <summary>
        /// Checker that owns the PowerPoint application object; CheckCustomScript reads its ppt
        /// member on every call.
        /// </summary>
        private ExamChecker ec = null;
        /// <summary>
        /// PowerPoint application taken from the checker; only the print-option tasks (p01-10,
        /// p02-9) read its active presentation.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint._Application inpp = null;

        public CustomScript(ExamChecker ec)
        {
            // Only the checker is stored here; the application object is fetched later, on each
            // CheckCustomScript call, so replacing ec.ppt between calls is picked up.
            this.ec = ec;
        }

        public void setRootNode(TORSALIONode rootNode, int CategoryIndex)
        {
            // The root node is per instance, while the category index is written to the static
            // field shared by all instances.
            this.rootNode = rootNode;
            CustomScript.CategoryIndex = CategoryIndex;
        }

        public List<ResultInfo> CheckCustomScript(string fullScriptId, string DocFileName)
        {
            // Refreshed on every call so that the print checks see whatever presentation the
            // application currently has open, not the one present at construction.
            inpp = ec.ppt;

            // The helper's static document name is set before any grader runs, so every getNode
            // and relationship lookup made during this call happens after it.
            TORSALIONodeHelper.DocFileName = DocFileName;
            this.DocFileName = DocFileName;
            // Example: a temp directory of "C:\tmp\" and a name hashing to "ab12…" give
            // "C:\tmp\ab12…\"; the trailing backslash lets callers append "ppt\\…" directly.
            DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";

            // Picks the document path itself when that file exists, otherwise the hashed folder
            // name under the temp directory without the trailing backslash.
            string OfficeTmpPath = File.Exists(this.DocFileName) ? this.DocFileName : bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);

            // Only the first three characters, lower-cased, choose the grader: "M01-7" goes to
            // m01. An id shorter than three characters makes Substring throw, and this call sits
            // outside any try block, so the exception reaches the caller.
            switch (fullScriptId.ToLower().Substring(0, 3))
            {
                case "q01":
                    // q01 and q02 match the full id without lower-casing it, so "Q01-1" reaches
                    // q01 but matches no case and comes back as an empty list.
                    return q01(fullScriptId);
                case "q02":
                    return q02(fullScriptId);
                case "m01":
                    return m01(fullScriptId);
                case "m02":
                    return m02(fullScriptId);
                case "p01":
                    return p01(fullScriptId);
                case "p02":
                    return p02(fullScriptId);
                default:
                    // An unknown prefix yields an empty list, the same shape a grader returns when
                    // every requirement passes.
                    return new List<ResultInfo>();
            }
        }

        //基礎Q01
        private List<ResultInfo> q01(string scriptId)
        {
            // Collects the findings for one q01 task. Cases that end in break leave at most one
            // message in Summary, which is added after the switch together with goCategory as the
            // jump target. Cases that end in return build returnInfosList themselves, one entry
            // per unmet sub-requirement.
            List<ResultInfo> returnInfosList = new List<ResultInfo>();
            // Holds the message added after the switch for cases that end in break; an empty
            // string means nothing is reported.
            string Summary = string.Empty;//彙總
            // Jump target stored with the final entry, written as "Slides=n"; when several checks
            // fail, the last failing check sets it.
            string goCategory = string.Empty;
            // Counts failed sub-checks so that a case can replace its separate messages with one
            // combined message when every sub-check failed.
            int total = 0;
            // Every ResultInfo produced by this grader carries this same category value.
            int baseCategoryIndex = -35;//起始題庫index=-35
            // Any exception inside a case, such as dereferencing a node that was not found, is
            // turned into a single error entry in the catch; entries added before the exception
            // stay in the list.
            try
            {
                switch (scriptId)
                {
                    case "q01-1":
                        // getSlideNode always returns keys 0 to 6, filling absent parts with null,
                        // so indexing [0] below never throws KeyNotFoundException even when a
                        // slide does not exist; the node may still be null.
                        Dictionary<int, TORSALIONode> dict0 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> dict1 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dict2 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> dict3 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> dict4 = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> dict5 = getSlideNode(rootNode, 5);
                        Dictionary<int, TORSALIONode> dict6 = getSlideNode(rootNode, 6);
                        TORSALIONode n0 = dict0[0];
                        TORSALIONode n1 = dict1[0];
                        TORSALIONode n2 = dict2[0];
                        TORSALIONode n3 = dict3[0];
                        TORSALIONode n4 = dict4[0];
                        TORSALIONode n5 = dict5[0];
                        TORSALIONode n6 = dict6[0];
                        // Passes only when the file has exactly seven slides and slides 1 to 7
                        // contain, in order, the seven heading texts taken from the outline; any
                        // count or text mismatch yields the single outline message.
                        if (!(getPresentationCount() == 7 && TORSALIONodeHelper.SearchNodeByValueContains(n0, "a:t", "長灘島旅遊資訊") != null && ((TORSALIONodeHelper.SearchNodeByValueContains(n1, "a:t", "關於長灘島") != null && TORSALIONodeHelper.SearchNodeByValueContains(n2, "a:t", "如何前往") != null && TORSALIONodeHelper.SearchNodeByValueContains(n3, "a:t", "精選飯店") != null && TORSALIONodeHelper.SearchNodeByValueContains(n4, "a:t", "自然景觀") != null && TORSALIONodeHelper.SearchNodeByValueContains(n5, "a:t", "娛樂活動") != null && TORSALIONodeHelper.SearchNodeByValueContains(n6, "a:t", "美食購物") != null))))
                        {
                            Summary = "未使用從大綱插入投影片，以「文件」資料夾中的「長灘島旅遊.docx」內容新增簡報檔，並清除Word預設格式";
                        }
                        else
                        {
                            // With the outline present, the shape after the first p:sp of slide 5
                            // (index 4) is examined. If no p:sp is found, reading NextNode on null
                            // throws and the catch reports an error.
                            TORSALIONode ns = TORSALIONodeHelper.SearchNodeByName(n4, "p:sp").NextNode;
                            if (ns != null)
                            {
                                TORSALIONode intNode3 = TORSALIONodeHelper.SearchNodeByName(ns, "a:rPr");
                                // Run properties that still hold child elements are taken as
                                // leftover imported formatting, which gives the "format not
                                // cleared" message.
                                if (intNode3 != null && intNode3.subnodes.Count > 0)
                                {
                                    //清除格式
                                    Summary = "未清除Word預設格式";
                                }
                            }

                        }
                        // Leaves the switch so that the shared tail adds Summary, if set, with an
                        // empty jump target.
                        break;
                    case "q01-2":
                        // Slide 2 (index 1) and slide 7 (index 6) are compared to see whether the
                        // heading moved from the end of the deck to second place.
                        Dictionary<int, TORSALIONode> dict28 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dict29 = getSlideNode(rootNode, 6);

                        TORSALIONode n28 = dict28[0];
                        TORSALIONode n29 = dict29[0];

                        // A message is recorded when either slide is missing, when the heading
                        // text appears on both slides, or when it appears on slide 7 without
                        // appearing on slide 2.
                        if (!(n28 != null && n29 != null && (TORSALIONodeHelper.SearchNodeByValueContains(n28, "a:t", "關於長灘島") != null || TORSALIONodeHelper.SearchNodeByValueContains(n29, "a:t", "關於長灘島") == null)) || TORSALIONodeHelper.SearchNodeByValueContains(n28, "a:t", "關於長灘島") != null && TORSALIONodeHelper.SearchNodeByValueContains(n29, "a:t", "關於長灘島") != null)
                        {
                            //投影片 排序
                            goCategory = "Slides=7";
                            Summary = "未調整最後一張標題為「關於長灘島」投影片的順序，使其成為第2張投影片";
                        }
                        break;
                    case "q01-3":
                        // Always reads slideMaster1.xml, so only the first master of the deck is
                        // graded.
                        TORSALIONode master03 = getMasterNode();

                        // n30 is the master's title text style; n30p is the first shape on the
                        // master and n30p3 that shape's 3-D settings, which carry the WordArt
                        // bevel and material.
                        TORSALIONode n30 = TORSALIONodeHelper.SearchNodeByName(master03, "p:titleStyle");
                        TORSALIONode n30p = TORSALIONodeHelper.SearchNodeByName(master03, "p:sp");
                        TORSALIONode n30p3 = TORSALIONodeHelper.SearchNodeByName(n30p, "a:sp3d");

                        //[條件2]
                        string msgA = "未設定「母片標題樣式」套用「填滿 – 紅色，輔色 2，霧面質感浮凸」文字藝術師樣式\n";

                        // n31 repeats the titleStyle lookup; n32 is the first solid fill inside
                        // it, whose sRGB value holds the text fill colour.
                        TORSALIONode n31 = TORSALIONodeHelper.SearchNodeByName(master03, "p:titleStyle");
                        TORSALIONode n32 = TORSALIONodeHelper.SearchNodeByName(n31, "a:solidFill");

                        //[條件3]
                        TORSALIOAttribute s33 = TORSALIONodeHelper.SearchAttrByAttrName(n32, "a:srgbClr", "val");
                        string msgB = "未設定「母片標題樣式」之文字藝術師樣式，使用文字填滿「藍色」\n";


                        //[條件4]
                        TORSALIONode n35 = TORSALIONodeHelper.SearchNodeByAttrVal(n31, "a:defRPr", "spc", "800");
                        string msgC = "未設定「母片標題樣式」使用字元間距加寬8pt\n";

                        // One combined message is used only when the typeface, WordArt, fill
                        // colour and spacing settings are all absent; size is not part of this
                        // test and is checked only in the else branch.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(n30, "a:latin", "typeface", "微軟正黑體") == null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(n30, "a:ea", "typeface", "微軟正黑體") == null
                            && n30p3 == null
                            && s33 == null
                            && n35 == null)
                        {
                            Summary = "未編輯「投影片母片」，設定「母片標題樣式」字型為「微軟正黑體」、大小44pt、套用「填滿 - 紅色, 輔色 2, 霧面質感浮凸」文字藝術師樣式，文字填滿「藍色」，字元間距加寬8pt";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            // Both the Latin and the East Asian typeface must be set; if either
                            // one is missing, the font message is added.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n30, "a:latin", "typeface", "微軟正黑體") == null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(n30, "a:ea", "typeface", "微軟正黑體") == null)
                            {
                                Summary = "未設定「母片標題樣式」字型為「微軟正黑體」\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            // sz is in hundredths of a point, so "4400" is 44 pt.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n30, "a:defRPr", "sz", "4400") == null)
                            {
                                Summary = "未設定「母片標題樣式」字型大小為44pt\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            if (n30p3 == null)
                            {
                                Summary = msgA;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            else
                            {
                                // The WordArt style is recognised by four values on the 3-D node:
                                // matte material, a 25400 EMU contour (2 pt at 12700 EMU per
                                // point), an artDeco top bevel, and accent2 colour.
                                TORSALIOAttribute atrr1 = n30p3.attributes.Find(n30p3.ByAttrName("prstMaterial"));
                                TORSALIOAttribute atrr3 = n30p3.attributes.Find(n30p3.ByAttrName("contourW"));
                                TORSALIOAttribute atrr5 = TORSALIONodeHelper.SearchAttrByAttrName(n30p3, "a:schemeClr", "val");
                                if (!((atrr1 != null && atrr1.value.Equals("matte")) && (atrr3 != null && atrr3.value.Equals("25400")) && TORSALIONodeHelper.SearchNodeByAttrVal(n30p3, "a:bevelT", "prst", "artDeco") != null && atrr5 != null && atrr5.value.Equals("accent2")))
                                {
                                    Summary = msgA;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                            }
                            // With no solid fill the colour message is added directly; with a
                            // fill, the sRGB value must be exactly "0070C0".
                            if (n32 != null)//[條件2]
                            {
                                if (s33 == null || s33.value != "0070C0")//[條件3]
                                {
                                    Summary = msgB;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                            }
                            else
                            {
                                Summary = msgB;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            if (n35 == null)//[條件4]
                            {
                                Summary = msgC;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }


                        // Returns directly, so the shared tail never adds Summary a second time
                        // for this case.
                        return returnInfosList;
                    case "q01-4":
                        // Grades the second outline level of the master's body text style, whose
                        // settings live under a:lvl2pPr.
                        TORSALIONode nozs3 = getMasterNode();
                        TORSALIONode nozs31 = TORSALIONodeHelper.SearchNodeByName(nozs3, "p:bodyStyle");
                        TORSALIONode nozs40 = TORSALIONodeHelper.SearchNodeByName(nozs31, "a:lvl2pPr");
                        TORSALIOAttribute zsT1 = TORSALIONodeHelper.SearchAttrByAttrName(nozs40, "a:latin", "typeface");
                        TORSALIOAttribute zsT2 = TORSALIONodeHelper.SearchAttrByAttrName(nozs40, "a:ea", "typeface");
                        // A typeface that contains "+m" (a theme font reference such as "+mn-lt")
                        // or the required face passes. If either typeface attribute is missing,
                        // .value throws and the catch reports an error.
                        if (!zsT1.value.Contains("+m") && !zsT2.value.Contains("+m") && !zsT1.value.Contains("新細明體") && !zsT2.value.Contains("新細明體"))
                        {
                            // total counts the three sub-requirements of this case; when all three
                            // fail, the separate lines are replaced at the end.
                            total++;//[條件1]
                            Summary += "未設定「母片文字樣式」字體為「新細明體」\n";
                        }
                        //[條件2]		
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(nozs40, "a:spcPts", "val", "4800") == null)
                        {
                            total++;
                            Summary += "未設定「母片文字樣式」固定行高48pt\n";
                        }
                        //[條件3]
                        string zsMsg4 = "未設定「母片文字樣式」第二層項目符號使用「圖片」資料夾中的「hotel.gif」圖檔\n";
                        // A picture bullet is stored as an a:blip whose r:embed refers to an image
                        // in the master's relationships.
                        TORSALIOAttribute zsT4 = TORSALIONodeHelper.SearchAttrByAttrName(nozs40, "a:blip", "r:embed");
                        if (zsT4 == null)
                        {
                            total++;
                            Summary += zsMsg4;
                        }
                        else
                        {
                            TORSALIONode zsT5 = TORSALIONodeHelper.SearchNodeByName(nozs31, "a:lvl2pPr");
                            TORSALIOAttribute zsT6 = TORSALIONodeHelper.SearchAttrByAttrName(zsT5, "a:blip", "r:embed");
                            // The relationship target is relative to the master, for example
                            // "../media/image3.gif"; stripping "../media/" leaves "image3.gif".
                            string zsP1 = TORSALIONodeHelper.getRelationshipTarget("ppt\\slideMasters\\_rels\\slideMaster1.xml.rels", zsT4.value);
                            zsP1 = zsP1.Replace("../media/", "");
                            TORSALIONodeHelper.DocFileName = DocFileName;
                            // Recomputed with the same formula CheckCustomScript used, giving the
                            // same folder, for example "<tmp>\<md5>\ppt\media\image3.gif".
                            DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
                            FileInfo zsF1 = new FileInfo(DecompressedRoot + "ppt\\media\\" + zsP1);

                            // FileInfo.Length throws FileNotFoundException when the image is not
                            // on disk; the catch then reports an error entry instead of the bullet
                            // message.
                            Int64 zsF1Len = zsF1.Length;

                            // The image is identified only by its exact byte length, so a
                            // different image of that same size would pass.
                            if (zsF1Len != 5653)
                            {
                                total++;
                                Summary += zsMsg4;
                            }
                        }

                        // All three failed: the separate lines are replaced by one combined
                        // message, which the tail then adds.
                        if (total == 3)
                        {
                            Summary = "未編輯「投影片母片」，設定「母片文字樣式」字體為「新細明體」，固定行高48pt；第二層項目符號使用「圖片」資料夾中的「hotel.gif」圖檔";
                        }
                        break;
                    case "q01-5":
                        // Maps each layout type to a pair of its relationship target (key 0) and
                        // its p:sldLayout node (key 1); "title" and "obj" are the two layouts this
                        // case grades.
                        Dictionary<string, Dictionary<int, object>> dict_q01_bi1 = getAllSlideLayoutNode();

                        string[] msgBgImgNFlag_R1 = { "title", "obj" };
                        //[條件1] 標題投影片：使用「圖片」資料夾中的「beach.jpg」圖檔做為感投影片版面配置母片背景圖案
                        //[條件2]
                        string zsMsg1 = "未設定「圖片」資料夾中的「beach.jpg」圖檔做為「標題投影片」版面配置母片背景圖案\n";
                        string zsMsg2 = "未設定「霧」漸層填滿、透明度「90%」做為「標題及物件」版面配置母片背景\n";

                        // The "obj" entry is read before the ContainsKey test below, so a deck
                        // without that layout type throws KeyNotFoundException and ends in the
                        // catch.
                        Dictionary<int, object> zsArrObj2 = dict_q01_bi1[msgBgImgNFlag_R1[1]];
                        // p:bg on the title-and-content layout holds its background, where the
                        // gradient is expected.
                        TORSALIONode zsN3 = TORSALIONodeHelper.SearchNodeByName((TORSALIONode)zsArrObj2[1], "p:bg");
                        if (dict_q01_bi1 != null && dict_q01_bi1.Count != 0 && dict_q01_bi1.ContainsKey(msgBgImgNFlag_R1[0]) && dict_q01_bi1.ContainsKey(msgBgImgNFlag_R1[1]))
                        {
                            Dictionary<int, object> zsArrObj1 = dict_q01_bi1[msgBgImgNFlag_R1[0]];
                            // A picture background on the title layout appears as an a:blip with
                            // an r:embed id.
                            TORSALIOAttribute zsN1 = TORSALIONodeHelper.SearchAttrByAttrName((TORSALIONode)zsArrObj1[1], "a:blip", "r:embed");

                            if (zsN1 != null || zsN3 != null)
                            {
                                if (zsN1 == null)
                                {
                                    Summary = zsMsg1;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                else
                                {
                                    // Key 0 holds a target such as
                                    // "../slideLayouts/slideLayout1.xml"; splitting on '/' gives
                                    // "..", "slideLayouts" and "slideLayout1.xml", which rebuild
                                    // "ppt/slideLayouts/_rels/slideLayout1.xml.rels".
                                    string[] jpegPath1 = System.Convert.ToString(zsArrObj1[0]).Split(new char[] { '/' });
                                    string extIdValue1 = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", jpegPath1[1], jpegPath1[2]), zsN1.value);
                                    // The image must have a .jpg target and a matching content
                                    // hash. The empty location makes CheckFileEqual look under the
                                    // extraction folder's ppt directory.
                                    if (!(!String.IsNullOrEmpty(extIdValue1) && extIdValue1.EndsWith(".jpg") && CheckFileEqual("b1bb2f09e923ba6549d641a0d8fe0db2", "", extIdValue1)))
                                    {
                                        Summary = zsMsg1;
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                    }
                                }

                                if (zsN3 == null)
                                {
                                    Summary = zsMsg2;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                else
                                {
                                    // Gradient stop positions are in thousandths of a percent, so
                                    // these are stops at 0%, 53%, 83% and 100%.
                                    TORSALIONode gs1 = TORSALIONodeHelper.SearchNodeByAttrVal(zsN3, "a:gs", "pos", "0");
                                    TORSALIONode gs2 = TORSALIONodeHelper.SearchNodeByAttrVal(zsN3, "a:gs", "pos", "53000");
                                    TORSALIONode gs3 = TORSALIONodeHelper.SearchNodeByAttrVal(zsN3, "a:gs", "pos", "83000");
                                    TORSALIONode gs4 = TORSALIONodeHelper.SearchNodeByAttrVal(zsN3, "a:gs", "pos", "100000");
                                    if (!(gs1 == null && gs2 == null && gs3 == null && gs4 == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(gs1, "a:srgbClr", "val", "8488C4") == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(gs2, "a:srgbClr", "val", "D4DEFF") == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(gs3, "a:srgbClr", "val", "D4DEFF") == null &&
                                        TORSALIONodeHelper.SearchNodeByAttrVal(gs4, "a:srgbClr", "val", "96AB94") == null))
                                    {
                                        // Alpha is opacity in thousandths of a percent, so "10000"
                                        // is 10% opaque, which is the 90% transparency the message
                                        // asks for.
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(gs1, "a:alpha", "val", "10000") == null)
                                        {
                                            Summary = "未設定「霧」漸層的透明度為「90%」\n";
                                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                        }
                                    }
                                    else
                                    {
                                        Summary = zsMsg2;
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                    }
                                }
                            }
                            else
                            {
                                // Neither background was found, so one combined message covers
                                // both layouts.
                                Summary = "未使用「圖片」資料夾中的「beach.jpg」圖檔做為「標題投影片」版面配置母片背景圖案。並以「霧」漸層填滿、透明度「90%」做為「標題及物件」版面配置母片背景";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }
                        else
                        {
                            // Reached when a layout type is absent; a message is added only if the
                            // obj background is also missing.
                            if (zsN3 == null)
                            {
                                Summary = "未使用「圖片」資料夾中的「beach.jpg」圖檔做為「標題投影片」版面配置母片背景圖案。並以「霧」漸層填滿、透明度「90%」做為「標題及物件」版面配置母片背景";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }

                        return returnInfosList;
                    case "q01-6":
                        // Checks that the title-and-content layout holds a picture of the right
                        // file, an 8 cm square size and a position at the bottom right.
                        Dictionary<string, Dictionary<int, object>> dict_q01_bi2 = getAllSlideLayoutNode();
                        //[條件1]
                        string zsMsg7 = "未在「標題及物件」版面配置母片，插入「圖片」資料夾中的「小島.jpg」圖檔，大小調整為寬高皆為8公分，對齊投影片右下方\n";
                        string[] msgJPEG_B_R1 = { "title", "obj" };
                        // Without an obj layout, nothing else can be checked, so the full message
                        // is returned.
                        if (!(dict_q01_bi2 != null && dict_q01_bi2.Count != 0 && dict_q01_bi2.ContainsKey(msgJPEG_B_R1[1])))
                        {
                            Summary = zsMsg7;
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            Dictionary<int, object> zsArrObj6 = dict_q01_bi2[msgJPEG_B_R1[1]];
                            // The first p:pic on the layout is graded; other pictures on it are
                            // ignored.
                            TORSALIONode zsN2 = TORSALIONodeHelper.SearchNodeByName((TORSALIONode)zsArrObj6[1], "p:pic");
                            if (zsN2 == null)
                            {
                                Summary = zsMsg7;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            else
                            {
                                TORSALIOAttribute atrr2 = TORSALIONodeHelper.SearchAttrByAttrName(zsN2, "a:blip", "r:embed");
                                // getXfrm reads this node's a:ext and a:off and converts EMU to
                                // centimetres with two decimals.
                                TORSALIONode n26 = TORSALIONodeHelper.SearchNodeByName(zsN2, "a:xfrm");
                                //檢查[條件1]的圖片
                                if (atrr2 == null && getXfrm(n26, 2) != 8 && getXfrm(n26, 1) != 8 && (getXfrm(n26, 3) < 17.2 || getXfrm(n26, 3) > 17.6) && (getXfrm(n26, 4) < 10.9 || getXfrm(n26, 4) > 11.3))
                                {
                                    Summary = zsMsg7;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                else
                                {
                                    if (atrr2 == null)
                                    {
                                        Summary = "未插入插入正確的「小島.jpg」圖檔";
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                    }
                                    else
                                    {
                                        // Same target split as in q01-5, giving the layout's .rels
                                        // path, in which the picture's r:embed id is resolved.
                                        string[] jpegPath1 = System.Convert.ToString(zsArrObj6[0]).Split(new char[] { '/' });
                                        string extIdValue1 = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", jpegPath1[1], jpegPath1[2]), atrr2.value);
                                        if (!(!String.IsNullOrEmpty(extIdValue1) && extIdValue1.EndsWith(".jpg") && CheckFileEqual("0c7077880b007a90c4879feae1e5a2c3", "", extIdValue1)))
                                        {
                                            Summary = "未插入插入正確的「小島.jpg」圖檔";
                                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                        }
                                    }

                                    // Here a position counts as wrong only when both x lies
                                    // outside 17.2–17.6 cm and y outside 10.9–11.3 cm; for example
                                    // an x of 6300000 EMU reads as 17.5 cm and is inside.
                                    if (getXfrm(n26, 2) != 8 && getXfrm(n26, 1) != 8 && (getXfrm(n26, 3) < 17.2 || getXfrm(n26, 3) > 17.6) && (getXfrm(n26, 4) < 10.9 || getXfrm(n26, 4) > 11.3))
                                    {
                                        total++;//[條件1]
                                        Summary = "未將圖片大小調整為寬高皆為8公分，對齊投影片右下方\n";
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                    }
                                    else
                                    {
                                        //[條件2]
                                        if (getXfrm(n26, 2) != 8 || getXfrm(n26, 1) != 8)
                                        {
                                            total++;
                                            Summary = "未將圖片大小調整為寬高皆為8公分\n";
                                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                        }

                                        //[條件3](要求需對齊投影片右下方)
                                        if (getXfrm(n26, 3) < 17.3 || getXfrm(n26, 3) > 17.5 || getXfrm(n26, 4) < 10.9 || getXfrm(n26, 4) > 11.2)
                                        {
                                            total++;
                                            Summary = "未將圖片對齊投影片右下方\n";
                                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                        }
                                    }
                                }
                            }
                        }

                        return returnInfosList;
                    case "q01-7":
                        //取得各投影片
                        Dictionary<int, TORSALIONode> dictQ7_1 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> dictQ7_2 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dictQ7_3 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> dictQ7_4 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> dictQ7_5 = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> dictQ7_6 = getSlideNode(rootNode, 5);
                        Dictionary<int, TORSALIONode> dictQ7_7 = getSlideNode(rootNode, 6);

                        // Layout nodes carry a type attribute, "title" or "obj", which tells which
                        // layout each slide applies.
                        TORSALIONode n12 = dictQ7_1[2];
                        TORSALIONode n13 = dictQ7_2[2];
                        TORSALIONode n14 = dictQ7_3[2];
                        TORSALIONode n15 = dictQ7_4[2];
                        TORSALIONode n16 = dictQ7_5[2];
                        TORSALIONode n17 = dictQ7_6[2];
                        TORSALIONode n18 = dictQ7_7[2];

                        // Slide 1 is checked for the absence of a date, and slide 3 is the one
                        // sample checked for its presence.
                        TORSALIONode n7 = dictQ7_1[0];
                        TORSALIONode n8 = dictQ7_3[0];
                        // A date placeholder is a p:ph with type "dt".
                        TORSALIONode n9 = TORSALIONodeHelper.SearchNodeByAttrVal(n7, "p:ph", "type", "dt");
                        TORSALIONode n10 = TORSALIONodeHelper.SearchNodeByAttrVal(n8, "p:ph", "type", "dt");

                        //[條件]
                        if (n9 != null || n10 == null)
                        {
                            total++;
                            Summary += "未將除標題投影片外，每張投影片加上自動更新的日期\n";
                            goCategory = "Slides=1";
                        }
                        else
                        {
                            // Three parents up from p:ph (p:nvPr, then p:nvSpPr) is the p:sp shape
                            // that holds the placeholder's text.
                            TORSALIONode nn1 = n10.ParentNode.ParentNode.ParentNode;
                            // A field of type "datetime1" is an automatically updating date, as
                            // opposed to fixed typed text.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nn1, "a:fld", "type", "datetime1") == null)
                            {
                                total++;
                                Summary += "未將除標題投影片外，每張投影片加上自動更新的日期\n";
                                goCategory = "Slides=1";
                            }
                        }

                        // A layout without a type attribute makes Find return null, and .value
                        // then throws into the catch.
                        if (n12 == null || !n12.attributes.Find(n12.ByAttrName("type")).value.Equals("title"))
                        {
                            total++;
                            Summary += "未將簡報檔第1張投影片套用「標題投影片」版面配置\n";
                            goCategory = "Slides=2";
                        }

                        // Every one of slides 2 to 7 must resolve to a layout of type "obj".
                        if (!(n13 != null && n14 != null && n15 != null && n16 != null && n17 != null && n18 != null && n13.attributes.Find(n13.ByAttrName("type")).value.Equals("obj") && n14.attributes.Find(n14.ByAttrName("type")).value.Equals("obj") && n15.attributes.Find(n15.ByAttrName("type")).value.Equals("obj") && n16.attributes.Find(n16.ByAttrName("type")).value.Equals("obj") && n17.attributes.Find(n17.ByAttrName("type")).value.Equals("obj") && n18.attributes.Find(n18.ByAttrName("type")).value.Equals("obj")))
                        {
                            total++;
                            Summary += "未將第2～7張投影片皆套用「標題及物件」版面配置\n";
                            goCategory = "Slides=3,4,5,6,7,8";
                        }

                        // When all three failed, the combined message replaces the accumulated
                        // lines; otherwise goCategory points at the slide of the last failing
                        // check.
                        if (total == 3)
                        {
                            //代表三項都錯
                            Summary = "未將簡報檔第1張投影片套用「標題投影片」版面配置；第2～7張投影片皆套用「標題及物件」版面配置；除標題投影片外，每張投影片加上自動更新的日期";
                            goCategory = "Slides=1";
                        }
                        break;
                    case "q01-8":
                        // Counts failures of the text, WordArt and alignment requirements; total
                        // counts the shape requirements.
                        int IsSlideApply = 0;
                        Dictionary<int, TORSALIONode> dict08 = getSlideNode(rootNode, 0);
                        TORSALIONode n08 = dict08[0];
                        // The subtitle placeholder of slide 1 is located by its p:ph type
                        // "subTitle".
                        TORSALIONode n038 = TORSALIONodeHelper.SearchNodeByAttrVal(n08, "p:ph", "type", "subTitle");

                        if (n038 != null)
                        {
                            // Three parents up from p:ph is the subtitle's p:sp, under which
                            // geometry, style and text are searched.
                            TORSALIONode nn08 = n038.ParentNode.ParentNode.ParentNode;//副標題就是P:SP
                            TORSALIONode nf081 = TORSALIONodeHelper.SearchNodeByName(nn08, "a:xfrm");
                            // The four style references of p:style; the shape style is recognised
                            // by accent5 on line, fill and effect and dk1 on font.
                            TORSALIONode p8116 = TORSALIONodeHelper.SearchNodeByName(nn08, "a:lnRef");
                            TORSALIONode p8117 = TORSALIONodeHelper.SearchNodeByName(nn08, "a:fillRef");
                            TORSALIONode p8118 = TORSALIONodeHelper.SearchNodeByName(nn08, "a:effectRef");
                            TORSALIONode p8119 = TORSALIONodeHelper.SearchNodeByName(nn08, "a:fontRef");
                            TORSALIONode p8001 = TORSALIONodeHelper.SearchNodeByName(nn08, "a:sp3d");
                            // Shared message for the WordArt requirement, used whether the 3-D
                            // node is missing or its values differ.
                            string p8009 = "未設定第1張投影片副標題 套用「填滿 - 藍色, 輔色 1, 金屬質感浮凸, 反射」文字藝術師樣式\n";

                            // The single combined message is used only when none of the required
                            // settings is present at all.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nn08, "a:prstGeom", "prst", "cloud") == null &&
                                getXfrm(nf081, 2) != 4 &&
                                getXfrm(nf081, 1) != 12.4 &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(nn08, "a:bodyPr", "anchor", "ctr") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(p8116, "a:schemeClr", "val", "accent5") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(p8117, "a:schemeClr", "val", "accent5") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(p8118, "a:schemeClr", "val", "accent5") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(p8119, "a:schemeClr", "val", "dk1") == null &&
                                TORSALIONodeHelper.SearchNodeByValueContains(nn08, "a:t", "~SUMMER~") == null &&
                                p8001 == null &&
                               nf081 == null)
                            {
                                Summary = "未變更第1張投影片副標題文字框圖案為「雲朵形」，高度為4公分、寬度為12.4公分，文字垂直置中對齊，套用「輕微效果 - 青色, 輔色 5」圖案樣式。輸入文字「～SUMMER～」，套用「填滿 - 藍色, 輔色 1, 金屬質感浮凸, 反射」文字藝術師樣式，圖案對齊投影片左上方";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                            }
                            else
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(nn08, "a:prstGeom", "prst", "cloud") == null)
                                {
                                    total++;
                                    Summary = "未設定第1張投影片副標題 文字框圖案為「雲朵形」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                // Height 4 cm is 1440000 EMU and width 12.4 cm is 4464000 EMU;
                                // either one off after rounding gives the size message.
                                if (getXfrm(nf081, 2) != 4 || getXfrm(nf081, 1) != 12.4)
                                {
                                    total++;
                                    Summary = "未設定第1張投影片副標題 文字框高為4公分、寬度為12.4公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                // anchor "ctr" on a:bodyPr is vertical centring of the text.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(nn08, "a:bodyPr", "anchor", "ctr") == null)
                                {
                                    total++;
                                    Summary = "未設定第1張投影片副標題 文字垂直置中對齊\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(p8116, "a:schemeClr", "val", "accent5") == null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(p8117, "a:schemeClr", "val", "accent5") == null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(p8118, "a:schemeClr", "val", "accent5") == null ||
                                TORSALIONodeHelper.SearchNodeByAttrVal(p8119, "a:schemeClr", "val", "dk1") == null)
                                {
                                    total++;
                                    Summary = "未設定第1張投影片副標題 文字框套用「輕微效果 - 青色, 輔色 5」圖案樣式\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                // The individual text check looks only for "SUMMER", so any text
                                // containing that word passes, while the combined test above
                                // searches for "~SUMMER~".
                                if (TORSALIONodeHelper.SearchNodeByValueContains(nn08, "a:t", "SUMMER") == null)
                                {
                                    IsSlideApply += 1;
                                    Summary = "未設定第1張投影片副標題 輸入文字「～SUMMER～」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                if (p8001 == null)
                                {
                                    IsSlideApply += 1;
                                    Summary = p8009;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                else
                                {
                                    // WordArt values: metal material, 6350 EMU contour (0.5 pt),
                                    // relaxedInset top bevel and accent1; all four must match.
                                    TORSALIOAttribute atr1 = p8001.attributes.Find(p8001.ByAttrName("prstMaterial"));
                                    TORSALIOAttribute atr3 = p8001.attributes.Find(p8001.ByAttrName("contourW"));
                                    TORSALIOAttribute atr5 = TORSALIONodeHelper.SearchAttrByAttrName(p8001, "a:schemeClr", "val");
                                    if (!((atr1 != null && atr1.value.Equals("metal")) && (atr3 != null && atr3.value.Equals("6350")) && TORSALIONodeHelper.SearchNodeByAttrVal(p8001, "a:bevelT", "prst", "relaxedInset") != null && atr5 != null && atr5.value.Equals("accent1")))
                                    {
                                        IsSlideApply += 1;
                                        Summary = p8009;
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                    }
                                }
                                // Top-left alignment means both offsets read 0.00 cm. getXfrm also
                                // returns 0 when the xfrm is absent, which is why nf081 is tested
                                // for null first.
                                if (!(nf081 != null && getXfrm(nf081, 3) == 0) || !(getXfrm(nf081, 4) == 0))
                                {
                                    IsSlideApply += 1;
                                    Summary = "未設定第1張投影片副標題圖案對齊投影片左上方\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                            }
                        }
                        else
                        {
                            Summary = "未變更第1張投影片副標題文字框圖案為「雲朵形」，高度為4公分、寬度為12.4公分，文字垂直置中對齊，套用「輕微效果 - 青色, 輔色 5」圖案樣式。輸入文字「～SUMMER～」，套用「填滿 - 藍色, 輔色 1, 金屬質感浮凸, 反射」文字藝術師樣式，圖案對齊投影片左上方";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                        }
                        return returnInfosList;
                    case "q01-9":
                        // Slide 2 (index 1); key 1 of the result is that slide's relationships
                        // node, used to resolve the picture's r:embed.
                        Dictionary<int, TORSALIONode> dict09 = getSlideNode(rootNode, 1);
                        TORSALIONode n09 = dict09[0];
                        // The first picture on the slide is graded.
                        TORSALIONode n019 = TORSALIONodeHelper.SearchNodeByName(n09, "p:pic");
                        if (n019 == null)
                        {
                            Summary = "未將第2張投影片插入「plain.png」圖檔，圖片旋轉330°，位置距離投影片左上方水平4.8公分、垂直12公分，套用「飛入」進入動畫，效果選項「自右」，期間2.5秒";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=2"));
                        }
                        else
                        {
                            TORSALIOAttribute p091_2 = TORSALIONodeHelper.SearchAttrByAttrName(n019, "a:blip", "r:embed");

                            if (p091_2 != null)
                            {
                                // Resolves the embed id against the slide's own relationships,
                                // giving a path such as "../media/image5.png".
                                string FilePath = TORSALIONodeHelper.getRelationshipTargetByNode(dict09[1], p091_2.value);
                                if (!(!String.IsNullOrEmpty(FilePath) && FilePath.EndsWith(".png") && CheckFileEqual("f69cf7536a7c10a96b2eed76a383be6a", "", FilePath)))
                                {
                                    Summary = "未將第2張投影片插入正確的「plain.png」圖檔\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=2"));
                                }
                            }
                            TORSALIONode p0019 = TORSALIONodeHelper.SearchNodeByName(n019, "p:spPr");
                            // Rotation is stored in 60000ths of a degree, so 330° is 19800000.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(p0019, "a:xfrm", "rot", "19800000") == null)
                            {
                                Summary = "未將圖片旋轉330°\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=2"));
                            }
                            TORSALIONode p0019_1 = TORSALIONodeHelper.SearchNodeByName(n019, "a:xfrm");

                            // 4.8 cm is 1728000 EMU and 12 cm is 4320000 EMU; the combined message
                            // is used only when both offsets are off, otherwise each off value is
                            // reported alone.
                            if (getXfrm(p0019_1, 3) != 4.8 && getXfrm(p0019_1, 4) != 12)
                            {
                                Summary = "未將圖片位置距離投影片左上方水平4.8公分、垂直12公分\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=2"));
                            }
                            else
                            {
                                if (getXfrm(p0019_1, 3) != 4.8)
                                {
                                    Summary = "未將圖片位置距離投影片左上方水平4.8公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=2"));
                                }
                                if (getXfrm(p0019_1, 4) != 12)
                                {
                                    Summary = "未將圖片位置距離投影片左上方垂直12公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=2"));
                                }
                            }

                            TORSALIONode p1009 = TORSALIONodeHelper.SearchNodeByName(n09, "p:pic");
                            // The picture's cNvPr id is the number the timing tree uses as spid to
                            // target this shape.
                            TORSALIOAttribute p10099 = TORSALIONodeHelper.SearchAttrByAttrName(p1009, "p:cNvPr", "id");
                            string p10099_1 = p10099.value;
                            TORSALIONode p819 = TORSALIONodeHelper.SearchNodeByAttrVal(n09, "p:spTgt", "spid", p10099_1);
                            if (p819 != null)
                            {
                                // In the timing tree the chain from p:spTgt is p:tgtEl, p:cBhvr,
                                // the behaviour element, p:childTnLst, p:cTn and then p:par, so
                                // six parents reach the p:par of the effect whose p:cTn holds the
                                // preset attributes.
                                TORSALIONode oNode = p819.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
                                string zsS99 = "";
                                // Each missing value adds its fragment: presetID "2" with class
                                // "entr", subtype "2", and dur "2500" ms (2.5 s).
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode, "p:cTn", "presetID", "2") == null)
                                {
                                    zsS99 += "「飛入」";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode, "p:cTn", "presetClass", "entr") == null)
                                {
                                    zsS99 += "進入";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode, "p:cTn", "presetSubtype", "2") == null)
                                {
                                    zsS99 += "，效果選項「自右」";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode, "p:cTn", "dur", "2500") == null)
                                {
                                    zsS99 += "，期間2.5秒";
                                }
                                // Only the missing parts are named, for example a wrong duration
                                // alone gives the generic text plus "，期間2.5秒".
                                if (zsS99 != "")
                                {
                                    returnInfosList.Add(new ResultInfo("未將圖片設定正確動畫效果" + zsS99 + "\n", baseCategoryIndex, "Slides=2"));
                                }
                            }
                            else
                            {
                                // No timing target references the picture, so no animation exists
                                // for it.
                                Summary = "未將圖片套用「飛入」進入動畫，效果選項「自右」，期間2.5秒\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=2"));
                            }
                        }
                        return returnInfosList;
                    case "q01-10":
                        // Slides 2 to 7; each one's bulleted text needs the animation described in
                        // this task.
                        Dictionary<int, TORSALIONode> dict10A = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dict10B = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> dict10C = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> dict10D = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> dict10E = getSlideNode(rootNode, 5);
                        Dictionary<int, TORSALIONode> dict10F = getSlideNode(rootNode, 6);
                        TORSALIONode zsSlide2 = dict10A[0];
                        TORSALIONode zsSlide3 = dict10B[0];
                        TORSALIONode zsSlide4 = dict10C[0];
                        TORSALIONode zsSlide5 = dict10D[0];
                        TORSALIONode zsSlide6 = dict10E[0];
                        TORSALIONode zsSlide7 = dict10F[0];

                        // Array position i corresponds to slide i+2, which is how the messages
                        // below number the slides.
                        TORSALIONode[] nodelist10 = new TORSALIONode[] { zsSlide2, zsSlide3, zsSlide4, zsSlide5, zsSlide6, zsSlide7 };
                        String msg10 = "";
                        String rmsg10 = "";
                        for (int i = 0; i < nodelist10.Length; i++)
                        {
                            TORSALIONode c10_1 = nodelist10[i];
                            // A p:cTn of type "mainSeq" shows that the slide has a main animation
                            // sequence at all.
                            TORSALIONode c10_2 = TORSALIONodeHelper.SearchNodeByAttrVal(c10_1, "p:cTn", "nodeType", "mainSeq");
                            // The body placeholder is used when present; otherwise shapes are
                            // matched by their cNvPr name, and the last match wins.
                            TORSALIONode c10_3 = TORSALIONodeHelper.SearchNodeByAttrVal(c10_1, "p:ph", "type", "body");
                            if (c10_3 == null)
                            {
                                List<TORSALIONode> idlist = TORSALIONodeHelper.SearchNodesByName(c10_1, "p:cNvPr");
                                for (int j = 0; j < idlist.Count; j++)
                                {
                                    // A cNvPr without a name attribute makes Find return null and
                                    // .value throw, sending the whole case into the catch.
                                    if (idlist[j].attributes.Find(idlist[j].ByAttrName("name")).value.Contains("文字版面配置") || idlist[j].attributes.Find(idlist[j].ByAttrName("name")).value.Contains("內容版面配置"))
                                    {
                                        c10_3 = idlist[j];
                                    }
                                }
                            }
                            //假如此頁開啟就有進入動畫 會有cTn屬性及p3屬性
                            if (c10_2 != null && c10_3 != null)
                            {
                                TORSALIONode node10 = null;
                                // From p:ph two parents up is p:nvSpPr; from p:cNvPr one parent up
                                // is the same p:nvSpPr, so both paths reach the node that holds
                                // the shape id.
                                if (c10_3.name == "p:ph")
                                {
                                    node10 = c10_3.ParentNode.ParentNode;
                                }
                                else
                                {
                                    node10 = c10_3.ParentNode;
                                }
                                TORSALIOAttribute torsalio10 = TORSALIONodeHelper.SearchAttrByAttrName(node10, "p:cNvPr", "id");
                                // Finds the animation target whose spid equals the shape's id;
                                // none means the text has no animation.
                                TORSALIONode rtNode = TORSALIONodeHelper.SearchNodeByAttrVal(c10_1, "p:spTgt", "spid", torsalio10.value);
                                if (rtNode != null)
                                {
                                    msg10 = "";
                                    // Same six-level climb as in q01-9, from p:spTgt to the
                                    // effect's p:par.
                                    TORSALIONode oNode10 = rtNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
                                    // Required values: presetID "12" in class "entr", triggered as
                                    // "clickEffect", dur "1250" ms (1.25 s), and a p:bldP with
                                    // build "allAtOnce" anywhere in the slide timing.
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode10, "p:cTn", "presetID", "12") == null)
                                        msg10 += "「鑽入」";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode10, "p:cTn", "presetClass", "entr") == null)
                                        msg10 += "進入";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode10, "p:cTn", "nodeType", "clickEffect") == null)
                                        msg10 += "，開始為「按一下」";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode10, "p:cTn", "dur", "1250") == null)
                                        msg10 += "，期間為1.25秒";
                                    TORSALIONode oNode10_1 = TORSALIONodeHelper.SearchNodeByName(c10_1, "p:timing");
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode10_1, "p:bldP", "build", "allAtOnce") == null)
                                        msg10 += "，效果選項為「同時」顯示";
                                    // total counts slides whose text had an animation target,
                                    // whether or not its settings matched, so total 0 means no
                                    // slide had one.
                                    total++;
                                    if (msg10 != "")
                                    {
                                        goCategory = "Slides=" + (i + 2);
                                        // Each finding is stored as "message#Slides=n*", so it can
                                        // be split apart into a message and a jump target
                                        // afterwards.
                                        rmsg10 += "未將投影片第" + (i + 2) + "張的項目文字設定正確動畫效果" + msg10 + "#Slides=" + (i + 2) + "*";
                                    }
                                }
                                else
                                {
                                    goCategory = "Slides=" + (i + 2);
                                    rmsg10 += "未將投影片第" + (i + 2) + "張的項目文字新增「鑽入」進入動畫效果，開始為「按一下」、期間為1.25秒、效果選項為「同時」顯示#Slides=" + (i + 2) + "*";
                                }
                            }
                            else
                            {
                                goCategory = "Slides=" + (i + 2);
                                rmsg10 += "未將投影片第" + (i + 2) + "張的項目文字新增「鑽入」進入動畫效果，開始為「按一下」、期間為1.25秒、效果選項為「同時」顯示#Slides=" + (i + 2) + "*";
                            }
                        }
                        if (rmsg10 != "")
                        {
                            // Six findings give seven pieces after splitting on '*', the last one
                            // empty.
                            String[] listR = rmsg10.ToString().Split(new char[] { '*' });

                            // Every slide failed and none had any animation target, so a single
                            // combined message replaces the six per-slide ones.
                            if (listR.Length >= 7 && total == 0)
                            {
                                returnInfosList.Add(new ResultInfo("未將投影片2～7張的項目文字新增「鑽入」進入動畫效果，開始為「按一下」、期間為1.25秒、效果選項為「同時」顯示", baseCategoryIndex, "Slides=2"));
                            }
                            else
                            {
                                // The loop stops before the trailing empty piece; each record
                                // splits on '#' into its message and "Slides=n".
                                for (int i = 0; i < (listR.Length - 1); i++)
                                {
                                    returnInfosList.Add(new ResultInfo(listR[i].ToString().Split(new char[] { '#' }).GetValue(0).ToString(), baseCategoryIndex, listR[i].ToString().Split(new char[] { '#' }).GetValue(1).ToString()));
                                }
                            }
                        }
                        return returnInfosList;
                    default:
                        break;
                }

                // Shared tail for the cases that end in break.
                if (!String.IsNullOrEmpty(Summary))
                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
            }
            catch
            {
                // The trailing '*' marks the error entry apart from ordinary findings.
                returnInfosList.Add(new ResultInfo("結果錯誤*", baseCategoryIndex, ""));
            }

            return returnInfosList;
        }

        //基礎Q02
        private List<ResultInfo> q02(string scriptId)
        {
            // Grader for the q02 task set, built the same way as q01: Summary plus goCategory for
            // cases that end in break, and direct lists for cases that return.
            List<ResultInfo> returnInfosList = new List<ResultInfo>();
            string Summary = string.Empty;//彙總
            string goCategory = string.Empty;
            int total = 0;
            int baseCategoryIndex = -35;//起始題庫index=-35
            try
            {
                switch (scriptId)
                {
                    case "q02-1":
                        // Slides 1 to 4; the outline text must have been inserted starting from
                        // slide 2.
                        Dictionary<int, TORSALIONode> dict1 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> dict2 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dict3 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> dict4 = getSlideNode(rootNode, 3);

                        TORSALIONode n1 = dict1[0];
                        TORSALIONode n2 = dict2[0];
                        TORSALIONode n3 = dict3[0];
                        TORSALIONode n4 = dict4[0];

                        // Accepted in two states: four slides with the outline headings, or six
                        // slides where slide 4 already shows a later heading. The message is added
                        // only when neither state matches.
                        if (!(getPresentationCount() == 4 && TORSALIONodeHelper.SearchNodeByValueContains(n1, "a:t", "資訊安全") != null && TORSALIONodeHelper.SearchNodeByValueContains(n2, "a:t", "資訊安全") != null && TORSALIONodeHelper.SearchNodeByValueContains(n3, "a:t", "資訊安全的威脅") != null && TORSALIONodeHelper.SearchNodeByValueContains(n4, "a:t", "保護資訊安全好習慣") != null)
                            && !(getPresentationCount() == 6 && TORSALIONodeHelper.SearchNodeByValueContains(n1, "a:t", "資訊安全") != null && TORSALIONodeHelper.SearchNodeByValueContains(n2, "a:t", "資訊安全") != null && TORSALIONodeHelper.SearchNodeByValueContains(n3, "a:t", "資訊安全的威脅") != null && TORSALIONodeHelper.SearchNodeByValueContains(n4, "a:t", "電腦病毒") != null)
                            )
                        {
                            Summary = "未從第2張投影片開始，使用從大綱插入投影片，以「文件」資料夾中的「資訊安全.txt」內容新增簡報檔";
                            goCategory = "Slides=2";
                        }
                        break;
                    case "q02-2":
                        // Slides 1 to 6, used to see whether the reused slides were inserted after
                        // slide 3.
                        Dictionary<int, TORSALIONode> dict5 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> dict6 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dict7 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> dict8 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> dict9 = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> dict10 = getSlideNode(rootNode, 5);
                        TORSALIONode n5 = dict5[0];
                        TORSALIONode n6 = dict6[0];
                        TORSALIONode n7 = dict7[0];
                        TORSALIONode n8 = dict8[0];
                        TORSALIONode n9 = dict9[0];
                        TORSALIONode n10 = dict10[0];
                        // The message is added when the leading slides do not show the expected
                        // headings, or when neither slide 5 nor slide 6 shows its expected
                        // heading.
                        if (!((getPresentationCount() == 6 || TORSALIONodeHelper.SearchNodeByValueContains(n5, "a:t", "資訊安全") != null) && TORSALIONodeHelper.SearchNodeByValueContains(n6, "a:t", "資訊安全") != null && TORSALIONodeHelper.SearchNodeByValueContains(n7, "a:t", "資訊安全的威脅") != null && TORSALIONodeHelper.SearchNodeByValueContains(n8, "a:t", "電腦病毒") != null)
                            || (TORSALIONodeHelper.SearchNodeByValueContains(n9, "a:t", "病毒的種類") == null && TORSALIONodeHelper.SearchNodeByValueContains(n10, "a:t", "保護資訊安全好習慣") == null))
                        {
                            Summary = "未使用重複使用投影片的功能，在第3張投影片後方插入「文件」資料夾中「電腦病毒.pptx」的所有投影片。";
                            total++;
                            goCategory = "Slides=3";
                        }
                        /*引用slideMaster3.xml.rels中的rels檔會使用來源格式*/
                        TORSALIONode n21 = TORSALIONodeHelper.getNode("ppt\\slideMasters\\_rels\\slideMaster3.xml.rels", "Relationships");
                        // The message is added only when the part exists and its root name is
                        // non-empty.
                        if (n21 != null)
                        {
                            if (n21.name != "")
                            {
                                goCategory = "Slides=4";
                                Summary = "未設定新增簡報檔時，不使用來源格式";
                                total++;
                            }
                        }

                        // Both sub-checks failed, so a combined message with the source-format
                        // note replaces them.
                        if (total == 2)
                        {
                            Summary = "未使用重複使用投影片的功能，在第3張投影片後方插入「文件」資料夾中「電腦病毒.pptx」的所有投影片。（注意：不使用來源格式）";
                            goCategory = "Slides=3";
                        }
                        break;
                    case "q02-3":
                        // Grades the title placeholder shape on slideMaster1 and its title text
                        // style.
                        TORSALIONode nodeMaster = getMasterNode();

                        //[條件1]
                        TORSALIONode n11 = TORSALIONodeHelper.SearchNodeByAttrVal(nodeMaster, "p:ph", "type", "title");
                        TORSALIONode n12 = TORSALIONodeHelper.SearchNodeByName(nodeMaster, "p:titleStyle");

                        if (n11 != null && n12 != null)
                        {
                            /*是否為圓角矩形 是否有圖片樣式 是否套用文字藝術師樣式*/

                            //[條件2]
                            TORSALIONode n1111 = n11.ParentNode.ParentNode.ParentNode;
                            TORSALIONode n1113 = TORSALIONodeHelper.SearchNodeByName(n1111, "a:lnRef");
                            TORSALIONode n1114 = TORSALIONodeHelper.SearchNodeByName(n1111, "a:fillRef");
                            TORSALIONode n1115 = TORSALIONodeHelper.SearchNodeByName(n1111, "a:effectRef");

                            //[條件3]
                            TORSALIONode n11311 = TORSALIONodeHelper.SearchNodeByName(n12, "a:ln"); //boder

                            // A single combined message when shape, style, WordArt, typeface and
                            // size are all absent.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n1111, "a:prstGeom", "prst", "roundRect") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(n1113, "a:schemeClr", "val", "accent6") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(n1114, "a:schemeClr", "val", "accent6") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(n1115, "a:schemeClr", "val", "accent6") == null &&
                                n11311 == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(n12, "a:latin", "typeface", "微軟正黑體") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(n12, "a:ea", "typeface", "微軟正黑體") == null &&
                                TORSALIONodeHelper.SearchNodeByAttrVal(n12, "a:defRPr", "sz", "4800") == null)
                            {
                                Summary = "未編輯「投影片母片」，變更「母片標題樣式」圖案為圓角矩形，套用「鮮明效果 - 橙色, 輔色 6」圖案樣式及「填滿 - 藍色, 文字 1, 內陰影」文字藝術師樣式；字體為「微軟正黑體」、大小48pt";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            else
                            {
                                // The shape geometry must be the roundRect preset.
                                if (n1111 == null || TORSALIONodeHelper.SearchNodeByAttrVal(n1111, "a:prstGeom", "prst", "roundRect") == null)
                                {
                                    Summary = "未設定「母片標題樣式」圖案為圓角矩形\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                // The shape style is recognised by accent6 in the line, fill and
                                // effect references.
                                if (!(n1111 != null && TORSALIONodeHelper.SearchNodeByAttrVal(n1113, "a:schemeClr", "val", "accent6") != null && TORSALIONodeHelper.SearchNodeByAttrVal(n1114, "a:schemeClr", "val", "accent6") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(n1115, "a:schemeClr", "val", "accent6") == null)
                                {
                                    Summary = "未設定「母片標題樣式」套用「鮮明效果 - 橙色, 輔色 6」圖案樣式\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }

                                if (n11311 != null)
                                {
                                    // The element after a:ln in the same parent is examined as the
                                    // second half of the WordArt fill.
                                    TORSALIONode n113121 = n11311.NextNode;
                                    TORSALIONode n23 = TORSALIONodeHelper.SearchNodeByName(n12, "a:effectLst");

                                    // Expected values: accent1 with shade 2500 and alpha 6500 on
                                    // the outline, accent1 with tint 3000 and alpha 95000 on the
                                    // following element, and an alpha of 60000 in the effect list.
                                    if (!(TORSALIONodeHelper.SearchNodeByAttrVal(n11311, "a:schemeClr", "val", "accent1") != null && TORSALIONodeHelper.SearchNodeByAttrVal(n11311, "a:shade", "val", "2500") != null && TORSALIONodeHelper.SearchNodeByAttrVal(n11311, "a:alpha", "val", "6500") != null &&
                                            TORSALIONodeHelper.SearchNodeByAttrVal(n113121, "a:schemeClr", "val", "accent1") != null && TORSALIONodeHelper.SearchNodeByAttrVal(n113121, "a:tint", "val", "3000") != null && TORSALIONodeHelper.SearchNodeByAttrVal(n113121, "a:alpha", "val", "95000") != null) ||
                                            TORSALIONodeHelper.SearchNodeByAttrVal(n23, "a:alpha", "val", "60000") == null)
                                    {
                                        Summary = "未設定「母片標題樣式」套用「填滿 - 藍色, 文字 1, 內陰影」文字藝術師樣式\n";
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                    }
                                }
                                else
                                {
                                    Summary = "未設定「母片標題樣式」套用「填滿 - 藍色, 文字 1, 內陰影」文字藝術師樣式\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                // As in q01-3, both the Latin and the East Asian typeface must be
                                // set.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(n12, "a:latin", "typeface", "微軟正黑體") == null || TORSALIONodeHelper.SearchNodeByAttrVal(n12, "a:ea", "typeface", "微軟正黑體") == null)
                                {
                                    Summary = "未設定「母片標題樣式」字體為「微軟正黑體」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                // "4800" is 48 pt in hundredths of a point.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(n12, "a:defRPr", "sz", "4800") == null)
                                {
                                    Summary = "未設定「母片標題樣式」字體大小為48pt\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                            }
                        }
                        else
                        {
                            // No title placeholder or no titleStyle on the master: the full
                            // message covers every requirement.
                            Summary = "未編輯「投影片母片」，變更「母片標題樣式」圖案為圓角矩形，套用「鮮明效果 - 橙色, 輔色 6」圖案樣式及「填滿 - 藍色, 文字 1, 內陰影」文字藝術師樣式；字體為「微軟正黑體」、大小48pt";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        return returnInfosList;
                    case "q02-4":

                        // Grades the first outline level of the master body style: typeface, line
                        // spacing and bullet.
                        TORSALIONode node_q02_4d45035 = getMasterNode();

                        TORSALIONode node_q02_4d45036 = TORSALIONodeHelper.SearchNodeByName(node_q02_4d45035, "p:bodyStyle");

                        TORSALIONode node_q02_4d45038 = TORSALIONodeHelper.SearchNodeByName(node_q02_4d45036, "a:lvl1pPr");

                        TORSALIOAttribute zsS2_q02_4d450393 = TORSALIONodeHelper.SearchAttrByAttrName(node_q02_4d45038, "a:latin", "typeface");

                        TORSALIOAttribute zsS2_q02_4d450394 = TORSALIONodeHelper.SearchAttrByAttrName(node_q02_4d45038, "a:ea", "typeface");

                        // The combined message is used when every setting is absent. A missing
                        // typeface attribute makes .value throw into the catch, before any message
                        // is added.
                        if (!zsS2_q02_4d450393.value.Contains("標楷體") && !zsS2_q02_4d450394.value.Contains("標楷體") && TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:spcPct", "val", "150000") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:buFont", "typeface", "Webdings") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:buChar", "char", "\uF069") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:srgbClr", "val", "C00000") == null)
                        {
                            Summary = "未編輯「投影片母片」，設定「母片文字樣式」字體為「標楷體」，行距1.5倍行高；第一層項目符號使用「webdings」字型中字元代碼「105」的符號，色彩為「深紅色」";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {

                            if (!zsS2_q02_4d450393.value.Contains("標楷體") && !zsS2_q02_4d450394.value.Contains("標楷體"))
                            {
                                Summary = "未設定「母片文字樣式」字體為「標楷體」\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            // spcPct is in thousandths of a percent, so "150000" is 150%, a
                            // 1.5-line spacing.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:spcPct", "val", "150000") == null)
                            {
                                Summary = "未設定「母片文字樣式」行距1.5倍行高\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            // The bullet font and the bullet character must both match; the
                            // character is compared exactly to the private-use literal.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:buFont", "typeface", "Webdings") == null || TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:buChar", "char", "\uF069") == null)
                            {
                                Summary = "未將 第一層項目符號使用「webdings」字型中字元代碼「105」的符號\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            // The first sRGB value found under lvl1pPr must be "C00000" for the
                            // bullet colour to pass.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q02_4d45038, "a:srgbClr", "val", "C00000") == null)
                            {
                                Summary = "未將 第一層項目符號設定色彩為「深紅色」\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }
                        return returnInfosList;
                    case "q02-5":
                        // Layout map as in q01-5; the title layout needs a picture background and
                        // the obj layout a texture background.
                        Dictionary<string, Dictionary<int, object>> dict_q02_bi1 = getAllSlideLayoutNode();//[路徑,TORSALIONode]

                        string[] arrS9_q02_b6r1 = { "title", "obj" };

                        string zs9Msg1_q02_b6r1 = "未使用「圖片」資料夾中的「bg1.jpg」圖檔做為「標題投影片」版面配置母片背景圖案\n";

                        string zs9Msg3_q02_b6r1 = "未以「紙草」材質做為「標題及物件」版面配置母片背景\n";

                        // As in q01-5, the "obj" entry is read before its key is checked, so a
                        // missing obj layout ends in the catch.
                        Dictionary<int, object> zs9_q02_b6r11 = dict_q02_bi1[arrS9_q02_b6r1[1]];

                        // A texture fill is also an a:blip, so the same attribute search finds the
                        // obj layout's background image.
                        TORSALIOAttribute zs9_q02_b6r17 = TORSALIONodeHelper.SearchAttrByAttrName((TORSALIONode)zs9_q02_b6r11[1], "a:blip", "r:embed");

                        if (dict_q02_bi1 != null && dict_q02_bi1.Count != 0 && dict_q02_bi1.ContainsKey(arrS9_q02_b6r1[0]) && dict_q02_bi1.ContainsKey(arrS9_q02_b6r1[1]))
                        {
                            Dictionary<int, object> zs9_q02_b6r10 = dict_q02_bi1[arrS9_q02_b6r1[0]];

                            TORSALIOAttribute zs9_q02_b6r12 = TORSALIONodeHelper.SearchAttrByAttrName((TORSALIONode)zs9_q02_b6r10[1], "a:blip", "r:embed");

                            if (zs9_q02_b6r12 != null || zs9_q02_b6r17 != null)
                            {

                                if (zs9_q02_b6r12 == null)
                                {
                                    Summary = zs9Msg1_q02_b6r1;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                else
                                {
                                    string[] arrStemp9_q02_b6r17a = System.Convert.ToString(zs9_q02_b6r10[0]).Split(new char[] { '/' });

                                    string zs9_q02_b6r17b = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", arrStemp9_q02_b6r17a[1], arrStemp9_q02_b6r17a[2]), zs9_q02_b6r12.value);
                                    // The title layout's image must be a .jpg target whose content
                                    // hash matches the expected literal.
                                    if (!(!String.IsNullOrEmpty(zs9_q02_b6r17b) && zs9_q02_b6r17b.EndsWith(".jpg")) || !CheckFileEqual("7f1c7b733915f483b394b5a791657939", "", zs9_q02_b6r17b))
                                    {
                                        Summary = zs9Msg1_q02_b6r1;
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                    }
                                }

                                if (zs9_q02_b6r17 == null)
                                {
                                    Summary = zs9Msg3_q02_b6r1;
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                                else
                                {
                                    string[] arrStemp9_q02_b6r18 = System.Convert.ToString(zs9_q02_b6r11[0]).Split(new char[] { '/' });

                                    string zs9_q02_b6r18a = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", arrStemp9_q02_b6r18[1], arrStemp9_q02_b6r18[2]), zs9_q02_b6r17.value);

                                    // The texture must be a .jpeg target with its own hash, so a
                                    // texture picked from another source fails.
                                    if (!(!String.IsNullOrEmpty(zs9_q02_b6r18a) && zs9_q02_b6r18a.EndsWith(".jpeg")) || !CheckFileEqual("cfe3ca1b90afc307bec46023cf927e1a", "", zs9_q02_b6r18a))
                                    {
                                        Summary = zs9Msg3_q02_b6r1;
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                    }
                                }
                            }
                            else
                            {
                                // Neither layout has an image, so one combined message is used.
                                Summary = "未使用「圖片」資料夾中的「bg1.jpg」圖檔做為「標題投影片」版面配置母片背景圖案，並以「紙草」材質做為「標題及物件」版面配置母片背景";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }
                        else
                        {
                            // Reached when a layout type is missing; reported only if the obj
                            // layout also lacks a texture.
                            if (zs9_q02_b6r17 == null)
                            {
                                Summary = "未使用「圖片」資料夾中的「bg1.jpg」圖檔做為「標題投影片」版面配置母片背景圖案，並以「紙草」材質做為「標題及物件」版面配置母片背景";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }

                        return returnInfosList;
                    case "q02-6":
                        // Grades a picture on the title-and-content layout: file, position,
                        // transparency, recolour and z-order.
                        Dictionary<string, Dictionary<int, object>> dict_q02_bi2 = getAllSlideLayoutNode();

                        //情境[條件2]
                        string zsMsg7 = "未在「標題及物件」版面配置母片中央，插入「圖片」資料夾中的「info.png」圖檔，設定圖片填滿透明度100%，色彩重新著色「深黃褐, 背景色彩2淺色」，移至最下層\n";
                        string[] msgPNGB_R1 = { "title", "obj" };
                        // Without an obj layout, nothing else can be graded.
                        if (!(dict_q02_bi2 != null && dict_q02_bi2.Count != 0 && dict_q02_bi2.ContainsKey(msgPNGB_R1[1])))
                        {
                            Summary = zsMsg7;
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            Dictionary<int, object> zs2_q02_b57_1 = dict_q02_bi2[msgPNGB_R1[1]];
                            TORSALIONode zs_q02_b57_1 = TORSALIONodeHelper.SearchNodeByName((TORSALIONode)zs2_q02_b57_1[1], "p:pic");

                            if (zs_q02_b57_1 == null)
                            {
                                Summary = zsMsg7;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            else
                            {
                                TORSALIOAttribute atr_rId_q02_b57 = TORSALIONodeHelper.SearchAttrByAttrName(zs_q02_b57_1, "a:blip", "r:embed");

                                string[] sAr_q02_b57 = System.Convert.ToString(zs2_q02_b57_1[0]).Split(new char[] { '/' });

                                // A picture without an r:embed leaves atr_rId_q02_b57 null, and
                                // .value then throws into the catch.
                                string zsS91_q02_b57_3 = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", sAr_q02_b57[1], sAr_q02_b57[2]), atr_rId_q02_b57.value);

                                // The target must end in .png and the file content must hash to
                                // the expected literal.
                                if (!(!String.IsNullOrEmpty(zsS91_q02_b57_3) && zsS91_q02_b57_3.EndsWith(".png")) || !CheckFileEqual("4f79be40f5b38faf0f447e48c97e485a", "", zsS91_q02_b57_3))
                                {
                                    Summary = "未插入正確的「info.png」圖檔";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }

                                TORSALIONode zsN3_q02_b57_2 = TORSALIONodeHelper.SearchNodeByName(zs_q02_b57_1, "a:xfrm");
                                //pic[條件1]
                                if (getXfrm(zsN3_q02_b57_2, 3) != 8.79 && getXfrm(zsN3_q02_b57_2, 4) != 5.64)
                                {
                                    Summary = "未將圖片放置母片中央\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }

                                TORSALIONode zs_q02_b57_3 = TORSALIONodeHelper.SearchNodeByName(zs_q02_b57_1, "p:spPr");

                                //pci[條件2]
                                if (TORSALIONodeHelper.SearchNodeByName(zs_q02_b57_3, "a:blipFill") == null || TORSALIONodeHelper.SearchNodeByAttrVal(zs_q02_b57_3, "a:alphaModFix", "amt", "0") == null)
                                {
                                    Summary = "未設定圖片填滿透明度100%\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }

                                TORSALIONode zs_q02_b57_5 = TORSALIONodeHelper.SearchNodeByName(zs_q02_b57_1, "a:duotone");//圖片[條件3]
                                // The recolour is recognised by a duotone with bg2, shade 45000,
                                // satMod 135000 and a white preset colour; any of these missing
                                // gives the message.
                                if (!(zs_q02_b57_5 != null && TORSALIONodeHelper.SearchNodeByAttrVal(zs_q02_b57_5, "a:schemeClr", "val", "bg2") != null && TORSALIONodeHelper.SearchNodeByAttrVal(zs_q02_b57_5, "a:shade", "val", "45000") != null && TORSALIONodeHelper.SearchNodeByAttrVal(zs_q02_b57_5, "a:satMod", "val", "135000") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(zs_q02_b57_5, "a:prstClr", "val", "white") == null)
                                {
                                    Summary = "未設定圖片色彩重新著色「深黃褐, 背景色彩 2 淺色」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }

                                TORSALIONode dnTemp_q01cs1_2 = TORSALIONodeHelper.SearchNodeByName((TORSALIONode)zs2_q02_b57_1[1], "p:spTree");
                                // In p:spTree the first two children are the group's properties,
                                // so index 2 is the first drawn shape, the one at the bottom. A
                                // tree with fewer than three children throws and ends in the
                                // catch.
                                if (dnTemp_q01cs1_2.subnodes[2].name != "p:pic")
                                {
                                    Summary = "未設定圖片移至最下層\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                                }
                            }

                        }

                        return returnInfosList;
                    case "q02-7":
                        //取得各投影片
                        Dictionary<int, TORSALIONode> dict_q02_7_1 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> dict_q02_7_2 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dict_q02_7_3 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> dict_q02_7_4 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> dict_q02_7_5 = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> dict_q02_7_6 = getSlideNode(rootNode, 5);

                        TORSALIONode n12_q02_7 = dict_q02_7_1[2];
                        TORSALIONode n13_q02_7 = dict_q02_7_2[2];
                        TORSALIONode n14_q02_7 = dict_q02_7_3[2];
                        TORSALIONode n15_q02_7 = dict_q02_7_4[2];
                        TORSALIONode n16_q02_7 = dict_q02_7_5[2];
                        TORSALIONode n17_q02_7 = dict_q02_7_6[2];

                        TORSALIONode n7_q02_7 = dict_q02_7_1[0];
                        TORSALIONode n8_q02_7 = dict_q02_7_3[0];
                        // Slide numbers are p:ph placeholders of type "sldNum"; slide 1 must lack
                        // one and slide 3 must have one.
                        TORSALIONode n9_q02_7 = TORSALIONodeHelper.SearchNodeByAttrVal(n7_q02_7, "p:ph", "type", "sldNum");
                        TORSALIONode n10_q02_7 = TORSALIONodeHelper.SearchNodeByAttrVal(n8_q02_7, "p:ph", "type", "sldNum");

                        //[條件4]
                        if (n9_q02_7 != null || n10_q02_7 == null)
                        {
                            total++;
                            Summary += "未將除標題投影片外，新增投影片編號\n";
                            goCategory = "Slides=1";
                        }
                        else
                        {
                            TORSALIONode chNode_q02_7P = n10_q02_7.ParentNode.ParentNode.ParentNode;
                            // The slide-number placeholder must contain a field of type
                            // "slidenum", not typed digits.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(chNode_q02_7P, "a:fld", "type", "slidenum") == null)
                            {
                                total++;
                                Summary += "未將除標題投影片外，新增投影片編號\n";
                                goCategory = "Slides=1";
                            }
                        }
                        //[條件1]
                        if (n12_q02_7 == null || !n12_q02_7.attributes.Find(n12_q02_7.ByAttrName("type")).value.Equals("title"))
                        {
                            total++;
                            Summary += "未將簡報檔第1張投影片套用「標題投影片」版面配置\n";
                            goCategory = "Slides=2";
                        }
                        //[條件2]
                        if (!(n13_q02_7 != null && n14_q02_7 != null && n15_q02_7 != null && n16_q02_7 != null && n17_q02_7 != null && n13_q02_7.attributes.Find(n13_q02_7.ByAttrName("type")).value.Equals("obj") && n14_q02_7.attributes.Find(n14_q02_7.ByAttrName("type")).value.Equals("obj") && n15_q02_7.attributes.Find(n15_q02_7.ByAttrName("type")).value.Equals("obj") && n16_q02_7.attributes.Find(n16_q02_7.ByAttrName("type")).value.Equals("obj")) || !n17_q02_7.attributes.Find(n17_q02_7.ByAttrName("type")).value.Equals("obj"))
                        {
                            total++;
                            Summary += "未將第2～6張投影片皆套用「標題及物件」版面配置\n";
                            goCategory = "Slides=3";
                        }

                        // All three failed, so the combined message and the first slide as jump
                        // target replace them.
                        if (total == 3)
                        {
                            Summary = "未將簡報檔第1張投影片套用「標題投影片」版面配置；其餘投影片皆套用「標題及物件」版面配置；除標題投影片外，新增投影片編號";
                            goCategory = "Slides=1";
                        }

                        break;
                    case "q02-8":
                        Dictionary<int, TORSALIONode> dict_q02_8 = getSlideNode(rootNode, 0);
                        // The title of slide 1 may be a "title" or a "ctrTitle" placeholder, so
                        // both are tried.
                        TORSALIONode nt_q02_8Slide = dict_q02_8[0];
                        TORSALIONode nt_q02_8 = TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_8Slide, "p:ph", "type", "title");
                        if (nt_q02_8 == null)
                        {
                            nt_q02_8 = TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_8Slide, "p:ph", "type", "ctrTitle");
                        }

                        if (nt_q02_8 != null)
                        {
                            // Three parents up is the title's p:sp; the first xfrm, solid fill and
                            // outline under it are graded.
                            TORSALIONode tNode_q02_8 = nt_q02_8.ParentNode.ParentNode.ParentNode;
                            TORSALIONode nt_q02_81 = TORSALIONodeHelper.SearchNodeByName(tNode_q02_8, "a:xfrm");
                            TORSALIONode nt_q02_82 = TORSALIONodeHelper.SearchNodeByName(tNode_q02_8, "a:solidFill");
                            TORSALIONode nt_q02_83 = TORSALIONodeHelper.SearchNodeByName(tNode_q02_8, "a:ln");

                            if (!(TORSALIONodeHelper.SearchNodeByAttrVal(tNode_q02_8, "a:prstGeom", "prst", "ribbon2") != null || TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_82, "a:schemeClr", "val", "accent2") != null || TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_82, "a:lumMod", "val", "75000") != null || TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_83, "a:schemeClr", "val", "bg1") != null || !(getXfrm(nt_q02_81, 4) < 7.45)) || getXfrm(nt_q02_81, 4) > 8)
                            {
                                Summary = "未變更第1張投影片標題圖案為「綵帶 (向上)」，圖案填滿「紅色, 輔色 2, 較深 25%」，圖案外框為「白色,背景 1」，相對於投影片垂直置中對齊\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                            }
                            else
                            {
                                // The shape must use the ribbon2 preset.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(tNode_q02_8, "a:prstGeom", "prst", "ribbon2") == null)
                                {
                                    Summary = "未設定第1張投影片標題 圖案為「綵帶 (向上)」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                // The fill is recognised by accent2 with lumMod 75000, which keeps
                                // 75% of the luminance, a 25% darker shade.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_82, "a:schemeClr", "val", "accent2") == null || TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_82, "a:lumMod", "val", "75000") == null)
                                {
                                    Summary = "未設定第1張投影片標題 圖案填滿「紅色, 輔色 2, 較深 25%」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                // The outline needs its own solid fill with the bg1 scheme colour.
                                if (TORSALIONodeHelper.SearchNodeByName(nt_q02_83, "a:solidFill") == null || TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_83, "a:schemeClr", "val", "bg1") == null)
                                {
                                    Summary = "未設定第1張投影片標題 圖案外框為「白色,背景 1」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                                // Vertical centring is accepted when y reads between 7.45 and 8
                                // cm; for example 2790000 EMU reads 7.75 cm and passes.
                                if (getXfrm(nt_q02_81, 4) < 7.45 || getXfrm(nt_q02_81, 4) > 8)
                                {
                                    Summary = "未設定第1張投影片標題 相對於投影片垂直置中對齊\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                                }
                            }
                        }
                        else
                        {
                            Summary = "未變更第1張投影片標題圖案為「綵帶 (向上)」，圖案填滿「紅色, 輔色 2, 較深 25%」，圖案外框為「白色,背景 1」，相對於投影片垂直置中對齊。\n";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                        }
                        return returnInfosList;
                    case "q02-9":
                        // Slide 3 (index 2); key 1 of the result is the slide's relationships
                        // node, used for the picture's image.
                        Dictionary<int, TORSALIONode> dict_q02_9 = getSlideNode(rootNode, 2);
                        TORSALIONode nt_q02_91_Slide = dict_q02_9[0];
                        TORSALIONode nt_q02_91 = TORSALIONodeHelper.SearchNodeByName(nt_q02_91_Slide, "p:pic");
                        if (nt_q02_91 == null)
                        {
                            Summary = "未將第3張投影片插入「Careful.png」圖檔，位置距左上角水平17公分、垂直8公分，套用「向下漂浮」進入動畫效果，接續前動畫，期間1.25秒";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                        }
                        else
                        {
                            TORSALIOAttribute p091_2 = TORSALIONodeHelper.SearchAttrByAttrName(nt_q02_91, "a:blip", "r:embed");

                            if (p091_2 != null)
                            {
                                string FilePath = TORSALIONodeHelper.getRelationshipTargetByNode(dict_q02_9[1], p091_2.value);
                                // A wrong image increments total and adds its own entry; a picture
                                // without any r:embed skips this test.
                                if (!(!String.IsNullOrEmpty(FilePath) && FilePath.EndsWith(".png") && CheckFileEqual("58bfab96ea54c996ddca3d79643c4e24", "", FilePath)))
                                {
                                    total++;
                                    Summary = "未插入正確的「Careful.png」圖檔\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                            }


                            TORSALIONode n0191_q02_9 = TORSALIONodeHelper.SearchNodeByName(nt_q02_91, "a:xfrm");
                            // Exact match after rounding: x must read 17.00 cm (6120000 EMU) and y
                            // 8.00 cm (2880000 EMU).
                            if (getXfrm(n0191_q02_9, 3) != 17 || getXfrm(n0191_q02_9, 4) != 8)
                            {
                                total++;
                                Summary = "未將圖片位置距離投影片左上角水平17公分、垂直8公分\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                            }

                            TORSALIONode n1011_q02_9 = TORSALIONodeHelper.SearchNodeByName(nt_q02_91_Slide, "p:pic");
                            // As in q01-9, the picture id links it to its animation target in the
                            // timing tree.
                            TORSALIOAttribute n1011a_q02_9 = TORSALIONodeHelper.SearchAttrByAttrName(n1011_q02_9, "p:cNvPr", "id");
                            string s1011_q02_9 = n1011a_q02_9.value;
                            TORSALIONode n1021_q02_9 = TORSALIONodeHelper.SearchNodeByAttrVal(nt_q02_91_Slide, "p:spTgt", "spid", s1011_q02_9);
                            if (n1021_q02_9 != null)
                            {
                                // Six parents up from p:spTgt is the effect's p:par, as in q01-9.
                                TORSALIONode oNode_q02_9 = n1021_q02_9.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
                                string zsS9_q02_9 = "";
                                // Expected: presetID "47" in class "entr", started as
                                // "afterEffect", dur "1250" ms (1.25 s); each miss adds its
                                // fragment.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_9, "p:cTn", "presetID", "47") == null)
                                {
                                    zsS9_q02_9 += "「向下漂浮」";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_9, "p:cTn", "presetClass", "entr") == null)
                                {
                                    zsS9_q02_9 += "進入";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_9, "p:cTn", "nodeType", "afterEffect") == null)
                                {
                                    zsS9_q02_9 += "，接續前動畫";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_9, "p:cTn", "dur", "1250") == null)
                                {
                                    zsS9_q02_9 += "，期間1.25秒";
                                }
                                if (zsS9_q02_9 != "")
                                {
                                    total++;
                                    returnInfosList.Add(new ResultInfo("未將圖片設定正確動畫效果" + zsS9_q02_9 + "\n", baseCategoryIndex, "Slides=3"));
                                }
                            }
                            else
                            {
                                total++;
                                returnInfosList.Add(new ResultInfo("未將圖片套用「向下漂浮」進入動畫效果，接續前動畫，期間1.25秒\n", baseCategoryIndex, "Slides=3"));
                            }
                        }
                        return returnInfosList;
                    case "q02-10":
                        // Slides 2 to 6; array position i corresponds to slide i+2.
                        Dictionary<int, TORSALIONode> dict_q02_10B = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> dict_q02_10C = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> dict_q02_10D = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> dict_q02_10E = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> dict_q02_10F = getSlideNode(rootNode, 5);
                        TORSALIONode nt_q02_10Slide2 = dict_q02_10B[0];
                        TORSALIONode nt_q02_10Slide3 = dict_q02_10C[0];
                        TORSALIONode nt_q02_10Slide4 = dict_q02_10D[0];
                        TORSALIONode nt_q02_10Slide5 = dict_q02_10E[0];
                        TORSALIONode nt_q02_10Slide6 = dict_q02_10F[0];

                        TORSALIONode[] nodelist_q02_10 = new TORSALIONode[] { nt_q02_10Slide2, nt_q02_10Slide3, nt_q02_10Slide4, nt_q02_10Slide5, nt_q02_10Slide6 };
                        String msg_q02_10 = "";
                        String rmsg_q02_10 = "";
                        for (int i = 0; i < nodelist_q02_10.Length; i++)
                        {
                            TORSALIONode c_q02_10_1 = nodelist_q02_10[i];
                            // The main-sequence node is kept because the colour check below
                            // searches under it.
                            TORSALIONode c_q02_10_2 = TORSALIONodeHelper.SearchNodeByAttrVal(c_q02_10_1, "p:cTn", "nodeType", "mainSeq");
                            TORSALIONode c_q02_10_3 = TORSALIONodeHelper.SearchNodeByAttrVal(c_q02_10_1, "p:ph", "type", "body");
                            if (c_q02_10_3 == null)
                            {
                                List<TORSALIONode> idlist = TORSALIONodeHelper.SearchNodesByName(c_q02_10_1, "p:cNvPr");
                                for (int j = 0; j < idlist.Count; j++)
                                {
                                    // Shapes are matched by placeholder names when the body
                                    // placeholder type is absent; the last match wins.
                                    if (idlist[j].attributes.Find(idlist[j].ByAttrName("name")).value.Contains("文字版面配置") || idlist[j].attributes.Find(idlist[j].ByAttrName("name")).value.Contains("內容版面配置"))
                                    {
                                        c_q02_10_3 = idlist[j];
                                    }
                                }
                            }
                            //假如此頁開啟就有進入動畫 會有cTn屬性及p3屬性
                            if (c_q02_10_2 != null && c_q02_10_3 != null)
                            {
                                TORSALIONode node_q02_10 = null;

                                // Same two paths to p:nvSpPr as in q01-10, depending on which node
                                // matched.
                                if (c_q02_10_3.name == "p:ph")
                                {
                                    node_q02_10 = c_q02_10_3.ParentNode.ParentNode;
                                }
                                else
                                {
                                    node_q02_10 = c_q02_10_3.ParentNode; //"p:cNvPr"	
                                }

                                TORSALIOAttribute torsalio_q02_10 = TORSALIONodeHelper.SearchAttrByAttrName(node_q02_10, "p:cNvPr", "id");
                                TORSALIONode rtNode_q02_10 = TORSALIONodeHelper.SearchNodeByAttrVal(c_q02_10_1, "p:spTgt", "spid", torsalio_q02_10.value);
                                if (rtNode_q02_10 != null)
                                {
                                    msg_q02_10 = "";
                                    TORSALIONode oNode_q02_10 = rtNode_q02_10.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
                                    // Required values: presetID "3" in class "emph", dur "1500" ms
                                    // (1.5 s), an sRGB "FF0000" in the main sequence, and a p:bldP
                                    // with build "p" (paragraph by paragraph).
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_10, "p:cTn", "presetID", "3") == null)
                                        msg_q02_10 += "「字型色彩」";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_10, "p:cTn", "presetClass", "emph") == null)
                                        msg_q02_10 += "強調";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_10, "p:cTn", "dur", "1500") == null)
                                        msg_q02_10 += "，期間為1.5秒";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(c_q02_10_2, "a:srgbClr", "val", "FF0000") == null)
                                        msg_q02_10 += "，效果選項為「紅色」";
                                    TORSALIONode oNode_q02_10_1 = TORSALIONodeHelper.SearchNodeByName(c_q02_10_1, "p:timing");
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(oNode_q02_10_1, "p:bldP", "build", "p") == null)
                                        msg_q02_10 += "，效果選項為「依段落」顯示";
                                    // Counts slides that had an animation target, matched or not;
                                    // total 0 means none had one.
                                    total++;
                                    if (msg_q02_10 != "")
                                    {
                                        goCategory = "Slides=" + (i + 2);
                                        rmsg_q02_10 += "未將投影片第" + (i + 2) + "張的項目文字設定正確動畫效果" + msg_q02_10 + "#Slides=" + (i + 2) + "*";
                                    }
                                }
                                else
                                {
                                    goCategory = "Slides=" + (i + 2);
                                    rmsg_q02_10 += "未將投影片第" + (i + 2) + "張的項目文字新增「字型色彩」強調動畫效果，期間為1.5秒，效果選項變更為「紅色」、「依段落」顯示#Slides=" + (i + 2) + "*";
                                }

                            }
                            else
                            {
                                goCategory = "Slides=" + (i + 2);
                                rmsg_q02_10 += "未將投影片第" + (i + 2) + "張的項目文字新增「字型色彩」強調動畫效果，期間為1.5秒，效果選項變更為「紅色」、「依段落」顯示#Slides=" + (i + 2) + "*";
                            }
                        }
                        if (rmsg_q02_10 != "")
                        {
                            String[] listR_q02_10 = rmsg_q02_10.ToString().Split(new char[] { '*' });

                            // Five findings give six pieces after the split on '*'; with no target
                            // on any slide, one combined message is used.
                            if (listR_q02_10.Length >= 6 && total == 0)
                            {
                                returnInfosList.Add(new ResultInfo("未將投影片2～6張的項目文字新增「字型色彩」強調動畫效果，期間為1.5秒，效果選項變更為「紅色」、「依段落」顯示", baseCategoryIndex, "Slides=2"));
                            }
                            else
                            {
                                // Each record except the trailing empty piece splits on '#' into
                                // its message and jump target.
                                for (int i = 0; i < (listR_q02_10.Length - 1); i++)
                                {
                                    returnInfosList.Add(new ResultInfo(listR_q02_10[i].ToString().Split(new char[] { '#' }).GetValue(0).ToString(), baseCategoryIndex, listR_q02_10[i].ToString().Split(new char[] { '#' }).GetValue(1).ToString()));
                                }
                            }
                        }

                        return returnInfosList;
                    default:
                        break;
                }

                // Shared tail for the cases that end in break.
                if (!String.IsNullOrEmpty(Summary))
                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
            }
            catch
            {
                returnInfosList.Add(new ResultInfo("結果錯誤*", baseCategoryIndex, ""));
            }

            return returnInfosList;
        }

        /// <summary>
        /// Finds an action button by its shape name: every p:nvSpPr under StartNode is scanned, and
        /// the first whose cNvPr name contains both substrings wins. It returns that p:cNvPr, from
        /// which callers climb two parents to the p:sp. It returns null when nothing matches and
        /// also when any exception is raised.
        /// </summary>
        public TORSALIONode getButtonAction(TORSALIONode StartNode, string ActionNameA, string ActionNameB)
        {
            try
            {
                List<TORSALIONode> nListB10_8 = TORSALIONodeHelper.SearchNodesByName(StartNode, "p:nvSpPr");

                // A null or empty result means the slide has no ordinary shapes, so there is
                // nothing to match.
                if (nListB10_8 == null || nListB10_8.Count == 0)
                {
                    return null;
                }

                for (int i = 0; i < nListB10_8.Count; i++)
                {
                    //判斷是圖案
                    if (TORSALIONodeHelper.SearchAttrByAttrName(nListB10_8[i], "p:cNvPr", "name") != null)
                    {
                        TORSALIOAttribute Attr = TORSALIONodeHelper.SearchAttrByAttrName(nListB10_8[i], "p:cNvPr", "name");
                        // Both fragments must appear in the name, in any order and position, so a
                        // name like "動作按鈕: 資訊 3" matches.
                        if (Attr.value.Contains(ActionNameA) &&
                            Attr.value.Contains(ActionNameB))
                        {
                            return TORSALIONodeHelper.SearchNodeByName(nListB10_8[i], "p:cNvPr");
                        }
                    }
                }
                return null;
            }
            catch
            {
                // Errors are reported as not found, so the caller shows the "button missing"
                // message rather than an error entry.
                return null;
            }
        }
     
       
        //進階M01
        private List<ResultInfo> m01(string scriptId)
        {
            // Grader for the m01 set. The id is lower-cased here, unlike q01 and q02, so ids in
            // any case match.
            List<ResultInfo> returnInfosList = new List<ResultInfo>();
            string Summary = string.Empty;//彙總
            string goCategory = string.Empty;
            int total = 0;
            int baseCategoryIndex = -35;//起始題庫index=-35
            try
            {
                switch (scriptId.ToLower())
                {
                    case "m01-1":
                        // Slide 1; inserted sound appears as a p:pic whose cNvPr name is the file
                        // name.
                        Dictionary<int, TORSALIONode> dict = getSlideNode(rootNode, 0);
                        TORSALIONode node1 = dict[0];

                        TORSALIONode node1_1 = TORSALIONodeHelper.SearchNodeByName(node1, "p:pic");
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node1_1, "p:cNvPr", "name", "sofa.wav") == null)
                        {
                            Summary = "未在第1張投影片插入「文件」資料夾中的「sofa.wav」音效檔，設定「跨投影片播放」，並勾選「放映時隱藏」、「循環播放，直到停止」";
                            goCategory = "Slides=1";
                        }
                        else
                        {
                            TORSALIONode node1_2 = TORSALIONodeHelper.SearchNodeByName(node1, "p:timing");
                            // Playing across slides is recognised by any p:cTn of type
                            // "afterEffect" in the slide timing.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node1_2, "p:cTn", "nodeType", "afterEffect") == null)
                            {
                                Summary += "音效檔未設定「跨投影片播放」\n";
                                goCategory = "Slides=1";
                            }
                            // showWhenStopped "0" on the media node is the setting that hides the
                            // icon during the show.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node1_2, "p:cMediaNode", "showWhenStopped", "0") == null)
                            {
                                Summary += "音效檔未勾選「放映時隱藏」項目\n";
                                goCategory = "Slides=1";
                            }

                            TORSALIONode node1_3 = TORSALIONodeHelper.SearchNodeByName(node1_2, "p:audio");
                            // Looping requires both repeatCount "indefinite" and fill "hold" on a
                            // p:cTn under p:audio.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node1_3, "p:cTn", "repeatCount", "indefinite") == null || TORSALIONodeHelper.SearchNodeByAttrVal(node1_3, "p:cTn", "fill", "hold") == null)
                            {
                                Summary += "音效檔未勾選「循環播放，直到停止」項目\n";
                                goCategory = "Slides=1";
                            }
                        }
                        break;
                    case "m01-2":
                        Dictionary<int, TORSALIONode> dict2 = getSlideNode(rootNode, 0);
                        TORSALIONode node2 = dict2[0];
                        // When slide 1 has no "title" placeholder, n021 is null, ParentNode
                        // throws, and the catch reports an error.
                        TORSALIONode n021 = TORSALIONodeHelper.SearchNodeByAttrVal(node2, "p:ph", "type", "title");
                        TORSALIONode n022 = n021.ParentNode.ParentNode.ParentNode;
                        TORSALIONode n223 = TORSALIONodeHelper.SearchNodeByName(n022, "p:txBody");
                        TORSALIONode n224 = TORSALIONodeHelper.SearchNodeByName(n223, "a:ln");
                        TORSALIONode n225 = TORSALIONodeHelper.SearchNodeByName(n223, "a:effectLst");
                        // Only the case where every WordArt value is missing is reported; a partly
                        // applied style gives no message.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(n225, "a:outerShdw", "blurRad", "38100") == null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(n225, "a:srgbClr", "val", "000000") == null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(n223, "a:shade", "val", "85000") == null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(n223, "a:satMod", "val", "155000") == null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(n223, "a:schemeClr", "val", "accent2") == null)
                        {
                            Summary = "未變更第1張投影片的標題文字，使用「填滿 - 深黃褐, 輔色 2, 雙外框 - 輔色 2」文字藝術師樣式";
                            goCategory = "Slides=1";
                        }




                        break;
                    case "m01-3":
                        // Slide 3 (index 2); key 1 holds its relationships, where the SmartArt
                        // part ids resolve.
                        Dictionary<int, TORSALIONode> dict3 = getSlideNode(rootNode, 2);
                        TORSALIONode node3 = dict3[0];

                        // A SmartArt frame stores the ids of its data model (r:dm), layout (r:lo),
                        // quick style (r:qs) and colours (r:cs) on dgm:relIds.
                        TORSALIONode bN11251 = TORSALIONodeHelper.SearchNodeByName(node3, "dgm:relIds");
                        if (bN11251 != null)
                        {
                            // r:lo is not part of this test; if it is missing, reading its value
                            // below throws into the catch.
                            if (bN11251.attributes.Find(bN11251.ByAttrName("r:cs")) == null
                              || bN11251.attributes.Find(bN11251.ByAttrName("r:qs")) == null
                              || bN11251.attributes.Find(bN11251.ByAttrName("r:dm")) == null)
                            {
                                Summary = "未轉換第3張投影片項目文字Smart版面配置為「圓形箭號流程圖」，並且變更色彩為「彩色範圍 - 輔色 2 至 3」，套用「光澤」SmartArt樣式\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                            }
                            else
                            {
                                string StringCs = bN11251.attributes.Find(bN11251.ByAttrName("r:cs")).value;
                                string StringQs = bN11251.attributes.Find(bN11251.ByAttrName("r:qs")).value;
                                string StringLo = bN11251.attributes.Find(bN11251.ByAttrName("r:lo")).value;
                                string StringDm = bN11251.attributes.Find(bN11251.ByAttrName("r:dm")).value;
                                // Each id is resolved through the slide relationships and its
                                // target part is parsed into a fresh node tree.
                                TORSALIONode ndCsNode = getDiagram(dict3[1], StringCs);
                                TORSALIONode ndQsNode = getDiagram(dict3[1], StringQs);
                                TORSALIONode ndLoNode = getDiagram(dict3[1], StringLo);
                                TORSALIONode ndDmNode = getDiagram(dict3[1], StringDm);
                                // The special id "drawing" returns the rendered drawing part,
                                // which holds the preset shapes actually drawn.
                                TORSALIONode ndDrawNode = getDiagram(dict3[1], "drawing");

                                // The data model must still contain the four original text items,
                                // otherwise the text was not converted.
                                if (!(ndDmNode != null && TORSALIONodeHelper.SearchNodeByValueContains(ndDmNode, "a:t", "登山") != null && TORSALIONodeHelper.SearchNodeByValueContains(ndDmNode, "a:t", "下山") != null && TORSALIONodeHelper.SearchNodeByValueContains(ndDmNode, "a:t", "Kleine Scheidegg") != null && TORSALIONodeHelper.SearchNodeByValueContains(ndDmNode, "a:t", "Grindelwald") != null))
                                {
                                    Summary = "未轉換第3張投影片的項目文字為Smart\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }

                                // The layout message is added only when all three tests fail:
                                // circular arrows with no rect in the drawing, no matching layout
                                // unique id, and no matching loTypeId in the data model.
                                if (!(ndDrawNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(ndDrawNode, "a:prstGeom", "prst", "circularArrow") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(ndDrawNode, "a:prstGeom", "prst", "rect") == null)
                                    if (!(TORSALIONodeHelper.SearchAttrByAttrName(ndLoNode, "dgm:layoutDef", "uniqueId") != null && TORSALIONodeHelper.SearchAttrByAttrName(ndLoNode, "dgm:layoutDef", "uniqueId").value.Contains("CircleArrowProcess")))
                                        if (!(TORSALIONodeHelper.SearchAttrByAttrName(ndDmNode, "dgm:prSet", "loTypeId") != null && TORSALIONodeHelper.SearchAttrByAttrName(ndDmNode, "dgm:prSet", "loTypeId").value.Contains("CircleArrowProcess")))
                                        {
                                            Summary = "未將Smart版面配置為「圓形箭號流程圖」\n";
                                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                        }

                                // Colours pass when the colour part has a category with priority
                                // "10200" or the data model's csCatId contains "colorful2".
                                if (!(ndCsNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(ndCsNode, "dgm:cat", "pri", "10200") != null)) if (!(TORSALIONodeHelper.SearchAttrByAttrName(ndDmNode, "dgm:prSet", "csCatId") != null && TORSALIONodeHelper.SearchAttrByAttrName(ndDmNode, "dgm:prSet", "csCatId").value.Contains("colorful2"))) { Summary = "未變更色彩為「彩色範圍 - 輔色2至3」\n"; returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3")); }
                                // The quick style passes when its part has a category with
                                // priority "11100" or the qsTypeId contains "3d1".
                                if (!(ndQsNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(ndQsNode, "dgm:cat", "pri", "11100") != null)) if (!(TORSALIONodeHelper.SearchAttrByAttrName(ndDmNode, "dgm:prSet", "qsTypeId") != null && TORSALIONodeHelper.SearchAttrByAttrName(ndDmNode, "dgm:prSet", "qsTypeId").value.Contains("3d1"))) { Summary = "未套用「光澤」SmartArt樣式\n"; returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3")); }
                            }
                        }
                        else
                        {
                            Summary = "未轉換第3張投影片項目文字Smart版面配置為「圓形箭號流程圖」，並且變更色彩為「彩色範圍 - 輔色 2 至 3」，套用「光澤」SmartArt樣式\n";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                        }
                        return returnInfosList;
                    case "m01-4":
                        // Slide 4 (index 3); its first picture is graded for background removal
                        // and colour temperature.
                        Dictionary<int, TORSALIONode> dict_q03c03a34 = getSlideNode(rootNode, 3);

                        TORSALIONode node_q03c03a34 = dict_q03c03a34[0];

                        TORSALIONode node_q03c03a34_1 = TORSALIONodeHelper.SearchNodeByName(node_q03c03a34, "p:pic");
                        // Background removal is written as an a14 extension element inside the
                        // picture's blip.
                        if (TORSALIONodeHelper.SearchNodeByName(node_q03c03a34_1, "a14:backgroundRemoval") == null)//[條件1]
                        {
                            total++;
                            Summary += "未將第4張投影片中的圖片移除背景\n";
                            goCategory = "Slides=4";
                        }
                        // Colour temperature must be exactly 11200 K.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_1, "a14:colorTemperature", "colorTemp", "11200") == null)//[條件2]
                        {
                            total++;
                            Summary += "未將第4張投影片中的圖片調整色調為「色溫: 11200K」\n";
                            goCategory = "Slides=4";
                        }
                        // Both failed, so one combined message replaces the two lines.
                        if (total == 2)
                        {
                            Summary = "未將第4張投影片中的圖片移除背景，調整色調為「色溫: 11200K」";
                            goCategory = "Slides=4";
                        }
                        break;
                    case "m01-5":
                        Dictionary<int, TORSALIONode> dict_q03c03a34_2 = getSlideNode(rootNode, 3);
                        TORSALIONode node_q03c03a34_2 = dict_q03c03a34_2[0];

                        TORSALIONode node_q03c03a34_3 = TORSALIONodeHelper.SearchNodeByName(node_q03c03a34_2, "p:pic");
                        // The artistic effect is recognised by its a14 element name alone; its
                        // parameters are not checked.
                        if (TORSALIONodeHelper.SearchNodeByName(node_q03c03a34_3, "a14:artisticPhotocopy") == null)//[條件1]
                        {
                            Summary = "未將圖片套用「拓印」美術效果";
                            goCategory = "Slides=4";
                        }
                        break;
                    case "m01-6":
                        // Slide 5 (index 4); video inserted there appears as a p:pic named after
                        // the file.
                        Dictionary<int, TORSALIONode> dict_q03c03a35f = getSlideNode(rootNode, 4);

                        TORSALIONode node_q03c03a35f = dict_q03c03a35f[0];

                        TORSALIONode node_q03c03a35f1 = TORSALIONodeHelper.SearchNodeByName(node_q03c03a35f, "p:pic");
                        //[條件1]
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a35f1, "p:cNvPr", "name", "train.wmv") == null)
                        {
                            Summary = "未在第5張投影片中插入「文件」資料夾中的「train.wmv」視訊，大小設寬為16公分、高為9公分，水平位置置中對齊，垂直位置相對於左上角9.6公分";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                        }
                        else
                        {
                            //[條件2] 
                            if (getXfrm((node_q03c03a35f1), 1) != 16 && getXfrm((node_q03c03a35f1), 2) != 9)
                            {
                                Summary = "未設定視訊大小寬為16公分、高為9公分\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                            }
                            else
                            {
                                if (getXfrm((node_q03c03a35f1), 1) != 16)
                                {
                                    Summary = "未設定視訊大小寬為16公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }
                                if (getXfrm((node_q03c03a35f1), 2) != 9)
                                {
                                    Summary = "未設定視訊大小高為9公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }
                            }
                            //[條件3]
                            if (getXfrm((node_q03c03a35f1), 3) != 1.52 && getXfrm((node_q03c03a35f1), 4) != 9.6)
                            {
                                Summary = "未設定視訊水平位置置中對齊，垂直位置相對於左上角9.6公分\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                            }
                            else
                            {
                                if (getXfrm((node_q03c03a35f1), 3) != 1.52)
                                {
                                    Summary = "未設定視訊水平位置置中對齊\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }
                                if (getXfrm((node_q03c03a35f1), 4) != 9.6)
                                {
                                    Summary = "未設定視訊垂直位置相對於左上角9.6公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }

                            }
                        }
                        return returnInfosList;
                    case "m01-7":
                        // Slide 5 video: trim end, start mode and volume.
                        Dictionary<int, TORSALIONode> dict_q03c03a34_4 = getSlideNode(rootNode, 4);
                        TORSALIONode node_q03c03a34_4 = dict_q03c03a34_4[0];

                        TORSALIONode node_q03c03a34_5 = TORSALIONodeHelper.SearchNodeByName(node_q03c03a34_4, "p:pic");
                        TORSALIONode node_q03c03a34_6 = TORSALIONodeHelper.SearchNodeByName(node_q03c03a34_4, "p:timing");

                        // Two trim end values, 6646 ms and 6368 ms, are accepted; the combined
                        // message requires the trim, start and volume checks to fail together.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_5, "p14:trim", "end", "6646") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_5, "p14:trim", "end", "6368") == null &&
                            ((TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_6, "p:cTn", "nodeType", "afterEffect") != null || TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_6, "p:video", "fullScrn", "1") == null)) && (TORSALIONodeHelper.SearchAttrByAttrName(node_q03c03a34_6, "p:cMediaNode", "mute") != null || TORSALIONodeHelper.SearchAttrByAttrName(node_q03c03a34_6, "p:cMediaNode", "vol") != null))
                        {
                            Summary = "未剪裁第5張投影片中的視訊結束時間為「06.646」秒，並設定按一下開始全螢幕播放，音量為「中」";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                        }
                        else
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_5, "p14:trim", "end", "6646") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_5, "p14:trim", "end", "6368") == null)
                            {
                                Summary = "未剪裁視訊結束時間為「06.646」秒\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                            }
                            // Reported when any "afterEffect" node exists in the timing or no
                            // p:video has fullScrn "1".
                            if ((TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_6, "p:cTn", "nodeType", "afterEffect") != null || TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a34_6, "p:video", "fullScrn", "1") == null))
                            {
                                Summary = "未設定視訊按一下開始全螢幕播放\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                            }
                            // Passes only when the timing exists, carries no mute attribute and no
                            // vol attribute on the media node.
                            if (!(node_q03c03a34_6 != null && TORSALIONodeHelper.SearchAttrByAttrName(node_q03c03a34_6, "p:cMediaNode", "mute") == null) || TORSALIONodeHelper.SearchAttrByAttrName(node_q03c03a34_6, "p:cMediaNode", "vol") != null)
                            {
                                Summary = "未設定視訊音量為「中」\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                            }

                        }
                        return returnInfosList;
                    case "m01-8":
                        // Slide 5 video again, graded for its style and its poster frame.
                        Dictionary<int, TORSALIONode> dict_q03c03a35 = getSlideNode(rootNode, 4);

                        TORSALIONode node_q03c03a35 = dict_q03c03a35[0];

                        TORSALIONode node_q03c03a35_1 = TORSALIONodeHelper.SearchNodeByName(node_q03c03a35, "p:pic");
                        //[條件1]
                        if (!(TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a35_1, "a:prstGeom", "prst", "round2SameRect") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a35_1, "a:camera", "prst", "orthographicFront") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a35_1, "a:lightRig", "rig", "threePt") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a35_1, "a:bevelT", "prst", "hardEdge") == null)
                        {
                            total++;
                            Summary += "未將第5張投影片視訊套用「反射浮凸」視訊樣式\n";
                            goCategory = "Slides=5";
                        }
                        //[條件2]
                        TORSALIOAttribute atr_rId_q03c03a35 = TORSALIONodeHelper.SearchAttrByAttrName(node_q03c03a35_1, "a:blip", "r:embed");
                        // A video without any poster image counts as a failure toward the combined
                        // message but adds no line of its own.
                        if (atr_rId_q03c03a35 == null)
                        {
                            total++;
                        }
                        if (atr_rId_q03c03a35 != null)
                        {
                            string zsS91_q03c03a35 = TORSALIONodeHelper.getRelationshipTargetByNode(dict_q03c03a35[1], atr_rId_q03c03a35.value);
                            // The poster image must be a .jpg target whose content hash matches
                            // the expected literal.
                            if (!(!String.IsNullOrEmpty(zsS91_q03c03a35) && zsS91_q03c03a35.EndsWith(".jpg")) || !CheckFileEqual("fc837ac6a17c2008ca8e789aaa15c141", "", zsS91_q03c03a35))
                            {
                                total++;
                                Summary += "未將「stamp.jpg」圖檔設為海報圖文框\n";
                                goCategory = "Slides=5";
                            }
                        }

                        // Both parts failed, so the combined message replaces the lines; a missing
                        // blip alone plus a wrong style also reaches 2.
                        if (total == 2)
                        {
                            Summary = "未將第5張投影片視訊套用「反射浮凸」視訊樣式，並以「stamp.jpg」圖檔做為海報圖文框";
                            goCategory = "Slides=5";
                        }
                        break;
                    case "m01-9":
                        // Slide 5 action button: placement, size, hyperlink and sound.
                        Dictionary<int, TORSALIONode> dict_q03c03a36 = getSlideNode(rootNode, 4);

                        TORSALIONode node_q03c03a36 = dict_q03c03a36[0];

                        // The button is found by its shape name containing both fragments.
                        TORSALIONode node_q03c03a36_1 = getButtonAction(node_q03c03a36, "動作按鈕", "資訊");

                        if (node_q03c03a36_1 == null)
                        {
                            Summary = "未在第5張投影片下方正中央插入「資訊」動作按鈕，大小寬高皆為2公分，按一下滑鼠連結至「http://www.jungfrau.ch」；播放聲音「吸住」";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                        }
                        else
                        {
                            // From p:cNvPr two parents up is the button's p:sp, whose xfrm, click
                            // action and sound are read.
                            TORSALIONode node_q03c03a36_1_1 = node_q03c03a36_1.ParentNode.ParentNode;
                            TORSALIOAttribute atr_rId_q03c03a36_1 = TORSALIONodeHelper.SearchAttrByAttrName(node_q03c03a36_1_1, "a:hlinkClick", "r:id");
                            // The combined message is used only when every check fails at once.
                            if (getXfrm(node_q03c03a36_1_1, 3) != 8.53 && getXfrm(node_q03c03a36_1_1, 4) < 22 && getXfrm(node_q03c03a36_1_1, 1) != 2 && getXfrm(node_q03c03a36_1_1, 2) != 2
                                && atr_rId_q03c03a36_1 == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a36_1_1, "a:snd", "name", "suction.wav") == null)
                            {
                                Summary = "未將按鈕置於投影片下方正中央、大小寬高皆為2公分、按一下滑鼠連結至「http://www.jungfrau.ch」、播放聲音「吸住」";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                            }
                            else
                            {
                                // The individual test needs x to read exactly 8.52 cm and y at
                                // least 22 cm.
                                if (getXfrm(node_q03c03a36_1_1, 3) != 8.52 || getXfrm(node_q03c03a36_1_1, 4) < 22)
                                {
                                    Summary = "未將按鈕置於投影片下方正中央\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }
                                if (getXfrm(node_q03c03a36_1_1, 1) != 2 || getXfrm(node_q03c03a36_1_1, 2) != 2)
                                {
                                    Summary = "未將按鈕大小寬高皆為2公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }
                                // A missing or empty r:id means no click hyperlink was set.
                                if (atr_rId_q03c03a36_1 == null || atr_rId_q03c03a36_1.value == "")
                                {
                                    Summary = "未將按鈕設定按一下滑鼠連結至「http://www.jungfrau.ch」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }
                                else
                                {
                                    // The id is resolved against the slide's own relationships; if
                                    // no Relationship matches, the node is null and reading Target
                                    // throws into the catch.
                                    TORSALIONode relationshipsNode_q03c03a36_1 = TORSALIONodeHelper.SearchNodeByAttrVal(dict_q03c03a36[1], "Relationship", "Id", atr_rId_q03c03a36_1.value);//尋找當前Slide的relationship
                                    // Both the relationship Target literal and highlightClick "1"
                                    // must match.
                                    if (relationshipsNode_q03c03a36_1.attributes.Find(relationshipsNode_q03c03a36_1.ByAttrName("Target")).value != "http://www.jungfrau.ch/" || TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a36_1_1, "a:hlinkClick", "highlightClick", "1") == null)
                                    {
                                        Summary = "未將按鈕設定按一下滑鼠連結至「http://www.jungfrau.ch」\n";
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                    }
                                }

                                // The click sound is recognised by the a:snd name "suction.wav".
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q03c03a36_1_1, "a:snd", "name", "suction.wav") == null)
                                {
                                    Summary = "未將按鈕設定播放聲音「吸住」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=5"));
                                }
                            }

                        }
                        return returnInfosList;
                    case "m01-10":
                        string reFilename = "Jungfrau.ppsx";
                        // Personal is the user's documents folder; it is read twice, and the third
                        // path uses the common documents folder.
                        string path11v1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);                        

                        string contentFullPath11v1 = path11v1 + "\\" + reFilename;

                        path11v1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                        string contentFullPath11v2 = path11v1 + "\\" + reFilename;

                        path11v1 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);//公用

                        string contentFullPath11v3 = path11v1 + "\\" + reFilename;

                        // The file passes when it exists in any of the candidate folders.
                        if (!File.Exists(contentFullPath11v1) && !File.Exists(contentFullPath11v2) && !File.Exists(contentFullPath11v3))
                        {
                            Summary = "未將簡報命名為「Jungfrau.ppsx」，以「PowerPoint播放檔」格式儲存至「文件」資料夾";
                        }

                        break;
                    default:
                        break;
                }

                if (!String.IsNullOrEmpty(Summary))
                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
            }
            catch
            {
                returnInfosList.Add(new ResultInfo("結果錯誤*", baseCategoryIndex, ""));
            }

            return returnInfosList;
        }

        //進階M02
        private List<ResultInfo> m02(string scriptId)
        {
            // Grader for the m02 set, structured like m01 with lower-cased ids.
            List<ResultInfo> returnInfosList = new List<ResultInfo>();
            string Summary = string.Empty;//彙總
            string goCategory = string.Empty;
            int total = 0;
            int baseCategoryIndex = -35;//起始題庫index=-35
            try
            {
                switch (scriptId.ToLower())
                {
                    case "m02-1":
                        // Slide 3 (index 2); the sound is found by the picture named "Cirque.wma".
                        Dictionary<int, TORSALIONode> dict_q04c01b17 = getSlideNode(rootNode, 2);
                        TORSALIONode node_q04c01b17 = dict_q04c01b17[0];
                        TORSALIONode node_q04c01b17_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b17, "p:pic");
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_1, "p:cNvPr", "name", "Cirque.wma") == null)
                        {
                            Summary = "未在第3張投影片插入「文件」資料夾中的「Cirque.wma」音效檔，設定「自動」播放，勾選「放映時隱藏」、音量為「低」";
                            goCategory = "Slides=3";
                        }
                        else
                        {
                            TORSALIONode node_q04c01b17_2 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_1, "p:cNvPr", "name", "Cirque.wma");
                            // The media shape id links it to its p:spTgt; without a target,
                            // SearchNodeByAttrVal yields null, ParentNode throws, and the catch
                            // reports an error.
                            string csp_q04c01b17 = node_q04c01b17_2.attributes.Find(node_q04c01b17_2.ByAttrName("id")).value;
                            TORSALIONode node_q04c01b17_3 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b17, "p:timing");
                            // Six parents up from p:spTgt is the effect's p:par, as in q01-9.
                            TORSALIONode node_q04c01b17_3_1 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_3, "p:spTgt", "spid", csp_q04c01b17).ParentNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
                            // Automatic start needs an "afterEffect" node and no p:cTn with dur
                            // "1" in that effect.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_3_1, "p:cTn", "nodeType", "afterEffect") == null || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_3_1, "p:cTn", "dur", "1") != null)
                            {
                                Summary += "音效檔未設定「自動」播放\n";
                                goCategory = "Slides=3";
                            }
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_3, "p:cMediaNode", "showWhenStopped", "0") == null)
                            {
                                Summary += "音效檔未勾選「放映時隱藏」項目\n";
                                goCategory = "Slides=3";
                            }

                            TORSALIONode node_q04c01b17_4 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b17_3, "p:audio");
                            // vol is in thousandths of a percent of full volume, so "20000" is
                            // 20%, the "low" setting.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_4, "p:cMediaNode", "vol", "20000") == null)
                            {
                                Summary += "音效檔未設定音量為「低」\n";
                                goCategory = "Slides=3";
                            }
                        }
                        break;
                    case "m02-2":
                        Dictionary<int, TORSALIONode> dict_q04c01b18 = getSlideNode(rootNode, 0);

                        TORSALIONode node_q04c01b18 = dict_q04c01b18[0];

                        // Only a "ctrTitle" placeholder is tried here; when it is absent, the next
                        // line throws into the catch.
                        TORSALIONode node_q04c01b18_1 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18, "p:ph", "type", "ctrTitle");

                        TORSALIONode node_q04c01b18_2 = node_q04c01b18_1.ParentNode.ParentNode.ParentNode;


                        TORSALIONode node_q04c01b18_3 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_2, "a:lnRef");

                        TORSALIONode node_q04c01b18_4 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_2, "a:fillRef");

                        TORSALIONode node_q04c01b18_5 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_2, "a:effectRef");


                        TORSALIONode node_q04c01b18_6 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_2, "p:txBody");

                        // The first outline under the text body carries the WordArt outline
                        // colour.
                        TORSALIONode node_q04c01b18_6_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_6, "a:ln"); //boder

                        // The first effect list under the text body carries the WordArt shadow.
                        TORSALIONode node_q04c01b18_6_2 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_6, "a:effectLst");//shadow

                        // The combined message needs a no-fill shape and every WordArt and fill
                        // value missing.
                        if (TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_2, "a:noFill") != null &&
                           TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6_1, "a:srgbClr", "val", "FFFFFF") == null &&
                           TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6_2, "a:outerShdw", "blurRad", "50800") == null &&
                           TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6_2, "a:srgbClr", "val", "000000") == null &&
                           TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6, "a:schemeClr", "val", "accent4") == null &&
                           TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6, "a:lumMod", "val", "50000") == null &&
                           TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6, "a:prstTxWarp", "prst", "textStop") == null)
                        {
                            Summary = "未變更第1張投影片的標題文字，使用「鮮明效果 - 深黃褐, 輔色 6」圖案樣式，「漸層填滿 - 黑色, 外框 - 白色, 外陰影」文字藝術師樣式，文字填滿「深褐黃, 輔色 4, 較深 50%」，套用文字效果為轉換項目中的「停止」效果\n";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                        }
                        else
                        {
                            //[條件1]
                            if (!(node_q04c01b18_2 != null && TORSALIONodeHelper.SearchNodeByName(node_q04c01b18_2, "a:noFill") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_3, "a:schemeClr", "val", "accent6") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_4, "a:schemeClr", "val", "accent6") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_5, "a:schemeClr", "val", "accent6") == null)
                            {
                                Summary = "未設定標題文字套用「鮮明效果 - 深黃褐, 輔色 6」圖案樣式\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                            }

                            //[條件2]
                            if (!(TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6_1, "a:srgbClr", "val", "FFFFFF") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6_2, "a:outerShdw", "blurRad", "50800") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6_2, "a:srgbClr", "val", "000000") == null)
                            {
                                Summary = "未設定標題文字套用「漸層填滿 - 黑色, 外框 - 白色, 外陰影」文字藝術師樣式\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                            }

                            //[條件3]
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6, "a:schemeClr", "val", "accent4") == null || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6, "a:lumMod", "val", "50000") == null)
                            {
                                Summary = "未設定標題文字填滿「深褐黃, 輔色 4, 較深 50%」\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                            }

                            //[條件4]
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b18_6, "a:prstTxWarp", "prst", "textStop") == null)
                            {
                                Summary = "未設定標題文字套用文字效果為轉換項目中的「停止」效果\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                            }
                        }
                        return returnInfosList;
                    case "m02-3":
                        // Slide 2 (index 1); the first picture is graded for artistic effect and
                        // picture style.
                        Dictionary<int, TORSALIONode> dict_q04c01b19 = getSlideNode(rootNode, 1);

                        TORSALIONode node_q04c01b19 = dict_q04c01b19[0];

                        TORSALIONode node_q04c01b19_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b19, "p:pic");
                        if (TORSALIONodeHelper.SearchNodeByName(node_q04c01b19_1, "a14:artisticMarker") == null)//[條件1]
                        {
                            total++;
                            Summary += "未將圖片套用「麥克筆」美術效果\n";
                            goCategory = "Slides=2";
                        }
                        // The picture style is recognised by roundRect geometry, a
                        // perspectiveRelaxed camera, a threePt light rig and matte 3-D material.
                        if (!(TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b19_1, "a:prstGeom", "prst", "roundRect") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b19_1, "a:camera", "prst", "perspectiveRelaxed") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b19_1, "a:lightRig", "rig", "threePt") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b19_1, "a:sp3d", "prstMaterial", "matte") == null)
                        {
                            total++;
                            Summary += "未將圖片套用「浮凸透視圖」圖片樣式\n";
                            goCategory = "Slides=2";
                        }

                        // Both failed, so the combined message replaces them.
                        if (total == 2)
                        {
                            Summary = "未將第2張投影片中的圖片套用「麥克筆」美術效果及「浮凸透視圖」圖片樣式";
                            goCategory = "Slides=2";
                        }
                        break;
                    case "m02-4":
                        Dictionary<int, TORSALIONode> dict_q04c01b12 = getSlideNode(rootNode, 1);
                        TORSALIONode node_q04c01b12 = dict_q04c01b12[0];
                        TORSALIONode node_q04c01b12_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b12, "p:pic");
                        // Colour temperature must be exactly 5900 K; goCategory stays empty, so
                        // this entry carries no jump target.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b12_1, "a14:colorTemperature", "colorTemp", "5900") == null)//[條件1]
                        {
                            Summary = "未將第2張投影片中的圖片調整色調為「色溫: 5900 K」";
                        }
                        break;
                    case "m02-5":
                        Dictionary<int, TORSALIONode> dict_q04c01b13 = getSlideNode(rootNode, 1);
                        TORSALIONode node_q04c01b13 = dict_q04c01b13[0];
                        TORSALIONode node_q04c01b13_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b13, "p:pic");
                        // sharpenSoften amount is in thousandths of a percent, so "50000" is 50%
                        // sharpness.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b13_1, "a14:sharpenSoften", "amount", "50000") == null)//[條件1]
                        {
                            total++;
                            Summary += "未將第2張投影片中的圖片套用「清晰度: 50%」校正效果\n";
                            goCategory = "Slides=2";
                        }
                        // bright and contrast are checked separately; each needs "20000", which is
                        // +20%.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b13_1, "a14:brightnessContrast", "bright", "20000") == null)//[條件1]
                        {
                            total++;
                            Summary += "未將第2張投影片中的圖片「亮度: +20% 」校正效果\n";
                            goCategory = "Slides=2";
                        }
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b13_1, "a14:brightnessContrast", "contrast", "20000") == null)//[條件1]
                        {
                            total++;
                            Summary += "未將第2張投影片中的圖片「對比: +20%」校正效果\n";
                            goCategory = "Slides=2";
                        }
                        // All three corrections failed, so the combined message replaces them.
                        if (total == 3)
                        {
                            Summary = "未將第2張投影片中的圖片套用「清晰度: 50%」及「亮度: +20% 對比: +20%」校正效果";
                            goCategory = "Slides=2";
                        }
                        break;
                    case "m02-6":
                        // Slide 3 (index 2), graded for a linked video, its size and its position.
                        Dictionary<int, TORSALIONode> dict_q04c01b14 = getSlideNode(rootNode, 2);
                        TORSALIONode node_q04c01b14 = dict_q04c01b14[0];

                        TORSALIONode node_q04c01b14_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b14, "p:pic");
                        //[條件1]
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b14, "p:cNvPr", "name", "野生動物.wmv") == null)
                        {
                            Summary = "未在第3張投影片中以連結檔案的方式連結「野生動物.wmv」視訊，大小設寬高皆為90%，水平位置置中對齊，垂直位置距左上角2.4公分";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                        }
                        else
                        {
                            // The video is found by name and climbed two parents, from p:cNvPr
                            // through p:nvPicPr to p:pic.
                            node_q04c01b14_1 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b14, "p:cNvPr", "name", "野生動物.wmv").ParentNode.ParentNode;
                            // The combined message is used only when the link and all four
                            // geometry values are off together.
                            if (TORSALIONodeHelper.SearchAttrByAttrName(node_q04c01b14_1, "p14:media", "r:link") == null && getXfrm((node_q04c01b14_1), 1) != 17.15 && getXfrm((node_q04c01b14_1), 2) != 11.43 && getXfrm((node_q04c01b14_1), 3) != 4.13 && getXfrm((node_q04c01b14_1), 4) != 2.4)
                            {
                                Summary = "未在第3張投影片中以連結檔案的方式連結「野生動物.wmv」視訊，大小設寬高皆為90%，水平位置置中對齊，垂直位置距左上角2.4公分";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                            }
                            else
                            {
                                // A linked video carries r:link on p14:media; an embedded one does
                                // not.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(node_q04c01b14_1, "p14:media", "r:link") == null)
                                {
                                    Summary = "未以連結的方式插入「野生動物.wmv」視訊\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                                //[條件2]
                                if (getXfrm((node_q04c01b14_1), 1) != 17.15 || getXfrm((node_q04c01b14_1), 2) != 11.43)
                                {
                                    Summary = "未設定視訊大小設寬高皆為90%\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                                //[條件3]
                                if (getXfrm((node_q04c01b14_1), 3) != 4.13 || getXfrm((node_q04c01b14_1), 4) != 2.4)
                                {
                                    Summary = "未設定視訊位置水平位置置中對齊，垂直位置距左上角2.4公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                            }
                        }
                        return returnInfosList;
                    case "m02-7":
                        // Same video, graded for its trim and mute settings.
                        Dictionary<int, TORSALIONode> dict_q04c01b15 = getSlideNode(rootNode, 2);
                        TORSALIONode node_q04c01b15 = dict_q04c01b15[0];
                        TORSALIONode node_q04c01b15_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b15, "p:pic");
                        TORSALIONode node_q04c01b15_2 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b15, "p:timing");
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15, "p:cNvPr", "name", "野生動物.wmv") == null)
                        {
                            Summary = "未設定第3張投影片中的視訊剪裁視訊開始始時間為「08.646」秒、結束時間為「12.342」秒，音量為「靜音」";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                        }
                        else
                        {
                            node_q04c01b15_1 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15, "p:cNvPr", "name", "野生動物.wmv").ParentNode.ParentNode;
                            // The combined message needs both trim attributes, both alternative
                            // trims and the mute flag absent.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "st", "8646") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "end", "12342") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "st", "8646") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "end", "5629") == null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_2, "p:cMediaNode", "mute", "1") == null)
                            {
                                Summary = "未設定第3張投影片中的視訊剪裁視訊開始始時間為「08.646」秒、結束時間為「12.342」秒，音量為「靜音」";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                            }
                            else
                            {
                                // Two trim pairs are accepted: start 2803 ms with end 5524 ms, or
                                // start 8646 ms with end 5629 ms.
                                if ((TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "st", "2803") == null || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "end", "5524") == null))
                                {
                                    if ((TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "st", "8646") == null || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_1, "p14:trim", "end", "5629") == null))
                                    {
                                        Summary = "未剪裁視訊，開始始時間為「08.646」秒、結束時間為「12.342」秒\n";
                                        returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                    }
                                }
                                // Mute is recognised by mute "1" on the media node in the timing
                                // tree.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b15_2, "p:cMediaNode", "mute", "1") == null)
                                {
                                    Summary = "未設定視訊音量為「靜音」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                            }
                        }
                        return returnInfosList;
                    case "m02-8":
                        // Same video, graded for shape, video effect and poster frame.
                        Dictionary<int, TORSALIONode> dict_q04c01b16 = getSlideNode(rootNode, 2);

                        TORSALIONode node_q04c01b16 = dict_q04c01b16[0];

                        TORSALIONode node_q04c01b16_1 = TORSALIONodeHelper.SearchNodeByName(node_q04c01b16, "p:pic");
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b16, "p:cNvPr", "name", "野生動物.wmv") == null)
                        {
                            Summary = "未將第3張投影片視訊的影像圖形設為「圓角矩形」，並套用「預設格式 1」視訊效果，並以「COVER.wmf」圖檔做為海報圖文框";
                            goCategory = "Slides=3";
                        }
                        else
                        {
                            // As in m02-6, the climb goes from cNvPr to p:pic.
                            node_q04c01b16_1 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b16, "p:cNvPr", "name", "野生動物.wmv").ParentNode.ParentNode;
                            //[條件1]
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b16_1, "a:prstGeom", "prst", "roundRect") == null)
                            {
                                total++;
                                Summary += "未設定視訊影像圖形為圓角矩形\n";
                                goCategory = "Slides=3";
                            }
                            //[條件2]
                            if (!(TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b16_1, "a:camera", "prst", "orthographicFront") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b16_1, "a:lightRig", "rig", "soft") != null && TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b16_1, "a:sp3d", "prstMaterial", "matte") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b16_1, "a:bevelT", "prst", "artDeco") == null)
                            {
                                total++;
                                Summary += "未設定影像圖形為「預設格式 1」視訊效果\n";
                                goCategory = "Slides=3";
                            }
                            //[條件3]
                            TORSALIOAttribute atr_lo_q04c01b16_1 = TORSALIONodeHelper.SearchAttrByAttrName(node_q04c01b16_1, "a:blip", "r:embed");
                            // A poster image is graded only when present; a video without one adds
                            // nothing for this requirement.
                            if (atr_lo_q04c01b16_1 != null)
                            {
                                string jd0sc = TORSALIONodeHelper.getRelationshipTargetByNode(dict_q04c01b16[1], atr_lo_q04c01b16_1.value);
                                // The poster must be a .wmf target whose content hash matches the
                                // expected literal.
                                if (!(!String.IsNullOrEmpty(jd0sc) && jd0sc.EndsWith(".wmf")) || !CheckFileEqual("fb9ea608fb2eb0ac0895ca434dd3fad9", "", jd0sc))
                                {
                                    total++;
                                    Summary += "未將「COVER.wmf」圖檔設為海報圖文框\n";
                                    goCategory = "Slides=3";
                                }
                            }
                        }
                        // All three failed, so the combined message replaces the lines.
                        if (total == 3)
                        {
                            Summary = "未將第3張投影片視訊的影像圖形設為「圓角矩形」，並套用「預設格式 1」視訊效果，並以「COVER.wmf」圖檔做為海報圖文框";
                            goCategory = "Slides=3";
                        }
                        break;
                    case "m02-9":
                        // Slide 3 (index 2): an end button with size, placement, click action and
                        // sound.
                        Dictionary<int, TORSALIONode> dict_q04c01b17_1 = getSlideNode(rootNode, 2);
                        TORSALIONode node_q04c01b17_9 = dict_q04c01b17_1[0];

                        TORSALIONode node_q04c01b17_1_1 = getButtonAction(node_q04c01b17_9, "動作按鈕", "終點");

                        if (node_q04c01b17_1_1 == null)
                        {
                            Summary = "未在第3張投影片插入「終點」動作按鈕，大小寬高皆為1.2公分，按鈕貼齊投影片右下角，設定按一下滑鼠則結束放映、播放聲音「爆炸」";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                        }
                        else
                        {
                            TORSALIONode node_q04c01b17_1_2 = node_q04c01b17_1_1.ParentNode.ParentNode;
                            // The combined message is used only when the action, both sizes and
                            // both position tests all fail together.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_1_1, "a:hlinkClick", "action", "ppaction://hlinkshowjump?jump=endshow") == null && getXfrm((node_q04c01b17_1_2), 1) != 1.2 && getXfrm((node_q04c01b17_1_2), 2) != 1.2 && getXfrm((node_q04c01b17_1_2), 3) < 24.2 && getXfrm((node_q04c01b17_1_2), 4) < 17.85)
                            {
                                Summary = "未設定「終點」動作按鈕，大小寬高皆為1.2公分，按鈕貼齊投影片右下角，設定按一下滑鼠則結束放映、播放聲音「爆炸」";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                            }
                            else
                            {
                                //[條件2]
                                if (getXfrm((node_q04c01b17_1_2), 1) != 1.2 || getXfrm((node_q04c01b17_1_2), 2) != 1.2)
                                {
                                    total++;
                                    Summary = "「終點」動作按鈕，未設定大小寬高皆為1.2公分\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                                //[條件3]
                                if (getXfrm((node_q04c01b17_1_2), 3) < 24.2 || getXfrm((node_q04c01b17_1_2), 4) < 17.85)
                                {
                                    total++;
                                    Summary = "「終點」動作按鈕，未貼齊投影片右下角\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                                //[條件4]
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(node_q04c01b17_1_1, "a:hlinkClick", "action", "ppaction://hlinkshowjump?jump=endshow") == null)
                                {
                                    total++;
                                    Summary = "「終點」動作按鈕，未設定按一下滑鼠後結束放映\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                                //[條件5]
                                if (TORSALIONodeHelper.SearchNodeByAttrVal((node_q04c01b17_1_2), "a:snd", "name", "explode.wav") == null)
                                {
                                    Summary = "「終點」動作按鈕，未設定播放聲音「爆炸」\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                                }
                            }
                        }
                        return returnInfosList;
                    case "m02-10":
                        string reFilename = "Koala.pdf";

                        // Candidate folders are the user's documents folder, read twice, and the
                        // common documents folder.
                        string path12v1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);                        

                        string contentFullPath12v1 = path12v1 + "\\" + reFilename;

                        path12v1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                        string contentFullPath12v2 = path12v1 + "\\" + reFilename;


                        path12v1 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);


                        string contentFullPath12v3 = path12v1 + "\\" + reFilename;  //環境common documents

                        // The file passes when it exists in any of the candidate folders.
                        if (!File.Exists(contentFullPath12v1) && !File.Exists(contentFullPath12v2) && !File.Exists(contentFullPath12v3))
                        {
                            Summary = "未將簡報以「PDF」格式儲存至「文件」資料夾，命名為「Koala.pdf」";
                        }
                        break;
                    default:
                        break;
                }


                if (!String.IsNullOrEmpty(Summary))
                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
            }
            catch
            {
                returnInfosList.Add(new ResultInfo("結果錯誤*", baseCategoryIndex, ""));
            }

            return returnInfosList;
        }


        //進階P01
        private List<ResultInfo> p01(string scriptId)
        {
            // Grader for the p01 set; its entries use category -30 instead of -35.
            List<ResultInfo> returnInfosList = new List<ResultInfo>();

            string Summary = string.Empty;//彙總
            string goCategory = string.Empty;
            int total = 0;
            int baseCategoryIndex = -30;//起始題庫index=-30
            try
            {
                switch (scriptId.ToLower())
                {
                    case "p01-1":
                        // Slide 8 (index 7); key 6 of the result is the theme reached through its
                        // layout and master.
                        Dictionary<int, TORSALIONode> dict_q5r8a49 = getSlideNode(rootNode, 7);
                        TORSALIONode n_q5r8a49 = dict_q5r8a49[6];
                        if (n_q5r8a49 != null)
                        {
                            // The theme element's name attribute must equal the theme name
                            // literal.
                            TORSALIOAttribute sa_q5r8a49 = n_q5r8a49.attributes.Find(n_q5r8a49.ByAttrName("name"));
                            if (sa_q5r8a49 == null || !sa_q5r8a49.value.Equals("格線"))
                            {
                                total++;

                                Summary += "未將簡報套用「格線」佈景主題\n";
                            }

                            // Colour and effect schemes are recognised by the name attributes on
                            // a:clrScheme and a:fmtScheme.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q5r8a49, "a:clrScheme", "name", "沉穩") == null)
                            {
                                total++;

                                Summary += "未使用「沉穩」佈景主題色彩\n";
                            }

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q5r8a49, "a:fmtScheme", "name", "壁窗") == null)
                            {
                                total++;

                                Summary += "未使用「壁窗」佈景主題效果\n";
                            }

                            // All three failed, so the combined message replaces the lines.
                            if (total == 3)
                            {
                                Summary = "未將簡報套用「格線」佈景主題，並使用「沉穩」佈景主題色彩，「壁窗」佈景主題效果";
                            }
                        }
                        else
                        {
                            // No theme could be reached, so the full message is used.
                            Summary = "未將簡報套用「格線」佈景主題，並使用「沉穩」佈景主題色彩，「壁窗」佈景主題效果";
                        }


                        break;
                    case "p01-2":
                        Dictionary<int, TORSALIONode> dict_q5r8a416B = getSlideNode(rootNode, 7);
                        // Key 4 is the slide master reached from slide 8, so the transition
                        // settings are read from that master node.
                        TORSALIONode n_q5r8a416B = dict_q5r8a416B[4];
                        if (TORSALIONodeHelper.SearchNodeByName(n_q5r8a416B, "p:transition") == null)
                        {
                            Summary = "未設定所有投影片切換特效為「時鐘」，選擇「扇形擴展」效果選項，並有「微風」音效效果，每隔4秒自動換頁。";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            // The clock transition's wedge variant is stored as a p:wedge element.
                            if (TORSALIONodeHelper.SearchNodeByName(n_q5r8a416B, "p:wedge") == null)
                            {
                                Summary = "未設定所有投影片切換特效「時鐘」選擇「扇形擴展」效果選項。";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                            // The transition sound must be named "breeze.wav".
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q5r8a416B, "p:snd", "name", "breeze.wav") == null)
                            {
                                Summary = "未設定所有投影片切換「微風」音效效果。";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                            // advTm is in milliseconds, so "4000" is automatic advance every 4
                            // seconds.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q5r8a416B, "p:transition", "advTm", "4000") == null)
                            {
                                Summary = "未設定所有投影片切換每隔4秒自動換頁。";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }

                        return returnInfosList;
                    case "p01-3":
                        // Slide 1 must lack the slide number and footer; slide 3 is the sample
                        // that must have both.
                        Dictionary<int, TORSALIONode> dict_q5r8a417c = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> dict_q5r8a417c1 = getSlideNode(rootNode, 2);

                        TORSALIONode node_q5r8a417c = dict_q5r8a417c[0];
                        TORSALIONode node_q5r8a417c1 = dict_q5r8a417c1[0];

                        TORSALIONode node_q5r8a4170c = TORSALIONodeHelper.SearchNodeByAttrVal(node_q5r8a417c, "p:ph", "type", "sldNum");
                        TORSALIONode node_q5r8a4170c1 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q5r8a417c1, "p:ph", "type", "sldNum");

                        //條件2
                        if (node_q5r8a4170c != null || node_q5r8a4170c1 == null)
                        {
                            Summary = "未將除標題投影片外，將所有投影片插入編號";
                            total++;
                        }
                        else
                        {
                            TORSALIONode cNode_q5r8a4170c1 = node_q5r8a4170c1.ParentNode.ParentNode.ParentNode;
                            // The number placeholder must contain a "slidenum" field.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(cNode_q5r8a4170c1, "a:fld", "type", "slidenum") == null)
                            {
                                Summary = "未將除標題投影片外，將所有投影片插入編號";
                                total++;
                            }
                        }

                        TORSALIONode node_q5r8a4170c2 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q5r8a417c, "p:ph", "type", "ftr");
                        TORSALIONode node_q5r8a4170c4 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q5r8a417c1, "p:ph", "type", "ftr");

                        //條件3
                        if (node_q5r8a4170c2 != null || node_q5r8a4170c4 == null)
                        {
                            Summary = "未將除標題投影片外，頁尾加入文字「全民響應節能減碳」";
                            total++;
                        }
                        else
                        {
                            TORSALIONode cNode = node_q5r8a4170c4.ParentNode.ParentNode.ParentNode;
                            // The footer shape must contain the required text anywhere in its
                            // runs.
                            if (TORSALIONodeHelper.SearchNodeByValueContains(cNode, "a:t", "全民響應節能減碳") == null)
                            {
                                Summary = "未將除標題投影片外，頁尾加入文字「全民響應節能減碳」";
                                total++;
                            }
                        }

                        // Both failed, so the combined message replaces them.
                        if (total == 2)
                        {
                            Summary = "未將除標題投影片外，將所有投影片插入編號，並在頁尾加入文字「全民響應節能減碳」";
                        }
                        break;
                    case "p01-4":
                        // eachHaveChange counts slides that still advance on their own; the other
                        // three count buttons missing a link, a sound or a click highlight.
                        int eachHaveChange = 0;
                        int eachHaveMouseChange = 0;
                        int eachHaveSoundChange = 0;
                        int eachHaveHyperChange = 0;

                        // Slides 10 to 15 are indices 9 to 14.
                        Dictionary<int, TORSALIONode> dict_q5r8a418a = getSlideNode(rootNode, 9);
                        Dictionary<int, TORSALIONode> dict_q5r8a418a1 = getSlideNode(rootNode, 10);
                        Dictionary<int, TORSALIONode> dict_q5r8a418a2 = getSlideNode(rootNode, 11);
                        Dictionary<int, TORSALIONode> dict_q5r8a418a3 = getSlideNode(rootNode, 12);
                        Dictionary<int, TORSALIONode> dict_q5r8a418a4 = getSlideNode(rootNode, 13);
                        Dictionary<int, TORSALIONode> dict_q5r8a418a5 = getSlideNode(rootNode, 14);

                        TORSALIONode node_q5r8a418a = dict_q5r8a418a[0];
                        TORSALIONode node_q5r8a418a1 = dict_q5r8a418a1[0];
                        TORSALIONode node_q5r8a418a2 = dict_q5r8a418a2[0];
                        TORSALIONode node_q5r8a418a3 = dict_q5r8a418a3[0];
                        TORSALIONode node_q5r8a418a4 = dict_q5r8a418a4[0];
                        TORSALIONode node_q5r8a418a5 = dict_q5r8a418a5[0];

                        // Re-keys the six slide nodes 0 to 5 so that the loops below can index
                        // them by counter.
                        Dictionary<int, TORSALIONode> dict_q5r8a418aCombine = new Dictionary<int, TORSALIONode>();

                        dict_q5r8a418aCombine.Add(0, node_q5r8a418a);
                        dict_q5r8a418aCombine.Add(1, node_q5r8a418a1);
                        dict_q5r8a418aCombine.Add(2, node_q5r8a418a2);
                        dict_q5r8a418aCombine.Add(3, node_q5r8a418a3);
                        dict_q5r8a418aCombine.Add(4, node_q5r8a418a4);
                        dict_q5r8a418aCombine.Add(5, node_q5r8a418a5);

                        for (int slideCounter = 0; slideCounter < dict_q5r8a418aCombine.Count; slideCounter++)
                        {
                            // A slide counts when advClick "0" is missing or an advTm exists, so
                            // six means none of the six slides had both kinds of advance switched
                            // off.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(dict_q5r8a418aCombine[slideCounter], "p:transition", "advClick", "0") == null || TORSALIONodeHelper.SearchAttrByAttrName(dict_q5r8a418aCombine[slideCounter], "p:transition", "advTm") != null)
                            {
                                eachHaveChange++;
                            }
                        }
                        // The buttons are SmartArt items on slide 10; without a SmartArt frame,
                        // the else branch at the end reports everything.
                        TORSALIONode node_q5r8a418aget2 = TORSALIONodeHelper.SearchNodeByName(node_q5r8a418a, "dgm:relIds");
                        if (node_q5r8a418aget2 != null)
                        {
                            // r:dm is the id of the data model part, which holds the item texts
                            // and their hyperlinks.
                            String cs2 = node_q5r8a418aget2.attributes.Find(node_q5r8a418aget2.ByAttrName("r:dm")).value;
                            TORSALIONode GetdgmData2 = getDiagram(dict_q5r8a418a[1], cs2);
                            // Each label is found by text and climbed four parents to the node
                            // that holds its hyperlink. A missing label makes ParentNode throw
                            // into the catch.
                            TORSALIONode node511 = TORSALIONodeHelper.SearchNodeByValueContains(GetdgmData2, "a:t", "食");
                            node511 = node511.ParentNode.ParentNode.ParentNode.ParentNode;

                            TORSALIONode node512 = TORSALIONodeHelper.SearchNodeByValueContains(GetdgmData2, "a:t", "衣");
                            node512 = node512.ParentNode.ParentNode.ParentNode.ParentNode;

                            TORSALIONode node513 = TORSALIONodeHelper.SearchNodeByValueContains(GetdgmData2, "a:t", "住");
                            node513 = node513.ParentNode.ParentNode.ParentNode.ParentNode;

                            TORSALIONode node514 = TORSALIONodeHelper.SearchNodeByValueContains(GetdgmData2, "a:t", "行");
                            node514 = node514.ParentNode.ParentNode.ParentNode.ParentNode;

                            TORSALIONode node515 = TORSALIONodeHelper.SearchNodeByValueContains(GetdgmData2, "a:t", "其他");
                            node515 = node515.ParentNode.ParentNode.ParentNode.ParentNode;

                            Dictionary<int, TORSALIONode> dict_q5r8a418all = new Dictionary<int, TORSALIONode>();
                            dict_q5r8a418all.Add(0, node511);
                            dict_q5r8a418all.Add(1, node512);
                            dict_q5r8a418all.Add(2, node513);
                            dict_q5r8a418all.Add(3, node514);
                            dict_q5r8a418all.Add(4, node515); //加入字典

                            // Labels and expected link targets are index-aligned: item 0 must link
                            // to slide11.xml, item 4 to slide15.xml.
                            String[] search_Q5R8A418 = new String[5] { "食", "衣", "住", "行", "其他" };
                            String[] xmlFile_Q5R8a418 = new String[5] { "../slides/slide11.xml", "../slides/slide12.xml", "../slides/slide13.xml", "../slides/slide14.xml", "../slides/slide15.xml" };

                            string goCategory1 = string.Empty;
                            string goCategory2 = string.Empty;
                            string goCategory3 = string.Empty;
                            for (int slideCounter = 0; slideCounter < dict_q5r8a418all.Count(); slideCounter++)
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(dict_q5r8a418all[slideCounter], "a:hlinkClick", "action", "ppaction://hlinksldjump") == null)
                                {
                                    eachHaveMouseChange++;
                                    goCategory1 += (goCategory1.Length == 0 ? string.Empty : "、") + "「" + search_Q5R8A418[slideCounter] + "」";
                                }
                                else
                                {
                                    // The hyperlink id refers to the data model's own
                                    // relationships, not to the slide's.
                                    TORSALIOAttribute att = TORSALIONodeHelper.SearchAttrByAttrName(dict_q5r8a418all[slideCounter], "a:hlinkClick", "r:id");
                                    string att_value = att.value;

                                    // Finds the slide relationship of the data model part to learn
                                    // its file name.
                                    TORSALIONode relationshipsNode_q5r8a418 = TORSALIONodeHelper.SearchNodeByAttrVal(dict_q5r8a418a[1], "Relationship", "Id", cs2);
                                    string a2456s_q5r8a418 = relationshipsNode_q5r8a418.attributes.Find(relationshipsNode_q5r8a418.ByAttrName("Target")).value;
                                    // For example "../diagrams/data1.xml" becomes
                                    // "ppt/diagrams/_rels/data1.xml.rels", the data model's
                                    // relationship part.
                                    a2456s_q5r8a418 = a2456s_q5r8a418.Replace("../diagrams/", "ppt/diagrams/_rels/");
                                    a2456s_q5r8a418 = a2456s_q5r8a418 + ".rels";

                                    TORSALIONode getMode1_q5r8a418 = TORSALIONodeHelper.getNode(a2456s_q5r8a418, "Relationships");

                                    TORSALIONode NewGetMode1_q5r8a418 = TORSALIONodeHelper.SearchNodeByAttrVal(getMode1_q5r8a418, "Relationship", "Id", att_value);

                                    // The linked target must match exactly, for example
                                    // "../slides/slide12.xml" for item 1; any other target lists
                                    // the item.
                                    if (NewGetMode1_q5r8a418.attributes.Find(NewGetMode1_q5r8a418.ByAttrName("Target")).value != xmlFile_Q5R8a418[slideCounter])
                                    {
                                        eachHaveMouseChange++;
                                        goCategory1 += (goCategory1.Length == 0 ? string.Empty : "、") + "「" + search_Q5R8A418[slideCounter] + "」";
                                    }
                                }

                                // The click sound must be named "laser.wav".
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(dict_q5r8a418all[slideCounter], "a:snd", "name", "laser.wav") == null)
                                {
                                    eachHaveSoundChange++;
                                    goCategory2 += (goCategory2.Length == 0 ? string.Empty : "、") + "「" + search_Q5R8A418[slideCounter] + "」";
                                }

                                // highlightClick "1" is the setting that makes the button look
                                // pressed when clicked.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(dict_q5r8a418all[slideCounter], "a:hlinkClick", "highlightClick", "1") == null)
                                {
                                    eachHaveHyperChange++;
                                    goCategory3 += (goCategory3.Length == 0 ? string.Empty : "、") + "「" + search_Q5R8A418[slideCounter] + "」";
                                }
                            } //以上找出資料

                            // Every requirement failed on every slide and item, so one combined
                            // message covers slides 10 to 15.
                            if (eachHaveChange == 6 && eachHaveMouseChange == 5 && eachHaveSoundChange == 5 && eachHaveHyperChange == 5)
                            {
                                Summary = "未取消投影片10～15按滑鼠換頁及自動換頁功能，並分別設定按下「食」、「衣」、「住」、「行」及「其他」按鈕時，連結至對應的投影片(投影片11～15)，並播放「雷射」音效，模擬按一下按鈕的效果\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=10,11,12,13,14,15"));
                            }
                            else
                            {
                                // All six slides still advance, so one line covers them; otherwise
                                // each slide is reported on its own below.
                                if (eachHaveChange == 6)
                                {
                                    Summary = "未取消投影片10～15按滑鼠換頁及自動換頁功能\n";
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=10,11,12,13,14,15"));
                                }
                                else //未取消功能部分
                                {
                                    int[] p8a418_1 = { 10, 11, 12, 13, 14, 15 };
                                    for (int slideCounter = 0; slideCounter < dict_q5r8a418aCombine.Count; slideCounter++)
                                    {
                                        string p8a418_2 = string.Empty;
                                        // A slide missing advClick "0" and still having advTm gets
                                        // the full line.
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(dict_q5r8a418aCombine[slideCounter], "p:transition", "advClick", "0") == null && TORSALIONodeHelper.SearchAttrByAttrName(dict_q5r8a418aCombine[slideCounter], "p:transition", "advTm") != null)
                                        {
                                            Summary = "未取消投影片" + p8a418_1[slideCounter] + "按滑鼠換頁及自動換頁功能\n";
                                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=" + p8a418_1[slideCounter]));
                                        }
                                        else
                                        {
                                            if (TORSALIONodeHelper.SearchNodeByAttrVal(dict_q5r8a418aCombine[slideCounter], "p:transition", "advClick", "0") == null)
                                            {
                                                // Otherwise the parts still active are joined with
                                                // "及"; for example only advTm gives "自動換頁".
                                                p8a418_2 += (p8a418_2.Length == 0 ? string.Empty : "及") + "按滑鼠換頁";
                                            }
                                            if (TORSALIONodeHelper.SearchAttrByAttrName(dict_q5r8a418aCombine[slideCounter], "p:transition", "advTm") != null)
                                            {
                                                p8a418_2 += (p8a418_2.Length == 0 ? string.Empty : "及") + "自動換頁";
                                            }
                                            if (p8a418_2.Length != 0)
                                            {
                                                // For slide index 2 with only auto-advance left, the
                                                // line names slide 12 and the remaining function.
                                                Summary = string.Format("未取消投影片" + p8a418_1[slideCounter] + "{0}功能\n", p8a418_2);
                                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=" + p8a418_1[slideCounter]));
                                            }
                                        }
                                    }

                                }
                                if (goCategory1.Length != 0)
                                {
                                    // goCategory1 lists the failing labels, such as "「食」、「住」",
                                    // inside one line.
                                    Summary = string.Format("未設定按下{0}連結至對應的投影片\n", goCategory1);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=10"));

                                }
                                if (goCategory2.Length != 0)
                                {
                                    Summary = string.Format("未設定按下{0}播放「雷射」音效\n", goCategory2);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=10"));
                                }
                                if (goCategory3.Length != 0)
                                {
                                    Summary = string.Format("未設定按下{0}模擬按一下按鈕的效果\n", goCategory3);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=10"));
                                }
                            }
                        }
                        else
                        {
                            // No SmartArt on slide 10: the full message points at slide 1.
                            Summary = "未取消投影片10～15按滑鼠換頁及自動換頁功能，並分別設定按下「食」、「衣」、「住」、「行」及「其他」按鈕時，連結至對應的投影片(投影片11～15)，並播放「雷射」音效，模擬按一下按鈕的效果\n";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=1"));
                        }
                        return returnInfosList;
                    case "p01-5":
                        //目的:檢查「是否繪製一寬高皆為2公分的「返回」動作按鈕」
                        //進入迴圈檢查所有投影片
                        int connoterror = 0;
                        int widerror = 0;
                        int muserror = 0;
                        int sounderror = 0;
                        int hyerror = 0;
                        string slide1 = string.Empty;
                        string wid = string.Empty;
                        string mus = string.Empty;
                        string sou = string.Empty;
                        string hy = string.Empty;
                        string goCategory5 = string.Empty;
                        string goCategory5_1 = string.Empty;
                        string goCategory5_2 = string.Empty;
                        string goCategory5_3 = string.Empty;
                        string goCategory5_4 = string.Empty;
                        // Indices 10 to 14 are slides 11 to 15, which is why messages use i + 1.
                        for (int i = 10; i <= 14; i++)
                        {
                            Dictionary<int, TORSALIONode> dict_q5r8a418 = getSlideNode(rootNode, i);
                            TORSALIONode node_q5r8a418 = dict_q5r8a418[0];
                            // The return button is the actionButtonReturn preset geometry; its
                            // parent is the shape's p:spPr.
                            TORSALIONode node_q5r8a418_1 = TORSALIONodeHelper.SearchNodeByAttrVal(node_q5r8a418, "a:prstGeom", "prst", "actionButtonReturn");
                            //檢查[條件1]
                            if (node_q5r8a418_1 == null)
                            {
                                // A slide without the button is listed only under the
                                // missing-button line and skips the other four checks.
                                connoterror += 1;//0、繪製返回按鈕處理
                                slide1 += (slide1.Length == 0 ? string.Empty : "、") + (i + 1);
                                goCategory5 = "Slides=" + (i + 1);
                            }
                            else
                            {
                                TORSALIONode node_q5r8a418_1_2 = node_q5r8a418_1.ParentNode;
                                // The xfrm inside that spPr gives the button's size and position.
                                TORSALIONode fNode_3 = TORSALIONodeHelper.SearchNodeByName(node_q5r8a418_1_2, "a:xfrm");
                                // Width and height must both read 2.00 cm, which is 720000 EMU.
                                if (getXfrm(fNode_3, 1) != 2 || getXfrm(fNode_3, 2) != 2)
                                {
                                    widerror += 1;//1、繪製按鈕寬高2公分
                                    wid += (wid.Length == 0 ? string.Empty : "、") + (i + 1);
                                    goCategory5_1 = "Slides=" + (i + 1);
                                }
                                // The parent of spPr is the p:sp, where the hover action and its
                                // sound are stored.
                                TORSALIONode actNode_5 = node_q5r8a418_1_2.ParentNode;
                                //檢查[條件2]
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(actNode_5, "a:hlinkHover", "action", "ppaction://hlinkshowjump?jump=lastslideviewed") == null)
                                {
                                    muserror += 1;//2、移過圖案出現動作效果
                                    mus += (mus.Length == 0 ? string.Empty : "、") + (i + 1);
                                    goCategory5_2 = "Slides=" + (i + 1);
                                }

                                //檢查[條件3]
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(actNode_5, "a:snd", "name", "type.wav") == null)
                                {
                                    sounderror += 1;//3、移過圖案出現音效
                                    sou += (sou.Length == 0 ? string.Empty : "、") + (i + 1);
                                    goCategory5_3 = "Slides=" + (i + 1);
                                }

                                // Position must read y 15 cm (5400000 EMU) and x 22.5 cm (8100000
                                // EMU).
                                if (getXfrm(fNode_3, 4) != 15 || getXfrm(fNode_3, 3) != 22.5)
                                {
                                    hyerror += 1;//4、返回按鈕投影片位置
                                    hy += (hy.Length == 0 ? string.Empty : "、") + (i + 1);
                                    goCategory5_4 = "Slides=" + (i + 1);
                                }
                            }
                        }
                        // All five slides lack the button, so one line covers them.
                        if (connoterror == 5)
                        {
                            Summary = "未分別在投影片11～15下方繪製一寬高皆為2公分的「返回」動作按鈕，僅滑鼠移過時跳到檢視過的最後一張投影片，並有「打字機」音效。位置距離左上方垂直15公分，水平22.5公分";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=11,12,13,14,15"));
                        }
                        else
                        {
                            // 20 is four checks times five slides, reached only when every button
                            // exists and fails every check.
                            if ((widerror + muserror + sounderror + hyerror) == 20)
                            {
                                Summary = "未分別在投影片11～15下方設定動作按鈕寬高皆為2公分的「返回」，僅滑鼠移過時跳到檢視過的最後一張投影片，並有「打字機」音效。位置距離左上方垂直15公分，水平22.5公分";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=11,12,13,14,15"));
                            }
                            else
                            {
                                //繪製返回按鈕問題
                                if (wid.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}之動作按鈕 寬高皆為2公分\n", wid);
                                    // goCategory5_1 holds the last failing slide, so the jump goes
                                    // there while the text lists every failing slide.
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5_1));
                                }
                                //移過圖案出現動作效果問題
                                if (mus.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}之動作按鈕 僅滑鼠移過時跳到檢視過的最後一張投影片\n", mus);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5_2));
                                }
                                //移過圖案出現音效問題
                                if (sou.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}之動作按鈕 使用「打字機」音效\n", sou);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5_3));
                                }
                                //位置問題
                                if (hy.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}之動作按鈕 位置距離左上方垂直15公分，水平22.5公分\n", hy);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5_4));
                                }
                                if (slide1.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}下方設定動作按鈕寬高皆為2公分的「返回」，僅滑鼠移過時跳到檢視過的最後一張投影片，並有「打字機」音效。位置距離左上方垂直15公分，水平22.5公分\n", slide1);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5));
                                }
                            }
                        }
                        return returnInfosList;
                    case "p01-6":
                        // isMes1 lists the slides still shown; isMes holds the last one as the
                        // jump target.
                        string isMes1 = string.Empty;
                        string isMes = string.Empty;

                        for (int i = 10; i <= 14; i++)
                        {
                            Dictionary<int, TORSALIONode> dict_q5r8a419 = getSlideNode(rootNode, i);
                            TORSALIONode node_q5r8a419 = dict_q5r8a419[0];
                            // show "0" on p:sld hides the slide; no attribute means the slide is
                            // shown.
                            TORSALIOAttribute sa_q5r8a419 = node_q5r8a419.attributes.Find(node_q5r8a419.ByAttrName("show"));
                            if (sa_q5r8a419 == null || !sa_q5r8a419.value.Equals("0"))
                            {
                                total += 1;
                                isMes1 += (isMes1.Length == 0 ? string.Empty : "、") + (i + 1);
                                isMes = "Slides=" + (i + 1);
                            }
                        }

                        // All five shown gives one line; otherwise a list such as "11、13" names
                        // the slides still shown.
                        if (total == 5)
                        {
                            Summary = "未隱藏第11～15張投影片";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=11,12,13,14,15"));
                        }
                        else if (total != 0)
                        {
                            Summary = string.Format("未隱藏第{0}張投影片\n", isMes1);
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, isMes));
                        }
                        return returnInfosList;
                    case "p01-7":

                        // Browsing at a kiosk is stored as a p:kiosk element in the presentation
                        // properties.
                        TORSALIONode getInfo9 = TORSALIONodeHelper.getNode("ppt\\presProps.xml", "p:presentationPr");

                        if (getInfo9 == null || TORSALIONodeHelper.SearchNodeByName(getInfo9, "p:kiosk") == null)
                        {
                            Summary = "未設定投影片放映類型為「在資訊站瀏覽 (全螢幕)」";
                        }
                        break;
                    case "p01-8":
                        // Custom shows live in p:custShowLst inside presentation.xml.
                        TORSALIONode getInfo2 = TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:custShowLst");

                        if (getInfo2 == null)
                        {
                            Summary = "未以「重點簡報」名稱自訂投影片放映，其中包括投影片1,3,4,6,7,8及9";
                        }
                        else
                        {
                            // The show must be named exactly "重點簡報".
                            TORSALIONode getInfo3 = TORSALIONodeHelper.SearchNodeByAttrVal(getInfo2, "p:custShow", "name", "重點簡報");
                            if (getInfo3 == null)
                            {
                                Summary = "未以「重點簡報」名稱自訂投影片放映，其中包括投影片1,3,4,6,7,8及9";
                            }
                            else
                            {
                                List<TORSALIONode> getInfo4 = TORSALIONodeHelper.SearchNodesByName(getInfo3, "p:sld");
                                // The show must hold exactly seven slide references.
                                if (getInfo4 == null || getInfo4.Count != 7)
                                {
                                    Summary = "未設定 自訂投影片放映包括投影片1,3,4,6,7,8及9\n";
                                }
                                else
                                {
                                    int rightInfo = 0;
                                    String[] slideTargets = { "slides/slide1.xml", "slides/slide3.xml", "slides/slide4.xml", "slides/slide6.xml", "slides/slide7.xml", "slides/slide8.xml", "slides/slide9.xml" };
                                    foreach (TORSALIONode line in getInfo4)
                                    {
                                        // Each reference id is resolved through the presentation
                                        // relationships to a target such as "slides/slide3.xml"
                                        // and counted when it is one of the seven expected
                                        // targets; two references to the same expected slide both
                                        // count.
                                        string att1 = TORSALIONodeHelper.getRelationshipTarget("ppt\\_rels\\presentation.xml.rels", line.attributes.Find(line.ByAttrName("r:id")).value);
                                        if (!string.IsNullOrEmpty(att1) && slideTargets.Contains(att1))
                                        {
                                            rightInfo++;
                                        }
                                    }
                                    if (rightInfo != 7)
                                    {
                                        Summary += "未設定 自訂投影片放映包括投影片1,3,4,6,7,8及9\n";
                                    }
                                }
                            }
                        }
                        break;
                    case "p01-9":
                        // Folder candidates: the user's documents folder, read twice, and the
                        // common documents folder.
                        string paths = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string paths2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string paths3 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                        // The first candidate is kept when it holds the folder; otherwise the
                        // later existing candidate wins, with the common documents folder last.
                        if (!Directory.Exists(paths + "\\環保意識"))
                        {
                            if (Directory.Exists(paths2 + "\\環保意識"))
                                paths = paths2;
                            if (Directory.Exists(paths3 + "\\環保意識"))
                                paths = paths3;
                        }
                        if (!Directory.Exists(paths + "\\環保意識"))
                        {
                            Summary = "未將簡報封裝成光碟，儲存路徑設於「文件」資料夾中，新建資料夾名稱為「環保意識」。(注意：接受其他預設設定)";
                        }
                        else
                        {
                            // Entries from index 2 on must exist under the "PresentationPackage"
                            // subfolder of the packaged folder.
                            String[] slideFiles = new string[9] { "AUTORUN.INF", "環保意識.pptx", "PresentationPackage.css", "PresentationPackage.html", "PresentationPackage.ico", "background.jpg", "button.jpg", "shdwLeft.jpg", "shdwRight.jpg" };
                            int fileCheck = 0;
                            for (int i = 0; i < slideFiles.Length; i++)
                            {
                                if (i == 0 && !slideFiles[i].ToLower().Equals("autorun.inf"))
                                {
                                    fileCheck++;
                                }
                                else if (i == 1 && slideFiles[i].ToLower().IndexOf(".pptx") == -1)
                                {
                                    fileCheck++;
                                }
                                else if (i >= 2 && !File.Exists(paths + "\\環保意識" + "\\PresentationPackage\\" + slideFiles[i]))
                                {
                                    fileCheck++;
                                }
                            }
                            if (fileCheck != 0)
                            {
                                Summary = "未將簡報封裝成光碟，儲存路徑設於「文件」資料夾中，新建資料夾名稱為「環保意識」。(注意：接受其他預設設定)";
                            }
                        }

                        break;
                    case "p01-10":
                        // Reads the live print options of the active presentation through
                        // PowerPoint interop, not the saved file; a lower-case comparison with the
                        // printer name literal ignores the case of the name.
                        if (!inpp.ActivePresentation.PrintOptions.ActivePrinter.ToLower().Equals("microsoft xps document writer"))
                        {
                            total += 1;
                            Summary = "未使用「Microsoft XPS Document Writer」印表機\n";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
                        }

                        // The outline print layout corresponds to ppPrintOutputOutline.
                        if (inpp.ActivePresentation.PrintOptions.OutputType != Microsoft.Office.Interop.PowerPoint.PpPrintOutputType.ppPrintOutputOutline)
                        {
                            total += 1;
                            Summary = "未設定以「大綱」版面配置列印\n";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
                        }

                        // Printing must use a named slide show, and that show must be named
                        // "重點簡報".
                        if (inpp.ActivePresentation.PrintOptions.RangeType != Microsoft.Office.Interop.PowerPoint.PpPrintRangeType.ppPrintNamedSlideShow || !inpp.ActivePresentation.PrintOptions.SlideShowName.ToLower().Equals("重點簡報"))
                        {
                            total += 1;
                            Summary = "未設定以「重點簡報」自訂放映投影片列印\n";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
                        }

                        // The colour mode raises total but adds no line of its own; it appears
                        // only in the combined message.
                        if (inpp.ActivePresentation.PrintOptions.PrintColorType != Microsoft.Office.Interop.PowerPoint.PpPrintColorType.ppPrintPureBlackAndWhite)
                        {
                            total += 1;
                        }
                        // Three or more failures clear the lines and give one combined message;
                        // fewer leads on to checking that the output file exists.
                        if (total >= 3)
                        {
                            returnInfosList.Clear();
                            Summary = "未使用「Microsoft XPS Document Writer」印表機，以「大綱」版面配置列印「重點簡報」自訂放映投影片，色彩模式為「純粹黑白」，檔名名稱為「重點大綱」，儲存於「文件」資料夾。(注意：接受其他預設設定)";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            string path23 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string path24 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string path25 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                            // The XPS output must exist in any of the candidate documents folders.
                            if (!File.Exists(path23 + "\\" + "重點大綱.xps") && !File.Exists(path24 + "\\" + "重點大綱.xps") && !File.Exists(path25 + "\\" + "重點大綱.xps"))
                            {
                                Summary = "未將檔案名稱命名為「重點大綱」，儲存於「文件」資料夾";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }
                        return returnInfosList;
                    default:
                        break;
                }

                if (!String.IsNullOrEmpty(Summary))
                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
            }
            catch
            {
                returnInfosList.Add(new ResultInfo("結果錯誤*", baseCategoryIndex, ""));
            }

            return returnInfosList;
        }

        //進階P02
        private List<ResultInfo> p02(string scriptId)
        {
            // Grader for the p02 set, category -30 like p01.
            List<ResultInfo> returnInfosList = new List<ResultInfo>();

            string Summary = string.Empty;//彙總
            string goCategory = string.Empty;
            int total = 0;
            int baseCategoryIndex = -30;//起始題庫index=-30
            try
            {
                switch (scriptId.ToLower())
                {
                    case "p02-1":
                        // Slide 8 (index 7); key 6 is the theme reached through its layout and
                        // master.
                        Dictionary<int, TORSALIONode> dict_q4r7a18 = getSlideNode(rootNode, 7);
                        TORSALIONode n_q4r7a18 = dict_q4r7a18[6];
                        if (n_q4r7a18 != null)
                        {
                            //1.佈景主題來源
                            TORSALIOAttribute sa_q4r7a18 = n_q4r7a18.attributes.Find(n_q4r7a18.ByAttrName("name"));
                            TORSALIONode n8p0 = TORSALIONodeHelper.SearchNodeByName(n_q4r7a18, "a:hlink");
                            // The theme element's name attribute must equal "temp".
                            if (sa_q4r7a18 == null || !sa_q4r7a18.value.Equals("temp"))
                            {
                                total++;
                                Summary = "未使用位於「文件」資料夾中的「Factory.thmx」做為簡報檔的佈景主題\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                            //4-2.只有建立佈景主題色彩
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a18, "a:clrScheme", "name", "我的色彩") == null)
                            {
                                total++;
                                Summary = "未使用「我的色彩」名稱建立新的佈景主題色彩\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                            //4-3.檢查超連結是否合乎規範
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n8p0, "a:srgbClr", "val", "536142") == null)
                            {
                                total++;
                                Summary = "未設定佈景主題「超連結」色彩為「橄欖綠，輔色1，較深50%」\n";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                            // All three failed, so the separate lines are cleared and replaced.
                            if (total == 3)
                            {
                                returnInfosList.Clear();
                                Summary = "未使用位於「文件」資料夾中的「Factory.thmx」做為簡報檔的佈景主題。並以「我的色彩」名稱建立新的佈景主題色彩，使得「超連結」色彩為「橄欖綠，輔色1，較深50%」";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }
                        else
                        {
                            Summary = "未使用位於「文件」資料夾中的「Factory.thmx」做為簡報檔的佈景主題。並以「我的色彩」名稱建立新的佈景主題色彩，使得「超連結」色彩為「橄欖綠，輔色1，較深50%」";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        return returnInfosList;
                    case "p02-2":
                        Dictionary<int, TORSALIONode> dict_q4r7a19 = getSlideNode(rootNode, 7);
                        // Key 4 is the slide master reached from slide 8, where the transition is
                        // read.
                        TORSALIONode n_q4r7a19 = dict_q4r7a19[4];
                        if (TORSALIONodeHelper.SearchNodeByName(n_q4r7a19, "p:transition") == null)
                        {
                            Summary = "未設定所有投影片切換效為「圖庫」，方向「自左」，並有「雷射」音效效果";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            // The gallery transition is the p14:gallery element.
                            if (TORSALIONodeHelper.SearchNodeByName(n_q4r7a19, "p14:gallery") == null)
                            {
                                Summary = "未設定所有投影片切換效果為「圖庫」。";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                            // The direction must be dir "r", which the message labels as from the
                            // left.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a19, "p14:gallery", "dir", "r") == null)
                            {
                                Summary = "未設定所有投影片效果選項為方向「自左」。";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a19, "p:snd", "name", "laser.wav") == null)
                            {
                                Summary = "未設定所有投影片切換「雷射」音效效果。";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }

                        return returnInfosList;
                    case "p02-3":
                        // Slide 1 must lack footer and number; slide 3 is the sample that must
                        // have both.
                        Dictionary<int, TORSALIONode> dict_q4r7a110 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> dict_q4r7a110_1 = getSlideNode(rootNode, 2);

                        TORSALIONode n_q4r7a110 = dict_q4r7a110[0];
                        TORSALIONode n_q4r7a110_1 = dict_q4r7a110_1[0];

                        TORSALIONode p0_q4r7a110 = TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a110, "p:ph", "type", "ftr");
                        TORSALIONode p1_q4r7a110 = TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a110_1, "p:ph", "type", "ftr");

                        //條件2
                        if (p0_q4r7a110 != null || p1_q4r7a110 == null)
                        {
                            Summary = "未將除標題投影片外，將所有投影片頁尾插入文字「冒險工廠」";
                            total++;
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            TORSALIONode pc2_q4r7a110 = p1_q4r7a110.ParentNode.ParentNode.ParentNode;
                            // The footer shape must contain the required text.
                            if (TORSALIONodeHelper.SearchNodeByValueContains(pc2_q4r7a110, "a:t", "冒險工廠") == null)
                            {
                                Summary = "未將除標題投影片外，將所有投影片頁尾插入文字「冒險工廠」";
                                total++;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                        }

                        TORSALIONode snum0_q4r7a110 = TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a110, "p:ph", "type", "sldNum");
                        TORSALIONode snum1_q4r7a110 = TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a110_1, "p:ph", "type", "sldNum");

                        //條件3
                        if (snum0_q4r7a110 != null || snum1_q4r7a110 == null)
                        {
                            Summary = "未將除標題投影片外，將所有投影片加上投影片編號，自第2張投影片起投影片編號依序為1、2、3…";
                            total++;
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }
                        else
                        {
                            TORSALIONode sc1_q4r7a110 = snum1_q4r7a110.ParentNode.ParentNode.ParentNode;
                            // The number placeholder needs a "slidenum" field.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(sc1_q4r7a110, "a:fld", "type", "slidenum") == null)
                            {
                                Summary = "未將除標題投影片外，將所有投影片加上投影片編號，自第2張投影片起投影片編號依序為1、2、3…";
                                total++;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }
                            else if (TORSALIONodeHelper.SearchNodeByValueContains(sc1_q4r7a110, "a:t", "2") == null)
                            {
                                Summary = "未設定自第2張投影片起投影片編號依序為1、2、3…";
                                total++;
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                            }

                        }

                        // Two or more failures clear the lines and give one combined message.
                        if (total >= 2)
                        {
                            returnInfosList.Clear();
                            Summary = "未除標題投影片外，將所有投影片頁尾插入文字「冒險工廠」，並加上投影片編號，自第2張投影片起投影片編號依序為1、2、3…";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, ""));
                        }

                        return returnInfosList;
                    case "p02-4":
                        //檢查投影片轉場
                        int errorNum = 0;
                        string Information = "";
                        string keyPosition = "";
                        string[] tn = { "", "", "今天討論內容", "目前產品", "前年獲利", "2012年度銷售研究", "新產品企劃", "投資預收的成本回收", "時間表", "業務及市場需求" };

                        // Indices 2 to 9 are slides 3 to 10.
                        for (int i = 2; i <= 9; i++)
                        {
                            Dictionary<int, TORSALIONode> dict_q4r7a111 = getSlideNode(rootNode, i);
                            TORSALIONode n_q4r7a111 = dict_q4r7a111[0];
                            // advClick "0" on p:transition turns off advancing on mouse click;
                            // missing means the click still advances.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a111, "p:transition", "advClick", "0") == null)
                            {
                                errorNum++;
                                Information = "未取消第" + (i + 1) + "張投影片「" + tn[i] + "」按滑鼠換頁的功能";
                                keyPosition = "Slides=" + (i + 1);
                                returnInfosList.Add(new ResultInfo(Information, baseCategoryIndex, keyPosition));
                            }
                        }

                        //判斷有無個別錯誤
                        if (errorNum == 8)
                        {
                            returnInfosList.Clear();
                            Summary = "未自第3張投影片「今天討論內容」起，取消投影片按滑鼠換頁的功能";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=3"));
                        }
                        return returnInfosList;
                    case "p02-5":
                        // Counters and slide lists for the return buttons on slides 4 to 10
                        // (indices 3 to 9).
                        int connoterror = 0;
                        int widerror = 0;
                        int hyerror = 0;
                        int muserror = 0;
                        string slide1 = string.Empty;
                        string wid = string.Empty;
                        string mus = string.Empty;
                        string hy = string.Empty;
                        string goCategory5 = string.Empty;
                        string goCategory5_1 = string.Empty;
                        string goCategory5_2 = string.Empty;
                        string goCategory5_3 = string.Empty;

                        for (int j = 3; j <= 9; j++)
                        {
                            Dictionary<int, TORSALIONode> dict_q4r7a112 = getSlideNode(rootNode, j);
                            TORSALIONode n_q4r7a112 = dict_q4r7a112[0];
                            // The button is found by its actionButtonReturn geometry, whose parent
                            // is the shape's p:spPr.
                            TORSALIONode n_q4r7a112_1 = TORSALIONodeHelper.SearchNodeByAttrVal(n_q4r7a112, "a:prstGeom", "prst", "actionButtonReturn");
                            if (n_q4r7a112_1 == null)
                            {
                                connoterror += 1;
                                slide1 += (slide1.Length == 0 ? string.Empty : "、") + (j + 1);
                                goCategory5 = "Slides=" + (j + 1);
                            }
                            else
                            {
                                TORSALIONode n_q4r7a112_1_1 = n_q4r7a112_1.ParentNode;
                                TORSALIONode fNode_7 = TORSALIONodeHelper.SearchNodeByName(n_q4r7a112_1_1, "a:xfrm");
                                // Width and height must both read 2.00 cm (720000 EMU).
                                if (getXfrm(fNode_7, 1) != 2 || getXfrm(fNode_7, 2) != 2)
                                {
                                    widerror += 1;
                                    wid += (wid.Length == 0 ? string.Empty : "、") + (j + 1);
                                    goCategory5_1 = "Slides=" + (j + 1);
                                }
                                // Position must read x 22 cm (7920000 EMU) and y 1 cm (360000
                                // EMU).
                                if (getXfrm(fNode_7, 3) != 22 || getXfrm(fNode_7, 4) != 1)
                                {
                                    hyerror += 1;
                                    hy += (hy.Length == 0 ? string.Empty : "、") + (j + 1);
                                    goCategory5_2 = "Slides=" + (j + 1);
                                }
                                TORSALIONode actNode_8 = n_q4r7a112_1_1.ParentNode;
                                // Unlike p01-5, the jump to the last slide viewed is on click
                                // (a:hlinkClick).
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(actNode_8, "a:hlinkClick", "action", "ppaction://hlinkshowjump?jump=lastslideviewed") == null)
                                {
                                    muserror += 1;
                                    mus += (mus.Length == 0 ? string.Empty : "、") + (j + 1);
                                    goCategory5_3 = "Slides=" + (j + 1);
                                }
                            }
                        }
                        // All seven slides lack the button, so one line covers them.
                        if (connoterror == 7)
                        {
                            Summary = "未分別在第4～10張投影片右上方繪製一寬高皆為2公分的「返回」動作按鈕，位置距離左上角水平22公分、垂直1公分，並設定動作，使得滑鼠按一下圖案可跳到「檢視過的最後一張投影片」";
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=4"));
                        }
                        else
                        {
                            // 21 is three checks times seven slides, reached only when every
                            // button exists and fails every check.
                            if (widerror + hyerror + muserror == 21)
                            {
                                Summary = "未分別在第4～10張將動作按鈕設定寬高皆為2公分，位置距離左上角水平22公分、垂直1公分，並設定動作，使得滑鼠按一下圖案可跳到「檢視過的最後一張投影片」";
                                returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=4"));
                            }
                            else
                            {

                                if (wid.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}之動作按鈕 寬高皆為2公分\n", wid);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5_1));
                                }
                                if (hy.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}之動作按鈕 距離左上角水平22公分、垂直1公分\n", hy);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5_2));
                                }
                                if (mus.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}之動作按鈕 增加動作使得滑鼠按一下圖案可跳到「檢視過的最後一張投影片」\n", mus);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5_3));
                                }
                                if (slide1.Length != 0)
                                {
                                    Summary = string.Format("未設定投影片{0}右上方繪製一寬高皆為2公分的「返回」動作按鈕，位置距離左上角水平22公分、垂直1公分，並設定動作，使得滑鼠按一下圖案可跳到「檢視過的最後一張投影片」\n", slide1);
                                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory5));
                                }
                            }

                        }
                        return returnInfosList;
                    case "p02-6":
                        //判斷投影片是否隱藏

                        string isMes1_1 = string.Empty;
                        string isMes_1 = string.Empty;
                        // Indices 3 to 9 are slides 4 to 10; show "0" is required on each.
                        for (int i = 3; i <= 9; i++)
                        {
                            Dictionary<int, TORSALIONode> dict_q4r7a114 = getSlideNode(rootNode, i);
                            TORSALIONode node_q4r7a114 = dict_q4r7a114[0];
                            TORSALIOAttribute sa_q4r7a114 = node_q4r7a114.attributes.Find(node_q4r7a114.ByAttrName("show"));
                            if (sa_q4r7a114 == null || !sa_q4r7a114.value.Equals("0"))
                            {
                                total++;
                                isMes1_1 += (isMes1_1.Length == 0 ? string.Empty : "、") + (i + 1);
                                isMes_1 = "Slides=" + (i + 1);
                            }
                        }
                        // All seven shown gives one line; otherwise the shown slides are listed.
                        if (total == 7)
                        {
                            Summary = ("未隱藏第4～10張投影片");
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, "Slides=4"));
                        }
                        else if (total != 0)
                        {
                            Summary = string.Format("未隱藏第{0}張投影片\n", isMes1_1);
                            returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, isMes_1));
                        }
                        return returnInfosList;
                    case "p02-7":

                        TORSALIONode getInfo = TORSALIONodeHelper.getNode("ppt\\presProps.xml", "p:presentationPr");

                        // Presenter mode is recognised by a p:present element in the presentation
                        // properties.
                        if (getInfo == null || TORSALIONodeHelper.SearchNodeByName(getInfo, "p:present") == null)
                        {
                            total += 1;
                            Summary = "未設定投影片放映類型為「由演講者簡報 (全螢幕)」\n";
                        }

                        // The slide range must have st "1" and end "3" on p:sldRg.
                        if (getInfo == null || TORSALIONodeHelper.SearchNodeByAttrVal(getInfo, "p:sldRg", "end", "3") == null || TORSALIONodeHelper.SearchNodeByAttrVal(getInfo, "p:sldRg", "st", "1") == null)
                        {
                            total += 1;
                            Summary += "未設定放映投影片從「0」至「2」";
                        }

                        // Both failed, so the combined line replaces them.
                        if (total == 2)
                        {
                            Summary = "未設定投影片放映類型為「由演講者簡報 (全螢幕)」，放映投影片從「0」至「2」\n";
                        }
                        break;
                    case "p02-8":
                        TORSALIONode getInfo2 = TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:custShowLst");

                        if (getInfo2 == null)
                        {
                            Summary = "未以「主題」名稱自訂投影片放映，其中包括前3張投影片";
                        }
                        else
                        {
                            // The custom show must be named exactly "主題".
                            TORSALIONode getInfo3 = TORSALIONodeHelper.SearchNodeByAttrVal(getInfo2, "p:custShow", "name", "主題");
                            if (getInfo3 == null)
                            {
                                Summary = "未以「主題」名稱自訂投影片放映，其中包括前3張投影片";
                            }
                            else
                            {
                                List<TORSALIONode> getInfo4 = TORSALIONodeHelper.SearchNodesByName(getInfo3, "p:sld");

                                // Exactly three slide references are required.
                                if (getInfo4 == null || getInfo4.Count != 3)
                                {
                                    Summary = "未設定 自訂投影片放映包括投影片前3張\n";
                                }
                                else
                                {
                                    int rightInfo = 0;
                                    String[] slideTargets = { "slides/slide1.xml", "slides/slide2.xml", "slides/slide3.xml" };
                                    foreach (TORSALIONode line in getInfo4)
                                    {
                                        // Each reference must resolve to one of the first three
                                        // slide parts; as in p01-8, a repeated expected slide
                                        // counts twice.
                                        string att1 = TORSALIONodeHelper.getRelationshipTarget("ppt\\_rels\\presentation.xml.rels", line.attributes.Find(line.ByAttrName("r:id")).value);
                                        if (!string.IsNullOrEmpty(att1) && slideTargets.Contains(att1))
                                        {
                                            rightInfo++;
                                        }
                                    }
                                    if (rightInfo != 3)
                                    {
                                        Summary = "未設定 自訂投影片放映包括投影片前3張\n";
                                    }
                                }
                            }
                        }
                        break;
                    case "p02-9":
                        // Live print options of the active presentation, compared as in p01-10.
                        if (!inpp.ActivePresentation.PrintOptions.ActivePrinter.ToLower().Equals("microsoft xps document writer"))
                        {
                            total += 1;
                            Summary += "未使用「Microsoft XPS Document Writer」印表機\n";
                        }

                        if (inpp.ActivePresentation.PrintOptions.OutputType != Microsoft.Office.Interop.PowerPoint.PpPrintOutputType.ppPrintOutputOutline)
                        {
                            total += 1;
                            Summary += "未設定以「大綱」版面配置列印簡報\n";
                        }

                        // Colour mode raises total but adds no line of its own.
                        if (inpp.ActivePresentation.PrintOptions.PrintColorType != Microsoft.Office.Interop.PowerPoint.PpPrintColorType.ppPrintPureBlackAndWhite)
                        {
                            total += 1;
                        }

                        // Two or more failures give the combined message; otherwise the output
                        // file's existence is checked.
                        if (total >= 2)
                        {
                            Summary = "未使用「Microsoft XPS Document Writer」印表機，以「大綱」版面配置列印簡報，色彩模式為「純粹黑白」，檔名名稱為「銷售提案」，儲存於「文件」資料夾。(注意：接受其他預設設定)";
                        }

                        if (total <= 1)
                        {
                            string path26 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string path27 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string path28 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                            // The XPS output must exist in any of the candidate documents folders.
                            if (!File.Exists(path26 + "\\" + "銷售提案.xps") && !File.Exists(path27 + "\\" + "銷售提案.xps") && !File.Exists(path28 + "\\" + "銷售提案.xps"))
                            {
                                Summary = "未將檔案名稱命名為「銷售提案」，儲存於「文件」資料夾";
                            }
                        }
                        break;
                    case "p02-10":
                        string path24 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string path25 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string path26b = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                        // The PDF must exist in any of the candidate documents folders.
                        if (!File.Exists(path24 + "\\" + "提案講義.pdf") && !File.Exists(path25 + "\\" + "提案講義.pdf") && !File.Exists(path26b + "\\" + "提案講義.pdf"))
                        {
                            Summary = "未儲存並傳送「建立PDF/XPS文件」，發佈內容為「講義」，將PDF文件儲存於「文件」資料夾，檔名為「提案講義.pdf」。(注意：接受其他預設設定)";
                        }
                        break;
                    default:
                        break;
                }

                if (!String.IsNullOrEmpty(Summary))
                    returnInfosList.Add(new ResultInfo(Summary, baseCategoryIndex, goCategory));
            }
            catch
            {
                returnInfosList.Add(new ResultInfo("結果錯誤*", baseCategoryIndex, ""));
            }

            return returnInfosList;
        }

        //檢查檔案
        private bool CheckFileEqual(string md5Num, string location, string filename)
        {
            // Tells whether a file's content hash equals md5Num. The file is read whole, turned
            // into Base64 text, and that text is hashed with DataCryptor.getMD5, so expected
            // values must be hashes of the Base64 form, not of the raw bytes. Example:
            // "../media/image2.jpg" with location "" becomes "media/image2.jpg" under the
            // extraction folder's ppt directory. A missing file returns false.
            if (filename.StartsWith("../"))
            {
                // Replace removes every "../" in the name, not only the leading one.
                filename = filename.Replace("../", "");
            }

            bool isEqual = false;
            string fullFileName = "";
            // Every grader passes an empty location, which takes the default branch; the named
            // locations resolve under the user's or the common folders instead.
            switch (location.ToLower())
            {
                case "mydocuments":
                    // Looks in the user's documents folder first, then in the common documents
                    // folder, then tries the user's folder again.
                    fullFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                    if (!File.Exists(fullFileName))
                    {
                        //公用文件
                        string tf = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\" + filename;
                        if (File.Exists(tf))
                        {
                            fullFileName = tf;
                        }
                        else
                        {
                            tf = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                            if (File.Exists(tf))
                                fullFileName = tf;
                        }
                    }
                    break;
                case "mypictures":
                    // Looks in the user's pictures folder, then falls back to the common pictures
                    // folder if the file is not there.
                    fullFileName = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\" + filename;
                    //公用圖片
                    if (!File.Exists(fullFileName))
                    {
                        string tf = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures) + "\\" + filename;
                        if (File.Exists(tf))
                            fullFileName = tf;
                    }
                    break;
                case "mydocuments/folder":
                    fullFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                    break;
                case "mypictures/folder":
                    fullFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                    break;
                default:
                    // For location "" this gives DecompressedRoot + "ppt\\" + "\\" +
                    // "media/image2.jpg", so DecompressedRoot must already be set by
                    // CheckCustomScript.
                    fullFileName = DecompressedRoot + "ppt\\" + location + "\\" + filename;
                    break;
            }

            System.IO.FileInfo fi = new FileInfo(fullFileName);
            if (!fi.Exists) //檔案是否存在
                return false;

            FileStream fs = null;
            using (fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] buffer = new byte[fs.Length];
                // One Read call is made for the whole length of the file.
                fs.Read(buffer, 0, buffer.Length);

                string FilebufferString = Convert.ToBase64String(buffer);

                // The hash is lower-cased before an exact comparison, so md5Num must be written in
                // lower case to ever match.
                if (DataCryptor.getMD5(FilebufferString).ToLower().Equals(md5Num))
                    return true;
            }

            // Still false here, since the only true result returns from inside the using block.
            return isEqual;
        }

        /// <summary>
        /// Reads one xfrm value of the first a:ext or a:off under nNode and converts it from EMU to
        /// centimetres, rounded to two decimals. iType 1 is width (cx), 2 height (cy), 3 left
        /// offset (x), 4 top offset (y). A null node, an unknown iType, a missing attribute or an
        /// unparsable value all give 0, which cannot be told apart from a real 0 cm reading.
        /// </summary>
        public double getXfrm(TORSALIONode nNode, int iType)
        {
            if (nNode == null)
                return 0;

            string NameSpaceString = string.Empty;
            string AttrString = string.Empty;
            double AttrValue = 0;
            //ext 是長度
            //off 是位置
            switch (iType)
            {
                case 1:
                    //cx
                    NameSpaceString = "a:ext";
                    AttrString = "cx";
                    break;
                case 2:
                    //cy
                    NameSpaceString = "a:ext";
                    AttrString = "cy";
                    break;
                case 3:
                    //x
                    NameSpaceString = "a:off";
                    AttrString = "x";
                    break;
                case 4:
                    //y
                    NameSpaceString = "a:off";
                    AttrString = "y";
                    break;
            }

            if (NameSpaceString.Length == 0 || AttrString.Length == 0)
                return 0;

            // The first matching element under nNode is used, so a node holding several shapes
            // reports the first shape's geometry.
            TORSALIOAttribute sa = TORSALIONodeHelper.SearchAttrByAttrName(nNode, NameSpaceString, AttrString);
            if (sa == null)
                return 0;

            // A failed parse leaves AttrValue at 0 instead of throwing.
            double.TryParse(sa.value, out AttrValue);

            // There are 360000 EMU in a centimetre: 2880000 EMU gives 8.0, and 2881000 EMU gives
            // 8.0027, which rounds to 8.0.
            return Math.Round(AttrValue / 360000, 2);
        }

        //取得投影片張數
        public int getPresentationCount()
        {
            // Counts the children of p:sldIdLst in presentation.xml; a missing part or list gives
            // 0.
            TORSALIONode node = getPresentation();
            if (node != null)
            {
                TORSALIONode slidePr = TORSALIONodeHelper.SearchNodeByName(node, "p:sldIdLst");
                if (slidePr != null)
                {
                    return slidePr.subnodes.Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// 取得圖表內容
        /// Id => 使用 Id 來取得 
        ///       例如 : <p:graphicFrame>
        ///               <a:graphicData>
        ///                 <dgm:relIds r:dm="rId4" r:lo="rId9" r:qs="rId14" r:cs="rId19"/>
        ///               </a:graphicData>
        ///             </p:graphicFrame>
        ///       其中 r:dm,r:lo,r:qs,r:cs 都是 Id .
        ///       除此之外 Id 更可以使用 drawing 字樣來取圖表
        /// </summary>
        /// <param name="rootName"></param>
        /// <param name="Id"></param>
        public TORSALIONode getDiagram(TORSALIONode rootName, string Id)
        {
            // The "drawing" id is not resolved through a Relationship Id; every relationship is
            // scanned, and the last Target containing "drawing" wins.
            string keyString = "";
            // The branch runs when the node is non-null or the id is non-empty, so a null node
            // with an id still enters.
            if (rootName != null || Id != "")
            {
                if (Id == "drawing")
                {
                    try
                    {
                        for (int i = 0; i < rootName.subnodes.Count(); i++)
                        {
                            if (rootName.subnodes[i].attributes.Find(rootName.subnodes[i].ByAttrName("Target")).value.Contains("drawing"))
                            {
                                keyString = rootName.subnodes[i].attributes.Find(rootName.subnodes[i].ByAttrName("Target")).value;
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // A relationship without a Target attribute ends the lookup with null.
                        return null;
                    }

                }
                else
                {
                    ///取得 rootName 中的特定 Relationship 來取得此 Relationship 的  Target 以便後續找出檔案
                    TORSALIONode rtNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootName, "Relationship", "Id", Id);

                    keyString = rtNode.attributes.Find(rtNode.ByAttrName("Target")).value;
                }

                // For example "../diagrams/data1.xml" becomes "ppt/diagrams/data1.xml" under the
                // extraction folder; a drawing id with no match leaves keyString empty, pointing
                // at the folder itself.
                string Smal = keyString.Replace("..", "ppt");

                // This local shadows the field and is rebuilt from the DocFileName field, giving
                // the same folder CheckCustomScript set.
                string DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";

                if (System.IO.File.Exists(DecompressedRoot + Smal))
                {
                    try
                    {
                        TORSALIONode rNode = new TORSALIONode();

                        string str = System.IO.File.ReadAllText(DecompressedRoot + Smal, System.Text.Encoding.UTF8);
                        System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(str));

                        // The part is parsed into a new tree whose root is rNode, not cached; each
                        // call reads the file again.
                        rNode.AddNode(reader, 0);

                        return rNode;
                    }
                    catch (Exception ex)
                    {
                        // An unreadable or malformed part yields null rather than an exception.
                        return null;
                    }
                }
                else
                    return null;
            }
            else
                return null;
        }

        public TORSALIONode getPresentation()
        {
            // Root of presentation.xml, whose p:sldIdLst gives slide order and count.
            TORSALIONode node = TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:presentation");
            return node;
        }

        public TORSALIONode getMasterNode()
        {
            // Always the first master; decks with several masters are graded on slideMaster1 only.
            TORSALIONode node = TORSALIONodeHelper.getNode("ppt\\slideMasters\\slideMaster1.xml", "p:sldMaster");
            return node;
        }

        public TORSALIONode getMasterThemeNode()
        {
            // Always theme1.xml, regardless of which master uses it.
            TORSALIONode node = TORSALIONodeHelper.getNode("ppt\\theme\\theme1.xml", "a:theme");
            return node;
        }

        /// <summary>
        /// 根據 presentation 在 slides中的索引來取得其在 Presentation 中的實際路徑
        /// </summary>
        /// <param name="rootName"></param>
        /// <param name="slidesIndex"></param>
        public Dictionary<int, TORSALIONode> getSlideNode(TORSALIONode rootName, int slidesIndex)
        {
            // The result always has keys 0 to 6, null where a part is absent: 0 slide, 1 slide
            // relationships, 2 layout, 3 layout relationships, 4 master, 5 master relationships, 6
            // theme. Callers can therefore index any key without KeyNotFoundException but must
            // allow for null values.
            Dictionary<int, TORSALIONode> returnNode = new Dictionary<int, TORSALIONode>();

            // Slide ids are read from the rootNode field set by setRootNode; their order in
            // p:sldIdLst is the slide order.
            List<TORSALIONode> rIdTmpList = TORSALIONodeHelper.SearchNodesByName(rootNode, "p:sldId");
            // An index at or past the number of slides leaves every key null.
            if (rIdTmpList != null && rIdTmpList.Count > 0 && slidesIndex < rIdTmpList.Count)
            {
                TORSALIOAttribute sa = rIdTmpList[slidesIndex].attributes.Find(rIdTmpList[slidesIndex].ByAttrName("r:id"));
                if (sa != null)
                {
                    // The presentation relationship gives a target such as "slides/slide3.xml".
                    string target = TORSALIONodeHelper.getRelationshipTarget("ppt\\_rels\\presentation.xml.rels", sa.value);
                    if (!string.IsNullOrEmpty(target))
                    {
                        //投影片節點
                        TORSALIONode slidesNode = TORSALIONodeHelper.getNode("ppt\\" + target, "p:sld");
                        returnNode.Add(0, slidesNode);

                        //rel節點
                        string[] targetSplit = target.Split(new char[] { '/' });
                        if (targetSplit.Length == 2)
                        {
                            returnNode.Add(1, TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", targetSplit[0], targetSplit[1]), "Relationships"));

                            // The same relationships part is loaded again, here to find the layout
                            // the slide uses.
                            TORSALIONode tmpRels = TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", targetSplit[0], targetSplit[1]), "Relationships");
                            string rId = "";
                            if (tmpRels != null)
                            {
                                // If several relationships point at layouts, the last one found
                                // wins.
                                foreach (TORSALIONode line in tmpRels.subnodes)
                                {
                                    TORSALIOAttribute attr = line.attributes.Find(line.ByAttrName("Target"));
                                    if (attr != null && attr.value.Contains("slideLayout"))
                                    {
                                        TORSALIOAttribute attr2 = line.attributes.Find(line.ByAttrName("Id"));
                                        if (attr2 != null)
                                            rId = attr2.value;
                                    }
                                }
                            }


                            // The layout target is relative, for example
                            // "../slideLayouts/slideLayout2.xml"; replacing ".." gives
                            // "ppt/slideLayouts/slideLayout2.xml".
                            string target2 = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt\\{0}\\_rels\\{1}.rels", targetSplit[0], targetSplit[1]), rId);
                            if (!string.IsNullOrEmpty(target2))
                            {
                                returnNode.Add(2, TORSALIONodeHelper.getNode(target2.Replace("..", "ppt"), "p:sldLayout"));

                                string[] target2Split = target2.Split(new char[] { '/' });
                                // A relative layout path splits into three parts, "..", the folder
                                // and the file, which rebuild the layout's .rels path.
                                if (target2Split.Length == 3)
                                {
                                    TORSALIONode ndRels = TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", target2Split[1], target2Split[2]), "Relationships");
                                    returnNode.Add(3, ndRels);
                                    // The master is found by the standard slideMaster relationship
                                    // type, not by position.
                                    TORSALIONode ndSMR = TORSALIONodeHelper.SearchNodeByAttrVal(ndRels, "Relationship", "Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster");

                                    if (ndSMR != null)
                                    {
                                        TORSALIOAttribute ai = ndSMR.attributes.Find(ndSMR.ByAttrName("Target"));
                                        if (ai != null)
                                        {
                                            returnNode.Add(4, TORSALIONodeHelper.getNode(ai.value.Replace("..", "ppt"), "p:sldMaster"));

                                            string[] target4Split = ai.value.Split(new char[] { '/' });
                                            if (target4Split.Length == 3)
                                            {
                                                TORSALIONode ndRels2 = TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", target4Split[1], target4Split[2]), "Relationships");
                                                returnNode.Add(5, ndRels2);
                                                // The theme is found in the master's relationships
                                                // by the standard theme relationship type.
                                                TORSALIONode ndST = TORSALIONodeHelper.SearchNodeByAttrVal(ndRels2, "Relationship", "Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme");
                                                if (ndST != null)
                                                {
                                                    TORSALIOAttribute ai2 = ndST.attributes.Find(ndST.ByAttrName("Target"));
                                                    if (ai2 != null)
                                                        returnNode.Add(6, TORSALIONodeHelper.getNode(ai2.value.Replace("..", "ppt"), "a:theme"));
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

            // Every key that was not filled is added with null, so all seven keys always exist.
            if (!returnNode.ContainsKey(0))
                returnNode.Add(0, null);
            if (!returnNode.ContainsKey(1))
                returnNode.Add(1, null);
            if (!returnNode.ContainsKey(2))
                returnNode.Add(2, null);
            if (!returnNode.ContainsKey(3))
                returnNode.Add(3, null);
            if (!returnNode.ContainsKey(4))
                returnNode.Add(4, null);
            if (!returnNode.ContainsKey(5))
                returnNode.Add(5, null);
            if (!returnNode.ContainsKey(6))
                returnNode.Add(6, null);

            return returnNode;
        }

        public Dictionary<string, Dictionary<int, object>> getAllSlideLayoutNode()
        {
            // Builds a map from each layout's type attribute ("title", "obj" and so on) to a pair:
            // key 0 the relationship Target string, key 1 the p:sldLayout node. Two layouts with
            // the same type make Dictionary.Add throw ArgumentException, which reaches the calling
            // grader's catch.
            Dictionary<string, Dictionary<int, object>> returnNode = new Dictionary<string, Dictionary<int, object>>();

            /* 必須先搞清楚 Slide 母片與 SlideLayout 的關係
             * 1. 由於預設PPT 沒有顯示出「版面配置母片」及「投影片母片」，或許您尚無法判斷這兩種類型的母片有何功能。
             *    請您嘗試修改「版面配置母片」，並且再回到一般編輯模式，此時您就可以確切的感受到「版面配置母片」的功能。
             *    在進行本測驗項目前，請先確認您已觀念清楚，否則「投影片母片」、「版面配置母片」將難以分辨，
             *    影響您的判斷正確性。
             *    
             * 2. 請檢視 ppt/slideMasters/_rels/slideMaster1.xml.rels
             *    其中會包含許多 slideLayout%d.xml 這邊指的就是 「版面配置母片」
             *    
             * 
             */

            //取得  ppt/slideMasters/_rels/slideMaster1.xml.rels  來讀取所有 slideLayout
            //來讀取所有 slideLayout 背景圖片
            TORSALIONode relsNode = TORSALIONodeHelper.getNode("ppt\\slideMasters\\_rels\\slideMaster1.xml.rels", "Relationships");
            // Only the first master's relationships are read, so layouts of other masters are not
            // in the map.
            if (relsNode != null)
            {
                foreach (TORSALIONode line in relsNode.subnodes)
                {
                    TORSALIOAttribute Target = line.attributes.Find(line.ByAttrName("Target"));
                    if (Target != null)
                    {
                        //double check
                        if (!Target.value.Contains("slideLayouts"))
                        {
                            continue;
                        }

                        // "../slideLayouts/slideLayout1.xml" becomes
                        // "ppt/slideLayouts/slideLayout1.xml".
                        TORSALIONode slideLayoutNode = TORSALIONodeHelper.getNode(Target.value.Replace("..", "ppt"), "p:sldLayout");
                        if (slideLayoutNode != null)
                        {
                            TORSALIOAttribute type = slideLayoutNode.attributes.Find(slideLayoutNode.ByAttrName("type"));
                            // Layouts without a type attribute cannot be keyed and are left out of
                            // the map.
                            if (type != null)
                            {
                                // The raw Target is kept so that callers can split it on '/' to
                                // rebuild the layout's .rels path.
                                returnNode.Add(type.value, new Dictionary<int, object> { { 0, (object)Target.value }, { 1, (object)slideLayoutNode } });
                            }
                        }
                    }
                }
            }
            return returnNode;
        }

    }
}
