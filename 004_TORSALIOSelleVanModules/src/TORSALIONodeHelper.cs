using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Globalization;
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Static grading helpers that walk TORSALIONode trees built from the saved document's XML
    /// parts. Almost every member is static, so DocFileName and filePath are shared by every
    /// caller. The styles, header and footer parts are found from DocFileName, so only one document
    /// can be graded at a time. Checks report through ResultInfo objects that carry a message, a
    /// score value and a location string such as "text=..." or "table=1_2_3".
    /// </summary>
    public class TORSALIONodeHelper
    {

        /// <summary>
        /// The instance keeps no state of its own. The constructor only copies the name into the
        /// static DocFileName, whose MD5 selects the folder that CheckFont, CheckRunFont,
        /// NewCheckFont, SearchHeaderNode and checkHeaderFooter read. Constructing a helper, or
        /// assigning DocFileName directly, must therefore happen before those checks run.
        /// </summary>
        public TORSALIONodeHelper(string DocFileName) {
            TORSALIONodeHelper.DocFileName = DocFileName;
        }

        /// <summary>
        /// Collects every run below StartNode whose own text (its w:t values joined) contains
        /// SimText. Matching is per run and case-sensitive, so text split across two runs is not
        /// found, and an empty SimText matches every run. Paragraphs inside tables are included
        /// because the name search descends through w:tbl, w:tr and w:tc.
        /// </summary>
        public static List<TORSALIONode> SearchRuns(TORSALIONode StartNode,string SimText) {
            List<TORSALIONode> SimNode = new List<TORSALIONode>();
            ParaSourceData PSD = new ParaSourceData();
            List<TORSALIONode> nodeList = SearchNodesByName(StartNode, "w:p");
            for (int i = 0; i < nodeList.Count; i++) {
                List<TORSALIONode> runNodeList = SearchNodesByName(nodeList[i], "w:r");
                for (int j = 0; j < runNodeList.Count; j++) {
                    if (getNodeText(runNodeList[j]).Contains(SimText)) {
                        SimNode.Add(runNodeList[j]);
                    }
                }
            }
            return SimNode;
        }


        /// <summary>
        /// 尋找文件內是否存在這段文字，比較時會把換行符號全部拿掉
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static ParaSourceData SearchParagraph(TORSALIONode StartNode, string Text, bool IsSimilarity) {
            // Returns the first paragraph that contains any 15-character chunk of Text, with
            // wtStart/wtEnd set to the indexes (in that paragraph's w:r list) of the runs that
            // cover the match, or null when nothing qualifies. CheckRunFont and the run-level
            // clauses of _checkByClause walk exactly that index range, so the run list must be
            // built the same way (SearchNodesByName on ParaNode) wherever the indexes are used.
            ParaSourceData PSD = new ParaSourceData();
            // SearchNodesByName stops descending at each w:p it finds, so this list holds
            // outermost paragraphs in document order, including those inside table cells.
            // Paragraphs nested in text boxes are reached separately through the text-box
            // recursion below.
            List<TORSALIONode> nodeList = SearchNodesByName(StartNode, "w:p");//搜尋文件段落
            for (int i = 0; i < nodeList.Count; i++) {
                TORSALIONode node = nodeList[i];
                switch (node.name.ToLower()) {
                    case "w:p":
                        String PText = "";

                        // PText is built from the paragraph's direct children only: runs inside
                        // hyperlinks, plain runs and ruby runs. Other children such as bookmarks
                        // or field containers add no text.
                        for (int j = 0; j < nodeList[i].subnodes.Count; j++) {
                            switch (nodeList[i].subnodes[j].name.ToLower()) {
                                case "w:hyperlink":
                                    for (int h = 0; h < nodeList[i].subnodes[j].subnodes.Count; h++) {
                                        switch (nodeList[i].subnodes[j].subnodes[h].name.ToLower()) {
                                            case "w:r":
                                                // Only the direct w:t children of the hyperlink's
                                                // run are read, so text in deeper structures of that
                                                // run is not part of PText.
                                                List<TORSALIONode> wtList1 = nodeList[i].subnodes[j].subnodes[h].subnodes.FindAll(nodeList[i].ByName("w:t"));//取出wt
                                                // A run with no text may carry an anchored text box.
                                                // The fixed element path reaches its w:txbxContent
                                                // and the search recurses into it, returning at once
                                                // when the box holds the text, before the outer
                                                // paragraph is compared.
                                                if (wtList1.Count == 0) {
                                                    //判斷textbox
                                                    string imgPath = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                    TORSALIONode ctnr = SearchNodeByPath(nodeList[i].subnodes[j].subnodes[h], imgPath);
                                                    if (ctnr != null) {
                                                        ParaSourceData PSD1 = SearchParagraph(ctnr, Text, IsSimilarity);
                                                        if (PSD1 != null) return PSD1;
                                                    }

                                                } else {
                                                    for (int k = 0; k < wtList1.Count; k++) {
                                                        PText += wtList1[k].value;
                                                    }
                                                }
                                                break;
                                            default: break;
                                        }
                                    }

                                    break;
                                case "w:r":
                                    // For a ruby run only the w:rubyBase text is added, so the
                                    // phonetic guide text above the characters does not break
                                    // matching against the expected base text.
                                    TORSALIONode ruby = SearchNodeByName(nodeList[i].subnodes[j], "w:ruby");
                                    if (ruby != null) {
                                        TORSALIONode rubyBase = SearchNodeByName(ruby, "w:rubyBase");
                                        List<TORSALIONode> _wrList2 = rubyBase.subnodes.FindAll(rubyBase.ByName("w:r"));
                                        for (int k = 0; k < _wrList2.Count; k++) {
                                            List<TORSALIONode> _wtList2 = _wrList2[k].subnodes.FindAll(rubyBase.ByName("w:t"));
                                            if (_wtList2.Count != 0) {
                                                for (int h = 0; h < _wtList2.Count; h++) {
                                                    PText += _wtList2[h].value;
                                                }
                                            }
                                        }
                                    } else {
                                        List<TORSALIONode> wtList2 = SearchNodesByName(nodeList[i], "w:t");//取出wt
                                        if (wtList2.Count != 0) {
                                            for (int k = 0; k < wtList2.Count; k++) {
                                                PText += wtList2[k].value;
                                            }
                                        } else {
                                            //判斷textbox
                                            string imgPath = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                            TORSALIONode ctnr = SearchNodeByPath(nodeList[i].subnodes[j], imgPath);
                                            if (ctnr != null) {
                                                ParaSourceData PSD1 = SearchParagraph(ctnr, Text, IsSimilarity);
                                                if (PSD1 != null) return PSD1;
                                            } 
                                        }
                                    }
                                    break;
                                default: break;
                            }//switch
                        }//for j

                        // Text is cut into 15-character chunks, and the paragraph is accepted as
                        // soon as any chunk occurs in PText, ignoring case. For a 30-character
                        // Text, a paragraph holding only its second 15 characters still qualifies,
                        // which is why the run walk below must tolerate a start index of -1.
                        string[] spTexts = spliter(Text, 15);
                        for (int j = 0; j < spTexts.Length; j++) {
                            if (PText.ToLower().IndexOf(spTexts.GetValue(j).ToString().ToLower()) >= 0) {
                                ParaSourceData newPSD = new ParaSourceData();
                                newPSD.ParaNode = node;
                                // The run range uses the exact, case-sensitive position of the
                                // whole Text. When only a chunk matched, IndexOf gives -1, so the
                                // start becomes -1 and the end Text.Length - 1, and the first w:t
                                // then sets wtStart to 0.
                                int index_Start_Point = PText.IndexOf(Text);
                                int index_End_Point = index_Start_Point + Text.Length;
                                // ChCount starts at -1 and is incremented before each run, so it
                                // always equals the current run's index in wrList, which is what
                                // wtStart and wtEnd must hold.
                                int ChCount = -1;
                                int WordCount = 0;
                                bool matched = false;

                                List<TORSALIONode> wrList = SearchNodesByName(newPSD.ParaNode, "w:r");
                                string nowtext = "";
                                // WordCount is the running length of all w:t text so far. Example
                                // with runs "ab","cd","efgh" and Text "cd" (start 2, end 4): run 0
                                // gives 2, so wtEnd is 0; run 1 gives 4 ≥ 3, so wtStart becomes 1
                                // and 4 ≤ 5 keeps wtEnd at 1; run 2 gives 8 > 5, which ends the
                                // range at runs 1..1.
                                for (int j2 = 0; j2 < wrList.Count; j2++) {
                                    ChCount++;
                                    List<TORSALIONode> wtList = wrList[j2].subnodes.FindAll(wrList[j2].ByName("w:t"));
                                    for (int j3 = 0; j3 < wtList.Count; j3++) {
                                        WordCount += wtList[j3].value.Length;
                                        // nowtext trims each w:t piece before joining, so the
                                        // exact comparison ignores spaces at the edges of each
                                        // piece but keeps inner spaces.
                                        nowtext += wtList[j3].value.Trim();
                                        // The first w:t whose cumulative length reaches start + 1
                                        // holds the first matched character, so its run becomes
                                        // wtStart; the matched flag keeps later runs from moving
                                        // it.
                                        if (WordCount >= index_Start_Point + 1 && !matched) {
                                            matched = true;
                                            newPSD.wtStart = ChCount;
                                        }
                                        // The + 1 lets a run that ends one character past the
                                        // match still count as inside the range.
                                        if (WordCount <= index_End_Point + 1)
                                            newPSD.wtEnd = ChCount;
                                        else//找到位置
                                        {
                                            // In exact mode the return needs the trimmed text of
                                            // every run from the start of the paragraph, not from
                                            // wtStart, to equal Text ignoring case; otherwise
                                            // scanning continues over later runs.
                                            if (!IsSimilarity) {
                                                if (nowtext.ToLower() == Text.ToLower()) return newPSD;
                                            } else
                                                return newPSD;
                                        }
                                    }
                                }
                                // After all runs, exact mode compares again with every space
                                // removed. Similarity mode returns the paragraph even if the walk
                                // never passed the end, in which case wtEnd is the last run's
                                // index. A failed exact compare moves on to the next chunk and
                                // then the next paragraph.
                                if (!IsSimilarity) {
                                    if (nowtext.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ","")) return newPSD;
                                } else
                                    return newPSD;
                            } //if
                        }
                        break;
                    case "w:tbl":
                        List<TORSALIONode> TrNodeList = node.subnodes.FindAll(node.ByName("w:tr"));
                        for (int j = 0; j < TrNodeList.Count; j++) {
                            List<TORSALIONode> TcNodeList = TrNodeList[j].subnodes.FindAll(TrNodeList[j].ByName("w:tc"));
                            for (int k = 0; k < TcNodeList.Count; k++) {
                                ParaSourceData rPSD = SearchParagraph(TcNodeList[k], Text, IsSimilarity);
                                if (rPSD != null) return rPSD;
                            }
                        }
                        break;
                    default:
                        for (int j = 0; j < StartNode.subnodes[i].subnodes.Count; j++) {
                            ParaSourceData nPSD = SearchParagraph(StartNode.subnodes[i].subnodes[j], Text, IsSimilarity);
                            if (nPSD != null) {
                                PSD = nPSD;
                                return nPSD;
                            }
                        }
                        break;
                }//switch
                
            }//for i
            // Null means no paragraph below StartNode qualified; every caller tests for it before
            // touching ParaNode.
            return null;
        }

        /// <summary>
        /// 檢查Run元件是否照指定字型
        /// </summary>
        /// <param name="psd">指定用SearchParagraph找出來的</param>
        /// <param name="ce">要檢查的字型屬性(w:eastAsia或w:ascii)</param>
        /// <param name="FontName">要檢查的字型</param>
        /// <param name="fontSize">要檢查的字型大小</param>
        /// <returns></returns>
        public static FontError CheckRunOneFont(TORSALIONode psd, string ce, string FontName, int fontSize) {
            // Checks one font slot for every non-empty run below psd and collects every failure in
            // lsEP instead of stopping at the first. ce picks which runs are examined: "w:ascii"
            // skips runs starting with a CJK character and "w:eastAsia" skips all others.
            FontError ret = new FontError();
            List<TORSALIONode> wrList = SearchNodesByName(psd, "w:r");
            for (int i = 0; i < wrList.Count; i++) {
                string text = getNodeText(wrList[i]);
                if (text == "") continue;
                // Only the first character decides: char.GetUnicodeCategory reports CJK ideographs
                // as OtherLetter, so a run "Abc中文" is treated as non-CJK and "中文abc" as CJK.
                var firstChar = text[0];
                var category = char.GetUnicodeCategory(firstChar);
                if (category == UnicodeCategory.OtherLetter && ce == "w:ascii") continue;
                if (category != UnicodeCategory.OtherLetter && ce == "w:eastAsia") continue;

                // FontName may list alternatives separated by '|' or '&'; when it contains '|'
                // that is the separator and '&' stays part of the names. A run passes when any
                // trimmed alternative is found, and SearchNodeByAttrVal compares values ignoring
                // case.
                if (FontName.Contains("|")|| FontName.Contains('&')) {
                    string[] fonts = FontName.Contains("|")?FontName.Split('|'):FontName.Split('&');
                    bool finded = false;
                    for (int k = 0; k < fonts.Length; k++) {
                        // For East Asian text a matching w:cs value is accepted as well as
                        // w:eastAsia, so a font set only in the complex-script slot still passes.
                        if (ce == "w:eastAsia") {
                            if (SearchNodeByAttrVal(wrList[i], "w:rFonts", "w:eastAsia", fonts[k].Trim()) != null
                                || SearchNodeByAttrVal(wrList[i], "w:rFonts", "w:cs", fonts[k].Trim()) != null
                                ) finded = true;
                        } else {
                            if (SearchNodeByAttrVal(wrList[i], "w:rFonts", ce, fonts[k].Trim()) != null) finded = true;
                        }
                    }
                    // When no alternative matches, the message reports the first w:rFonts value
                    // for ce found in the run, or 未知字型 (unknown font) when the run has none. '|'
                    // is shown as 或 ("or").
                    if (!finded) {
                        ret.IsChineseFontCorrect = false;
                        TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", ce);
                        if (fontAttr != null) ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + FontName.Replace("|", "或") + "，實際：" + fontAttr.value });
                        else ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + FontName.Replace("|", "或") + "，實際：未知字型" });
                    }
                } else {
                    // With a single font, an East Asian failure clears IsChineseFontCorrect and an
                    // ASCII failure clears IsEnglishFontCorrect. The ASCII comparison uses
                    // FontName without trimming.
                    if (ce == "w:eastAsia") {
                        if (SearchNodeByAttrVal(wrList[i], "w:rFonts", "w:eastAsia", FontName.Trim()) == null
                                && SearchNodeByAttrVal(wrList[i], "w:rFonts", "w:cs", FontName.Trim()) == null
                                ) {
                            ret.IsChineseFontCorrect = false;
                            TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", ce);
                            if (fontAttr != null) ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + FontName.Replace("|", "或") + "，實際：" + fontAttr.value });
                            else ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + FontName.Replace("|", "或") + "，實際：未知字型" });
                        }
                    } else {
                        if (SearchNodeByAttrVal(wrList[i], "w:rFonts", ce, FontName) == null) {
                            ret.IsEnglishFontCorrect = false;
                            TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", ce);
                            if (fontAttr != null) ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + FontName.Replace("|", "或") + "，實際：" + fontAttr.value });
                            else ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + FontName.Replace("|", "或") + "，實際：未知字型" });
                        }


                    }
                }
                // w:sz holds half-points, so a 10-point check searches for "20". A run without the
                // matching size is reported only when fontSize is not 12. The actual size shown is
                // the run's w:sz divided by 2, or 12點 when the run sets no size at all.
                if (SearchNodeByAttrVal(wrList[i], "w:sz", "w:val", (fontSize * 2).ToString()) == null) {
                    if (fontSize != 12) {
                        ret.IsFontSizeCorrent = false;
                        TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:sz", "w:val");
                        if (fontAttr == null)
                            ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型大小不正確應為：" + fontSize + "點，實際：12點" });
                        else
                            ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型大小不正確應為：" + fontSize + "點，實際：" + (Convert.ToInt32(fontAttr.value) / 2) + "點" });
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 檢查Run元件是否照指定字型
        /// </summary>
        /// <param name="psd">指定用SearchParagraph找出來的</param>
        /// <param name="fontName">要檢查字型名</param>
        /// <param name="fontSize">要檢查字型</param>
        /// <returns></returns>
        public static bool CheckRunFont(ParaSourceData psd, string ce, string fontName ,int fontSize) {
            // Returns true only when every run from psd.wtStart through psd.wtEnd passes. The
            // indexes refer to SearchNodesByName(psd.ParaNode, "w:r"), the same list
            // SearchParagraph and SearchParagraphHelp count, so both sides must keep that order.
            List<TORSALIONode> wrList = SearchNodesByName(psd.ParaNode, "w:r");
            for (int i = psd.wtStart; i <= psd.wtEnd; i++) {
                // The styles part is reread for each run from the temp folder named after the MD5
                // of DocFileName.
                string tmpDirectory = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);

                TORSALIONode stylesNode = getNode(tmpDirectory + "\\word\\styles.xml", "w:styles");
                if (stylesNode == null) return false;

                // The w:pStyle search is limited to the run's own descendants, so the style branch
                // is taken only when a w:pStyle sits somewhere inside this run.
                TORSALIOAttribute StyleAttr = SearchAttrByAttrName(wrList[i], "w:pStyle", "w:val");
                if (StyleAttr == null) {//檢查run

                    // Runs with no w:t, such as tabs, breaks or drawings, are skipped with
                    // continue and can neither fail nor pass the check.
                    if (SearchNodeByName(wrList[i], "w:t") != null) {
                        TORSALIONode runPr = SearchNodeByName(wrList[i], "w:rPr");
                        //檢查runPR
                        //不一定需要有字形大小

                        if (runPr != null) {
                            // The first w:rPr below the run decides the size. Example: fontSize 14
                            // looks for w:sz "28"; a different w:sz fails unless fontSize is -1.
                            TORSALIONode fSzAttr = SearchNodeByAttrVal(runPr, "w:sz", "w:val", (fontSize * 2).ToString());
                            TORSALIOAttribute FontSize = SearchAttrByAttrName(runPr, "w:sz", "w:val");
                            bool DontNecessary = false;
                            if (FontSize == null) {
                                DontNecessary = true;
                            }

                            // Here -1 skips only the comparison with an existing w:sz. A run whose
                            // rPr has no w:sz fails unless 12 is expected, even when fontSize is
                            // -1.
                            if (fSzAttr == null && !DontNecessary && fontSize != -1) {
                                return false;
                            }
                            if (DontNecessary && fontSize != 12) {
                                return false;
                            }
                        } else {
                            // A text run with no w:rPr at all fails immediately, before fonts are
                            // looked at.
                            return false;
                        }
                        //檢查runFont
                        List<TORSALIONode> runRPr = SearchNodesByName(wrList[i], "w:rFonts");

                        bool Finded = false;
                        for (int j = 0; j < runRPr.Count; j++) {
                            for (int k = 0; k < runRPr[j].attributes.Count; k++) {
                                if (ce.ToLower() == runRPr[j].attributes[k].name.ToLower()) {
                                    Finded = true;
                                    if (fontName.Contains("&")) {
                                        string[] fonts = fontName.Split('&');
                                        bool tmpFind = false;
                                        for (int f = 0; f < fonts.Length; f++) {
                                            string tmpf = fonts.GetValue(f).ToString();
                                            if (runRPr[j].attributes[k].value == tmpf) {
                                                tmpFind = true;
                                                break;
                                            }
                                        }
                                        if (!tmpFind)
                                            return false;
                                    }
                                    else {
                                        if (runRPr[j].attributes[k].value != fontName)
                                            return false;
                                    }


                                }
                            }
                        }
                        if (!Finded) {
                            return false;
                        }


                    } else {

                        continue;
                    }

                } else {
                    // The style with this styleId is looked up in styles.xml; an unknown id fails
                    // the check. fontSize 0 skips the size part of this branch.
                    TORSALIONode StyleInSys = SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", StyleAttr.value);
                    if (StyleInSys == null) return false;
                    //找出相對應的node再去檢查
                    if (fontSize != 0) {
                        TORSALIONode fSzAttr = SearchNodeByAttrVal(StyleInSys, "w:sz", "w:val", (fontSize * 2).ToString());
                        TORSALIONode fszCSAttr = SearchNodeByAttrVal(StyleInSys, "w:szCs", "w:val", (fontSize * 2).ToString());
                        // When the style has no matching size and 12 is not expected, the run's
                        // own rPr decides and the method returns at once, so fonts and any later
                        // runs are not examined.
                        if (fSzAttr == null && fontSize != 12) {
                            TORSALIONode runPr = SearchNodeByName(wrList[i], "w:rPr");
                            //檢查runPR
                            if (runPr != null) {
                                fSzAttr = SearchNodeByAttrVal(runPr, "w:sz", "w:val", (fontSize * 2).ToString());
                                if (fSzAttr == null && fontSize != 12)
                                    return false;
                                else
                                    return true;
                            } else
                                return false;
                        }
                    }

                    //檢查runFont
                    List<TORSALIONode> diffFonts = SearchNodesByName(wrList[i], "w:rFonts");
                    bool Finded = false;
                    for (int j = 0; j < diffFonts.Count; j++) {
                        for (int k = 0; k < diffFonts[j].attributes.Count; k++) {
                            if (ce.ToLower() == diffFonts[j].attributes[k].name.ToLower()) {
                                Finded = true;
                                if (fontName.Contains("&")) {
                                    string[] fonts = fontName.Split('&');
                                    bool tmpFind = false;
                                    for (int f = 0; f < fonts.Length; f++) {
                                        string tmpf = fonts.GetValue(f).ToString();
                                        if (diffFonts[j].attributes[k].value == tmpf) {
                                            tmpFind = true;
                                            break;
                                        }
                                    }
                                    if (!tmpFind)
                                        return false;
                                }
                                else {
                                    if (diffFonts[j].attributes[k].value != fontName)
                                        return false;
                                }
                                
                            }
                        }
                    }
                    if (!Finded) {
                        return false;
                    }

                }
                
            }
            
            // An empty range (wtStart greater than wtEnd) never enters the loop and returns true.
            return true;
        }

        /// <summary>
        ///  檢查頁首及頁尾合併在左還是右
        /// </summary>
        /// <param name="side">left,right</param>
        /// <returns></returns>
        public static List<ResultInfo> checkMergeHeaderFooter(string side) {
            // Checks only the first paragraph of the chosen header part. Its w:jc must equal side,
            // it must have text, and CheckFont must accept 10-point 細明體 or 新細明體 for East Asian
            // text. The first failure returns a single -10 entry with no location, so the list
            // holds at most one item.
            List<ResultInfo> rList = new List<ResultInfo>();
            // SearchHeaderNode loads the largest header part through getNode, so in a document
            // with several headers only that one is examined.
            TORSALIONode headerNode = SearchHeaderNode("w:p");
            if (headerNode == null) {
                rList.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10, ""));
                return rList;
            }
            // runPr holds the first w:jc node of the paragraph, not run properties. Each side
            // keyword becomes its Chinese label for the messages, and an unknown side keeps 靠左
            // ("left").
            TORSALIONode runPr = SearchNodeByName(headerNode, "w:jc");
            string sdr = "靠左";
            switch (side) {
                case "left":
                    sdr = "靠左";
                    break;
                case "center":
                    sdr = "置中";
                    break;
                case "right":
                    sdr = "靠右";
                    break;
                default: break;
            }

            // A paragraph without w:jc uses the default alignment, so it passes this step only
            // when side is "left".
            if (runPr == null) {
                if (side != "left") {
                    rList.Add(new ResultInfo("在頁首應以「" + sdr + "對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -10, ""));
                    return rList;
                }
            }
            if (runPr == null) {
                if (side != "left") {
                    rList.Add(new ResultInfo("在頁首應以「" + sdr + "對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -10, ""));
                    return rList;
                }
            } else {
                // Otherwise the w:val must equal side exactly and case-sensitively; "left" passes
                // only when w:jc says "left".
                TORSALIOAttribute valAttr = runPr.attributes.Find(runPr.ByAttrName("w:val"));
                if (valAttr.value != side) {
                    rList.Add(new ResultInfo("在頁首應以「" + sdr + "對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -10, ""));
                    return rList;
                }
            }
            if (string.IsNullOrEmpty(getNodeText(headerNode))) {
                rList.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -10, ""));
                return rList;
            }
            // The '&' in the font name lists two accepted alternatives for CheckFont.
            if (!CheckFont(headerNode, "w:eastAsia", "細明體&新細明體", 10)) {
                rList.Add(new ResultInfo("頁首須用10點字型大小顯示「您的座號」及「您的姓名」", -10, ""));
                return rList;
            }
            return rList;

        }

        public static List<ResultInfo> checkMergeCellParagraph(TORSALIONode tbl, int RowNum, int ColNum, params string[] clauses) {
            // Each clause has the form "<format>=<paragraph text>". The text after the first '='
            // finds a paragraph in cell (RowNum, ColNum) by similarity search, and the part before
            // it becomes the single clause given to _checkByClause, so only formats that need no
            // value fit here. Example: "underline=Total amount" checks that the runs covering that
            // text are underlined. Every failure costs -10.
            List<ResultInfo> ret = new List<ResultInfo>();
            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
            if (tc == null) {
                ret.Add(new ResultInfo("找不到儲存格", -10, ""));
            } else {
                for (int i = 0; i < clauses.Length; i++) {
                    string[] paras = clauses.GetValue(i).ToString().Split('=');
                    mergeResultList(ret, checkSimParagraphFormat(tc, paras.GetValue(1).ToString(), -10, paras.GetValue(0).ToString()));

                }
            }
            return ret;
        }
        /// <summary>
        /// Returns a single verdict for paramNode rather than checking each run: the first rPr, the
        /// first matching font attribute, or the style data decides, and the method returns as soon
        /// as any of them settles the result.
        /// </summary>
        public static bool CheckFont(TORSALIONode paramNode, string ce, string fontName, int fontSize) {
            // The styles part is read from the temp folder named after the MD5 of DocFileName.
            string tmpDirectory = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);

            TORSALIONode stylesNode = getNode(tmpDirectory + "\\word\\styles.xml", "w:styles");
            if (stylesNode == null) return false;

            // Without a w:pStyle anywhere below paramNode, the node's own run properties decide;
            // with one, the named style in styles.xml is used for size and as a font fallback.
            TORSALIOAttribute StyleAttr = SearchAttrByAttrName(paramNode, "w:pStyle", "w:val");
            if (StyleAttr == null) {//檢查run

                //下面判斷是給抓到稱號的，抓到題號的就不用判斷了
                if (SearchNodeByName(paramNode, "w:t") != null) {
                    // SearchNodeByName walks depth-first, so this may be the paragraph mark's
                    // w:rPr inside w:pPr rather than a text run's properties.
                    TORSALIONode runPr = SearchNodeByName(paramNode, "w:rPr");
                    //檢查runPR
                    //不一定需要有字形大小
                    if (runPr != null) {
                        TORSALIONode fSzAttr = SearchNodeByAttrVal(runPr, "w:sz", "w:val", (fontSize * 2).ToString());
                        TORSALIOAttribute FontSize = SearchAttrByAttrName(runPr, "w:sz", "w:val");
                        bool DontNecessary = false;
                        if (FontSize == null) {
                            DontNecessary = true;
                        }

                        // fontSize -1 disables the size check whether or not a w:sz exists. A
                        // missing w:sz is accepted only for an expected 12.
                        if (fSzAttr == null && !DontNecessary && fontSize != -1) {
                            return false;
                        }
                        if (DontNecessary && fontSize != 12 && fontSize != -1) {
                            return false;
                        }
                    } else {
                        return false;
                    }
                    // The font name "NOFONT" turns this into a size-only check.
                    if (fontName == "NOFONT")
                        return true;
                    //檢查runFont
                    List<TORSALIONode> runRPr = SearchNodesByName(paramNode, "w:rFonts");

                    bool Finded = false;
                    for (int j = 0; j < runRPr.Count; j++) {
                        for (int k = 0; k < runRPr[j].attributes.Count; k++) {
                            if (ce.ToLower() == runRPr[j].attributes[k].name.ToLower()) {
                                Finded = true;
                                // The first attribute named ce settles the result: with an '&'
                                // list any equal alternative returns true and none returns false;
                                // a single name returns whether it is equal. The comparison is
                                // case-sensitive.
                                if (fontName.Contains("&")) {
                                    string[] fonts = fontName.Split('&');
                                    bool tmpFind = false;
                                    for (int f = 0; f < fonts.Length; f++) {
                                        string tmpf = fonts.GetValue(f).ToString();
                                        if (runRPr[j].attributes[k].value == tmpf) {
                                            tmpFind = true;
                                            return true;
                                        }
                                    }
                                    if (!tmpFind)
                                        return false;
                                } else {
                                    if (runRPr[j].attributes[k].value != fontName)
                                        return false;
                                    else
                                        return true;
                                }


                            }
                        }
                    }
                    if (!Finded) {
                        return false;
                    }

                } else {

                    // A node with no w:t at all passes without any check.
                    return true;
                }

            } else {
                // An unknown style id fails. fontSize 0 skips the size part of this branch.
                TORSALIONode StyleInSys = SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", StyleAttr.value);
                if (StyleInSys == null) return false;
                //找出相對應的node再去檢查
                if (fontSize != 0) {
                    TORSALIONode fSzAttr = SearchNodeByAttrVal(StyleInSys, "w:sz", "w:val", (fontSize * 2).ToString());
                    TORSALIONode fszCSAttr = SearchNodeByAttrVal(StyleInSys, "w:szCs", "w:val", (fontSize * 2).ToString());
                    // When the style lacks the expected size, the first w:rPr under paramNode
                    // decides and the method returns immediately, so fonts are not checked in that
                    // case.
                    if (fSzAttr == null && fontSize != 12) {
                        TORSALIONode runPr = SearchNodeByName(paramNode, "w:rPr");
                        //檢查runPR
                        if (runPr != null) {
                            fSzAttr = SearchNodeByAttrVal(runPr, "w:sz", "w:val", (fontSize * 2).ToString());
                            if (fSzAttr == null && fontSize != 12)
                                return false;
                            else
                                return true;
                        } else
                            return false;
                    }
                }
                if (fontName == "NOFONT")
                    return true;
                //檢查runFont
                List<TORSALIONode> diffFonts = SearchNodesByName(paramNode, "w:rFonts");
                bool Finded = false;
                for (int j = 0; j < diffFonts.Count; j++) {
                    for (int k = 0; k < diffFonts[j].attributes.Count; k++) {
                        if (ce.ToLower() == diffFonts[j].attributes[k].name.ToLower()) {
                            Finded = true;
                            if (fontName.Contains("&")) {
                                string[] fonts = fontName.Split('&');
                                bool tmpFind = false;
                                for (int f = 0; f < fonts.Length; f++) {
                                    string tmpf = fonts.GetValue(f).ToString();
                                    if (diffFonts[j].attributes[k].value == tmpf) {
                                        tmpFind = true;
                                        break;
                                    }
                                }
                                if (!tmpFind)
                                    return false;
                            } else {
                                if (diffFonts[j].attributes[k].value == fontName)
                                    return true;
                                else
                                    return false;
                            }

                        } else if (diffFonts[j].attributes[k].name.ToLower() == "w:cs") {
                            Finded = true;
                            if (fontName.Contains("&")) {
                                string[] fonts = fontName.Split('&');
                                bool tmpFind = false;
                                for (int f = 0; f < fonts.Length; f++) {
                                    string tmpf = fonts.GetValue(f).ToString();
                                    if (diffFonts[j].attributes[k].value == tmpf) {
                                        tmpFind = true;
                                        break;
                                    }
                                }
                            } else {
                                if (diffFonts[j].attributes[k].value == fontName)
                                    return true;
                            }
                        }
                    }
                }
                // When the node sets no font in ce or w:cs, the document defaults in w:rPrDefault
                // are tried with the same rules.
                if (!Finded) {
                    TORSALIONode StyleInRunRPr = SearchNodeByName(stylesNode, "w:rPrDefault");
                    if (StyleInRunRPr != null) {
                        List<TORSALIONode> diffFonts1 = SearchNodesByName(StyleInRunRPr, "w:rFonts");
                        for (int j = 0; j < diffFonts1.Count; j++) {
                            for (int k = 0; k < diffFonts1[j].attributes.Count; k++) {
                                if (ce.ToLower() == diffFonts1[j].attributes[k].name.ToLower()) {
                                    Finded = true;
                                    if (fontName.Contains("&")) {
                                        string[] fonts = fontName.Split('&');
                                        bool tmpFind = false;
                                        for (int f = 0; f < fonts.Length; f++) {
                                            string tmpf = fonts.GetValue(f).ToString();
                                            if (diffFonts1[j].attributes[k].value == tmpf) {
                                                tmpFind = true;
                                                break;
                                            }
                                        }
                                        if (!tmpFind)
                                            return false;
                                    } else {
                                        if (diffFonts1[j].attributes[k].value == fontName)
                                            return true;
                                        else
                                            return false;
                                    }

                                } else if (diffFonts1[j].attributes[k].name.ToLower() == "w:cs") {
                                    Finded = true;
                                    if (fontName.Contains("&")) {
                                        string[] fonts = fontName.Split('&');
                                        bool tmpFind = false;
                                        for (int f = 0; f < fonts.Length; f++) {
                                            string tmpf = fonts.GetValue(f).ToString();
                                            if (diffFonts1[j].attributes[k].value == tmpf) {
                                                tmpFind = true;
                                                break;
                                            }
                                        }
                                    } else {
                                        if (diffFonts1[j].attributes[k].value == fontName)
                                            return true;
                                    }
                                }
                            }
                        }
                    }
                    // Next come the style's own w:rFonts. Here an attribute in any slot, not only
                    // ce, passes when its value is one of the '&'-separated names.
                    if (!Finded) {
                        List<TORSALIONode> diffFontes = SearchNodesByName(StyleInSys, "w:rFonts");
                        foreach (TORSALIONode rFont in diffFontes) {

                            foreach (TORSALIOAttribute Attr in rFont.attributes) {
                                var FontNames = fontName.Split('&').ToList();


                                if (FontNames.Contains(Attr.value)) {
                                    return true;
                                }

                            }

                        }
                        // A style without w:rFonts is followed one level up through w:basedOn, and
                        // that style's fonts are matched the same way. Deeper inheritance is not
                        // followed, and anything still unmatched returns false.
                        if (diffFontes.Count == 0) {
                            // 抓「basedOn」樣式相對應的字型
                            TORSALIOAttribute basedOnAttrVal = SearchAttrByAttrName(StyleInSys, "w:basedOn", "w:val");
                            if (basedOnAttrVal != null) {
                                // 取得「basedOn」樣式節點
                                TORSALIONode basedOnStyleNode = SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", basedOnAttrVal.value);
                                if (basedOnStyleNode != null) {
                                    // 串所有字型
                                    diffFontes = SearchNodesByName(basedOnStyleNode, "w:rFonts");
                                    foreach (TORSALIONode rFont in diffFontes) {

                                        foreach (TORSALIOAttribute Attr in rFont.attributes) {

                                            string[] FontNames = fontName.Split('&');
                                            if (FontNames.Contains(Attr.value))
                                                return true;

                                        }

                                    }
                                }
                            }
                        }
                        return false;
                    }
                }
            }     
            // Reached when a font attribute was found and nothing returned false, for example an
            // '&' list whose value matched.
            return true;
            
        }

        /// <summary>
        /// 檢查Run元件是否照指定字型
        /// </summary>
        /// <param name="psd">指定用SearchParagraph找出來的</param>
        /// <param name="ChineseFontName">要檢查的字型(中文)</param>
        /// <param name="EnglishFontName">要檢查的字型(英文)</param>
        /// <returns></returns>
        public static FontError CheckRunFont(TORSALIONode psd, string ChineseFontName, string EnglishFontName, int fontSize) {
            // Checks every non-empty run below psd and collects all failures. Runs starting with a
            // CJK character are matched against ChineseFontName in w:eastAsia ('|'-separated
            // alternatives, trimmed). All other runs are matched against EnglishFontName in
            // w:ascii exactly, ignoring case. The size rule is the same as in CheckRunOneFont:
            // half-points, with 12 never reported.
            FontError ret = new FontError();
            List<TORSALIONode> wrList = SearchNodesByName(psd, "w:r");
            for (int i = 0; i < wrList.Count; i++) {
                string text = getNodeText(wrList[i]);
                if (text == "") continue;
                var firstChar = text[0];
                var category = char.GetUnicodeCategory(firstChar);
                if (category == UnicodeCategory.OtherLetter) {
                    if (ChineseFontName.Contains("|")) {
                        string[] fonts = ChineseFontName.Split('|');
                        bool finded = false;
                        for (int k = 0; k < fonts.Length; k++) {
                            if (SearchNodeByAttrVal(wrList[i], "w:rFonts", "w:eastAsia", fonts[k].Trim()) != null) {
                                finded = true;
                            }
                        }
                        if (!finded) {
                            ret.IsChineseFontCorrect = false;
                            TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", "w:eastAsia");
                            if (fontAttr != null) ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + ChineseFontName.Replace("|", "或") + "，實際：" + fontAttr.value });
                            else ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + ChineseFontName.Replace("|", "或") + "，實際：未知字型" });
                        }
                    } else {
                        if (SearchNodeByAttrVal(wrList[i], "w:rFonts", "w:eastAsia", ChineseFontName) == null) {
                            ret.IsEnglishFontCorrect = false;
                            TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", "w:eastAsia");
                            if (fontAttr != null) ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + ChineseFontName.Replace("|", "或") + "，實際：" + fontAttr.value });
                            else ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + ChineseFontName.Replace("|", "或") + "，實際：未知字型" });
                        }

                    }
                } else {
                    if (SearchNodeByAttrVal(wrList[i], "w:rFonts", "w:ascii", EnglishFontName) == null) {
                        ret.IsEnglishFontCorrect = false;
                        TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", "w:ascii");
                        if (fontAttr != null) ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + EnglishFontName.Replace("|", "或") + "，實際：" + fontAttr.value });
                        else ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型不正確應為：" + EnglishFontName.Replace("|", "或") + "，實際：未知字型" });
                    }
                }

                if (SearchNodeByAttrVal(wrList[i], "w:sz", "w:val", (fontSize * 2).ToString()) == null) {
                    if (fontSize != 12) {
                        ret.IsFontSizeCorrent = false;
                        TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:sz", "w:val");
                        if (fontAttr == null)
                            ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型大小不正確應為：" + fontSize + "點，實際：12點" });
                        else
                            ret.lsEP.Add(new ErrorPair() { ErrorMsg = "【" + text + "】字型大小不正確應為：" + fontSize + "點，實際：" + (Convert.ToInt32(fontAttr.value) / 2) + "點" });
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 搜尋判斷左或右是哪一個HeaderNode
        /// </summary>
        /// <returns></returns>
        public static TORSALIONode SearchHeaderNode(string NodeName) {
            // Lists header*.* files in the document's word folder and returns the first NodeName
            // node found. If that folder does not exist, Directory.GetFiles throws instead of
            // returning an empty list.
            string path = bm.getModuleTmpDirectory() + Security.DataCryptor.getMD5(DocFileName) + "\\word\\";
            string[] xmls = Directory.GetFiles(path, "header*.*");
            List<TORSALIONode> nodes = new List<TORSALIONode>();
            for (int j = 0; j < xmls.Length; j++) {
                // getNode ignores which header file is named and loads the header part with the
                // longest XML text, so every pass of this loop reads that same part.
                TORSALIONode headerNode = getNode(xmls.GetValue(j).ToString(), "w:hdr");
                List<TORSALIONode> temp = SearchNodesByName(headerNode, NodeName);

                // Returns the first match at once; when the part has no such node the loop moves
                // to the next file name, and after the last one the result is null.
                for (int i = 0; i < temp.Count;) {
                    return temp[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 取得阿拉伯數子
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static string getAla(string word) {
            // Turns Chinese numerals into Arabic digit strings, one digit per character: "一○三"
            // becomes "103", and both ○ and the full-width Ｏ give 0. Any other character,
            // including Arabic digits, becomes "?", which makes a following Int32.TryParse fail.
            string ret = "";
            for (int i = 0; i < word.Length; i++) {
                switch (word.Substring(i, 1)) {
                    case "十":
                        // 十 depends on the word length: "十" alone gives "10"; in a two-character
                        // word it gives "1" at the front ("十二" gives "12") and "0" at the end
                        // ("二十" gives "20"); in longer words it adds nothing, so "二十五" gives "25".
                        if (word.Length == 2) {
                            if (i == 1) {
                                ret += "0";
                            } else {
                                ret += "1";
                            }
                        } else {
                            if (word.Length == 1) {
                                ret += "10";
                            }
                        }
                        break;
                    case "○":
                        ret += "0";
                        break;

                    case "一":
                        ret += "1";
                        break;

                    case "二":
                        ret += "2";
                        break;

                    case "三":
                        ret += "3";
                        break;

                    case "四":
                        ret += "4";
                        break;

                    case "五":
                        ret += "5";
                        break;

                    case "六":
                        ret += "6";
                        break;

                    case "七":
                        ret += "7";
                        break;

                    case "八":
                        ret += "8";
                        break;

                    case "九":
                        ret += "9";
                        break;
                    case "Ｏ":
                        ret += "0";
                        break;

                    default:
                        ret += "?";
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 檢查段落格式
        /// </summary>
        /// <param name="rootNode">搜尋樹根節點</param>
        /// <param name="paraText">要搜尋的段落文字，只要段落包含此參數的文字，即選中此段落</param>
        /// <param name="clauses">要檢查段落的樣式，例：jc=center、leftchars=2</param>
        public static List<ResultInfo> checkParagraphFormat(TORSALIONode rootNode, string paraText, int scores, params string[] clauses) {

            // Finds the first paragraph below rootNode that contains any 15-character chunk of
            // paraText and checks the clauses against the whole paragraph, since the run range is
            // set to cover every run.
            List<ResultInfo> ret = new List<ResultInfo>();
            string[] texts = spliter(paraText, 15);
            ParaSourceData psd = new ParaSourceData();
            // The chunks are at most 15 characters, so the params overload of SearchParagraph uses
            // them as given and matches after removing spaces, case-sensitively.
            TORSALIONode paraNode = SearchParagraph(rootNode, texts);
            if (paraNode == null) {
                // A missing paragraph yields one entry showing the first chunk followed by an
                // ellipsis.
                ret.Add(new ResultInfo("找不到段落【" + texts.GetValue(0).ToString() + "...】", scores, ""));
                return ret;
            }
            psd.ParaNode = paraNode;
            List<TORSALIONode> wrNodeList = SearchNodesByName(psd.ParaNode, "w:r");
            psd.wtStart = 0;
            // A paragraph with no runs gets wtEnd -1, so the run-level clauses in _checkByClause
            // examine nothing for it.
            psd.wtEnd = wrNodeList.Count - 1;
            return _checkByClause(psd, scores, clauses);

        }

        public static List<ResultInfo> checkSimParagraphFormat(TORSALIONode rootNode, string paraText, int scores, params string[] clauses) {
            // Unlike checkParagraphFormat, the similarity search limits wtStart/wtEnd to the runs
            // that cover paraText, so run-level clauses such as underline or italic look only at
            // the matched text. The message shows at most 17 characters of paraText.
            List<ResultInfo> ret = new List<ResultInfo>();
            ParaSourceData psd = SearchParagraphHelp(rootNode, paraText, true);
            if (psd == null) {
                ret.Add(new ResultInfo("找不到段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】", scores, ""));
                return ret;
            } else
                return _checkByClause(psd, scores, clauses);

        }

        /// 譯文科置換
        public static ResultInfo checkReplaceString(TORSALIONode WP ,string startWord ,string endWord,string fromWord,string toWord,int scores) {
            // Extracts the text between startWord and endWord in the paragraph (spaces removed)
            // and expects it to equal toWord. Example: text "我愛台北市", start "我愛", end "市" gives
            // sWord 2, the end is found at 4, and the text in between is "台北".
            string str = getNodeText(WP).Replace(" ","");
            bool havefrom = false;
            int sWord = 0;
            bool final = false;
            int eWord = 0;
            // The loop looks for startWord until it is found, then looks for endWord from the next
            // index, and the loop bound switches to the length of whichever word is being sought.
            // final stops the loop at the first endWord.
            for (int i = 0; i <= (str.Length - (havefrom ? endWord.Length : startWord.Length)) && !final; i++) {
                if (havefrom) {
                    if (str.Substring(i, endWord.Length) == endWord) {
                        final = true;
                        eWord = i;

                    }
                } else {
                    if (str.Substring(i, startWord.Length) == startWord) {
                        havefrom = true;
                        sWord = i + startWord.Length;
                    }
                }
            }
            // If startWord is missing, sWord stays 0; if endWord is missing, the length is 0.
            // Either way the extracted text is empty.
            string inScore = str.Substring(sWord, (final ? eWord : sWord) - sWord);
            string msgForClass = "";
            if (fromWord.Trim() == inScore.Trim()) {
                msgForClass = "『"+fromWord.Trim()+"』未正確的以『"+toWord.Trim()+"』替代";
            }
            // This message replaces the earlier one whenever the extracted text is not toWord. An
            // empty extraction is reported as the untouched fromWord.
            if (toWord.Trim() != inScore.Trim()) {
                msgForClass = "『" + fromWord.Trim() + "』未正確的以『" + toWord.Trim() + "』替代，應為：『" + toWord.Trim() + "』，實際：『" + (inScore.Trim() == "" ? fromWord.Trim() : inScore.Trim()) + "』";
            }
            if (msgForClass != "")
                return new ResultInfo(msgForClass,scores,"");
            else
                return new ResultInfo();
        }
        public static ResultInfo checkImagePosition(TORSALIONode rootNode, PositionType pt, int scores, params string[] clauses) {

            // Checks the first drawing below rootNode. pt selects the wp:positionH or wp:positionV
            // element, its relativeFrom names the reference, and the child element decides which
            // layout check runs against the rules parsed from clauses.
            ResultInfo ret = new ResultInfo();
            TORSALIONode drawingNode = SearchNodeByName(rootNode, "w:drawing");
            if (drawingNode == null) {
                ret = new ResultInfo("找不到圖片", scores, "");
                return ret;
            }
            TORSALIONode posNode = SearchNodeByName(drawingNode, "wp:position" + ((int)pt == 0 ? "H" : "V"));
            TORSALIOAttribute relateFromAttr = SearchAttrByAttrName(drawingNode, "wp:position" + ((int)pt == 0 ? "H" : "V"), "relativeFrom");
            // A picture placed inline with text has no position element, so it is not at any of
            // the required positions.
            if (relateFromAttr == null) return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "位置設定錯誤：未設定" + (pt == PositionType.PositionH ? "水平" : "垂直") + "位置", scores, getPicture());
            string value = relateFromAttr.value;
            OffsetPosType opt = OffsetPosType.Unknown;
            // The offset form is decided by which child exists: a fixed offset, an alignment
            // keyword, or a percentage offset in either the wp or the wp14 namespace prefix.
            if (SearchNodeByName(posNode, "wp:posOffset") != null) {
                opt = OffsetPosType.PosOffset;
            } else if (SearchNodeByName(posNode, "wp:align") != null) {
                opt = OffsetPosType.Align;
            } else if (SearchNodeByName(posNode, "wp:pctPosHOffset") != null) {
                opt = OffsetPosType.pctPosOffset;
            } else if (SearchNodeByName(posNode, "wp14:pctPosHOffset") != null) {
                opt = OffsetPosType.pctPosOffset;
            }

            List<ValidPose> lsVP = getValidPoses(clauses);

            // An anchor using none of these forms falls through and returns the empty result,
            // which callers treat as no error.
            switch (opt) {
                case OffsetPosType.Align:
                    return checkLayoutAlign(posNode, pt, value, lsVP, scores);//若您希望偏移位置在所指定的左方，請設定為靠左對齊；若希
                //望偏移位置在所指定的右方，請設定為靠右對齊；若您希望偏移位置在
                //所指定的上方，請設定為靠上對齊；若您希望偏移位置在所指定的下方，
                //請設定為靠下對齊。
                case OffsetPosType.PosOffset:
                    return checkLayoutAbsPos(posNode, pt, value, lsVP, scores);//若您希望偏移位置在所指定的左方，請設定為0；若您希
                //望偏移位置在所指定的右方，請設定為0.01公分以上；若您希望偏移位置
                //在所指定的上方，請設定為0或設定為0.01公分以下；若您希望偏移位置
                //在所指定的下方，請設定為0.01公分以上。
                case OffsetPosType.pctPosOffset:
                    return checkLayoutPctPos(posNode, pt, value, lsVP, scores);
                default: break;
            }

            return ret;
        }

        public static List<ValidPose> getValidPoses(params string[] parameters) {
            List<ValidPose> lsVP = new List<ValidPose>();
            for (int i = 0; i < parameters.Length; i++) {
                string[] paras = parameters[i].ToString().Split(':');
                switch (paras.GetValue(0).ToString().ToLower()) {
                    case "position":
                        switch (paras.GetValue(1).ToString().ToLower()) {
                            case "align":
                                HAlign VPa = new HAlign();
                                VPa.relativeFrom = paras.GetValue(2).ToString();
                                VPa.Value = paras.GetValue(3).ToString();
                                lsVP.Add(VPa);
                                break;
                            case "posoffset":
                                HPosOffset VPp = new HPosOffset();
                                VPp.relativeFrom = paras.GetValue(2).ToString();
                                VPp.MinValue = Convert.ToDouble(paras.GetValue(3).ToString());
                                VPp.MaxValue = Convert.ToDouble(paras.GetValue(4).ToString());
                                lsVP.Add(VPp);
                                break;
                            case "pctposhoffset":
                                HPctPosHOffset VPpct = new HPctPosHOffset();
                                VPpct.relativeFrom = paras.GetValue(2).ToString();
                                VPpct.MinValue = Convert.ToDouble(paras.GetValue(3).ToString());
                                VPpct.MaxValue = Convert.ToDouble(paras.GetValue(4).ToString());
                                lsVP.Add(VPpct);
                                break;
                            default: break;
                        }


                        break;
                    default: break;
                }
            }
            return lsVP;
        }
        private static ResultInfo checkLayoutPctPos(TORSALIONode position, PositionType pt, string relativeFrom, List<ValidPose> lsVP, int scores) {
            // The percentage element may use either namespace prefix. Its value is divided by
            // 1000, so 40000 becomes 40 and is shown as "40%".
            TORSALIONode pos = SearchNodeByName(position, "wp:pctPosHOffset");
            if (pos == null) pos = SearchNodeByName(position, "wp14:pctPosHOffset");
            double pctVal = Convert.ToDouble(pos.value) / 1000;
            string pctNow = Math.Round(pctVal, 2).ToString() + "%";
            // The first percentage rule whose relativeFrom equals the anchor's decides pass or
            // fail, with bounds inclusive after rounding to two places. When no rule names the
            // same reference the generic message is returned.
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HPctPosHOffset:
                        HPctPosHOffset presult = (HPctPosHOffset)lsVP[a];
                        string psrc = Math.Round(presult.MinValue + (presult.MaxValue - presult.MinValue) / 1000, 2).ToString() + "%";

                        if (presult.relativeFrom == relativeFrom) {
                            if (Math.Round(pctVal, 2) >= presult.MinValue && Math.Round(pctVal, 2) <= presult.MaxValue) {
                                return new ResultInfo();//有合法
                            } else
                                return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用相對位置「" + pctNow + "」相對於「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());

                        }
                        break;
                    default:
                        break;
                }
            }
            return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用相對位置「" + pctNow + "」相對於「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());
        }
        private static ResultInfo checkLayoutAbsPos(TORSALIONode position, PositionType pt, string relativeFrom, List<ValidPose> lsVP, int scores) {
            // posOffset is in EMUs, 914400 per inch, so dividing and multiplying by 2.54 gives
            // centimeters. Example: 457200 becomes 1.27 cm, which passes a rule of 1 to 2 cm.
            TORSALIONode posOff = SearchNodeByName(position, "wp:posOffset");
            double cmVal = Convert.ToDouble(posOff.value) / 914400 * 2.54;//值為emu要換成cm
            string cmNow = Math.Round(cmVal, 2).ToString() + "公分";//與目前的值
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HPosOffset:
                        HPosOffset presult = (HPosOffset)lsVP[a];
                        string cmSrc = Math.Round(presult.MinValue + (presult.MaxValue - presult.MinValue) / 2, 2).ToString() + "公分";
                        // Only the first offset rule with the same relativeFrom is used; its
                        // message names the rule's range and reference. 右方 ("to the right of") is
                        // used for horizontal and 之下 ("below") for vertical.
                        if (presult.relativeFrom == relativeFrom) {
                            if (Math.Round(cmVal, 2) >= presult.MinValue && Math.Round(cmVal, 2) <= presult.MaxValue) {
                                return new ResultInfo();//有合法
                            } else
                                return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用絕對位置「" + cmNow + "」" + (pt == PositionType.PositionH ? "右方" : "之下") + "的「" + toRelativeFromName(relativeFrom) + "」，建議可以使用絕對位置「" + presult.MinValue + "公分~" + presult.MaxValue + "公分」" + (pt == PositionType.PositionH ? "右方" : "之下") + "的「" + toRelativeFromName(presult.relativeFrom) + "」。", scores, getPicture());
                        }

                        break;
                    default:
                        break;
                }
            }
            return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用絕對位置「" + cmNow + "」" + (pt == PositionType.PositionH ? "右方" : "之下") + "的「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());
        }
        private static ResultInfo checkLayoutAlign(TORSALIONode position, PositionType pt, string relativeFrom, List<ValidPose> lsVP, int scores) {
            // The wp:align keyword must equal the value of the first align rule with the same
            // relativeFrom, exactly and case-sensitively. For inside/outside references the
            // message calls the setting a book layout instead of an alignment.
            TORSALIONode align = SearchNodeByName(position, "wp:align");
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HAlign:
                        HAlign aresult = (HAlign)lsVP[a];
                        if (aresult.relativeFrom == relativeFrom) {
                            if (aresult.Value == align.value) {
                                return new ResultInfo();//有合法
                            } else
                                return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "書本配置" : "對齊方式") + "「" + toChineseAlign(pt, ValidType.HAlign, align.value) + "」" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "的" : "相對於") + "「" + toRelativeFromName(relativeFrom) + "」，建議可以使用對齊方式「" + toChineseAlign(pt, aresult.vt, aresult.Value) + "」相對於「" + toRelativeFromName(aresult.relativeFrom) + "」。", scores, getPicture());

                        }
                        break;
                    default:
                        break;
                }
            }
            return new ResultInfo((pt == PositionType.PositionH ? "水平" : "垂直") + "：" + "您使用" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "書本配置" : "對齊方式") + "「" + toChineseAlign(pt, ValidType.HAlign, align.value) + "」" + (relativeFrom.ToLower() == "inside" || relativeFrom.ToLower() == "outside" ? "的" : "相對於") + "「" + toRelativeFromName(relativeFrom) + "」，建議可以使用" + getValidSuggesstedText(lsVP), scores, getPicture());
        }

        /// <summary>
        /// Maps alignment keywords to Chinese labels for messages. Center for a vertical alignment
        /// rule reads 置中 instead of 置中對齊, and unknown keywords give 未知 ("unknown").
        /// </summary>
        private static string toChineseAlign(PositionType pt, ValidType vt, string dir) {
            switch (dir) {
                case "left": return "靠左對齊";
                case "center":
                    if (pt == PositionType.PositionV && vt == ValidType.HAlign)
                        return "置中";
                    return "置中對齊";
                case "right": return "靠右對齊";
                case "inside": return "內部";
                case "outside": return "外部";
                case "top": return "靠上";
                case "bottom": return "靠下";
                default: return "未知";
            }
        }
        /// <summary>
        /// Maps relativeFrom keywords, compared ignoring case, to Chinese reference names; unknown
        /// keywords give 未知.
        /// </summary>
        private static string toRelativeFromName(string alignName) {
            switch (alignName.ToLower()) {
                case "margin": return "邊界";
                case "page": return "頁";
                case "column": return "欄";
                case "character": return "字元";
                case "leftmargin": return "左邊界";
                case "topmargin": return "上邊界";
                case "rightmargin": return "右邊界";
                case "bottommargin": return "下邊界";
                case "insidemargin": return "內邊界";
                case "outsidemargin": return "外邊界";
                case "line": return "線段";
                case "paragraph": return "段落";
                default:
                    return "未知";
            }
        }
        /// <summary>
        /// Builds the suggestion from the first fixed-offset rule only, using the midpoint of its
        /// range: min 1 and max 3 suggest "2公分" to the right of that rule's reference. Without such
        /// a rule a placeholder text is returned.
        /// </summary>
        private static string getValidSuggesstedText(List<ValidPose> lsVP) {
            for (int a = 0; a < lsVP.Count; a++) {
                switch (lsVP[a].vt) {
                    case ValidType.HPosOffset:
                        HPosOffset presult = (HPosOffset)lsVP[a];
                        string cmSrc = Math.Round(presult.MinValue + (presult.MaxValue - presult.MinValue) / 2, 2).ToString() + "公分";
                        return "絕對位置「" + cmSrc + "」右方的「" + toRelativeFromName(presult.relativeFrom) + "」。";
                    default: break;
                }
            }
            return "【未設定合法的絕對位置職】";
        }
        /// <summary>
        /// 當文字太靠近表格上邊或左邊有時顯示不全，這段程式碼在為增加錯誤判斷
        /// </summary>
        /// <param name="TC">已Search且過濾出來的表格儲存格</param>
        /// <returns></returns>
        public static ResultInfo checkParagraphDistance(TORSALIONode TC, int distance, uint tolerance) {
            // Sums paragraph spacing (w:before plus w:after, in twips) over every paragraph in the
            // cell and reports when the total exceeds distance by more than tolerance. Example:
            // three paragraphs with before 120 total 360; with distance 0 and tolerance 100 the
            // cell is reported.
            ResultInfo ret = new ResultInfo();
            List<TORSALIONode> Nodes = SearchNodesByName(TC, "w:p");
            int TotalSpacing = 0;
            for (int i = 0; i < Nodes.Count; i++) {
                // SearchAttrByAttrName returns the first w:spacing below the paragraph that
                // carries the attribute, so each paragraph contributes at most one before and one
                // after value.
                TORSALIOAttribute ParaSpacingBefore = SearchAttrByAttrName(Nodes[i], "w:spacing", "w:before");
                TORSALIOAttribute ParaSpacingAfter = SearchAttrByAttrName(Nodes[i], "w:spacing", "w:after");
                if (ParaSpacingBefore != null)
                    TotalSpacing += Convert.ToInt32(ParaSpacingBefore.value);
                if (ParaSpacingAfter != null)
                    TotalSpacing += Convert.ToInt32(ParaSpacingAfter.value);
            }
            // int and uint are compared as long in C#, so a total below distance gives a negative
            // difference and passes instead of wrapping around.
            if ((TotalSpacing - distance) > tolerance) {
                // The location names the enclosing table when there is one, otherwise the cell
                // itself.
                TORSALIONode tblNode = SearchParentNodeByName(TC, "w:tbl");
                ret = new ResultInfo("儲存格內最後一行可能會無法完整顯示，請：選擇整個表格>>段落>>與前段距離0行、與後段距離0行", -10, getTableNum(tblNode != null ? tblNode : TC));
            }
            return ret;
        }
        /// <summary>
        /// 檢查圖片尺寸
        /// </summary>
        /// <returns></returns>
        public static ResultInfo checkImageSize(TORSALIONode rootNode, PageDirection pd, SizeType st, float Value, int scores) {

            // Converts the first drawing's extent into character widths or line heights and
            // compares it with Value. EMUs become points (/914400 × 72), then are divided by 12 or
            // 17.25 depending on page direction and size type. Example, portrait width: cx 1828800
            // is 144 pt, giving 12.00; the default border Math.Round(0.125, 2) rounds half to even
            // to 0.12; adding 0.2 gives 12.32, within 1.5 of a Value of 12.
            ResultInfo ret = new ResultInfo();
            string errMsg = "";
            TORSALIONode drawingNode = SearchNodeByName(rootNode, "w:drawing");
            if (drawingNode == null) {
                ret = new ResultInfo("找不到圖片", scores, "");
                return ret;
            }
            TORSALIOAttribute SaveCxAttr = null;
            if (st == SizeType.Width) {
                SaveCxAttr = SearchAttrByAttrName(drawingNode, "wp:extent", "cx");
            } else {
                SaveCxAttr = SearchAttrByAttrName(drawingNode, "wp:extent", "cy");
            }
            // A drawing without wp:extent is not checked and the empty result is returned.
            if (SaveCxAttr != null) {
                // An a:ln width is converted the same way and doubled for the two sides. Without
                // one a fixed estimate is added.
                TORSALIOAttribute borderAttr = SearchAttrByAttrName(drawingNode, "a:ln", "w");
                double borderVal = 0;
                if (pd == PageDirection.Vertical) {
                    if (borderAttr != null) {
                        borderVal = Math.Round(Convert.ToDouble(borderAttr.value) / 914400 * 72 / (st == SizeType.Width ? 12 : 17.25), 2) * 2;
                    } else {
                        borderVal = Math.Round(1.5d / (st == SizeType.Width ? 12 : 18), 2);//12 font :1.5/12=0.125,18 font 1.5/18=0.083
                    }
                    double SaveCx = Math.Round(Convert.ToDouble(SaveCxAttr.value) / 914400 * 72 / (st == SizeType.Width ? 12 : 17.25), 2) + borderVal + 0.2;//一倍距
                    if (Math.Abs(SaveCx - Value) > 1.5) {
                        if (errMsg == "") errMsg = "圖片" + (st == SizeType.Width ? "寬度" : "高度") + "錯誤，應為：" + Value + (st == SizeType.Width ? "個字" : "列") + "，實際：" + SaveCx + (st == SizeType.Width ? "個字" : "列") + "(允許0.5" + (st == SizeType.Width ? "個字" : "列") + "誤差)";
                        else errMsg = "，圖片" + (st == SizeType.Width ? "寬度" : "高度") + "錯誤，應為：" + Value + (st == SizeType.Width ? "個字" : "列") + "，實際：" + SaveCx + (st == SizeType.Width ? "個字" : "列") + "(允許0.5" + (st == SizeType.Width ? "個字" : "列") + "誤差)";
                    }
                } else {
                    // In landscape the divisors swap between width and height, no 0.2 is added,
                    // and the allowed difference is 0.5 instead of 1.5.
                    if (borderAttr != null) {
                        borderVal = Math.Round(Convert.ToDouble(borderAttr.value) / 914400 * 72 / (st == SizeType.Height ? 12 : 17.25), 2) * 2;
                    } else {
                        borderVal = Math.Round(1.5d / (st == SizeType.Height ? 12 : 18), 2);//12 font :1.5/12=0.125,17.25points font 1.5/17=0.087
                    }
                    double SaveCx = Math.Round(Convert.ToDouble(SaveCxAttr.value) / 914400 * 72 / (st == SizeType.Height ? 12 : 17.25), 2) + borderVal;//一倍距
                    if (Math.Abs(SaveCx - Value) > 0.5) {
                        if (errMsg == "") errMsg = "圖片" + (st == SizeType.Height ? "寬度" : "高度") + "錯誤，應為：" + Value + (st == SizeType.Height ? "個字" : "列") + "，實際：" + SaveCx + (st == SizeType.Height ? "個字" : "列") + "(允許0.5" + (st == SizeType.Height ? "個字" : "列") + "誤差)";
                        else errMsg = "，圖片" + (st == SizeType.Height ? "寬度" : "高度") + "錯誤，應為：" + Value + (st == SizeType.Height ? "個字" : "列") + "，實際：" + SaveCx + (st == SizeType.Height ? "個字" : "列") + "(允許0.5" + (st == SizeType.Height ? "個字" : "列") + "誤差)";
                    }
                }
            }
            if (errMsg != "") {

                ret = new ResultInfo(errMsg, scores, getPicture());
            }
            return ret;

        }

        public static ResultInfo checkParagraphImagePosition(TORSALIONode rootNode, string[] text, string ErrorMessage, int Scores) {
            // Fails only when the paragraph is found and holds no w:drawing. A paragraph that
            // cannot be found also returns the empty result, so the caller cannot tell a missing
            // paragraph from a pass.
            ResultInfo ret = new ResultInfo();
            TORSALIONode paraNode = SearchParagraph(rootNode, text);
            if (paraNode != null) {
                TORSALIONode foundNode = SearchNodeByName(paraNode, "w:drawing");
                if (foundNode == null) {
                    ret = new ResultInfo(ErrorMessage, Scores, getPicture());
                }
            }
            return ret;
        }
        private static List<ResultInfo> _checkByClause(ParaSourceData psd, int scores, string[] clauses) {
            // Applies formatting clauses to psd.ParaNode. The clause name is the text before '='.
            // The whole clause is lowercased first, so values are lowercase too. Paragraph-level
            // clauses look at the whole paragraph; run-level clauses walk only runs wtStart
            // through wtEnd. Unknown names are ignored. Each failure adds one entry with scores
            // and the paragraph's location, and messages show the first 17 characters of the
            // paragraph.
            List<ResultInfo> ret = new List<ResultInfo>();
            string ptext = getNodeText(psd.ParaNode);
            ptext = ptext.Substring(0, 17 > ptext.Length ? ptext.Length : 17);
            for (int i = 0; i < clauses.Length; i++) {
                string f = "";
                if (clauses.GetValue(i).ToString().ToLower().Contains("=")) {
                    f = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(0).ToString();
                } else
                    f = clauses.GetValue(i).ToString().ToLower();
                switch (f) {
                    case "jc":
                        string align = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString();
                        string alignerr = "";
                        switch (align) {
                            case "left": alignerr = "靠左"; break;
                            case "right": alignerr = "靠右"; break;
                            case "center": alignerr = "置中"; break;
                            case "both": alignerr = "左右對齊"; break;
                            case "distribute": alignerr = "分散對齊"; break;
                            default: break;
                        }
                        // jc=left also passes when the paragraph sets no w:jc, since that is the
                        // default, or when it is justified with "both". Every other value needs
                        // that exact w:jc value somewhere in the paragraph.
                        if (align == "left") {
                            if(SearchAttrByAttrName(psd.ParaNode, "w:jc", "w:val") != null)
                                if (SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", "left") == null)
                                    if (SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", "both") == null) {
                                        ResultInfo t0 = new ResultInfo("【" + ptext + "...】段落應設定" + alignerr, scores, getParagraphNum(psd.ParaNode));
                                        ret.Add(t0);
                                    }
                        } else {
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", align) == null) {
                                ResultInfo t1 = new ResultInfo("【" + ptext + "...】段落應設定" + alignerr, scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t1);
                            }
                        }
                        break;
                    case "leftchars":
                        // w:leftChars is in hundredths of a character, so leftchars=2 expects 200.
                        // The paragraph passes when leftChars alone or leftChars plus
                        // firstLineChars equals it: 100 plus 100 passes leftchars=2.
                        // Convert.ToInt32 throws on a non-integer attribute value.
                        double leftChars_eq = Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100;
                        TORSALIONode ind = SearchNodeByName(psd.ParaNode, "w:ind");
                        double leftChars_sum = 0;
                        double checkLeftChars = 0;
                        if (ind != null) {
                            TORSALIOAttribute indentatt = ind.attributes.Find(ind.ByAttrName("w:leftChars"));
                            if (indentatt != null) {
                                double condit = Convert.ToInt32(indentatt.value);
                                leftChars_sum += condit;
                                checkLeftChars = condit;
                            }
                        }
                        if (ind != null) {
                            TORSALIOAttribute indentfirstatt = ind.attributes.Find(ind.ByAttrName("w:firstLineChars"));
                            if (indentfirstatt != null) {
                                double condit1 = Convert.ToInt32(indentfirstatt.value);
                                leftChars_sum += condit1;

                            }
                        }
                        if (Math.Abs(leftChars_sum - leftChars_eq) > 0 && Math.Abs(checkLeftChars - leftChars_eq) > 0) {
                            ResultInfo t2 = new ResultInfo("【" + ptext + "...】段落應設定左邊縮排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                            ret.Add(t2);
                        }
                        break;
                    case "left":
                        // The value is in twips, and the message converts it with 567 twips per
                        // centimeter: left=567 reads "1公分". A paragraph without w:ind or without
                        // w:left fails, and so does a w:left more than 10 twips above the value,
                        // such as 580.
                        string test = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()));
                        TORSALIONode ind_RL = SearchNodeByName(psd.ParaNode, "w:ind");
                        ResultInfo t3 = new ResultInfo("【" + ptext + "...】段落應設定左邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) / 567, 2).ToString() + "公分", scores, getParagraphNum(psd.ParaNode));
                        if (ind_RL == null) {
                            ret.Add(t3);
                        } else {
                            TORSALIOAttribute indentatt_RL = ind_RL.attributes.Find(ind_RL.ByAttrName("w:left"));
                            if (indentatt_RL == null || ((Convert.ToDouble(indentatt_RL.value) - Convert.ToDouble(test)) > 10)) {
                                ret.Add(t3);
                            }
                        }
                        break;
                    case "range":
                        // Accepts alternatives separated by '|', each "<kind>!<low>-<high>". Kinds
                        // l and r are centimeters compared against w:left/w:right after
                        // multiplying by 567; lc and rc are characters compared against
                        // w:leftChars/w:rightChars after multiplying by 100. Example:
                        // "range=l!1-2|lc!1-2". Any alternative in range passes. Otherwise one
                        // entry lists every range joined with 或 ("or"), and the side word comes
                        // from the first alternative's first letter.
                        string[] pieces = clauses.GetValue(i).ToString().ToLower().Split('=');
                        string[] data = pieces.GetValue(1).ToString().Split('|');
                        string alltext = "【" + ptext + "...】段落應設定" + (data.GetValue(0).ToString().Substring(0, 1) == "l" ? "左" : "右") + "邊縮排";
                        string mustText = "";

                        bool bRes = false;
                        for (int j = 0; j < data.Length; j++) {
                            string[] _data = data.GetValue(j).ToString().ToLower().Split('!');
                            string[] _data1 = _data.GetValue(1).ToString().Split('-');
                            string strNext = _data.GetValue(0).ToString();

                            switch (strNext) {
                                case "l":
                                    double up = Convert.ToDouble(_data1.GetValue(0));
                                    double down = Convert.ToDouble(_data1.GetValue(1));
                                    TORSALIONode ind_RL2 = SearchNodeByName(psd.ParaNode, "w:ind");
                                    if (mustText == "") {
                                        mustText = mustText + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "公分之間";
                                    } else {
                                        mustText = mustText + "或" + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "公分之間";
                                    }

                                    if (ind_RL2 != null) {
                                        TORSALIOAttribute indentatt_RL = ind_RL2.attributes.Find(ind_RL2.ByAttrName("w:left"));
                                        if (indentatt_RL != null) {
                                            if (up * 567 <= Convert.ToDouble(indentatt_RL.value) && down * 567 >= Convert.ToDouble(indentatt_RL.value)) {
                                                // This break only leaves the switch; the bRes test
                                                // after the switch is what ends the loop over
                                                // alternatives.
                                                bRes = true;//有合法
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case "lc":
                                    double upc = Convert.ToDouble(_data1.GetValue(0)) * 100;
                                    double downc = Convert.ToDouble(_data1.GetValue(1)) * 100;
                                    TORSALIONode ind_RLc = SearchNodeByName(psd.ParaNode, "w:ind");
                                    if (mustText == "") {
                                        mustText = mustText + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "個字元之間";
                                    } else {
                                        mustText = mustText + "或" + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "個字元之間";
                                    }

                                    if (ind_RLc != null) {
                                        TORSALIOAttribute indentatt_RL = ind_RLc.attributes.Find(ind_RLc.ByAttrName("w:leftChars"));
                                        if (indentatt_RL != null) {
                                            if (upc <= Convert.ToDouble(indentatt_RL.value) && downc >= Convert.ToDouble(indentatt_RL.value)) {
                                                bRes = true;//有合法
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case "r":
                                    double upr = Convert.ToDouble(_data1.GetValue(0));
                                    double downr = Convert.ToDouble(_data1.GetValue(1));
                                    TORSALIONode ind_RR2 = SearchNodeByName(psd.ParaNode, "w:ind");
                                    if (mustText == "") {
                                        mustText = mustText + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "公分之間";
                                    } else {
                                        mustText = mustText + "或" + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "公分之間";
                                    }

                                    if (ind_RR2 != null) {
                                        TORSALIOAttribute indentatt_RR = ind_RR2.attributes.Find(ind_RR2.ByAttrName("w:right"));
                                        if (indentatt_RR != null) {
                                            if (upr * 567 <= Convert.ToDouble(indentatt_RR.value) && downr * 567 >= Convert.ToDouble(indentatt_RR.value)) {
                                                bRes = true;//有合法
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case "rc":
                                    double uprc = Convert.ToDouble(_data1.GetValue(0)) * 100;
                                    double downrc = Convert.ToDouble(_data1.GetValue(1)) * 100;
                                    TORSALIONode ind_RRc = SearchNodeByName(psd.ParaNode, "w:ind");
                                    if (mustText == "") {
                                        mustText = mustText + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "個字元之間";
                                    } else {
                                        mustText = mustText + "或" + _data1.GetValue(0).ToString() + "~" + _data1.GetValue(1).ToString() + "個字元之間";
                                    }

                                    if (ind_RRc != null) {
                                        TORSALIOAttribute indentatt_RR = ind_RRc.attributes.Find(ind_RRc.ByAttrName("w:rightChars"));
                                        if (indentatt_RR != null) {
                                            if (uprc <= Convert.ToDouble(indentatt_RR.value) && downrc >= Convert.ToDouble(indentatt_RR.value)) {
                                                bRes = true;//有合法
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            };

                            if (bRes) break;
                        }
                        if (!bRes) {
                            ResultInfo t4 = new ResultInfo(alltext + mustText, scores, getParagraphNum(psd.ParaNode));
                            ret.Add(t4);
                        }
                        break;
                    case "right":
                        // Same rule as left, applied to w:right.
                        string testb = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()));
                        TORSALIONode ind_RR = SearchNodeByName(psd.ParaNode, "w:ind");
                        ResultInfo t5 = new ResultInfo("【" + ptext + "...】段落應設定右邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) / 567, 2).ToString() + "公分", scores, getParagraphNum(psd.ParaNode));
                        if (ind_RR == null) {
                            ret.Add(t5);
                        } else {
                            TORSALIOAttribute indentatt_RR = ind_RR.attributes.Find(ind_RR.ByAttrName("w:right"));
                            if (indentatt_RR == null || (Convert.ToDouble(indentatt_RR.value) - Convert.ToDouble(testb) > 10)) {
                                ret.Add(t5);
                            }
                        }
                        break;
                    case "rightchars":
                        // Must match w:rightChars exactly after multiplying by 100, so
                        // rightchars=1.5 looks for "150".
                        string rightCharsValue = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100);
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:rightChars", rightCharsValue) == null) {
                            ResultInfo t6 = new ResultInfo("【" + ptext + "...】段落應設定右邊縮排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                            ret.Add(t6);
                        }
                        break;
                    case "hanging":
                        // Same exact match against w:hangingChars.
                        string hangingCharsValue = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100);
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:hangingChars", hangingCharsValue) == null) {
                            ResultInfo t7 = new ResultInfo("【" + ptext + "...】段落應設定凸排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                            ret.Add(t7);
                        }
                        break;
                    case "firstline":
                        // Character units are tried first, as in leftchars but with firstLineChars
                        // as the single value. If that fails, twips are tried: w:firstLine alone
                        // or w:left plus w:firstLine must be within 20 of value × 100 × 2.4.
                        // Example: firstline=2 expects 200 characters, or 480 twips in the
                        // fallback, so w:firstLine 470 passes.
                        double firstlineCharsValue = Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100;

                        TORSALIONode fl_ind = SearchNodeByName(psd.ParaNode, "w:ind");
                        double fl_leftChars_sum = 0;
                        double fl_checkLeftChars = 0;
                        if (fl_ind != null) {
                            TORSALIOAttribute indentatt = fl_ind.attributes.Find(fl_ind.ByAttrName("w:leftChars"));
                            if (indentatt != null) {
                                double condit = Convert.ToInt32(indentatt.value);
                                fl_leftChars_sum += condit;
                            }
                        }
                        if (fl_ind != null) {
                            TORSALIOAttribute indentfirstatt = fl_ind.attributes.Find(fl_ind.ByAttrName("w:firstLineChars"));
                            if (indentfirstatt != null) {
                                double condit1 = Convert.ToInt32(indentfirstatt.value);
                                fl_leftChars_sum += condit1;
                                fl_checkLeftChars = condit1;
                            }
                        }
                        if (Math.Abs(fl_leftChars_sum - firstlineCharsValue) > 0 && Math.Abs(fl_checkLeftChars - firstlineCharsValue) > 0) {
                            fl_leftChars_sum = fl_checkLeftChars = 0;
                            if (fl_ind != null) {
                                TORSALIOAttribute indentatt = fl_ind.attributes.Find(fl_ind.ByAttrName("w:left"));
                                if (indentatt != null) {
                                    double condit = Convert.ToInt32(indentatt.value);
                                    fl_leftChars_sum += condit;
                                }
                            }
                            if (fl_ind != null) {
                                TORSALIOAttribute indentfirstatt = fl_ind.attributes.Find(fl_ind.ByAttrName("w:firstLine"));
                                if (indentfirstatt != null) {
                                    double condit1 = Convert.ToInt32(indentfirstatt.value);
                                    fl_leftChars_sum += condit1;
                                    fl_checkLeftChars = condit1;
                                }
                            }
                            if (Math.Abs(fl_leftChars_sum - (firstlineCharsValue * 2.4)) > 20 && Math.Abs(fl_checkLeftChars - (firstlineCharsValue * 2.4)) > 20) {
                                ResultInfo t8 = new ResultInfo("【" + ptext + "...】段落應設定首行縮排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t8);
                            }
                        }
                        break;
                    case "underline":
                        // Reports the first non-empty run in the range without single underline,
                        // quoting that run's text, and stops after one entry. Other underline
                        // styles count as missing.
                        List<TORSALIONode> findwrlist = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd ; j++) {
                            if (SearchNodeByAttrVal(findwrlist[j], "w:u", "w:val", "single") == null) {
                                if (getNodeText(findwrlist[j]) != "") {
                                    string ptext1 = getNodeText(findwrlist[j]);
                                    ResultInfo t9 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落應設定底線", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t9);
                                    break;
                                }
                            }
                        }
                        break;
                    case "italic":
                        // Reports once when a non-empty run in the range has no w:i. A run whose
                        // entire text is the literal heading in the condition is exempt.
                        List<TORSALIONode> spwrlist = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(spwrlist[j], "w:i") == null)
                                if (getNodeText(spwrlist[j]) != "" && getNodeText(spwrlist[j]) != "二、網路：") {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t11 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落應設定為斜體", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t11);
                                    break;
                                }
                        }
                        break;
                    case "charborder":
                        // Character borders are w:bdr inside run properties; one entry for the
                        // first non-empty run lacking one.
                        List<TORSALIONode> findCblist = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findCblist[j], "w:bdr") == null)
                                if (getNodeText(findCblist[j]).Length > 0) {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t15 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落應設定字元框線", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t15);
                                    break;
                                }
                        }
                        break;
                    case "charshad":
                        // Character shading is any w:shd inside the run; one entry for the first
                        // non-empty run lacking one.
                        List<TORSALIONode> findCslist = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findCslist[j], "w:shd") == null)
                                if (getNodeText(findCslist[j]).Length > 0) {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落應設定字元網底", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t17);
                                    break;
                                }
                        }
                        break;
                    case "paraborder":
                        // The border style defaults to "single"; "paraborder=double" requires all
                        // four sides of the first w:pBdr to have w:val "double", compared ignoring
                        // case.
                        string borderType = "single";
                        if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                        {
                            borderType = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString();
                        }

                        TORSALIONode findPBlist = SearchNodeByName(psd.ParaNode, "w:pBdr");
                        if (findPBlist == null) {
                            string ptext1 = getNodeText(psd.ParaNode);
                            ResultInfo t12 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落未設定段落框線", scores, getParagraphNum(psd.ParaNode));
                            ret.Add(t12);
                        } else {
                            if (SearchNodeByAttrVal(findPBlist, "w:top", "w:val", borderType) == null
                                ||SearchNodeByAttrVal(findPBlist, "w:left", "w:val", borderType) == null
                                ||SearchNodeByAttrVal(findPBlist, "w:bottom", "w:val", borderType) == null
                                ||SearchNodeByAttrVal(findPBlist, "w:right", "w:val", borderType) == null)
                            {
                                string ptext1 = getNodeText(psd.ParaNode);
                                ResultInfo t12 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落未設定段落框線", scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t12);
                            }
                        }
                        break;
                    case "parashd":
                        // Any w:shd below the first w:pPr counts as paragraph shading. Unlike
                        // noparashd, a w:shd inside the paragraph mark's w:rPr is not excluded
                        // here.
                        TORSALIONode findPSlist = SearchNodeByName(psd.ParaNode, "w:pPr");
                        if (findPSlist == null) {
                            string ptext1 = getNodeText(psd.ParaNode);
                            ResultInfo t13 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落未設定段落網底", scores, getParagraphNum(psd.ParaNode));
                            ret.Add(t13);
                        } else {
                            TORSALIONode findPSlist1 = SearchNodeByName(findPSlist, "w:shd");
                            if (findPSlist1 == null) {
                                string ptext1 = getNodeText(psd.ParaNode);
                                ResultInfo t13 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落未設定段落網底", scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t13);
                            }

                        }
                        break;
                    case "noleft":
                        // Fails only when w:leftChars is present and no w:ind has it set to "0".
                        // The noright, nohanging and nofirstline clauses below use the same
                        // pattern with their own attributes.
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:leftChars", "0") == null)
                            if (SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:leftChars") != null) {
                                ResultInfo t2 = new ResultInfo("【" + ptext + "...】段落應不可設定左邊縮排", scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t2);
                            }
                        break;
                    case "noright":
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:rightChars", "0") == null)
                            if (SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:rightChars") != null) {
                                ResultInfo t2 = new ResultInfo("【" + ptext + "...】段落應設定右邊縮排", scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t2);
                            }
                        break;
                    case "nohanging":
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:hangingChars", "0") == null)
                            if (SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:hangingChars") != null) {
                                ResultInfo t2 = new ResultInfo("【" + ptext + "...】段落不可設定凸排", scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t2);
                            }
                        break;
                    case "nofirstline":
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:firstLineChars", "0") == null)
                            if (SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:firstLineChars") != null) {
                                ResultInfo t2 = new ResultInfo("【" + ptext + "...】段落不可設定首行縮排", scores, getParagraphNum(psd.ParaNode));
                                ret.Add(t2);
                            }
                        break;
                    case "nounderline":
                        // Only single underline is flagged; the first non-empty run with it adds
                        // one entry.
                        List<TORSALIONode> findwrlist_noun = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByAttrVal(findwrlist_noun[j], "w:u", "w:val", "single") != null)
                                if (getNodeText(findwrlist_noun[j]).Length > 0) {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定底線", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t17);
                                    break;
                                }
                        }
                        break;
                    case "noitalic":
                        List<TORSALIONode> findwrlist_noi = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findwrlist_noi[j], "w:i") != null)
                                if (getNodeText(findwrlist_noi[j]).Length > 0) {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定為斜體", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t17);
                                    break;
                                }
                        }
                        break;
                    case "nocharborder":
                        List<TORSALIONode> findwrlist_cb = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findwrlist_cb[j], "w:bdr") != null)
                                if (getNodeText(findwrlist_cb[j]) != "") {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定字元框線", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t17);
                                    break;
                                }
                        }
                        break;
                    case "nocharshad":
                        List<TORSALIONode> findwrlist_cs = SearchNodesByName(psd.ParaNode, "w:r");
                        // Run shading whose fill is FFFFFF (white, compared ignoring case) is not
                        // counted as shading.
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findwrlist_cs[j], "w:shd") != null)
                                if (SearchNodeByAttrVal(findwrlist_cs[j], "w:shd", "w:fill", "FFFFFF") == null)
                                    if (getNodeText(findwrlist_cs[j]).Length > 0) {
                                        string ptext1 = getNodeText(psd.ParaNode);
                                        ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定字元網底", scores, getParagraphNum(psd.ParaNode));
                                        ret.Add(t17);
                                        break;
                                    }
                        }
                        break;
                    case "noparaborder":
                        // Any w:pBdr in the paragraph is reported, whatever its sides hold.
                        TORSALIONode findPBlist_noP = SearchNodeByName(psd.ParaNode, "w:pBdr");
                        if (findPBlist_noP != null) {
                            string ptext1 = getNodeText(psd.ParaNode);
                            ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定段落框線", scores, getParagraphNum(psd.ParaNode));
                            ret.Add(t17);
                        }
                        break;
                    case "noparashd":
                        // The first w:shd under w:pPr is reported unless it sits inside a w:rPr,
                        // or unless some w:shd under w:pPr has a white FFFFFF fill.
                        TORSALIONode findPSlist_noPs = SearchNodeByName(psd.ParaNode, "w:pPr");
                        if (findPSlist_noPs != null) {
                            TORSALIONode findPSlist1 = SearchNodeByName(findPSlist_noPs, "w:shd");
                            if (findPSlist1 != null) {
                                //避免刪除線造成的誤判
                                if (SearchParentNodeByName(findPSlist1, "w:rPr") == null) {
                                    if (SearchNodeByAttrVal(findPSlist_noPs, "w:shd", "w:fill", "FFFFFF") == null) {
                                        string ptext1 = getNodeText(psd.ParaNode);
                                        ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定段落網底", scores, getParagraphNum(psd.ParaNode));
                                        ret.Add(t17);
                                    }
                                }
                            }
                        }
                        break;
                    case "nobold":
                        // The presence of a w:b element in a non-empty run of the range is
                        // reported, once.
                        List<TORSALIONode> findwrlist_nob = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findwrlist_nob[j], "w:b") != null)
                                if (getNodeText(findwrlist_nob[j]).Length > 0) {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定粗體", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t17);
                                    break;
                                }
                        }
                        break;
                    case "nocolor":
                        // A w:color other than "000000" or "auto" is reported; this comparison is
                        // case-sensitive.
                        List<TORSALIONode> findwrlist_nocolor = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            TORSALIOAttribute SearchColor = SearchAttrByAttrName(findwrlist_nocolor[j], "w:color", "w:val");
                            if (SearchColor != null)
                                if (getNodeText(findwrlist_nocolor[j]).Length > 0) {
                                    if (SearchColor.value != "000000" && SearchColor.value != "auto") {
                                        string ptext1 = getNodeText(psd.ParaNode);
                                        ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定顏色", scores, getParagraphNum(psd.ParaNode));
                                        ret.Add(t17);
                                        break;
                                    }
                                }
                        }
                        break;
                    case "nostrike":
                        // Only the w:strike element name is matched, so double strikethrough
                        // (w:dstrike) is not reported.
                        List<TORSALIONode> findwrlist_nostrike = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findwrlist_nostrike[j], "w:strike") != null)
                                if (getNodeText(findwrlist_nostrike[j]).Length > 0) {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定刪除線", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t17);
                                    break;
                                }
                        }
                        break;
                    case "novertalign":
                        // Any w:vertAlign, superscript or subscript, in a non-empty run of the
                        // range is reported.
                        List<TORSALIONode> findwrlist_novertalign = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++) {
                            if (SearchNodeByName(findwrlist_novertalign[j], "w:vertAlign") != null)
                                if (getNodeText(findwrlist_novertalign[j]).Length > 0) {
                                    string ptext1 = getNodeText(psd.ParaNode);
                                    ResultInfo t17 = new ResultInfo("【" + ptext1.Substring(0, 17 > ptext1.Length ? ptext1.Length : 17) + "...】段落不可設定上下標", scores, getParagraphNum(psd.ParaNode));
                                    ret.Add(t17);
                                    break;
                                }
                        }
                        break;
                    default: break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The default score is BufferDefine.PENALTY_10. The paragraph is found from 15-character
        /// chunks of paraText and NewCheckFont supplies the error text.
        /// </summary>
        public static ResultInfo checkParagraphFont(TORSALIONode rootNode, string paraText, string ce, string fontName, int fontSize, int scores = BufferDefine.PENALTY_10) {

            ResultInfo ret = new ResultInfo();
            string[] texts = spliter(paraText, 15);
            TORSALIONode SNode = SearchParagraph(rootNode, texts);
            if (SNode != null) {
                string errMsg = NewCheckFont(SNode, ce, fontName, fontSize);
                if (errMsg != "") {
                    return new ResultInfo("段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】" + errMsg, scores, getParagraphNum(SNode));
                }
            } else {
                // When the paragraph is missing, getParagraphNum(null) gives an empty location.
                return new ResultInfo("檢查字型 - 找不到段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】", scores, getParagraphNum(SNode));
            }
            return ret;
        }


        public static string NewCheckFont(TORSALIONode psd, string ce, string fontName, int fontSize) {
            // Returns the error text for the first run that fails, or "" when all pass. The bError
            // flag stops the loop after that run, but the failing run's size check still runs, so
            // its font and size errors are joined with a comma. Runs are filtered by ce and the
            // first character's category, as in CheckRunOneFont.
            FontError ret = new FontError();
            List<TORSALIONode> wrList = SearchNodesByName(psd, "w:r");
            bool bError = false;
            string ErrMsg = "";
            for (int i = 0; i < wrList.Count && !bError; i++) {
                string text = getNodeText(wrList[i]);
                if (text == "") continue;
                var firstChar = text[0];
                var category = char.GetUnicodeCategory(firstChar);
                if (category == UnicodeCategory.OtherLetter && ce == "w:ascii") continue;
                if (category != UnicodeCategory.OtherLetter && ce == "w:eastAsia") continue;
                TORSALIONode stylesNode = null;
                // The style comes from a w:pStyle under the run's parent, which is the paragraph
                // for a direct run. Without one, the style whose id is "a" is used. Both are
                // looked up in styles.xml from the MD5-named temp folder.
                TORSALIOAttribute StyleAttr = SearchAttrByAttrName(wrList[i].ParentNode, "w:pStyle", "w:val");
                string tmpDirectory = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
                TORSALIONode stylesAllNode = getNode(tmpDirectory + "\\word\\styles.xml", "w:styles");
                if (stylesAllNode != null) {
                    if (StyleAttr != null)
                        stylesNode = SearchNodeByAttrVal(stylesAllNode, "w:style", "w:styleId", StyleAttr.value);
                    else stylesNode = SearchNodeByAttrVal(stylesAllNode, "w:style", "w:styleId", "a");
                }
                bool NoPerson = true;
                // With an '&' list, the run's own w:rFonts are tried first, then the style's.
                // NoPerson stays true only when neither the run nor the style sets a font in ce.
                // In that case an expected list containing 細明體 is accepted without any font.
                if (fontName.Contains("&")) {
                    string[] fonts = fontName.Split('&');
                    bool finded = false;
                    for (int k = 0; k < fonts.Length; k++) {
                        if (SearchNodeByAttrVal(wrList[i], "w:rFonts", ce, fonts[k].Trim()) != null)
                            finded = true;
                    }
                    if (SearchAttrByAttrName(wrList[i], "w:rFonts", ce) != null) NoPerson = false;
                    if (!finded) {
                        if (stylesNode != null) {
                            for (int k = 0; k < fonts.Length; k++)
                                if (SearchNodeByAttrVal(stylesNode, "w:rFonts", ce, fonts[k].Trim()) != null)
                                    finded = true;
                            if (SearchAttrByAttrName(stylesNode, "w:rFonts", ce) != null) NoPerson = false;
                        }
                    }

                    if (!finded) {
                        if (!(fontName.Contains("細明體") && NoPerson)) {
                            bError = true;
                            // The actual font shown comes from the run or else the style.
                            // SearchAttrByAttrName returns null for a null style, which leads to
                            // 未知字型 ("unknown font").
                            TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", ce);
                            if (fontAttr == null)
                                fontAttr = SearchAttrByAttrName(stylesNode, "w:rFonts", ce);
                            if (fontAttr != null)
                                ErrMsg = (ce == "w:eastAsia" ? "中文" : "英文") + "字形應為：" + fontName.Replace("&", "或") + "，實際：" + fontAttr.value;
                            else ErrMsg = (ce == "w:eastAsia" ? "中文" : "英文") + "字形應為：" + fontName.Replace("&", "或") + "，實際：未知字型";
                        }
                    }
                } else {
                    // A single name must match the run's value, ignoring case. If the run sets a
                    // different value, that fails. If the run sets nothing, the style's first
                    // value in ce must equal the name exactly. If there is no style at all, the
                    // run fails.
                    if (SearchNodeByAttrVal(wrList[i], "w:rFonts", ce, fontName) == null) {
                        TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:rFonts", ce);
                        if (fontAttr != null) {
                            ErrMsg = (ce == "w:eastAsia" ? "中文" : "英文") + "字形應為：" + fontName.Replace("&", "或") + "，實際：" + fontAttr.value;
                            bError = true;
                        } else {
                            if (stylesNode != null) {
                                fontAttr = SearchAttrByAttrName(stylesNode, "w:rFonts", ce);
                                if (fontAttr == null || fontAttr.value != fontName) {
                                    string value = "";
                                    if (fontAttr != null) value = fontAttr.value;
                                    else value = "未知字型";
                                    ErrMsg = (ce == "w:eastAsia" ? "中文" : "英文") + "字形應為：" + fontName.Replace("&", "或") + "，實際：" + value;
                                    bError = true;
                                }
                            } else {
                                ErrMsg = (ce == "w:eastAsia" ? "中文" : "英文") + "字形應為：" + fontName.Replace("&", "或") + "，實際：未知字型";
                                bError = true;
                            }
                        }
                    }
                }


                // Size is in half-points. A missing match fails when the expected size is not 12
                // or the run sets its own w:sz. Otherwise (12 expected and the run sets nothing)
                // the style's w:sz must be absent or "24". Example: expected 12 and style w:sz
                // "28" reports an actual size of 14.
                if (SearchNodeByAttrVal(wrList[i], "w:sz", "w:val", (fontSize * 2).ToString()) == null) {
                    TORSALIOAttribute fontAttr = SearchAttrByAttrName(wrList[i], "w:sz", "w:val");

                    if (fontSize != 12 || fontAttr != null) {
                        if (fontAttr != null) {
                            if (ErrMsg == "") ErrMsg = "字型大小應為：" + fontSize + "，實際：" + (Convert.ToInt32(fontAttr.value) / 2);
                            else ErrMsg += "，字型大小應為：" + fontSize + "，實際：" + (Convert.ToInt32(fontAttr.value) / 2);
                        }
                        else
                        {
                            if (ErrMsg == "") ErrMsg = "字型大小應為：" + fontSize + "，實際：未知字型";
                            else ErrMsg += "，字型大小應為：" + fontSize + "，實際：未知字型";
                        }
                        bError = true;
                    } else if (stylesNode != null) {
                        fontAttr = SearchAttrByAttrName(stylesNode, "w:sz", "w:val");
                        if (fontAttr != null && fontAttr.value != (fontSize * 2).ToString())
                        {
                            if (ErrMsg == "") ErrMsg = "字型大小應為：" + fontSize + "，實際：" + (Convert.ToInt32(fontAttr.value) / 2);
                            else ErrMsg += "，字型大小應為：" + fontSize + "，實際：" + (Convert.ToInt32(fontAttr.value) / 2);
                            bError = true;
                        }
                    }
                }

            }
            return ErrMsg;
        }

        /// <summary>
        /// 將文字以每WordCount字一段拆開
        /// </summary>
        /// <param name="paraText"></param>
        /// <param name="WordCount"></param>
        /// <returns></returns>
        public static string[] spliter(string paraText, int WordCount) {
            // Cuts paraText into consecutive WordCount-character chunks by joining them with the
            // character of code 5 and splitting on it. Text no longer than WordCount comes back as
            // one element. Only whole chunks are produced: 40 characters with WordCount 15 give
            // two chunks covering characters 0–29.
            string str = "";
            if (paraText.Length <= WordCount) {
                return new String[] { paraText };
            } else {
                for (int i = 0; i < (paraText.Length / WordCount); i++) {
                    if ((i + 1) * WordCount > paraText.Length) {
                        str += System.Convert.ToChar(5).ToString() + paraText.Substring(i * WordCount, paraText.Length - (i * WordCount));
                    } else {
                        if (i == 0) {
                            str = paraText.Substring(i * WordCount, WordCount);
                        } else {
                            str += System.Convert.ToChar(5).ToString() + paraText.Substring(i * WordCount, WordCount);
                        }
                    }
                }
                return str.Split(System.Convert.ToChar(5));
            }
        }


        public static string getFontByName(TORSALIONode checkNode, string fontName) {
            // Returns the first w:eastAsia font value found below checkNode, or 找不到字型 ("font not
            // found") when there is none.
            TORSALIOAttribute FontEastASiaAttr = SearchAttrByAttrName(checkNode, "w:rFonts", "w:eastAsia");
            if (FontEastASiaAttr == null) {
                return "找不到字型";
            } else {
                return FontEastASiaAttr.value;
            }

        }

        public static ResultInfo compareText(TORSALIONode wp, string plainText, int Scores) {

            // Diffs the paragraph text against the expected text after removing spaces on both
            // sides. Diff_Timeout is in seconds for the diff-match-patch library. An INSERT is
            // text in plainText missing from the document, shown as -[..]. A DELETE is extra
            // document text, shown as +[..]. Each differing character adds Scores.
            string ori = plainText;
            int res = 0;
            plainText = plainText.Replace(" ", "").Replace("數", "數").Replace("離", "離");
            string srcTarget = getNodeText(wp).Replace(" ", "").Replace("數", "數").Replace("離", "離");
            DiffMatchPatch.diff_match_patch dmp = new DiffMatchPatch.diff_match_patch();
            dmp.Diff_Timeout = (float)1;//对比比较超时
            List<DiffMatchPatch.Diff> diffList = dmp.diff_main(srcTarget, plainText);
            string msg = "";
            bool fail = false;
            for (int i = 0; i < diffList.Count; i++) {
                switch (diffList[i].operation) {
                    case DiffMatchPatch.Operation.EQUAL:
                        msg += diffList[i].text;
                        break;
                    case DiffMatchPatch.Operation.INSERT:
                        msg += ("-[" + diffList[i].text + "]");
                        // Example: document "abcx" and expected "abc" give one DELETE of "x", so
                        // the markup is "abc+[x]", res equals Scores, and the message reports 1
                        // character. res / Scores recovers the character count for the message.
                        res += Scores * diffList[i].text.Length;
                        fail = true;
                        break;
                    case DiffMatchPatch.Operation.DELETE:
                        msg += ("+[" + diffList[i].text + "]");
                        res += Scores * diffList[i].text.Length;
                        fail = true;
                        break;
                }
            }
            if (fail) {
                // The location string carries both the original paragraph text and the unmodified
                // expected text after Source~ and Text~, for a caller to show side by side.
                return new ResultInfo("發現漏打或額外文字：" + msg.Substring(0, msg.Length > 20 ? 20 : msg.Length) + "....段落(" + (res / Scores) + "個字)", res, "CheckText=Source~" + getNodeText(wp) + "&Text~" + ori);
            } else
                return new ResultInfo();
        }

        /// <summary>
        /// Same diff and scoring as the node overload, but ideographic spaces (U+3000) and ordinary
        /// spaces are removed from both strings. The location keeps the original strings.
        /// </summary>
        public static ResultInfo compareText(string toCompare, string plainText, int Scores) {
            int res = 0;
            string srcTarget = toCompare;
            DiffMatchPatch.diff_match_patch dmp = new DiffMatchPatch.diff_match_patch();
            dmp.Diff_Timeout = (float)1;//对比比较超时
            List<DiffMatchPatch.Diff> diffList = dmp.diff_main(srcTarget.Replace("\u3000", "").Replace(" ", ""), plainText.Replace("\u3000", "").Replace(" ", ""));
            string msg = "";
            bool fail = false;
            for (int i = 0; i < diffList.Count; i++) {
                switch (diffList[i].operation) {
                    case DiffMatchPatch.Operation.EQUAL:
                        msg += diffList[i].text;
                        break;
                    case DiffMatchPatch.Operation.INSERT:
                        msg += ("-[" + diffList[i].text + "]");
                        res += Scores * diffList[i].text.Length;
                        fail = true;
                        break;
                    case DiffMatchPatch.Operation.DELETE:
                        msg += ("+[" + diffList[i].text + "]");
                        res += Scores * diffList[i].text.Length;
                        fail = true;
                        break;
                }
            }
            if (fail) {
                return new ResultInfo("發現漏打或額外文字：" + msg.Substring(0, msg.Length > 20 ? 20 : msg.Length) + "(" + (res / Scores) + "個字)", res, "CheckText=Source~" + toCompare + "&Text~" + plainText);
            } else
                return new ResultInfo();
        }

        public static ResultInfo checkParagraphAlignBoth(TORSALIONode rootNode, string ParagraphText, int Scores) {
            // The paragraph passes when its w:pPr has w:jc "both". It also passes when w:pPr has
            // no w:jc and w:pPrDefault in styles.xml justifies both. Any other w:jc, or no w:pPr
            // at all, fails.
            TORSALIONode WP = SearchParagraph(rootNode, spliter(ParagraphText, 15));
            if (WP == null) {
                return new ResultInfo("找不到段落【" + ParagraphText.Substring(0, ParagraphText.Length > 10 ? 10 : ParagraphText.Length) + "】- 未設定左右對齊", Scores, "");
            } else {
                TORSALIONode node1 = SearchNodeByName(WP, "w:pPr");
                string ptext = getNodeText(WP);
                if (node1 != null) {
                    TORSALIONode node3 = SearchNodeByAttrVal(node1, "w:jc", "w:val", "both");
                    if (node3 == null) {
                        bool big = false;
                        if (SearchAttrByAttrName(node1, "w:jc", "w:val") == null) {
                            // This lookup reads styles.xml under the static filePath, not under
                            // the DocFileName temp folder, so filePath must point at the unpacked
                            // document folder for the default to be found.
                            TORSALIONode style = getNode(filePath + "\\word\\styles.xml", "w:styles");
                            if (style != null) {
                                TORSALIONode rPrtyle = SearchNodeByName(style, "w:pPrDefault");
                                if (rPrtyle != null)
                                    if (SearchNodeByAttrVal(rPrtyle, "w:jc", "w:val", "both") != null) big = true;
                            }
                        }
                        if (!big) return new ResultInfo("段落【" + ptext.Substring(0, ptext.Length > 10 ? 10 : ptext.Length) + "】未設定左右對齊", Scores, getParagraphNum(WP));
                    }
                } else
                    return new ResultInfo("段落【" + ptext.Substring(0, ptext.Length > 10 ? 10 : ptext.Length) + "】未設定左右對齊", Scores, getParagraphNum(WP));
            }
            return new ResultInfo();
        }
        /// <summary>
        /// 檢查標籤的行與格列數
        /// </summary>
        /// <param name="tbl">表格節點</param>
        /// <param name="RowCount">列數</param>
        /// <param name="ColCount">行數</param>
        /// <returns></returns>
        public static List<ResultInfo> checkTableRowCol(TORSALIONode tbl, int RowCount, int ColCount) {
            // Counts rows with any text, including rows of nested tables, since SearchNodesByName
            // descends into them. RowCount or RowCount - 1 is accepted: five rows where the last
            // is blank pass a RowCount of 5. Columns are the non-empty cells of the first row and
            // must equal ColCount exactly. Each mismatch costs -10.
            List<ResultInfo> retls = new List<ResultInfo>();
            List<TORSALIONode> trlist = SearchNodesByName(tbl, "w:tr");
            int rc = 0;
            for (int i = 0; i < trlist.Count; i++) {
                if (getNodeText(trlist[i]) != "")
                    rc++;
            }
            if (rc != RowCount && rc != RowCount - 1) {
                retls.Add(new ResultInfo("標籤縱向應為：" + RowCount + "列，實際：" + rc, -10, ""));
            }
            int cc = 0;
            if (trlist.Count > 0) {
                List<TORSALIONode> cclist = SearchNodesByName(trlist[0], "w:tc");
                for (int j = 0; j < cclist.Count; j++) {
                    if (getNodeText(cclist[j]) != "")
                        cc++;
                }
                if (cc != ColCount) {
                    retls.Add(new ResultInfo("標籤橫向應為：" + ColCount + "行，實際：" + cc, -10, ""));
                }
            }

            return retls;

        }

        public static List<ResultInfo> checkTable(TORSALIONode tbl, int Scores, params string[] checkParameters) {
            // Only the "cm=<width>;<tolerance>" parameter is handled. The w:gridCol widths are
            // summed in twips and divided by 567. Example: two columns of 2835 give 10 cm, which
            // fails "cm=9.5;0.3" because the difference of 0.5 exceeds 0.3. Widths that are not
            // integers are skipped by TryParse.
            List<ResultInfo> ret = new List<ResultInfo>();
            for (int i = 0; i < checkParameters.Length; i++) {
                string ck = checkParameters.GetValue(i).ToString().Split('=').GetValue(0).ToString().ToLower();
                switch (ck) {
                    case "cm":
                        List<TORSALIONode> gridcol = SearchNodesByName(tbl, "w:gridCol");
                        int GridColWidth = 0;
                        for (int j = 0; j < gridcol.Count; j++) {
                            TORSALIOAttribute gridwidth = gridcol[j].attributes.Find(gridcol[j].ByAttrName("w:w"));
                            if (gridwidth != null) {
                                int width = 0;
                                if (Int32.TryParse(gridwidth.value, out width)) {
                                    GridColWidth += width;
                                }
                            }
                        }
                        string[] value = checkParameters.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(';');
                        double res = Convert.ToDouble(value.GetValue(0).ToString());
                        double tor = Convert.ToDouble(value.GetValue(1).ToString());
                        double GridCol = GridColWidth / 567d;
                        if (Math.Abs(GridCol - res) > tor) ret.Add(new ResultInfo("表格寬度設定與答案誤差太大，應為：" + Math.Round(res, 2) + "公分，實際：" + Math.Round(GridCol, 2) + "公分，允許誤差正負" + tor + "公分", Scores, getTableNum(tbl)));
                        break;
                    default: break;
                }
            }

            return ret;

        }
        /// <summary>
        /// 檢查頁首或頁尾指定位置的日期格式
        /// </summary>
        /// <param name="hf">要檢查這份文件內的哪個Header/Footer</param>
        /// <param name="position">要檢查內文的哪個位置(左/中/右)</param>
        /// <param name="checkType">要檢查的格式(日期/文字/數字/學號/姓名/班級)</param>
        /// <param name="oParams">其他參數</param>
        /// <returns></returns>
        public static bool checkHeaderFooter(HeaderFooter hf, HFPosition position, HFCheckType checkType, params object[] oParams) {
            // Finds the header or footer text at one tab position and checks its format. Returns
            // false on any missing part, segment or mismatch. oParams[0] must be a DateType for
            // Date checks or a PageNumType for PageNum checks.
            TORSALIONode foundNode = null;
            string tmpDirectory = bm.getModuleTmpDirectory() + Security.DataCryptor.getMD5(DocFileName);
            switch (hf) {
                case HeaderFooter.Header:
                    //會出現第二頁沒有header的情況
                    //all headers with text by side
                    //header1.xml ; header2.xml
                    for (int i = 1; true; i++) {
                        // getNode ignores the number in the file name and loads the longest header
                        // part. Every pass therefore reads the same part: text breaks out at once,
                        // and no text returns false once i reaches 10.
                        foundNode = getNode(tmpDirectory + "\\word\\header" + i.ToString() + ".xml", "w:hdr");
                        if (getNodeText(foundNode) == "") {
                            if (i >= 10 && getNodeText(foundNode) == "") {
                                return false;
                            }
                        } else {
                            break;
                        }
                    }
                    break;

                case HeaderFooter.Footer:
                    //會出現第二頁沒有footer的情況
                    //all footers with text by side
                    //footer1.xml ; footer2.xml
                    for (int i = 1; true; i++) {
                        // Footers use the same loop over the longest footer part.
                        foundNode = getNode(tmpDirectory + "\\word\\footer" + i.ToString() + ".xml", "w:ftr");
                        if (getNodeText(foundNode) == "") {
                            if (i >= 10 && getNodeText(foundNode) == "") {
                                return false;
                            }
                        } else {
                            break;
                        }
                    }
                    break;
            }
            if (foundNode == null) return false;
            string text = "";

            switch (position) {
                case HFPosition.Left:
                    // The left segment is the text of all runs before the first run holding a
                    // center or right w:ptab, or any w:tab. A header with no tab at all fails.
                    List<TORSALIONode> wrs1 = SearchNodesByName(foundNode, "w:r");
                    if (wrs1.Count == 0) return false;
                    int index = -1;
                    for (int i = 0; i < wrs1.Count; i++) {
                        if (SearchNodeByAttrVal(wrs1[i], "w:ptab", "w:alignment", "center") != null
                            || SearchNodeByAttrVal(wrs1[i], "w:ptab", "w:alignment", "right") != null) {
                            index = i;
                            break;
                        } else if (SearchNodeByName(wrs1[i], "w:tab") != null) {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1) return false;
                    for (int i = 0; i < index; i++) {
                        text += getNodeText(wrs1[i]);
                    }
                    break;

                case HFPosition.Center:
                    // The center segment starts at the first run with a center w:ptab or any
                    // w:tab. It ends before the next run with a right w:ptab or w:tab, or includes
                    // everything up to the last run when there is none.
                    List<TORSALIONode> wrs2 = SearchNodesByName(foundNode, "w:r");
                    if (wrs2.Count == 0) return false;
                    int indexStart = -1;
                    for (int i = 0; i < wrs2.Count; i++) {
                        if (SearchNodeByAttrVal(wrs2[i], "w:ptab", "w:alignment", "center") != null) {
                            indexStart = i;
                            break;
                        } else if (SearchNodeByName(wrs2[i], "w:tab") != null) {
                            indexStart = i;
                            break;
                        }
                    }
                    if (indexStart == -1) return false;
                    int indexEnd = wrs2.Count - 1;
                    bool bEndJudgeLeft = true;
                    for (int i = indexStart + 1; i < wrs2.Count; i++) {
                        if (SearchNodeByAttrVal(wrs2[i], "w:ptab", "w:alignment", "right") != null) {
                            indexEnd = i;
                            bEndJudgeLeft = false;
                            break;
                        } else if (SearchNodeByName(wrs2[i], "w:tab") != null) {
                            indexEnd = i;
                            bEndJudgeLeft = false;
                            break;
                        }
                    }
                    if (indexStart == -1) return false;
                    if (bEndJudgeLeft) {
                        for (int i = indexStart; i <= indexEnd; i++) {
                            text += getNodeText(wrs2[i]);
                        }
                    } else {
                        for (int i = indexStart; i < indexEnd; i++) {
                            text += getNodeText(wrs2[i]);
                        }
                    }
                    break;

                case HFPosition.Right:
                    // The right segment starts at the last run holding a right w:ptab or any
                    // w:tab, because the loop keeps overwriting the index, and runs to the end.
                    List<TORSALIONode> wrs3 = SearchNodesByName(foundNode, "w:r");
                    if (wrs3.Count == 0) return false;
                    int indexRStart = -1;
                    for (int i = 0; i < wrs3.Count; i++) {
                        if (SearchNodeByAttrVal(wrs3[i], "w:ptab", "w:alignment", "right") != null) {
                            indexRStart = i;
                        } else if (SearchNodeByName(wrs3[i], "w:tab") != null) {
                            indexRStart = i;
                        }
                    }
                    if (indexRStart == -1) return false;
                    for (int i = indexRStart; i < wrs3.Count; i++) {
                        text += getNodeText(wrs3[i]);
                    }
                    break;
            }

            switch (checkType) {
                case HFCheckType.Date:
                    // Each date form checks the whole segment text. Invalid calendar dates such as
                    // 2014/02/30 make the DateTime constructor throw, and the catch turns that
                    // into false.
                    DateType dt = (DateType)oParams.GetValue(0);
                    switch (dt) {
                        // Type1 needs exactly three '/' parts of 4, 2 and 2 characters and a year
                        // after 2013: "2015/03/09" passes, and "2015/3/9" fails on length.
                        case DateType.Type1://2014/02/09
                            try {
                                if (text.Contains("/")) {
                                    string[] data1 = text.Split('/');
                                    if (data1.Length == 3) {
                                        int year = 0;
                                        int mounth = 0;
                                        int day = 0;

                                        if (data1.GetValue(0).ToString().Trim().Length != 4) return false;
                                        if (data1.GetValue(1).ToString().Trim().Length != 2) return false;
                                        if (data1.GetValue(2).ToString().Trim().Length != 2) return false;

                                        if (!Int32.TryParse(data1.GetValue(0).ToString(), out year)) return false;
                                        if (year <= 2013) return false;
                                        if (!Int32.TryParse(data1.GetValue(1).ToString(), out mounth)) return false;
                                        if (!Int32.TryParse(data1.GetValue(2).ToString(), out day)) return false;

                                        Convert.ToDateTime(new DateTime(year, mounth, day));
                                    } else {
                                        return false;
                                    }
                                } else {
                                    return false;
                                }
                            } catch (Exception) {
                                return false;
                            }
                            return true;
                        case DateType.Type2://2014年02月09日
                            try {
                                if ((text.Contains("年") || text.Contains("年")) && text.Contains("月") && text.Contains("日")) {
                                    int year = 0;
                                    int mounth = 0;
                                    int day = 0;
                                    // Type2 runs each part through getAla, so year, month and day
                                    // must be written in Chinese numerals. The year must come out
                                    // as four characters.
                                    string yearx = getAla(text.Substring(0, text.IndexOf("年")));
                                    if (yearx.Length != 4) return false;
                                    if (!Int32.TryParse(yearx, out year)) return false;
                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("年") + 1, text.IndexOf("月") - text.IndexOf("年") - 1)), out mounth)) return false;
                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("月") + 1, text.IndexOf("日") - text.IndexOf("月") - 1)), out day)) return false;

                                    Convert.ToDateTime(new DateTime(year, mounth, day));
                                } else {
                                    return false;
                                }
                            } catch (Exception) {
                                return false;
                            }
                            return true;
                        case DateType.Type3://2014-02-09

                            try {
                                if (text.Contains("-")) {
                                    string[] data1 = text.Split('-');
                                    if (data1.Length == 3) {
                                        int year = 0;
                                        int mounth = 0;
                                        int day = 0;

                                        if (data1.GetValue(0).ToString().Trim().Length != 4) return false;
                                        if (data1.GetValue(1).ToString().Trim().Length != 2) return false;
                                        if (data1.GetValue(2).ToString().Trim().Length != 2) return false;

                                        if (!Int32.TryParse(data1.GetValue(0).ToString(), out year)) return false;
                                        if (year <= 2013) return false;
                                        if (!Int32.TryParse(data1.GetValue(1).ToString(), out mounth)) return false;
                                        if (!Int32.TryParse(data1.GetValue(2).ToString(), out day)) return false;

                                        Convert.ToDateTime(new DateTime(year, mounth, day));
                                    } else {
                                        return false;
                                    }
                                } else {
                                    return false;
                                }
                            } catch (Exception) {
                                return false;
                            }
                            return true;
                        case DateType.Type4://民國一零二年二月十日
                            try {
                                if (text.Contains("民國") && text.Contains("年") && text.Contains("月") && text.Contains("日")) {
                                    int year = 0;
                                    int mounth = 0;
                                    int day = 0;

                                    // The Republic of China era year counts from 1911, so it is
                                    // added back: "民國一○三年一月五日" reads year "103", month "1" and day
                                    // "5", which gives 2014-01-05. The year text is taken between
                                    // 國 and 年.
                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("國") + 1, text.IndexOf("年") - text.IndexOf("國") - 1)), out year)) return false;
                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("年") + 1, text.IndexOf("月") - text.IndexOf("年") - 1)), out mounth)) return false;
                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("月") + 1, text.IndexOf("日") - text.IndexOf("月") - 1)), out day)) return false;

                                    Convert.ToDateTime(new DateTime(year + 1911, mounth, day));
                                } else {
                                    return false;
                                }
                            } catch (Exception) {
                                return false;
                            }
                            return true;
                        case DateType.Type5://中華民國一0三年一月五日
                            try {
                                if (text.Contains("中華民國") && text.Contains("年") && text.Contains("月") && text.Contains("日")) {
                                    int year = 0;
                                    int mounth = 0;
                                    int day = 0;

                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("國") + 1, text.IndexOf("年") - text.IndexOf("國") - 1)), out year)) return false;
                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("年") + 1, text.IndexOf("月") - text.IndexOf("年") - 1)), out mounth)) return false;
                                    if (!Int32.TryParse(getAla(text.Substring(text.IndexOf("月") + 1, text.IndexOf("日") - text.IndexOf("月") - 1)), out day)) return false;

                                    Convert.ToDateTime(new DateTime(year + 1911, mounth, day));
                                } else {
                                    return false;
                                }
                            } catch (Exception) {
                                return false;
                            }
                            return true;
                        case DateType.Type6://103年01月5日
                            try {
                                if (text.Contains("年") && text.Contains("月") && text.Contains("日")) {
                                    int year = 0;
                                    int mounth = 0;
                                    int day = 0;
                                    // Type6 uses Arabic digits with a three-digit era year and
                                    // two-digit month and day, as in "103年01月05日". "103年1月5日"
                                    // fails the length checks.
                                    string tYear = text.Substring(0, text.IndexOf("年"));
                                    string tMonth = text.Substring(text.IndexOf("年") + 1, text.IndexOf("月") - text.IndexOf("年") - 1);
                                    string tDay = text.Substring(text.IndexOf("月") + 1, text.IndexOf("日") - text.IndexOf("月") - 1);
                                    if (tYear.Trim().Length != 3) return false;
                                    if (tMonth.Trim().Length != 2) return false;
                                    if (tDay.Trim().Length != 2) return false;

                                    if (!Int32.TryParse(tYear, out year)) return false;
                                    if (!Int32.TryParse(tMonth, out mounth)) return false;
                                    if (!Int32.TryParse(tDay, out day)) return false;

                                    Convert.ToDateTime(new DateTime(year + 1911, mounth, day));
                                } else {
                                    return false;
                                }
                            } catch (Exception) {
                                return false;
                            }
                            return true;
                        case DateType.Type7://103/07/01
                            try {
                                if (text.Contains("/")) {
                                    int year = 0;
                                    int mounth = 0;
                                    int day = 0;

                                    // Type7 splits on '/' and needs 3, 2 and 2 characters, as in
                                    // "103/07/01", with the same 1911 offset.
                                    string[] data1 = text.Split('/');
                                    if (data1.GetValue(0).ToString().Trim().Length != 3) return false;
                                    if (data1.GetValue(1).ToString().Trim().Length != 2) return false;
                                    if (data1.GetValue(2).ToString().Trim().Length != 2) return false;

                                    if (!Int32.TryParse(data1.GetValue(0).ToString(), out year)) return false;
                                    if (!Int32.TryParse(data1.GetValue(1).ToString(), out mounth)) return false;
                                    if (!Int32.TryParse(data1.GetValue(2).ToString(), out day)) return false;

                                    Convert.ToDateTime(new DateTime(year + 1911, mounth, day));
                                } else {
                                    return false;
                                }
                            } catch (Exception) {
                                return false;
                            }
                            return true;
                    }
                    break;
                case HFCheckType.PageNum:
                    PageNumType pnt = (PageNumType)oParams.GetValue(0);
                    switch (pnt) {
                        case PageNumType.Type1://第X頁
                            // Every page-number form requires a PAGE field instruction matching
                            // one of two exact spacings, compared ignoring case. The pattern is
                            // anchored only at the end, so text before it is allowed.
                            if (SearchNodeByValue(foundNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null && SearchNodeByValue(foundNode, "w:instrText", " PAGE   \\* MERGEFORMAT ") == null) {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex("第([0-9]+)頁$");
                            if (!reg1.IsMatch(text)) return false;
                            return true;
                        case PageNumType.Type2://Page X
                            if (SearchNodeByValue(foundNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null && SearchNodeByValue(foundNode, "w:instrText", " PAGE   \\* MERGEFORMAT ") == null) {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("Page([ ][0-9]+)$");
                            if (!reg2.IsMatch(text)) return false;
                            return true;
                        case PageNumType.Type3://Pg.X
                            if (SearchNodeByValue(foundNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null && SearchNodeByValue(foundNode, "w:instrText", " PAGE   \\* MERGEFORMAT ") == null) {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex reg3 = new System.Text.RegularExpressions.Regex("Pg.([0-9]+)$");
                            if (!reg3.IsMatch(text)) return false;
                            return true;
                        case PageNumType.Type4://Page.X
                            if (SearchNodeByValue(foundNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null && SearchNodeByValue(foundNode, "w:instrText", " PAGE   \\* MERGEFORMAT ") == null) {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex reg4 = new System.Text.RegularExpressions.Regex("Page.([0-9]+)$");
                            if (!reg4.IsMatch(text)) return false;
                            return true;
                        case PageNumType.Type5://-X-
                            if (SearchNodeByValue(foundNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null && SearchNodeByValue(foundNode, "w:instrText", " PAGE   \\* MERGEFORMAT ") == null) {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex reg5 = new System.Text.RegularExpressions.Regex("-([0-9]+)-$");
                            if (!reg5.IsMatch(text)) return false;
                            return true;
                    }
                    break;
                case HFCheckType.String:
                    // String passes for any non-empty segment.
                    if (text != "") return true;
                    return false;
                case HFCheckType.ClassID:
                    // These compare the segment with the tester data held in ClsPublicT0001. When
                    // that value is empty, any non-empty text is accepted.
                    if (text == ClsPublicT0001.TesterNum) return true;
                    if (ClsPublicT0001.TesterNum == "" && text != "") return true;
                    return false;
                case HFCheckType.TesterID:
                    if (text == ClsPublicT0001.TesterID) return true;
                    if (ClsPublicT0001.TesterID == "" && text != "") return true;
                    return false;
                case HFCheckType.TesterName:
                    if (text == ClsPublicT0001.TesterName) return true;
                    if (ClsPublicT0001.TesterName == "" && text != "") return true;
                    return false;
            }
            return false;
        }

        /// <summary>
        /// 合併 ls2 to ls1，不會刪除 ls2的內容，因為StringList的特性!!!
        /// </summary>
        /// <param name="ls1"></param>
        /// <param name="ls2"></param>
        public static void mergeResultList(List<ResultInfo> ls1, List<ResultInfo> ls2) {
            // Adds copies of ls2's entries to ls1, carrying ErrMsg, TotalScores, location and
            // QuestionId, and leaves ls2 unchanged.
            for (int i = 0; i < ls2.Count; i++) {
                ResultInfo ri = new ResultInfo(ls2[i].ErrMsg, ls2[i].TotalScores, ls2[i].location);
                ls1.Add(ri);
                ls1[ls1.Count - 1].QuestionId = ls2[i].QuestionId;
            }
        }
        /// <summary>
        /// 檢查指定段落是分欄的，該段落前一段是必須為分欄符號......
        /// </summary>
        public static List<ResultInfo> checkHasSeperation(TORSALIONode rootNode, string paraText, int space, int num, bool hasSep, int scores) {
            // Finds the paragraph from 15-character chunks of paraText, then looks for the section
            // settings whose w:cols has w:num equal to num. It checks the paragraph itself first,
            // then the next paragraph, then up to four further paragraphs. It then checks column
            // count, spacing (when space is not -1) and the separator line (when hasSep) on the
            // node it settles on.
            List<ResultInfo> ret = new List<ResultInfo>();
            string[] texts = spliter(paraText, 15);
            TORSALIONode paraNode = SearchParagraph(rootNode, texts);
            if (paraNode == null) {
                ret.Add(new ResultInfo("檢查分欄 - 找不到段落【" + texts.GetValue(0).ToString() + "】", scores, ""));
                return ret;
            }
            // NextSibling skips siblings that are not w:p, such as tables, so only paragraphs are
            // stepped through.
            TORSALIONode nextNode = NextSibling(paraNode, "w:p");
            bool isNextParaNodeSep = false;// 段落本身,若有 w:p>w:pPr>w:sectPr>w:cols
            if (SearchNodeByAttrVal(paraNode, "w:cols", "w:num", num.ToString()) != null) {
                nextNode = paraNode;
                isNextParaNodeSep = true;
            } else if (SearchNodeByAttrVal(nextNode, "w:cols", "w:num", num.ToString()) != null) {
                isNextParaNodeSep = true;
            }
            else {
                int T = 4;
                while (T > 0) {
                    TORSALIONode NextNextNode = NextSibling(nextNode, "w:p");
                    if (NextNextNode != null)
                    {
                        nextNode = NextNextNode;
                        if (SearchNodeByAttrVal(nextNode, "w:cols", "w:num", num.ToString()) != null)
                        {
                            break;//有達到條件，跳出
                        }
                    } else
                        break;//超出搜尋範圍
                    T--;
                }
            }
            // The first node that has no text, or was already matched as the section holder, is
            // checked, and the loop ends there. Column spacing is in twips and must be within 10
            // of space: 425 expected and 420 found passes.
            while (nextNode != null) {//往後搜尋到文件結尾
                //段落空白會有問題，所以放寬一點
                if (getNodeText(nextNode) == "" || isNextParaNodeSep) {//找到，且為分欄
                    if (space != -1) {
                        TORSALIOAttribute colSpacing = SearchAttrByAttrName(nextNode, "w:cols", "w:space");
                        if (colSpacing != null) {
                            if (Math.Abs(Convert.ToInt32(colSpacing.value) - Convert.ToInt32(space)) > 10) {
                                ret.Add(new ResultInfo("段落【" + texts.GetValue(0).ToString() + "】分欄距離不正確", scores, getParagraphNum(paraNode)));
                            }
                        } else {
                            ret.Add(new ResultInfo("段落【" + texts.GetValue(0).ToString() + "】分欄距離不正確", scores, getParagraphNum(paraNode)));
                        }
                    }
                    // A different or missing w:num reports the actual column count, or 未設定分欄 ("no
                    // columns set").
                    if (SearchNodeByAttrVal(nextNode, "w:cols", "w:num", num.ToString()) == null) {
                        TORSALIOAttribute colNum = SearchAttrByAttrName(nextNode, "w:cols", "w:num");
                        string no = "未設定分欄";
                        if (colNum != null) {
                            no = colNum.value + "欄";
                        }
                        ret.Add(new ResultInfo("段落【" + texts.GetValue(0).ToString() + "】分欄數不正確，應為：" + num + "，實際：" + no, scores, getParagraphNum(paraNode)));
                    }
                    if (hasSep) {
                        string no = "未設定分隔線";
                        if (SearchAttrByAttrName(nextNode, "w:cols", "w:sep") == null) ret.Add(new ResultInfo("段落【" + texts.GetValue(0).ToString() + "】未設定分隔線", scores, getParagraphNum(paraNode)));
                    }
                    break;
                }

                nextNode = NextSibling(nextNode, "w:p");

            }
            return ret;
        }

        /// <summary>
        /// Processes the expected paragraphs from last to first, cutting each into 10-character
        /// chunks. For the first paragraph containing a chunk, it scans forward to the first
        /// paragraph holding a w:sectPr. It checks that w:cols has Cols columns, that a w:sep
        /// separator is present when hasSpline is 1 or absent when it is 0, and that w:space is
        /// within 50 twips of space. When that section lacks the count at the last paragraph, the
        /// body-level w:sectPr is checked instead.
        /// </summary>
        public static List<ResultInfo> checkColPages(TORSALIONode rootNode, int scores, int Cols, int hasSpline, int space, params string[] paragraphs) {
            List<ResultInfo> ret = new List<ResultInfo>();
            List<TORSALIONode> PNodes = SearchNodesByName(rootNode, "w:p");
            bool bfound = false;
            for (int i = paragraphs.Length - 1; i >= 0; i--) {
                string[] parags = spliter(paragraphs.GetValue(i).ToString(), 10);
                for (int j = 0; j < parags.Length && !bfound; j++) {
                    for (int k = 0; k < PNodes.Count; k++) {
                        TORSALIONode fp = null;
                        TORSALIONode tsp = null;
                        if (getNodeText(PNodes[k]).Contains(parags.GetValue(j).ToString())) {
                            for (; k < PNodes.Count; k++) {
                                fp = SearchNodeByName(PNodes[k], "w:sectPr");
                                if (fp == null) continue;
                                else {
                                    bfound = true;
                                    TORSALIONode cLn = SearchNodeByAttrVal(fp, "w:cols", "w:num", Cols.ToString());
                                    if (cLn == null && k == PNodes.Count - 1) {
                                        tsp = rootNode.subnodes.Find(rootNode.ByName("w:sectPr"));
                                        if (SearchNodeByAttrVal(tsp, "w:cols", "w:num", Cols.ToString()) == null) {
                                            string msg = getNodeText(PNodes[k]);
                                            ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定分欄：" + Cols + "欄，實際：未設定", scores, ""));
                                        } else {
                                            TORSALIOAttribute colSepattr = SearchAttrByAttrName(tsp, "w:cols", "w:sep");
                                            if (colSepattr == null && hasSpline == 1) {
                                                string msg = getNodeText(PNodes[k]);
                                                ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                            } else if (colSepattr != null && hasSpline == 0) {
                                                string msg = getNodeText(PNodes[k]);
                                                ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                            }
                                            TORSALIOAttribute colSpaceattr = SearchAttrByAttrName(tsp, "w:cols", "w:space");
                                            if (colSpaceattr == null) {
                                                string msg = getNodeText(PNodes[k]);
                                                ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：1字元，實際：未設定", scores, ""));
                                            } else {
                                                int condit = Convert.ToInt32(colSpaceattr.value);
                                                if (Math.Abs(condit - space) > 50) {
                                                    string msg = getNodeText(PNodes[k]);
                                                    // In the body-level branch the spacing messages are
                                                    // in characters (twips / 240); the paragraph-level
                                                    // branch below reports centimeters (twips / 567).
                                                    ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 240d, 1)) + "字元，實際：" + Convert.ToInt32(Math.Round(condit / 240d, 1)), scores, ""));
                                                }
                                            }
                                        }
                                        // In the body-level branch any error found so far returns
                                        // the list immediately.
                                        if (ret.Count > 0) return ret;
                                        bfound = true;
                                        break;
                                    } else if (cLn != null) {
                                        TORSALIOAttribute colSepattr = cLn.attributes.Find(cLn.ByAttrName("w:sep"));
                                        if (colSepattr == null && hasSpline == 1) {
                                            string msg = getNodeText(PNodes[k]);
                                            ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                        } else if (colSepattr != null && hasSpline == 0) {
                                            string msg = getNodeText(PNodes[k]);
                                            ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                        }
                                        if (space >= 0) {
                                            TORSALIOAttribute colSpaceattr = cLn.attributes.Find(cLn.ByAttrName("w:space"));
                                            if (colSpaceattr == null) {
                                                string msg = getNodeText(PNodes[k]);
                                                ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 567d, 1)) + "公分，實際：未設定", scores, ""));
                                            } else {
                                                int condit = Convert.ToInt32(colSpaceattr.value);
                                                if (Math.Abs(condit - space) > 50) {
                                                    string msg = getNodeText(PNodes[k]);
                                                    ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 567d, 1)) + "公分，實際：" + Convert.ToInt32(Math.Round(condit / 567d, 1)) + "公分", scores, ""));
                                                }
                                            }
                                        }
                                        bfound = true;
                                        break;
                                    }
                                }
                            }
                            // The body-level w:sectPr, which describes the last section, is
                            // examined after the forward scan with the same rules.
                            tsp = rootNode.subnodes.Find(rootNode.ByName("w:sectPr"));
                            if (tsp != null) {
                                TORSALIONode cLn = SearchNodeByAttrVal(tsp, "w:cols", "w:num", Cols.ToString());
                                if (cLn == null && k == PNodes.Count - 1) {
                                    TORSALIONode tsp1 = rootNode.subnodes.Find(rootNode.ByName("w:sectPr"));
                                    if (SearchNodeByAttrVal(tsp1, "w:cols", "w:num", Cols.ToString()) == null) {
                                        string msg = getNodeText(PNodes[k]);
                                        ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定分欄：" + Cols + "欄，實際：未設定", scores, ""));
                                    } else {
                                        TORSALIOAttribute colSepattr = SearchAttrByAttrName(tsp1, "w:cols", "w:sep");
                                        if (colSepattr == null && hasSpline == 1) {
                                            string msg = getNodeText(PNodes[k]);
                                            ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                        } else if (colSepattr != null && hasSpline == 0) {
                                            string msg = getNodeText(PNodes[k]);
                                            ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                        }
                                        TORSALIOAttribute colSpaceattr = SearchAttrByAttrName(tsp1, "w:cols", "w:space");
                                        if (colSpaceattr == null) {
                                            string msg = getNodeText(PNodes[k]);
                                            ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：1字元，實際：未設定", scores, ""));
                                        } else {
                                            int condit = Convert.ToInt32(colSpaceattr.value);
                                            if (Math.Abs(condit - space) > 50) {
                                                string msg = getNodeText(PNodes[k]);
                                                ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 240d, 1)) + "字元，實際：" + Convert.ToInt32(Math.Round(condit / 240d, 1)), scores, ""));
                                            }
                                        }
                                    }
                                    if (ret.Count > 0) return ret;
                                    bfound = true;
                                    break;
                                } else if (cLn != null) {
                                    if (k == PNodes.Count) k--;
                                    TORSALIOAttribute colSepattr = cLn.attributes.Find(cLn.ByAttrName("w:sep"));
                                    if (colSepattr == null && hasSpline == 1) {
                                        string msg = getNodeText(PNodes[k]);
                                        ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                    } else if (colSepattr != null && hasSpline == 0) {
                                        string msg = getNodeText(PNodes[k]);
                                        ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                    }
                                    if (space >= 0) {
                                        TORSALIOAttribute colSpaceattr = cLn.attributes.Find(cLn.ByAttrName("w:space"));
                                        if (colSpaceattr == null) {
                                            string msg = getNodeText(PNodes[k]);
                                            ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 567d, 1)) + "公分，實際：未設定", scores, ""));
                                        } else {
                                            int condit = Convert.ToInt32(colSpaceattr.value);
                                            if (Math.Abs(condit - space) > 50) {
                                                string msg = getNodeText(PNodes[k]);
                                                ret.Add(new ResultInfo("段落【" + msg.Substring(0, msg.Length > 15 ? 15 : msg.Length) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 567d, 1)) + "公分，實際：" + Convert.ToInt32(Math.Round(condit / 567d, 1)) + "公分", scores, ""));
                                            }
                                        }
                                    }
                                    bfound = true;
                                    break;
                                } else
                                    k++;
                            }
                        }
                    }
                }
            }
            // When no paragraph and section could be matched, one entry reports the first expected
            // paragraph, located through a chunk search over all of them.
            if (!bfound) {
                TORSALIONode foundspec = SearchParagraph(rootNode, paragraphs);
                ret.Add(new ResultInfo("段落【" + paragraphs.GetValue(0).ToString() + "】分欄設定不正確", scores, getParagraphNum(foundspec)));
            }

            return ret;
        }
        /// <summary>
        /// 檢查表格儲存格格式
        /// </summary>
        /// <param name="tbl">表格節點</param>
        /// <param name="RowNum">行數</param>
        /// <param name="ColNum">欄數</param>
        /// <param name="scores">滿分</param>
        /// <param name="clauses">檢查項目</param>
        /// <returns></returns>
        public static List<ResultInfo> checkTableCell(TORSALIONode tbl, int RowNum, int ColNum, int scores, params string[] clauses) {
            // Applies cell clauses to the cell at 1-based (RowNum, ColNum), counted by
            // getTableCell. Clause names are case-sensitive here. A missing cell adds an entry
            // naming the row and column. Most failures cost scores and carry the cell's table
            // location.
            List<ResultInfo> Error = new List<ResultInfo>();
            for (int i = 0; i < clauses.Length; i++) {
                string cmd = "";
                if (clauses.GetValue(i).ToString().Contains("=")) {
                    cmd = clauses.GetValue(i).ToString().Split('=').GetValue(0).ToString();
                } else {
                    cmd = clauses.GetValue(i).ToString();
                }

                switch (cmd) {
                    // "noborder=<side>" needs a w:top, w:bottom, w:left or w:right element with
                    // w:val "nil" below the cell. The element name is built from the value as
                    // written.
                    case "noborder":
                        string[] nb = clauses.GetValue(i).ToString().Split('=');
                        string nbr = "";
                        switch (nb.GetValue(1).ToString().ToLower()) {
                            case "top": nbr = "上框線"; break;
                            case "bottom": nbr = "下框線"; break;
                            case "left": nbr = "左框線"; break;
                            case "right": nbr = "右框線"; break;
                            default:
                                break;
                        }

                        TORSALIONode celll = getTableCell(tbl, RowNum, ColNum);
                        if (celll == null) {
                            Error.Add(new ResultInfo("檢查儲存格格式 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                        } else if (SearchNodeByAttrVal(celll, "w:" + nb.GetValue(1).ToString(), "w:val", "nil") == null) {
                            Error.Add(new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定" + nbr, scores, getTableNum(celll)));
                        }
                        break;
                    case "textdirection":
                        TORSALIONode celld = getTableCell(tbl, RowNum, ColNum);
                        if (celld == null) {
                            Error.Add(new ResultInfo("檢查儲存格文字方向 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Any value other than tbRlV is labeled 水平 ("horizontal") in the message,
                        // but the value itself must still match w:textDirection.
                        string tp = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString();
                        string tp2 = "水平";
                        switch (tp) {
                            case "tbRlV": tp2 = "垂直"; break;
                            default: break;
                        }
                        if (SearchNodeByAttrVal(celld, "w:textDirection", "w:val", tp) == null) {
                            ResultInfo rf = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄段落方向應設定為" + tp2, scores, getTableNum(celld));
                            Error.Add(rf);
                        }
                        break;
                    case "paragraph":
                        TORSALIONode cellp = getTableCell(tbl, RowNum, ColNum);
                        if (cellp == null) {
                            Error.Add(new ResultInfo("檢查段落格式 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // The form is "paragraph=<text>,<clause>,<clause>...", with '~' standing
                        // for '=' inside each clause. Example:
                        // "paragraph=Total,jc~center,leftchars~2". Each clause is run through
                        // checkParagraphFormat with a fixed -10.
                        string[] parag = clauses.GetValue(i).ToString().Split('=');
                        string[] datasp = parag.GetValue(1).ToString().Split(',');
                        for (int j = 1; j < datasp.Length; j++) {
                            mergeResultList(Error, checkParagraphFormat(cellp, datasp.GetValue(0).ToString(), -10, datasp.GetValue(j).ToString().Replace("~", "=")));
                        }
                        break;
                    case "gridspan":
                        TORSALIONode cellg = getTableCell(tbl, RowNum, ColNum);
                        if (cellg == null) {
                            Error.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // "gridspan=N" passes when w:gridSpan is at least N. Without '=' nothing
                        // is checked.
                        if (clauses.GetValue(i).ToString().ToLower().Contains("=")) {
                            bool bGrid = false;
                            TORSALIOAttribute si = SearchAttrByAttrName(cellg, "w:gridSpan", "w:val");
                            if (si != null) {
                                int gsiNum = Convert.ToInt16(si.value);//實際上擁有的合併值
                                int gsiReq = Convert.ToInt16(clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString());//需求的合併值
                                if (gsiNum >= gsiReq) bGrid = true;
                            }
                            if (!bGrid) {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併儲存格", scores, getTableNum(cellg));
                                Error.Add(ri);
                            }
                        }
                        break;
                    case "vmerge":
                        TORSALIONode cellv = getTableCell(tbl, RowNum, ColNum);
                        if (cellv == null) {
                            Error.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // With a value, the cell must start a vertical merge (w:vMerge "restart").
                        // Without one, any w:vMerge passes.
                        if (clauses.GetValue(i).ToString().ToLower().Contains("=")) {
                            if (SearchNodeByAttrVal(cellv, "w:vMerge", "w:val", "restart") == null) {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併或合併錯誤", scores, getTableNum(cellv));
                                Error.Add(ri);
                            }
                        } else {
                            if (SearchNodeByName(cellv, "w:vMerge") == null) {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併", scores, getTableNum(cellv));
                                Error.Add(ri);
                            }
                        }
                        break;
                    case "shd":
                        TORSALIONode cells = getTableCell(tbl, RowNum, ColNum);
                        if (cells == null) {
                            Error.Add(new ResultInfo("檢查網底 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Shading is judged by checkCellShd, so white or clear-auto fills count as
                        // none.
                        if (!checkCellShd(getTableCell(tbl, RowNum, ColNum))) {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定網底", scores, getTableNum(cells));
                            Error.Add(ri);
                        }
                        break;
                    case "tl2br":
                        TORSALIONode celltl = getTableCell(tbl, RowNum, ColNum);
                        if (celltl == null) {
                            Error.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tl2br", "w:val", "single") == null) {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定左上到右下的框線", scores, getTableNum(celltl));
                            Error.Add(ri);
                        }
                        break;
                    case "tr2bl":
                        TORSALIONode celltr = getTableCell(tbl, RowNum, ColNum);
                        if (celltr == null) {
                            Error.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tr2bl", "w:val", "single") == null) {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定右上到左下的框線", scores, getTableNum(celltr));
                            Error.Add(ri);
                        }
                        break;
                    case "text":
                        TORSALIONode celltx = getTableCell(tbl, RowNum, ColNum);
                        if (celltx == null) {
                            Error.Add(new ResultInfo("檢查文字 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // The cell passes when any single paragraph, spaces removed, has an edit
                        // distance of 0 from the expected text. Otherwise every character of the
                        // expected text is removed from the joined cell text and each leftover
                        // character costs 3. Example: expected "甲乙" with cell "甲乙丙" leaves "丙", a
                        // score of -3 and a count of 1.
                        string[] txParts = clauses.GetValue(i).ToString().Split('=');
                        string expectText = txParts.GetValue(1).ToString();
                        int extraText = 0;
                        List<TORSALIONode> celltxTextNodes = SearchNodesByName(getTableCell(tbl, RowNum, ColNum), "w:p");
                        bool textRight = false;
                        string textNow = "";
                        for (int j = 0; j < celltxTextNodes.Count; j++) {
                            textNow += getNodeText(celltxTextNodes[j]);
                            if (compareText(getNodeText(celltxTextNodes[j]).Replace(" ", "").Replace("\u3000", ""), expectText.Replace("\u3000", "")) == 0) {
                                textRight = true;
                            }
                        }
                        if (!textRight) {
                            for (int k = 0; k < expectText.Length; k++) {
                                textNow = textNow.Replace(expectText.Substring(k, 1), "");
                            }
                            extraText -= textNow.Length * 3;
                        }
                        if (extraText < 0) {
                            Error.Add(new ResultInfo("第" + RowNum + "列第" + ColNum + "欄共找到" + Math.Abs(extraText / 3) + "個多餘或缺少的字", extraText, getTableNum(getTableCell(tbl, RowNum, ColNum))));
                        }
                        break;
                    case "notext":
                        TORSALIONode cellnot = getTableCell(tbl, RowNum, ColNum);
                        if (cellnot == null) {
                            Error.Add(new ResultInfo("檢查文字 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Each paragraph's length, its edit distance to "", costs 3 points per
                        // character.
                        int unwantedText = 0;
                        List<TORSALIONode> cellnotTextNodes = SearchNodesByName(getTableCell(tbl, RowNum, ColNum), "w:p");
                        for (int j = 0; j < cellnotTextNodes.Count; j++) {
                            unwantedText -= compareText(getNodeText(cellnotTextNodes[j]), "") * 3;
                        }
                        if (unwantedText < 0) {
                            Error.Add(new ResultInfo("第" + RowNum + "列第" + ColNum + "欄共找到" + Math.Abs(unwantedText / 3) + "個多餘或缺少的字", unwantedText, getTableNum(getTableCell(tbl, RowNum, ColNum))));
                        }
                        break;
                    case "nogridspan":
                        TORSALIONode cellngs = getTableCell(tbl, RowNum, ColNum);
                        if (cellngs == null) {
                            Error.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (clauses.GetValue(i).ToString().ToLower().Contains("=")) {
                            // Only the exact w:gridSpan value named is forbidden.
                            if (SearchNodeByAttrVal(cellngs, "w:gridSpan", "w:val", clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString()) != null) {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可合併儲存格", scores, getTableNum(cellngs));
                                Error.Add(ri);
                            }
                        }
                        break;
                    case "novmerge":
                        TORSALIONode cellnv = getTableCell(tbl, RowNum, ColNum);
                        if (cellnv == null) {
                            Error.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (clauses.GetValue(i).ToString().ToLower().Contains("=")) {
                            if (SearchNodeByAttrVal(cellnv, "w:vMerge", "w:val", clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString()) != null) {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄合併錯誤", scores, getTableNum(cellnv));
                                Error.Add(ri);
                            }
                        } else {
                            if (SearchNodeByName(cellnv, "w:vMerge") != null) {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可合併", scores, getTableNum(cellnv));
                                Error.Add(ri);
                            }
                        }
                        break;
                    case "noshd":
                        TORSALIONode cellns = getTableCell(tbl, RowNum, ColNum);
                        if (cellns == null) {
                            Error.Add(new ResultInfo("檢查網底 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (checkCellShd(getTableCell(tbl, RowNum, ColNum))) {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定網底", scores, getTableNum(cellns));
                            Error.Add(ri);
                        }
                        break;
                    case "notl2br":
                        TORSALIONode celltl2 = getTableCell(tbl, RowNum, ColNum);
                        if (celltl2 == null) {
                            Error.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tl2br", "w:val", "single") != null) {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定左上到右下的框線", scores, getTableNum(celltl2));
                            Error.Add(ri);
                        }
                        break;
                    case "notr2bl":
                        TORSALIONode celltr2 = getTableCell(tbl, RowNum, ColNum);
                        if (celltr2 == null) {
                            Error.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tr2bl", "w:val", "single") != null) {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定右上到左下的框線", scores, getTableNum(celltr2));
                            Error.Add(ri);
                        }
                        break;
                    case "width":
                        // The form is "width=<twips>,<tolerance>", compared with w:tcW w:w. The
                        // message rounds both to whole centimeters through 567.
                        string[] spvalue = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',');
                        double wvalue = Convert.ToDouble(spvalue.GetValue(0).ToString());
                        double tvalue = Convert.ToDouble(spvalue.GetValue(1).ToString());
                        TORSALIONode celle = getTableCell(tbl, RowNum, ColNum);
                        if (celle == null) {
                            Error.Add(new ResultInfo("檢查欄位寬度 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        TORSALIOAttribute twattr = SearchAttrByAttrName(celle, "w:tcW", "w:w");
                        if (twattr == null) {
                            Error.Add(new ResultInfo("檢查欄位寬度 - 儲存格第" + RowNum + "列第" + ColNum + "欄未設定寬度", scores, ""));
                            break;
                        }
                        if (Math.Abs(Convert.ToDouble(twattr.value) - wvalue) > tvalue) {
                            Error.Add(new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄寬度應為：" + Convert.ToInt32(Math.Round(wvalue / 567, 1)) + "公分，實際：" + Convert.ToInt32(Math.Round(Convert.ToDouble(twattr.value) / 567, 1)) + "公分", scores, getTableNum(celle)));
                            break;
                        }
                        break;
                    case "italic":
                        // Passes when any w:i exists anywhere in the cell. A missing cell reports
                        // the same text as a cell without italics.
                        TORSALIONode CellITA = getTableCell(tbl, RowNum, ColNum); //找到表格列中斜體的部分
                        if (CellITA == null) {
                            Error.Add(new ResultInfo("檢查斜體 - 儲存格第" + RowNum + "列第" + ColNum + "欄未設定斜體", scores, ""));
                            break;
                        }
                        if (SearchNodeByName(CellITA, "w:i") == null) {
                            Error.Add(new ResultInfo("檢查斜體 - 儲存格第" + RowNum + "列第" + ColNum + "欄未設定斜體", scores, ""));
                        }
                        break;
                }
            }
            return Error;
        }

        /// <summary>
        /// 檢查表格列格式
        /// </summary>
        /// <param name="tbl">表格節點</param>
        /// <param name="RowNum">列數</param>
        /// <param name="scores">滿分</param>
        /// <param name="clauses">檢查項目，例：height=高度,誤差</param>
        /// <returns></returns>
        public static List<ResultInfo> checkTableRow(TORSALIONode tbl, int RowNum, int scores, params string[] clauses) {
            // Only "height=<twips>,<tolerance>" is handled, against w:trHeight w:val of the
            // 1-based row. A missing row, a missing height or a difference above the tolerance
            // adds one entry; the message shows centimeters to one decimal.
            List<ResultInfo> Error = new List<ResultInfo>();
            for (int i = 0; i < clauses.Length; i++) {
                string cmd = "";
                if (clauses.GetValue(i).ToString().Contains("=")) {
                    cmd = clauses.GetValue(i).ToString().Split('=').GetValue(0).ToString();
                } else {
                    cmd = clauses.GetValue(i).ToString();
                }

                switch (cmd) {
                    case "height":
                        string[] spvalue = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',');
                        double hvalue = Convert.ToDouble(spvalue.GetValue(0).ToString());
                        double tvalue = Convert.ToDouble(spvalue.GetValue(1).ToString());
                        TORSALIONode rowNode = getTableRow(tbl, RowNum);
                        if (rowNode == null) {
                            Error.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列找不到表格列", scores, ""));
                            break;
                        }
                        TORSALIOAttribute thattr = SearchAttrByAttrName(rowNode, "w:trHeight", "w:val");
                        if (thattr == null) {
                            Error.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列未設定高度", scores, ""));
                            break;
                        }
                        double rowHeight = Convert.ToDouble(thattr.value);
                        if (Math.Abs(rowHeight - hvalue) > tvalue) {
                            Error.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列高度設定不正確，應為：" + Convert.ToDouble(Math.Round(hvalue / 567d, 1)) + "公分，實際：" + Convert.ToDouble(Math.Round(rowHeight / 567d, 1)) + "公分", scores, ""));
                        }
                        break;
                    default: break;
                }
            }
            return Error;
        }


        /// <summary>
        /// 檢查整份文件格式
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="clauses"></param>
        /// <returns></returns>
        public static List<ResultInfo> checkDocument(TORSALIONode rootNode, params string[] clauses) {
            // Handles "margin=<side>,<twips>", for example "margin=top,1440". Sections are checked
            // from the last w:sectPr backward and the loop stops at the first within 100 twips.
            // Every section reached before that, whether it lacks the margin or is off, adds its
            // own -10 entry. Example: 1440 expected and 1134 found reports 3 and 2 centimeters.
            List<ResultInfo> ret = new List<ResultInfo>();
            for (int i = 0; i < clauses.Length; i++) {
                string ck = clauses.GetValue(i).ToString().Split('=').GetValue(0).ToString();
                switch (ck) {
                    case "margin":
                        bool bTop = false;
                        bool bLeft = false;
                        bool bRight = false;
                        bool bBottom = false;
                        string ckwhat = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',').GetValue(0).ToString();
                        string ckvalue = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',').GetValue(1).ToString();
                        string ckW = "上邊界";
                        switch (ckwhat) {
                            case "top":
                                if (bTop) break;
                                ckW = "上邊界";
                                break;
                            case "left":
                                if (bLeft) break;
                                ckW = "左邊界";
                                break;
                            case "right":
                                if (bRight) break;
                                ckW = "右邊界";
                                break;
                            case "bottom":
                                if (bBottom) break;
                                ckW = "下邊界";
                                break;
                            default:
                                break;
                        }
                        List<TORSALIONode> ckG = SearchNodesByName(rootNode, "w:sectPr");
                        for (int j = ckG.Count - 1; j >= 0; j--) {
                            TORSALIOAttribute marginAttr = SearchAttrByAttrName(ckG[j], "w:pgMar", "w:" + ckwhat);
                            if (marginAttr == null) {
                                ret.Add(new ResultInfo("檢查邊界設定 - 找不到邊界設定", -10, ""));
                            } else {
                                if (Math.Abs(Convert.ToDouble(marginAttr.value) - Convert.ToDouble(ckvalue)) > 100) {
                                    ret.Add(new ResultInfo("邊界" + ckW + "設定錯誤，應為：" + Convert.ToInt32(Math.Round(Convert.ToDouble(ckvalue) / 567d, 0)).ToString() + "公分，實際：" + Convert.ToInt32(Math.Round(Convert.ToDouble(marginAttr.value) / 567d, 0)).ToString() + "公分", -10, ""));
                                } else {
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            return ret;
        }

        public static List<ResultInfo> checkParagraphOfCell(TORSALIONode tbl, int RowNum, int ColNum, int scores, params string[] sequences) {
            // The i-th sequence must be contained in the i-th paragraph of the cell. An empty
            // sequence skips that position, and a sequence past the last paragraph reports it as
            // missing.
            List<ResultInfo> rl = new List<ResultInfo>();
            TORSALIONode cell = getTableCell(tbl, RowNum, ColNum);
            if (cell == null) {
                rl.Add(new ResultInfo("檢查儲存格段落 - 找不到儲存格", -10, ""));
            } else {
                List<TORSALIONode> paras = SearchNodesByName(cell, "w:p");
                for (int i = 0; i < sequences.Length; i++) {
                    if (paras.Count <= i) {
                        rl.Add(new ResultInfo("檢查儲存格段落 - 找不到段落【" + sequences.GetValue(i).ToString() + "】", -10, getTableNum(cell)));
                    } else if (!getNodeText(paras[i]).Contains(sequences.GetValue(i).ToString()) && sequences.GetValue(i).ToString() != "")
                        rl.Add(new ResultInfo("檢查儲存格段落 - 第" + (i + 1) + "行應為：" + sequences.GetValue(i) + "，實際：" + getNodeText(paras[i]), -10, getTableNum(cell)));
                }
            }
            return rl;
        }

        /// <summary>
        /// True only when every paragraph in the cell is distributed; a cell without paragraphs
        /// gives true.
        /// </summary>
        private static bool checkIsParaDistribute(TORSALIONode cell) {
            List<TORSALIONode> paras = SearchNodesByName(cell, "w:p");
            for (int i = 0; i < paras.Count; i++) {
                if (SearchNodeByAttrVal(paras[i], "w:jc", "w:val", "distribute") == null) return false;
            }
            return true;
        }

        private static bool checkIsTextVertical(TORSALIONode cell) {
            if (SearchNodeByAttrVal(cell, "w:textDirection", "w:val", "tbRlV") == null) return false;
            return true;
        }

        /// <summary>
        /// 搜尋儲存格內的段落大小及字型名稱
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static bool checkCellFont(TORSALIONode cell, string ce, string FontName,  int fontSize) {
            // A paragraph fails only when both CheckFont and NewCheckFont reject it, so either
            // check alone is enough to pass. The first failing paragraph returns false.
            List<TORSALIONode> paras = SearchNodesByName(cell, "w:p");
            for (int i = 0; i < paras.Count; i++) {
                if (!CheckFont(paras[i],ce, FontName, fontSize))
                    if (NewCheckFont(paras[i], ce, FontName, fontSize).Length > 0) return false;
            }
            return true;
        }

        private static bool checkCellShd(TORSALIONode cell) {
            // Shading counts only when the first w:tcPr has a w:shd that is neither white (FFFFFF)
            // nor clear with an automatic fill.
            TORSALIONode tcPr = SearchNodeByName(cell, "w:tcPr");
            if (tcPr == null) {
                return false;
            } else {
                if (SearchNodeByName(tcPr, "w:shd") == null) return false;
                else if (SearchNodeByAttrVal(tcPr, "w:shd", "w:fill", "FFFFFF") != null) return false;
                else if (SearchNodeByAttrVal(tcPr, "w:shd", "w:val", "clear") != null && SearchNodeByAttrVal(tcPr, "w:shd", "w:fill", "auto") != null) return false;
                else {
                    return true;
                }
            }
        }

        /// <summary>
        /// 取得表格儲存格
        /// </summary>
        /// <param name="tbl"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static TORSALIONode getTableCell(TORSALIONode tbl, int row, int col) {
            // Rows are the table's direct w:tr children and cells their direct w:tc children, both
            // 1-based. Example: (2, 3) is the third w:tc of the second w:tr. Merged cells are
            // counted as single elements, so col is a cell count, not a grid column. A null table
            // or an out-of-range position gives null.
            if (tbl == null) return null;
            List<TORSALIONode> cells = new List<TORSALIONode>();
            int rs = 0;
            for (int i = 0; i < tbl.subnodes.Count; i++) {
                if (row > tbl.subnodes.Count) return null;
                if (tbl.subnodes[i].name == "w:tr") {
                    rs++;
                    cells.Add(tbl.subnodes[i]);
                    int cc = 0;
                    for (int j = 0; j < tbl.subnodes[i].subnodes.Count; j++) {
                        if (tbl.subnodes[i].subnodes[j].name == "w:tc") {
                            cc++;
                            if (rs == row && cc == col) {
                                return tbl.subnodes[i].subnodes[j];
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same 1-based counting over the direct w:tr children only.
        /// </summary>
        private static TORSALIONode getTableRow(TORSALIONode tbl, int row) {
            if (tbl == null) return null;
            int rs = 0;
            for (int i = 0; i < tbl.subnodes.Count; i++) {
                if (row > tbl.subnodes.Count) return null;
                if (tbl.subnodes[i].name == "w:tr") {
                    rs++;
                    if (rs == row) {
                        return tbl.subnodes[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 尋找文件內是否存在這段文字，比較時會把換行符號全部拿掉
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="ParagraphText"></param>
        /// <returns></returns>
        private static List<TORSALIONode> SearchTable(TORSALIONode StartNode, string ParagraphText, bool IsSimilarity) {
            // Looks only at direct w:tbl children of StartNode and adds each table once, at its
            // first cell whose text SearchParagraphHelp finds.
            List<TORSALIONode> tblList = new List<TORSALIONode>();
            //搜尋表格
            List<TORSALIONode> tblNode = StartNode.subnodes.FindAll(StartNode.ByName("w:tbl"));
            for (int i = 0; i < tblNode.Count; i++) {
                bool fuck = false;
                List<TORSALIONode> trNode = tblNode[i].subnodes.FindAll(tblNode[i].ByName("w:tr"));
                for (int j = 0; j < trNode.Count && !fuck; j++) {
                    List<TORSALIONode> tcNodes = trNode[j].subnodes.FindAll(trNode[j].ByName("w:tc"));
                    for (int k = 0; k < tcNodes.Count && !fuck; k++) {
                        ParaSourceData rPSD = SearchParagraphHelp(tcNodes[k], ParagraphText, IsSimilarity);
                        if (rPSD != null) {

                            tblList.Add(tblNode[i]);
                            fuck = true;
                        }
                    }
                }
            }
            return tblList;
        }
        /// <summary>
        /// 尋找文件內是否存在這段文字，比較時會把換行符號全部拿掉
        /// </summary>
        /// <param name="node"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static TORSALIONode SearchParagraph(TORSALIONode node, params string[] text) {
            // Returns the first paragraph, in depth-first document order, whose text contains any
            // of the given strings once spaces and ideographic spaces are removed from both sides.
            // Matching is case-sensitive. A single string longer than 17 characters is cut into
            // 17-character chunks, so any one chunk is enough.
            if (node == null) return null;
            if (text.Length == 1 && text.GetValue(0).ToString().Length > 17) text = spliter(text.GetValue(0).ToString(), 17);
            if (node.name.ToLower() == "w:p") {
                string nodeText = "";
                // Text comes from every run in the paragraph, including runs inside hyperlinks,
                // but only from the runs' direct w:t children.
                List<TORSALIONode> runNodes = SearchNodesByName(node, "w:r");
                for (int i = 0; i < runNodes.Count; i++) {
                    for (int j = 0; j < runNodes[i].subnodes.Count; j++) {
                        switch (runNodes[i].subnodes[j].name.ToLower()) {
                            case "w:t":
                                if (runNodes[i].subnodes[j].value == "")
                                    nodeText += " ";//把w:t是空的換成空白
                                else
                                    nodeText += runNodes[i].subnodes[j].value;
                                break;
                            default: break;
                        }
                    }
                }
                for (int i = 0; i < text.Length; i++) {
                    // A paragraph that does not match is not searched further, so paragraphs
                    // nested inside it, such as text box content, are not reached through it.
                    if (nodeText.Replace(" ", "").Replace("\u3000", "").Contains(text.GetValue(i).ToString().Replace(" ", "").Replace("\u3000", ""))) return node;
                }
            } else {
                for (int i = 0; i < node.subnodes.Count; i++) {
                    TORSALIONode found = SearchParagraph(node.subnodes[i], text);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        public static TORSALIONode SearchSubTitle(TORSALIONode node, params string[] text) {
            // Returns the first paragraph whose text starts with any of the given prefixes,
            // compared case-sensitively with spaces kept.
            List<TORSALIONode> paras = SearchNodesByName(node, "w:p");
            for (int i = 0; i < paras.Count; i++) {
                string paraText = getNodeText(paras[i]);
                for (int j = 0; j < text.Length; j++) {
                    if (paraText.StartsWith(text.GetValue(j).ToString())) return paras[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Joins every w:t value below node in document order. A null node gives "" because
        /// SearchNodesByName returns an empty list for it.
        /// </summary>
        public static string getNodeText(TORSALIONode node) {
            List<TORSALIONode> textNodes = SearchNodesByName(node, "w:t");//搜尋所有文字
            string ptext = "";
            for (int i = 0; i < textNodes.Count; i++) {
                ptext += textNodes[i].value;
            }
            return ptext;
        }

        /// <summary>
        /// Same as getNodeText, except that an empty w:t adds one space so the words on each side
        /// stay apart.
        /// </summary>
        private static string getNodeTextHF(TORSALIONode node) {
            List<TORSALIONode> textNodes = SearchNodesByName(node, "w:t");//搜尋所有文字
            string ptext = "";
            for (int i = 0; i < textNodes.Count; i++) {
                //把w:t是空的換成空白
                ptext += (textNodes[i].value == "" ? " " : textNodes[i].value);
            }
            return ptext;
        }
        /// <summary>
        /// 取兩個字串相異字元數
        /// </summary>
        /// <param name="source">來源字串</param>
        /// <param name="target">目標字串</param>
        /// <returns></returns>
        public static int compareText(string source, string target) {
            //定義二維陣列Array[m,n];第一維長度（m+1）為包含空字串,第二維(n+1)同理;
            int n = source.Length;
            int m = target.Length;
            int[,] array = new int[n + 1, m + 1];
            for (int i = 0; i <= n; i++)
                array[i, 0] = i; //第一行初始化(0,1,2...n)
            for (int j = 0; j <= m; j++)
                array[0, j] = j; //第一列初始化(0,1,2...m)
            for (int i = 1; i <= n; i++)//行
            {
                for (int j = 1; j <= m; j++)//列
                {
                    array[i, j] = Math.Min(Math.Min((array[i - 1, j] + 1), (array[i, j - 1] + 1)), (array[i - 1, j - 1] + (source.Substring(i - 1, 1) == target.Substring(j - 1, 1) ? 0 : 1))); //最小化「刪除代價,增加代價,替換代價」
                }
            }
            return array[n, m];
        }

        /// <summary>
        /// 讀取XML檔並建立節點樹
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        public static TORSALIONode getNode(string sFilePath, string NodeName) {
            // Never returns null: a missing file yields an empty root with no subnodes, so callers
            // get "" text and null searches from it instead of an exception. Files are read as
            // UTF-8.
            TORSALIONode node = new TORSALIONode();
            //文檔讀取
            if (sFilePath.Contains("header") || sFilePath.Contains("footer")) {
                string fpath = Path.GetDirectoryName(sFilePath);
                string[] files = null;
                if (sFilePath.Contains("header")) files = Directory.GetFiles(fpath + "\\", "header*.xml");
                else if (sFilePath.Contains("footer")) files =  Directory.GetFiles(fpath + "\\", "footer*.xml");
                string maxText = "";
                for (int i = 0; i < files.Count(); i++) {
                    string itext = File.ReadAllText(files[i], System.Text.Encoding.UTF8);
                    if (maxText.Length <= itext.Length) {
                        maxText = itext;
                        sFilePath = files[i];
                    }
                }
                
                if (File.Exists(sFilePath)) {
                    XmlReader xmlReader = XmlReader.Create(new StringReader(maxText));
                    node.AddNode(NodeName, xmlReader, 0);
                }
            } else {
                if (File.Exists(sFilePath)) {
                    string text = File.ReadAllText(sFilePath, System.Text.Encoding.UTF8);
                    XmlReader xmlReader = XmlReader.Create(new StringReader(text));
                    node.AddNode(NodeName, xmlReader, 0);
                }
            }

            return node;
        }

        /// <summary>
        /// 尋找符合節點名稱的第一筆節點
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        public static TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName) {
            // Depth-first, pre-order search of StartNode's descendants. StartNode itself is never
            // matched, and names are compared case-sensitively. Returns the first match or null.
            if (StartNode == null) return null;
            TORSALIONode Retnode = null;
            if (StartNode == null) return null;

            for (int i = 0; i < StartNode.subnodes.Count; i++) {
                if (StartNode.subnodes[i].name == NodeName) {
                    Retnode = StartNode.subnodes[i];
                    break;
                }
                Retnode = SearchNodeByName(StartNode.subnodes[i], NodeName);
                if (Retnode != null) {
                    break;
                }
            }
            return Retnode;
        }
        /// <summary>
        /// 搜尋符合節點名稱及值的節點
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <param name="NodeValue"></param>
        /// <returns></returns>
        private static TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue) {
            // Like SearchNodeByName, but the node's value must also equal NodeValue, ignoring
            // case.
            if (StartNode == null) return null;
            TORSALIONode Retnode = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++) {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower() == NodeValue.ToLower()) {
                    Retnode = StartNode.subnodes[i];
                    break;
                }
                Retnode = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                if (Retnode != null) {
                    break;
                }
            }
            return Retnode;
        }

        /// <summary>
        /// Like SearchNodeByValue, but the value only has to contain NodeValue, ignoring case.
        /// </summary>
        public static TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue) {
            if (StartNode == null) return null;
            TORSALIONode Retnode = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++) {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower())) {
                    Retnode = StartNode.subnodes[i];
                    break;
                }
                Retnode = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                if (Retnode != null) {
                    break;
                }
            }
            return Retnode;
        }

        /// <summary>
        /// 尋找符合節點名稱的節點並且回傳一個含有該節點的List
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        public static List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName) {
            // Collects matching descendants in document order. It does not descend into a match,
            // so a same-named node nested inside another match is not listed. A null start gives
            // an empty list.
            if (StartNode == null) return new List<TORSALIONode>();
            List<TORSALIONode> NodeList = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++) {
                if (StartNode.subnodes[i].name == NodeName) {
                    NodeList.Add(StartNode.subnodes[i]);
                } else {
                    List<TORSALIONode> TempList = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int iTL = 0; iTL < TempList.Count; iTL++) {
                        NodeList.Add(TempList[iTL]);
                    }
                }
            }
            return NodeList;
        }

        /// <summary>
        /// Returns the nearest ancestor with the given name, excluding the node itself, or null at
        /// the root.
        /// </summary>
        public static TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName) {
            if (CurrentNode == null) return null;
            if (CurrentNode.ParentNode == null) {
                return null;
            }
            if (CurrentNode.ParentNode.name == ParentName) {
                return CurrentNode.ParentNode;
            } else {
                return SearchParentNodeByName(CurrentNode.ParentNode, ParentName);
            }
        }
        /// <summary>
        /// 搜尋符合節點名稱及屬性內容的節點
        /// </summary>
        /// <param name="Root"></param>
        /// <param name="NodeName"></param>
        /// <param name="AttrName"></param>
        /// <param name="AttrValue"></param>
        /// <returns></returns>
        public static TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue) {
            // Returns the first descendant named NodeName (case-sensitive) that has the attribute.
            // Attribute name and value are compared ignoring case, so "Center" matches "center".
            // The search also descends into nodes that did not match.
            if (Root == null) return null;
            for (int i = 0; i < Root.subnodes.Count; i++) {
                if (Root.subnodes[i].name == NodeName) {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++) {
                        if (Root.subnodes[i].attributes[j].name.ToLower() == AttrName.ToLower() && Root.subnodes[i].attributes[j].value.ToLower() == AttrValue.ToLower()) {
                            return Root.subnodes[i];
                        }
                    }
                }
                TORSALIONode ct = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (ct != null) return ct;
            }
            return null;
        }

        /// <summary>
        /// Returns the attribute from the first descendant named NodeName that carries AttrName,
        /// compared case-sensitively. Same-named nodes without the attribute are passed over.
        /// </summary>
        public static TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName) {
            if (Root == null) return null;
            for (int i = 0; i < Root.subnodes.Count; i++) {
                if (Root.subnodes[i].name == NodeName) {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++) {
                        if (Root.subnodes[i].attributes[j].name == AttrName) {
                            return Root.subnodes[i].attributes[j];
                        }
                    }
                }
                TORSALIOAttribute att = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (att != null) return att;
            }
            return null;
        }

        /// <summary>
        /// Walks the PreviousNode chain, skipping other names; recursion depth grows with the
        /// number of siblings skipped.
        /// </summary>
        public static TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName) {
            if (sn == null) return null;
            if (sn.PreviousNode != null) {
                if (sn.PreviousNode.name == NodeName) {
                    return sn.PreviousNode;
                } else {
                    return PreviousSibling(sn.PreviousNode, NodeName);
                }
            } else
                return null;
        }

        /// <summary>
        /// Walks the NextNode chain the same way.
        /// </summary>
        public static TORSALIONode NextSibling(TORSALIONode sn, string NodeName) {
            if (sn == null) return null;
            if (sn.NextNode != null) {
                if (sn.NextNode.name == NodeName) {
                    return sn.NextNode;
                } else {
                    return NextSibling(sn.NextNode, NodeName);
                }
            } else
                return null;
        }
        /// <summary>
        /// 檢查整份文件設定
        /// </summary>
        /// <param name="RootNode"></param>
        /// <param name="FuncName"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        private static bool CheckDocumentSetting(TORSALIONode RootNode, string FuncName, string Parameters) {
            // Reads only the body-level w:sectPr, which describes the last section. A
            // textdirection parameter passes when w:textDirection has that value, or when the
            // parameter is "default". For orient, "landscape" requires w:pgSz with w:orient
            // landscape. Unknown function names pass.
            switch (FuncName.ToLower()) {
                case "textdirection":
                    TORSALIONode SectPr = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (SectPr == null) return false;
                    TORSALIONode TDNode = SearchNodeByAttrVal(SectPr, "w:textDirection", "w:val", Parameters);
                    if (TDNode != null) {
                        return true;
                    }
                    if (Parameters.ToLower() == "default") return true;
                    return false;
                case "orient":
                    TORSALIONode SectPr1 = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (SectPr1 == null) return false;
                    switch (Parameters.ToLower()) {
                        case "landscape":
                            TORSALIONode ONodev = SearchNodeByAttrVal(SectPr1, "w:pgSz", "w:orient", "landscape");
                            if (ONodev == null) return false;
                            break;
                        default:
                            TORSALIONode ONode = SearchNodeByAttrVal(SectPr1, "w:pgSz", "w:orient", "landscape");
                            if (ONode == null) return true;
                            break;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Location string that marks a result as concerning a picture rather than text or a table.
        /// </summary>
        public static string getPicture() {
            return "picture=1";
        }

        public static string getParagraphNum(TORSALIONode node) {
            // An empty node or a node without text gives "". A node inside a table cell gives that
            // cell's table location from getTableNum. Otherwise the result is "text=" plus the
            // text of the node, when it is a paragraph, or of its nearest paragraph ancestor.
            if (node == null) return "";
            if (getNodeText(node).Trim() == "") return "";
            TORSALIONode tc = SearchParentNodeByName(node, "w:tc");
            if (tc != null) return getTableNum(tc);
            if (node == null) return "";
            int pns = 0;
            TORSALIONode pr = (node.name == "w:p") ? node : SearchParentNodeByName(node, "w:p");

            if (pr == null) {
                pr = SearchNodeByName(pr, "w:p");
            }
            return "text=" + getNodeText(pr);
        }

        /// <summary>
        /// 取得表格號碼
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static string getTableNum(TORSALIONode node) {
            // A w:tbl gives "tablenum=<n>", with n starting at 1 and increased for earlier w:tbl
            // siblings. A cell, or a paragraph inside one, gives "table=<t>_<r>_<c>": its 1-based
            // positions among sibling tables, rows and cells. Example: the third cell of the
            // second row of the first table is "table=1_2_3". A paragraph outside any table gives
            // "table=0_0_0".
            if (node == null) return "";
            int tbs = 0, rs = 0, cs = 0;
            TORSALIONode treader = new TORSALIONode();
            if (node.name == "w:tbl") {

                if (node != null) {
                    tbs++;
                    treader = node.PreviousNode;
                    while (treader != null) {
                        treader = treader.PreviousNode;
                        if (treader != null) {
                            if (treader.name == "w:tbl") tbs++;
                        }
                    }
                }
                return "tablenum=" + tbs.ToString();
            } else {
                TORSALIONode footcell = node.name == "w:p" ? SearchParentNodeByName(node, "w:tc") : node;

                if (footcell != null) {
                    cs++;
                    while (footcell.PreviousNode != null) {
                        footcell = footcell.PreviousNode;
                        if (footcell != null)
                            if (footcell.name == "w:tc") cs++;
                    }
                    TORSALIONode footrow = SearchParentNodeByName(footcell, "w:tr");
                    if (footrow != null) {
                        rs++;
                        while (footrow.PreviousNode != null) {
                            footrow = footrow.PreviousNode;
                            if (footrow != null)
                                if (footrow.name == "w:tr") rs++;
                        }
                    }
                    TORSALIONode foottab = SearchParentNodeByName(footrow, "w:tbl");
                    if (foottab != null) {
                        tbs++;
                        while (foottab.PreviousNode != null) {
                            foottab = foottab.PreviousNode;
                            if (foottab != null)
                                if (foottab.name == "w:tbl") tbs++;
                        }
                    }
                    return "table=" + tbs.ToString() + "_" + rs.ToString() + "_" + cs.ToString();
                } else {
                    return "table=" + tbs.ToString() + "_" + rs.ToString() + "_" + cs.ToString();
                }

            }
        }

        /// <summary>
        /// 尋找文件內是否存在這段文字，比較時會把換行符號全部拿掉
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="Text"></param>
        /// <returns></returns>
        private static ParaSourceData SearchParagraphHelp(TORSALIONode StartNode, string Text, bool IsSimilarity) {
            // Like SearchParagraph with IsSimilarity, but it walks StartNode's direct children.
            // Paragraphs are compared directly, tables are searched cell by cell, and any other
            // element (such as a body or content control) is searched through its children. Each
            // run adds only its own w:t text. The first-pass match ignores spaces and case.
            ParaSourceData PSD = new ParaSourceData();
            for (int i = 0; i < StartNode.subnodes.Count; i++) {
                TORSALIONode node = StartNode.subnodes[i];
                switch (node.name.ToLower()) {
                    case "w:p":
                        string PText = "";

                        for (int j = 0; j < node.subnodes.Count; j++) {
                            switch (node.subnodes[j].name.ToLower()) {
                                case "w:hyperlink":
                                    for (int h = 0; h < node.subnodes[j].subnodes.Count; h++) {
                                        switch (node.subnodes[j].subnodes[h].name.ToLower()) {
                                            case "w:r":
                                                List<TORSALIONode> wtList1 = node.subnodes[j].subnodes[h].subnodes.FindAll(node.ByName("w:t"));//取出wt
                                                if (wtList1.Count == 0) {
                                                    //判斷textbox
                                                    string imgPath = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                    TORSALIONode ctnr = SearchNodeByPath(node.subnodes[j].subnodes[h], imgPath);
                                                    if (ctnr != null) {
                                                        ParaSourceData PSD1 = SearchParagraphHelp(ctnr, Text, IsSimilarity);
                                                        if (PSD1 != null) return PSD1;
                                                    }

                                                } else {
                                                    for (int k = 0; k < wtList1.Count; k++) {
                                                        PText += wtList1[k].value;
                                                    }
                                                }
                                                break;

                                            default: break;
                                        }
                                    }

                                    break;
                                case "w:r":
                                    TORSALIONode ruby = SearchNodeByName(node.subnodes[j], "w:ruby");
                                    if (ruby != null) {
                                        TORSALIONode rubyBase = SearchNodeByName(ruby, "w:rubyBase");
                                        List<TORSALIONode> _wrList2 = rubyBase.subnodes.FindAll(rubyBase.ByName("w:r"));
                                        for (int k = 0; k < _wrList2.Count; k++) {
                                            List<TORSALIONode> _wtList2 = _wrList2[k].subnodes.FindAll(rubyBase.ByName("w:t"));
                                            if (_wtList2.Count != 0) {
                                                for (int h = 0; h < _wtList2.Count; h++) {
                                                    PText += _wtList2[h].value;
                                                }
                                            }
                                        }
                                    } else {
                                        List<TORSALIONode> wtList2 = node.subnodes[j].subnodes.FindAll(node.ByName("w:t"));//取出wt
                                        if (wtList2.Count != 0) {
                                            for (int k = 0; k < wtList2.Count; k++) {
                                                PText += wtList2[k].value;
                                            }
                                        } else {
                                            //判斷textbox
                                            string imgPath = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                            TORSALIONode ctnr = SearchNodeByPath(node.subnodes[j], imgPath);
                                            if (ctnr != null) {
                                                ParaSourceData PSD1 = SearchParagraphHelp(ctnr, Text, IsSimilarity);
                                                if (PSD1 != null) return PSD1;
                                            } 
                                        }
                                    }
                                    break;
                                default: break;
                            }//switch
                        }//for j
                        if (PText.ToLower().Replace(" ", "").IndexOf(Text.ToLower().Replace(" ", "")) >= 0) {
                            ParaSourceData newPSD = new ParaSourceData();
                            newPSD.ParaNode = node;
                            int index_Start_Point = PText.IndexOf(Text);
                            // When the exact Text is not found verbatim, its first 10 characters
                            // are tried if they hold no space, so a later difference in the text
                            // still locates the start.
                            if (index_Start_Point == -1 && Text.Length>10 && Text.Substring(0, 10).Contains(" ")==false) {
                                index_Start_Point = PText.IndexOf(Text.Substring(0,10));
                            }
                            int index_End_Point = index_Start_Point + Text.Length;
                            int ChCount = -1;
                            int WordCount = 0;
                            bool matched = false;

                            List<TORSALIONode> wrList = SearchNodesByName(newPSD.ParaNode, "w:r");
                            string nowtext = "";
                            for (int j = 0; j < wrList.Count; j++) {
                                ChCount++;
                                List<TORSALIONode> wtList = wrList[j].subnodes.FindAll(wrList[j].ByName("w:t"));
                                for (int k = 0; k < wtList.Count; k++) {
                                    WordCount += wtList[k].value.Length;
                                    nowtext += wtList[k].value.Trim();
                                    if (WordCount >= index_Start_Point + 1 && !matched) {
                                        matched = true;
                                        newPSD.wtStart = ChCount;
                                    }
                                    // There is no + 1 here, unlike SearchParagraph. Example with
                                    // runs "ab","cd","efgh" and Text "cd" (start 2, end 4): run 0
                                    // sets wtEnd 0, run 1 reaches 4, so wtStart and wtEnd become
                                    // 1, and run 2 passes the end, which returns runs 1..1.
                                    if (WordCount <= index_End_Point)
                                        newPSD.wtEnd = ChCount;
                                    else {
                                        if (!IsSimilarity) {
                                            if (nowtext.ToLower() == Text.ToLower()) return newPSD;
                                        } else
                                            return newPSD;
                                    }
                                }
                            }
                            if (!IsSimilarity) {
                                if (nowtext.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ", "")) return newPSD;
                            } else {
                                return newPSD;
                            }
                        }
                        break;
                    case "w:tbl":
                        List<TORSALIONode> TrNodeList = node.subnodes.FindAll(node.ByName("w:tr"));
                        for (int j = 0; j < TrNodeList.Count; j++) {
                            List<TORSALIONode> TcNodeList = TrNodeList[j].subnodes.FindAll(TrNodeList[j].ByName("w:tc"));
                            for (int k = 0; k < TcNodeList.Count; k++) {
                                ParaSourceData rPSD = SearchParagraphHelp(TcNodeList[k], Text, IsSimilarity);
                                if (rPSD != null) return rPSD;
                            }
                        }

                        break;
                    default:
                        for (int j = 0; j < StartNode.subnodes[i].subnodes.Count; j++) {
                            ParaSourceData nPSD = SearchParagraphHelp(StartNode.subnodes[i].subnodes[j], Text, IsSimilarity);
                            if (nPSD != null) {
                                PSD = nPSD;
                                return nPSD;
                            }
                        }
                        break;
                }//switch

            }//for i
            return null;
        }

        /// <summary>
        /// Follows the '&gt;'-separated names through direct children, taking the first child with
        /// each name. Any missing step returns null.
        /// </summary>
        private static TORSALIONode SearchNodeByPath(TORSALIONode StartNode, string sPath) {
            string[] sPaths = sPath.Split('>');
            TORSALIONode foundNode = StartNode;
            for (int i = 0; i < sPaths.Length; i++) {
                foundNode = foundNode.subnodes.Find(foundNode.ByName(sPaths.GetValue(i).ToString()));
                if (foundNode == null) {
                    return null;
                }
            }
            return foundNode;
        }

        public static string getSQLPart(string SQL, string PartName) {
            // Extracts one clause from upper-cased SQL text. Example: "select a from t1, t2 where
            // x = 1 order by a" gives FROM "T1, T2", WHERE "X=1" and ORDER BY "A". IndexOf takes
            // the first occurrence of each keyword anywhere in the text.
            SQL = SQL.ToUpper();

            switch (PartName.ToUpper()) {
                case "FROM":
                    int fix = SQL.IndexOf("FROM");
                    string fromall = SQL.Substring(fix + 4);
                    if (fromall.Contains("WHERE")) {
                        // FROM keeps inner spaces when a WHERE follows, but removes all spaces
                        // when it ends at ORDER or at the end of the text.
                        return fromall.Substring(0, fromall.IndexOf("WHERE")).Trim();
                    } else {
                        if (fromall.Contains("ORDER"))
                            return fromall.Substring(0, fromall.IndexOf("ORDER")).Replace(" ", "");
                        else
                            return fromall.Trim().Replace(" ", "");
                    }
                case "WHERE":
                    if (!SQL.Contains("WHERE")) return "";
                    int whi = SQL.IndexOf("WHERE") + 5;
                    string whp = SQL.Substring(whi);
                    if (whp.Contains("ORDER")) {
                        return whp.Substring(0, whp.IndexOf("ORDER")).Trim().Replace(" ", "");
                    } else
                        return whp.Trim().Replace(" ", "");
                case "ORDER BY":
                    if (!SQL.Contains("ORDER")) return "";
                    int oi = SQL.IndexOf("ORDER BY") + 8;
                    string op = SQL.Substring(oi);
                    return op.Trim().Replace(" ", "");
            }
            return "";
        }

        public static string getSQLMsg(string OriText) {
            if (OriText == "") return ("未設定");
            // Replacement order matters: "<>" is replaced before ">" and "<" so it is not split.
            // Example: "A>1ANDB<>2" becomes "A大於1且B不等於2". The input is expected without spaces, as
            // getSQLPart returns it.
            return OriText.Replace("AND", "且").Replace("OR", "或").Replace("ISNULL", "空白").Replace("ISNOTNULL", "不空白").Replace("<>", "不等於").Replace("(", "").Replace(")", "").Replace(">", "大於").Replace("=", "等於").Replace("<", "小於");
        }

        public static string getSQLOrderMsg(string OriText) {
            // Each comma-separated key is marked descending when it contains DESC and ascending
            // otherwise. Example: "A,BDESC" becomes "A遞增排序、B遞減排序".
            if (OriText == "") return "未設定";
            string ret = "";
            String[] pieces = OriText.Split(',');
            for (int i = 0; i < pieces.Length; i++) {
                if (pieces[i].Contains("DESC")) {
                    if (ret == "") ret = pieces[i].Replace("DESC", "遞減排序");
                    else ret = ret + "、" + pieces[i].Replace("DESC", "遞減排序");
                } else {
                    if (ret == "") ret = pieces[i] + "遞增排序";
                    else ret = ret + "、" + pieces[i] + "遞增排序";
                }

            }
            return ret;
        }

        /// <summary>
        /// 判斷兩個字串是否可能為同一個
        /// </summary>
        /// <param name="text1"></param>
        /// <param name="text2"></param>
        /// <returns></returns>
        public static bool IsSimiliar(string text1, string text2) {
            // Counts the inserted and deleted characters of a diff and calls the strings similar
            // when that count is below half of text1's length, using integer division. Example: a
            // 10-character text1 with 4 differing characters gives 4 < 5, which is true. An empty
            // text1 is never similar.
            DiffMatchPatch.diff_match_patch dmp = new DiffMatchPatch.diff_match_patch();
            dmp.Diff_Timeout = (float)1;//对比比较超时
            List<DiffMatchPatch.Diff> diffList = dmp.diff_main(text1, text2);
            int diffCount = 0;
            for (int i = 0; i < diffList.Count; i++) {
                switch (diffList[i].operation) {
                    case DiffMatchPatch.Operation.EQUAL:
                        break;
                    case DiffMatchPatch.Operation.INSERT:
                        diffCount += diffList[i].text.Length;
                        break;
                    case DiffMatchPatch.Operation.DELETE:
                        diffCount += diffList[i].text.Length;
                        break;
                }
            }
            if (diffCount < (text1.Length) / 2) {
                return true;
            } else {
                return false;
            }
        }
        public enum HeaderFooter {
            Header, Footer
        }
        public enum HFPosition {
            Left, Center, Right
        }
        public enum HFCheckType {
            Date, PageNum, String, ClassID, TesterID, TesterName
        }
        public enum DateType {//日期型態
            Type1,  //2014/02/09 
            Type2, //2014年02月09日
            Type3, //2014-02-09
            Type4, //民國一零二年二月十日
            Type5, //中華民國一0三年一月五日
            Type6, //103年01月5日
            Type7 //103/07/01
        }
        public enum PageNumType {//頁碼型態
            Type1, //第X頁
            Type2, //Page X
            Type3, //Pg.X
            Type4, //Page.X
            Type5, //-X-
        }

        /// <summary>
        /// Name of the graded document. Only its MD5 is used, as the name of the temp folder below
        /// BufferManager's module directory that holds the unpacked parts.
        /// </summary>
        public static string DocFileName = "";
        public static TORSALIONode mergeMain = null;
        public static string StepId = "";
        /// <summary>
        /// Folder of the unpacked document, read only by checkParagraphAlignBoth for styles.xml.
        /// </summary>
        public static string filePath = "";
        public static bool hasMerge = false;
        public static string MergeSQLRoot = "";
        public static string MergeQueryStr = "";
        public static string MergeMailType = "";

        /// <summary>
        /// Supplies the temp directory root through getModuleTmpDirectory; every styles, header and
        /// footer path is built from it.
        /// </summary>
        private static TORSALIO.Buffer.BufferManager bm = new TORSALIO.Buffer.BufferManager();


    }
}
