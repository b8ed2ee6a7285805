using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.IO;
using TORSALIO.Security;
using TORSALIO.Buffer;
using System.Xml;

namespace TORSALIO.SelleVan.Modules
{
    public partial class TORSALIONodeHelper
    {
        /// <summary>
        /// The path is stored statically and shared by every instance and static call, so it must
        /// be set for the current document before checks that read parts from disk.
        /// </summary>
        public TORSALIONodeHelper(string DocFileName)
        {
            TORSALIONodeHelper.DocFileName = DocFileName;
        }

        public static String DocFileName = "";

        static BufferManager bm = new BufferManager();

        /// <summary>
        /// Maps each character of a Chinese numeral to one digit. 十 maps to 0, so "二十" gives "20",
        /// while "十二" gives "02" and "二十五" gives "205". Any other character becomes '?', so
        /// int.TryParse fails afterwards.
        /// </summary>
        public static string getAla(string word)
        {
            string Origin = "";
            for (int i = 0; i < word.Length; i++)
            {
                switch (word.Substring(i, 1))
                {
                    case "十":
                    case "○":
                        {
                            Origin += "0";
                            break;
                        }
                    case "一":
                        {
                            Origin += "1";
                            break;
                        }
                    case "二":
                        {
                            Origin += "2";
                            break;
                        }
                    case "三":
                        {
                            Origin += "3";
                            break;
                        }
                    case "四":
                        {
                            Origin += "4";
                            break;
                        }
                    case "五":
                        {
                            Origin += "5";
                            break;
                        }
                    case "六":
                        {
                            Origin += "6";
                            break;
                        }
                    case "七":
                        {
                            Origin += "7";
                            break;
                        }
                    case "八":
                        {
                            Origin += "8";
                            break;
                        }
                    case "九":
                        {
                            Origin += "9";
                            break;
                        }
                    default:
                        {
                            Origin += "?";
                            break;
                        }
                }
            }
            return Origin;
        }
        #region 段落 - Paragraph
        /// <summary>
        /// 檢查段落格式，包括：段距、加寬、對齊、各種縮排、框線、線色、網底、粗體等
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="paraText">要檢查的段落文字</param>
        /// <param name="scores">扣分分數</param>
        /// <param name="clauses">要檢查的條文：adjust~leftchars=2,right~rightchars=2,hanging~hangingchars=2,firstline~firstlinechars=2,
        /// leftchars=2,rightchars=2,hangingchars=2</param>
        /// <returns></returns>
        public static List<ResultInfo> checkParagraphFormat(TORSALIONode rootNode, String paraText, int scores, params String[] clauses)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            String[] strs = spliter(paraText, 15);
            ParaSourceData psd = new ParaSourceData();
            TORSALIONode node = SearchParagraph(rootNode, strs);
            if (node == null)
            {
                result.Add(new ResultInfo("找不到段落【" + strs.GetValue(0).ToString() + "...】", scores, ""));
                return result;
            }
            else
            {
                psd.ParaNode = node;
                List<TORSALIONode> run = SearchNodesByName(psd.ParaNode, "w:r");
                psd.wtStart = 0;
                psd.wtEnd = run.Count - 1;
                result = _checkByClause(psd, scores, clauses);
            }

            return result;
        }

