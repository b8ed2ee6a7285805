/*
 * Grades an edited presentation against fixed exam tasks by reading the package's XML parts and,
 * for the print tasks, the running PowerPoint application. CheckCustomScript stores the document
 * name, shares it with TORSALIONodeHelper, derives the extraction folder, and sends the script id
 * to one of six task groups by its first three characters. Each group is a switch over single task
 * ids, and every task returns a list of ResultInfo entries, one per unmet requirement. An empty
 * list means no unmet requirement was found. The helpers at the end resolve a slide index to its
 * slide, layout, master and theme nodes, compare embedded media by digest, and convert transform
 * values from EMU to centimetres.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Interop.PowerPoint;
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.Security;
using System.Xml;
using System.Text;
using System.Linq;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Holds the state that CheckCustomScript fills and the task methods read. setRootNode must
    /// supply the parsed tree holding the p:sldId entries before any slide-based task runs, because
    /// getSlideNode reads its slide list from that field rather than from its argument.
    /// </summary>
    public class CustomScript
    {
        /// <summary>
        /// 文件名稱(完整目錄)
        /// </summary>
        String DocFileName;
        /// <summary>
        /// 緩衝區管理
        /// </summary>
        private BufferManager bm = new BufferManager();
        /// <summary>
        /// 根節點
        /// </summary>
        private TORSALIONode rootNode = null;
        /// <summary>
        /// 解壓縮路徑
        /// </summary>
        private String DecompressedRoot = "";
        /// <summary>
        /// ec supplies the running PowerPoint application through its ppt member. CheckCustomScript
        /// copies it into inpp on every call, so the print tasks always query the application that
        /// is current at the time of grading.
        /// </summary>
        private ExamChecker ec = null;
        //投影片物件
        private Microsoft.Office.Interop.PowerPoint._Application inpp = null; //投影片

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ec"></param>
        public CustomScript(ExamChecker ec)
        {
            // Only the checker is stored here. The document-dependent fields stay at their
            // defaults until CheckCustomScript and setRootNode run.
            this.ec = ec;
        }

        public void setRootNode(TORSALIONode rootNode)
        {
            // Every later getSlideNode and getPresentationCount lookup searches this tree for its
            // p:sldId entries. Calling this again switches all later slide lookups to the new
            // tree.
            this.rootNode = rootNode;
        }

        /// <summary>
        /// 客製化評分
        /// </summary>
        /// <param name="fullScriptId"></param>
        /// <param name="DocFileName"></param>
        /// <returns></returns>
        public List<ResultInfo> CheckCustomScript(string fullScriptId, string DocFileName)
        {
            // inpp is refreshed on each call so that the p3109 and p3209 print checks read the
            // print options of the presentation currently open in that application.
            inpp = ec.ppt;

            //佈置Helper的檔名
            TORSALIONodeHelper.DocFileName = DocFileName;
            // TORSALIONodeHelper.DocFileName is static, so the assignment above affects every
            // helper lookup (getNode, getRelationshipTarget and the searches built on them) from
            // any instance until the next call. The instance copy set here is the one getDiagram
            // later uses to rebuild the extraction root.
            this.DocFileName = DocFileName;
            // The extraction folder is the module temp directory, then the digest of the document
            // name, then a trailing backslash. CheckFileEqual adds "ppt\\" to it when it resolves
            // embedded media, and getDiagram builds the same path on its own from DocFileName.
            DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";

            String DocumentName = "";
            // Chooses the document path itself when that file exists on disk. Otherwise it falls
            // back to the digest-named path under the module temp directory.
            if (File.Exists(this.DocFileName))
            {
                DocumentName = this.DocFileName;
            }
            else
            {
                DocumentName = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
            }
            // Only the first three characters, lower-cased, choose the group, so "P1103" and
            // "p1103" both reach P11. The full id is passed on unchanged. P11 and P12 compare it
            // case-sensitively and so match only lower-case ids, while P21 to P32 lower-case it
            // first. An id shorter than three characters makes Substring throw, and nothing in
            // this method catches it.
            switch (fullScriptId.ToLower().Substring(0, 3))
            {
                case "p11":
                    return P11(fullScriptId);
                case "p12":
                    return P12(fullScriptId);
                case "p21":
                    return P21(fullScriptId);
                case "p22":
                    return P22(fullScriptId);
                case "p31":
                    return P31(fullScriptId);
                case "p32":
                    return P32(fullScriptId);
                // An unknown group prefix returns an empty list, which has the same shape as a
                // task with no unmet requirement.
                default:
                    return new List<ResultInfo>();
            }
        }


        #region ODF.pptx

        #region P11
        /// <summary>
        /// Each case either returns its own list or sets unsatisfiedFactors (and maybe
        /// returnSlides) and breaks. A case that breaks gets at most one entry from the shared
        /// block after the switch. Any exception inside a case is swallowed and becomes one "結果錯誤*"
        /// entry, added after any entries already in the list.
        /// </summary>
        private List<ResultInfo> P11(string scriptId)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            String unsatisfiedFactors = string.Empty;
            string returnSlides = string.Empty;
            int errorCount = 0;
            // -10 is passed unchanged as the second argument of every ResultInfo this method
            // creates.
            int defaultFlag = -10;
            try
            {
                #region 編修投影片
                // The match is case-sensitive here: CheckCustomScript lower-cased only the prefix,
                // so an id such as "P1101" finds no case and returns an empty list.
                switch (scriptId)
                {
                    case "p1101":
                        //包含內容投影片
                        //建立四張投影片
                        Dictionary<int, TORSALIONode> rootNode0;
                        Dictionary<int, TORSALIONode> rootNode1;
                        Dictionary<int, TORSALIONode> rootNode2;
                        TORSALIONode slide0;
                        TORSALIONode slide1;
                        TORSALIONode slide2;
                        // Each getSlideNode call returns a dictionary in which keys 0 to 6 are
                        // always present. Key 0 is the slide's p:sld node, or null when the index
                        // is past the last slide or a relationship step failed.
                        slide0 = (rootNode0 = getSlideNode(rootNode, 0))[0];
                        slide1 = (rootNode1 = getSlideNode(rootNode, 1))[0];
                        slide2 = (rootNode2 = getSlideNode(rootNode, 2))[0];

                        // All four conditions must hold: more than one slide in p:sldIdLst, and
                        // each of slides 1, 2 and 3 holding its own fragment inside an a:t run.
                        // Any miss gives the same single message, reported by the shared block
                        // with no slide tag.
                        if (!(getPresentationCount() > 1 &&
                            TORSALIONodeHelper.SearchNodeByValueContains(slide0, "a:t", "介紹") != null &&
                            TORSALIONodeHelper.SearchNodeByValueContains(slide1, "a:t", "何謂") != null &&
                            TORSALIONodeHelper.SearchNodeByValueContains(slide2, "a:t", "常見") != null))
                            unsatisfiedFactors = "未使用從大綱插入投影片，以「ODF.txt」內容新增簡報檔";
                        break;
                    case "p1102":
                        //使用重複使用投影片
                        Dictionary<int, TORSALIONode> rootNode3;
                        Dictionary<int, TORSALIONode> rootNode4;
                        rootNode3 = getSlideNode(rootNode, 3);
                        rootNode4 = getSlideNode(rootNode, 4);
                        TORSALIONode slide3 = rootNode3[0];
                        TORSALIONode slide4 = rootNode4[0];

                        // Exactly five slides are required after the reuse, and slides 4 and 5
                        // (indexes 3 and 4) must hold the expected fragments. A failure sets the
                        // message and tags slide 3.
                        if (!(getPresentationCount() == 5 && (slide3 != null && slide4 != null) &&
                            TORSALIONodeHelper.SearchNodeByValueContains(slide3, "a:t", "產生") != null &&
                            TORSALIONodeHelper.SearchNodeByValueContains(slide4, "a:t", "政府") != null))
                        {
                            returnSlides = "Slides=3";
                            unsatisfiedFactors = "未在第3張投影片後方，使用重複使用投影片的功能，自「文件」資料夾插入「檔案處理.pptx」的所有投影片";
                        }

                        //抓取並判斷簡報內容有顯示

                        if (TORSALIONodeHelper.getNode("ppt\\slideMasters\\_rels\\slideMaster3.xml.rels", "Relationships") != null)
                        {
                            // Reached when a relationship part exists for a third slide master;
                            // that is read as the source formatting having been kept. It
                            // overwrites any message set above, so the shared block reports at
                            // most one entry for this task, tagged slide 4.
                            returnSlides = "Slides=4";
                            unsatisfiedFactors = "未設定 新增簡報檔時，不使用來源格式";
                        }
                        break;
                    case "p1103":
                        //抓取所有投影片母片
                        Dictionary<string, Dictionary<int, object>> layoutDicTmp = getAllSlideLayoutNode();
                        // getAllSlideLayoutNode keys layouts by their type attribute, so "obj"
                        // names the layout of that type under slideMaster1. If that key is
                        // missing, the task fails with one combined message.
                        if (!(layoutDicTmp != null && layoutDicTmp.Count != 0 && layoutDicTmp.ContainsKey("obj")))
                        {
                            unsatisfiedFactors = "未編輯「標題及物件」版面配置，變更「母片標題樣式」圖案為「矩形：圓角」，套用「色彩外框 – 灰色, 輔色3」圖案樣式及「圖樣填滿：白色；深色右斜對角線； 陰影」文字藝術師樣式；字型為「微軟正黑體」、大小44pt";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            // Entry 0 of a layout's value dictionary is its relationship target
                            // string and entry 1 is the parsed p:sldLayout node, which all later
                            // searches use.
                            Dictionary<int, object> dicTmp = layoutDicTmp["obj"];
                            TORSALIONode slideMaster = (TORSALIONode)dicTmp[1];
                            // The title placeholder is found by its p:ph type. The climb on the
                            // next lines moves to the p:sp that holds it, so geometry, style
                            // references and text body are all searched inside that one shape.
                            TORSALIONode sldLayout = TORSALIONodeHelper.SearchNodeByAttrVal(slideMaster, "p:ph", "type", "title");
                            if (sldLayout != null)
                            {
                                sldLayout = TORSALIONodeHelper.SearchParentNodeByName(sldLayout, "p:sp");

                                // Each check from here on adds its own entry, so several unmet
                                // properties of the same shape are reported side by side.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(sldLayout, "a:prstGeom", "prst", "roundRect") == null)
                                {
                                    unsatisfiedFactors = "未將「母片標題樣式」圖案為「矩形：圓角」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                TORSALIONode lnRefNode = TORSALIONodeHelper.SearchNodeByName(sldLayout, "a:lnRef");
                                TORSALIONode fillRefNode = TORSALIONodeHelper.SearchNodeByName(sldLayout, "a:fillRef");

                                // The shape style must reference accent3 in its line reference and
                                // lt1 in its fill reference. Both reference nodes must exist
                                // before their scheme colours are tested.
                                if (!(lnRefNode != null && fillRefNode != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(lnRefNode, "a:schemeClr", "val", "accent3") != null && TORSALIONodeHelper.SearchNodeByAttrVal(fillRefNode, "a:schemeClr", "val", "lt1") != null))
                                {
                                    unsatisfiedFactors = "未套用「色彩外框 – 灰色, 輔色3」圖案樣式\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                TORSALIONode txBody = TORSALIONodeHelper.SearchNodeByName(sldLayout, "p:txBody");

                                // The WordArt style is checked piece by piece inside the title
                                // text body. It needs a dkUpDiag pattern fill, the bg1, tx1 and
                                // dk1 scheme colours, and a lumMod of 50000, which is 50% because
                                // the unit is thousandths of a percent. All five only need to
                                // appear somewhere under p:txBody.
                                if (!(txBody != null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:pattFill", "prst", "dkUpDiag") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:schemeClr", "val", "bg1") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:schemeClr", "val", "tx1") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:schemeClr", "val", "dk1") != null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:lumMod", "val", "50000") != null))
                                {
                                    unsatisfiedFactors = "未套用「圖樣填滿：白色；深色右斜對角線； 陰影」文字藝術師樣式\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // Either the Latin or the East Asian typeface may carry the font.
                                // The entry is added only when neither of them does.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:latin", "typeface", "微軟正黑體") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:ea", "typeface", "微軟正黑體") == null)
                                {
                                    unsatisfiedFactors = "未設定字型為「微軟正黑體」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // sz is in hundredths of a point, so 4400 is 44pt. The match is on
                                // attribute text, so exactly "4400" must appear on some a:defRPr
                                // under the text body.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:defRPr", "sz", "4400") == null)
                                {
                                    unsatisfiedFactors = "未設定字體大小為44pt\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }
                            }
                            else
                            {
                                // A layout with no title placeholder gives the single combined
                                // message instead of the separate ones.
                                unsatisfiedFactors = "未編輯「標題及物件」版面配置，變更「母片標題樣式」圖案為「矩形：圓角」，套用「色彩外框 – 灰色, 輔色3」圖案樣式及「圖樣填滿：白色；深色右斜對角線； 陰影」文字藝術師樣式；字型為「微軟正黑體」、大小44pt";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }

                        // This case returns directly and skips the shared block, so
                        // unsatisfiedFactors only holds each entry's text for a moment here.
                        return list;
                    case "p1104":
                        //抓取所有投影片母片
                        Dictionary<string, Dictionary<int, object>> layoutDic = getAllSlideLayoutNode();
                        if (!(layoutDic != null && layoutDic.Count != 0 && layoutDic.ContainsKey("obj")))
                        {
                            unsatisfiedFactors = "未編輯「標題及物件」版面配置，設定「母片文字樣式」字型為「微軟正黑體」、大小24pt、行距1.5倍行高；第一層母片文字樣式的項目符號使用「webdings」字型中字元代碼「52」的符號，色彩為「紫色」";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            Dictionary<int, object> dic = layoutDic["obj"];
                            // The shape examined is the one that holds the first a:pPr found
                            // anywhere in the "obj" layout. Its text body is then searched for the
                            // font, size and spacing.
                            TORSALIONode sldLayout = TORSALIONodeHelper.SearchNodeByName((TORSALIONode)dic[1], "a:pPr");

                            if (sldLayout != null)
                            {
                                sldLayout = TORSALIONodeHelper.SearchParentNodeByName(sldLayout, "p:sp");
                                TORSALIONode txBody = TORSALIONodeHelper.SearchNodeByName(sldLayout, "p:txBody");
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:latin", "typeface", "微軟正黑體") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:ea", "typeface", "微軟正黑體") == null)
                                {
                                    unsatisfiedFactors = "未設定字型為「微軟正黑體」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:defRPr", "sz", "2400") == null)
                                {
                                    unsatisfiedFactors = "未設定字體大小為24pt\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // spcPct is in thousandths of a percent, so 150000 is 150%, the
                                // 1.5-line spacing that the message names.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:spcPct", "val", "150000") == null)
                                {
                                    unsatisfiedFactors = "未設定行距為1.5倍行高\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // The bullet checks look only at the first-level paragraph
                                // properties, so bullets set on other levels are not seen.
                                TORSALIONode lvl1pPrNode = TORSALIONodeHelper.SearchNodeByName(txBody, "a:lvl1pPr");

                                // The font must be exactly "Webdings", with a capital W. The
                                // bullet character may be the private-use U+F034 or the plain "4";
                                // both have 0x34, which is 52, in the low byte, the code that the
                                // message names. If either the font or the character is missing,
                                // the entry is added.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(lvl1pPrNode, "a:buFont", "typeface", "Webdings") == null ||
                                    (TORSALIONodeHelper.SearchNodeByAttrVal(lvl1pPrNode, "a:buChar", "char", "\uF034") == null && TORSALIONodeHelper.SearchNodeByAttrVal(lvl1pPrNode, "a:buChar", "char", "4") == null))
                                {
                                    unsatisfiedFactors = "未將 第一層項目符號使用「webdings」字型中字元代碼「52」的符號\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }
                                // The colour is matched as an exact six-digit string under
                                // a:lvl1pPr, so a lower-case hex form or a scheme colour does not
                                // pass.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(lvl1pPrNode, "a:srgbClr", "val", "7030A0") == null)
                                {
                                    unsatisfiedFactors = "未將 第一層項目符號設定色彩為「紫色」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }
                            }
                            else
                            {
                                unsatisfiedFactors = "未編輯「標題及物件」版面配置，設定「母片文字樣式」字型為「微軟正黑體」、大小24pt、行距1.5倍行高；第一層母片文字樣式的項目符號使用「webdings」字型中字元代碼「52」的符號，色彩為「紫色」";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }
                        return list;
                    case "p1105":
                        //抓取所有投影片母片
                        Dictionary<string, Dictionary<int, object>> slideLayoutDic = getAllSlideLayoutNode();
                        // The message ends in a newline because it is appended with += and may
                        // later be joined with the second background message.
                        string 公式 = "未使用「圖片」資料夾中的「internet.jpg」圖檔做為「標題投影片」版面配置母片背景圖案\n";
                        // A missing "title" or "obj" layout counts as the title-background
                        // failure. Each failure adds one to errorCount and appends its message, so
                        // the two background results are counted on their own.
                        if (!(slideLayoutDic != null && slideLayoutDic.Count != 0 && slideLayoutDic.ContainsKey("title")) || !slideLayoutDic.ContainsKey("obj"))
                        {
                            errorCount += 1;
                            unsatisfiedFactors += 公式;
                        }
                        else
                        {
                            Dictionary<int, object> dicTmp = slideLayoutDic["title"];
                            // The title layout's background picture is the first a:blip r:embed
                            // found anywhere in that layout.
                            TORSALIOAttribute r_embed = TORSALIONodeHelper.SearchAttrByAttrName((TORSALIONode)dicTmp[1], "a:blip", "r:embed");
                            if (r_embed == null)
                            {
                                errorCount += 1;
                                unsatisfiedFactors += 公式;
                            }
                            else
                            {
                                // Entry 0 is a target such as "../slideLayouts/slideLayout1.xml".
                                // Splitting on '/' gives "..", "slideLayouts" and
                                // "slideLayout1.xml", and the format call builds
                                // "ppt/slideLayouts/_rels/slideLayout1.xml.rels" to resolve the
                                // embed id.
                                string[] splitTmp = Convert.ToString(dicTmp[0]).Split('/');
                                string target = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", splitTmp[1], splitTmp[2]), r_embed.value);
                                // The target must end in ".jpg" and its bytes must match the
                                // expected digest. With an empty location, CheckFileEqual looks
                                // under the extracted ppt folder. && stops at the first false
                                // term, so a wrong extension fails before any file is read.
                                if (!(!string.IsNullOrEmpty(target) && target.EndsWith(".jpg") && CheckFileEqual("b39d0b1f490d5f37799c9ae8ca3a044f", "", target)))
                                {
                                    errorCount += 1;
                                    unsatisfiedFactors += 公式;
                                }
                            }
                        }
                        string 公式2 = "未以「新聞紙」材質做為「標題及物件」版面配置母片背景\n";
                        // The "obj" layout's background is checked on its own, whatever the title
                        // result was, and each failure adds one to errorCount.
                        Dictionary<int, object> dicObj = slideLayoutDic["obj"];
                        TORSALIOAttribute r_embed2 = TORSALIONodeHelper.SearchAttrByAttrName((TORSALIONode)dicObj[1], "a:blip", "r:embed");
                        if (r_embed2 == null)
                        {
                            errorCount += 1;
                            unsatisfiedFactors += 公式2;
                        }
                        else
                        {
                            string[] splitTmp = Convert.ToString(dicObj[0]).Split('/');
                            string target = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", splitTmp[1], splitTmp[2]), r_embed2.value);
                            // Here the target must end in ".jpeg" exactly, unlike the ".jpg"
                            // above, and must match its own digest.
                            if (!(!string.IsNullOrEmpty(target) && target.EndsWith(".jpeg") && CheckFileEqual("08031e0b71aafed64e1a2c2089a0c54f", "", target)))
                            {
                                errorCount += 1;
                                unsatisfiedFactors += 公式2;
                            }
                        }
                        // Two failures replace the joined messages with one combined sentence.
                        // With one failure, that single message, still ending in a newline, is
                        // reported by the shared block.
                        if (errorCount == 2)
                        {
                            unsatisfiedFactors = "未使用「圖片」資料夾中的「internet.jpg」圖檔做為「標題投影片」版面配置母片背景圖案，並以「新聞紙」材質做為「標題及物件」版面配置母片背景";
                        }
                        break;
                    case "p1106":
                        //抓取所有投影片母片
                        Dictionary<string, Dictionary<int, object>> slideLayoutDic3 = getAllSlideLayoutNode();
                        // Each early exit below returns one combined message. Once a picture is
                        // found, every later check adds its own entry.
                        if (!(slideLayoutDic3 != null && slideLayoutDic3.Count != 0 && slideLayoutDic3.ContainsKey("obj")))
                        {
                            unsatisfiedFactors = "未在「標題及物件」版面配置母片，插入「圖片」資料夾中的「icon.png」圖檔，等比調整圖片的高度為3公分，色彩重新著色「淺灰, 背景色彩2淺色」，對齊投影片右下角，並移至最下層";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            return list;
                        }
                        Dictionary<int, object> dic3 = slideLayoutDic3["obj"];
                        TORSALIONode slideMaster3 = (TORSALIONode)dic3[1];
                        // The first p:pic anywhere in the "obj" layout is taken as the inserted
                        // icon, and all later checks work on this node.
                        TORSALIONode pic修修 = TORSALIONodeHelper.SearchNodeByName(slideMaster3, "p:pic");
                        if (pic修修 == null)
                        {
                            unsatisfiedFactors = "未在「標題及物件」版面配置母片，插入「圖片」資料夾中的「icon.png」圖檔，等比調整圖片的高度為3公分，色彩重新著色「淺灰, 背景色彩2淺色」，對齊投影片右下角，並移至最下層";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            return list;
                        }
                        TORSALIOAttribute r_embedTmp = TORSALIONodeHelper.SearchAttrByAttrName(pic修修, "a:blip", "r:embed");
                        if (r_embedTmp == null)
                        {
                            unsatisfiedFactors = "未在「標題及物件」版面配置母片，插入「圖片」資料夾中的「icon.png」圖檔\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            string[] splitTmp = Convert.ToString(dic3[0]).Split('/');
                            string target = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", splitTmp[1], splitTmp[2]), r_embedTmp.value);
                            // The embed id is resolved through the layout's own relationship part,
                            // built from the target split as in p1105, and the file must be a .png
                            // with the expected digest.
                            if (!(!string.IsNullOrEmpty(target) && target.EndsWith(".png") && CheckFileEqual("9481ad17e511412fdfcc7822dc6699a0", "", target)))
                            {
                                unsatisfiedFactors = "未插入正確「圖片」資料夾中的「icon.png」圖檔\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }
                        TORSALIONode xfrm = TORSALIONodeHelper.SearchNodeByName(pic修修, "a:xfrm");
                        // getXfrm returns centimetres rounded to two decimals. Height must be
                        // within 0.05 of 3 cm and width within 0.2 of 2.38 cm. For example, cy =
                        // 1080000 EMU gives 3.00 and cx = 856800 EMU gives 2.38.
                        if (Math.Abs(getXfrm(xfrm, 1) - 2.38) > 0.2 || Math.Abs(getXfrm(xfrm, 2) - 3.0) > 0.05)
                        {
                            unsatisfiedFactors = "未將圖片調整等比例高度為3公分\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        TORSALIONode duotone = TORSALIONodeHelper.SearchNodeByName(pic修修, "a:duotone");
                        // The recolour is read from a:duotone: the bg2 scheme colour with a 45000
                        // shade and a 135000 saturation modulation, paired with preset white. All
                        // four must appear under that duotone node.
                        if (!(duotone != null && TORSALIONodeHelper.SearchNodeByAttrVal(duotone, "a:schemeClr", "val", "bg2") != null && TORSALIONodeHelper.SearchNodeByAttrVal(duotone, "a:shade", "val", "45000") != null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(duotone, "a:satMod", "val", "135000") != null && TORSALIONodeHelper.SearchNodeByAttrVal(duotone, "a:prstClr", "val", "white") != null))
                        {
                            unsatisfiedFactors = "未設定 圖片色彩重新著色「淺灰, 背景色彩2淺色」\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // Right-bottom alignment is judged by offset only: x within 0.2 of 23.02
                        // cm and y within 0.2 of 16.05 cm. For example, y = 5778000 EMU gives
                        // 16.05.
                        if (Math.Abs(getXfrm(xfrm, 3) - 23.02) > 0.2 || Math.Abs(getXfrm(xfrm, 4) - 16.05) > 0.2)
                        {
                            unsatisfiedFactors = "未將 圖片對齊投影片右下角\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }

                        // The picture counts as the bottom layer when it has at most three earlier
                        // siblings and none of them is a p:sp. The loop walks PreviousNode from
                        // the picture, so a fourth earlier sibling, or any earlier shape, adds the
                        // entry.
                        bool picAttr = false;
                        int count = 0;
                        TORSALIONode pic修修Temp = pic修修;
                        while (pic修修Temp.PreviousNode != null)
                        {
                            count++;
                            pic修修Temp = pic修修Temp.PreviousNode;
                            if (pic修修Temp.name == "p:sp")
                                picAttr = true;

                        }
                        if (picAttr || count > 3)
                        {
                            unsatisfiedFactors = "未將 圖片移至最下層\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }

                        return list;
                    case "p1107":
                        // Key 2 of each slide's dictionary is its p:sldLayout node, so these
                        // checks read the layout type used by slides 1 to 5.
                        Dictionary<int, TORSALIONode> node0 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> node1 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> node2 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> node3 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> node4 = getSlideNode(rootNode, 4);
                        TORSALIONode slide01 = node0[2];
                        TORSALIONode slide11 = node1[2];
                        TORSALIONode slide21 = node2[2];
                        TORSALIONode slide31 = node3[2];
                        TORSALIONode slide41 = node4[2];

                        // All five layouts must exist and carry the expected type attribute. The
                        // attribute lookups come after the null tests, and && stops at the first
                        // false term, so a missing layout never reaches its .value access.
                        if (!(slide01 != null && slide11 != null && slide21 != null && slide31 != null && slide41 != null
                            && slide01.attributes.Find(slide01.ByAttrName("type")).value.Equals("title")
                            && slide11.attributes.Find(slide11.ByAttrName("type")).value.Equals("obj")
                            && slide21.attributes.Find(slide21.ByAttrName("type")).value.Equals("obj")
                            && slide31.attributes.Find(slide31.ByAttrName("type")).value.Equals("obj")
                            && slide41.attributes.Find(slide41.ByAttrName("type")).value.Equals("obj")))
                        {
                            unsatisfiedFactors = "未將第1張投影片套用「標題投影片」版面配置；其餘投影片皆套用「標題及物件」版面配置";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }

                        TORSALIONode slide02 = node0[0];
                        TORSALIONode slide21Node = node2[0];
                        // Slide 1 must have no sldNum placeholder, while slide 3 must have one. Of
                        // the later slides, only slide 3 is examined.
                        TORSALIONode slideSP = TORSALIONodeHelper.SearchNodeByAttrVal(slide02, "p:ph", "type", "sldNum");
                        TORSALIONode sladeTmpSP = TORSALIONodeHelper.SearchNodeByAttrVal(slide21Node, "p:ph", "type", "sldNum");
                        if (!(slideSP == null && sladeTmpSP != null))
                        {
                            unsatisfiedFactors = "未將除標題投影片外，新增投影片編號";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            // Besides the placeholder, the slide-number shape must hold an a:fld
                            // whose type is "slidenum".
                            TORSALIONode slideTmpSP = TORSALIONodeHelper.SearchParentNodeByName(sladeTmpSP, "p:sp");
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(slideTmpSP, "a:fld", "type", "slidenum") == null)
                            {
                                unsatisfiedFactors = "未將除標題投影片外，新增投影片編號";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }
                        return list;
                    case "p1108":
                        Dictionary<int, TORSALIONode> rootNode13 = getSlideNode(rootNode, 0);
                        TORSALIONode node = rootNode13[0];
                        // The title is found through slide 1's ctrTitle placeholder and then the
                        // p:sp that holds it, and all five properties are searched inside that
                        // shape.
                        TORSALIONode ctrTitleNode = TORSALIONodeHelper.SearchNodeByAttrVal(node, "p:ph", "type", "ctrTitle");
                        if (ctrTitleNode != null)
                        {
                            ctrTitleNode = TORSALIONodeHelper.SearchParentNodeByName(ctrTitleNode, "p:sp");

                            TORSALIONode fillRefNode = TORSALIONodeHelper.SearchNodeByName(ctrTitleNode, "a:fillRef");
                            TORSALIONode lnNode = TORSALIONodeHelper.SearchNodeByName(ctrTitleNode, "a:ln");
                            bool waveCheck = TORSALIONodeHelper.SearchNodeByAttrVal(ctrTitleNode, "a:prstGeom", "prst", "wave") != null;
                            bool schemeClrCheck = TORSALIONodeHelper.SearchNodeByAttrVal(fillRefNode, "a:schemeClr", "val", "accent5") != null;
                            bool bg1Check = TORSALIONodeHelper.SearchNodeByAttrVal(lnNode, "a:schemeClr", "val", "bg1") != null;
                            bool bodyCtrCheck = TORSALIONodeHelper.SearchNodeByAttrVal(ctrTitleNode, "a:bodyPr", "anchor", "ctr") != null;
                            // Here both the Latin and the East Asian typeface must name the font,
                            // unlike the layout tasks, which accept either.
                            bool typeFaceCheck = TORSALIONodeHelper.SearchNodeByAttrVal(ctrTitleNode, "a:latin", "typeface", "微軟正黑體") != null && TORSALIONodeHelper.SearchNodeByAttrVal(ctrTitleNode, "a:ea", "typeface", "微軟正黑體") != null;

                            // When all five checks fail, one combined entry replaces the five
                            // separate ones. Otherwise each failed check gets its own entry, all
                            // tagged slide 1.
                            if (!waveCheck && !schemeClrCheck && !bg1Check && !bodyCtrCheck && !typeFaceCheck)
                            {
                                unsatisfiedFactors = "未變更第1張投影片標題圖案為「波浪」，圖案填滿「色彩填滿 – 藍色, 輔色5」，圖案外框為「白色,背景1」，對齊文字設定為「置中」，字型為「微軟正黑體」";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }
                            else
                            {
                                if (!waveCheck)
                                    list.Add(new ResultInfo("未變更第1張投影片標題圖案為「波浪」", defaultFlag, "Slides=1"));
                                if (!schemeClrCheck)
                                    list.Add(new ResultInfo("未將標題圖案 填滿「色彩填滿 – 藍色, 輔色5」", defaultFlag, "Slides=1"));
                                if (!bg1Check)
                                    list.Add(new ResultInfo("未將標題圖案 外框設為「白色,背景1」", defaultFlag, "Slides=1"));
                                if (!bodyCtrCheck)
                                    list.Add(new ResultInfo("未將標題對齊文字設定為「置中」", defaultFlag, "Slides=1"));
                                if (!typeFaceCheck)
                                    list.Add(new ResultInfo("未將標題字型設為「微軟正黑體」", defaultFlag, "Slides=1"));
                            }
                        }
                        else
                        {
                            unsatisfiedFactors = "未變更第1張投影片標題圖案為「波浪」，圖案填滿「色彩填滿 – 藍色, 輔色5」，圖案外框為「白色,背景1」，對齊文字設定為「置中」，字型為「微軟正黑體」";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                        }
                        return list;
                    case "p1109":
                        // Index 2 is the third slide. Key 1 holds its relationship part, which is
                        // used to resolve the picture's embed id.
                        Dictionary<int, TORSALIONode> rootNode14 = getSlideNode(rootNode, 2);
                        TORSALIONode node2Pic = rootNode14[0];
                        TORSALIONode node2PictureNode = TORSALIONodeHelper.SearchNodeByName(node2Pic, "p:pic");
                        if (node2PictureNode == null)
                        {
                            unsatisfiedFactors = "未將第3張投影片插入「圖片」資料夾中的「ODF.png」圖檔，等比調整圖片寬度為18公分，位置距左上角水平4公分、垂直12.5公分，套用「飛入」進入動畫效果，「接續前動畫」，期間1.75秒";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=3"));
                        }
                        else
                        {
                            TORSALIOAttribute embedAttrElment = TORSALIONodeHelper.SearchAttrByAttrName(node2PictureNode, "a:blip", "r:embed");
                            if (embedAttrElment != null)
                            {
                                // The embed id is resolved through the slide's relationships. When
                                // the picture has no embed attribute, the file check is skipped
                                // and only size, position and animation are graded.
                                string target = TORSALIONodeHelper.getRelationshipTargetByNode(rootNode14[1], embedAttrElment.value);
                                if (!(!string.IsNullOrEmpty(target) && target.EndsWith(".png") && CheckFileEqual("da45557d30f1cd198f791bc4ff887351", "", target)))
                                {
                                    unsatisfiedFactors = "未將第3張投影片插入「圖片」資料夾中的「ODF.png」圖檔\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=3"));
                                }
                            }

                            TORSALIONode xfrmNode = TORSALIONodeHelper.SearchNodeByName(node2PictureNode, "a:xfrm");
                            // Width must be within 0.05 of 18 cm and height within 0.2 of 6 cm.
                            // For example, cx = 6480000 EMU gives 18.00.
                            if (Math.Abs(getXfrm(xfrmNode, 1) - 18) > 0.05 || Math.Abs(getXfrm(xfrmNode, 2) - 6) > 0.2)
                            {
                                unsatisfiedFactors = "未將圖片等比調整圖片寬度為18公分\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=3"));
                            }
                            // Position is compared exactly after rounding to two decimals. x =
                            // 1440000 EMU gives 4.00 and y = 4500000 EMU gives 12.50, while x =
                            // 1447200 EMU gives 4.02 and fails.
                            if (getXfrm(xfrmNode, 3) != 4 || getXfrm(xfrmNode, 4) != 12.5)
                            {
                                unsatisfiedFactors = "未將圖片位置距左上角水平4公分、垂直12.5公分\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=3"));
                            }

                            // The animation is tied to the picture through its p:cNvPr id: the
                            // p:spTgt whose spid equals that id marks the animated shape. If the
                            // id attribute lookup returns null, reading .value throws and the
                            // catch reports the generic error entry.
                            TORSALIONode picNode = TORSALIONodeHelper.SearchNodeByName(node2Pic, "p:pic");
                            TORSALIOAttribute idAttrElement = TORSALIONodeHelper.SearchAttrByAttrName(picNode, "p:cNvPr", "id");
                            string idAttrValue = idAttrElement.value;

                            TORSALIONode pTmpNode = TORSALIONodeHelper.SearchNodeByAttrVal(node2Pic, "p:spTgt", "spid", idAttrValue);
                            if (pTmpNode != null)
                            {
                                // The checks run on the p:par found above the target, so
                                // attributes spread over its nested p:cTn elements all count.
                                TORSALIONode parParNode = TORSALIONodeHelper.SearchParentNodeByName(pTmpNode, "p:par");
                                // Missing parts are joined into one suffix, so a single entry
                                // names every unmet animation property.
                                string unsatisfiedFactorsTmp = "";
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "presetID", "2") == null)
                                {
                                    unsatisfiedFactorsTmp += "「飛入」";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "presetClass", "entr") == null)
                                {
                                    unsatisfiedFactorsTmp += "進入";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "nodeType", "afterEffect") == null)
                                {
                                    unsatisfiedFactorsTmp += "，接續前動畫";
                                }
                                // dur is in milliseconds, so 1750 is 1.75 seconds.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "dur", "1750") == null)
                                {
                                    unsatisfiedFactorsTmp += "，期間1.75秒";
                                }
                                if (unsatisfiedFactorsTmp != "")
                                    list.Add(new ResultInfo("未將圖片設定正確動畫效果" + unsatisfiedFactorsTmp + "\n", defaultFlag, "Slides=3"));
                            }
                            else
                            {
                                unsatisfiedFactors = "未將圖片套用「飛入」進入動畫效果，「接續前動畫」，期間1.75秒 \n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=3"));
                            }
                        }
                        return list;
                    case "p1110":
                        // Slides 2 to 5 are checked in turn. Loop index i = 0 is slide 2, which is
                        // why every message and tag uses i + 2.
                        Dictionary<int, TORSALIONode> slideC2 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> slideC3 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> slideC4 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> slideC5 = getSlideNode(rootNode, 4);
                        TORSALIONode node20 = slideC2[0];
                        TORSALIONode node21 = slideC3[0];
                        TORSALIONode node22 = slideC4[0];
                        TORSALIONode node23 = slideC5[0];
                        TORSALIONode[] rootNodes = new[] { node20, node21, node22, node23 };

                        string slideTmp = "";
                        string slideTmp1 = "";
                        int j = 0;
                        for (int i = 0; i < rootNodes.Length; i++)
                        {
                            TORSALIONode tmpNode = rootNodes[i];
                            // A slide passes the first gate only when it has both a main-sequence
                            // timing node and a body text shape.
                            TORSALIONode ctn2Node = TORSALIONodeHelper.SearchNodeByAttrVal(tmpNode, "p:cTn", "nodeType", "mainSeq");
                            TORSALIONode valNode = TORSALIONodeHelper.SearchNodeByAttrVal(tmpNode, "p:ph", "type", "body");
                            // Without a body placeholder, a shape whose p:cNvPr name holds one of
                            // three naming fragments is used instead. The loop does not stop at a
                            // match, so the last such shape in search order wins.
                            if (valNode == null)
                            {
                                List<TORSALIONode> elapps = TORSALIONodeHelper.SearchNodesByName(tmpNode, "p:cNvPr");
                                for (int idj = 0; idj < elapps.Count; idj++)
                                {
                                    if (elapps[idj].attributes.Find(elapps[idj].ByAttrName("name")).value.Contains("文字版面配置") || elapps[idj].attributes.Find(elapps[idj].ByAttrName("name")).value.Contains("內容版面配置") || elapps[idj].attributes.Find(elapps[idj].ByAttrName("name")).value.Contains("副標題"))
                                    {
                                        valNode = elapps[idj];
                                    }
                                }
                            }
                            if (ctn2Node != null && valNode != null)
                            {
                                TORSALIONode valtmp = null;
                                // A p:ph sits two levels below p:nvSpPr (p:ph, then p:nvPr, then
                                // p:nvSpPr), while a p:cNvPr sits one level below it. Either way
                                // valtmp becomes the non-visual properties node whose p:cNvPr id
                                // names the shape.
                                if (valNode.name == "p:ph")
                                {
                                    valtmp = valNode.ParentNode.ParentNode;
                                }
                                else
                                {
                                    valtmp = valNode.ParentNode;
                                }
                                TORSALIOAttribute val = TORSALIONodeHelper.SearchAttrByAttrName(valtmp, "p:cNvPr", "id");
                                // The spTgt lookup links the text shape to its animation. If none
                                // is found, the slide gets the full "add the animation" message.
                                TORSALIONode sNode = TORSALIONodeHelper.SearchNodeByAttrVal(tmpNode, "p:spTgt", "spid", val.value);
                                if (sNode != null)
                                {

                                    slideTmp = "";
                                    TORSALIONode parNode = TORSALIONodeHelper.SearchParentNodeByName(sNode, "p:par");

                                    // presetID must be "32" and presetClass "emph" inside the same
                                    // p:par. The p:cond delay must be "800"; each missing value
                                    // adds a fragment to this slide's suffix.
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cTn", "presetID", "32") == null)
                                        slideTmp += "「翹翹板」";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cTn", "presetClass", "emph") == null)
                                        slideTmp += "強調";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cond", "delay", "800") == null)
                                        slideTmp += "，期間為1秒";

                                    // The paragraph build setting is a p:bldP with build="p". It
                                    // is searched across the slide's whole p:timing tree, not only
                                    // inside the matched p:par.
                                    TORSALIONode timing = TORSALIONodeHelper.SearchNodeByName(tmpNode, "p:timing");
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(timing, "p:bldP", "build", "p") == null)
                                        slideTmp += "，效果選項為「依段落」顯示";

                                    // j counts slides whose text shape had an animation target,
                                    // whether or not that animation's properties were correct.
                                    j++;
                                    if (slideTmp != "")
                                    {
                                        // Each failed slide is stored as "message#Slides=N*". '*'
                                        // separates entries and '#' separates a message from its
                                        // slide tag, so neither character may appear in the
                                        // message text.
                                        slideTmp += "#Slides=" + (i + 2).ToString() + "*";
                                        returnSlides = "Slides=" + (i + 2).ToString();
                                        slideTmp1 += "未將投影片第" + (i + 2).ToString() + "張的項目文字設定正確動畫效果" + slideTmp;
                                    }
                                }
                                else
                                {
                                    returnSlides = "Slides=" + (i + 2).ToString();
                                    slideTmp1 += "未將投影片第" + (i + 2).ToString() + "張的項目文字新增「蹺蹺板」強調動畫效果，期間為1秒，效果選項設定「依段落」顯示#Slides=" + (i + 2).ToString() + "*";
                                }
                            }
                            else
                            {
                                returnSlides = "Slides=" + (i + 2).ToString();
                                slideTmp1 += "未將投影片第" + (i + 2).ToString() + "張的項目文字新增「蹺蹺板」強調動畫效果，期間為1秒，效果選項設定「依段落」顯示#Slides=" + (i + 2).ToString() + "*";
                            }
                        }

                        // Splitting on '*' leaves an empty last element, hence the loop to Length
                        // - 1. For example, if only slide 3 misses the emphasis class, slideTmp1
                        // ends in "強調#Slides=3*". The split gives two elements, and one entry
                        // tagged "Slides=3" is added.
                        if (slideTmp1 != "")
                        {
                            string[] listTmp = slideTmp1.ToString().Split('*');
                            // When all four slides failed because no animation target was found (j
                            // == 0), the split gives five elements. One combined message tagged
                            // slide 2 then replaces the four separate ones. Any other mix lists
                            // each failed slide.
                            if (listTmp.Length < 5 || j != 0)
                            {
                                for (int i = 0; i < listTmp.Length - 1; i++)
                                {
                                    list.Add(new ResultInfo(listTmp[i].ToString().Split('#').GetValue(0).ToString(), defaultFlag, listTmp[i].ToString().Split('#').GetValue(1).ToString()));
                                }
                            }
                            else
                            {
                                list.Add(new ResultInfo("未將投影片2～5張的項目文字新增「蹺蹺板」強調動畫效果，期間為1秒，效果選項設定「依段落」顯示", defaultFlag, "Slides=2"));
                            }
                        }
                        return list;
                }
                #endregion
                #region 錯誤處理
                // Cases that break instead of returning arrive here. Their single message, if any,
                // becomes one entry tagged with returnSlides, which stays empty when no slide was
                // named.
                if (!string.IsNullOrEmpty(unsatisfiedFactors))
                {
                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, returnSlides));
                }
                #endregion
            }
            catch
            {
                // The list is not cleared, so entries added before the exception stay ahead of
                // this generic entry.
                list.Add(new ResultInfo("結果錯誤*", defaultFlag, ""));
            }

            return list;
        }
        #endregion

        #region P12
        /// <summary>
        /// Same layout as P11: the case match is case-sensitive, early-returning cases build their
        /// own lists, the others go through the shared block, and any exception adds one generic
        /// entry.
        /// </summary>
        private List<ResultInfo> P12(string scriptId)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            String unsatisfiedFactors = string.Empty;
            string returnSlides = string.Empty;
            int errorCount = 0;
            int defaultFlag = -10;
            try
            {
                #region 編修投影片
                switch (scriptId)
                {
                    case "p1201":
                        Dictionary<int, TORSALIONode> rootNode0;
                        Dictionary<int, TORSALIONode> rootNode1;
                        Dictionary<int, TORSALIONode> rootNode2;
                        TORSALIONode slide0;
                        TORSALIONode slide1;
                        TORSALIONode slide2;
                        slide0 = (rootNode0 = getSlideNode(rootNode, 0))[0];
                        slide1 = (rootNode1 = getSlideNode(rootNode, 1))[0];
                        slide2 = (rootNode2 = getSlideNode(rootNode, 2))[0];
                        // SearchValuesByNodeName joins the text of every a:t run on the slide, so
                        // a phrase split across several runs still matches.
                        string slide0Node = SearchValuesByNodeName(slide0, "a:t");
                        string slide1Node = SearchValuesByNodeName(slide1, "a:t");
                        string slide2Node = SearchValuesByNodeName(slide2, "a:t");
                        // The outline import fails if there is only one slide or none, if slide 1
                        // or 2 lacks its phrase, or if slide 3 lacks its phrase. The title edit is
                        // checked separately and tagged slide 1, so both entries can be added.
                        if (!(getPresentationCount() > 1 && slide0Node.Contains("經營模式") && slide1Node.Contains("企業對消費者")) ||
                            !slide2Node.Contains("電子商務"))
                            list.Add(new ResultInfo("未使用從大綱插入投影片，以「文件」資料夾中的「電子商務經營模式.txt」內容新增簡報檔", defaultFlag, ""));
                        if (!(slide0Node.Contains("電子商務(EC)經營模式")))
                            list.Add(new ResultInfo("未將第1張標題「電子商務經營模式」修改為「電子商務(EC)經營模式」", defaultFlag, "Slides=1"));
                        break;
                    case "p1202":
                        Dictionary<int, TORSALIONode> rootNode3;
                        Dictionary<int, TORSALIONode> rootNode4;
                        rootNode3 = getSlideNode(rootNode, 1);
                        rootNode4 = getSlideNode(rootNode, 2);
                        TORSALIONode slide3 = rootNode3[0];
                        TORSALIONode slide4 = rootNode4[0];
                        string slide3Node = SearchValuesByNodeName(slide3, "a:t");
                        string slide4Node = SearchValuesByNodeName(slide4, "a:t");
                        // Exactly six slides are required after the reuse, and slides 2 and 3 must
                        // hold the reused text.
                        if (!(getPresentationCount() == 6 && (slide3 != null && slide4 != null && slide3Node.Contains("四種模式")) && slide4Node.Contains("企業對企業")))
                        {
                            returnSlides = "Slides=2";
                            unsatisfiedFactors = "未在第1張投影片之後，使用重複使用投影片的功能，自「文件」資料夾插入「電子商務.pptx」內的投影片";
                        }
                        //抓取並判斷簡報內容有顯示

                        if (TORSALIONodeHelper.getNode("ppt\\slideMasters\\_rels\\slideMaster3.xml.rels", "Relationships") != null)
                        {
                            // A third master's relationship part is read as the source formatting
                            // having been kept. This message overwrites the reuse message, so at
                            // most one entry results.
                            returnSlides = "Slides=2";
                            unsatisfiedFactors = "未設定 新增簡報檔時，不使用來源格式";
                        }
                        break;
                    case "p1203":
                        Dictionary<string, Dictionary<int, object>> layoutDicTmp = getAllSlideLayoutNode();

                        if (!(layoutDicTmp != null && layoutDicTmp.Count != 0 && layoutDicTmp.ContainsKey("title")))
                        {
                            unsatisfiedFactors = "未編輯「標題投影片」版面配置，設定「母片標題樣式」圖案高度6公分，套用「漸層填滿: 藍色，輔色5; 反射」文字藝術師樣式。設定字型為「微軟正黑體」，大小為50pt、粗體文字效果";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            Dictionary<int, object> dicTmp = layoutDicTmp["title"];
                            TORSALIONode slideMaster = (TORSALIONode)dicTmp[1];
                            // The title layout may use either a title or a ctrTitle placeholder.
                            // The title type is tried first.
                            TORSALIONode sldLayout = TORSALIONodeHelper.SearchNodeByAttrVal(slideMaster, "p:ph", "type", "title");
                            if (sldLayout == null)
                                sldLayout = TORSALIONodeHelper.SearchNodeByAttrVal(slideMaster, "p:ph", "type", "ctrTitle");

                            if (sldLayout != null)
                            {
                                sldLayout = TORSALIONodeHelper.SearchParentNodeByName(sldLayout, "p:sp");

                                TORSALIONode xfrmNode = TORSALIONodeHelper.SearchNodeByName(sldLayout, "a:xfrm");
                                // Only the height is checked, within 0.05 of 6 cm; for example, cy
                                // = 2160000 EMU gives 6.00.
                                if (Math.Abs(getXfrm(xfrmNode, 2) - 6) > 0.05)
                                {
                                    unsatisfiedFactors = "未設定「母片標題樣式」圖案高度為6公分\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                TORSALIONode txBody = TORSALIONodeHelper.SearchNodeByName(sldLayout, "p:txBody");
                                // The gradient WordArt is confirmed by these items appearing
                                // anywhere under the text body: accent5, luminance modifiers 50000
                                // and 60000, a luminance offset of 40000, and a linear angle of
                                // 5400000. Angles are in 60000ths of a degree, so that is 90
                                // degrees. A bottom-left aligned reflection is also required.
                                if (!(txBody != null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:schemeClr", "val", "accent5") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:lumMod", "val", "50000") != null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:lumMod", "val", "60000") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:lumOff", "val", "40000") != null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:lin", "ang", "5400000") != null &&
                                    TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:reflection", "algn", "bl") != null))
                                {
                                    unsatisfiedFactors = "未套用「漸層填滿: 藍色，輔色5; 反射」文字藝術師樣式\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:latin", "typeface", "微軟正黑體") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:ea", "typeface", "微軟正黑體") == null)
                                {
                                    unsatisfiedFactors = "未設定字型為「微軟正黑體」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // 5000 hundredths of a point is 50pt.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:defRPr", "sz", "5000") == null)
                                {
                                    unsatisfiedFactors = "未設定字體大小為50pt\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // Bold is recognised only by b="1" on an a:defRPr under the title
                                // text body.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:defRPr", "b", "1") == null)
                                {
                                    unsatisfiedFactors = "未設定粗體文字效果\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }
                            }
                            else
                            {
                                unsatisfiedFactors = "未編輯「標題投影片」版面配置，設定「母片標題樣式」圖案高度6公分，套用「漸層填滿: 藍色，輔色5; 反射」文字藝術師樣式。設定字型為「微軟正黑體」，大小為50pt、粗體文字效果";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }

                        return list;
                    case "p1204":
                        Dictionary<string, Dictionary<int, object>> layoutDic = getAllSlideLayoutNode();

                        if (!(layoutDic != null && layoutDic.Count != 0 && layoutDic.ContainsKey("obj")))
                        {
                            unsatisfiedFactors = "未 編輯「標題及物件」版面配置，設定「母片標題樣式」字型為「微軟正黑體」、大小為44pt、色彩為「藍色」、套用陰影樣式；設定第一層母片文字樣式的字型為「標楷體」、大小為28pt、色彩為「深藍」，段落行距為固定行高50pt";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            Dictionary<int, object> dic = layoutDic["obj"];
                            TORSALIONode slideMaster = (TORSALIONode)dic[1];
                            TORSALIONode sldLayout = TORSALIONodeHelper.SearchNodeByAttrVal(slideMaster, "p:ph", "type", "title");
                            if (sldLayout == null)
                                sldLayout = TORSALIONodeHelper.SearchNodeByAttrVal(slideMaster, "p:ph", "type", "ctrTitle");
                            // The climb runs whether or not a placeholder was found. The null test
                            // after it decides between the detailed checks and the combined
                            // message.
                            sldLayout = TORSALIONodeHelper.SearchParentNodeByName(sldLayout, "p:sp");
                            if (sldLayout != null)
                            {
                                TORSALIONode txBody = TORSALIONodeHelper.SearchNodeByName(sldLayout, "p:txBody");
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:latin", "typeface", "微軟正黑體") == null && TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:ea", "typeface", "微軟正黑體") == null)
                                {
                                    unsatisfiedFactors = "未設定「母片標題樣式」字型為「微軟正黑體」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:defRPr", "sz", "4400") == null)
                                {
                                    unsatisfiedFactors = "未設定「母片標題樣式」字體大小為44pt\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // The first a:solidFill under the title text body must hold the
                                // exact hex colour for the blue check to pass.
                                TORSALIONode solidFillNode = TORSALIONodeHelper.SearchNodeByName(txBody, "a:solidFill");
                                if (!(solidFillNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(solidFillNode, "a:srgbClr", "val", "0070C0") != null))
                                {
                                    unsatisfiedFactors = "未設定「母片標題樣式」字體色彩為「藍色」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // Any a:outerShdw under the title text body counts as the shadow
                                // style; its parameters are not examined.
                                if (TORSALIONodeHelper.SearchNodeByName(txBody, "a:outerShdw") == null)
                                {
                                    unsatisfiedFactors = "未設定「母片標題樣式」套用陰影樣式\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }
                            }
                            else
                            {
                                unsatisfiedFactors = "未編輯「標題及物件」版面配置，設定「母片標題樣式」字型為「微軟正黑體」、大小為44pt、色彩為「藍色」、套用陰影樣式";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }

                            // The body style is found as the first a:pPr anywhere in the layout,
                            // then the shape that holds it. That shape's first-level properties
                            // carry the font, size and colour.
                            TORSALIONode sldLayout2 = TORSALIONodeHelper.SearchNodeByName(slideMaster, "a:pPr");
                            if (sldLayout2 != null)
                            {
                                sldLayout2 = TORSALIONodeHelper.SearchParentNodeByName(sldLayout2, "p:sp");
                                TORSALIONode txBody = TORSALIONodeHelper.SearchNodeByName(sldLayout2, "p:txBody");
                                TORSALIONode lvl1pPrNode = TORSALIONodeHelper.SearchNodeByName(txBody, "a:lvl1pPr");
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(lvl1pPrNode, "a:latin", "typeface", "標楷體") == null && TORSALIONodeHelper.SearchNodeByAttrVal(lvl1pPrNode, "a:ea", "typeface", "標楷體") == null)
                                {
                                    unsatisfiedFactors = "未設定「第一層母片文字樣式」字型為「標楷體」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(lvl1pPrNode, "a:defRPr", "sz", "2800") == null)
                                {
                                    unsatisfiedFactors = "未設定「第一層母片文字樣式」字體大小為28pt\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                TORSALIONode solidFillNode = TORSALIONodeHelper.SearchNodeByName(lvl1pPrNode, "a:solidFill");
                                if (!(solidFillNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(solidFillNode, "a:srgbClr", "val", "002060") != null))
                                {
                                    unsatisfiedFactors = "未設定「第一層母片文字樣式」字體色彩為「深藍」\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }

                                // spcPts is in hundredths of a point, so 5000 is a fixed 50pt. It
                                // is searched over the whole text body, not only level one.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(txBody, "a:spcPts", "val", "5000") == null)
                                {
                                    unsatisfiedFactors = "未設定段落行距為固定行高50pt\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                                }
                            }
                            else
                            {
                                unsatisfiedFactors = "未編輯「標題及物件」版面配置，設定第一層母片文字樣式的字型為「標楷體」、大小為28pt、色彩為「深藍」，段落行距為固定行高50pt";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }

                        return list;
                    case "p1205":
                        Dictionary<string, Dictionary<int, object>> slideLayoutDic = getAllSlideLayoutNode();
                        // The two background messages end in newlines and are appended, so both
                        // can be joined before the errorCount test below.
                        string 背景圖片公式 = "未使用漸層填滿「輕度漸層 – 輔色1」做為「標題投影片」版面配置母片背景圖案\n";
                        if ((!(slideLayoutDic != null && slideLayoutDic.Count != 0 && slideLayoutDic.ContainsKey("title"))) || (!slideLayoutDic.ContainsKey("obj")))
                        {
                            errorCount += 1;
                            unsatisfiedFactors += 背景圖片公式;
                        }
                        else
                        {
                            Dictionary<int, object> dic = slideLayoutDic["title"];
                            TORSALIONode bgNode = TORSALIONodeHelper.SearchNodeByName((TORSALIONode)dic[1], "p:bg");
                            if (bgNode == null)
                            {
                                errorCount += 1;
                                unsatisfiedFactors += 背景圖片公式;
                            }
                            else
                            {
                                TORSALIONode gradFillNode = TORSALIONodeHelper.SearchNodeByName(bgNode, "a:gradFill");
                                // The preset gradient is recognised by four stops at positions 0,
                                // 74000, 83000 and 100000 (0%, 74%, 83% and 100%). Each stop must
                                // carry accent1 with its own lumMod and lumOff, and count reaches
                                // 4 only when all four stops match.
                                TORSALIONode gsNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:gs", "pos", "0");
                                TORSALIONode gsNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:gs", "pos", "74000");
                                TORSALIONode gsNode3 = TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:gs", "pos", "83000");
                                TORSALIONode gsNode4 = TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:gs", "pos", "100000");
                                int count = 0;
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode1, "a:schemeClr", "val", "accent1") != null)
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode1, "a:lumMod", "val", "5000") != null)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode1, "a:lumOff", "val", "95000") != null)
                                            count++;

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode2, "a:schemeClr", "val", "accent1") != null)
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode2, "a:lumMod", "val", "45000") != null)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode2, "a:lumOff", "val", "55000") != null)
                                            count++;

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode3, "a:schemeClr", "val", "accent1") != null)
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode3, "a:lumMod", "val", "45000") != null)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode3, "a:lumOff", "val", "55000") != null)
                                            count++;

                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode4, "a:schemeClr", "val", "accent1") != null)
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode4, "a:lumMod", "val", "30000") != null)
                                        if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode4, "a:lumOff", "val", "70000") != null)
                                            count++;

                                if (count != 4)
                                {
                                    errorCount += 1;
                                    unsatisfiedFactors += 背景圖片公式;
                                }
                            }
                        }

                        string 公式2 = "未以「圖片」資料夾中的「EC.jpg」圖檔做為「標題及物件」版面配置母片背景，透明度設定為80%\n";
                        Dictionary<int, object> dic2 = slideLayoutDic["obj"];
                        TORSALIOAttribute r_embed = TORSALIONodeHelper.SearchAttrByAttrName((TORSALIONode)dic2[1], "a:blip", "r:embed");
                        if (r_embed == null)
                        {
                            errorCount += 1;
                            unsatisfiedFactors += 公式2;
                        }
                        else
                        {
                            string[] splitTmp = Convert.ToString(dic2[0]).Split('/');
                            string target = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", splitTmp[1], splitTmp[2]), r_embed.value);
                            // Besides the digest, the layout must contain alphaModFix amt 20000.
                            // That is 20% opacity in thousandths of a percent, which is the 80%
                            // transparency the message asks for.
                            if (!(!string.IsNullOrEmpty(target) && target.EndsWith(".jpg") && CheckFileEqual("7ed8a2cbaac122833e8cba6db8258090", "", target) && TORSALIONodeHelper.SearchNodeByAttrVal((TORSALIONode)dic2[1], "a:alphaModFix", "amt", "20000") != null))
                            {
                                errorCount += 1;
                                unsatisfiedFactors += 公式2;
                            }
                        }


                        // Two failures replace the joined messages with one combined sentence that
                        // has no trailing newline.
                        if (errorCount == 2)
                        {
                            unsatisfiedFactors = "未使用漸層填滿「輕度漸層 – 輔色1」做為「標題投影片」版面配置母片背景圖案；並以「圖片」資料夾中的「EC.jpg」圖檔做為「標題及物件」版面配置母片背景，透明度設定為80%";
                        }
                        break;
                    case "p1206":
                        //抓取所有投影片母片
                        Dictionary<string, Dictionary<int, object>> slideLayoutDic3 = getAllSlideLayoutNode();
                        if (!(slideLayoutDic3 != null && slideLayoutDic3.Count != 0 && slideLayoutDic3.ContainsKey("obj")))
                        {
                            unsatisfiedFactors = "未在「標題及物件」版面配置母片插入「圖片」資料夾中的「shopping cart.png」圖檔，圖片套用「置中陰影矩形」圖片樣式，並設定圖片水平翻轉，對齊投影片右下角";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            return list;
                        }
                        Dictionary<int, object> dic3 = slideLayoutDic3["obj"];
                        TORSALIONode slideMaster3 = (TORSALIONode)dic3[1];
                        TORSALIONode masterPicNode = TORSALIONodeHelper.SearchNodeByName(slideMaster3, "p:pic");
                        if (masterPicNode == null)
                        {
                            unsatisfiedFactors = "未在「標題及物件」版面配置母片插入「圖片」資料夾中的「shopping cart.png」圖檔，圖片套用「置中陰影矩形」圖片樣式，並設定圖片水平翻轉，對齊投影片右下角";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            return list;
                        }
                        TORSALIOAttribute r_embedTmp = TORSALIONodeHelper.SearchAttrByAttrName(masterPicNode, "a:blip", "r:embed");
                        if (r_embedTmp == null)
                        {
                            unsatisfiedFactors = "未在「標題及物件」版面配置母片，插入「圖片」資料夾中的「shopping cart.png」圖檔\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            string[] splitTmp = Convert.ToString(dic3[0]).Split('/');
                            string target = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt/{0}/_rels/{1}.rels", splitTmp[1], splitTmp[2]), r_embedTmp.value);
                            if (!(!string.IsNullOrEmpty(target) && target.EndsWith(".png") && CheckFileEqual("4da34a5d3e15f64415d40da2677bce68", "", target)))
                            {
                                unsatisfiedFactors = "未插入正確「圖片」資料夾中的「shopping cart.png」圖檔\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }

                        // The picture style is recognised by rectangular geometry plus an outer
                        // shadow aligned top-left, with colour 000000 at alpha 70000 (70%).
                        if (!(TORSALIONodeHelper.SearchNodeByAttrVal(masterPicNode, "a:prstGeom", "prst", "rect") != null && TORSALIONodeHelper.SearchNodeByAttrVal(masterPicNode, "a:outerShdw", "algn", "tl") != null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(masterPicNode, "a:srgbClr", "val", "000000") != null && TORSALIONodeHelper.SearchNodeByAttrVal(masterPicNode, "a:alpha", "val", "70000") != null))
                        {
                            unsatisfiedFactors = "未將圖片套用「置中陰影矩形」圖片樣式\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }

                        // Horizontal flip is read from flipH="1" on the first a:xfrm under the
                        // picture.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(masterPicNode, "a:xfrm", "flipH", "1") == null)
                        {
                            unsatisfiedFactors = "未將圖片水平翻轉\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }

                        TORSALIONode masterXfrmNode = TORSALIONodeHelper.SearchNodeByName(masterPicNode, "a:xfrm");
                        // Right-bottom alignment is judged by offset only: x within 0.2 of 21.3 cm
                        // and y within 0.2 of 13.54 cm.
                        if (Math.Abs(getXfrm(masterXfrmNode, 3) - 21.3) > 0.2 || Math.Abs(getXfrm(masterXfrmNode, 4) - 13.54) > 0.2)
                        {
                            unsatisfiedFactors = "未將 圖片對齊投影片右下角\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        return list;
                    case "p1207":
                        // Six slides are read here, and key 2 of each dictionary is the layout
                        // whose type must be "title" for slide 1 and "obj" for slides 2 to 6.
                        Dictionary<int, TORSALIONode> rootNode5 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> rootNode6 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> rootNode7 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> rootNode8 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> rootNode9 = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> rootNode10 = getSlideNode(rootNode, 5);
                        TORSALIONode slide50 = rootNode5[2];
                        TORSALIONode slide61 = rootNode6[2];
                        TORSALIONode slide72 = rootNode7[2];
                        TORSALIONode slide83 = rootNode8[2];
                        TORSALIONode slide94 = rootNode9[2];
                        TORSALIONode slide105 = rootNode10[2];
                        if (!(slide50 != null && slide61 != null && slide72 != null && slide83 != null && slide94 != null && slide105 != null
                            && slide50.attributes.Find(slide50.ByAttrName("type")).value.Equals("title")
                            && slide61.attributes.Find(slide61.ByAttrName("type")).value.Equals("obj")
                            && slide72.attributes.Find(slide72.ByAttrName("type")).value.Equals("obj")
                            && slide83.attributes.Find(slide83.ByAttrName("type")).value.Equals("obj")
                            && slide94.attributes.Find(slide94.ByAttrName("type")).value.Equals("obj")
                            && slide105.attributes.Find(slide105.ByAttrName("type")).value.Equals("obj")))
                        {
                            unsatisfiedFactors = "未將第1張投影片套用「標題投影片」版面配置；其餘投影片皆套用「標題及物件」版面配置";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        TORSALIONode slide50Node = rootNode5[0];
                        TORSALIONode slide71Node = rootNode7[0];
                        // The dt placeholder must be absent on slide 1 and present on slide 3. Of
                        // the later slides, only slide 3 is examined.
                        TORSALIONode slideTmp302Node = TORSALIONodeHelper.SearchNodeByAttrVal(slide50Node, "p:ph", "type", "dt");
                        TORSALIONode slideTmp7102Node = TORSALIONodeHelper.SearchNodeByAttrVal(slide71Node, "p:ph", "type", "dt");
                        if (!(slideTmp302Node == null && slideTmp7102Node != null))
                        {
                            unsatisfiedFactors = "未將除標題投影片外，每張投影片加上自動更新的日期";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        else
                        {
                            TORSALIONode slideModifyFild = TORSALIONodeHelper.SearchParentNodeByName(slideTmp7102Node, "p:sp");
                            // The date shape must hold an a:fld of type "datetime1"; another field
                            // type, or fixed text, fails.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(slideModifyFild, "a:fld", "type", "datetime1") == null)
                            {
                                unsatisfiedFactors = "未將除標題投影片外，每張投影片加上自動更新的日期";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }

                        }
                        return list;
                    case "p1208":
                        Dictionary<int, TORSALIONode> slideE2 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> slideE3 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> slideE4 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> slideE5 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> slideE6 = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> slideE7 = getSlideNode(rootNode, 5);

                        TORSALIONode node00 = slideE2[0];
                        TORSALIONode node10 = slideE3[0];
                        TORSALIONode node20 = slideE4[0];
                        TORSALIONode node30 = slideE5[0];
                        TORSALIONode node40 = slideE6[0];
                        TORSALIONode node50 = slideE7[0];

                        List<TORSALIONode> slideTmpList = new List<TORSALIONode>();
                        slideTmpList.Add(node00);
                        slideTmpList.Add(node10);
                        slideTmpList.Add(node20);
                        slideTmpList.Add(node30);
                        slideTmpList.Add(node40);
                        slideTmpList.Add(node50);

                        string errorSlide = "";
                        // Slides 3 to 6 are examined (list positions 2 to 5). Failed slides are
                        // reported one-based as i + 1.
                        for (int i = 2; i < slideTmpList.Count; i++)
                        {
                            TORSALIONode node = slideTmpList[i];
                            bool findCount = false;
                            bool hasBullet = false;
                            if (node != null)
                            {
                                List<TORSALIONode> atNode = TORSALIONodeHelper.SearchNodesByName(node, "a:p");
                                foreach (TORSALIONode tmpNode in atNode)
                                {
                                    string fullText = SearchValuesByNodeName(tmpNode, "a:t");
                                    // Only paragraphs whose joined text is longer than 15
                                    // characters count as text-box paragraphs. At least one must
                                    // exist on the slide, and every one of them must carry
                                    // a:buNone. Shorter paragraphs are ignored either way.
                                    if (fullText.Length > 15)
                                    {
                                        findCount = true;
                                        if (TORSALIONodeHelper.SearchNodeByName(tmpNode, "a:buNone") == null)
                                            hasBullet = true;
                                    }
                                }
                            }
                            // A missing slide also fails. Failed numbers are joined with commas;
                            // for example, slides 4 and 6 give "4,6", and that string goes into
                            // the single message.
                            if (node == null || findCount == false || hasBullet == true)
                                errorSlide += errorSlide.Length == 0 ? (i + 1).ToString() : "," + (i + 1).ToString();
                        }

                        if (!string.IsNullOrWhiteSpace(errorSlide))
                        {
                            unsatisfiedFactors = "未將第" + errorSlide + "張投影片中文字框物件的文字取消設定項目符號";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        return list;
                    case "p1209":
                        Dictionary<int, TORSALIONode> rootNode15 = getSlideNode(rootNode, 1);
                        TORSALIONode node3Pic = rootNode15[0];
                        TORSALIONode pictureNode = TORSALIONodeHelper.SearchNodeByName(node3Pic, "p:pic");
                        if (pictureNode == null)
                        {
                            unsatisfiedFactors = "未將第2張投影片插入「圖片」資料夾中的「pic.png」圖檔，等比調整寬度為6公分，位置距左上角水平18公分、垂直1公分，套用「圖案」進入動畫效果，方向向內、圖案為菱形，「接續前動畫」，期間2秒";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=2"));
                        }
                        else
                        {
                            TORSALIOAttribute embedAttrElment = TORSALIONodeHelper.SearchAttrByAttrName(pictureNode, "a:blip", "r:embed");
                            if (embedAttrElment != null)
                            {
                                string target = TORSALIONodeHelper.getRelationshipTargetByNode(rootNode15[1], embedAttrElment.value);
                                if (!(!string.IsNullOrEmpty(target) && target.EndsWith(".png") && CheckFileEqual("5653da0c5a1879ad9d06e6d83e806091", "", target)))
                                {
                                    unsatisfiedFactors = "未將第2張投影片插入「圖片」資料夾中的「pic.png」圖檔\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=2"));
                                }
                            }

                            TORSALIONode xfrmNode = TORSALIONodeHelper.SearchNodeByName(pictureNode, "a:xfrm");
                            // Width must be within 0.05 of 6 cm and height within 0.2 of 3.85 cm;
                            // for example, cy = 1386000 EMU gives 3.85.
                            if (Math.Abs(getXfrm(xfrmNode, 1) - 6) > 0.05 || Math.Abs(getXfrm(xfrmNode, 2) - 3.85) > 0.2)
                            {
                                unsatisfiedFactors = "未將圖片等比調整寬度為6公分\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=2"));
                            }

                            // Position is compared exactly after rounding: x = 6480000 EMU gives
                            // 18.00 and y = 360000 EMU gives 1.00.
                            if (getXfrm(xfrmNode, 3) != 18 || getXfrm(xfrmNode, 4) != 1)
                            {
                                unsatisfiedFactors = "未將圖片位置距左上角水平18公分、垂直1公分\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=2"));
                            }

                            TORSALIONode picNode = TORSALIONodeHelper.SearchNodeByName(node3Pic, "p:pic");
                            TORSALIOAttribute idAttrElement = TORSALIONodeHelper.SearchAttrByAttrName(picNode, "p:cNvPr", "id");
                            string idAttrValue = idAttrElement.value;

                            TORSALIONode pTmpNode = TORSALIONodeHelper.SearchNodeByAttrVal(node3Pic, "p:spTgt", "spid", idAttrValue);
                            if (pTmpNode != null)
                            {
                                TORSALIONode parParNode = TORSALIONodeHelper.SearchParentNodeByName(pTmpNode, "p:par");
                                string unsatisfiedFactorsTmp = "";
                                // presetID "8" and presetSubtype "16" are required together with
                                // the entrance class, an after-previous start and a 2000 ms
                                // duration. Each missing value adds its fragment to the suffix.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "presetID", "8") == null)
                                {
                                    unsatisfiedFactorsTmp += "「圖案」菱形";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "presetClass", "entr") == null)
                                {
                                    unsatisfiedFactorsTmp += "進入";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "presetSubtype", "16") == null)
                                {
                                    unsatisfiedFactorsTmp += "，效果選項「方向向內」";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "nodeType", "afterEffect") == null)
                                {
                                    unsatisfiedFactorsTmp += "，接續前動畫";
                                }
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parParNode, "p:cTn", "dur", "2000") == null)
                                {
                                    unsatisfiedFactorsTmp += "，期間2秒";
                                }
                                if (unsatisfiedFactorsTmp != "")
                                    list.Add(new ResultInfo("未將圖片設定正確動畫效果" + unsatisfiedFactorsTmp + "\n", defaultFlag, "Slides=2"));
                            }
                            else
                            {
                                unsatisfiedFactors = "未將圖片套用「圖案」進入動畫效果，方向向內、圖案為菱形，「接續前動畫」，期間2秒\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=2"));
                            }

                        }
                        return list;
                    case "p1210":
                        Dictionary<int, TORSALIONode> slideF2 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> slideF3 = getSlideNode(rootNode, 2);
                        Dictionary<int, TORSALIONode> slideF4 = getSlideNode(rootNode, 3);
                        Dictionary<int, TORSALIONode> slideF5 = getSlideNode(rootNode, 4);
                        Dictionary<int, TORSALIONode> slideF6 = getSlideNode(rootNode, 5);
                        TORSALIONode node11 = slideF2[0];
                        TORSALIONode node12 = slideF3[0];
                        TORSALIONode node13 = slideF4[0];
                        TORSALIONode node14 = slideF5[0];
                        TORSALIONode node15 = slideF6[0];
                        TORSALIONode[] rootNodes2 = new[] { node11, node12, node13, node14, node15 };

                        string slideTmp = "";
                        string slideTmp1 = "";
                        int j = 0;
                        // Slides 2 to 6 are checked; index i maps to slide i + 2 as in p1110.
                        for (int i = 0; i < rootNodes2.Length; i++)
                        {
                            TORSALIONode tmpNode = rootNodes2[i];
                            TORSALIONode ctn2Node = TORSALIONodeHelper.SearchNodeByAttrVal(tmpNode, "p:cTn", "nodeType", "mainSeq");
                            TORSALIONode valNode = TORSALIONodeHelper.SearchNodeByAttrVal(tmpNode, "p:ph", "type", "body");
                            if (valNode == null)
                            {
                                List<TORSALIONode> elapps = TORSALIONodeHelper.SearchNodesByName(tmpNode, "p:cNvPr");
                                for (int idj = 0; idj < elapps.Count; idj++)
                                {
                                    if (elapps[idj].attributes.Find(elapps[idj].ByAttrName("name")).value.Contains("文字版面配置") || elapps[idj].attributes.Find(elapps[idj].ByAttrName("name")).value.Contains("內容版面配置"))
                                    {
                                        valNode = elapps[idj];
                                    }
                                }
                            }
                            if (ctn2Node != null && valNode != null)
                            {
                                TORSALIONode valtmp = null;
                                if (valNode.name == "p:ph")
                                {
                                    valtmp = valNode.ParentNode.ParentNode;
                                }
                                else
                                {
                                    valtmp = valNode.ParentNode;
                                }
                                TORSALIOAttribute val = TORSALIONodeHelper.SearchAttrByAttrName(valtmp, "p:cNvPr", "id");
                                TORSALIONode sNode = TORSALIONodeHelper.SearchNodeByAttrVal(tmpNode, "p:spTgt", "spid", val.value);
                                if (sNode != null)
                                {

                                    slideTmp = "";
                                    TORSALIONode parNode = TORSALIONodeHelper.SearchParentNodeByName(sNode, "p:par");
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cTn", "presetID", "2") == null)
                                        slideTmp += "「飛入」";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cTn", "presetClass", "entr") == null)
                                        slideTmp += "進入";

                                    // The direction is read from presetSubtype "2" on a p:cTn
                                    // inside the matched p:par.
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cTn", "presetSubtype", "2") == null)
                                    {
                                        slideTmp += "，方向自右";
                                    }

                                    // Here the start must be on click (clickEffect) and dur must
                                    // be "3000", that is 3 seconds.
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cTn", "nodeType", "clickEffect") == null)
                                        slideTmp += "，按一下開始";
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "p:cTn", "dur", "3000") == null)
                                        slideTmp += "，期間為3秒";

                                    j++;
                                    if (slideTmp != "")
                                    {
                                        slideTmp += "#Slides=" + (i + 2).ToString() + "*";
                                        returnSlides = "Slides=" + (i + 2).ToString();
                                        slideTmp1 += "未將投影片第" + (i + 2).ToString() + "張的項目文字設定正確動畫效果" + slideTmp;
                                    }
                                }
                                else
                                {
                                    returnSlides = "Slides=" + (i + 2).ToString();
                                    slideTmp1 += "未將投影片第" + (i + 2).ToString() + "張的項目文字新增「飛入」進入動畫效果、方向自右，按一下開始，期間為3秒#Slides=" + (i + 2).ToString() + "*";
                                }
                            }
                            else
                            {
                                returnSlides = "Slides=" + (i + 2).ToString();
                                slideTmp1 += "未將投影片第" + (i + 2).ToString() + "張的項目文字新增「飛入」進入動畫效果、方向自右，按一下開始，期間為3秒#Slides=" + (i + 2).ToString() + "*";
                            }
                        }

                        if (slideTmp1 != "")
                        {
                            string[] listTmp = slideTmp1.ToString().Split('*');
                            // Five slides are checked here, so six split elements with j == 0 mean
                            // every slide lacked an animation target. One combined entry is then
                            // added instead of five.
                            if (listTmp.Length < 6 || j != 0)
                            {
                                for (int i = 0; i < listTmp.Length - 1; i++)
                                {
                                    list.Add(new ResultInfo(listTmp[i].ToString().Split('#').GetValue(0).ToString(), defaultFlag, listTmp[i].ToString().Split('#').GetValue(1).ToString()));
                                }
                            }
                            else
                            {
                                list.Add(new ResultInfo("未將投影片2～6張的項目文字新增「飛入」進入動畫效果、方向自右，按一下開始，期間為3秒", defaultFlag, "Slides=2"));
                            }
                        }
                        return list;
                }
                #endregion
                #region 錯誤處理
                if (!string.IsNullOrEmpty(unsatisfiedFactors))
                {
                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, returnSlides));
                }
                #endregion
            }
            catch
            {
                list.Add(new ResultInfo("結果錯誤*", defaultFlag, ""));
            }

            return list;
        }
        #endregion
        #endregion


        #region Temperature

        #region P21
        /// <summary>
        /// Unlike P11 and P12, the task id is lower-cased before the switch, so upper-case ids also
        /// match. Failures are reported through the same shared block and catch.
        /// </summary>
        private List<ResultInfo> P21(string scriptId)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            String unsatisfiedFactors = string.Empty;
            string returnSlides = string.Empty;
            int defaultFlag = -10;
            try
            {
                #region 編修投影片
                switch (scriptId.ToLower())
                {
                    case "p2101":
                        Dictionary<int, TORSALIONode> rootNode0 = getSlideNode(rootNode, 0);
                        TORSALIONode slide0 = rootNode0[0];
                        // The first p:pic on slide 1 is searched for a p:cNvPr named with the .mp3
                        // extension, then without it.
                        TORSALIONode picNode7 = TORSALIONodeHelper.SearchNodeByName(slide0, "p:pic");
                        TORSALIONode soundNode = TORSALIONodeHelper.SearchNodeByAttrVal(picNode7, "p:cNvPr", "name", "Seven_Twenty.mp3");

                        if (soundNode == null)
                            soundNode = TORSALIONodeHelper.SearchNodeByAttrVal(picNode7, "p:cNvPr", "name", "Seven_Twenty");

                        if (soundNode == null)
                        {
                            unsatisfiedFactors = "未在第1張投影片插入「文件」資料夾中的「Seven_Twenty.mp3」音效檔，設定「自動」播放、「跨投影片播放」，並勾選「放映時隱藏」，音量為「中」";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                        }
                        else
                        {
                            picNode7 = soundNode.ParentNode.ParentNode;
                            string id = soundNode.attributes.Find(soundNode.ByAttrName("id")).value;
                            TORSALIONode stNode = TORSALIONodeHelper.SearchNodeByName(slide0, "p:timing");
                            // The timing node that targets the sound's shape id is found, then six
                            // ParentNode steps climb to the node whose subtree holds the start and
                            // duration settings. If the lookup returns null, the dereference
                            // throws and the catch reports the generic error entry.
                            TORSALIONode nodeTmp = TORSALIONodeHelper.SearchNodeByAttrVal(stNode, "p:spTgt", "spid", id).ParentNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
                            // Automatic start is recognised by an afterEffect node type within the
                            // climbed subtree.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeTmp, "p:cTn", "nodeType", "afterEffect") == null)
                            {
                                unsatisfiedFactors = "音效檔未設定「自動」播放";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }
                            // A cTn with dur "1" in that subtree is what this check accepts as
                            // playing across slides.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeTmp, "p:cTn", "dur", "1") == null)
                            {
                                unsatisfiedFactors = "音效檔未設定「跨投影片播放」";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }
                            // Hiding during the show is read from showWhenStopped="0" on a
                            // p:cMediaNode anywhere in the timing tree.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(stNode, "p:cMediaNode", "showWhenStopped", "0") == null)
                            {
                                unsatisfiedFactors = "音效檔未勾選「放映時隱藏」項目";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }
                            // The volume passes only when the media node carries neither a mute
                            // nor a vol attribute.
                            if (TORSALIONodeHelper.SearchAttrByAttrName(stNode, "p:cMediaNode", "mute") != null || TORSALIONodeHelper.SearchAttrByAttrName(stNode, "p:cMediaNode", "vol") != null)
                            {
                                unsatisfiedFactors = "未設定視訊音量為「中」";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }

                        }
                        return list;
                    case "p2102":
                        Dictionary<int, TORSALIONode> rootNode1 = getSlideNode(rootNode, 0);
                        TORSALIONode slideC21 = rootNode1[0];
                        bool result = false;
                        // The title is found through slide 1's ctrTitle placeholder. Without one,
                        // result stays false and the single message is added.
                        TORSALIONode ctrTitleNode = TORSALIONodeHelper.SearchNodeByAttrVal(slideC21, "p:ph", "type", "ctrTitle");
                        if (ctrTitleNode != null)
                        {
                            ctrTitleNode = TORSALIONodeHelper.SearchParentNodeByName(ctrTitleNode, "p:sp");
                            TORSALIONode gradFillNode = TORSALIONodeHelper.SearchNodeByName(ctrTitleNode, "a:gradFill");
                            // The gradient is recognised by stops at positions 0, 4000 and 87000
                            // carrying accent4, the last two with their lumMod and lumOff values,
                            // plus a linear angle of 5400000 (90 degrees). All four checks must
                            // pass for count to reach 4.
                            TORSALIONode gsNode1 = TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:gs", "pos", "0");
                            TORSALIONode gsNode2 = TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:gs", "pos", "4000");
                            TORSALIONode gsNode3 = TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:gs", "pos", "87000");

                            int count = 0;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode1, "a:schemeClr", "val", "accent4") != null)
                                count++;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode2, "a:schemeClr", "val", "accent4") != null)
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode2, "a:lumMod", "val", "60000") != null)
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode2, "a:lumOff", "val", "40000") != null)
                                        count++;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode3, "a:schemeClr", "val", "accent4") != null)
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode3, "a:lumMod", "val", "20000") != null)
                                    if (TORSALIONodeHelper.SearchNodeByAttrVal(gsNode3, "a:lumOff", "val", "80000") != null)
                                        count++;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(gradFillNode, "a:lin", "ang", "5400000") != null)
                                count++;

                            if (count == 4)
                                result = true;
                        }

                        if (!result)
                        {
                            unsatisfiedFactors = "未變更第1張投影片的標題文字，套用「漸層填滿: 金色，輔色4; 外框: 金色，輔色4」文字藝術師樣式";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                        }

                        return list;
                    case "p2103":
                        Dictionary<int, TORSALIONode> rootNode2 = getSlideNode(rootNode, 2);
                        TORSALIONode slide3 = rootNode2[0];
                        bool result1 = false;
                        bool result2 = false;
                        // The SmartArt frame's dgm:relIds names the relationship ids of the
                        // colour, quick-style, layout and data parts. The cs, qs and dm attributes
                        // must exist before their values are read.
                        TORSALIONode relIds = TORSALIONodeHelper.SearchNodeByName(slide3, "dgm:relIds");
                        if (relIds != null && relIds.attributes.Find(relIds.ByAttrName("r:cs")) != null
                            && relIds.attributes.Find(relIds.ByAttrName("r:qs")) != null && relIds.attributes.Find(relIds.ByAttrName("r:dm")) != null)
                        {
                            string cs = relIds.attributes.Find(relIds.ByAttrName("r:cs")).value;
                            string qs = relIds.attributes.Find(relIds.ByAttrName("r:qs")).value;
                            string lo = relIds.attributes.Find(relIds.ByAttrName("r:lo")).value;
                            string dm = relIds.attributes.Find(relIds.ByAttrName("r:dm")).value;
                            // getDiagram resolves each id through the slide's relationship part
                            // (key 1) and parses the target diagram part from the extraction
                            // folder. "drawing" is a special id that picks the relationship whose
                            // Target contains "drawing".
                            TORSALIONode csNode = getDiagram(rootNode2[1], cs);
                            TORSALIONode qsNode = getDiagram(rootNode2[1], qs);
                            TORSALIONode loNode = getDiagram(rootNode2[1], lo);
                            TORSALIONode dmNode = getDiagram(rootNode2[1], dm);
                            TORSALIONode drawingNode = getDiagram(rootNode2[1], "drawing");
                            // The layout passes when the drawing part has both blockArc and
                            // ellipse shapes, and both the layout definition's uniqueId and the
                            // data model's loTypeId contain "radial6".
                            if (drawingNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(drawingNode, "a:prstGeom", "prst", "blockArc") != null
                                && TORSALIONodeHelper.SearchNodeByAttrVal(drawingNode, "a:prstGeom", "prst", "ellipse") != null && TORSALIONodeHelper.SearchAttrByAttrName(loNode, "dgm:layoutDef", "uniqueId") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(loNode, "dgm:layoutDef", "uniqueId").value.Contains("radial6") && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "loTypeId") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "loTypeId").value.Contains("radial6"))
                                result1 = true;
                            // The colour passes when the colour part has a dgm:cat with pri
                            // "10100" and the data model's csCatId equals "colorful".
                            if (csNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(csNode, "dgm:cat", "pri", "10100") != null && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "csCatId") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "csCatId").value == "colorful")
                                result2 = true;
                        }

                        // Both parts failing gives one combined message. Otherwise only the part
                        // that failed is reported.
                        if (!result1 && !result2)
                            list.Add(new ResultInfo("未將第3張投影片中的Smart物件轉換為「星形循環圖」樣式，並設定Smart物件的色彩為「彩色 - 輔色」", defaultFlag, "Slides=3"));
                        else if (!result1)
                            list.Add(new ResultInfo("未將物件轉換為「星形循環圖」樣式", defaultFlag, "Slides=3"));
                        else if (!result2)
                            list.Add(new ResultInfo("未設定Smart物件的色彩為「彩色 - 輔色」", defaultFlag, "Slides=3"));
                        return list;
                    case "p2104":
                        Dictionary<int, TORSALIONode> rootNode3 = getSlideNode(rootNode, 3);
                        TORSALIONode slide4 = rootNode3[0];
                        bool result1_1 = false;
                        bool result2_1 = false;
                        TORSALIONode picNode = TORSALIONodeHelper.SearchNodeByName(slide4, "p:pic");
                        // The artistic effect is recognised by an a14:artisticPaintBrush element
                        // under the first picture on slide 4.
                        if (TORSALIONodeHelper.SearchNodeByName(picNode, "a14:artisticPaintBrush") != null)
                            result1_1 = true;

                        // The picture style needs ellipse geometry, no line fill, and an outer
                        // shadow with these exact rotation, alignment, blur, colour and alpha
                        // values.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a:prstGeom", "prst", "ellipse") != null && TORSALIONodeHelper.SearchNodeByName(picNode, "a:noFill") != null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a:outerShdw", "rotWithShape", "0") != null && TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a:outerShdw", "algn", "tl") != null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a:outerShdw", "blurRad", "190500") != null && TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a:srgbClr", "val", "000000") != null
                            && TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a:alpha", "val", "70000") != null)
                            result2_1 = true;

                        if (!result1_1 && !result2_1)
                            list.Add(new ResultInfo("未將第4張投影片中的圖片套用「繪圖筆刷」美術效果及「置中陰影矩形」圖片樣式", defaultFlag, "Slides=4"));
                        else if (!result1_1)
                            list.Add(new ResultInfo("未將圖片套用「繪圖筆刷」美術效果", defaultFlag, "Slides=4"));
                        else if (!result2_1)
                            list.Add(new ResultInfo("未將圖片套用「置中陰影矩形」圖片樣式", defaultFlag, "Slides=4"));
                        return list;
                    case "p2105":
                        Dictionary<int, TORSALIONode> rootNode4 = getSlideNode(rootNode, 3);
                        TORSALIONode slide5 = rootNode4[0];
                        TORSALIONode picNode2 = TORSALIONodeHelper.SearchNodeByName(slide5, "p:pic");
                        // Slide 4 is read again here, and only the preset geometry of its first
                        // picture is checked.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode2, "a:prstGeom", "prst", "ellipse") == null)
                            list.Add(new ResultInfo("未將第4張投影片中的圖片剪裁為「橢圓」圖形", defaultFlag, "Slides=4"));
                        return list;
                    case "p2106":
                        Dictionary<int, TORSALIONode> rootNode5 = getSlideNode(rootNode, 4);
                        TORSALIONode slide6 = rootNode5[0];
                        TORSALIONode picNode3 = TORSALIONodeHelper.SearchNodeByName(slide6, "p:pic");
                        // The video is recognised by a p:cNvPr named exactly "sun" under the first
                        // p:pic on slide 5. getXfrm is then given the whole p:pic and reads its
                        // first a:ext and a:off.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode3, "p:cNvPr", "name", "sun") == null)
                        {
                            unsatisfiedFactors = "未在第5張投影片中插入「文件」資料夾中的「sun.wmv」視訊，大小設寬高皆為70%(鎖定長寬比)，水平位置置中對齊，垂直位置距左上角9公分";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                        }
                        else
                        {
                            bool result1_2 = false;
                            bool result2_2 = false;
                            bool result3 = false;
                            bool result4 = false;
                            // Several width, height and left-offset values are accepted, each
                            // within 0.1 cm, and a dimension passes if it matches any of them,
                            // independent of the others. The top offset has a single target of 9
                            // cm.
                            if (Math.Abs(getXfrm(picNode3, 1) - 15.24) < 0.1)
                                result1_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 1) - 10.84) < 0.1)
                                result1_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 1) - 5.08) < 0.1)
                                result1_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 2) - 8.57) < 0.1)
                                result2_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 2) - 7.22) < 0.1)
                                result2_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 2) - 3.51) < 0.1)
                                result2_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 2) - 3.81) < 0.1)
                                result2_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 3) - 5.08) < 0.1)
                                result3 = true;

                            if (Math.Abs(getXfrm(picNode3, 3) - 7.28) < 0.1)
                                result3 = true;

                            if (Math.Abs(getXfrm(picNode3, 3) - 10.16) < 0.1)
                                result3 = true;

                            if (Math.Abs(getXfrm(picNode3, 4) - 9) < 0.1)
                                result4 = true;

                            if (Math.Abs(getXfrm(picNode3, 1) - 11.85) < 0.1)
                                result1_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 2) - 8.89) < 0.1)
                                result2_2 = true;

                            if (Math.Abs(getXfrm(picNode3, 3) - 6.77) < 0.1)
                                result3 = true;

                            // The size entry is added when either the width or the height matched
                            // none of its accepted values.
                            if (!result2_2 || !result1_2)
                            {
                                unsatisfiedFactors = "未設定 視訊大小設寬高皆為70%(鎖定長寬比)\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                            }

                            // Both position parts failing gives one entry. Otherwise each failed
                            // part is reported separately.
                            if (!result4 && !result3)
                            {
                                unsatisfiedFactors = "未設定 視訊水平位置置中對齊，垂直位置距左上角9公分\n";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                            }
                            else
                            {
                                if (!result3)
                                {
                                    unsatisfiedFactors = "未設定 視訊水平位置置中對齊\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                                }

                                if (!result4)
                                {
                                    unsatisfiedFactors = "未設定 視訊垂直位置距左上角9公分\n";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                                }
                            }
                        }
                        return list;
                    case "p2107":
                        Dictionary<int, TORSALIONode> rootNode6 = getSlideNode(rootNode, 4);
                        TORSALIONode slide7 = rootNode6[0];
                        TORSALIONode picNode4 = TORSALIONodeHelper.SearchNodeByName(slide7, "p:pic");
                        TORSALIONode timingNode = TORSALIONodeHelper.SearchNodeByName(slide7, "p:timing");
                        TORSALIONode videoNode = TORSALIONodeHelper.SearchNodeByName(timingNode, "p:video");

                        bool result1_3 = false;
                        bool result2_3 = false;
                        bool result3_1 = false;
                        bool result4_1 = false;
                        // Trim values are in milliseconds, so st "700" is the 0.7-second start the
                        // message names.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode4, "p14:trim", "st", "700") != null)
                            result1_3 = true;

                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode4, "p14:trim", "end", "1695") != null)
                        {
                            result2_3 = true;
                        }
                        else
                        {
                            TORSALIOAttribute endAttr = TORSALIONodeHelper.SearchAttrByAttrName(picNode4, "p14:trim", "end");
                            if (endAttr != null)
                            {
                                double t = Convert.ToDouble(endAttr.value);
                                if (Math.Abs(t - 1695) < 1)
                                    result2_3 = true;

                                int offset = 1746;
                                if (Math.Abs(t - offset) < 10)
                                    result2_3 = true;
                            }
                        }

                        // Fade out is read from the p14:fade out attribute as "2000" milliseconds.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode4, "p14:fade", "out", "2000") != null)
                            result3_1 = true;
                        // Looping until stopped needs both repeatCount="indefinite" and
                        // fill="hold" on a p:cTn under the p:video timing node.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(videoNode, "p:cTn", "repeatCount", "indefinite") != null && TORSALIONodeHelper.SearchNodeByAttrVal(videoNode, "p:cTn", "fill", "hold") != null)
                            result4_1 = true;

                        // When all four checks fail, one combined message is added. Otherwise each
                        // failed check gets its own entry.
                        if (!result1_3 && !result2_3 && !result3_1 && !result4_1)
                            list.Add(new ResultInfo("未剪裁第5張投影片中的視訊開始時間為「00:00.7」秒、結束時間為「00:12」秒，淡出時間「02:00」，設定「循環播放，直到停止」", defaultFlag, "Slides=5"));
                        else
                        {

                            if (!result1_3)
                                list.Add(new ResultInfo("未剪裁視訊開始時間為「00:00.7」秒", defaultFlag, "Slides=5"));
                            if (!result2_3)
                                list.Add(new ResultInfo("未剪裁視訊結束時間為「00:12」秒", defaultFlag, "Slides=5"));
                            if (!result3_1)
                                list.Add(new ResultInfo("未剪裁視訊淡出時間為「02:00」秒", defaultFlag, "Slides=5"));
                            if (!result4_1)
                                list.Add(new ResultInfo("未設定視訊「循環播放，直到停止」", defaultFlag, "Slides=5"));
                        }
                        return list;
                    case "p2108":
                        Dictionary<int, TORSALIONode> rootNode7 = getSlideNode(rootNode, 4);
                        TORSALIONode slide8 = rootNode7[0];
                        TORSALIONode pictureNode = TORSALIONodeHelper.SearchNodeByName(slide8, "p:pic");

                        bool result1_4 = false;
                        bool result2_4 = false;
                        bool result3_2 = false;
                        // The video shape must use hexagon preset geometry.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:prstGeom", "prst", "hexagon") != null)
                            result1_4 = true;

                        // The video effect is recognised by this exact set of camera, light rig,
                        // material and bevel presets under the picture.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:camera", "prst", "orthographicFront") != null && TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:lightRig", "rig", "glow") != null
                              && TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:sp3d", "prstMaterial", "softEdge") != null && TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:bevelT", "prst", "artDeco") != null)
                            result2_4 = true;

                        TORSALIOAttribute rembedAttribute = TORSALIONodeHelper.SearchAttrByAttrName(pictureNode, "a:blip", "r:embed");
                        if (rembedAttribute != null)
                        {
                            string target = TORSALIONodeHelper.getRelationshipTargetByNode(rootNode7[1], rembedAttribute.value);
                            // The poster frame is the picture's blip, resolved through the slide's
                            // relationships and compared by digest; it must be a .jpg.
                            if (!string.IsNullOrEmpty(target) && target.EndsWith(".jpg") && CheckFileEqual("f81146c5256f0a35278331fe6703e8f1", "", target))
                                result3_2 = true;
                        }

                        if (!result1_4 && !result2_4 && !result3_2)
                            list.Add(new ResultInfo("未將第5張投影片視訊的影像圖形設為「六邊形」，並套用「預設格式7」視訊效果，並以「moon.jpg」圖檔做為海報畫面", defaultFlag, "Slides=5"));
                        else
                        {
                            if (!result1_4)
                                list.Add(new ResultInfo("未將視訊的影像圖形設為「六邊形」", defaultFlag, "Slides=5"));
                            if (!result2_4)
                                list.Add(new ResultInfo("未將視訊的影像套用「預設格式7」視訊效果", defaultFlag, "Slides=5"));
                            if (!result3_2)
                                list.Add(new ResultInfo("未將視訊的影像以「moon.jpg」圖檔做為海報畫面", defaultFlag, "Slides=5"));
                        }
                        return list;
                    case "p2109":
                        Dictionary<int, TORSALIONode> rootNode8 = getSlideNode(rootNode, 5);
                        TORSALIONode slide9 = rootNode8[0];
                        // getButtonAction finds the first shape whose name contains both
                        // fragments, so the button is identified by its name, not by its geometry.
                        TORSALIONode pNode = getButtonAction(slide9, "動作按鈕", "返回");
                        if (pNode == null)
                        {
                            list.Add(new ResultInfo("未在第6張投影片插入「返回」動作按鈕，設定按一下滑鼠則跳到上一張投影片，播放聲音「推入」，大小寬高皆為3公分，按鈕貼齊投影片右下角", defaultFlag, "Slides=6"));
                        }
                        else
                        {
                            // getButtonAction returns the p:cNvPr node, so two ParentNode steps
                            // (p:nvSpPr, then p:sp) reach the button shape whose sound and
                            // transform are checked.
                            TORSALIONode sNode = pNode.ParentNode.ParentNode;
                            bool result1_5 = false;
                            bool result2_5 = false;
                            bool result3_3 = false;
                            bool result4_2 = false;
                            bool result5 = false;
                            bool result6 = false;

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(pNode, "a:hlinkClick", "action", "ppaction://hlinkshowjump?jump=previousslide") != null)
                                result1_5 = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(sNode, "a:snd", "name", "push.wav") != null)
                                result2_5 = true;
                            // Width sets result4_2 and height result3_3, each within 0.1 of 3 cm.
                            // The position must be within 0.1 of 22.4 cm horizontally and 16.05 cm
                            // vertically.
                            if (Math.Abs(getXfrm(sNode, 1) - 3) < 0.1)
                                result4_2 = true;
                            if (Math.Abs(getXfrm(sNode, 2) - 3) < 0.1)
                                result3_3 = true;
                            if (Math.Abs(getXfrm(sNode, 3) - 22.4) < 0.1)
                                result5 = true;
                            if (Math.Abs(getXfrm(sNode, 4) - 16.05) < 0.1)
                                result6 = true;

                            // Only when all six checks fail is the single message used. Otherwise
                            // the size and position entries each fire when either of their two
                            // checks failed.
                            if (!result1_5 && !result2_5 && !result4_2 && !result3_3 && !result6 && !result5)
                                list.Add(new ResultInfo("未在第6張投影片插入「返回」動作按鈕，設定按一下滑鼠則跳到上一張投影片，播放聲音「推入」，大小寬高皆為3公分，按鈕貼齊投影片右下角", defaultFlag, "Slides=6"));
                            else
                            {

                                if (!result1_5)
                                    list.Add(new ResultInfo("未設定按鈕 按一下滑鼠則跳到上一張投影片", defaultFlag, "Slides=6"));
                                if (!result2_5)
                                    list.Add(new ResultInfo("未設定按鈕 播放聲音「推入」", defaultFlag, "Slides=6"));
                                if (!result4_2 || !result3_3)
                                    list.Add(new ResultInfo("未設定按鈕 大小寬高皆為3公分", defaultFlag, "Slides=6"));
                                if (!result6 || !result5)
                                    list.Add(new ResultInfo("未設定按鈕 按鈕貼齊投影片右下角", defaultFlag, "Slides=6"));
                            }
                        }
                        return list;
                    case "p2110":
                        // The PDF is looked for in the user's Documents folder and in the shared
                        // public Documents folder. It only has to exist; its contents are not
                        // examined.
                        string MyDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string MyPicFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string ShareDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                        if (!File.Exists(MyDocFolder + "\\sun.pdf") && !File.Exists(MyPicFolder + "\\sun.pdf") &&
                            !File.Exists(ShareDocFolder + "\\sun.pdf"))
                        {
                            unsatisfiedFactors = "未將簡報以「PDF」格式儲存至「文件」資料夾，命名為「sun.pdf」";
                        }
                        break;
                }
                #endregion
                #region 錯誤處理
                if (!string.IsNullOrEmpty(unsatisfiedFactors))
                {
                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, returnSlides));
                }
                #endregion
            }
            catch
            {
                list.Add(new ResultInfo("結果錯誤*", defaultFlag, ""));
            }

            return list;
        }
        #endregion

        #region P22
        /// <summary>
        /// Mirrors P21 for its own task ids: the id is lower-cased, early-returning cases build
        /// their own lists, the others report through the shared block, and exceptions become one
        /// generic entry.
        /// </summary>
        private List<ResultInfo> P22(string scriptId)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            String unsatisfiedFactors = string.Empty;
            string returnSlides = string.Empty;
            int defaultFlag = -10;
            try
            {
                #region 編修投影片
                switch (scriptId.ToLower())
                {
                    case "p2201":
                        Dictionary<int, TORSALIONode> rootNode0 = getSlideNode(rootNode, 0);
                        TORSALIONode slide0 = rootNode0[0];
                        TORSALIONode picNodei = TORSALIONodeHelper.SearchNodeByName(slide0, "p:pic");
                        TORSALIONode soundNode = TORSALIONodeHelper.SearchNodeByAttrVal(picNodei, "p:cNvPr", "name", "Vehicle_Chase.mp3");
                        if (soundNode == null)
                            soundNode = TORSALIONodeHelper.SearchNodeByAttrVal(picNodei, "p:cNvPr", "name", "Vehicle_Chase");
                        if (soundNode == null)
                        {
                            unsatisfiedFactors = "未在第1張投影片插入「文件」資料夾中的「Vehicle_Chase.mp3」音效檔，設定「自動」播放、「跨投影片播放」，並勾選「循環播放，直到停止」項目，音量設定為「中」";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                        }
                        else
                        {
                            picNodei = soundNode.ParentNode.ParentNode;
                            string id = soundNode.attributes.Find(soundNode.ByAttrName("id")).value;
                            TORSALIONode stNode = TORSALIONodeHelper.SearchNodeByName(slide0, "p:timing");
                            TORSALIONode nodeTmp = TORSALIONodeHelper.SearchNodeByAttrVal(stNode, "p:spTgt", "spid", id).ParentNode.ParentNode.ParentNode.ParentNode.ParentNode.ParentNode;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeTmp, "p:cTn", "nodeType", "afterEffect") == null)
                            {
                                unsatisfiedFactors = "音效檔未設定「自動」播放";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(nodeTmp, "p:cTn", "dur", "1") == null)
                            {
                                unsatisfiedFactors = "音效檔未設定「跨投影片播放」";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }
                            // Looping is checked on the p:audio node's timing: a p:cTn must carry
                            // repeatCount="indefinite" and fill="hold", and either one missing
                            // adds the entry.
                            TORSALIONode stTmp = TORSALIONodeHelper.SearchNodeByName(stNode, "p:audio");
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(stTmp, "p:cTn", "repeatCount", "indefinite") == null || TORSALIONodeHelper.SearchNodeByAttrVal(stTmp, "p:cTn", "fill", "hold") == null)
                            {
                                unsatisfiedFactors = "音效檔未勾選「循環播放，直到停止」項目";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }
                            // As in p2101, a medium volume means neither a mute nor a vol
                            // attribute on the media node.
                            if (TORSALIONodeHelper.SearchAttrByAttrName(stNode, "p:cMediaNode", "mute") != null || TORSALIONodeHelper.SearchAttrByAttrName(stNode, "p:cMediaNode", "vol") != null)
                            {
                                unsatisfiedFactors = "未設定視訊音量為「中」";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=1"));
                            }

                        }
                        return list;
                    case "p2202":
                        Dictionary<int, TORSALIONode> rootNode1 = getSlideNode(rootNode, 0);
                        TORSALIONode slide1 = rootNode1[0];
                        bool result1 = false;
                        bool result2 = false;
                        TORSALIONode ctrTitleNode = TORSALIONodeHelper.SearchNodeByAttrVal(slide1, "p:ph", "type", "ctrTitle");
                        if (ctrTitleNode != null)
                        {
                            ctrTitleNode = TORSALIONodeHelper.SearchParentNodeByName(ctrTitleNode, "p:sp");
                            // The WordArt outline needs an accent5 line colour and a solid dash,
                            // plus a top-left outer shadow in the effect list. All three must
                            // match for result1.
                            int count = 0;
                            TORSALIONode lnNode = TORSALIONodeHelper.SearchNodeByName(ctrTitleNode, "a:ln");
                            TORSALIONode effectLstNode = TORSALIONodeHelper.SearchNodeByName(ctrTitleNode, "a:effectLst");
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(lnNode, "a:schemeClr", "val", "accent5") != null)
                                count++;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(lnNode, "a:prstDash", "val", "solid") != null)
                                count++;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(effectLstNode, "a:outerShdw", "algn", "tl") != null)
                                count++;
                            if (count == 3)
                                result1 = true;

                            TORSALIONode solidFillNode = TORSALIONodeHelper.SearchNodeByName(ctrTitleNode, "a:solidFill");
                            // The dark-blue fill passes when the exact colour appears anywhere
                            // under the title shape.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(ctrTitleNode, "a:srgbClr", "val", "002060") != null)
                                result2 = true;
                        }

                        if (!result1 && !result2)
                            list.Add(new ResultInfo("未變更第1張投影片的標題文字，「填滿: 白色; 外框: 藍色，輔色5; 陰影 」文字藝術師樣式，設定文字填滿色彩「深藍」", defaultFlag, "Slides=1"));
                        else if (!result1)
                            list.Add(new ResultInfo("未將標題文字「填滿: 白色; 外框: 藍色，輔色5; 陰影 」文字藝術師樣式", defaultFlag, "Slides=1"));
                        else if (!result2)
                            list.Add(new ResultInfo("未將標題文字設定文字填滿色彩「深藍」", defaultFlag, "Slides=1"));
                        return list;
                    case "p2203":
                        Dictionary<int, TORSALIONode> rootNode2 = getSlideNode(rootNode, 2);
                        TORSALIONode slide3 = rootNode2[0];
                        bool result1_1 = false;
                        bool result2_1 = false;

                        TORSALIONode relIds = TORSALIONodeHelper.SearchNodeByName(slide3, "dgm:relIds");
                        if (relIds != null && relIds.attributes.Find(relIds.ByAttrName("r:cs")) != null
                            && relIds.attributes.Find(relIds.ByAttrName("r:qs")) != null && relIds.attributes.Find(relIds.ByAttrName("r:dm")) != null)
                        {
                            string cs = relIds.attributes.Find(relIds.ByAttrName("r:cs")).value;
                            string qs = relIds.attributes.Find(relIds.ByAttrName("r:qs")).value;
                            string lo = relIds.attributes.Find(relIds.ByAttrName("r:lo")).value;
                            string dm = relIds.attributes.Find(relIds.ByAttrName("r:dm")).value;
                            TORSALIONode csNode = getDiagram(rootNode2[1], cs);
                            TORSALIONode qsNode = getDiagram(rootNode2[1], qs);
                            TORSALIONode loNode = getDiagram(rootNode2[1], lo);
                            TORSALIONode dmNode = getDiagram(rootNode2[1], dm);
                            TORSALIONode drawingNode = getDiagram(rootNode2[1], "drawing");
                            // The layout passes when the drawing has a roundRect shape and both
                            // the layout definition's uniqueId and the data model's loTypeId
                            // contain "lProcess2".
                            if (drawingNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(drawingNode, "a:prstGeom", "prst", "roundRect") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(loNode, "dgm:layoutDef", "uniqueId") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(loNode, "dgm:layoutDef", "uniqueId").value.Contains("lProcess2") && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "loTypeId") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "loTypeId").value.Contains("lProcess2"))
                                result1_1 = true;
                            // The SmartArt style passes on a colour-part category with pri "10400"
                            // together with a quick-style id containing "simple4".
                            if (csNode != null && TORSALIONodeHelper.SearchNodeByAttrVal(csNode, "dgm:cat", "pri", "10400") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "qsTypeId") != null
                                && TORSALIONodeHelper.SearchAttrByAttrName(dmNode, "dgm:prSet", "qsTypeId").value.Contains("simple4"))
                                result2_1 = true;
                        }

                        if (!result1_1 && !result2_1)
                            list.Add(new ResultInfo("未將第3張投影片中的Smart物件轉換為「群組清單」樣式，並設定Smart物件為「溫和效果」樣式", defaultFlag, "Slides=3"));
                        else if (!result1_1)
                            list.Add(new ResultInfo("未將物件轉換為「群組清單」樣式", defaultFlag, "Slides=3"));
                        else if (!result2_1)
                            list.Add(new ResultInfo("未設定Smart物件為「溫和效果」樣式", defaultFlag, "Slides=3"));
                        return list;
                    case "p2204":
                        Dictionary<int, TORSALIONode> rootNode3 = getSlideNode(rootNode, 3);
                        TORSALIONode slide4 = rootNode3[0];
                        bool result1_2 = false;
                        bool result2_2 = false;

                        TORSALIONode picNode = TORSALIONodeHelper.SearchNodeByName(slide4, "p:pic");
                        // sharpenSoften amount "50000" is 50%, and the brightness and contrast
                        // values of "20000" are +20% each, all in thousandths of a percent.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a14:sharpenSoften", "amount", "50000") != null)
                            result1_2 = true;
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a14:brightnessContrast", "bright", "20000") != null && TORSALIONodeHelper.SearchNodeByAttrVal(picNode, "a14:brightnessContrast", "contrast", "20000") != null)
                            result2_2 = true;

                        if (!result1_2 && !result2_2)
                            list.Add(new ResultInfo("未將第4張投影片中的圖片套用「清晰度:50%」及「亮度:+20% 對比:+20%」校正效果", defaultFlag, "Slides=4"));
                        else if (!result1_2)
                            list.Add(new ResultInfo("未將圖片套用「清晰度:50%」", defaultFlag, "Slides=4"));
                        else if (!result2_2)
                            list.Add(new ResultInfo("未將圖片套用「亮度:+20% 對比:+20%」校正效果", defaultFlag, "Slides=4"));
                        return list;
                    case "p2205":
                        Dictionary<int, TORSALIONode> rootNode4 = getSlideNode(rootNode, 3);
                        TORSALIONode slide5 = rootNode4[0];
                        bool result1_3 = false;
                        bool result2_3 = false;

                        TORSALIONode picNode2 = TORSALIONodeHelper.SearchNodeByName(slide5, "p:pic");
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode2, "a:prstGeom", "prst", "teardrop") != null)
                            result1_3 = true;
                        // The crop is recognised by srcRect l and r both "5488", that is 5.488%
                        // trimmed from each side in thousandths of a percent.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode2, "a:srcRect", "r", "5488") != null && TORSALIONodeHelper.SearchNodeByAttrVal(picNode2, "a:srcRect", "l", "5488") != null)
                            result2_3 = true;

                        if (!result1_3 && !result2_3)
                            list.Add(new ResultInfo("未將第4張投影片中的圖片剪裁為「淚滴形」圖形，長寬比為「橫向4:3」", defaultFlag, "Slides=4"));
                        else if (!result1_3)
                            list.Add(new ResultInfo("未將第4張投影片中的圖片剪裁為「淚滴形」圖形", defaultFlag, "Slides=4"));
                        else if (!result2_3)
                            list.Add(new ResultInfo("未將圖片裁剪長寬比為「橫向4:3」", defaultFlag, "Slides=4"));

                        return list;
                    case "p2206":
                        Dictionary<int, TORSALIONode> rootNode5 = getSlideNode(rootNode, 4);
                        TORSALIONode slide6 = rootNode5[0];
                        TORSALIONode picNode3 = TORSALIONodeHelper.SearchNodeByName(slide6, "p:pic");
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode3, "p:cNvPr", "name", "typhoon") == null)
                        {
                            unsatisfiedFactors = "未在第5張投影片中插入「文件」資料夾中的「typhoon.wmv」視訊，大小設寬為12公分、高為7公分，位置距離左上角水平13公分、垂直11.5公分，設定為自動開始播放";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                        }
                        else
                        {
                            bool result1_4 = false;
                            bool result2_4 = false;
                            bool result3_1 = false;
                            bool result4_1 = false;
                            // Each value must be within 0.1 cm: width 12, height 7, left 13 and
                            // top 11.5.
                            if (Math.Abs(getXfrm(picNode3, 1) - 12) < 0.1)
                                result1_4 = true;

                            if (Math.Abs(getXfrm(picNode3, 2) - 7) < 0.1)
                                result2_4 = true;

                            if (Math.Abs(getXfrm(picNode3, 3) - 13) < 0.1)
                                result3_1 = true;

                            if (Math.Abs(getXfrm(picNode3, 4) - 11.5) < 0.1)
                                result4_1 = true;

                            if (!result2_4 || !result1_4)
                            {
                                unsatisfiedFactors = "未設定 視訊大小設寬為12公分、高為7公分";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                            }

                            if (!result4_1 && !result3_1)
                            {
                                unsatisfiedFactors = "未設定 視訊位置距離左上角水平13公分、垂直11.5公分";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                            }
                            else
                            {
                                if (!result3_1)
                                {
                                    unsatisfiedFactors = "未設定 視訊位置距離左上角水平13公分";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                                }
                                if (!result4_1)
                                {
                                    unsatisfiedFactors = "未設定 視訊位置距離左上角垂直11.5公分";
                                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                                }
                            }
                            // Automatic start passes when any p:cTn in the slide's timing has node
                            // type afterEffect.
                            TORSALIONode sldeNode5 = TORSALIONodeHelper.SearchNodeByName(slide6, "p:timing");
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(sldeNode5, "p:cTn", "nodeType", "afterEffect") == null)
                            {
                                unsatisfiedFactors = "未設定視訊為自動開始播放";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, "Slides=5"));
                            }
                        }
                        return list;
                    case "p2207":
                        Dictionary<int, TORSALIONode> rootNode6 = getSlideNode(rootNode, 4);
                        TORSALIONode slide7 = rootNode6[0];
                        TORSALIONode picNode7 = TORSALIONodeHelper.SearchNodeByName(slide7, "p:pic");
                        TORSALIONode timingNode = TORSALIONodeHelper.SearchNodeByName(slide7, "p:timing");
                        TORSALIONode videoNode = TORSALIONodeHelper.SearchNodeByName(timingNode, "p:video");

                        bool result1_7 = false;
                        bool result2_7 = false;
                        bool result3_7 = false;
                        // st "900" is a 0.9-second start, in milliseconds.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode7, "p14:trim", "st", "900") != null)
                            result1_7 = true;
                        // The end trim passes on the exact text "500". If the attribute exists, it
                        // also passes within 10 of 500 or within 10 of 3246.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(picNode7, "p14:trim", "end", "500") != null)
                        {
                            result2_7 = true;
                        }
                        else
                        {
                            TORSALIOAttribute endAttr = TORSALIONodeHelper.SearchAttrByAttrName(picNode7, "p14:trim", "end");
                            if (endAttr != null)
                            {
                                double t = Convert.ToDouble(endAttr.value);
                                if (Math.Abs(t - 500) < 10)
                                    result2_7 = true;

                                int offset = 3246;
                                if (Math.Abs(t - offset) < 10)
                                    result2_7 = true;
                            }
                        }
                        // Medium volume again means no mute and no vol attribute on any
                        // p:cMediaNode in the timing.
                        if (TORSALIONodeHelper.SearchAttrByAttrName(timingNode, "p:cMediaNode", "mute") == null && TORSALIONodeHelper.SearchAttrByAttrName(timingNode, "p:cMediaNode", "vol") == null)
                            result3_7 = true;

                        if (!result1_7 && !result2_7 && !result3_7)
                            list.Add(new ResultInfo("未剪裁第5張投影片中的視訊開始時間為設定開始時間「00:00.9」，結束時間為「00:12.5」，並設音量為「中」", defaultFlag, "Slides=5"));
                        else
                        {
                            if (!result1_7)
                                list.Add(new ResultInfo("未剪裁視訊開始時間為「00:00.9」秒", defaultFlag, "Slides=5"));
                            if (!result2_7)
                                list.Add(new ResultInfo("未剪裁視訊結束時間為「00:12.5」秒", defaultFlag, "Slides=5"));
                            if (!result3_7)
                                list.Add(new ResultInfo("未設視訊音量為「中」", defaultFlag, "Slides=5"));
                        }
                        return list;
                    case "p2208":
                        Dictionary<int, TORSALIONode> rootNode7 = getSlideNode(rootNode, 4);
                        TORSALIONode slide8 = rootNode7[0];
                        TORSALIONode pictureNode = TORSALIONodeHelper.SearchNodeByName(slide8, "p:pic");

                        bool result1_5 = false;
                        bool result3_2 = false;
                        // The style checks are reached only when the video shape has roundRect
                        // geometry. They then need no line fill, an inner shadow of distance 50800
                        // EMU (4pt at 12700 EMU per point), alpha "0" and colour 000000.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:prstGeom", "prst", "roundRect") != null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByName(pictureNode, "a:noFill") != null && TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:innerShdw", "dist", "50800") != null
                                && TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:alpha", "val", "0") != null && TORSALIONodeHelper.SearchNodeByAttrVal(pictureNode, "a:srgbClr", "val", "000000") != null)
                                result1_5 = true;
                        }

                        TORSALIOAttribute rembedAttribute = TORSALIONodeHelper.SearchAttrByAttrName(pictureNode, "a:blip", "r:embed");
                        if (rembedAttribute != null)
                        {
                            string target = TORSALIONodeHelper.getRelationshipTargetByNode(rootNode7[1], rembedAttribute.value);
                            if (!string.IsNullOrEmpty(target) && target.EndsWith(".jpg") && CheckFileEqual("8265d294093d87bad80669e96fe03def", "", target))
                                result3_2 = true;
                        }

                        if (!result1_5 && !result3_2)
                            list.Add(new ResultInfo("未將第5張投影片的視訊影像設為「光暈圓角矩形」視訊樣式，並將「typhoon.jpg」圖檔做為海報畫面", defaultFlag, "Slides=5"));
                        else if (!result1_5)
                            list.Add(new ResultInfo("未將第5張投影片的視訊影像設為「光暈圓角矩形」視訊樣式", defaultFlag, "Slides=5"));
                        else if (!result3_2)
                            list.Add(new ResultInfo("未將「typhoon.jpg」圖檔做為海報畫面", defaultFlag, "Slides=5"));
                        return list;
                    case "p2209":
                        Dictionary<int, TORSALIONode> rootNode8 = getSlideNode(rootNode, 5);
                        TORSALIONode slide9 = rootNode8[0];
                        // The button is the first shape whose name contains both 動作按鈕 and 首頁.
                        TORSALIONode pNode = getButtonAction(slide9, "動作按鈕", "首頁");
                        if (pNode == null)
                        {
                            list.Add(new ResultInfo("未在第6張投影片插入「移至首頁 」動作按鈕，設定按一下滑鼠則跳到第一張投影片，播放聲「扭轉」，大小寬高皆為4公分，按鈕貼齊投影片右下角", defaultFlag, "Slides=6"));
                        }
                        else
                        {
                            TORSALIONode sNode = pNode.ParentNode.ParentNode;
                            bool result1_6 = false;
                            bool result2_6 = false;
                            bool result3_3 = false;
                            bool result4_2 = false;
                            bool result5 = false;
                            bool result6 = false;

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(pNode, "a:hlinkClick", "action", "ppaction://hlinkshowjump?jump=firstslide") != null)
                                result1_6 = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(sNode, "a:snd", "name", "wind.wav") != null)
                                result2_6 = true;
                            // Width and height must each be within 0.1 of 4 cm, and the position
                            // within 0.1 of 21.4 cm and 15.05 cm.
                            if (Math.Abs(getXfrm(sNode, 1) - 4) < 0.1)
                                result4_2 = true;
                            if (Math.Abs(getXfrm(sNode, 2) - 4) < 0.1)
                                result3_3 = true;
                            if (Math.Abs(getXfrm(sNode, 3) - 21.4) < 0.1)
                                result5 = true;
                            if (Math.Abs(getXfrm(sNode, 4) - 15.05) < 0.1)
                                result6 = true;


                            if (!result1_6 && !result2_6 && !result4_2 && !result3_3 && !result6 && !result5)
                                list.Add(new ResultInfo("未在第6張投影片插入「移至首頁 」動作按鈕，設定按一下滑鼠則跳到第一張投影片，播放聲「扭轉」，大小寬高皆為4公分，按鈕貼齊投影片右下角", defaultFlag, "Slides=6"));
                            else
                            {

                                if (!result1_6)
                                    list.Add(new ResultInfo("未設定按鈕 按一下滑鼠則跳到第一張投影片", defaultFlag, "Slides=6"));
                                if (!result2_6)
                                    list.Add(new ResultInfo("未設定按鈕 播放聲「扭轉」", defaultFlag, "Slides=6"));
                                if (!result4_2 || !result3_3)
                                    list.Add(new ResultInfo("未設定按鈕 大小寬高皆為4公分", defaultFlag, "Slides=6"));
                                if (!result6 || !result5)
                                    list.Add(new ResultInfo("未設定按鈕 按鈕貼齊投影片右下角", defaultFlag, "Slides=6"));
                            }
                        }
                        return list;
                    case "p2210":
                        // The .ppsx file only has to exist in the user or public Documents folder.
                        string MyDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string MyPicFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string ShareDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                        if (!File.Exists(MyDocFolder + "\\typhoon.ppsx") && !File.Exists(MyPicFolder + "\\typhoon.ppsx") &&
                            !File.Exists(ShareDocFolder + "\\typhoon.ppsx"))
                        {
                            unsatisfiedFactors = "未將簡報命名為「typhoon」，以「PowerPoint播放檔」格式儲存至「文件」資料夾";
                        }
                        break;
                }
                #endregion
                #region 錯誤處理
                if (!string.IsNullOrEmpty(unsatisfiedFactors))
                {
                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, returnSlides));
                }
                #endregion
            }
            catch
            {
                list.Add(new ResultInfo("結果錯誤*", defaultFlag, ""));
            }

            return list;
        }

        #endregion
        #endregion

        #region 一、XXX，讓你看XXX好詩XXX
        #region P31
        /// <summary>
        /// Grades the P31 tasks. Some read theme, master and presentation parts; p3109 reads the
        /// live print options; p3110 inspects the file system.
        /// </summary>
        private List<ResultInfo> P31(string scriptId)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            String unsatisfiedFactors = string.Empty;
            string returnSlides = string.Empty;
            int errorCount = 0;
            int defaultFlag = -10;
            try
            {
                #region 編修投影片
                switch (scriptId.ToLower())
                {
                    case "p3101":
                        // Index 7 is the eighth slide, and key 6 of its dictionary is the theme
                        // reached through its slide, layout and master relationships. With fewer
                        // than eight slides every key holds null and both results stay false.
                        Dictionary<int, TORSALIONode> rootNode0 = getSlideNode(rootNode, 7);
                        TORSALIONode slide0 = rootNode0[6];
                        bool result1 = false;
                        bool result2 = false;
                        if (slide0 != null)
                        {
                            // The theme's name attribute must equal the expected name exactly. The
                            // colour scheme is then found by its name anywhere in the theme.
                            TORSALIOAttribute attr = slide0.attributes.Find(slide0.ByAttrName("name"));
                            if (attr != null && attr.value.Equals("絲縷"))
                                result1 = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(slide0, "a:clrScheme", "name", "黃橙色") != null)
                                result2 = true;
                        }

                        if (!result1 && !result2)
                            list.Add(new ResultInfo("未將簡報套用「絲縷」佈景主題，並使用「黃橙色」佈景主題色彩", defaultFlag, ""));
                        else if (!result1)
                            list.Add(new ResultInfo("未將簡報套用「絲縷」佈景主題", defaultFlag, ""));
                        else if (!result2)
                            list.Add(new ResultInfo("未使用「黃橙色」佈景主題色彩", defaultFlag, ""));
                        return list;
                    case "p3102":
                        // Key 4 is the slide master reached from the eighth slide. The transition
                        // is read from the first mc:AlternateContent under it, searched there for
                        // the diamond element and the sound name.
                        Dictionary<int, TORSALIONode> rootNode3 = getSlideNode(rootNode, 7);
                        TORSALIONode node2 = rootNode3[4];
                        bool result1_1 = false;
                        bool result2_1 = false;
                        TORSALIONode acNode = TORSALIONodeHelper.SearchNodeByName(node2, "mc:AlternateContent");
                        if (TORSALIONodeHelper.SearchNodeByName(acNode, "p:diamond") != null)
                            result1_1 = true;
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(acNode, "p:snd", "name", "breeze.wav") != null)
                            result2_1 = true;

                        if (!result1_1 && !result2_1)
                            list.Add(new ResultInfo("未設定所有投影片轉場效果為「圖案」，「菱形」效果，並設定「微風」音效", defaultFlag, ""));
                        else if (!result1_1)
                            list.Add(new ResultInfo("未設定所有投影片轉場效果為「圖案」，「菱形」效果", defaultFlag, ""));
                        else if (!result2_1)
                            list.Add(new ResultInfo("未設定所有投影片轉場效果設定「微風」音效", defaultFlag, ""));
                        return list;
                    case "p3103":
                        // i is the one-based slide number reported to the user and x = i - 1 is
                        // the zero-based index. The loop's local named rootNode hides the field,
                        // hence this.rootNode.
                        for (int i = 3; i <= 5; i++)
                        {
                            int x = i - 1;
                            Dictionary<int, TORSALIONode> rootNode = getSlideNode(this.rootNode, x);
                            TORSALIONode node = rootNode[0];
                            // Click-to-advance counts as turned off only when a p:transition
                            // carries advClick="0".
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node, "p:transition", "advClick", "0") == null)
                                returnSlides += returnSlides.Length == 0 ? i.ToString() : "," + i.ToString();
                        }
                        // Commas are turned into the listing mark only in the message; the tag
                        // keeps them, so slides 3 and 5 give the tag "Slides=3,5".
                        if (!string.IsNullOrEmpty(returnSlides))
                            list.Add(new ResultInfo("未取消第 " + returnSlides.Replace(",", "、") + " 張投影片的按滑鼠換頁功能", defaultFlag, "Slides=" + returnSlides));
                        return list;
                    case "p3104":
                        string messageTmp1 = "";
                        string messageTmp2 = "";
                        for (int i = 3; i <= 5; i++)
                        {
                            int x = i - 1;
                            Dictionary<int, TORSALIONode> rootNode15 = getSlideNode(this.rootNode, x);
                            TORSALIONode node3Tmp = rootNode15[0];
                            // Both name fragments are the same, so the first shape whose name
                            // contains that fragment is taken as the button on each slide.
                            TORSALIONode actNode = getButtonAction(node3Tmp, "圓角矩形", "圓角矩形");

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(actNode, "a:hlinkClick", "action", "ppaction://hlinkshowjump?jump=firstslide") == null)
                                messageTmp1 += messageTmp1.Length == 0 ? i.ToString() : "," + i.ToString();

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(actNode, "a:hlinkClick", "tooltip", "回首頁") == null)
                                messageTmp2 += messageTmp2.Length == 0 ? i.ToString() : "," + i.ToString();
                        }
                        if (!string.IsNullOrEmpty(messageTmp1) || !string.IsNullOrEmpty(messageTmp2))
                        {
                            // Identical slide lists mean every failing slide failed both parts, so
                            // one combined entry is enough. Otherwise each non-empty list gets its
                            // own entry.
                            if (messageTmp1 == messageTmp2)
                                list.Add(new ResultInfo("未分別在第 " + messageTmp1.Replace(",", "、") + " 張投影片設定，按一下「回首頁」圓角矩形時，則跳到「第一張投影片」，並將圓角矩形的文字設為工具提示文字", defaultFlag, "Slides=" + messageTmp1));
                            else
                            {
                                if (!string.IsNullOrEmpty(messageTmp1))
                                    list.Add(new ResultInfo("未分別在第 " + messageTmp1.Replace(",", "、") + " 張投影片設定，按一下「回首頁」圓角矩形時，則跳到「第一張投影片」", defaultFlag, "Slides=" + messageTmp1));
                                if (!string.IsNullOrEmpty(messageTmp2))
                                    list.Add(new ResultInfo("未分別在第 " + messageTmp2.Replace(",", "、") + " 張投影片設定，將圓角矩形的文字設為工具提示文字", defaultFlag, "Slides=" + messageTmp2));
                            }
                        }
                        return list;
                    case "p3105":
                        string message1 = "";
                        string message2 = "";
                        string message3 = "";
                        string message4 = "";
                        string message5 = "";
                        // Slides 9 to 11 are checked for a home action button, found by its
                        // actionButtonHome preset geometry.
                        for (int i = 9; i <= 11; i++)
                        {
                            int x = i - 1;
                            Dictionary<int, TORSALIONode> rootNode35 = getSlideNode(this.rootNode, x);
                            TORSALIONode node3Tmp = rootNode35[0];
                            TORSALIONode geomNode = TORSALIONodeHelper.SearchNodeByAttrVal(node3Tmp, "a:prstGeom", "prst", "actionButtonHome");
                            if (geomNode == null)
                                message1 += message1.Length == 0 ? i.ToString() : "," + i.ToString();
                            else
                            {

                                TORSALIONode parNode = TORSALIONodeHelper.SearchParentNodeByName(geomNode, "p:sp");
                                TORSALIONode sldNode = TORSALIONodeHelper.SearchNodeByName(parNode, "a:xfrm");
                                // Size is compared exactly after rounding: 720000 EMU gives 2.00
                                // cm.
                                if (getXfrm(sldNode, 1) != 2 || getXfrm(sldNode, 2) != 2)
                                    message2 += message2.Length == 0 ? i.ToString() : "," + i.ToString();
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "a:hlinkClick", "action", "ppaction://noaction") == null || TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "a:hlinkHover", "action", "ppaction://hlinkshowjump?jump=firstslide") == null)
                                    message3 += message3.Length == 0 ? i.ToString() : "," + i.ToString();
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "a:snd", "name", "explode.wav") == null)
                                    message4 += message4.Length == 0 ? i.ToString() : "," + i.ToString();
                                if (getXfrm(sldNode, 3) != 12 || getXfrm(sldNode, 4) != 15)
                                    message5 += message5.Length == 0 ? i.ToString() : "," + i.ToString();
                            }
                        }
                        // When the only failures are missing buttons, one entry lists them. In the
                        // else branch the same message is still added for missing buttons, next to
                        // the per-property lists.
                        if (!string.IsNullOrEmpty(message1) && string.IsNullOrEmpty(message2) && string.IsNullOrEmpty(message3) && string.IsNullOrEmpty(message4) && string.IsNullOrEmpty(message5))
                            list.Add(new ResultInfo("未分別在第 " + message1.Replace(",", "、") + " 張投影片中繪製一寬高皆為2公分的「移至首頁 」動作按鈕，僅滑鼠移過時返回「第一張投影片」，並設定「爆炸」音效。位置距左上角水平12公分、垂直15公分", defaultFlag, "Slides=" + message1));
                        else
                        {
                            if (!string.IsNullOrEmpty(message1))
                                list.Add(new ResultInfo("未分別在第 " + message1.Replace(",", "、") + " 張投影片中繪製一寬高皆為2公分的「移至首頁 」動作按鈕，僅滑鼠移過時返回「第一張投影片」，並設定「爆炸」音效。位置距左上角水平12公分、垂直15公分", defaultFlag, "Slides=" + message1));
                            if (!string.IsNullOrEmpty(message2))
                                list.Add(new ResultInfo("未分別在第 " + message2.Replace(",", "、") + " 張投影片設定：寬高皆為2公分", defaultFlag, "Slides=" + message2));
                            if (!string.IsNullOrEmpty(message3))
                                list.Add(new ResultInfo("未分別在第 " + message3.Replace(",", "、") + " 張投影片設定：僅滑鼠移過時返回「第一張投影片」", defaultFlag, "Slides=" + message3));
                            if (!string.IsNullOrEmpty(message4))
                                list.Add(new ResultInfo("未分別在第 " + message4.Replace(",", "、") + " 張投影片設定：「爆炸」音效。", defaultFlag, "Slides=" + message4));
                            if (!string.IsNullOrEmpty(message5))
                                list.Add(new ResultInfo("未分別在第 " + message5.Replace(",", "、") + " 張投影片設定：位置距左上角水平12公分、垂直15公分", defaultFlag, "Slides=" + message5));
                        }
                        return list;
                    case "p3106":
                        string message6 = "";
                        for (int i = 5; i <= 7; i++)
                        {
                            int x = i - 1;
                            Dictionary<int, TORSALIONode> rootNode = getSlideNode(this.rootNode, x);
                            TORSALIONode node = rootNode[0];
                            TORSALIOAttribute s1 = node.attributes.Find(node.ByAttrName("show"));
                            // A slide counts as hidden only when its p:sld element carries
                            // show="0". A missing attribute means it is shown.
                            if (s1 == null || !s1.value.Equals("0"))
                                message6 += message6.Length == 0 ? i.ToString() : "," + i.ToString();
                        }
                        if (!string.IsNullOrEmpty(message6))
                            list.Add(new ResultInfo("未隱藏第 " + message6.Replace(",", "、") + " 張投影片", defaultFlag, "Slides=" + message6));
                        return list;
                    case "p3107":
                        // The browse-in-window show type is recognised by a p:browse element
                        // inside p:presentationPr.
                        TORSALIONode preProps = TORSALIONodeHelper.getNode("ppt\\presProps.xml", "p:presentationPr");
                        if (preProps == null || TORSALIONodeHelper.SearchNodeByName(preProps, "p:browse") == null)
                        {
                            unsatisfiedFactors = "未設定投影片放映類型為「觀眾自行瀏覽(視窗)」";
                        }
                        break;
                    case "p3108":
                        // Custom shows live in p:custShowLst of presentation.xml. With no list,
                        // the single message is set.
                        TORSALIONode preCustomLst = TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:custShowLst");
                        if (preCustomLst == null)
                        {
                            unsatisfiedFactors = "未以「絶妙好詩」名稱自訂投影片放映，其中包括第2、3、5、8、9、10張投影片";
                        }
                        else
                        {
                            // Two spellings of the show name are accepted; they differ in one
                            // variant character.
                            TORSALIONode preCustom = TORSALIONodeHelper.SearchNodeByAttrVal(preCustomLst, "p:custShow", "name", "絶妙好詩");
                            if (preCustom == null)
                                preCustom = TORSALIONodeHelper.SearchNodeByAttrVal(preCustomLst, "p:custShow", "name", "絕妙好詩");

                            if (preCustom == null)
                            {
                                unsatisfiedFactors = "未以「絶妙好詩」名稱自訂投影片放映，其中包括第2、3、5、8、9、10張投影片";
                            }
                            else
                            {
                                List<TORSALIONode> rIdNode = TORSALIONodeHelper.SearchNodesByName(preCustom, "p:sld");
                                // The show must contain exactly six p:sld entries before they are
                                // resolved.
                                if (rIdNode == null || rIdNode.Count != 6)
                                {
                                    unsatisfiedFactors += "未設定 自訂投影片放映包括投影片 2、3、5、8、9、10 \n";
                                }
                                else
                                {
                                    int count = 0;
                                    string[] stringArr = new[] { "slides/slide2.xml", "slides/slide3.xml", "slides/slide5.xml", "slides/slide8.xml", "slides/slide9.xml", "slides/slide10.xml" };
                                    foreach (TORSALIONode nodeTmp in rIdNode)
                                    {
                                        // Each p:sld r:id is resolved through the presentation
                                        // relationships to a path such as "slides/slide5.xml" and
                                        // looked up in the expected list. The show passes only
                                        // when all six resolve to listed paths.
                                        string rIdTmp = TORSALIONodeHelper.getRelationshipTarget("ppt\\_rels\\presentation.xml.rels", nodeTmp.attributes.Find(nodeTmp.ByAttrName("r:id")).value);
                                        if (!string.IsNullOrEmpty(rIdTmp) && stringArr.Contains(rIdTmp))
                                        {
                                            count++;
                                        }
                                    }
                                    if (count != 6)
                                    {
                                        unsatisfiedFactors += "未設定 自訂投影片放映包括投影片 2、3、5、8、9、10 \n";
                                    }
                                }
                            }
                        }
                        break;
                    case "p3109":
                        // Print settings come from the running PowerPoint's active presentation,
                        // not from the saved file. The printer name is lower-cased before the
                        // exact comparison.
                        if (!inpp.ActivePresentation.PrintOptions.ActivePrinter.ToLower().Equals("microsoft xps document writer"))
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未使用「Microsoft XPS Document Writer」印表機\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // Ranges is a one-based collection, so element i + 1 fills array slot i.
                        // Only the first range is compared with slides 2 to 9.
                        int[] rangeStartTmp = new int[inpp.ActivePresentation.PrintOptions.Ranges.Count];
                        int[] rangeEndTmp = new int[inpp.ActivePresentation.PrintOptions.Ranges.Count];
                        if (inpp.ActivePresentation.PrintOptions.Ranges != null && inpp.ActivePresentation.PrintOptions.Ranges.Count > 0)
                        {
                            for (int i = 0; i < inpp.ActivePresentation.PrintOptions.Ranges.Count; i++)
                            {
                                rangeStartTmp[i] = inpp.ActivePresentation.PrintOptions.Ranges[i + 1].Start;
                                rangeEndTmp[i] = inpp.ActivePresentation.PrintOptions.Ranges[i + 1].End;
                            }
                        }

                        if (inpp.ActivePresentation.PrintOptions.RangeType != PpPrintRangeType.ppPrintSlideRange ||
                            rangeStartTmp[0] != 2 || rangeEndTmp[0] != 9)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定列印投影片2～9\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        if (inpp.ActivePresentation.PrintOptions.OutputType != PpPrintOutputType.ppPrintOutputFourSlideHandouts)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定以「4張垂直投影片」講義版面配置列印簡報\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // Orientation is judged from the notes size width in presentation.xml: a
                        // cx below 9000000 EMU (25 cm) fails.
                        TORSALIONode sldSizeNode = TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:notesSz");
                        if (Convert.ToInt32(sldSizeNode.attributes.Find(sldSizeNode.ByAttrName("cx")).value) < 9000000)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定方向為「橫向」\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        if (inpp.ActivePresentation.PrintOptions.PrintColorType != PpPrintColorType.ppPrintColor)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定色彩模式為「彩色」\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // With all four print checks failing, the separate entries are cleared and
                        // one combined message takes their place.
                        if (errorCount >= 4)
                        {
                            list.Clear();
                            unsatisfiedFactors = "未使用「Microsoft XPS Document Writer」印表機，列印第2～9張投影片，以「4張垂直投影片」講義版面配置列印簡報，方向為「橫向」，色彩模式為「彩色」，檔案名稱為「好詩欣賞」，儲存於「文件」資料夾。(注意：接受其他預設設定) ";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // The output file is checked only when every print setting passed. Either
                        // the .xps or the .oxps extension is accepted in the user or public
                        // Documents folder.
                        if (errorCount == 0)
                        {
                            string MyDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string MyPicFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string ShareDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                            if (!File.Exists(MyDocFolder + "\\好詩欣賞.xps") && !File.Exists(MyPicFolder + "\\好詩欣賞.xps") &&
                                !File.Exists(ShareDocFolder + "\\好詩欣賞.xps") && !File.Exists(MyDocFolder + "\\好詩欣賞.oxps") &&
                                !File.Exists(MyPicFolder + "\\好詩欣賞.oxps") && !File.Exists(ShareDocFolder + "\\好詩欣賞.oxps"))
                            {
                                unsatisfiedFactors = "未將檔名名稱為「好詩欣賞」，儲存於「文件」資料夾";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }
                        return list;
                    case "p3110":
                        string MyDocFolder2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string MyPicFolder2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string ShareDocFolder2 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                        // The package folder is looked for first in the user's Documents folder
                        // and then in the public one. The public folder wins when both other
                        // lookups fail.
                        if (!Directory.Exists(MyDocFolder2 + "\\好詩欣賞"))
                        {
                            if (Directory.Exists(MyPicFolder2 + "\\好詩欣賞")) MyDocFolder2 = MyPicFolder2;
                            if (Directory.Exists(ShareDocFolder2 + "\\好詩欣賞")) MyDocFolder2 = ShareDocFolder2;
                        }

                        if (Directory.Exists(MyDocFolder2 + "\\好詩欣賞"))
                        {
                            string[] filesTMep = new string[]{ "AUTORUN.INF",
                            "七言絕句.pptx",
                            "PresentationPackage.css",
                            "PresentationPackage.html",
                            "PresentationPackage.ico",
                            "background.jpg",
                            "button.jpg",
                            "shdwLeft.jpg",
                            "shdwRight.jpg"};
                            // Each file from the third entry onward must exist under
                            // 好詩欣賞\PresentationPackage. Each missing file adds one to errorCount,
                            // and any nonzero count gives the single message.
                            for (int i = 0; i < filesTMep.Length; i++)
                            {
                                if (i == 0 && !filesTMep[i].ToLower().Equals("autorun.inf"))
                                    errorCount += 1;
                                else if (i == 1 && filesTMep[i].ToLower().IndexOf(".pptx") == -1)
                                    errorCount += 1;
                                else if (i >= 2 && !File.Exists(MyDocFolder2 + "\\好詩欣賞\\PresentationPackage\\" + filesTMep[i]))
                                    errorCount += 1;
                            }
                        }
                        else
                        {
                            errorCount += 1;
                        }
                        if (errorCount != 0)
                            unsatisfiedFactors = "未將簡報封裝成光碟，儲存路徑設於「文件」資料夾中，新建資料夾名稱為「好詩欣賞」。(注意：完成時，不開啟資料夾，且接受其他預設設定) ";
                        break;
                }
                #endregion
                #region 錯誤處理
                if (!string.IsNullOrEmpty(unsatisfiedFactors))
                {
                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, returnSlides));
                }
                #endregion
            }
            catch
            {
                list.Add(new ResultInfo("結果錯誤*", defaultFlag, ""));
            }

            return list;
        }

        #endregion

        #region P32
        /// <summary>
        /// Grades the P32 tasks with the same structure as P31: theme and transition checks on the
        /// eighth slide's chain, per-slide lists, presentation properties, live print options and
        /// file-system checks.
        /// </summary>
        private List<ResultInfo> P32(string scriptId)
        {
            List<ResultInfo> list = new List<ResultInfo>();
            String unsatisfiedFactors = string.Empty;
            string returnSlides = string.Empty;
            int errorCount = 0;
            int defaultFlag = -10;
            try
            {
                #region 編修投影片
                switch (scriptId.ToLower())
                {
                    case "p3201":
                        Dictionary<int, TORSALIONode> rootNode0 = getSlideNode(rootNode, 7);
                        TORSALIONode slide0 = rootNode0[6];
                        bool result1 = false;
                        bool result2 = false;
                        bool result3 = false;
                        if (slide0 != null)
                        {
                            TORSALIOAttribute attr = slide0.attributes.Find(slide0.ByAttrName("name"));
                            if (attr != null && attr.value.Equals("簡報3"))
                                result1 = true;
                            // The colour scheme only needs to contain the fragment in its name;
                            // the effect scheme name must match exactly.
                            TORSALIOAttribute attr2 = TORSALIONodeHelper.SearchAttrByAttrName(slide0, "a:clrScheme", "name");
                            if (attr2 != null && attr2.value.Contains("跑馬"))
                                result2 = true;

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(slide0, "a:fmtScheme", "name", "光面") != null)
                                result3 = true;
                        }

                        if (!result1 && !result2 && !result3)
                            list.Add(new ResultInfo("未使用位於「文件」資料夾中的「reuse.thmx」做為簡報檔的佈景主題。並套用「跑馬燈」佈景主題色彩，設定「光面」效果", defaultFlag, ""));
                        else
                        {
                            if (!result1)
                                list.Add(new ResultInfo("未使用位於「文件」資料夾中的「reuse.thmx」做為簡報檔的佈景主題", defaultFlag, ""));
                            if (!result2)
                                list.Add(new ResultInfo("未使用「跑馬燈」佈景主題色彩", defaultFlag, ""));
                            if (!result3)
                                list.Add(new ResultInfo("未設定「光面」效果", defaultFlag, ""));
                        }
                        return list;
                    case "p3202":
                        Dictionary<int, TORSALIONode> rootNode1 = getSlideNode(rootNode, 7);
                        TORSALIONode node2 = rootNode1[4];
                        bool result1_1 = false;
                        bool result2_1 = false;
                        TORSALIONode acNode = TORSALIONodeHelper.SearchNodeByName(node2, "mc:AlternateContent");
                        // Horizontal blinds are recognised by a p:blinds element with no dir
                        // attribute, so the default direction applies. Any explicit dir fails.
                        if (TORSALIONodeHelper.SearchNodeByName(acNode, "p:blinds") != null && TORSALIONodeHelper.SearchAttrByAttrName(acNode, "p:blinds", "dir") == null)
                            result1_1 = true;
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(acNode, "p:snd", "name", "laser.wav") != null)
                            result2_1 = true;

                        if (!result1_1 && !result2_1)
                            list.Add(new ResultInfo("未設定所有投影片轉場效果為「百葉窗」，方向「水平」，並設定「雷射」音效", defaultFlag, ""));
                        else if (!result1_1)
                            list.Add(new ResultInfo("未設定所有投影片轉場效果為「百葉窗」，方向「水平」", defaultFlag, ""));
                        else if (!result2_1)
                            list.Add(new ResultInfo("未設定所有投影片轉場效果設定「雷射」音效", defaultFlag, ""));

                        return list;
                    case "p3203":
                        Dictionary<int, TORSALIONode> rootNode11 = getSlideNode(rootNode, 0);
                        Dictionary<int, TORSALIONode> rootNode12 = getSlideNode(rootNode, 1);
                        Dictionary<int, TORSALIONode> rootNode13 = getSlideNode(rootNode, 2);
                        TORSALIONode node20 = rootNode11[0];
                        TORSALIONode node30 = rootNode12[0];
                        TORSALIONode node40 = rootNode13[0];
                        TORSALIONode slide2 = TORSALIONodeHelper.SearchNodeByAttrVal(node20, "p:ph", "type", "ftr");
                        TORSALIONode slide3 = TORSALIONodeHelper.SearchNodeByAttrVal(node30, "p:ph", "type", "ftr");
                        TORSALIONode slide4 = TORSALIONodeHelper.SearchNodeByAttrVal(node40, "p:ph", "type", "ftr");
                        TORSALIONode slide12 = TORSALIONodeHelper.SearchNodeByAttrVal(node20, "p:ph", "type", "dt");
                        TORSALIONode slide13 = TORSALIONodeHelper.SearchNodeByAttrVal(node30, "p:ph", "type", "dt");
                        TORSALIONode slide14 = TORSALIONodeHelper.SearchNodeByAttrVal(node40, "p:ph", "type", "dt");
                        bool result1_2 = false;
                        bool result2_2 = false;
                        // Slide 1 must have no footer placeholder while slides 2 and 3 have one.
                        // The footer text is then searched in the node three levels above slide
                        // 3's footer p:ph.
                        if (slide2 == null && slide3 != null && slide4 != null)
                        {
                            TORSALIONode valNode3 = slide4.ParentNode.ParentNode.ParentNode;
                            if (TORSALIONodeHelper.SearchNodeByValueContains(valNode3, "a:t", "資源回收人人有責") != null)
                                result1_2 = true;
                        }
                        if (slide12 == null && slide13 != null && slide14 != null)
                        {
                            TORSALIONode val4Node = TORSALIONodeHelper.SearchParentNodeByName(slide14, "p:sp");
                            // The date passes when slide 3's date shape holds an a:fld of type
                            // "datetime1", and only if slide 1 lacks a date placeholder while
                            // slides 2 and 3 have one.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(val4Node, "a:fld", "type", "datetime1") != null)
                                result2_2 = true;
                        }
                        if (!result1_2 && !result2_2)
                            list.Add(new ResultInfo("未設定除了第1張投影片之外，將其他投影片頁尾插入文字「資源回收人人有責」，並插入自動更新的日期時間格式為「2018/12/31」", defaultFlag, ""));
                        else if (!result1_2)
                            list.Add(new ResultInfo("未設定除了第1張投影片之外，將其他投影片頁尾插入文字「資源回收人人有責」", defaultFlag, ""));
                        else if (!result2_2)
                            list.Add(new ResultInfo("未設定除了第1張投影片之外，插入自動更新的日期時間格式為「2018/12/31」", defaultFlag, ""));
                        return list;
                    case "p3204":
                        string message7 = "";
                        string message71 = "";
                        // Slides 10 to 15 must each have advClick="0" and advTm="3000" on
                        // p:transition. advTm is in milliseconds, so that is 3 seconds.
                        for (int i = 10; i <= 15; i++)
                        {
                            int x = i - 1;
                            Dictionary<int, TORSALIONode> rootNode = getSlideNode(this.rootNode, x);
                            TORSALIONode node = rootNode[0];
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node, "p:transition", "advClick", "0") == null)
                                message7 += message7.Length == 0 ? i.ToString() : "," + i.ToString();
                            // The two lists are built separately so that the combined message is
                            // used only when the same slides failed both settings.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(node, "p:transition", "advTm", "3000") == null)
                                message71 += message71.Length == 0 ? i.ToString() : "," + i.ToString();
                        }
                        if (!string.IsNullOrEmpty(message7) || !string.IsNullOrEmpty(message71))
                        {
                            if (message7 == message71)
                                list.Add(new ResultInfo("未將第 " + message7.Replace(",", "、") + " 張投影片「廢照明光源」起至最後一張投影片，取消投影片按滑鼠換頁的功能，設定每3秒自動換頁", defaultFlag, "Slides=" + message7));
                            else
                            {
                                if (!string.IsNullOrEmpty(message7))
                                    list.Add(new ResultInfo("未將第 " + message7.Replace(",", "、") + " 張投影片，取消投影片按滑鼠換頁的功能", defaultFlag, "Slides=" + message7));
                                if (!string.IsNullOrEmpty(message71))
                                    list.Add(new ResultInfo("未將第 " + message71.Replace(",", "、") + " 張投影片，設定每3秒自動換頁", defaultFlag, "Slides=" + message71));
                            }
                        }
                        return list;
                    case "p3205":
                        string message8 = "", message81 = "", message82 = "", message83 = "", message84 = "";
                        for (int i = 13; i <= 15; i++)
                        {
                            int x = i - 1;
                            Dictionary<int, TORSALIONode> rootNode35 = getSlideNode(this.rootNode, x);
                            TORSALIONode node3Tmp = rootNode35[0];
                            // The first rect-geometry shape on each of slides 13 to 15 is taken as
                            // the button. Slides without one go only into message8.
                            TORSALIONode nvSpPrNode = TORSALIONodeHelper.SearchNodeByAttrVal(node3Tmp, "a:prstGeom", "prst", "rect");
                            if (nvSpPrNode == null)
                                message8 += message8.Length == 0 ? i.ToString() : "," + i.ToString();
                            else
                            {
                                TORSALIONode parNode = TORSALIONodeHelper.SearchParentNodeByName(nvSpPrNode, "p:sp");
                                TORSALIONode sldNode = TORSALIONodeHelper.SearchNodeByName(parNode, "a:xfrm");
                                if (getXfrm(sldNode, 1) != 5 || getXfrm(sldNode, 2) != 2)
                                    message81 += message81.Length == 0 ? i.ToString() : "," + i.ToString();
                                // The joined text must equal the phrase exactly, so extra spaces
                                // or added words fail.
                                if (SearchValuesByNodeName(parNode, "a:t") != "回到前頁")
                                    message82 += message82.Length == 0 ? i.ToString() : "," + i.ToString();
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(parNode, "a:hlinkClick", "action", "ppaction://hlinkshowjump?jump=previousslide") == null)
                                    message83 += message83.Length == 0 ? i.ToString() : "," + i.ToString();
                                // Position is compared exactly after rounding: x = 3960000 EMU
                                // gives 11.00 and y = 5040000 EMU gives 14.00.
                                if (getXfrm(sldNode, 3) != 11 || getXfrm(sldNode, 4) != 14)
                                    message84 += message84.Length == 0 ? i.ToString() : "," + i.ToString();
                            }
                        }
                        if (!string.IsNullOrEmpty(message8) && string.IsNullOrEmpty(message81) && string.IsNullOrEmpty(message83) && string.IsNullOrEmpty(message82) && string.IsNullOrEmpty(message84))
                            list.Add(new ResultInfo("未分別在第 " + message8.Replace(",", "、") + " 張投影片下方繪製寬5公分、高2公分的「矩形」，輸入文字「回到前頁」。並設定動作，當滑鼠按一下圖案可以跳到「上一張投影片」。位置為距左上角水平11公分、垂直14公分", defaultFlag, "Slides=" + message8));
                        else
                        {
                            if (!string.IsNullOrEmpty(message8))
                                list.Add(new ResultInfo("未分別在第 " + message8.Replace(",", "、") + " 張投影片下方繪製寬5公分、高2公分的「矩形」，輸入文字「回到前頁」。並設定動作，當滑鼠按一下圖案可以跳到「上一張投影片」。位置為距左上角水平11公分、垂直14公分", defaultFlag, "Slides=" + message8));
                            if (!string.IsNullOrEmpty(message81))
                                list.Add(new ResultInfo("未分別在第 " + message81.Replace(",", "、") + " 張投影片設定：寬5公分、高2公分的「矩形」", defaultFlag, "Slides=" + message81));
                            if (!string.IsNullOrEmpty(message82))
                                list.Add(new ResultInfo("未分別在第 " + message82.Replace(",", "、") + " 張投影片輸入文字「回到前頁」", defaultFlag, "Slides=" + message82));
                            if (!string.IsNullOrEmpty(message83))
                                list.Add(new ResultInfo("未分別在第 " + message83.Replace(",", "、") + " 張投影片設定動作，當滑鼠按一下圖案可以跳到「上一張投影片」", defaultFlag, "Slides=" + message83));
                            if (!string.IsNullOrEmpty(message84))
                                list.Add(new ResultInfo("未分別在第 " + message84.Replace(",", "、") + " 張投影片設定：位置為距左上角水平11公分、垂直14公分", defaultFlag, "Slides=" + message84));
                        }
                        return list;
                    case "p3206":
                        string message15 = "";
                        // Slides 10 to 12 are checked for show="0", the same hidden-slide rule as
                        // p3106.
                        for (int i = 10; i <= 12; i++)
                        {
                            int x = i - 1;
                            Dictionary<int, TORSALIONode> rootNode = getSlideNode(this.rootNode, x);
                            TORSALIONode node = rootNode[0];
                            TORSALIOAttribute s1 = node.attributes.Find(node.ByAttrName("show"));
                            if (s1 == null || !s1.value.Equals("0"))
                                message15 += message15.Length == 0 ? i.ToString() : "," + i.ToString();
                        }
                        if (!string.IsNullOrEmpty(message15))
                            list.Add(new ResultInfo("未隱藏第 " + message15.Replace(",", "、") + " 張投影片", defaultFlag, "Slides=" + message15));
                        return list;
                    case "p3207":
                        TORSALIONode prePros1 = TORSALIONodeHelper.getNode("ppt\\presProps.xml", "p:presentationPr");
                        // The full-screen show type is recognised by a p:present element in
                        // presentation properties.
                        if (prePros1 == null || TORSALIONodeHelper.SearchNodeByName(prePros1, "p:present") == null)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定投影片放映類型為「由演講者簡報(全螢幕)」\n";
                        }
                        // The slide range needs a p:sldRg with end "9" and st "1". Its message is
                        // appended, so it can follow the show-type message.
                        if (!(prePros1 != null && TORSALIONodeHelper.SearchNodeByAttrVal(prePros1, "p:sldRg", "end", "9") != null) || TORSALIONodeHelper.SearchNodeByAttrVal(prePros1, "p:sldRg", "st", "1") == null)
                        {
                            errorCount += 1;
                            unsatisfiedFactors += "未設定放映投影片從「1至9」";
                        }

                        // Both checks failing replaces the joined text with one combined message.
                        if (errorCount == 2)
                        {
                            unsatisfiedFactors = "未設定投影片放映類型為「由演講者簡報(全螢幕)」，放映投影片從「1至9」\n";
                        }

                        break;
                    case "p3208":
                        // The show named 資源再利用 must list exactly eight slides, and each must
                        // resolve to one of slides 2 to 9.
                        TORSALIONode preCustomL = TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:custShowLst");
                        if (preCustomL == null)
                        {
                            unsatisfiedFactors = "未以「資源再利用」名稱自訂投影片放映，其中包括第2至9張投影片";
                        }
                        else
                        {
                            TORSALIONode preCustom = TORSALIONodeHelper.SearchNodeByAttrVal(preCustomL, "p:custShow", "name", "資源再利用");
                            if (preCustom == null)
                            {
                                unsatisfiedFactors = "未以「資源再利用」名稱自訂投影片放映，其中包括第2至9張投影片";
                            }
                            else
                            {
                                List<TORSALIONode> rIdNode = TORSALIONodeHelper.SearchNodesByName(preCustom, "p:sld");
                                // Eight entries are required before resolving, matching the eight
                                // paths in the expected list.
                                if (rIdNode == null || rIdNode.Count != 8)
                                {
                                    unsatisfiedFactors += "未設定 自訂投影片放映包括第2至9張投影片 \n";
                                }
                                else
                                {
                                    int count = 0;
                                    string[] stringArr = new[] { "slides/slide2.xml", "slides/slide3.xml", "slides/slide4.xml", "slides/slide5.xml", "slides/slide6.xml", "slides/slide7.xml", "slides/slide8.xml", "slides/slide9.xml" };
                                    foreach (TORSALIONode nodeTmp in rIdNode)
                                    {
                                        string rIdTmp = TORSALIONodeHelper.getRelationshipTarget("ppt\\_rels\\presentation.xml.rels", nodeTmp.attributes.Find(nodeTmp.ByAttrName("r:id")).value);
                                        if (!string.IsNullOrEmpty(rIdTmp) && stringArr.Contains(rIdTmp))
                                        {
                                            count++;
                                        }
                                    }
                                    if (count != 8)
                                    {
                                        unsatisfiedFactors += "未設定 自訂投影片放映包括第2至9張投影片 \n";
                                    }
                                }
                            }
                        }
                        break;
                    case "p3209":
                        // As in p3109, the printer name comes from the live print options and is
                        // compared after lower-casing.
                        if (!inpp.ActivePresentation.PrintOptions.ActivePrinter.ToLower().Equals("microsoft xps document writer"))
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未使用「Microsoft XPS Document Writer」印表機\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        int[] rangeStartTmp = new int[inpp.ActivePresentation.PrintOptions.Ranges.Count];
                        int[] rangeEndTmp = new int[inpp.ActivePresentation.PrintOptions.Ranges.Count];
                        if (inpp.ActivePresentation.PrintOptions.Ranges != null && inpp.ActivePresentation.PrintOptions.Ranges.Count > 0)
                        {
                            for (int i = 0; i < inpp.ActivePresentation.PrintOptions.Ranges.Count; i++)
                            {
                                rangeStartTmp[i] = inpp.ActivePresentation.PrintOptions.Ranges[i + 1].Start;
                                rangeEndTmp[i] = inpp.ActivePresentation.PrintOptions.Ranges[i + 1].End;
                            }
                        }

                        // The first print range must run from slide 2 to slide 13 and the range
                        // type must be a slide range.
                        if (inpp.ActivePresentation.PrintOptions.RangeType != PpPrintRangeType.ppPrintSlideRange || rangeStartTmp[0] != 2 ||
                            rangeEndTmp[0] != 13)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定列印投影片2～13\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // The handout layout must be the six-slides-per-page output type.
                        if (inpp.ActivePresentation.PrintOptions.OutputType != PpPrintOutputType.ppPrintOutputSixSlideHandouts)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定以「6張水平投影片」講義版面配置列印簡報\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        TORSALIONode sldSizeNode = TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:notesSz");
                        if (Convert.ToInt32(sldSizeNode.attributes.Find(sldSizeNode.ByAttrName("cx")).value) < 9000000)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定方向為「橫向」\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // The colour mode must be black and white, which is the grayscale the
                        // message asks for.
                        if (inpp.ActivePresentation.PrintOptions.PrintColorType != PpPrintColorType.ppPrintBlackAndWhite)
                        {
                            errorCount += 1;
                            unsatisfiedFactors = "未設定色彩模式為「灰階」\n";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        if (errorCount >= 5)
                        {
                            list.Clear();
                            unsatisfiedFactors = "未使用「Microsoft XPS Document Writer」印表機，列印第2～13張投影片，以「6張水平投影片」講義版面配置列印簡報，方向為「橫向」，色彩模式為「灰階」，檔案名稱為「資源回收」，儲存於「文件」資料夾。(注意：接受其他預設設定)";
                            list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                        }
                        // The output file is looked for only when every print check passed, under
                        // either the .xps or the .oxps extension.
                        if (errorCount == 0)
                        {
                            string MyDocFolder2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string MyPicFolder2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            string ShareDocFolder2 = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                            if (!File.Exists(MyDocFolder2 + "\\資源回收.xps") && !File.Exists(MyPicFolder2 + "\\資源回收.xps") &&
                                !File.Exists(ShareDocFolder2 + "\\資源回收.xps") && !File.Exists(MyDocFolder2 + "\\資源回收.oxps") &&
                                !File.Exists(MyPicFolder2 + "\\資源回收.oxps") && !File.Exists(ShareDocFolder2 + "\\資源回收.oxps"))
                            {
                                unsatisfiedFactors = "未將檔名名稱為「資源回收」，儲存於「文件」資料夾";
                                list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, ""));
                            }
                        }
                        return list;
                    case "p3210":
                        // The PDF only has to exist under this name in the user or public
                        // Documents folder; its contents are not examined.
                        string MyDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string MyPicFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string ShareDocFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                        if (!File.Exists(MyDocFolder + "\\資源再利用.pdf") && !File.Exists(MyPicFolder + "\\資源再利用.pdf") &&
                            !File.Exists(ShareDocFolder + "\\資源再利用.pdf"))
                        {
                            unsatisfiedFactors = "未將「資源再利用」自訂放映儲存成PDF文件，並儲存於「文件」資料夾，檔名為「資源再利用.pdf」";
                        }
                        break;
                }
                #endregion
                #region 錯誤處理
                if (!string.IsNullOrEmpty(unsatisfiedFactors))
                {
                    list.Add(new ResultInfo(unsatisfiedFactors, defaultFlag, returnSlides));
                }
                #endregion
            }
            catch
            {
                list.Add(new ResultInfo("結果錯誤*", defaultFlag, ""));
            }

            return list;
        }
        #endregion
        #endregion


        #region mix
        /// <summary>
        /// 搜尋節點底下的特定值
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        private String SearchValuesByNodeName(TORSALIONode StartNode, string NodeName)
        {
            // Joins the text values of every matching node in the order the helper returns them,
            // with no separator. When none match, the result is the empty string.
            String values = "";
            List<TORSALIONode> slist = TORSALIONodeHelper.SearchNodesByName(StartNode, NodeName);
            foreach (TORSALIONode element in slist)
                if (element != null) values += element.value;
            return values;
        }
        /// <summary>
        /// 取得按鈕 回上頁
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="ActionNameA"></param>
        /// <param name="ActionNameB"></param>
        /// <returns></returns>
        public TORSALIONode getButtonAction(TORSALIONode StartNode, String ActionNameA, String ActionNameB)
        {
            // Scans each p:nvSpPr in order and returns the p:cNvPr of the first one whose name
            // contains both fragments. Callers climb two ParentNode steps from it to reach the
            // p:sp. No match, or any exception during the scan, gives null.
            try
            {
                List<TORSALIONode> aList = TORSALIONodeHelper.SearchNodesByName(StartNode, "p:nvSpPr");
                if (aList == null || aList.Count == 0)
                {
                    return null;
                }
                for (int i = 0; i < aList.Count; i++)
                {
                    if (TORSALIONodeHelper.SearchAttrByAttrName(aList[i], "p:cNvPr", "name") != null)
                    {
                        TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(aList[i], "p:cNvPr", "name");
                        // Both tests are plain substring checks, so the fragments may appear in
                        // any order and with other text around them.
                        if (attr.value.Contains(ActionNameA) && attr.value.Contains(ActionNameB))
                        {
                            return TORSALIONodeHelper.SearchNodeByName(aList[i], "p:cNvPr");
                        }
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 判斷檔案是否相等
        /// </summary>
        /// <param name="md5Num"></param>
        /// <param name="location"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        private bool CheckFileEqual(string md5Num, string location, string filename)
        {
            // A relationship target such as "../media/image3.png" loses its "../" so it can be
            // joined under the extracted ppt folder. Replace removes every occurrence, not only
            // the leading one.
            if (filename.StartsWith("../"))
            {
                filename = filename.Replace("../", "");
            }
            bool RESULT = false;
            string path = "";
            // location picks the base folder, and the two named folders fall back to their public
            // counterparts when the user's copy is absent. Every task here passes an empty string,
            // which takes the default branch: DecompressedRoot + "ppt\\" + "" + "\\" +
            // "media/image3.png", with a doubled backslash before the relative path.
            switch (location.ToLower())
            {
                case "mydocuments":
                    path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                    if (!File.Exists(path))
                    {
                        String filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\" + filename;
                        if (File.Exists(filePath))
                        {
                            path = filePath;
                        }
                    }
                    break;
                case "mypictures":
                    path = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\" + filename;
                    if (!File.Exists(path))
                    {
                        String filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures) + "\\" + filename;
                        if (File.Exists(filePath))
                        {
                            path = filePath;
                        }
                    }
                    break;
                case "mydocuments/folder":
                    path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                    break;
                case "mypictures/folder":
                    path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + filename;
                    break;
                default:
                    path = DecompressedRoot + "ppt\\" + location + "\\" + filename;
                    break;
            }

            // A missing file simply counts as a mismatch and returns false.
            FileInfo info = new FileInfo(path);

            if (!info.Exists)
            {
                return false;
            }
            else
            {
                FileStream tmp_stream = null;
                using (tmp_stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The whole file is read into memory and Base64-encoded, and the digest of
                    // that text, lower-cased, is compared with md5Num. Only the computed side is
                    // lower-cased, so md5Num must be given in lower case to ever match.
                    byte[] bytes = new byte[tmp_stream.Length];
                    tmp_stream.Read(bytes, 0, bytes.Length);
                    string Result = System.Convert.ToBase64String(bytes);
                    if (DataCryptor.getMD5(Result).ToLower().Equals(md5Num))
                    {
                        return true;
                    }
                }
                return RESULT;
            }
        }
        /// <summary>
        /// 將Metric單位轉為cm
        /// </summary>
        /// <param name="nNode"></param>
        /// <param name="iType"></param>
        public double getXfrm(TORSALIONode nNode, int iType)
        {
            // Returns 0 for a null node, an iType other than 1 to 4, a missing attribute or
            // unparsable text. A missing transform therefore reads as zero size at the origin, and
            // no check in this class has 0 as its target.
            if (nNode == null)
                return 0;
            string node = string.Empty;
            string tmp = string.Empty;
            double val = 0;
            // 1 and 2 read the extent's cx and cy (width and height); 3 and 4 read the offset's x
            // and y.
            switch (iType)
            {
                case 1:
                    node = "a:ext";
                    tmp = "cx";
                    break;
                case 2:
                    node = "a:ext";
                    tmp = "cy";
                    break;
                case 3:
                    node = "a:off";
                    tmp = "x";
                    break;
                case 4:
                    node = "a:off";
                    tmp = "y";
                    break;
            }
            if (node.Length == 0 || tmp.Length == 0)
                return 0;

            // The first a:ext or a:off found under nNode is used. Callers pass either an a:xfrm or
            // a whole shape; for a shape, the first transform found in search order is read.
            TORSALIOAttribute tmpNode = TORSALIONodeHelper.SearchAttrByAttrName(nNode, node, tmp);
            if (tmpNode == null)
                return 0;
            double.TryParse(tmpNode.value, out val);
            // EMU are converted at 360000 per centimetre and rounded to two decimals, with
            // Math.Round's default to-even rule at midpoints. For example, cx = 6480000 gives 18.0
            // and cy = 1386000 gives 3.85.
            return Math.Round((val / 360000), 2);
        }

        /// <summary>
        /// 取得簡報數量
        /// </summary>
        /// <returns></returns>
        public int getPresentationCount()
        {
            // Counts the direct children of p:sldIdLst, one per slide. It returns 0 when
            // presentation.xml or the list is missing.
            TORSALIONode temp = getPresentation();
            if (temp != null)
            {
                TORSALIONode sldIdLst = TORSALIONodeHelper.SearchNodeByName(temp, "p:sldIdLst");
                if (sldIdLst != null)
                {
                    return sldIdLst.subnodes.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// 取得圖表節點
        /// </summary>
        /// <param name="rootName"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public TORSALIONode getDiagram(TORSALIONode rootName, String Id)
        {
            String path = "";
            // For "drawing", every relationship whose Target contains "drawing" is visited and the
            // last one wins; a relationship with no Target attribute throws and null is returned.
            // Other ids are looked up by the Relationship Id attribute.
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
                                path = rootName.subnodes[i].attributes.Find(rootName.subnodes[i].ByAttrName("Target")).value;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                else
                {
                    TORSALIONode Node = TORSALIONodeHelper.SearchNodeByAttrVal(rootName, "Relationship", "Id", Id);
                    path = Node.attributes.Find(Node.ByAttrName("Target")).value;
                }
                // A target such as "../diagrams/data1.xml" becomes "ppt/diagrams/data1.xml" and is
                // read from the extraction root. That root is rebuilt here from DocFileName in the
                // same way CheckCustomScript built DecompressedRoot.
                String tPath = path.Replace("..", "ppt");
                String root = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";
                if (File.Exists(root + tPath))
                {
                    try
                    {
                        TORSALIONode tmpStempNode = new TORSALIONode();
                        // The part is read as UTF-8 and loaded into a new TORSALIONode through
                        // AddNode. Any read or parse failure returns null.
                        String xml = File.ReadAllText(root + tPath, Encoding.UTF8);
                        XmlReader reader = XmlReader.Create(new StringReader(xml));
                        tmpStempNode.AddNode(reader, 0);
                        return tmpStempNode;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                else return null;
            }
            else return null;
        }

        /// <summary>
        /// 取得簡報節點
        /// </summary>
        /// <returns></returns>
        public TORSALIONode getPresentation()
        {
            // The root p:presentation element of presentation.xml, whose p:sldIdLst gives the
            // slide count.
            return TORSALIONodeHelper.getNode("ppt\\presentation.xml", "p:presentation");
        }

        /// <summary>
        /// 取得母片節點
        /// </summary>
        /// <returns></returns>
        public TORSALIONode getMasterNode()
        {
            // Always the first master part, whatever master the slides actually use.
            return TORSALIONodeHelper.getNode("ppt\\slideMasters\\slideMaster1.xml", "p:sldMaster");
        }

        /// <summary>
        /// 取得母片主題節點
        /// </summary>
        /// <returns></returns>
        public TORSALIONode getMasterThemeNode()
        {
            // Always the first theme part, whatever theme the masters actually reference.
            return TORSALIONodeHelper.getNode("ppt\\theme\\theme1.xml", "a:theme");
        }

        /// <summary>
        /// 取得投影片節點
        /// </summary>
        /// <param name="rootName"></param>
        /// <param name="slidesIndex"></param>
        /// <returns></returns>
        public Dictionary<int, TORSALIONode> getSlideNode(TORSALIONode rootName, int slidesIndex)
        {
            // Builds a dictionary for the zero-based slidesIndex: 0 is the slide, 1 its
            // relationships, 2 its layout, 3 the layout relationships, 4 the master and 6 the
            // theme. Each step depends on the previous one, so a failed step leaves all later keys
            // to be filled with null at the end.
            Dictionary<int, TORSALIONode> nodeDic = new Dictionary<int, TORSALIONode>();
            // The slide list comes from the rootNode field set by setRootNode, in document order,
            // so index 0 is the first slide shown.
            List<TORSALIONode> slidesList = TORSALIONodeHelper.SearchNodesByName(rootNode, "p:sldId");

            if (slidesList != null && slidesList.Count > 0 && slidesIndex < slidesList.Count)
            {
                TORSALIOAttribute attrElement = slidesList[slidesIndex].attributes.Find(slidesList[slidesIndex].ByAttrName("r:id"));
                if (attrElement != null)
                {
                    // The slide's r:id resolves through the presentation relationships to a target
                    // such as "slides/slide3.xml".
                    string relTarget = TORSALIONodeHelper.getRelationshipTarget("ppt\\_rels\\presentation.xml.rels", attrElement.value);
                    if (!string.IsNullOrEmpty(relTarget))
                    {
                        TORSALIONode sldNode = TORSALIONodeHelper.getNode("ppt\\" + relTarget, "p:sld");
                        nodeDic.Add(0, sldNode);
                        // A two-part target gives the folder and file name, so slide3.xml's
                        // relationships are read from ppt\slides\_rels\slide3.xml.rels.
                        string[] strArray = relTarget.Split('/');
                        if (strArray.Length == 2)
                        {
                            nodeDic.Add(1, TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", strArray[0], strArray[1]), "Relationships"));
                            TORSALIONode relationNode = TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", strArray[0], strArray[1]), "Relationships");
                            string rId = "";
                            if (relationNode != null)
                            {
                                // Every slideLayout relationship is visited and the last one wins,
                                // though a slide normally has exactly one.
                                foreach (TORSALIONode node in relationNode.subnodes)
                                {
                                    TORSALIOAttribute typeAttrElement = node.attributes.Find(node.ByAttrName("Target"));
                                    if (typeAttrElement != null && typeAttrElement.value.Contains("slideLayout"))
                                    {
                                        TORSALIOAttribute RidAttrElement = node.attributes.Find(node.ByAttrName("Id"));
                                        if (RidAttrElement != null)
                                            rId = RidAttrElement.value;
                                    }
                                }
                            }

                            string slideTarget = TORSALIONodeHelper.getRelationshipTarget(string.Format("ppt\\{0}\\_rels\\{1}.rels", strArray[0], strArray[1]), rId);

                            if (!string.IsNullOrEmpty(slideTarget))
                            {
                                // Layout targets are relative, such as
                                // "../slideLayouts/slideLayout2.xml". Replacing ".." with "ppt"
                                // makes the path package-relative, and its three '/' parts give
                                // the folder and file for the layout's relationship part.
                                nodeDic.Add(2, TORSALIONodeHelper.getNode(slideTarget.Replace("..", "ppt"), "p:sldLayout"));
                                string[] sStrArray = slideTarget.Split('/');
                                if (sStrArray.Length == 3)
                                {
                                    TORSALIONode layoutNode = TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", sStrArray[1], sStrArray[2]), "Relationships");
                                    nodeDic.Add(3, layoutNode);
                                    // The master is found by the full slideMaster relationship
                                    // type URI, not by file name.
                                    TORSALIONode masterNode = TORSALIONodeHelper.SearchNodeByAttrVal(layoutNode, "Relationship", "Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster");
                                    if (masterNode != null)
                                    {
                                        TORSALIOAttribute relAttrElement = masterNode.attributes.Find(masterNode.ByAttrName("Target"));
                                        if (relAttrElement != null)
                                        {
                                            nodeDic.Add(4, TORSALIONodeHelper.getNode(relAttrElement.value.Replace("..", "ppt"), "p:sldMaster"));
                                            string[] mStrArray = relAttrElement.value.Split('/');
                                            if (sStrArray.Length == 3)
                                            {
                                                TORSALIONode themeNode = TORSALIONodeHelper.getNode(string.Format("ppt\\{0}\\_rels\\{1}.rels", mStrArray[1], mStrArray[2]), "Relationships");
                                                nodeDic.Add(5, layoutNode);
                                                // The theme is found the same way, through the
                                                // master's relationship part and the theme
                                                // relationship type URI.
                                                TORSALIONode redNode = TORSALIONodeHelper.SearchNodeByAttrVal(themeNode, "Relationship", "Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme");
                                                if (redNode != null)
                                                {
                                                    TORSALIOAttribute aAttrElement = redNode.attributes.Find(redNode.ByAttrName("Target"));
                                                    if (aAttrElement != null)
                                                    {
                                                        nodeDic.Add(6, TORSALIONodeHelper.getNode(aAttrElement.value.Replace("..", "ppt"), "a:theme"));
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
            // The missing keys are filled with null, so callers can index 0 to 6 without a
            // KeyNotFoundException and only need to test for null.
            if (!nodeDic.ContainsKey(0)) nodeDic.Add(0, null);
            if (!nodeDic.ContainsKey(1)) nodeDic.Add(1, null);
            if (!nodeDic.ContainsKey(2)) nodeDic.Add(2, null);
            if (!nodeDic.ContainsKey(3)) nodeDic.Add(3, null);
            if (!nodeDic.ContainsKey(4)) nodeDic.Add(4, null);
            if (!nodeDic.ContainsKey(5)) nodeDic.Add(5, null);
            if (!nodeDic.ContainsKey(6)) nodeDic.Add(6, null);
            return nodeDic;
        }

        /// <summary>
        /// 取得所有投影片配劑
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, Dictionary<int, object>> getAllSlideLayoutNode()
        {
            // Only slideMaster1's relationships are read, so layouts of any other master are
            // ignored. Each layout is keyed by its type attribute, and layouts without one are
            // skipped.
            Dictionary<string, Dictionary<int, object>> macthingDic = new Dictionary<string, Dictionary<int, object>>();
            TORSALIONode pnode = TORSALIONodeHelper.getNode("ppt\\slideMasters\\_rels\\slideMaster1.xml.rels", "Relationships");

            if (pnode != null)
            {
                foreach (var item in pnode.subnodes)
                {
                    TORSALIOAttribute typeAttrElement = item.attributes.Find(item.ByAttrName("Target"));
                    if (typeAttrElement != null)
                    {
                        // Relationships whose target is not a layout, such as the theme, are
                        // skipped.
                        if (!typeAttrElement.value.Contains("slideLayouts"))
                            continue;
                        TORSALIONode slideLayout = TORSALIONodeHelper.getNode(typeAttrElement.value.Replace("..", "ppt"), "p:sldLayout");
                        if (slideLayout != null)
                        {
                            TORSALIOAttribute layoutAttrElement = slideLayout.attributes.Find(slideLayout.ByAttrName("type"));
                            if (layoutAttrElement != null)
                            {
                                // Entry 0 keeps the raw relative target so that callers can
                                // rebuild the layout's relationship path, and entry 1 holds the
                                // parsed node. A second layout with the same type makes
                                // Dictionary.Add throw, which reaches the calling task's catch.
                                macthingDic.Add(layoutAttrElement.value, new Dictionary<int, object>()
                                {
                                    {0,typeAttrElement.value},
                                    {1,slideLayout}
                                });
                            }


                        }
                    }
                }
            }
            return macthingDic;
        }
        #endregion
    }
}