        /// <summary>
        /// 檢查段落是否符合某句文字(計算相似度)
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="paraText">要檢查的段落文字</param>
        /// <param name="scores">扣分分數</param>
        /// <param name="clauses">要檢查的條文：adjust~leftchars=2,right~rightchars=2,hanging~hangingchars=2,firstline~firstlinechars=2,
        /// leftchars=2,rightchars=2,hangingchars=2</param>
        /// <returns></returns>
        public static List<ResultInfo> checkSimParagraphFormat(TORSALIONode rootNode, String paraText, int scores, params String[] clauses)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            ParaSourceData psd = SearchParagraph(rootNode, paraText, true);
            if (psd == null)
            {
                // Similarity search matches on the whole text, not on pieces, and confines run
                // checks to the runs covering the match.
                result.Add(new ResultInfo("找不到段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】", scores, ""));
                return result;
            }
            else return _checkByClause(psd, scores, clauses);
        }

        /// <summary>
        /// 檢查項目編號
        /// </summary>
        /// <param name="paragraph">段落節點</param>
        /// <param name="scores">扣分</param>
        /// <param name="parameters">例：①lvlText=1.</param>
        /// <returns></returns>
        public static List<ResultInfo> checkNumbering(TORSALIONode paragraph, int scores, params String[] parameters)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIOAttribute attr = SearchAttrByAttrName(paragraph, "w:numId", "w:val");
            String txt = getNodeText(paragraph);
            if (attr == null)
            {
                result.Add(new ResultInfo("【" + txt.Substring(0, txt.Length > 10 ? 10 : txt.Length) + "】未設定項目編號", scores, ""));
            }
            else
            {
                String fd = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
                if (File.Exists(fd + "\\word\\numbering.xml"))
                {
                    TORSALIONode nNumbering = getNode(fd + "\\word\\numbering.xml", "w:numbering");
                    if (nNumbering != null)
                    {
                        TORSALIONode nNum = SearchNodeByAttrVal(nNumbering, "w:num", "w:numId", attr.value);
                        if (nNum != null)
                        {
                            TORSALIOAttribute attrAbId = SearchAttrByAttrName(nNum, "w:abstractNumId", "w:val");
                            if (attrAbId != null)
                            {
                                TORSALIONode nAbNum = SearchNodeByAttrVal(nNumbering, "w:abstractNum", "w:abstractNumId", attrAbId.value);
                                for (int i = 0; i < parameters.Length; i++)
                                {
                                    // Each parameter is "key=value". Any key other than lvltext is
                                    // ignored.
                                    String[] kv = parameters.GetValue(i).ToString().Split('=');
                                    switch (kv.GetValue(0).ToString().ToLower())
                                    {
                                        case "lvltext":
                                            if (SearchNodeByAttrVal(nAbNum, "w:lvlText", "w:val", kv.GetValue(1).ToString()) == null)
                                            {
                                                result.Add(new ResultInfo("項目編號設定錯誤", scores, ""));
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            result.Add(new ResultInfo("【" + txt.Substring(0, txt.Length > 10 ? 10 : txt.Length) + "】項目編號設定錯誤", scores, ""));
                        }
                    }
                    else
                    {
                        result.Add(new ResultInfo("【" + txt.Substring(0, txt.Length > 10 ? 10 : txt.Length) + "】未設定項目編號", scores, ""));
                    }
                }
                else
                {
                    result.Add(new ResultInfo("【" + txt.Substring(0, txt.Length > 10 ? 10 : txt.Length) + "】未設定項目編號", scores, ""));
                }
            }
            return result;
        }

        #region 依條文檢查 - _checkByClause
        /// <summary>
        /// 依條文檢查 - _checkByClause
        /// </summary>
        /// <param name="psd"></param>
        /// <param name="scores"></param>
        /// <param name="clauses"></param>
        /// <returns></returns>
        public static List<ResultInfo> _checkByClause(ParaSourceData psd, int scores, String[] clauses)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            String paraTxt = getNodeText(psd.ParaNode);
            // Messages quote at most the first 17 characters of the paragraph.
            paraTxt = paraTxt.Substring(0, paraTxt.Length > 17 ? 17 : paraTxt.Length);
            for (int i = 0; i < clauses.Length; i++)
            {
                String cls = "";
                if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                {
                    cls = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(0).ToString();
                }
                else
                {
                    cls = clauses.GetValue(i).ToString().ToLower();
                }
                switch (cls)
                {
                    case "afterlines":
                        {
                            String afterLines = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString();
                            TORSALIONode nSpacing = SearchNodeByName(psd.ParaNode, "w:spacing");
                            if (nSpacing == null)
                            {
                                if (afterLines.Trim() != "0") result.Add(new ResultInfo("未設定與後段間距" + afterLines + "行", scores, getParagraphNum(psd.ParaNode)));
                            }
                            else
                            {
                                // Spacing in lines is stored in hundredths, so 0.5 lines is
                                // matched against w:afterLines="50". A value of "0" never fails,
                                // whether spacing is set or not.
                                if (SearchNodeByAttrVal(psd.ParaNode, "w:spacing", "w:afterLines", Math.Round((Convert.ToDouble(afterLines) * 100), 1).ToString()) == null)
                                {
                                    if (afterLines.Trim() != "0") result.Add(new ResultInfo("未設定與後段間距" + afterLines + "行", scores, getParagraphNum(psd.ParaNode)));
                                }
                            }
                            break;
                        }
                    case "chargap":
                        {
                            String chargap = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString();
                            TORSALIONode nSpacing = SearchNodeByName(psd.ParaNode, "w:spacing");
                            if (nSpacing == null)
                            {
                                result.Add(new ResultInfo("未設定加寬字元間距" + chargap + "點", scores, getParagraphNum(psd.ParaNode)));
                            }
                            else
                            {
                                // Character spacing is in twentieths of a point, so 2 pt is
                                // matched against w:spacing w:val="40". An integer value is
                                // required.
                                if (SearchNodeByAttrVal(psd.ParaNode, "w:spacing", "w:val", (Convert.ToInt32(chargap) * 20).ToString()) == null)
                                {
                                    result.Add(new ResultInfo("未設定加寬字元間距" + chargap + "點", scores, getParagraphNum(psd.ParaNode)));
                                }
                            }
                            break;
                        }
                    case "jc":
                        {
                            String jc = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString();
                            String jcStr = "";
                            switch (jc)
                            {
                                case "distribute": jcStr = "分散對齊"; break;
                                case "both": jcStr = "左右對齊"; break;
                                case "center": jcStr = "置中"; break;
                                case "left": jcStr = "靠左"; break;
                                case "right": jcStr = "靠右"; break;
                            }
                            // Left is the default alignment, so a paragraph with no w:jc passes a
                            // "left" clause.
                            if (jc == "left")
                            {
                                if (SearchAttrByAttrName(psd.ParaNode, "w:jc", "w:val") != null)
                                {
                                    if (SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", "left") == null)
                                    {
                                        ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定" + jcStr, scores, getParagraphNum(psd.ParaNode));
                                        result.Add(ri);
                                    }
                                }
                            }
                            else
                            {
                                if (SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", jc) == null)
                                {
                                    ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定" + jcStr, scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "leftchars":
                        {
                            // Indents in characters are stored in hundredths, so 2 characters is
                            // matched against w:leftChars="200". A product like 1.5*100 must print
                            // exactly as the document writes it.
                            String lc = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100);
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:leftChars", lc) == null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定左邊縮排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "left":
                        {
                            String le = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()));
                            TORSALIONode nInd = SearchNodeByName(psd.ParaNode, "w:ind");
                            ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定左邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()), 2).ToString() + "公分", scores, getParagraphNum(psd.ParaNode));
                            if (nInd == null) { result.Add(ri); }
                            else
                            {
                                TORSALIOAttribute attr = nInd.attributes.Find(nInd.ByAttrName("w:left"));
                                if (attr == null)
                                {
                                    result.Add(new ResultInfo("【" + paraTxt + "...】段落應設定左邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()), 2).ToString() + "公分", scores, getParagraphNum(psd.ParaNode)));
                                }
                                else
                                {
                                    // The value is in centimetres, and w:left is in twips with 567
                                    // per centimetre. For 2 cm, 1134 / 567 = 2.0 passes. A
                                    // difference of 0.1 cm or more fails.
                                    if (Math.Abs(Convert.ToDouble(attr.value) / 567.0 - Convert.ToDouble(le)) >= 0.1)
                                    {
                                        result.Add(ri);
                                    }
                                }
                            }
                            break;
                        }
                    case "right":
                        {
                            String r = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()));
                            TORSALIONode nInd = SearchNodeByName(psd.ParaNode, "w:ind");
                            ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定右邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()), 2).ToString() + "公分", scores, getParagraphNum(psd.ParaNode));
                            if (nInd == null) { result.Add(ri); }
                            else
                            {
                                TORSALIOAttribute attr = nInd.attributes.Find(nInd.ByAttrName("w:right"));
                                if (attr == null)
                                {
                                    result.Add(new ResultInfo("【" + paraTxt + "...】段落應設定右邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()), 2).ToString() + "公分", scores, getParagraphNum(psd.ParaNode)));
                                }
                                else
                                {
                                    if (Math.Abs(Convert.ToDouble(attr.value) / 567.0 - Convert.ToDouble(r)) >= 0.1)
                                    {
                                        result.Add(ri);
                                    }
                                }
                            }
                            break;
                        }
                    case "rightchars":
                        {
                            String rc = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100);
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:rightChars", rc) == null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定右邊縮排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "hanging":
                        {
                            String ha = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100);
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:hangingChars", ha) == null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定凸排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "firstline":
                        {
                            String fl = Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString()) * 100);
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:firstLineChars", fl) == null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定首行縮排" + clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "bold":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            // Run-level checks cover runs wtStart to wtEnd of this paragraph and
                            // skip runs with no text. Only the first failing run is reported.
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByName(nrs[j], "w:b") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定粗體", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "fontsize":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            // Point size is doubled to half-points. 10.5 gives "21", and 12 gives
                            // "24".
                            String fs = Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1)) * 2, 0).ToString();
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByAttrVal(nrs[j], "w:sz", "w:val", fs) == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落尺寸應為：" + clauses.GetValue(i).ToString(), scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "superscript":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByAttrVal(nrs[j], "w:vertAlign", "w:val", "superscript") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定上標", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "strike":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                // Checks single strike, yet reports the same message as dstrike.
                                if (SearchNodeByName(nrs[j], "w:strike") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定雙刪除線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "dstrike":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByName(nrs[j], "w:dstrike") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定雙刪除線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "color":
                        {
                            String cl = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString();
                            String cs = "";
                            switch (cl)
                            {
                                case "002060":
                                    cs = "，應為藍色";
                                    break;
                                case "ff0000":
                                    cs = "，應為紅色";
                                    break;
                            }
                            // The colour must be given as lower-case hex. The comparison ignores
                            // case, and any w:color in the paragraph satisfies it.
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:color", "w:val", cl) == null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落顏色設定錯誤" + cs, scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "underline":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByAttrVal(nrs[j], "w:u", "w:val", "single") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定底線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "dottedunderline":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByAttrVal(nrs[j], "w:u", "w:val", "dotted") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定雙底線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "dunderline":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByAttrVal(nrs[j], "w:u", "w:val", "double") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(nrs[j]);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定雙底線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "italic":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByName(nrs[j], "w:i") == null && getNodeText(nrs[j]) != "")
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定為斜體", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "charborder":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                // Unlike the other run checks, runs with no text are not skipped,
                                // so an empty run without a border also fails.
                                if (SearchNodeByName(nrs[j], "w:bdr") == null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定字元框線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "charshad":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByName(nrs[j], "w:shd") == null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落應設定字元網底", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "paraborder":
                        {
                            String borderType = "single";
                            if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                            {
                                borderType = clauses.GetValue(i).ToString().ToLower().Split('=').GetValue(1).ToString();
                            }
                            TORSALIONode nParaBorder = SearchNodeByName(psd.ParaNode, "w:pBdr");
                            if (nParaBorder == null)
                            {
                                String txt = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落未設定段落框線", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            else
                            {
                                // A border passes only when all four sides use the requested
                                // style. "single" is used when the clause has no value.
                                if (SearchNodeByAttrVal(nParaBorder, "w:top", "w:val", borderType) == null ||
                                    SearchNodeByAttrVal(nParaBorder, "w:left", "w:val", borderType) == null ||
                                    SearchNodeByAttrVal(nParaBorder, "w:bottom", "w:val", borderType) == null ||
                                    SearchNodeByAttrVal(nParaBorder, "w:right", "w:val", borderType) == null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落未設定段落框線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "parashd":
                        {
                            TORSALIONode nParaPr = SearchNodeByName(psd.ParaNode, "w:pPr");
                            if (nParaPr == null)
                            {
                                String txt = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落未設定段落網底", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            else
                            {
                                TORSALIONode nShd = SearchNodeByName(nParaPr, "w:shd");
                                if (nShd == null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落未設定段落網底", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "noleft":
                        {
                            // Each "no..." indent clause fails only when the attribute is present
                            // and not "0". A missing attribute passes.
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:leftChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:leftChars") != null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應不可設定左邊縮排" + clauses.GetValue(i).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "noright":
                        {
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:rightChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:rightChars") != null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應設定右邊縮排" + clauses.GetValue(i).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "nohanging":
                        {
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:hangingChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:hangingChars") != null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落應不可設定凸排" + clauses.GetValue(i).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "nofirstline":
                        {
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:firstLineChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:firstLineChars") != null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraTxt + "...】段落不可設定首行縮排", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "nounderline":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByAttrVal(nrs[j], "w:u", "w:val", "single") != null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落不可設定底線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "noitalic":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByName(nrs[j], "w:i") != null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落不可設定為斜體", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "nocharborder":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByName(nrs[j], "w:bdr") != null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落不可設定字元框線", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "nocharshad":
                        {
                            List<TORSALIONode> nrs = SearchNodesByName(psd.ParaNode, "w:r");
                            for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                            {
                                if (SearchNodeByName(nrs[j], "w:shd") != null)
                                {
                                    String txt = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落不可設定字元網底", scores, getParagraphNum(psd.ParaNode));
                                    result.Add(ri);
                                    break;
                                }
                            }
                            break;
                        }
                    case "noparaborder":
                        {
                            TORSALIONode nParaBorder = SearchNodeByName(psd.ParaNode, "w:pBdr");
                            if (nParaBorder != null)
                            {
                                String txt = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落不可設定段落框線", scores, getParagraphNum(psd.ParaNode));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "noparashd":
                        {
                            TORSALIONode nParaPr = SearchNodeByName(psd.ParaNode, "w:pPr");
                            if (nParaPr != null)
                            {
                                TORSALIONode nShd = SearchNodeByName(nParaPr, "w:shd");
                                if (nShd != null)
                                {
                                    // Shading inside run properties belongs to characters, not to
                                    // the paragraph, so it is skipped here.
                                    if (SearchParentNodeByName(nShd, "w:rPr") == null)
                                    {
                                        String txt = getNodeText(psd.ParaNode);
                                        ResultInfo ri = new ResultInfo("【" + txt.Substring(0, (txt.Length > 17 ? 17 : txt.Length)) + "...】段落不可設定段落網底", scores, getParagraphNum(psd.ParaNode));
                                        result.Add(ri);
                                    }
                                }

                            }
                            break;
                        }
                }
            }
            return result;
        }
        #endregion
        /// <summary>
        /// 檢查段落相關設定，如字型、粗體
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="paraText">要檢查的段落文字</param>
        /// <param name="ce">指定要檢查中文或英文字型，ea=中文，wa=英文</param>
        /// <param name="fontName">指定字型</param>
        /// <param name="fontSize">指定字型大小，單位為Point</param>
        /// <param name="scores">扣分分數</param>
        /// <returns></returns>
        public static ResultInfo checkParagraphFont(TORSALIONode rootNode, String paraText, String ce, String fontName, int fontSize, int scores)
        {
            ResultInfo result = new ResultInfo();
            String[] strs = spliter(paraText, 15);
            TORSALIONode node = SearchParagraph(rootNode, strs);
            if (node != null)
            {
                if (!CheckFont(node, ce, fontName, fontSize))
                {
                    return new ResultInfo("段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】" + (ce == "w:eastAsia" ? "中文" : "英文") + "字型格式不正確，正確：" + fontName.Replace("&", "或") + "，實際：" + getFontByName(node, "w:eastAsia") + "，字型正確：" + fontSize + "，實際：" + getFontSize(node), scores, getParagraphNum(node));
                }
            }
            else
            {
                return new ResultInfo("檢查字型 - 找不到段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】", scores, getParagraphNum(node));
            }
            return result;
        }
        /// <summary>
        /// 檢查段落(依切割段數)是否包含文字
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="cantBeText">切割段落文字(如果分成2段則cantBeText='說明,開發說明')</param>
        /// <param name="shouldBeText">如果包含cantBeText中的任一段落，則出現的錯誤訊息(如果在說明中找到開發說明兩字，請移除這兩個字)</param>
        /// <param name="scores">扣分</param>
        /// <returns></returns>
        public static List<ResultInfo> checkParagraphAvaiable(TORSALIONode rootNode, int splitCount, String cantBeText, String shouldBeText, int scores)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            List<TORSALIONode> nps = SearchNodesByName(rootNode, "w:p");
            String[] strs = spliter(cantBeText, splitCount);
            for (int i = 0; i < nps.Count; i++)
            {
                for (int j = 0; j < strs.Length; j++)
                {
                    if (getNodeText(nps[i]).Contains(strs.GetValue(j).ToString()))
                    {
                        result.Add(new ResultInfo(shouldBeText, -scores, getParagraphNum(nps[i])));
                    }
                }
            }
            return result;
        }
        #endregion

        #region 圖片 - Picture
        /// <summary>
        /// 檢查圖片是否大於指定大小，必須放置在內容文字的段落中
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="width">圖片寬度，單位為公分</param>
        /// <param name="height">圖片高度，單位為公分</param>
        /// <returns></returns>
        public static List<ResultInfo> checkPictureSize(TORSALIONode rootNode, double width, double height)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIONode imgNode = SearchNodeByName(rootNode, "wp:extent");
            if (imgNode == null)
            {
                result.Add(new ResultInfo("圖片未設定大小", -10, ""));
            }
            else
            {
                if (width != -1)
                {
                    TORSALIOAttribute sttAttr = imgNode.attributes.Find(imgNode.ByAttrName("cx"));
                    // EMU to centimetres: 567 twips per cm times 635 EMU per twip gives 360045 per
                    // cm. A cx of 1800225 reads as 5.0 cm. A difference above 0.15 cm fails.
                    if (Math.Abs((Convert.ToDouble(sttAttr.value) / 567.0 / 635.0) - width) > 0.15)
                    {
                        result.Add(new ResultInfo("圖片大小應為：" + width + "公分，實際：" + Math.Round((Convert.ToDouble(sttAttr.value) / 567.0 / 635.0), 2) + "公分", -10, ""));
                    }
                }
                if (height != -1)
                {
                    TORSALIOAttribute sttAttr = imgNode.attributes.Find(imgNode.ByAttrName("cy"));
                    if (Math.Abs((Convert.ToDouble(sttAttr.value) / 567.0 / 635.0) - height) > 0.15)
                    {
                        result.Add(new ResultInfo("圖片大小應為：" + height + "公分，實際：" + Math.Round((Convert.ToDouble(sttAttr.value) / 567.0 / 635.0), 2) + "公分", -10, ""));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 檢查drawing的相對位置(與格式字母有關)
        /// </summary>
        /// <param name="drawingNode"></param>
        /// <param name="errMsg"></param>
        /// <param name="scores"></param>
        /// <param name="HorV"></param>
        /// <param name="posCheck">例如：relativeFrom=posCheck:page,align=left，表示在page的左邊界 relativeFrom=posCheck:column,posOffset=-1.7，表示在column的左邊一格</param>
        /// <returns></returns>
        public static List<ResultInfo> checkPicturePosition(TORSALIONode drawingNode, String errMsg, int scores, String HorV, params String[] posCheck)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            String leftorright = "水平";
            if (HorV.ToLower() == "v") leftorright = "垂直";
            for (int i = 0; i < posCheck.Length; i++)
            {
                TORSALIONode nPosition = SearchNodeByName(drawingNode, "wp:position" + HorV.ToUpper());
                if (nPosition == null)
                {
                    result.Add(new ResultInfo(leftorright + "位置設定錯誤：未設定" + leftorright + "位置", scores, ""));
                    break;
                }
                TORSALIOAttribute attr = nPosition.attributes.Find(nPosition.ByAttrName("relativeFrom"));
                if (attr == null)
                {
                    result.Add(new ResultInfo(leftorright + "位置設定錯誤：未設定" + leftorright + "位置", scores, ""));
                    break;
                }
                if (posCheck.GetValue(i).ToString().Contains(":"))
                {
                    String[] strs = posCheck.GetValue(i).ToString().Split('=');
                    // For "relativeFrom=posCheck:page,align=left", the part before '=' supplies
                    // the expected relativeFrom after the colon, and the part after '=' must equal
                    // the wp:align text.
                    String posCheckVal = strs.GetValue(0).ToString().Split(':').GetValue(1).ToString();
                    String posInsideVal = attr.value;
                    TORSALIONode nAlign = SearchNodeByName(nPosition, "wp:align");
                    String algStr = "";
                    switch (strs.GetValue(1).ToString())
                    {
                        case "left":
                            algStr = "靠左";
                            break;
                        case "center":
                            algStr = "置中";
                            break;
                        case "right":
                            algStr = "靠右";
                            break;
                    }
                    if (nAlign == null)
                    {
                        result.Add(new ResultInfo("版面配置不正確，應為：" + algStr, -10, ""));
                        break;
                    }
                    else
                    {
                        if (nAlign.value.ToLower() != strs.GetValue(1).ToString().ToLower() || posCheckVal.ToLower() != posInsideVal.ToLower())
                        {
                            result.Add(new ResultInfo(errMsg, scores, ""));
                        }
                    }
                    break;
                }
                else
                {
                    String posOfpageVal = attr.value;
                    TORSALIONode posOffset = SearchNodeByName(nPosition, "wp:posOffset");
                    String[] strs = posCheck.GetValue(i).ToString().Split('=');
                    String posCheckVal = posOfpageVal;
                    // The offset is converted with 567*632 rather than the 567*635 used for sizes,
                    // and a tolerance of 35834 EMU is allowed, about 0.1 cm.
                    if (Math.Abs(Convert.ToDouble(posOffset.value) - Convert.ToDouble(strs.GetValue(1).ToString()) * 567 * 632) > 35834)
                    {
                        result.Add(new ResultInfo(errMsg, scores, ""));
                        break;
                    }
                }
            }
            return result;
        }
        #endregion

        #region 表格 - Table
        /// <summary>
        /// 檢查兩行之間的空白列是否符合高度，必須僅有兩行內容，中間間隔一行空白列。preOrNext：檢查指定行(paragraph)是否與前/後一行間隔指定空白列，無法設定13.75
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <returns></returns>
        public static List<ResultInfo> checkEmptyHeight(TORSALIONode rootNode)
        {
            return checkEmptyHeight(rootNode, EmptyHeightType.HEIGHT_18);
        }
        /// <summary>
        /// 檢查兩行之間的空白列是否符合高度，必須僅有兩行內容，中間間隔一行空白列。preOrNext：檢查指定行(paragraph)是否與前/後一行間隔指定空白列，無法設定13.75
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="eht">空白列高度</param>
        /// <returns></returns>
        public static List<ResultInfo> checkEmptyHeight(TORSALIONode rootNode, EmptyHeightType eht)
        {
            return checkEmptyHeight(rootNode, eht, null);
        }
        /// <summary>
        /// 檢查兩行之間的空白列是否符合高度，必須僅有兩行內容，中間間隔一行空白列。preOrNext：檢查指定行(paragraph)是否與前/後一行間隔指定空白列，無法設定13.75
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="eht">空白列高度</param>
        /// <param name="paragraph">如果為null就檢查整頁指定高度，如果是paragraph則檢查指定行是否與前/後一行間隔指定高度，只能指定AFTER_SPACE_20</param>
        /// <returns></returns>
        public static List<ResultInfo> checkEmptyHeight(TORSALIONode rootNode, EmptyHeightType eht, TORSALIONode paragraph)
        {
            if (rootNode == null) return new List<ResultInfo>();
            List<ResultInfo> result = new List<ResultInfo>();
            List<TORSALIONode> nodes = new List<TORSALIONode>();
            bool hasErr = false;
            if (paragraph == null)
            {
                for (int i = 0; i < rootNode.subnodes.Count; i++)
                {
                    if (rootNode.subnodes[i].name == "w:p")
                    {
                        nodes.Add(rootNode.subnodes[i]);
                    }
                }

                for (int i = 0; i < nodes.Count; i++)
                {
                    String pre = "";
                    String next = "";
                    // Neighbours are read only away from the first paragraph and the last two, so
                    // empty paragraphs there are never checked.
                    if (i > 0 && i < nodes.Count - 2)
                    {
                        pre = getNodeText(nodes[i - 1]).Trim();
                        next = getNodeText(nodes[i + 1]).Trim();
                    }
                    if (getNodeText(nodes[i]).Trim() == "" && pre != "" && next != "" && eht != EmptyHeightType.AFTER_SPACE_20)
                    {
                        hasErr = true;
                        switch (eht)
                        {
                            case EmptyHeightType.HEIGHT_12:
                                if (SearchNodeByAttrVal(nodes[i], "w:spacing", "w:line", "240") == null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以12點的空白列間隔", -35, getParagraphNum(nodes[i]));
                                    result.Add(ri);
                                }
                                break;
                            case EmptyHeightType.HEIGHT_18:
                                if (SearchNodeByAttrVal(nodes[i], "w:spacing", "w:line", "360") == null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以18點的空白列間隔", -35, getParagraphNum(nodes[i]));
                                    result.Add(ri);
                                }
                                break;
                            case EmptyHeightType.HEIGHT_20:
                                if (SearchNodeByAttrVal(nodes[i], "w:spacing", "w:line", "400") == null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以20點的空白列間隔", -35, getParagraphNum(nodes[i]));
                                    result.Add(ri);
                                }
                                break;
                            case EmptyHeightType.HEIGHT_SINGLELINE:
                                // Single line spacing is the default, so any explicit w:line
                                // counts as an error here.
                                if (SearchAttrByAttrName(nodes[i], "w:spacing", "w:line") != null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以行距為「單行間距」的空白列間隔", -35, getParagraphNum(nodes[i]));
                                    result.Add(ri);
                                }
                                break;
                        }
                    }
                }
            }
            else
            {
                switch (eht)
                {
                    case EmptyHeightType.AFTER_SPACE_20:
                        if (SearchNodeByAttrVal(paragraph, "w:spacing", "w:after", "400") == null)
                        {
                            ResultInfo ri = new ResultInfo("發現與後段落距離未以20點的距離間隔", -35, getParagraphNum(paragraph));
                            result.Add(ri);
                        }
                        break;
                }
            }
            // When no qualifying empty paragraph exists, the whole check fails once, since
            // separating blank lines are required.
            if (eht != EmptyHeightType.AFTER_SPACE_20 && hasErr == false)
            {
                switch (eht)
                {
                    case EmptyHeightType.HEIGHT_12:
                        ResultInfo ri = new ResultInfo("所有段落之間未以12點的空白列間隔", -35, "");
                        result.Add(ri);
                        break;
                    case EmptyHeightType.HEIGHT_18:
                        ResultInfo ri2 = new ResultInfo("所有段落之間未以18點的空白列間隔", -35, "");
                        result.Add(ri2);
                        break;
                    case EmptyHeightType.HEIGHT_20:
                        ResultInfo ri3 = new ResultInfo("所有段落之間未以20點的空白列間隔", -35, "");
                        result.Add(ri3);
                        break;
                    case EmptyHeightType.HEIGHT_SINGLELINE:
                        ResultInfo ri4 = new ResultInfo("所有段落之間未以行距為「單行間距」的空白列間隔", -35, "");
                        result.Add(ri4);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 將句子每WordCount個字分割成陣列，回傳str陣列
        /// </summary>
        /// <param name="paraText">原句子</param>
        /// <param name="WordCount">字數</param>
        /// <returns></returns>
        public static String[] spliter(String paraText, int WordCount)
        {
            String strSplit = "";
            if (paraText.Length > WordCount)
            {
                for (int i = 0; i < paraText.Length / WordCount; i++)
                {
                    if ((i + 1) * WordCount > paraText.Length)
                    {
                        // Pieces are joined with char 5 as a separator and split again at the end.
                        // That control character is taken not to occur in document text.
                        strSplit += Convert.ToChar(5).ToString() + paraText.Substring(i * WordCount, paraText.Length - i * WordCount);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            strSplit = paraText.Substring(i * WordCount, WordCount);
                        }
                        else
                        {
                            strSplit += Convert.ToChar(5).ToString() + paraText.Substring(i * WordCount, WordCount);
                        }
                    }
                }
                return strSplit.Split(Convert.ToChar(5));
            }
            else
            {
                // Text no longer than WordCount comes back whole as a single element, and the same
                // holds for empty text.
                return new String[] { paraText };
            }
        }
        #endregion

        #region 分欄 - ColPages
        /// <summary>
        /// 檢查段落有設定分欄，分欄間隔採1字元。Cols：設定2欄時可用2表示，1表示1欄不分欄。paragraph：如果不設定為0，表示每段（包括表格）後會重新開始欄位計算
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="Cols">2欄or3欄..</param>
        /// <param name="hasSpline">隔線</param>
        /// <param name="space">間隔</param>
        /// <param name="paragraphs">檢查段落</param>
        /// <returns></returns>
        public static List<ResultInfo> checkColPages(TORSALIONode rootNode, int scores, int Cols, int hasSpline, int space, params String[] paragraphs)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            List<TORSALIONode> paras = SearchNodesByName(rootNode, "w:p");

            bool canFoundPara = false;
            for (int j = paragraphs.Length - 1; j >= 0; j--)
            {
                String[] strs = spliter(paragraphs.GetValue(j).ToString(), 10);
                // The search stops once any paragraph matches, and the outer loop keeps running
                // without rechecking.
                for (int k = 0; k < strs.Length && !canFoundPara; k++)
                {
                    for (int i = 0; i < paras.Count; i++)
                    {
                        if (getNodeText(paras[i]).Contains(strs.GetValue(k).ToString()))
                        {
                            while (i < paras.Count)
                            {
                                TORSALIONode sectPr = SearchNodeByName(paras[i], "w:sectPr");
                                TORSALIONode setCols = SearchNodeByAttrVal(sectPr, "w:cols", "w:num", Cols + "");
                                if (setCols == null && i == paras.Count - 1)
                                {
                                    TORSALIONode bodySectPr = (TORSALIONode)rootNode.subnodes.Find(rootNode.ByName("w:sectPr"));
                                    if (SearchNodeByAttrVal(bodySectPr, "w:cols", "w:num", Cols + "") == null)
                                    {
                                        result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄應設定分欄：" + Cols + "欄，實際：未設定", scores, ""));
                                    }
                                    else
                                    {
                                        TORSALIOAttribute colAttr = SearchAttrByAttrName(bodySectPr, "w:cols", "w:sep");
                                        if (colAttr == null && hasSpline == 1)
                                        {
                                            result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                        }
                                        else if (colAttr != null && hasSpline == 0)
                                        {
                                            result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                        }
                                        TORSALIOAttribute spaceAttr = SearchAttrByAttrName(bodySectPr, "w:cols", "w:space");
                                        if (spaceAttr == null)
                                        {
                                            result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄寬度應設定為：1字元，實際：未設定", scores, ""));
                                        }
                                        int cspace = Convert.ToInt32(spaceAttr.value);
                                        if (Math.Abs(cspace - space) > 50)
                                        {
                                            result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round((space / 240.0), 1)).ToString() + "字元，實際：" + Convert.ToInt32(Math.Round((cspace / 240.0), 1)).ToString(), scores, ""));
                                        }
                                    }
                                    if (result.Count > 0) return result;
                                    else
                                    {
                                        canFoundPara = true;
                                        break;
                                    }
                                }
                                else if (setCols == null)
                                {
                                    i++;
                                }
                                else
                                {
                                    TORSALIOAttribute colAttr = setCols.attributes.Find(setCols.ByAttrName("w:sep"));
                                    if (colAttr == null && hasSpline == 1)
                                    {
                                        result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                    }
                                    else if (colAttr != null && hasSpline == 0)
                                    {
                                        result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                    }
                                    TORSALIOAttribute spaceAttr = setCols.attributes.Find(setCols.ByAttrName("w:space"));
                                    if (spaceAttr == null)
                                    {
                                        result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄寬度應設定為：1字元，實際：未設定", scores, ""));
                                    }
                                    int cspace = Convert.ToInt32(spaceAttr.value);
                                    if (Math.Abs(cspace - space) > 50)
                                    {
                                        result.Add(new ResultInfo("段落【" + strs.GetValue(k) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round((space / 240.0), 1)).ToString() + "字元，實際：" + Convert.ToInt32(Math.Round((cspace / 240.0), 1)).ToString(), scores, ""));
                                    }
                                    canFoundPara = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (!canFoundPara) result.Add(new ResultInfo("段落未設定分欄", scores, ""));
            return result;
        }

        /// <summary>
        /// Each listed paragraph must hold a column break. A paragraph that is not found is skipped
        /// without a message.
        /// </summary>
        public static List<ResultInfo> checkColRestart(TORSALIONode rootNode, int scores, params String[] paragraphs)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            for (int i = 0; i < paragraphs.Length; i++)
            {
                TORSALIONode node = SearchParagraph(rootNode, spliter(paragraphs.GetValue(i).ToString(), 10));
                if (node != null)
                {
                    if (SearchNodeByAttrVal(node, "w:br", "w:type", "column") == null)
                    {
                        result.Add(new ResultInfo("未設定段落【" + spliter(paragraphs.GetValue(i).ToString(), 10).GetValue(0).ToString() + "】從分欄位置開始", scores, ""));
                    }
                }
            }
            return result;
        }
        #endregion

        #region 段落字型
        /// <summary>
        /// Always reports the eastAsia font, whatever fontName asks for, and reports "預設字型" when
        /// none is set.
        /// </summary>
        public static String getFontByName(TORSALIONode checkNode, String fontName)
        {
            TORSALIOAttribute retAttr = SearchAttrByAttrName(checkNode, "w:rFonts", "w:eastAsia");
            if (retAttr == null)
            {
                return "預設字型";
            }
            else
            {
                return retAttr.value;
            }
        }
        /// <summary>
        /// w:sz holds half-points. For 21, 21 / 2 = 10.5, which rounds to even and shows as "10點".
        /// With no w:sz the size is reported as 12 pt.
        /// </summary>
        public static String getFontSize(TORSALIONode checkNode)
        {
            TORSALIOAttribute retAttr = SearchAttrByAttrName(checkNode, "w:sz", "w:val");
            if (retAttr == null)
            {
                return "12點";
            }
            else
            {
                return Math.Round(Convert.ToDouble(retAttr.value) / 2.0, 0).ToString() + "點";
            }
        }
        #endregion

        #region 表格 - Table
        /// <summary>
        /// Rows count only when they hold text, and one row fewer than RowCount is accepted.
        /// Columns are counted from the text-bearing cells of the first row.
        /// </summary>
        public static List<ResultInfo> checkTableRowCol(TORSALIONode tbl, int RowCount, int ColCount)
        {
            List<ResultInfo> retValue = new List<ResultInfo>();
            List<TORSALIONode> rows = SearchNodesByName(tbl, "w:tr");
            int counts = 0;
            #region 計算橫向(Row)
            for (int i = 0; i < rows.Count; i++)
            {
                if (getNodeText(rows[i]) != "") counts++;
            }
            if (counts != RowCount && counts != RowCount - 1)
            {
                retValue.Add(new ResultInfo("標籤縱向應為：" + RowCount + "列，實際：" + counts, -10, ""));
            }
            #endregion
            #region 計算直向(Col)
            counts = 0;
            if (rows.Count > 0)
            {
                List<TORSALIONode> cels = SearchNodesByName(rows[0], "w:tc");
                for (int j = 0; j < cels.Count; j++)
                {
                    if (getNodeText(cels[j]) != "") counts++;
                }
                if (counts != ColCount)
                {
                    retValue.Add(new ResultInfo("標籤橫向應為：" + ColCount + "行，實際：" + counts, -10, ""));
                }
            }
            #endregion
            return retValue;
        }
        /// <summary>
        /// Uses the first non-empty header or footer part, trying numbers 1 to 10, and false when
        /// all are empty. The text area is picked with position tabs: Left is the runs before the
        /// first center or right tab, Center runs from the center tab to the right tab, and Right
        /// runs from the last right tab to the end.
        /// </summary>
        public static bool checkHeaderFooter(HeaderFooter hf, HFPosition position, HFCheckType checkType, params object[] oParams)
        {
            TORSALIONode hNode = null;
            String fd = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
            switch (hf)
            {
                case HeaderFooter.Header:
                    for (int i = 1; getNodeText(hNode = getNode(fd + "\\word\\header" + i + ".xml", "w:hdr")) == ""; i++)
                    {
                        if (i >= 10 && getNodeText(hNode) == "")
                        {
                            return false;
                        }
                    }
                    break;
                case HeaderFooter.Footer:
                    for (int i = 1; getNodeText(hNode = getNode(fd + "\\word\\footer" + i + ".xml", "w:ftr")) == ""; i++)
                    {
                        if (i >= 10 && getNodeText(hNode) == "")
                        {
                            return false;
                        }
                    }
                    break;
            }
            if (hNode == null) return false;

            String strTxt = "";
            switch (position)
            {
                case HFPosition.Left:
                    List<TORSALIONode> nRuns = SearchNodesByName(hNode, "w:r");
                    if (nRuns.Count == 0) return false;
                    int focusIndex = -1;
                    for (int i = 0; i < nRuns.Count; i++)
                    {
                        if (SearchNodeByAttrVal(nRuns[i], "w:ptab", "w:alignment", "center") != null ||
                            SearchNodeByAttrVal(nRuns[i], "w:ptab", "w:alignment", "right") != null)
                        {
                            focusIndex = i;
                            break;
                        }
                    }
                    for (int i = 0; i < focusIndex; i++)
                    {
                        strTxt += getNodeText(nRuns[i]);
                    }
                    break;
                case HFPosition.Center:
                    List<TORSALIONode> nRuns1 = SearchNodesByName(hNode, "w:r");
                    if (nRuns1.Count == 0) return false;
                    int focusIndex1 = -1, endIndex = 0;
                    for (int i = 0; i < nRuns1.Count; i++)
                    {
                        if (SearchNodeByAttrVal(nRuns1[i], "w:ptab", "w:alignment", "center") != null)
                        {
                            focusIndex1 = i;
                            break;
                        }
                    }
                    endIndex = nRuns1.Count - 1;
                    for (int i = 0; i < nRuns1.Count; i++)
                    {
                        if (SearchNodeByAttrVal(nRuns1[i], "w:ptab", "w:alignment", "right") != null)
                        {
                            endIndex = i;
                            break;
                        }
                    }
                    for (int i = focusIndex1; i < endIndex; i++)
                    {
                        strTxt += getNodeText(nRuns1[i]);
                    }
                    break;
                case HFPosition.Right:
                    List<TORSALIONode> nRuns2 = SearchNodesByName(hNode, "w:r");
                    if (nRuns2.Count == 0) return false;
                    int focusIndex2 = -1;
                    for (int i = 0; i < nRuns2.Count; i++)
                    {
                        if (SearchNodeByAttrVal(nRuns2[i], "w:ptab", "w:alignment", "right") != null)
                        {
                            focusIndex2 = i;
                        }
                    }
                    for (int i = focusIndex2; i < nRuns2.Count; i++)
                    {
                        strTxt += getNodeText(nRuns2[i]);
                    }
                    break;
            }


            switch (checkType)
            {
                case HFCheckType.Date:
                    switch ((DateType)oParams.GetValue(0))
                    {
                        case DateType.Type1:
                            {
                                try
                                {
                                    if (strTxt.Contains("/"))
                                    {
                                        String[] strD = strTxt.Split('/');
                                        if (strD.Length == 3)
                                        {
                                            int iYear = 0, iMonth = 0, iDay = 0;
                                            if (!int.TryParse(strD.GetValue(0).ToString(), out iYear)) return false;
                                            // Only years after 2013 pass for the slash and dash
                                            // formats.
                                            if (iYear <= 2013) return false;
                                            if (!int.TryParse(strD.GetValue(1).ToString(), out iMonth)) return false;
                                            if (!int.TryParse(strD.GetValue(2).ToString(), out iDay)) return false;
                                            // The DateTime constructor throws on an impossible
                                            // date. The catch below turns that into false.
                                            Convert.ToDateTime(new DateTime(iYear, iMonth, iDay));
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
                                catch (Exception)
                                {
                                    return false;
                                }
                                return true;
                            }
                        case DateType.Type2:
                            {
                                try
                                {
                                    if (strTxt.Contains("年") && strTxt.Contains("月") && strTxt.Contains("日"))
                                    {
                                        int iYear = 0, iMonth = 0, iDay = 0;
                                        if (!int.TryParse(getAla(strTxt.Substring(0, strTxt.IndexOf("年"))), out iYear)) return false;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("年") + 1, strTxt.IndexOf("月") - strTxt.IndexOf("年") - 1)), out iMonth)) return false;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("月") + 1, strTxt.IndexOf("日") - strTxt.IndexOf("月") - 1)), out iDay)) return false;
                                        Convert.ToDateTime(new DateTime(iYear, iMonth, iDay));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                                return true;
                            }
                        case DateType.Type3:
                            {
                                try
                                {
                                    if (strTxt.Contains("-"))
                                    {
                                        String[] strD = strTxt.Split('-');
                                        if (strD.Length == 3)
                                        {
                                            int iYear = 0, iMonth = 0, iDay = 0;
                                            if (!int.TryParse(strD.GetValue(0).ToString(), out iYear)) return false;
                                            if (iYear <= 2013) return false;
                                            if (!int.TryParse(strD.GetValue(1).ToString(), out iMonth)) return false;
                                            if (!int.TryParse(strD.GetValue(2).ToString(), out iDay)) return false;
                                            Convert.ToDateTime(new DateTime(iYear, iMonth, iDay));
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
                                catch (Exception)
                                {
                                    return false;
                                }
                                return true;
                            }
                        case DateType.Type4:
                            {
                                try
                                {
                                    if (strTxt.Contains("民國") && strTxt.Contains("年") && strTxt.Contains("月") && strTxt.Contains("日"))
                                    {
                                        int iYear = 0, iMonth = 0, iDay = 0;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("國") + 1, strTxt.IndexOf("年") - strTxt.IndexOf("國") - 1)), out iYear)) return false;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("年") + 1, strTxt.IndexOf("月") - strTxt.IndexOf("年") - 1)), out iMonth)) return false;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("月") + 1, strTxt.IndexOf("日") - strTxt.IndexOf("月") - 1)), out iDay)) return false;
                                        // Years in this format are offset by 1911 before
                                        // validation, so 103 checks as 2014.
                                        Convert.ToDateTime(new DateTime(iYear + 1911, iMonth, iDay));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                                return true;
                            }
                        case DateType.Type5:
                            {
                                try
                                {
                                    if (strTxt.Contains("中華民國") && strTxt.Contains("年") && strTxt.Contains("月") && strTxt.Contains("日"))
                                    {
                                        int iYear = 0, iMonth = 0, iDay = 0;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("國") + 1, strTxt.IndexOf("年") - strTxt.IndexOf("國") - 1)), out iYear)) return false;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("年") + 1, strTxt.IndexOf("月") - strTxt.IndexOf("年") - 1)), out iMonth)) return false;
                                        if (!int.TryParse(getAla(strTxt.Substring(strTxt.IndexOf("月") + 1, strTxt.IndexOf("日") - strTxt.IndexOf("月") - 1)), out iDay)) return false;
                                        Convert.ToDateTime(new DateTime(iYear + 1911, iMonth, iDay));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                                return true;
                            }
                        case DateType.Type6:
                            {
                                try
                                {
                                    if (strTxt.Contains("年") && strTxt.Contains("月") && strTxt.Contains("日"))
                                    {
                                        int iYear = 0, iMonth = 0, iDay = 0;
                                        // Arabic digits here, and the year is offset by 1911 like
                                        // the formats above.
                                        if (!int.TryParse(strTxt.Substring(0, strTxt.IndexOf("年")), out iYear)) return false;
                                        if (!int.TryParse(strTxt.Substring(strTxt.IndexOf("年") + 1, strTxt.IndexOf("月") - strTxt.IndexOf("年") - 1), out iMonth)) return false;
                                        if (!int.TryParse(strTxt.Substring(strTxt.IndexOf("月") + 1, strTxt.IndexOf("日") - strTxt.IndexOf("月") - 1), out iDay)) return false;
                                        Convert.ToDateTime(new DateTime(iYear + 1911, iMonth, iDay));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                                return true;
                            }
                        case DateType.Type7:
                            {
                                try
                                {
                                    if (strTxt.Contains("年") && strTxt.Contains("月") && strTxt.Contains("日"))
                                    {
                                        int iYear = 0, iMonth = 0, iDay = 0;
                                        if (!int.TryParse(strTxt.Substring(0, strTxt.IndexOf("年")), out iYear)) return false;
                                        if (!int.TryParse(strTxt.Substring(strTxt.IndexOf("年") + 1, strTxt.IndexOf("月") - strTxt.IndexOf("年") - 1), out iMonth)) return false;
                                        if (!int.TryParse(strTxt.Substring(strTxt.IndexOf("月") + 1, strTxt.IndexOf("日") - strTxt.IndexOf("月") - 1), out iDay)) return false;
                                        Convert.ToDateTime(new DateTime(iYear, iMonth, iDay));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                                return true;
                            }
                    }
                    break;
                case HFCheckType.PageNum:
                    switch ((PageNumType)oParams.GetValue(0))
                    {
                        case PageNumType.Type1:
                            {
                                // The header must hold a PAGE field whose instruction text matches
                                // exactly, ignoring case and outer spaces, and the area text must
                                // end with the pattern.
                                if (SearchNodeByValue(hNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                {
                                    return false;
                                }
                                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"第([0-9]+)頁$");
                                if (!r.IsMatch(strTxt)) return false;
                                return true;
                            }
                        case PageNumType.Type2:
                            {
                                if (SearchNodeByValue(hNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                {
                                    return false;
                                }
                                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"Page([0-9]+)$");
                                if (!r.IsMatch(strTxt)) return false;
                                return true;
                            }
                        case PageNumType.Type3:
                            {
                                if (SearchNodeByValue(hNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                {
                                    return false;
                                }
                                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"Pg.([0-9]+)$");
                                if (!r.IsMatch(strTxt)) return false;
                                return true;
                            }
                        case PageNumType.Type4:
                            {
                                if (SearchNodeByValue(hNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                {
                                    return false;
                                }
                                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"Page.([0-9]+)$");
                                if (!r.IsMatch(strTxt)) return false;
                                return true;
                            }
                        case PageNumType.Type5:
                            {
                                if (SearchNodeByValue(hNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                {
                                    return false;
                                }
                                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"-([0-9]+)-$");
                                if (!r.IsMatch(strTxt)) return false;
                                return true;
                            }
                    }
                    break;
                case HFCheckType.String:
                    // Without a parameter, any non-empty text passes. With one, the text must
                    // equal it exactly.
                    if (strTxt != "")
                    {
                        if (oParams.Length > 0)
                        {
                            if (oParams.GetValue(0).ToString() == strTxt) return true;
                            return false;
                        }
                        else
                        {
                            return true;
                        }

                    }
                    return false;

            }

            return false;
        }

        public static void mergeResultList(List<ResultInfo> ls1, List<ResultInfo> ls2)
        {
            for (int i = 0; i < ls2.Count; i++)
            {
                ResultInfo ri = new ResultInfo(ls2[i].ErrMsg, ls2[i].TotalScores, ls2[i].location);
#if M02WP001
                ri.QuestionId = ls2[i].QuestionId;      // 乙級 (005) 的 ResultInfo 帶有題號
#endif
                ls1.Add(ri);
            }
        }

        /// <summary>
        /// Finds the first empty paragraph after the given one and reads its w:cols, since the
        /// section break sits there. space is in twips, with a tolerance of 10, and -1 skips it.
        /// </summary>
        public static List<ResultInfo> checkHasSeperation(TORSALIONode rootNode, String paraText, int space, int num, bool hasSep, int scores)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            String[] strs = spliter(paraText, 15);
            TORSALIONode sourceNode = SearchParagraph(rootNode, strs);
            if (sourceNode == null)
            {
                result.Add(new ResultInfo("檢查分欄 - 找不到段落【" + strs.GetValue(0).ToString() + "】", scores, ""));
                return result;
            }
            for (TORSALIONode sib = NextSibling(sourceNode, "w:p"); sib != null; sib = NextSibling(sib, "w:p"))
            {
                if (getNodeText(sib) == "")
                {
                    if (space != -1)
                    {
                        TORSALIOAttribute sp = SearchAttrByAttrName(sib, "w:cols", "w:space");
                        if (sp != null)
                        {
                            if (Math.Abs(Convert.ToInt32(sp.value) - Convert.ToInt32(space)) > 10)
                            {
                                result.Add(new ResultInfo("段落【" + strs.GetValue(0).ToString() + "】分欄距離不正確", scores, getParagraphNum(sourceNode)));
                            }
                        }
                        else
                        {
                            result.Add(new ResultInfo("段落【" + strs.GetValue(0).ToString() + "】分欄距離不正確", scores, getParagraphNum(sourceNode)));
                        }
                    }
                    if (SearchNodeByAttrVal(sib, "w:cols", "w:num", num + "") == null)
                    {
                        TORSALIOAttribute colNum = SearchAttrByAttrName(sib, "w:cols", "w:num");
                        String colNumStr = "未設定分欄";
                        if (colNum != null)
                        {
                            colNumStr = colNum.value + "欄";
                        }
                        result.Add(new ResultInfo("段落【" + strs.GetValue(0).ToString() + "】分欄數不正確，應為：" + num + "，實際：" + colNumStr, scores, getParagraphNum(sourceNode)));
                    }
                    if (hasSep)
                    {
                        String sepStr = "未設定分隔線";
                        if (SearchNodeByAttrVal(sib, "w:cols", "w:num", num + "") == null)
                        {
                            result.Add(new ResultInfo("段落【" + strs.GetValue(0).ToString() + "】未設定分隔線", scores, getParagraphNum(sourceNode)));
                        }
                    }
                    break;
                }
            }
            return result;
        }
        #endregion

        #region 表格 - Table
        /// <summary>
        /// 檢查儲存格的設定 - 可指定框線、網底、文字方向、合併、寬度、垂直位置、段落格式
        /// </summary>
        /// <param name="tbl">儲存格節點</param>
        /// <param name="RowNum">指定表格第幾行</param>
        /// <param name="ColNum">指定表格第幾列</param>
        /// <param name="scores">扣分</param>
        /// <param name="clauses">檢查的條文：noborder~top,borders~bottom,bordert~left,bordere~right,textdirection=TB,tl2br,tr2bl,valign~center,textdirection~center,gridspan~2,paragraph~25=跨路風館,paragraph~25=跨路風館=全國大會典禮,paragraph~25=跨路風館=系統開發簡報說明會,width~3969.2,width~3969.2,width~3969.2~10,vmerge,vmerge=restart</param>
        /// <returns></returns>
        public static List<ResultInfo> checkTableCell(TORSALIONode tbl, int RowNum, int ColNum, int scores, params String[] clauses)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            for (int i = 0; i < clauses.Length; i++)
            {
                String cls = "";
                if (clauses.GetValue(i).ToString().Contains("="))
                {
                    cls = clauses.GetValue(i).ToString().Split('=').GetValue(0).ToString();
                }
                else
                {
                    cls = clauses.GetValue(i).ToString();
                }
                switch (cls)
                {
                    case "noborder":
                        {
                            String[] props = clauses.GetValue(i).ToString().Split('=');
                            String borderStr = "";
                            String borderVal = props.GetValue(1).ToString();
                            switch (borderVal.ToLower())
                            {
                                case "top":
                                    borderStr = "上框線";
                                    break;
                                case "bottom":
                                    borderStr = "下框線";
                                    break;
                                case "left":
                                    borderStr = "左框線";
                                    break;
                                case "right":
                                    borderStr = "右框線";
                                    break;
                            }
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查儲存格格式 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            // The side name must be lower case to form the element name, so top
                            // maps to w:top. An explicit "nil" border is required, and a missing
                            // border element fails.
                            if (SearchNodeByAttrVal(tc, "w:" + borderVal, "w:val", "nil") == null)
                            {
                                result.Add(new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定" + borderStr, scores, getTableNum(tc)));
                                continue;
                            }
                            break;
                        }
                    case "textdirection":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查儲存格文字方向 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            String tDir = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString();
                            String tDirStr = "水平";
                            switch (tDir)
                            {
                                case "tbRlV":
                                    tDirStr = "垂直";
                                    break;
                            }
                            if (SearchNodeByAttrVal(tc, "w:textDirection", "w:val", tDir) == null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄段落方向應設定為" + tDirStr, scores, getTableNum(tc));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "paragraph":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查段落格式 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            String[] txts = clauses.GetValue(i).ToString().Split('=');
                            // The value is "text,clause,clause...". Each clause is checked
                            // separately against the first paragraph in this cell containing a
                            // 15-character piece of the text. '~' stands for '=', since '='
                            // already separates the clause name, and the deduction is fixed at
                            // -10.
                            String[] checks = txts.GetValue(1).ToString().Split(',');
                            for (int j = 1; j < checks.Length; j++)
                            {
                                mergeResultList(result, checkParagraphFormat(tc, checks.GetValue(0).ToString(), -10, checks.GetValue(j).ToString().Replace("~", "=")));
                            }
                            break;
                        }
                    case "gridspan":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                            {
                                if (SearchNodeByAttrVal(tc, "w:gridSpan", "w:val", clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString()) == null)
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併儲存格", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "valign":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查儲存格垂直位置 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            String valign = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().ToLower();
                            if (SearchNodeByAttrVal(tc, "w:vAlign", "w:val", valign) == null)
                            {
                                String accVal = "靠上";
                                switch (valign)
                                {
                                    case "center":
                                        accVal = "置中";
                                        break;
                                    case "buttom":
                                        accVal = "靠下";
                                        break;
                                    default:
                                        accVal = "靠上";
                                        break;
                                }
                                String actVal = "靠上";
                                TORSALIONode vAlign = SearchNodeByName(tc, "w:vAlign");
                                if (vAlign != null)
                                {
                                    TORSALIOAttribute attr = vAlign.attributes.Find(vAlign.ByAttrName("w:val"));
                                    switch (attr.value)
                                    {
                                        case "center":
                                            actVal = "置中";
                                            break;
                                        case "buttom":
                                            actVal = "靠下";
                                            break;
                                    }
                                }
                                result.Add(new ResultInfo("檢查儲存格垂直位置 - 儲存格第" + RowNum + "列第" + ColNum + "欄垂直位置應為：" + accVal + "，實際：" + actVal, scores, ""));
                            }
                            break;
                        }
                    case "vmerge":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                            {
                                if (SearchNodeByAttrVal(tc, "w:vMerge", "w:val", "restart") == null)
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併或合併錯誤", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            else
                            {
                                if (SearchNodeByName(tc, "w:vMerge") == null)
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "shd":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查網底 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (!clauses.GetValue(i).ToString().Contains("="))
                            {
                                if (!checkCellShd(getTableCell(tbl, RowNum, ColNum)))
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定網底", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            else
                            {
                                if (!checkCellShd(getTableCell(tbl, RowNum, ColNum), clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString()))
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定網底或網底顏色不正確", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "tl2br":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tl2br", "w:val", "single") == null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定左上到右下的框線", scores, getTableNum(tc));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "tr2bl":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tr2bl", "w:val", "single") == null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定右上到左下的框線", scores, getTableNum(tc));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "text":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查文字 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            String[] strs = clauses.GetValue(i).ToString().Split('=');
                            String findStr = strs.GetValue(1).ToString();
                            int txtCount = 0;
                            List<TORSALIONode> nps = SearchNodesByName(getTableCell(tbl, RowNum, ColNum), "w:p");
                            bool hasSameWords = false;
                            String txtTotal = "";
                            #region 判斷是否多字or少字
                            //正確、多字、少字、不同字
                            
                            for (int j = 0; j < nps.Count; j++)
                            {
                                txtTotal += getNodeText(nps[j]);
                                if (compareText(getNodeText(nps[j]), findStr) == 0)
                                {
                                    hasSameWords = true;
                                }
                            }
                            if (!hasSameWords)
                            {
                                for (int j = 0; j < findStr.Length; j++)
                                {
                                    // With no paragraph equal to the expected text, every
                                    // occurrence of it is removed from the cell text. Each
                                    // remaining character costs 3 points. For "ABCX" and "ABC", 1
                                    // character is left, giving -3.
                                    txtTotal = txtTotal.Replace(findStr, "");
                                }
                                txtCount -= txtTotal.Length * 3;
                            }
                            if (txtCount < 0)
                            {
                                result.Add(new ResultInfo("第" + RowNum + "列第" + ColNum + "欄共找到" + txtCount / 3 * -1 + "個多餘或缺少的字", txtCount, getTableNum(getTableCell(tbl, RowNum, ColNum))));
                            }
                            #endregion
                            break;
                        }
                    case "notext":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查文字 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            int txtCount = 0;
                            List<TORSALIONode> nps = SearchNodesByName(getTableCell(tbl, RowNum, ColNum), "w:p");
                            for (int j = 0; j < nps.Count; j++)
                            {
                                // The edit distance from empty is the text length, so each
                                // character in the cell costs 3 points.
                                txtCount -= compareText(getNodeText(nps[j]), "") * 3;
                            }
                            if (txtCount < 0)
                            {
                                result.Add(new ResultInfo("第" + RowNum + "列第" + ColNum + "欄共找到" + txtCount / 3 * -1 + "個多餘或缺少的字", txtCount, getTableNum(getTableCell(tbl, RowNum, ColNum))));
                            }
                            break;
                        }
                    case "nogridspan":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                            {
                                if (SearchNodeByAttrVal(tc, "w:gridSpan", "w:val", clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString()) != null)
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可合併儲存格", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "novmerge":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                            {
                                if (SearchNodeByAttrVal(tc, "w:vMerge", "w:val", clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString()) != null)
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄合併錯誤", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            else
                            {
                                if (SearchNodeByName(tc, "w:vMerge") != null)
                                {
                                    ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可合併", scores, getTableNum(tc));
                                    result.Add(ri);
                                }
                            }
                            break;
                        }
                    case "noshd":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查網底 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (checkCellShd(getTableCell(tbl, RowNum, ColNum)))
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定網底", scores, getTableNum(tc));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "notl2br":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tl2br", "w:val", "single") != null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定左上到右下的框線", scores, getTableNum(tc));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "notr2bl":
                        {
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tr2bl", "w:val", "single") != null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定右上到左下的框線", scores, getTableNum(tc));
                                result.Add(ri);
                            }
                            break;
                        }
                    case "width":
                        {
                            // The value is "twips,tolerance", and both are required, e.g.
                            // width=3969,10. The message converts to cm at 567 twips per cm.
                            String[] strs = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',');
                            double width = Convert.ToDouble(strs.GetValue(0).ToString());
                            double mistake = Convert.ToDouble(strs.GetValue(1).ToString());
                            TORSALIONode tc = getTableCell(tbl, RowNum, ColNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查欄位寬度 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                                continue;
                            }
                            TORSALIOAttribute sttAttr = SearchAttrByAttrName(tc, "w:tcW", "w:w");
                            if (sttAttr == null)
                            {
                                result.Add(new ResultInfo("檢查欄位寬度 - 儲存格第" + RowNum + "列第" + ColNum + "欄未設定寬度", scores, ""));
                                continue;
                            }
                            if (Math.Abs(Convert.ToDouble(sttAttr.value) - width) > (mistake))
                            {
                                result.Add(new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄寬度應為：" + Math.Round((width / 567.0), 1) + "公分，實際：" + Math.Round((Convert.ToDouble(sttAttr.value) / 567.0), 1) + "公分", scores, getTableNum(tc)));
                                continue;
                            }
                            break;
                        }
                }
            }
            return result;
        }

        public static List<ResultInfo> checkTableRow(TORSALIONode tbl, int RowNum, int scores, params String[] clauses)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            for (int i = 0; i < clauses.Length; i++)
            {
                String cls = "";
                if (clauses.GetValue(i).ToString().Contains("="))
                {
                    cls = clauses.GetValue(i).ToString().Split('=').GetValue(0).ToString();
                }
                else
                {
                    cls = clauses.GetValue(i).ToString();
                }
                switch (cls)
                {
                    case "height":
                        {
                            // The value is "twips,tolerance", the same as cell width.
                            String[] strs = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',');
                            double height = Convert.ToDouble(strs.GetValue(0).ToString());
                            double mistake = Convert.ToDouble(strs.GetValue(1).ToString());
                            TORSALIONode tc = getTableRow(tbl, RowNum);
                            if (tc == null)
                            {
                                result.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列找不到表格列", scores, ""));
                                continue;
                            }
                            TORSALIOAttribute sttAttr = SearchAttrByAttrName(tc, "w:trHeight", "w:val");
                            if (sttAttr == null)
                            {
                                result.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列未設定高度", scores, ""));
                                continue;
                            }
                            double rowHeight = Convert.ToDouble(sttAttr.value);
                            if (Math.Abs(rowHeight - height) > (mistake))
                            {
                                result.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列高度設定不正確，應為：" + Convert.ToDouble(Math.Round(height / 567.0, 1)) + "公分，實際：" + Convert.ToDouble(Math.Round(rowHeight / 567.0, 1)) + "公分", scores, ""));
                                continue;
                            }
                            else
                            {
                                continue;
                            }
                        }
                }
            }
            return result;
        }
        /// <summary>
        /// 檢查文件的邊界
        /// </summary>
        /// <param name="rootNode">xml解析後的根節點</param>
        /// <param name="clauses">检查的條文：Margin-top~1417.87,Margin-left~1417.87,Margin-right~1417.87,Margin-bottom~1417.87(值为准值，比如上边界2.5公分，1417.87为2.5公分的值)</param>
        /// <returns></returns>
        public static List<ResultInfo> checkDocument(TORSALIONode rootNode, params String[] clauses)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            for (int i = 0; i < clauses.Length; i++)
            {
                switch (clauses.GetValue(i).ToString().Split('=').GetValue(0).ToString())
                {
                    case "margin":
                        {
                            bool hasTop = false, hasBottom = false, hasLeft = false, hasRight = false;
                            String direction = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',').GetValue(0).ToString();
                            String offset = clauses.GetValue(i).ToString().Split('=').GetValue(1).ToString().Split(',').GetValue(1).ToString();
                            String errMsg = "上邊界";
                            switch (direction)
                            {
                                case "top": errMsg = "上邊界"; break;
                                case "left": errMsg = "左邊界"; break;
                                case "right": errMsg = "右邊界"; break;
                                case "bottom": errMsg = "下邊界"; break;
                            }
                            List<TORSALIONode> allNode = SearchNodesByName(rootNode, "w:sectPr");
                            for (int ii = 0; ii < allNode.Count; ii++)
                            {
                                TORSALIOAttribute tbm = SearchAttrByAttrName(allNode[ii], "w:pgMar", "w:" + direction);
                                if (tbm == null)
                                {
                                    result.Add(new ResultInfo("檢查邊界設定 - 找不到邊界設定", -10, ""));
                                    continue;
                                }
                                else
                                {
                                    if (Math.Abs(Convert.ToDouble(tbm.value) - Convert.ToDouble(offset)) <= 100)
                                    {
                                        switch (direction)
                                        {
                                            case "top":
                                                hasTop = true;
                                                break;
                                            case "bottom":
                                                hasBottom = true;
                                                break;
                                            case "left":
                                                hasLeft = true;
                                                break;
                                            case "right":
                                                hasRight = true;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            switch (direction)
                            {
                                case "top":
                                    if (!hasTop) result.Add(new ResultInfo("上邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(offset) / 567.0, 1) + "公分", -10, ""));
                                    break;
                                case "bottom":
                                    if (!hasBottom) result.Add(new ResultInfo("下邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(offset) / 567.0, 1) + "公分", -10, ""));
                                    break;
                                case "left":
                                    if (!hasLeft) result.Add(new ResultInfo("左邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(offset) / 567.0, 1) + "公分", -10, ""));
                                    break;
                                case "right":
                                    if (!hasRight) result.Add(new ResultInfo("右邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(offset) / 567.0, 1) + "公分", -10, ""));
                                    break;
                            }
                            break;
                        }
                }
            }
            return result;
        }

        /// <summary>
        /// 檢查儲存格的段落
        /// </summary>
        /// <param name="tbl">儲存格節點</param>
        /// <param name="RowNum">第幾行</param>
        /// <param name="ColNum">第幾列</param>
        /// <param name="scores">扣分</param>
        /// <param name="sequences">每行的文字內容</param>
        /// <returns></returns>
        public static List<ResultInfo> checkParagraphOfCell(TORSALIONode tbl, int RowNum, int ColNum, int scores, params String[] sequences)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            TORSALIONode nCell = getTableCell(tbl, RowNum, ColNum);
            if (nCell == null)
            {
                result.Add(new ResultInfo("檢查儲存格段落 - 找不到儲存格", -10, ""));
            }
            else
            {
                List<TORSALIONode> np = SearchNodesByName(nCell, "w:p");
                for (int i = 0; i < sequences.Length; i++)
                {
                    if (np.Count <= i)
                    {
                        result.Add(new ResultInfo("檢查儲存格段落 - 找不到段落【" + sequences.GetValue(i).ToString() + "】", -10, getTableNum(nCell)));
                        continue;
                    }
                    if (!getNodeText(np[i]).Contains(sequences.GetValue(i).ToString()) && sequences.GetValue(i).ToString() != "") result.Add(new ResultInfo("檢查儲存格段落 - 第" + (i + 1) + "行應為：" + sequences.GetValue(i).ToString() + "，實際：" + getNodeText(np[i]), -10, getTableNum(nCell)));
                }
            }
            return result;
        }

        /// <summary>
        /// 檢查儲存格內的所有段落是否都設定分散對齊
        /// </summary>
        /// <param name="cell">儲存格節點</param>
        /// <returns></returns>
        public static bool checkIsParaDistribute(TORSALIONode cell)
        {
            // An empty cell with no paragraphs returns true.
            List<TORSALIONode> nps = SearchNodesByName(cell, "w:p");
            for (int i = 0; i < nps.Count; i++)
            {
                if (SearchNodeByAttrVal(nps[i], "w:jc", "w:val", "distribute") == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 檢查儲存格是否設定文字方向為垂直
        /// </summary>
        /// <param name="cell">儲存格節點</param>
        /// <returns></returns>
        public static bool checkIsTextVertical(TORSALIONode cell)
        {
            if (SearchNodeByAttrVal(cell, "w:textDirection", "w:val", "tbRlV") == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 檢查儲存格內的所有段落的字型是否設定正確
        /// </summary>
        /// <param name="cell">儲存格節點</param>
        /// <param name="ce">指定要檢查中文或英文字型，ea=中文，wa=英文</param>
        /// <param name="FontName">指定字型</param>
        /// <param name="fontSize">指定字型大小，單位為Point</param>
        /// <returns></returns>
        public static bool checkCellFont(TORSALIONode cell, String ce, String FontName, int fontSize)
        {
            List<TORSALIONode> nps = SearchNodesByName(cell, "w:p");
            for (int i = 0; i < nps.Count; i++)
            {
                if (!CheckFont(nps[i], ce, FontName, fontSize)) return false;
            }
            return true;
        }
        /// <summary>
        /// 檢查儲存格是否設定網底
        /// </summary>
        /// <param name="cell">儲存格節點</param>
        /// <returns></returns>
        public static bool checkCellShd(TORSALIONode cell)
        {
            TORSALIONode tcPr = SearchNodeByName(cell, "w:tcPr");
            if (tcPr == null)
            {
                return false;
            }
            else
            {
                if (SearchNodeByName(tcPr, "w:shd") == null) return false;
            }
            return true;
        }
        /// <summary>
        /// 檢查儲存格是否設定指定顏色網底
        /// </summary>
        /// <param name="cell">儲存格節點</param>
        /// <param name="color">顏色</param>
        /// <returns></returns>
        public static bool checkCellShd(TORSALIONode cell, String color)
        {
            TORSALIONode tcPr = SearchNodeByName(cell, "w:tcPr");
            if (tcPr == null)
            {
                return false;
            }
            else
            {
                if (SearchNodeByAttrVal(tcPr, "w:shd", "w:fill", color) == null) return false;
            }
            return true;
        }
        #endregion

        #region 輔助用的功能
        /// <summary>
        /// 取得指定的儲存格節點
        /// </summary>
        /// <param name="tbl">表格節點</param>
        /// <param name="row">第幾列(1開始)</param>
        /// <param name="col">第幾欄(1開始)</param>
        /// <returns></returns>
        public static TORSALIONode getTableCell(TORSALIONode tbl, int row, int col)
        {
            // Row and column are 1-based and counted among w:tr and w:tc children only. Cells
            // merged by gridSpan count as one, so the column is the cell's position, not the grid
            // column.
            if (tbl == null) return null;
            List<TORSALIONode> trs = new List<TORSALIONode>();
            int trCount = 0;
            for (int i = 0; i < tbl.subnodes.Count; i++)
            {
                // Each row holds at least one subnode, so a row number past the subnode count can
                // never match.
                if (row > tbl.subnodes.Count) return null;
                if (tbl.subnodes[i].name == "w:tr")
                {
                    trCount++;
                    trs.Add(tbl.subnodes[i]);
                    int tcCount = 0;
                    for (int j = 0; j < tbl.subnodes[i].subnodes.Count; j++)
                    {
                        if (tbl.subnodes[i].subnodes[j].name == "w:tc")
                        {
                            tcCount++;
                            if (trCount == row && tcCount == col)
                            {
                                return tbl.subnodes[i].subnodes[j];
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same counting as getTableCell: the row is 1-based among w:tr children.
        /// </summary>
        public static TORSALIONode getTableRow(TORSALIONode tbl, int row)
        {
            if (tbl == null) return null;
            int trCount = 0;
            for (int i = 0; i < tbl.subnodes.Count; i++)
            {
                if (row > tbl.subnodes.Count) return null;
                if (tbl.subnodes[i].name == "w:tr")
                {
                    trCount++;
                    if (trCount == row)
                    {
                        return tbl.subnodes[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 尋找指定段落開頭的表格
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="ParagraphText"></param>
        /// <param name="IsSimilarity"></param>
        /// <returns></returns>
        public static List<TORSALIONode> SearchTable(TORSALIONode StartNode, String ParagraphText, bool IsSimilarity)
        {
            List<TORSALIONode> result = new List<TORSALIONode>();
            List<TORSALIONode> tbls = StartNode.subnodes.FindAll(StartNode.ByName("w:tbl"));
            for (int i = 0; i < tbls.Count; i++)
            {
                bool isIn = false;
                List<TORSALIONode> trs = tbls[i].subnodes.FindAll(tbls[i].ByName("w:tr"));
                for (int j = 0; j < trs.Count && !isIn; j++)
                {
                    List<TORSALIONode> tcs = trs[j].subnodes.FindAll(trs[j].ByName("w:tc"));
                    for (int k = 0; k < tcs.Count && !isIn; k++)
                    {
                        ParaSourceData psd = SearchParagraph(tcs[k], ParagraphText, IsSimilarity);
                        if (psd != null)
                        {
                            result.Add(tbls[i]);
                            isIn = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first paragraph whose text contains any of the given fragments. Paragraphs
        /// are scanned in document order, and for each one the fragments are tried in order.
        /// </summary>
        public static TORSALIONode SearchParagraph(TORSALIONode node, params String[] text)
        {
            List<TORSALIONode> nodes = SearchNodesByName(node, "w:p");
            for (int i = 0; i < nodes.Count; i++)
            {
                String t = getNodeText(nodes[i]);
                for (int j = 0; j < text.Length; j++)
                {
                    if (t.Contains(text.GetValue(j).ToString())) return nodes[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 檢查段落或段落的格式標籤的字型大小及字型設定是否正確
        /// </summary>
        /// <param name="paramNode">段落或段落的格式標籤的節點</param>
        /// <param name="ce">指定要檢查中文或英文字型，ea=中文，wa=英文</param>
        /// <param name="fontName">指定字型</param>
        /// <param name="fontSize">指定字型大小，單位Point</param>
        /// <returns></returns>
        public static bool CheckFont(TORSALIONode paramNode, String ce, String fontName, int fontSize)
        {
            String fd = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
            TORSALIONode stylesNode = getNode(fd + "\\word\\styles.xml", "w:styles");
            // A missing styles part counts as a font failure, even when the paragraph has no
            // style.
            if (stylesNode == null) return false;
            #region New Style Way
            TORSALIOAttribute sttAttr = SearchAttrByAttrName(paramNode, "w:pStyle", "w:val");
            if (sttAttr == null)
            {
                if (SearchNodeByName(paramNode, "w:t") != null)
                {
                    TORSALIONode nRPr = SearchNodeByName(paramNode, "w:rPr");
                    if (nRPr != null)
                    {
                        // Sizes are kept in half-points, so 12 pt is matched against w:sz="24".
                        TORSALIONode nSZ = SearchNodeByAttrVal(nRPr, "w:sz", "w:val", (fontSize * 2) + "");
                        TORSALIOAttribute nSZa = SearchAttrByAttrName(nRPr, "w:sz", "w:val");
                        bool none12 = false;
                        // With no w:sz, the size counts as 12 pt, so only a request for 12 passes.
                        if (nSZa == null)
                        {
                            none12 = true;
                        }
                        // A fontSize of -1 skips the size check when a size is present.
                        if (nSZ == null && !none12 && !(fontSize == -1))
                        {
                            return false;
                        }
                        else if (none12 && fontSize != 12)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    List<TORSALIONode> fonts = SearchNodesByName(paramNode, "w:rFonts");
                    bool isCorrectFonts = false;
                    for (int j = 0; j < fonts.Count && !isCorrectFonts; j++)
                    {
                        for (int k = 0; k < fonts[j].attributes.Count && !isCorrectFonts; k++)
                        {
                            if (ce.ToLower() == fonts[j].attributes[k].name.ToLower())
                            {
                                if (fontName.Contains("&"))
                                {
                                    String[] strSplit = fontName.Split('&');
                                    for (int i = 0; i < strSplit.Length; i++)
                                    {
                                        String strFont = (String)strSplit.GetValue(i);
                                        if (fonts[j].attributes[k].value == strFont)
                                        {
                                            return true;
                                        }

                                    }
                                    if (!isCorrectFonts) return false;
                                }
                                else
                                {
                                    if (fonts[j].attributes[k].value == fontName) return true;
                                }
                            }
                            else
                            {
                                if (fontName.Contains("&"))
                                {
                                    String[] strSplit = fontName.Split('&');
                                    for (int i = 0; i < strSplit.Length; i++)
                                    {
                                        if ((String)strSplit.GetValue(i) == "Calibri" || (String)strSplit.GetValue(i) == "新細明體")
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    if (fontName == "Calibri" || fontName == "新細明體") return true;
                                }
                            }
                        }
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                TORSALIONode sttNode = SearchNodeByAttrVal(stylesNode, "w:style", "w:styleId", sttAttr.value);
                // A fontSize of 0 skips the size checks on styled paragraphs.
                if (fontSize != 0 && sttNode != null)
                {
                    TORSALIONode nSz = SearchNodeByAttrVal(sttNode, "w:sz", "w:val", (fontSize * 2) + "");
                    TORSALIONode nSzCs = SearchNodeByAttrVal(sttNode, "w:szCs", "w:val", (fontSize * 2) + "");
                    // 12 pt is taken as the base size, so a style without a matching w:sz is
                    // accepted for 12.
                    if (nSz == null && fontSize != 12)
                    {
                        TORSALIONode nRPr = SearchNodeByName(paramNode, "w:rPr");
                        if (nRPr != null)
                        {
                            nSz = SearchNodeByAttrVal(nRPr, "w:sz", "w:val", (fontSize * 2) + "");
                            if (nSz == null && fontSize != 12) return false;
                            else return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Every rFonts attribute of the requested kind must match one of the alternatives.
                // With no such attribute the paragraph passes.
                List<TORSALIONode> fonts = SearchNodesByName(paramNode, "w:rFonts");
                for (int j = 0; j < fonts.Count; j++)
                {
                    for (int p = 0; p < fonts[j].attributes.Count; p++)
                    {
                        if (ce.ToLower() == fonts[j].attributes[p].name.ToLower())
                        {
                            if (fontName.Contains("&"))
                            {
                                String[] strSplit = fontName.Split('&');
                                bool found = false;
                                for (int i = 0; i < strSplit.Length; i++)
                                {
                                    String strFont = (String)strSplit.GetValue(i);
                                    if (fonts[j].attributes[p].value == strFont)
                                    {
                                        found = true;
                                        break;
                                    }

                                }
                                if (!found) return false;
                            }
                            else
                            {
                                if (fonts[j].attributes[p].value != fontName) return false;
                            }
                        }
                    }
                }

                return true;
            }
            #endregion
        }
        #endregion

        #region 公用方法 - Common Function
        /// <summary>
        /// 取得Node底下所有的文字
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static String getNodeText(TORSALIONode node)
        {
            // Joins the values of every w:t below the node in document order and adds no
            // separators. Returns an empty string for null or text-free nodes.
            List<TORSALIONode> texts = SearchNodesByName(node, "w:t");
            String result = "";
            for (int j = 0; j < texts.Count; j++)
            {
                result += texts[j].value;
            }
            return result;
        }

        /// <summary>
        /// 計算兩個字串相似比對分數
        /// </summary>
        /// <param name="source">原始的字串</param>
        /// <param name="target">要比對的字串</param>
        /// <returns>相似分數，分數越低越相似</returns>
        public static int compareText(String source, String target)
        {
            int tSize = source.Length, sSize = target.Length, i, j, temp;
            if (tSize == 0)
                return sSize;

            if (sSize == 0)
                return tSize;

            int[,] m = new int[tSize + 1, sSize + 1];

            for (i = 0; i <= tSize; i++)
                m[i, 0] = i;

            for (j = 0; j <= sSize; j++)
                m[0, j] = j;

            for (i = 1; i <= tSize; i++)
            {
                for (j = 1; j <= sSize; j++)
                {
                    if (source.Substring(i - 1, 1) == target.Substring(j - 1, 1))
                        temp = 0;
                    else
                        temp = 1;

                    m[i, j] = Math.Min(Math.Min(m[i - 1, j] + 1, m[i, j - 1] + 1), m[i - 1, j - 1] + temp);
                }
            }

            return m[tSize, sSize];
        }

        /// <summary>
        /// Reads a part of the unpacked document from the module temp folder keyed by the MD5 of
        /// DocFileName, so DocFileName must be set before any call. Returns null on a missing file
        /// or a parse error.
        /// </summary>
        public static TORSALIONode getNode(String filePath, String rootName)
        {
            String fd = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + Path.DirectorySeparatorChar;
            if (File.Exists(fd + filePath))
            {
                try
                {
                    TORSALIONode tNode = new TORSALIONode();
                    String cStr = File.ReadAllText(fd + filePath, System.Text.Encoding.UTF8);
                    XmlReader xmlRead = XmlReader.Create(new StringReader(cStr));
                    tNode.AddNode(rootName, xmlRead, 0);
                    return tNode;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else return null;
        }

        public static String getRelationshipTarget(String relsFile, String relationshipId = "")
        {
            TORSALIONode nRelationships = getNode(relsFile, "Relationships");
            if (nRelationships != null)
            {
                return getRelationshipTargetByNode(nRelationships, relationshipId);
            }
            return String.Empty;
        }
        public static String getRelationshipTargetByNode(TORSALIONode nRelationships, String relationshipId = "")
        {
            if (nRelationships == null) return String.Empty;
            // With no id given, the relationship rId1 is used.
            relationshipId = String.IsNullOrEmpty(relationshipId) ? "rId1" : relationshipId;
            TORSALIONode node = SearchNodeByAttrVal(nRelationships, "Relationship", "Id", relationshipId);
            if (node != null)
            {
                TORSALIOAttribute sttAttr = node.attributes.Find(node.ByAttrName("Target"));
                if (sttAttr != null)
                {
                    return sttAttr.value;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// 尋找指定名稱且第一個出現的節點。
        /// </summary>
        /// <param name="StartNode">起始的節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <returns></returns>
        public static TORSALIONode SearchNodeByName(TORSALIONode StartNode, String NodeName)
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
                rtnNode = SearchNodeByName(StartNode.subnodes[i], NodeName);
                if (rtnNode != null)
                {
                    break;
                }
            }
            return rtnNode;
        }

        /// <summary>
        /// 尋找指定的節點名稱及文字內容第一個出現的節點。
        /// </summary>
        /// <param name="StartNode">起始的節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <param name="NodeValue">節點文字內容</param>
        /// <returns>如果找到，會回傳STTACNode，如果沒找到，會回傳null</returns>
        public static TORSALIONode SearchNodeByValue(TORSALIONode StartNode, String NodeName, String NodeValue)
        {
            if (StartNode == null) return null;
            TORSALIONode rtnNode = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Trim() == NodeValue.ToLower().Trim())
                {
                    rtnNode = StartNode.subnodes[i];
                    break;
                }
                rtnNode = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                if (rtnNode != null)
                {
                    break;
                }
            }
            return rtnNode;
        }

        /// <summary>
        /// 尋找指定的節點名稱及文字內容第一個出現的節點。
        /// </summary>
        /// <param name="StartNode">起始的節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <param name="NodeValue">節點文字內容</param>
        /// <returns>如果找到，會回傳STTACNode，如果沒找到，會回傳null</returns>
        public static TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, String NodeName, String NodeValue)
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
                rtnNode = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                if (rtnNode != null)
                {
                    break;
                }
            }
            return rtnNode;
        }
        /// <summary>
        /// 尋找指定名稱且全部的節點。
        /// </summary>
        /// <param name="StartNode">起始的節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <returns></returns>
        public static List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, String NodeName)
        {
            // A matching node is not searched further, so nested nodes of the same name inside a
            // match are skipped. For w:p, paragraphs in a text box inside a matched paragraph are
            // not returned separately.
            if (StartNode == null) return new List<TORSALIONode>();
            List<TORSALIONode> rtnNodes = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    rtnNodes.Add(StartNode.subnodes[i]);
                }
                else
                {
                    List<TORSALIONode> tmpNodes = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int n = 0; n < tmpNodes.Count; n++)
                    {
                        rtnNodes.Add(tmpNodes[n]);
                    }
                }
            }
            return rtnNodes;
        }

        /// <summary>
        /// 往前搜尋指定NodeName的父節點
        /// </summary>
        /// <param name="CurrentNode"></param>
        /// <param name="ParentName"></param>
        /// <returns></returns>
        public static TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, String ParentName)
        {
            if (CurrentNode == null) return null;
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
        /// Depth-first search. The node name must match exactly, while the attribute name and value
        /// are compared case-insensitively. Returns the first hit, which may sit deep inside an
        /// earlier sibling.
        /// </summary>
        public static TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, String NodeName, String AttrName, String AttrValue)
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
                TORSALIONode node = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (node != null) return node;
            }
            return null;
        }

        /// <summary>
        /// Unlike SearchNodeByAttrVal, the attribute name must match exactly here, case included.
        /// </summary>
        public static TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, String NodeName, String AttrName)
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
                TORSALIOAttribute node = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (node != null) return node;
            }
            return null;
        }

        /// <summary>
        /// 向前搜尋第一個指定nodeName的sibling node
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        public static TORSALIONode PreviousSibling(TORSALIONode sn, String NodeName)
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

        public static TORSALIONode NextSibling(TORSALIONode sn, String NodeName)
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
        /// 檢查文件設定
        /// </summary>
        /// <param name="RootNode"></param>
        /// <param name="FuncName"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public static bool CheckDocumentSetting(TORSALIONode RootNode, String FuncName, String Parameters)
        {
            // Unknown function names return true.
            switch (FuncName.ToLower())
            {
                #region 文字方向 - TextDirection
                case "textdirection":
                    {
                        TORSALIONode bodyNode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                        if (bodyNode == null) return false;
                        TORSALIONode textDirectionNode = bodyNode as TORSALIONode;
                        TORSALIONode matchNode = SearchNodeByAttrVal(textDirectionNode, "w:textDirection", "w:val", Parameters);
                        if (matchNode != null)
                        {
                            return true;
                        }
                        // "default" passes even without a matching text direction element.
                        if (Parameters.ToLower() == "default") return true;
                        return false;
                    }
                #endregion
                #region 版面配置
                case "orient":
                    {
                        TORSALIONode bodyNode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                        if (bodyNode != null)
                        {
                            switch (Parameters.ToLower())
                            {
                                case "landscape": if (SearchNodeByAttrVal(bodyNode, "w:pgSz", "w:orient", "landscape") == null) return false; break;
                                // Any orientation other than landscape requires that no landscape
                                // orientation is set.
                                default: if (SearchNodeByAttrVal(bodyNode, "w:pgSz", "w:orient", "landscape") != null) return false; break;
                            }
                        }
                        else return false;
                        break;
                    }
                    #endregion
            }
            return true; ;
        }

        /// <summary>
        /// Returns "para=N", where N is the 1-based position of the enclosing paragraph among its
        /// w:p siblings. Returns "para=0" when no paragraph is found, and "" for null.
        /// </summary>
        public static String getParagraphNum(TORSALIONode node)
        {
            if (node == null) return "";
            int pnum = 0;
            TORSALIONode pNode = node.name == "w:p" ? node : SearchParentNodeByName(node, "w:p");
            if (pNode == null) pNode = SearchNodeByName(node, "w:p");
            if (pNode != null)
            {
                pnum++;
                while (pNode.PreviousNode != null)
                {
                    if (pNode.PreviousNode.name == "w:p")
                    {
                        pnum++;
                    }
                    pNode = pNode.PreviousNode;
                }
            }
            return "para=" + pnum;
        }

        /// <summary>
        /// Positions are 1-based and counted among same-named siblings. A table alone gives
        /// "tablenum=N", and a cell or cell paragraph gives "table=T_R_C". A 0 is left where no
        /// ancestor exists.
        /// </summary>
        public static String getTableNum(TORSALIONode node)
        {
            int tnum = 0, cnum = 0, rnum = 0;
            TORSALIONode objNode = new TORSALIONode();
            // The name is read before the null check below, so node must not be null.
            if (node.name == "w:tbl")
            {
                if (node != null)
                {
                    tnum++;
                    objNode = node.PreviousNode;
                    while (objNode != null)
                    {
                        objNode = objNode.PreviousNode;
                        if (objNode != null)
                        {
                            if (objNode.name == "w:tbl") tnum++;
                        }
                    }
                }
                return "tablenum=" + tnum;
            }
            TORSALIONode cell = node.name == "w:p" ? SearchParentNodeByName(node, "w:tc") : node;
            if (cell != null)
            {
                cnum++;
                while (cell.PreviousNode != null)
                {
                    cell = cell.PreviousNode;
                    if (cell != null) if (cell.name == "w:tc") cnum++;
                }
                TORSALIONode row = SearchParentNodeByName(cell, "w:tr");
                if (row != null)
                {
                    rnum++;
                    while (row.PreviousNode != null)
                    {
                        row = row.PreviousNode;
                        if (row != null) if (row.name == "w:tr") rnum++;
                    }
                }
                TORSALIONode tbl = SearchParentNodeByName(row, "w:tbl");
                if (tbl != null)
                {
                    tnum++;
                    while (tbl.PreviousNode != null)
                    {
                        tbl = tbl.PreviousNode;
                        if (tbl != null) if (tbl.name == "w:tbl") tnum++;
                    }
                }
                return "table=" + tnum + "_" + rnum + "_" + cnum;
            }
            else
            {
                return "table=" + tnum + "_" + rnum + "_" + cnum;
            }
        }

        /// <summary>
        /// Finds the first paragraph, searching body, table cells, hyperlinks and text boxes in
        /// document order, whose text contains Text once spaces are dropped and case is ignored.
        /// Returns the paragraph plus the first and last run indexes that hold the match. Returns
        /// null when nothing matches or StartNode is null.
        /// </summary>
        public static ParaSourceData SearchParagraph(TORSALIONode StartNode, String Text, bool IsSimilarity)
        {
            if (StartNode == null) return null;
            ParaSourceData rtnNode = new ParaSourceData();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                TORSALIONode tmpNode = StartNode.subnodes[i];
                switch (tmpNode.name.ToLower())
                {
                    case "w:p": //主文本段落
                        {
                            String strTxt = "";
                            for (int j = 0; j < tmpNode.subnodes.Count; j++)
                            {
                                switch (tmpNode.subnodes[j].name.ToLower())
                                {
                                    case "w:hyperlink":
                                        for (int k = 0; k < tmpNode.subnodes[j].subnodes.Count; k++)//超連結的地方
                                        {
                                            switch (tmpNode.subnodes[j].subnodes[k].name.ToLower())
                                            {
                                                case "w:r":
                                                    List<TORSALIONode> lstT2 = tmpNode.subnodes[j].subnodes[k].subnodes.FindAll(tmpNode.ByName("w:t"));
                                                    if (lstT2.Count == 0)
                                                    {

                                                        // A run with no w:t may hold a text box. This path
                                                        // leads into its content, which is searched as a
                                                        // nested body.
                                                        String fillerStr = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                        TORSALIONode NodeInsert = SearchNodeByPath(tmpNode.subnodes[j].subnodes[k], fillerStr);
                                                        if (NodeInsert != null)
                                                        {
                                                            ParaSourceData psd = SearchParagraph(NodeInsert, Text, IsSimilarity);
                                                            if (psd != null) return psd;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (int z = 0; z < lstT2.Count; z++)
                                                        {
                                                            strTxt += lstT2[z].value;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    case "w:r":
                                        // For ruby text only the base runs count toward the
                                        // paragraph text, so the annotation above the characters
                                        // does not disturb matching.
                                        TORSALIONode rubyNode = SearchNodeByName(tmpNode.subnodes[j], "w:ruby");
                                        if (rubyNode != null)
                                        {
                                            TORSALIONode rubyNode2 = SearchNodeByName(rubyNode, "w:rubyBase");
                                            // SearchNodeByName finds w:ruby anywhere in the run,
                                            // and a w:rubyBase is assumed to be present under it.
                                            List<TORSALIONode> lstBase = rubyNode2.subnodes.FindAll(rubyNode2.ByName("w:r"));
                                            for (int z = 0; z < lstBase.Count; z++)
                                            {
                                                List<TORSALIONode> lstT = lstBase[z].subnodes.FindAll(rubyNode2.ByName("w:t"));
                                                if (lstT.Count != 0)
                                                {
                                                    for (int p = 0; p < lstT.Count; p++)
                                                    {
                                                        strTxt += lstT[p].value;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            List<TORSALIONode> lstT = tmpNode.subnodes[j].subnodes.FindAll(tmpNode.ByName("w:t"));
                                            if (lstT.Count != 0)
                                            {
                                                for (int p = 0; p < lstT.Count; p++)
                                                {
                                                    strTxt += lstT[p].value;
                                                }
                                            }
                                            else
                                            {
                                                String fillerStr = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                TORSALIONode NodeInsert = SearchNodeByPath(tmpNode.subnodes[j], fillerStr);
                                                if (NodeInsert != null)
                                                {
                                                    ParaSourceData psd = SearchParagraph(NodeInsert, Text, IsSimilarity);
                                                    if (psd != null) return psd;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            // The containment test drops spaces and ignores case, but the offsets
                            // below come from the raw text. With a case or spacing difference,
                            // IndexOf returns -1 and the run range then starts at the first run.
                            if ((strTxt.ToLower().Replace(" ", "").IndexOf(Text.ToLower().Replace(" ", "")) >= 0))
                            {
                                ParaSourceData ps = new ParaSourceData();
                                ps.ParaNode = tmpNode;
                                // startIndex and endIndex are character offsets into the joined
                                // run text. For "abcdef" split into runs "ab","cd","ef" and Text
                                // "cd", startIndex is 2 and endIndex is 4, so wtStart and wtEnd
                                // both become run 1.
                                int startIndex = strTxt.IndexOf(Text);
                                int endIndex = startIndex + Text.Length;
                                int txtCounts = -1;
                                int cntChars = 0;
                                bool setStart = false;
                                // Only direct w:r children are counted, so runs nested in
                                // hyperlinks or ruby do not shift these indexes.
                                List<TORSALIONode> lstRs = ps.ParaNode.subnodes.FindAll(ps.ParaNode.ByName("w:r"));
                                String prefindTxt = "";
                                for (int j = 0; j < lstRs.Count; j++)
                                {
                                    txtCounts++;
                                    List<TORSALIONode> lstTs = lstRs[j].subnodes.FindAll(lstRs[j].ByName("w:t"));
                                    for (int k = 0; k < lstTs.Count; k++)
                                    {
                                        cntChars += lstTs[k].value.Length;
                                        // Pieces are trimmed as they are added, so the exact-match
                                        // test compares text without the spaces at the edges of
                                        // each piece.
                                        prefindTxt += lstTs[k].value.Trim();
                                        if (cntChars >= startIndex + 1 && !setStart)
                                        {
                                            setStart = true;
                                            //setStartIndex
                                            ps.wtStart = txtCounts;
                                        }
                                        if (cntChars <= endIndex)
                                        {
                                            //setEndIndex
                                            ps.wtEnd = txtCounts;
                                        }
                                        else
                                        {
                                            // In exact mode a paragraph is returned only when the
                                            // text collected so far equals Text. In similarity
                                            // mode the first run past the match end is enough.
                                            if (!IsSimilarity)
                                            {
                                                if (prefindTxt.ToLower() == Text.ToLower())
                                                {
                                                    return ps;
                                                }
                                            }
                                            else
                                            {
                                                return ps;
                                            }
                                        }
                                    }
                                }
                                if (!IsSimilarity)
                                {
                                    if (prefindTxt.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ", ""))
                                    {
                                        return ps;
                                    }
                                }
                                else
                                {
                                    return ps;
                                }
                            }
                            break;
                        }
                    case "w:tbl":
                        {
                            List<TORSALIONode> lstTR = tmpNode.subnodes.FindAll(tmpNode.ByName("w:tr"));
                            for (int j = 0; j < lstTR.Count; j++)
                            {
                                List<TORSALIONode> lstTC = lstTR[j].subnodes.FindAll(lstTR[j].ByName("w:tc"));
                                for (int k = 0; k < lstTC.Count; k++)
                                {
                                    ParaSourceData psd = SearchParagraph(lstTC[k], Text, IsSimilarity);
                                    if (psd != null)
                                    {
                                        return psd;
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            for (int j = 0; j < StartNode.subnodes[i].subnodes.Count; j++)
                            {
                                ParaSourceData psd = SearchParagraph(StartNode.subnodes[i].subnodes[j], Text, IsSimilarity);
                                if (psd != null)
                                {
                                    rtnNode = psd;
                                    return psd;
                                }
                            }
                            break;
                        }
                }
            }
            return null;
        }

        /// <summary>
        /// The path is a '&gt;'-separated list of child names walked one level at a time, taking
        /// the first child of each name. Any missing step returns null.
        /// </summary>
        public static TORSALIONode SearchNodeByPath(TORSALIONode StartNode, String sPath)
        {
            String[] xPath = sPath.Split('>');
            TORSALIONode sn = StartNode;
            for (int i = 0; i < xPath.Length; i++)
            {
                sn = sn.subnodes.Find(sn.ByName(xPath.GetValue(i).ToString()));
                if (sn == null)
                {
                    return null;
                }
            }
            return sn;
        }
        #endregion

        public enum DateType
        {
            Type1 = 0,
            Type2 = 1,
            Type3 = 2,
            Type4 = 3,
            Type5 = 4,
            Type6 = 5,
            Type7 = 6,
        }

        public enum EmptyHeightType
        {
            HEIGHT_12 = 0,
            HEIGHT_18 = 1,
            HEIGHT_20 = 2,
            HEIGHT_SINGLELINE = 3,
            AFTER_SPACE_20 = 4,
        }

        public enum HFCheckType
        {
            Date = 0,
            PageNum = 1,
            String = 2,
        }

        public enum HFPosition
        {
            Left = 0,
            Center = 1,
            Right = 2,
        }

        public enum HeaderFooter
        {
            Header = 0,
            Footer = 1,
        }

        public enum PageNumType
        {
            Type1 = 0,
            Type2 = 1,
            Type3 = 2,
            Type4 = 3,
            Type5 = 4,
        }
    }
}
