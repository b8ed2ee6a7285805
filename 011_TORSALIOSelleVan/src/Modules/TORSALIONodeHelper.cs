using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using TORSALIO.Core;
using TORSALIO.Security;
using TORSALIO.Buffer;
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// All state and all checks are static; an instance matters only because its constructor sets
    /// the shared DocFileName that the part-reading checks use to find extracted XML files.
    /// </summary>
    public class TORSALIONodeHelper
    {
        /// <summary>
        /// Shared by all callers: the part-reading methods append DataCryptor.getMD5(DocFileName)
        /// to the module temp directory to reach files such as word\styles.xml, so setting it for
        /// one document changes where every later check looks.
        /// </summary>
        public static string DocFileName = "";
        /// <summary>
        /// One static BufferManager, used here only to obtain the module temp directory under which
        /// the extracted document parts are read.
        /// </summary>
        private static BufferManager bm = new BufferManager();

        /// <summary>
        /// TORSALIONode 工具初始化
        /// </summary>
        /// <param name="DocFileName">word檔路徑</param>
        public TORSALIONodeHelper(string DocFileName)
        {
            // The parameter has the same name as the static field, so the class qualifier is
            // needed to assign the shared value instead of assigning the argument to itself.
            TORSALIONodeHelper.DocFileName = DocFileName;
        }
        /// <summary>
        /// 取得阿拉伯數字
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static string getAla(string word) {
            string s = "";
            // Maps each character to exactly one output character, so the result has the same
            // length as word. ○ and 十 both become "0", 一 to 九 become their digits, and anything
            // else, Arabic digits included, becomes "?". For example, "一○二" gives "102", "二十五"
            // gives "205" and "十月" gives "0?". Any "?" makes the callers' int.TryParse fail.
            for (int i = 0; i < word.Length; i++) {
                switch (word.Substring(i,1)) {
                    case "十":
                    case "○":
                        s += "0";
                        break;
                    case "一":
                        s += "1";
                        break;
                    case "二":
                        s += "2";
                        break;
                    case "三":
                        s += "3";
                        break;
                    case "四":
                        s += "4";
                        break;
                    case "五":
                        s += "5";
                        break;
                    case "六":
                        s += "6";
                        break;
                    case "七":
                        s += "7";
                        break;
                    case "八":
                        s += "8";
                        break;
                    case "九":
                        s += "9";
                        break;
                    default:
                        s += "?";
                        break;
                }
            }
            return s;
        }
        /// <summary>
        /// 檢查xml檔段落格式
        /// </summary>
        /// <param name="rootNode">word html轉xml最上層node</param>
        /// <param name="paraText">欲尋找的段落</param>
        /// <param name="scores">扣分數</param>
        /// <param name="clauses">檢查規則</param>
        /// <returns></returns>
        public static List<ResultInfo> checkParagraphFormat(TORSALIONode rootNode, string paraText,int scores,params string[] clauses)
        {
            // The paragraph is matched by pieces, not by full text: the first w:p in document
            // order whose text contains any 15-character piece of paraText is used. When none
            // matches, a single result quoting the first piece, with the given scores and an empty
            // location, is returned and no clause is evaluated.
            List<ResultInfo> lResult = new List<ResultInfo>();
            // A 40-character paraText yields two pieces, characters 0–14 and 15–29; the last 10
            // characters take no part in the match (see spliter).
            string[] textArray = spliter(paraText,15);
            ParaSourceData psd = new ParaSourceData();
            TORSALIONode paraNode = SearchParagraph(rootNode, textArray);
            if (paraNode == null)
            {
                lResult.Add(new ResultInfo("找不到段落【" + ((string)textArray.GetValue(0)) + "...】", scores, ""));
                return lResult;
            }
            else
            {
                psd.ParaNode = paraNode;
                List<TORSALIONode> nArr = TORSALIONodeHelper.SearchNodesByName(psd.ParaNode, "w:r");
                // The range covers every w:r that SearchNodesByName finds under the paragraph, so
                // run-level clauses check all runs. A paragraph without runs gives wtEnd = -1, and
                // those loops then do nothing.
                psd.wtStart = 0;
                psd.wtEnd = nArr.Count - 1;
            }

            return _checkByClause(psd,scores,clauses);

        }
        /// <summary>
        /// 【比較文本差異相似度】檢查xml檔段落格式
        /// </summary>
        /// <param name="rootNode">word html轉xml最上層node</param>
        /// <param name="paraText">欲尋找的段落</param>
        /// <param name="scores">扣分數</param>
        /// <param name="clauses">檢查規則</param>
        /// <returns></returns>
        public static List<ResultInfo> checkSimParagraphFormat(TORSALIONode rootNode, string paraText,int scores, params string[] clauses)
        {
            List<ResultInfo> lResult = new List<ResultInfo>();
            
            // Similarity mode needs the whole of paraText, with spaces removed and case ignored,
            // to occur inside one paragraph's text. It returns wtStart/wtEnd narrowed to the runs
            // that cover the match, so run-level clauses check only that span rather than the
            // whole paragraph.
            ParaSourceData psd = SearchParagraph(rootNode, paraText, true);

            if (psd == null)
            {
                // The not-found message quotes at most the first 17 characters of paraText; the
                // conditional keeps Substring within the string for shorter text.
                lResult.Add(new ResultInfo("找不到段落【" + paraText.Substring(0, (17 > paraText.Length ? paraText.Length : 17)) + "...】", scores, ""));
                return lResult;
            }
            return _checkByClause(psd,scores,clauses);
        }
        /// <summary>
        /// 檢查項目編號
        /// </summary>
        /// <param name="paragraph"></param>
        /// <param name="scores"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static List<ResultInfo> checkNumbering(TORSALIONode paragraph, int scores,params string[] parameters)
        {
            List<ResultInfo> lResult = new List<ResultInfo>();
            // The first w:numId under the paragraph that carries w:val names the numbering
            // instance. With none, one "not set" result is added, quoting at most the first 10
            // characters of the paragraph text.
            TORSALIOAttribute numId = SearchAttrByAttrName(paragraph, "w:numId", "w:val");
            string paraText = getNodeText(paragraph);
            if(numId == null)
            {
                lResult.Add(new ResultInfo("【" + paraText.Substring(0,(paraText.Length>10?10:paraText.Length)) + "】未設定項目編號", scores, ""));
            }
            else
            {
                //numId存在，判斷其內容
                string tmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
                if (File.Exists(tmpDir + "\\word\\numbering.xml"))
                {
                    TORSALIONode rootnodeNumberings = getNode(tmpDir + "\\word\\numbering.xml", "w:numbering");
                    if (rootnodeNumberings != null)
                    {
                        // Resolution takes two steps: the w:num whose w:numId matches supplies a
                        // w:abstractNumId value, and that value selects the w:abstractNum holding
                        // the level definitions. Attribute values are compared ignoring case by
                        // SearchNodeByAttrVal.
                        TORSALIONode numNode = SearchNodeByAttrVal(rootnodeNumberings, "w:num", "w:numId", numId.value);
                        if(numNode != null){
                            TORSALIOAttribute abstractNumId = SearchAttrByAttrName(numNode, "w:abstractNumId", "w:val");
                            // When the w:num has no w:abstractNumId value, nothing further is
                            // checked and no result is added for this paragraph.
                            if (abstractNumId != null)
                            {
                                // If no w:abstractNum matches, absNode is null.
                                // SearchNodeByAttrVal returns null for a null root, so each
                                // lvltext rule then reports an error instead of throwing.
                                TORSALIONode absNode = SearchNodeByAttrVal(rootnodeNumberings, "w:abstractNum", "w:abstractNumId", abstractNumId.value);
                                for (int i = 0; i < parameters.Length; i++)
                                {
                                    // Each parameter has the form key=value, and only the key
                                    // "lvltext" (any case) is acted on; other keys add nothing.
                                    // For "lvltext=%1.", the abstract numbering must contain, at
                                    // any level, a w:lvlText whose w:val is "%1." ignoring case.
                                    string[] temp = parameters.GetValue(i).ToString().Split(new char[] { '=' });
                                    switch (((string)temp.GetValue(0)).ToLower())
                                    {
                                        case "lvltext":
                                            if (SearchNodeByAttrVal(absNode, "w:lvlText", "w:val", (string)temp.GetValue(1)) == null)
                                            {
                                                lResult.Add(new ResultInfo("項目編號設定錯誤",scores, ""));
                                            }
                                            //NODE=numbering@lvlText~%01.；
                                            //LVLTEXT=%01.
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when the numbering instance named by the paragraph's w:numId
                            // does not exist in numbering.xml.
                            lResult.Add(new ResultInfo("【" + paraText.Substring(0, (paraText.Length > 10 ? 10 : paraText.Length)) + "】項目編號設定錯誤",scores, ""));
                        }
                    }
                    else
                    {
                        lResult.Add(new ResultInfo("【" + paraText.Substring(0, (paraText.Length > 10 ? 10 : paraText.Length)) + "】未設定項目編號", scores, ""));
                    }
                }
                else
                {
                    // A document with no extracted numbering.xml is reported the same way as a
                    // paragraph without numbering.
                    lResult.Add(new ResultInfo("【" + paraText.Substring(0, (paraText.Length > 10 ? 10 : paraText.Length)) + "】未設定項目編號", scores, ""));
                }
            }

            return lResult;
        }

        /// <summary>
        /// Evaluates each clause on its own and appends at most one result per clause, in clause
        /// order. Paragraph-level rules (spacing, alignment, indents, colour, borders, shading)
        /// search the whole psd.ParaNode subtree. Run-level rules (bold, size, superscript, strike,
        /// underline, italic, character border and shading, and their no- forms) visit runs
        /// wtStart..wtEnd of the SearchNodesByName run list and stop at the first offending run.
        /// Unknown keys reach the default case and add nothing. Each result carries the shared
        /// scores and the paragraph's getParagraphNum location.
        /// </summary>
        private static List<ResultInfo> _checkByClause(ParaSourceData psd,int scores,string[] clauses)
        {
            List<ResultInfo> lResult = new List<ResultInfo>();
            string paraText = getNodeText(psd.ParaNode);
            // Paragraph-level messages quote at most the first 17 characters of the paragraph's
            // text.
            paraText = paraText.Substring(0,17>paraText.Length?paraText.Length:17);
            for (int i = 0; i < clauses.Length; i++)
            {
                string clause = "";
                // The key is the part before the first '=' in lower case, so "JC=Center" gives
                // "jc"; a clause without '=' is taken whole as the key. Values are later read from
                // the same lower-cased clause, so most value comparisons see lower-case text.
                if (((string)clauses.GetValue(i)).ToLower().Contains("="))
                {
                    clause = (string)((string)clauses.GetValue(i)).ToLower().Split(new char[] { '=' }).GetValue(0);
                }
                else
                {
                    clause = (string)clauses.GetValue(i).ToString().ToLower();
                }
                switch (clause)
                {
                    // The value is in lines and is compared as hundredths: it is multiplied by
                    // 100, rounded to one decimal and converted to text, so "0.5" must match
                    // w:afterLines="50" and "1" must match "100". Any w:spacing in the paragraph
                    // with that value passes. A value of "0" is never reported, whether or not
                    // spacing is set.
                    case "afterlines":
                        string LinesAfter = ((string)(clauses.GetValue(i).ToString().ToLower()).Split(new char[] { '=' }).GetValue(1));
                        TORSALIONode Spacing = SearchNodeByName(psd.ParaNode, "w:spacing");
                        if (Spacing == null)
                        {
                            if(LinesAfter.Trim()!="0")lResult.Add(new ResultInfo("未設定與後段間距" + LinesAfter + "行", scores, getParagraphNum(psd.ParaNode)));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:spacing", "w:afterLines", Math.Round(((Convert.ToDouble(LinesAfter)*100)),1).ToString()) == null)
                            {
                                if (LinesAfter.Trim() != "0") lResult.Add(new ResultInfo("未設定與後段間距" + LinesAfter + "行", scores, getParagraphNum(psd.ParaNode)));
                            }
                        }
                        break;
                    // Same rule as afterlines, on w:beforeLines: "1.5" must match "150", and "0"
                    // is never reported.
                    case "beforelines":
                        string LinesBefore = ((string)(clauses.GetValue(i).ToString().ToLower()).Split(new char[] { '=' }).GetValue(1));
                        TORSALIONode SpacingBefore = SearchNodeByName(psd.ParaNode, "w:spacing");
                        if (SpacingBefore == null)
                        {
                            if (LinesBefore.Trim() != "0") lResult.Add(new ResultInfo("未設定與前段間距" + LinesBefore + "行", scores, getParagraphNum(psd.ParaNode)));
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:spacing", "w:beforeLines", Math.Round(((Convert.ToDouble(LinesBefore) * 100)), 1).ToString()) == null)
                            {
                                if (LinesBefore.Trim() != "0") lResult.Add(new ResultInfo("未設定與前段間距" + LinesBefore + "行", scores, getParagraphNum(psd.ParaNode)));
                            }
                        }
                        break;
                    case "chargap"://加寬字元間距0.5
                        string charGap = (string)((clauses.GetValue(i).ToString().ToLower()).Split(new char[]{'='}).GetValue(1));
                        TORSALIONode Character_Spacing = SearchNodeByName(psd.ParaNode,"w:spacing");
                        // Unlike the line-spacing rules, a missing w:spacing is reported even for
                        // a zero value. The first w:spacing found may be the paragraph's own line
                        // spacing; the value test then looks through every w:spacing in the
                        // subtree for a matching w:val.
                        if (Character_Spacing == null)
                        {
                            lResult.Add(new ResultInfo("未設定加寬字元間距" + charGap + "點",scores,getParagraphNum(psd.ParaNode)));
                        }
                        else
                        {
                            // Character spacing is in twentieths of a point, so 2 points gives
                            // "40". A fractional value such as "0.5" gives "10".
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:spacing", "w:val", Math.Round(Convert.ToDouble(charGap) * 20, 0).ToString()) == null)
                            {
                                lResult.Add(new ResultInfo("未設定加寬字元間距" + charGap + "點",scores, getParagraphNum(psd.ParaNode)));
                            }
                        }
                        break;
                    // The known values distribute, both, center, left and right pick the alignment
                    // name used in the message. Any other value leaves that name empty but is
                    // still checked below by exact attribute match.
                    case "jc":
                        string jc = (string)((clauses.GetValue(i).ToString().ToLower()).Split(new char[] { '=' }).GetValue(1));
                        string jcMessage = "";
                        switch (jc)
                        {
                            case "distribute": jcMessage = "分散對齊";
                                break;
                            case "both": jcMessage = "左右對齊";
                                break;
                            case "center": jcMessage = "置中";
                                break;
                            case "left": jcMessage = "靠左";
                                break;
                            case "right": jcMessage = "靠右";
                                break;
                        }
                        // For "left" the rule is looser. A paragraph with no w:jc passes, as does
                        // one whose w:jc is "left" or "both"; only a w:jc carrying some other
                        // value is reported. Every other value needs a w:jc/@w:val equal to it,
                        // ignoring case.
                        if (jc == "left")
                        {
                            //如果沒有屬性--->warning
                            //有屬性但是不為left或both-->error
                            if ( SearchAttrByAttrName(psd.ParaNode, "w:jc", "w:val") != null && SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", "left") == null && SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", "both") == null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應設定" + jcMessage, scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                            }
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(psd.ParaNode, "w:jc", "w:val", jc) == null)
                            {
                                ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應設定" + jcMessage, scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                            }
                        }
                        break;
                    // The indent is in characters and is compared as hundredths of a character:
                    // "2" must match w:ind/@w:leftChars="200" and "0.5" must match "50". The
                    // multiplied double is converted to text, so the attribute must be written in
                    // that exact integer form.
                    case "leftchars": //w:left="142"
                        string LeftChars = (Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[]{'='}).GetValue(1)) * 100));//nowVal
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:leftChars", LeftChars) == null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應設定左邊縮排" + clauses.GetValue(i).ToString().ToLower().Split(new char[]{'='}).GetValue(1) + "字元", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                            
                        }
                        break;
                    // The centimetre indent is compared with w:ind/@w:left divided by 567, and
                    // must differ by less than 0.1. For left=2, w:left="1134" gives 2.0 and
                    // passes, "1080" gives 1.905 and passes, and "1077" gives 1.8995, which is
                    // 0.1005 away and is reported. A missing w:ind, or a w:ind without w:left, is
                    // also reported.
                    case "left":
                        string Left = (Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1))));
                        // Only the first w:ind found depth-first is used, and only its own
                        // attributes are searched.
                        TORSALIONode Left_ind = SearchNodeByName(psd.ParaNode, "w:ind");
                        ResultInfo ri_left = new ResultInfo("【" + paraText + "...】段落應設定左邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1)),2) + "公分", scores, getParagraphNum(psd.ParaNode));
                        if (Left_ind == null)
                        {
                            lResult.Add(ri_left);
                        }
                        else
                        {
                            TORSALIOAttribute att_left = Left_ind.attributes.Find(Left_ind.ByAttrName("w:left"));
                            if (att_left == null)
                            {
                                lResult.Add(new ResultInfo("【" + paraText + "...】段落應設定左邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1)), 2) + "公分", scores, getParagraphNum(psd.ParaNode)));
                            }
                            else
                            {
                                if (Math.Abs(Convert.ToDouble(att_left.value) / 567 - Convert.ToDouble(Left)) >= 0.1)
                                {
                                    lResult.Add(ri_left);
                                }
                            }
                        }
                        break;
                    // Mirrors the left rule on the w:right of the first w:ind, with the same 567
                    // divisor and 0.1 tolerance, and reports a missing w:ind or a missing w:right.
                    case "right": 
                        string Right = (Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1))));
                        TORSALIONode Right_ind = SearchNodeByName(psd.ParaNode, "w:ind");
                        ResultInfo ri_right = new ResultInfo("【" + paraText + "...】段落應設定右邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1)),2) + "公分", scores, getParagraphNum(psd.ParaNode));
                        if (Right_ind == null)
                        {
                            lResult.Add(ri_right);
                        }
                        else
                        {
                            TORSALIOAttribute att_right = Right_ind.attributes.Find(Right_ind.ByAttrName("w:right"));
                            if (att_right == null)
                            {
                                lResult.Add(new ResultInfo("【" + paraText + "...】段落應設定右邊縮排" + Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1)), 2) + "公分", scores, getParagraphNum(psd.ParaNode)));
                            }
                            else
                            {
                                if (Math.Abs(Convert.ToDouble(att_right.value) / 567 - Convert.ToDouble(Right)) >= 0.1)
                                {
                                    lResult.Add(ri_right);
                                }
                            }
                        }
                        break;
                    // Same hundredths comparison as leftchars, on w:rightChars: "1" must match
                    // "100".
                    case "rightchars":
                        string RightChars = (Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[]{'='}).GetValue(1)) * 100));
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:rightChars", RightChars) == null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應設定右邊縮排" + clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1) + "字元", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // The hanging indent in characters is compared as hundredths with
                    // w:hangingChars; "2" must match "200".
                    case "hanging":
                        string Hanging = (Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1)) * 100));
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:hangingChars", Hanging) == null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應設定凸排" + clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1) + "字元", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // The first-line indent in characters is compared as hundredths with
                    // w:firstLineChars; "2" must match "200".
                    case "firstline"://firstLineChars
                        string FirstLine = (Convert.ToString(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[]{'='}).GetValue(1)) * 100));
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:firstLineChars", FirstLine) == null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應設定首行縮排" + clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1) + "字元", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // wtStart and wtEnd index this same SearchNodesByName run list, which also
                    // holds runs inside hyperlinks. A run counts as bold when any w:b element sits
                    // under it. Runs without text, such as tab or field-code runs, are skipped.
                    // Only the first offending run is reported, quoting up to 17 characters of
                    // that run's text.
                    case "bold":
                        List<TORSALIONode> bdList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(bdList[j], "w:b") == null)
                            {
                                //有文字的時候才警告
                                 if(getNodeText(bdList[j])!=""){
                                    string gnText2 = getNodeText(bdList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定粗體", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;

                    // Points are compared as half-points: the value is doubled and rounded to a
                    // whole number, so "12" must match w:sz="24" and "10.5" must match "21".
                    // Math.Round rounds halves to even, so "10.25" becomes 20, not 21. The message
                    // repeats the clause as written.
                    case "fontsize"://w:sz==> ~ second font num
                        List<TORSALIONode> fsList = SearchNodesByName(psd.ParaNode, "w:r");
                        string fsVal = Math.Round(Convert.ToDouble(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1)) * 2,0).ToString();
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByAttrVal(fsList[j], "w:sz","w:val",fsVal) == null)
                            {
                                if(getNodeText(fsList[j])!=""){
                                    string gnText2 = getNodeText(fsList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落尺寸應為：" + clauses.GetValue(i).ToString(), scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Each text-bearing run in range needs a w:vertAlign whose w:val is
                    // "superscript"; the first run lacking it is reported.
                    case "superscript":
                        List<TORSALIONode> supScriptList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByAttrVal(supScriptList[j], "w:vertAlign", "w:val","superscript") == null)
                            {
                                if(getNodeText(supScriptList[j])!="")
                                {
                                    string gnText2 = getNodeText(supScriptList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定上標", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Presence of a w:strike element under each text-bearing run is required; the
                    // first run without it is reported.
                    case "strike":
                        List<TORSALIONode> strikeList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(strikeList[j], "w:strike") == null)
                            {
                                if (getNodeText(strikeList[j]) != "")
                                {
                                    string gnText2 = getNodeText(strikeList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定雙刪除線", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Presence of w:dstrike decides; the first text-bearing run without it is
                    // reported.
                    case "dstrike":
                        List<TORSALIONode> dstrikeList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(dstrikeList[j], "w:dstrike") == null)
                            {
                                if (getNodeText(dstrikeList[j]) != "")
                                {
                                    string gnText2 = getNodeText(dstrikeList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定雙刪除線", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Passes when any w:color anywhere in the paragraph has the given w:val,
                    // ignoring case, so one coloured run is enough even if others differ. Only the
                    // two values listed get a colour name appended to the message.
                    case "color":
                        string colorText = (string)((clauses.GetValue(i).ToString().ToLower()).Split(new char[] { '=' }).GetValue(1));
                        string colorMessage = "";
                        switch (colorText)
                        {
                            case "002060":
                                colorMessage = "，應為藍色";
                                break;
                            case "ff0000":
                                colorMessage = "，應為紅色";
                                break;
                        }
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:color", "w:val", colorText) == null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落顏色設定錯誤" + colorMessage, scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // Each text-bearing run in range needs w:u with w:val "single"; other
                    // underline styles, such as double, count as missing here.
                    case "underline":
                        List<TORSALIONode> underlineList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByAttrVal(underlineList[j], "w:u","w:val","single") == null)
                            {
                                if (getNodeText(underlineList[j]) != "")
                                {
                                    string gnText2 = getNodeText(underlineList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定底線", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Same as underline, but w:val must be "dotted".
                    case "dottedunderline":
                        List<TORSALIONode> dottedunderlineList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByAttrVal(dottedunderlineList[j], "w:u","w:val","dotted") == null)
                            {
                                if (getNodeText(dottedunderlineList[j]) != "")
                                {
                                    string gnText2 = getNodeText(dottedunderlineList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定雙底線", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Same as underline, but w:val must be "double".
                    case "dunderline":
                        List<TORSALIONode> dunderlineList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByAttrVal(dunderlineList[j], "w:u","w:val","double") == null)
                            {
                                if(getNodeText(dunderlineList[j])!="")
                                {
                                    string gnText2 = getNodeText(dunderlineList[j]);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定雙底線", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Presence of w:i marks a run as italic. The message quotes the start of the
                    // whole paragraph, not of the offending run as bold does.
                    case "italic":
                        List<TORSALIONode> italicList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(italicList[j], "w:i") == null)
                            {
                                if (getNodeText(italicList[j]) != "")
                                {
                                    string gnText2 = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定為斜體", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                    break;
                                }
                            }
                        }
                        break;
                    // Unlike the rules above, runs without text are not skipped: the first run in
                    // range with no w:bdr is reported, even an empty one.
                    case "charborder"://字元框線
                        List<TORSALIONode> charbList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(charbList[j], "w:bdr") == null)
                            {
                                string gnText2 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17>gnText2.Length?gnText2.Length:17) + "...】段落應設定字元框線", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        break;
                    // Looks for a w:shd anywhere under each run in range, reporting the first run
                    // without one, text or not, as charborder does.
                    case "charshad":
                        //w:rPr > w:shd
                        List<TORSALIONode> charshList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(charshList[j], "w:shd") == null)
                            {
                                string gnText2 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落應設定字元網底", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        break;
                    // The border style defaults to "single" and can be given as paraborder=double.
                    // All four sides, w:top, w:left, w:bottom and w:right inside the first w:pBdr,
                    // must carry that w:val.
                    case "paraborder":
                        string pbPara = "single";
                        if (clauses.GetValue(i).ToString().ToLower().Contains("="))
                        {
                            pbPara = (string)(clauses.GetValue(i).ToString().ToLower().Split(new char[] { '=' }).GetValue(1));
                        }
                        TORSALIONode Pprnode = SearchNodeByName(psd.ParaNode, "w:pBdr");
                        if (Pprnode == null)
                        {
                            string GNText1 = getNodeText(psd.ParaNode);
                            ResultInfo ri = new ResultInfo("【" + GNText1.Substring(0, 17 > GNText1.Length ? GNText1.Length : 17) + "...】段落未設定段落框線", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(Pprnode, "w:top", "w:val", pbPara) == null
                                || SearchNodeByAttrVal(Pprnode, "w:left", "w:val", pbPara) == null
                                || SearchNodeByAttrVal(Pprnode, "w:bottom", "w:val", pbPara) == null
                                || SearchNodeByAttrVal(Pprnode, "w:right", "w:val", pbPara) == null)
                            {
                                string GNText1 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + GNText1.Substring(0, 17 > GNText1.Length ? GNText1.Length : 17) + "...】段落未設定段落框線", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                            }
                        }
                        break;
                    // Any w:shd under the first w:pPr counts, including one nested in that w:pPr's
                    // run properties; noparashd below treats that nested case differently.
                    case "parashd":
                        TORSALIONode Pprnode_shd = SearchNodeByName(psd.ParaNode, "w:pPr");
                        if (Pprnode_shd == null)
                        {
                            string GNText1 = getNodeText(psd.ParaNode);
                            ResultInfo ri = new ResultInfo("【" + GNText1.Substring(0, 17 > GNText1.Length ? GNText1.Length : 17) + "...】段落未設定段落網底", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        else
                        {
                            TORSALIONode shdNode = SearchNodeByName(Pprnode_shd, "w:shd");
                            if (shdNode == null)
                            {
                                string GNText1 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + GNText1.Substring(0, 17 > GNText1.Length ? GNText1.Length : 17) + "...】段落未設定段落網底", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                            }
                        }
                        break;
                    // Reports only when a w:leftChars attribute exists and no w:ind in the
                    // paragraph has leftChars "0"; an absent attribute passes. The message appends
                    // the whole clause text.
                    case "noleft":
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:leftChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:leftChars") != null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應不可設定左邊縮排" + clauses.GetValue(i).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // Same rule as noleft, applied to w:rightChars.
                    case "noright":
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:rightChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:rightChars") != null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應設定右邊縮排" + clauses.GetValue(i).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // Same rule, applied to w:hangingChars: only an existing non-zero value is
                    // reported.
                    case "nohanging":
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:hangingChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:hangingChars") != null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落應不可設定凸排" + clauses.GetValue(i).ToString() + "字元", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // Same rule, applied to w:firstLineChars; this message does not quote the
                    // clause.
                    case "nofirstline"://firstLineChars
                        if (SearchNodeByAttrVal(psd.ParaNode, "w:ind", "w:firstLineChars", "0") == null && SearchAttrByAttrName(psd.ParaNode, "w:ind", "w:firstLineChars") != null)
                        {
                            ResultInfo ri = new ResultInfo("【" + paraText + "...】段落不可設定首行縮排", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                        
                    // Only a single underline (w:u w:val="single") is reported, so double and
                    // dotted underlines pass. Runs are checked whether or not they carry text.
                    case "nounderline":
                        List<TORSALIONode> nounderlineList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByAttrVal(nounderlineList[j], "w:u","w:val","single") != null)
                            {
                                string gnText2 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落不可設定底線", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        break;
                    // Any w:i under a run in range is reported once, quoting the paragraph start.
                    case "noitalic":
                        List<TORSALIONode> noitalicList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(noitalicList[j],"w:i") != null)
                            {
                                string gnText2 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落不可設定為斜體", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                                break;
                            }                            
                        }
                        break;
                    // Any w:bdr under a run in range is reported once, whatever the run's text.
                    case "nocharborder"://字元框線
                        List<TORSALIONode> nocharbList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(nocharbList[j], "w:bdr") != null)
                            {
                                string gnText2 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落不可設定字元框線", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        break;
                    // Any w:shd under a run in range is reported once; paragraph-level shading is
                    // not under a run and does not trigger this.
                    case "nocharshad":
                        //w:rPr > w:shd
                        List<TORSALIONode> nocharshList = SearchNodesByName(psd.ParaNode, "w:r");
                        for (int j = psd.wtStart; j <= psd.wtEnd; j++)
                        {
                            if (SearchNodeByName(nocharshList[j], "w:shd") != null)
                            {
                                string gnText2 = getNodeText(psd.ParaNode);
                                ResultInfo ri = new ResultInfo("【" + gnText2.Substring(0, 17 > gnText2.Length ? gnText2.Length : 17) + "...】段落不可設定字元網底", scores, getParagraphNum(psd.ParaNode));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        break;
                    // Any w:pBdr under the paragraph is reported, whatever its sides or styles.
                    case "noparaborder":
                        TORSALIONode pbNode = SearchNodeByName(psd.ParaNode, "w:pBdr");
                        if (pbNode != null)
                        {
                            string GNText1 = getNodeText(psd.ParaNode);
                            ResultInfo ri = new ResultInfo("【" + GNText1.Substring(0, 17 > GNText1.Length ? GNText1.Length : 17) + "...】段落不可設定段落框線", scores, getParagraphNum(psd.ParaNode));
                            lResult.Add(ri);
                        }
                        break;
                    // Only the first w:shd found depth-first under the first w:pPr is examined. It
                    // is reported only when it does not sit inside a w:rPr, so shading in the
                    // paragraph mark's run properties does not count as paragraph shading.
                    case "noparashd":
                        TORSALIONode shdppr = SearchNodeByName(psd.ParaNode, "w:pPr");
                        if (shdppr != null)
                        {
                            TORSALIONode shdNode_ppr = SearchNodeByName(shdppr, "w:shd");
                            if (shdNode_ppr != null)
                            {
                                if (SearchParentNodeByName(shdNode_ppr, "w:rPr") == null)
                                {
                                    string GNText1 = getNodeText(psd.ParaNode);
                                    ResultInfo ri = new ResultInfo("【" + GNText1.Substring(0, 17 > GNText1.Length ? GNText1.Length : 17) + "...】段落不可設定段落網底", scores, getParagraphNum(psd.ParaNode));
                                    lResult.Add(ri);
                                }
                            }
                        }
                        break;
                    default:
                        break;

                }
            }
            return lResult;
        }

        /// <summary>
        /// 檢查字型
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="paraText"></param>
        /// <param name="ce"></param>
        /// <param name="fontName"></param>
        /// <param name="fontSize"></param>
        /// <param name="scores"></param>
        /// <returns></returns>
        public static ResultInfo checkParagraphFont(TORSALIONode rootNode, string paraText,string ce,string fontName,double fontSize, int scores = -10)
        {
            // Returns one ResultInfo rather than a list, and a pass is the default-constructed
            // ResultInfo, so callers must tell it apart from an error by its contents. The
            // paragraph is found by 15-character pieces as in checkParagraphFormat, and CheckFont
            // performs the style and run tests.
            ResultInfo ri = new ResultInfo();
            string[] textArray = spliter(paraText,15);
            TORSALIONode paraNode = SearchParagraph(rootNode, textArray);
            if (paraNode != null)
            {
                if (!CheckFont(paraNode, ce, fontName,fontSize))
                {
                    // The message lists the expected font, with '&' alternatives joined by "或",
                    // beside the actual font and size. Those come from getFontByName and
                    // getFontSize, which read the first w:eastAsia font and the first w:sz in the
                    // paragraph whatever ce is.
                    return new ResultInfo("段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】" + (ce=="w:eastAsia"?"中文":"英文") + "字型格式不正確，正確："+fontName.Replace("&","或")+"，實際："+getFontByName(paraNode,"w:eastAsia")+"，字型正確："+fontSize + "，實際："+getFontSize(paraNode), scores, getParagraphNum(paraNode));
                }
            }
            else
            {
                // paraNode is null on this path, so getParagraphNum gives an empty location.
                return new ResultInfo("檢查字型 - 找不到段落【" + paraText.Substring(0, 17 > paraText.Length ? paraText.Length : 17) + "...】", scores, getParagraphNum(paraNode));
            }
            return ri;
        }
        /// <summary>
        /// 檢查不可設定文字
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="splitCount"></param>
        /// <param name="cantBeText"></param>
        /// <param name="shouldBeText"></param>
        /// <param name="scores"></param>
        /// <returns></returns>
        public static List<ResultInfo> checkParagraphAvaiable(TORSALIONode rootNode,int splitCount,string cantBeText, string shouldBeText, int scores)
        {
            // Flags every paragraph containing any splitCount-sized piece of cantBeText, with
            // shouldBeText as the message. One result is added per matching piece, so a paragraph
            // containing two pieces is reported twice. With splitCount 10, a 25-character
            // cantBeText gives two pieces, and its last 5 characters are not searched.
            List<ResultInfo> riArray = new List<ResultInfo>();
            List<TORSALIONode> pNodes = SearchNodesByName(rootNode, "w:p");
            string[] paraTextArray = spliter(cantBeText,splitCount);
            for (int j = 0; j < pNodes.Count; j++)
            {
                for (int i = 0; i < paraTextArray.Length; i++)
                {
                    if (getNodeText(pNodes[j]).Contains((string)paraTextArray.GetValue(i)))
                    {
                        riArray.Add(new ResultInfo(shouldBeText, scores, getParagraphNum(pNodes[j])));
                    }
                }
            }
            return riArray;
        }
        /// <summary>
        /// 檢查圖片大小
        /// </summary>
        /// <param name="rootNode">圖片最上層Node</param>
        /// <param name="width">寬公分</param>
        /// <param name="height">長公分</param>
        /// <returns></returns>
        public static List<ResultInfo> checkPictureSize(TORSALIONode rootNode, double width, double height)
        {
            // Reads the first wp:extent under rootNode and converts cx and cy to centimetres by
            // dividing by 567 and then by 635, allowing 0.15 either way. For width 5, cx="1800000"
            // gives 4.9994 and passes, while "1860000" gives 5.166 and is reported. Passing -1 for
            // width or height skips that axis. Scores are fixed at -10, and locations are empty.
            List<ResultInfo> lResult = new List<ResultInfo>();
            
            TORSALIONode node = SearchNodeByName(rootNode, "wp:extent");
            if (node == null)
            {
                lResult.Add(new ResultInfo("圖片未設定大小", -10, ""));
            }
            else
            {
                if (width != (-1))
                {
                    TORSALIOAttribute attCx = node.attributes.Find(node.ByAttrName("cx"));
                    if (Math.Abs((Convert.ToDouble(attCx.value) / 567/635) - width) > 0.15)
                    {
                        lResult.Add(new ResultInfo("圖片大小應為：" + width + "公分，實際：" + Math.Round(Convert.ToDouble(attCx.value) / 567 / 635, 2) + "公分", -10, ""));
                    }
                }
                if (height != (-1))
                {
                    TORSALIOAttribute attCy = node.attributes.Find(node.ByAttrName("cy"));
                    if (Math.Abs((Convert.ToDouble(attCy.value) / 567/635) - height) > 0.15)
                    {
                        lResult.Add(new ResultInfo("圖片大小應為：" + height + "公分，實際：" + Math.Round(Convert.ToDouble(attCy.value) / 567 / 635, 2) + "公分", -10, ""));
                    }
                }
            }
            return lResult;
        }
        /// <summary>
        /// 檢查圖片版面配置
        /// </summary>
        /// <param name="drawingNode">圖片最上層Node</param>
        /// <param name="errMsg">錯誤訊息</param>
        /// <param name="scores">扣分數</param>
        /// <param name="posCheck">檢查參數，水平/垂直-->H:left、V:top 圖片對齊方式的格式為：tag=align，例如：left:=left</param>
        /// <returns></returns>
        public static List<ResultInfo> checkPicturePosition(TORSALIONode drawingNode, string errMsg, int scores,string HorV, params string[] posCheck)
        {
            // HorV selects wp:positionH or wp:positionV (the letter is upper-cased), and the first
            // such element under drawingNode serves every clause. A missing position element or
            // relativeFrom ends the check with one result. Processing stops at the first failing
            // clause and also right after the first alignment clause, so clauses after it are not
            // evaluated.
            List<ResultInfo> lResult = new List<ResultInfo>();
            string posName = "水平";
            if (HorV.ToLower() == "v") posName = "垂直";
            for (int i = 0; i < posCheck.Length; i++)
            {
                TORSALIONode posNode = SearchNodeByName(drawingNode, "wp:position"+HorV.ToUpper());
                if (posNode == null)
                {
                    lResult.Add(new ResultInfo(posName + "位置設定錯誤：未設定"+posName+"位置", scores, ""));
                    return lResult;   
                }
                
                TORSALIOAttribute relativeFrom = posNode.attributes.Find(posNode.ByAttrName("relativeFrom"));
                if (relativeFrom == null)
                {
                    lResult.Add(new ResultInfo(posName + "位置設定錯誤：未設定"+posName+"位置", scores,""));
                    return lResult;
                }

                // Alignment clauses look like "h:margin=center". The part after ':' must equal the
                // relativeFrom attribute, and the text of wp:align must equal the part after '=',
                // both ignoring case.
                if (((string)posCheck.GetValue(i)).Contains(":"))
                {
                    string[] posTag = ((string)posCheck.GetValue(i)).Split(new char[] { '=' });
                    string[] posArr = ((string)posTag.GetValue(0)).Split(new char[]{':'});

                    string nowVal = relativeFrom.value;
                    TORSALIONode alignNode = SearchNodeByName(posNode, "wp:align");
                    string message = "";
                    switch (posTag.GetValue(1).ToString())
                    {
                        case "left":
                            message = "靠左";

                            break;
                        case "center":
                            message = "置中";
                            break;
                        case "right":
                            message = "靠右";
                            break;
                    }
                    
                    // A missing wp:align is reported with -10 rather than scores; its message
                    // names the alignment only for left, center and right.
                    if (alignNode == null)
                    {
                        lResult.Add(new ResultInfo("版面配置不正確，應為：" + message, -10, ""));
                        return lResult;
                    }
                    else
                    {
                        if (alignNode.value.ToLower() != ((string)posTag.GetValue(1)).ToLower() || posArr.GetValue(1).ToString().ToLower() != nowVal.ToLower())
                        {
                            lResult.Add(new ResultInfo(errMsg, scores, ""));
                        }
                    }
                    return lResult;
                }
                else
                {
                    // Offset clauses have the form name=cm. The expected offset is cm × 567 × 632,
                    // and wp:posOffset must lie within 35834 of it. For "x=2" the target is
                    // 716688, so offsets from 680854 to 752522 pass.
                    TORSALIONode posOffset = SearchNodeByName(posNode, "wp:posOffset");
                    string[] posArr = ((string)posCheck.GetValue(i)).Split(new char[]{'='});
                    if((Math.Abs(Convert.ToDouble(posOffset.value)-(Convert.ToDouble(((string)posArr.GetValue(1)))*567*632)))>35834)
                    {
                        lResult.Add(new ResultInfo(errMsg, scores,""));
                        return lResult;
                    }
                }
            }
            return lResult;
        }
        /// <summary>
        /// 檢查XML檔的空行是否間隔18pt
        /// </summary>
        /// <param name="rootNode">最上層的路徑</param>
        /// <returns></returns>
        public static List<ResultInfo> checkEmptyHeight(TORSALIONode rootNode)
        {
            // Defaults to the 18-point check over the whole body.
            return checkEmptyHeight(rootNode, EmptyHeightType.HEIGHT_18);
        }
        /// <summary>
        /// 檢查XML檔的空行是否間隔12pt或18pt
        /// </summary>
        /// <param name="rootNode">最上層路徑</param>
        /// <param name="eht">類別(使用 EmptyHeightType.HEIGHT_12 or EmptyHeightType.HEIGHT_18)</param>
        /// <returns></returns>
        public static List<ResultInfo> checkEmptyHeight(TORSALIONode rootNode, EmptyHeightType eht)
        {
            // Checks the whole body rather than one given paragraph.
            return checkEmptyHeight(rootNode, eht, null);
        }
        /// <summary>
        /// 檢查XML檔的空行是否間隔12pt或18pt
        /// </summary>
        /// <param name="rootNode">最上層路徑</param>
        /// <param name="eht">列舉的型態，ex:EmptyHeightType.HEIGHT_12,EmptyHeightType.HEIGHT_18</param>
        /// <param name="paragraph">指定段落</param>
        /// <returns></returns>
        public static List<ResultInfo> checkEmptyHeight(TORSALIONode rootNode, EmptyHeightType eht, TORSALIONode paragraph)
        {
            // Works in two modes. Without a paragraph, it scans only the direct w:p children of
            // rootNode, so paragraphs inside tables are left out, and looks for blank separator
            // paragraphs. With a paragraph, it checks that paragraph's after-spacing, which is
            // handled only for AFTER_SPACE_20. Every result uses -10.
            if (rootNode == null)
            {
                return new List<ResultInfo>();
            }

            List<ResultInfo> lResult = new List<ResultInfo>();
            List<TORSALIONode> torsaLioNodes = new List<TORSALIONode>();
            bool has = false;

            if (paragraph == null)
            {
                for (int i = 0; i < rootNode.subnodes.Count; i++)
                {
                    if (rootNode.subnodes[i].name == "w:p")
                    {
                        torsaLioNodes.Add(rootNode.subnodes[i]);
                    }
                }

                for (int i = 0; i < torsaLioNodes.Count; i++)
                {
                    string paraBefore = "";
                    string paraAfter = "";
                    // Neighbour text is read only when 0 < i < Count - 2, so the first paragraph
                    // and the last two never count as separators. With paragraphs [A, blank, B, C]
                    // index 1 qualifies; with [A, blank, B] it does not, has stays false, and the
                    // summary error below is added.
                    if (i > 0 && i < torsaLioNodes.Count - 2)
                    {
                        paraBefore = getNodeText(torsaLioNodes[i - 1]).Trim();
                        paraAfter = getNodeText(torsaLioNodes[i + 1]).Trim();
                    }

                    // && binds tighter than ||, so HEIGHT_22 enters here for every paragraph,
                    // blank or not. The other types enter only for a blank paragraph between two
                    // non-blank ones, and AFTER_SPACE_20 never enters.
                    if (getNodeText(torsaLioNodes[i]).Trim() == "" && paraBefore != "" && paraAfter != "" && eht != EmptyHeightType.AFTER_SPACE_20 || eht == (EmptyHeightType.HEIGHT_22))
                    {
                        has = true;
                        switch (eht)
                        {
                            // Each blank separator must carry w:spacing with the fixed w:line
                            // value for its type: 240 for 12 pt, 360 for 18 pt and 400 for 20 pt,
                            // as the case comments pair them.
                            case EmptyHeightType.HEIGHT_12://w:line="240"
                                if (SearchNodeByAttrVal(torsaLioNodes[i], "w:spacing", "w:line", "240") == null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以12點的空白列間隔", -10, getParagraphNum(torsaLioNodes[i]));
                                    lResult.Add(ri);
                                }
                                break;
                            case EmptyHeightType.HEIGHT_18://w:line="360"
                                if (SearchNodeByAttrVal(torsaLioNodes[i], "w:spacing", "w:line", "360") == null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以18點的空白列間隔", -10, getParagraphNum(torsaLioNodes[i]));
                                    lResult.Add(ri);
                                }
                                break;
                            case EmptyHeightType.HEIGHT_20://w:line="400"
                                if (SearchNodeByAttrVal(torsaLioNodes[i], "w:spacing", "w:line", "400") == null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以20點的空白列間隔", -10, getParagraphNum(torsaLioNodes[i]));
                                    lResult.Add(ri);
                                }
                                break;
                            case EmptyHeightType.HEIGHT_22://w:line="440"
                                // Under HEIGHT_22, only paragraphs whose trimmed text is longer
                                // than one character must have w:line="440"; shorter ones are
                                // skipped.
                                if (getNodeText(torsaLioNodes[i]).Trim().Length > 1)
                                {
                                    if (SearchNodeByAttrVal(torsaLioNodes[i], "w:spacing", "w:line", "440") == null)
                                    {
                                        ResultInfo ri = new ResultInfo("未設定所有段落固定行高為22pt", -10, getParagraphNum(torsaLioNodes[i]));
                                        lResult.Add(ri);
                                    }
                                }
                                break;
                            case EmptyHeightType.HEIGHT_SINGLELINE:
                                // Single line spacing is taken to mean that no w:line attribute is
                                // set, so any w:line value is reported.
                                if (SearchAttrByAttrName(torsaLioNodes[i], "w:spacing", "w:line") != null)
                                {
                                    ResultInfo ri = new ResultInfo("所有段落之間未以行距為「單行間距」的空白列間隔", -10, getParagraphNum(torsaLioNodes[i]));
                                    lResult.Add(ri);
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
                    // In paragraph mode, only AFTER_SPACE_20 is tested, and it needs w:spacing
                    // w:after="400". Other types do nothing here, but since has stays false they
                    // still get their summary error below.
                    case EmptyHeightType.AFTER_SPACE_20:
                        if (SearchNodeByAttrVal(paragraph, "w:spacing", "w:after", "400") == null)
                        {
                            ResultInfo ri = new ResultInfo("發現與後段落距離未以20點的距離間隔", -10, getParagraphNum(paragraph));
                            lResult.Add(ri);
                        }
                        break;
                }
            }
            // When no separator paragraph was seen at all, one summary result without a location
            // is added; HEIGHT_22 and AFTER_SPACE_20 have no summary.
            if (eht != EmptyHeightType.AFTER_SPACE_20)
            {
                if (has == false)
                {
                    switch (eht)
                    {
                        case EmptyHeightType.HEIGHT_12:
                            ResultInfo ri12 = new ResultInfo("所有段落之間未以12點的空白列間隔", -10, "");
                            lResult.Add(ri12);
                            break;
                        case EmptyHeightType.HEIGHT_18:
                            ResultInfo ri18 = new ResultInfo("所有段落之間未以18點的空白列間隔", -10, "");
                            lResult.Add(ri18);
                            break;
                        case EmptyHeightType.HEIGHT_20:
                            ResultInfo ri20 = new ResultInfo("所有段落之間未以20點的空白列間隔", -10, "");
                            lResult.Add(ri20);
                            break;
                        case EmptyHeightType.HEIGHT_SINGLELINE:
                            ResultInfo ri0 = new ResultInfo("所有段落之間未以行距為「單行間距」的空白列間隔", -10, "");
                            lResult.Add(ri0);
                            break;
                    }
                }
            }
            return lResult;
        }

        /// <summary>
        /// 分割段落文字，用以找尋段落
        /// </summary>
        /// <param name="paraText"></param>
        /// <param name="WordCount"></param>
        /// <returns></returns>
        public static string[] spliter(string paraText, int WordCount)
        {
            // Cuts paraText into pieces of exactly WordCount characters and drops any shorter
            // tail. The loop runs Length / WordCount times, and because i stays below that, (i +
            // 1) * WordCount never exceeds the length. A 20-character text with 15 returns only
            // its first 15 characters, while text no longer than WordCount is returned whole.
            // Pieces are joined with the control character 5 and split again, so input containing
            // that character yields extra pieces.
            string pTextspliter = "";
            if (paraText.Length > WordCount)
            {
                for (int i = 0; i < (paraText.Length / WordCount); i++)
                {
                    //判斷目前長度+一個分割長度> 總長度
                    if ((i + 1) * WordCount > paraText.Length)
                    {
                        pTextspliter = pTextspliter + (Convert.ToChar(5)) + paraText.Substring(i * WordCount, paraText.Length - i * WordCount);
                    }
                    else 
                    {
                        if (i == 0)
                        {
                            pTextspliter = paraText.Substring(i * WordCount, WordCount);
                        }
                        else 
                        {
                            pTextspliter = pTextspliter + (Convert.ToChar(5)) + paraText.Substring(i * WordCount, WordCount);
                        }

                    }
                }
                return pTextspliter.Split(new char[] { Convert.ToChar(5) });
            }
            else
            {
                return new string[] { paraText };
            }
        }
        /// <summary>
        /// 判斷分欄文字所屬段落是分欄(沒有分欄錯誤報告，一欄or二欄為錯誤報告)
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="scores"></param>
        /// <param name="Cols"></param>
        /// <param name="hasSpline"></param>
        /// <param name="space"></param>
        /// <param name="paragraphs"></param>
        /// <returns></returns>
        public static List<ResultInfo> checkColPages(TORSALIONode rootNode,int scores, int Cols, int hasSpline, int space,params string[] paragraphs)
        {
            // Walks the given texts from last to first, cutting each into 10-character pieces.
            // Once a piece is found in a paragraph, that paragraph and the ones after it are
            // scanned for a w:sectPr holding w:cols with w:num equal to Cols, and the first such
            // section is checked for separator line and spacing. If the scan reaches the last
            // paragraph without one, the body-level w:sectPr is checked instead. When no text
            // leads to a section, a single "no columns" result is added.
            List<ResultInfo> lResult = new List<ResultInfo>();
            List<TORSALIONode> pNodes = SearchNodesByName(rootNode, "w:p");
            bool isFound = false;
            for(int j = paragraphs.Length-1; j>=0 ; j--)
            {
                string[] paraTextArray = spliter(paragraphs.GetValue(j).ToString(),10);
                // isFound stops trying further pieces, and so further texts, once a section has
                // been checked.
                for (int i = 0; i < paraTextArray.Length && isFound == false; i++)
                {
                    for (int k = 0; k < pNodes.Count; k++)
                    {
                        if (getNodeText(pNodes[k]).Contains((string)paraTextArray.GetValue(i)))
                        {
                            while (k < pNodes.Count)
                            {
                                // Paragraphs without w:sectPr give a null node, and
                                // SearchNodeByAttrVal returns null for it, so the scan moves on.
                                TORSALIONode sPrNode = SearchNodeByName(pNodes[k], "w:sectPr");
                                TORSALIONode colsNode = SearchNodeByAttrVal(sPrNode, "w:cols", "w:num", Cols.ToString());

                                // Reaching the last paragraph without a matching section falls
                                // back to the section properties that are a direct child of
                                // rootNode. Any problem found there returns at once; otherwise the
                                // text counts as found.
                                if (colsNode == null && k == pNodes.Count - 1)
                                {
                                    //檢查最外層sectPr
                                    TORSALIONode lastSPrNode = rootNode.subnodes.Find(rootNode.ByName("w:sectPr"));
                                    if (SearchNodeByAttrVal(lastSPrNode, "w:cols", "w:num", Cols.ToString()) == null)
                                    {
                                        lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄應設定分欄：" + Cols+"欄，實際：未設定", scores, ""));
                                    }
                                    else
                                    {
                                        TORSALIOAttribute attSep = SearchAttrByAttrName(lastSPrNode, "w:cols", "w:sep");
                                        // hasSpline 1 requires the w:sep attribute, 0 forbids it,
                                        // and any other value skips the separator test. Only the
                                        // presence of w:sep is tested, not its value.
                                        if (attSep == null && hasSpline == 1)
                                        {
                                            lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                        }
                                        else
                                        {
                                            if (attSep != null && hasSpline == 0)
                                            {
                                                lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                            }
                                        }
                                        TORSALIOAttribute attSpace = SearchAttrByAttrName(lastSPrNode, "w:cols", "w:space");
                                        if (attSpace == null)
                                        {
                                            lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄寬度應設定為：1字元，實際：未設定", scores, ""));
                                        }
                                        else
                                        {
                                            // Column spacing must be within 50 of space. Messages
                                            // convert both values to characters by dividing by
                                            // 240: space 425 gives 1.77, rounded to 1.8 and then
                                            // to 2 by Convert.ToInt32.
                                            int spaceVal = Convert.ToInt32(attSpace.value);
                                            if (Math.Abs(spaceVal - space) > 50)
                                            {
                                                lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 240.0, 1)) + "字元，實際：" + Convert.ToInt32(Math.Round(spaceVal / 240.0, 1)), scores, ""));
                                            }
                                        }
                                    }
                                    if (lResult.Count > 0) return lResult;
                                    isFound = true;
                                    break;
                                }
                                else
                                {
                                    if(colsNode==null){
                                        k++;
                                    }
                                    else
                                    {
                                        // A matching section break found among the paragraphs gets
                                        // the same separator and spacing tests as the body-level
                                        // one, and then the scan stops.
                                        TORSALIOAttribute attSep = colsNode.attributes.Find(colsNode.ByAttrName("w:sep"));
                                        if (attSep == null && hasSpline == 1)
                                        {
                                            lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄應設定：實線，實際：未設定", scores, ""));
                                        }
                                        else
                                        {
                                            if (attSep != null && hasSpline == 0)
                                            {
                                                lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄應設定：未設定，實際：實線", scores, ""));
                                            }
                                        }
                                        TORSALIOAttribute attSpace = colsNode.attributes.Find(colsNode.ByAttrName("w:space"));
                                        if (attSpace == null)
                                        {
                                            lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄寬度應設定為：1字元，實際：未設定",scores, ""));
                                        }
                                        else
                                        {
                                            int spaceVal = Convert.ToInt32(attSpace.value);
                                            if (Math.Abs(spaceVal - space) > 50)
                                            {
                                                lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(i) + "】分欄寬度應設定為：" + Convert.ToInt32(Math.Round(space / 240.0, 1)) + "字元，實際：" + Convert.ToInt32(Math.Round(spaceVal / 240.0, 1)), scores, ""));
                                            }
                                        }
                                        isFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (isFound == false) lResult.Add(new ResultInfo("段落未設定分欄", scores, ""));
            return lResult;
        }
        /// <summary>
        /// 檢查段落是否從分欄位置開始
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="scores"></param>
        /// <param name="paragraphs"></param>
        /// <returns></returns>
        public static List<ResultInfo> checkColRestart(TORSALIONode rootNode, int scores,params string[] paragraphs)
        {
            // Each paragraph found by 10-character pieces must contain a w:br whose w:type is
            // "column". Texts that match no paragraph are skipped without a result.
            List<ResultInfo> lResult = new List<ResultInfo>();
            for (int i = 0; i < paragraphs.Length; i++)
            {
                TORSALIONode paraNode = SearchParagraph(rootNode,spliter(paragraphs.GetValue(i).ToString(),10));
                if (paraNode != null)
                {
                    if (SearchNodeByAttrVal(paraNode, "w:br", "w:type", "column") == null)
                    {
                        lResult.Add(new ResultInfo("未設定段落【" + spliter(paragraphs.GetValue(i).ToString(), 10).GetValue(0) + "】從分欄位置開始", scores, ""));
                    }
                }
            }
            return lResult;
        }
        /// <summary>
        /// 取得字型
        /// </summary>
        /// <param name="checkNode"></param>
        /// <param name="fontName"></param>
        /// <returns></returns>
        public static string getFontByName(TORSALIONode checkNode, string fontName)
        {
            // Reads w:eastAsia from the first w:rFonts that carries it, searching depth-first past
            // w:rFonts elements without that attribute. A fixed label for the default font is
            // returned when none has it.
            TORSALIOAttribute att = SearchAttrByAttrName(checkNode, "w:rFonts", "w:eastAsia");
            if (att == null)
            {
                return "預設字型";
            }
            else
            {
                return att.value;
            }
        }
        public static string getFontSize(TORSALIONode checkNode)
        {
            // w:sz is in half-points, so the value is halved and rounded to whole points, with
            // halves going to even: "24" gives 12 and "21" gives 10. With no w:sz, the fixed text
            // "12點" is returned.
            TORSALIOAttribute att = SearchAttrByAttrName(checkNode,"w:sz","w:val");
            if (att == null)
            {
                return "12點";
            }
            else
            {
                return Math.Round((Convert.ToDouble(att.value) / 2),0) +"點";
            }
        }
        /// <summary>
        /// 檢查標籤列行數，不檢查內容
        /// </summary>
        /// <param name="tbl">表格路徑</param>
        /// <param name="RowCount">列</param>
        /// <param name="ColCount">行</param>
        /// <returns></returns>
        public static List<ResultInfo> checkTableRowCol(TORSALIONode tbl, int RowCount, int ColCount)
        {
            // Counts only rows and cells that contain text. Rows are every w:tr below tbl, nested
            // tables included, and the count passes if it equals RowCount or RowCount - 1, so one
            // blank or missing row is tolerated. Columns are the text-bearing w:tc of the first
            // row only and must equal ColCount exactly; a table without rows skips the column
            // test.
            List<ResultInfo> lResult = new List<ResultInfo>();
            List<TORSALIONode> rows = SearchNodesByName(tbl, "w:tr");
            int rowIndex = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                if (getNodeText(rows[i]) != "") rowIndex++;//有字才算加1
            }
            if (rowIndex != RowCount && rowIndex != RowCount-1)
            {
                lResult.Add(new ResultInfo("標籤縱向應為：" + RowCount + "列，實際：" + rowIndex, -10, ""));
            }

            int colIndex = 0;
            if (rows.Count > 0)
            {
                List<TORSALIONode> cols = SearchNodesByName(rows[0], "w:tc");
                for (int i = 0; i < cols.Count; i++)
                {
                    if (getNodeText(cols[i]) != "") colIndex++;
                }
                if (colIndex != ColCount)
                {
                    lResult.Add(new ResultInfo("標籤橫向應為：" + ColCount + "行，實際：" + colIndex, -10, ""));
                }
            }
            return lResult;
        }
        /// <summary>
        /// 檢查頁首頁尾
        /// </summary>
        /// <param name="hf">頁首或頁尾</param>
        /// <param name="position">最左中右</param>
        /// <param name="checkType">date/string/pagenum</param>
        /// <param name="oParams">檢查參數(日期格式、頁碼格式或比對字串)</param>
        /// <returns></returns>
        public static bool checkHeaderFooter(HeaderFooter hf, HFPosition position, HFCheckType checkType, params object[] oParams)
        {
            //Ans 1.頁尾header對應word檔header
            //Ans 2.word中無法取得日期，請使用STTACNodeHelper.HFCheckType.Date直接找日期
            TORSALIONode targetNode = null;
            //檢查是否有多個Header、Footer
            string tmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
            // Parts are tried in order, header1.xml, header2.xml and so on (or the footer
            // equivalents), until one has text. getNode returns an empty node for a missing file,
            // so a missing part counts as empty, and when the tenth part is still empty the method
            // returns false.
            switch (hf)
            {
                case HeaderFooter.Header:
                    for (int i = 1; (targetNode = getNode(tmpDir + "\\word\\header" + i + ".xml", "w:hdr")) != null && getNodeText((TORSALIONode)targetNode) == ""; i++)
                    {
                        if (i >= 10 && getNodeText((TORSALIONode)targetNode) == "")
                        {
                            return false;
                        }
                    }
                    break;
                case HeaderFooter.Footer:
                    for (int i = 1; (targetNode = getNode(tmpDir + "\\word\\footer" + i + ".xml", "w:ftr")) != null && getNodeText((TORSALIONode)targetNode) == ""; i++)
                    {
                        if (i >= 10 && getNodeText((TORSALIONode)targetNode) == "")
                        {
                            return false;
                        }
                    }
                    break;
            }
            if (targetNode == null) return false;

            string sText = ""; //要檢查的節點
            switch (position)
            {
                case HFPosition.Left:
                /*
                 ^TAB^日期版本^TAB^第[頁碼]頁
                 ^TAB^日期版本^TAB^第[頁碼]頁-->Sellevan
                 */
                    List<TORSALIONode> lNodes = SearchNodesByName(targetNode, "w:r");
                    // The left segment is the text of the runs before the first run holding a
                    // centre- or right-aligned w:ptab or a w:tab. For runs ["2014/01/02", tab,
                    // "第1頁"], sText is "2014/01/02". A part with no runs, or with no such
                    // separator, gives false.
                    if (lNodes.Count == 0) return false;
                    int rIndexl = -1;
                    for (int i = 0; i < lNodes.Count; i++)
                    {
                        //檢查MergeField
                        if (SearchNodeByAttrVal(lNodes[i], "w:ptab","w:alignment", "center") != null || SearchNodeByAttrVal(lNodes[i], "w:ptab", "w:alignment", "right") != null){
                            rIndexl = i;
                            break;
                        }
                        //檢查tab
                        if (SearchNodeByName(lNodes[i], "w:tab") != null)
                        {
                            rIndexl = i;
                            break;
                        }
                    }
                    if (rIndexl == -1) return false;
                    
                    for (int i = 0; i < rIndexl; i++)
                    {
                       sText += getNodeText(lNodes[i]);
                    }
                    break;
                case HFPosition.Center:
                /*
                 XXX文件名-版本號^TAB^第[頁碼]頁
                 XXX文件名-版本號^TAB^^TAB^第[頁碼]頁
                 ex:會議議程301-A0^TAB^^TAB^第1頁-->Sellevan
                 */
                    List<TORSALIONode> cNodes = SearchNodesByName(targetNode, "w:r");
                    // The centre segment starts at the first run with a centre w:ptab or a w:tab,
                    // and ends before the next run with a right w:ptab or a w:tab. Without a
                    // second separator the end is the last run, which is excluded: for [A, tab, B,
                    // C] only runs 1 and 2 are read, giving "B" when the tab run has no w:t.
                    if (cNodes.Count == 0) return false;
                    int lIndexc = -1;
                    for (int i = 0; i < cNodes.Count; i++)
                    {
                        //檢查MergeField
                        if (SearchNodeByAttrVal(cNodes[i], "w:ptab","w:alignment", "center") != null) {
                            lIndexc = i;
                            break;
                        }
                        //檢查tab
                        if (SearchNodeByName(cNodes[i], "w:tab") != null)
                        {
                            lIndexc = i;
                            break;
                        }

                    }
                    if (lIndexc == -1) return false;
                    int rIndexc = cNodes.Count-1;
                    for (int i = lIndexc+1; i < cNodes.Count; i++)
                    {
                        if (SearchNodeByAttrVal(cNodes[i], "w:ptab", "w:alignment", "right") != null)
                        {
                            rIndexc = i;
                            break;
                        }
                        //檢查tab
                        if (SearchNodeByName(cNodes[i], "w:tab") != null)
                        {
                            rIndexc = i;
                            break;
                        }
                    }
                    if (lIndexc == -1) return false;
                    for (int i = lIndexc; i < rIndexc; i++)
                    {
                        sText += getNodeText(cNodes[i]);
                    }
                    break;
                case HFPosition.Right:
                    //尋找左右各有Tab即為右的Node，如果最後只有一個Tab則為右
                    //頁首範例：ProjectName^PAGE之第^tab^版本日期：^YEAR^MONTH^DAY^DOCPROPERTY ConfidentialNotice SELLEVAN^TAB^SYSTEMVERSION^PAGE
                    //^PAGE之第^tab^版本日期：^YEAR^MONTH^DAY^DOCPROPERTY ConfidentialNotice SELLEVAN ^TAB^ SYSTEMVERSION^PAGE
                    List<TORSALIONode> rNodes = SearchNodesByName(targetNode, "w:r");
                    if (rNodes.Count == 0) return false;
                    int rIndex = -1;
                    // The right segment starts at the last run holding a right w:ptab or a w:tab,
                    // not the first, and runs to the end. For [A, tab, B, tab, C], only the final
                    // tab run and C are read.
                    for (int i = 0; i < rNodes.Count; i++)
                    {
                        //檢查MergeField
                        if (SearchNodeByAttrVal(rNodes[i], "w:ptab","w:alignment", "right") != null) rIndex = i;
                        //檢查tab
                        if (SearchNodeByName(rNodes[i], "w:tab") != null) rIndex = i;

                    }
                    if (rIndex == -1) return false;
                    for (int i = rIndex; i < rNodes.Count; i++)
                    {
                        sText += getNodeText(rNodes[i]);
                    }
                    break;
            }

            switch (checkType)
            {
                case HFCheckType.Date:
                    //取得參數，XX年XX月XX日
                    DateType dt = (DateType)oParams.GetValue(0);
                    // oParams[0] must be a DateType; the cast is unguarded, so a missing or
                    // different argument throws. Each date branch parses the whole segment and
                    // returns inside the switch. It relies on the DateTime constructor throwing
                    // for an impossible date, which the catch turns into false.
                    switch (dt)
                    {
                        case DateType.Type1:
                            //支援格式='2013/10/25'判斷日期
                            try
                            {
                                if (sText.Contains("/"))
                                {
                                    // The segment must split on '/' into exactly three parts that
                                    // int.TryParse accepts, surrounding white space allowed, and
                                    // the year must be after 2013. "2014/02/30" parses, but new
                                    // DateTime throws, so false is returned.
                                    string[] yearArr = sText.Split(new char[] { '/' });
                                    if (yearArr.Length == 3)
                                    {
                                        int year = 0;
                                        int month = 0;
                                        int day = 0;
                                        if (!int.TryParse(yearArr.GetValue(0).ToString(), out year)) return false;
                                        if (year <= 2013) return false;
                                        if (!int.TryParse(yearArr.GetValue(1).ToString(), out month)) return false;
                                        if (!int.TryParse(yearArr.GetValue(2).ToString(), out day)) return false;
                                        Convert.ToDateTime(new DateTime(year, month, day));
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
                        case DateType.Type2:
                    //支援格式'2013年10月08日'羅馬伯數字判斷日期
                            try
                            {
                                if (sText.Contains("年") && sText.Contains("月") && sText.Contains("日"))
                                {
                                    int year = 0;
                                    int month = 0;
                                    int day = 0;
                                    // Year, month and day are the texts before 年, between 年 and 月,
                                    // and between 月 and 日, each passed through getAla. "二○一四年一月五日"
                                    // gives 2014-01-05, while Arabic digits become "?" and fail.
                                    // Because 十 maps to "0", a month written 十 gives 0 and fails.
                                    if (!int.TryParse(getAla(sText.Substring(0, sText.IndexOf("年"))), out year)) return false;
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("年") + 1, sText.IndexOf("月")-sText.IndexOf("年") - 1)), out month)) return false;
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("月") + 1, sText.IndexOf("日")-sText.IndexOf("月") - 1)), out day)) return false;
                                    Convert.ToDateTime(new DateTime(year, month, day));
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
                        case DateType.Type3:
                            //支援格式='2013-10-25'判斷日期
                            try
                            {
                                if (sText.Contains("-"))
                                {
                                    // Same as the slash form but split on '-', again needing a
                                    // year after 2013.
                                    string[] yearArr = sText.Split(new char[] { '-' });
                                    if (yearArr.Length == 3)
                                    {
                                        int year = 0;
                                        int month = 0;
                                        int day = 0;
                                        if (!int.TryParse(yearArr.GetValue(0).ToString(), out year)) return false;
                                        if (year <= 2013) return false;
                                        if (!int.TryParse(yearArr.GetValue(1).ToString(), out month)) return false;
                                        if (!int.TryParse(yearArr.GetValue(2).ToString(), out day)) return false;
                                        Convert.ToDateTime(new DateTime(year, month, day));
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
                        case DateType.Type4:
                            //支援格式'102年10月08日'羅馬伯數字判斷日期
                            try
                            {
                                if (sText.Contains("民國") && sText.Contains("年") && sText.Contains("月") && sText.Contains("日"))
                                {
                                    int year = 0;
                                    int month = 0;
                                    int day = 0;
                                    // The year is the text between the first 國 and 年, read through
                                    // getAla and shifted by 1911, so "民國一○二年" gives 2013. Text
                                    // containing 中華民國 also satisfies this branch, since it
                                    // contains 民國.
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("國") + 1, sText.IndexOf("年") - sText.IndexOf("國") - 1)), out year)) return false;
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("年") + 1, sText.IndexOf("月") - sText.IndexOf("年") - 1)), out month)) return false;
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("月") + 1, sText.IndexOf("日") - sText.IndexOf("月") - 1)), out day)) return false;
                                    Convert.ToDateTime(new DateTime(year + 1911, month, day));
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

                        case DateType.Type5:
                            //支援格式'中華民國102年10月08日'羅馬伯數字判斷日期
                            try
                            {
                                if (sText.Contains("中華民國") && sText.Contains("年") && sText.Contains("月") && sText.Contains("日"))
                                {
                                    int year = 0;
                                    int month = 0;
                                    int day = 0;
                                    // Parsed exactly as the 民國 form, starting after the first 國;
                                    // only the required prefix differs.
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("國") + 1, sText.IndexOf("年") - sText.IndexOf("國") - 1)), out year)) return false;
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("年") + 1, sText.IndexOf("月") - sText.IndexOf("年") - 1)), out month)) return false;
                                    if (!int.TryParse(getAla(sText.Substring(sText.IndexOf("月") + 1, sText.IndexOf("日") - sText.IndexOf("月") - 1)), out day)) return false;
                                    Convert.ToDateTime(new DateTime(year + 1911, month, day));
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
                        case DateType.Type6:
                            //支援格式'102年10月08日'阿拉伯數字判斷日期
                            try
                            {
                                if (sText.Contains("年") && sText.Contains("月") && sText.Contains("日"))
                                {
                                    int year = 0;
                                    int month = 0;
                                    int day = 0;
                                    // Arabic numerals are parsed directly, and the year is shifted
                                    // by 1911, so "102年10月08日" gives 2013-10-08. The year is read
                                    // from the start of the segment, so any label before it makes
                                    // TryParse fail.
                                    if (!int.TryParse(sText.Substring(0, sText.IndexOf("年")), out year)) return false;
                                    if (!int.TryParse(sText.Substring(sText.IndexOf("年") + 1, sText.IndexOf("月") - sText.IndexOf("年") - 1), out month)) return false;
                                    if (!int.TryParse(sText.Substring(sText.IndexOf("月") + 1, sText.IndexOf("日") - sText.IndexOf("月") - 1), out day)) return false;
                                    Convert.ToDateTime(new DateTime(year + 1911, month, day));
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
                        case DateType.Type7:
                            //支援格式'2013年10月08日'阿拉伯數字判斷日期
                            try
                            {
                                if (sText.Contains("年") && sText.Contains("月") && sText.Contains("日"))
                                {
                                    int year = 0;
                                    int month = 0;
                                    int day = 0;
                                    // Arabic numerals taken as a Gregorian year without shifting:
                                    // "2013年10月08日" gives 2013-10-08. Leading text before the year
                                    // makes TryParse fail.
                                    if (!int.TryParse(sText.Substring(0, sText.IndexOf("年")), out year)) return false;
                                    if (!int.TryParse(sText.Substring(sText.IndexOf("年") + 1, sText.IndexOf("月") - sText.IndexOf("年") - 1), out month)) return false;
                                    if (!int.TryParse(sText.Substring(sText.IndexOf("月") + 1, sText.IndexOf("日") - sText.IndexOf("月") - 1), out day)) return false;
                                    Convert.ToDateTime(new DateTime(year, month, day));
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
                        case DateType.Type8:
                            //支援格式'一○二年十月八日'國字數字判斷日期
                            try
                            {
                                if (!sText.Contains("民國") && sText.Contains("年") && sText.Contains("月") && sText.Contains("日"))
                                {
                                    int year = 0;
                                    int month = 0;
                                    int day = 0;
                                    // The year goes through getAla and is shifted by 1911, so
                                    // "一○二" gives 2013. Month digits are then adjusted for forms
                                    // using 十. "十" reads "0" and becomes 10. "十一" reads "01", is
                                    // swapped to "10" and mapped to 11, and "十二" reads "02", is
                                    // swapped to "20" and mapped to 12.
                                    if (!int.TryParse(getAla(sText.Substring(0, sText.IndexOf("年"))), out year)) return false;
                                    string sMonth = sText.Substring(sText.IndexOf("年") + 1, sText.IndexOf("月") - sText.IndexOf("年") - 1);
                                    string sMonthNum = getAla(sMonth);
                                    int.TryParse(sMonthNum, out month);
                                    if (sMonthNum.ToString().Length == 1 && sMonthNum.ToString().Substring(0, 1) == "0")
                                    {
                                        string tmp1 = "1" + sMonthNum;
                                        bool ret1 = int.TryParse(tmp1, out month);
                                    }
                                    else if (sMonthNum.ToString().Length == 2 && sMonthNum.ToString().Substring(0, 1) == "0")
                                    {
                                        string tmp2 = sMonthNum.ToString().Substring(1, 1) + sMonthNum.ToString().Substring(0, 1);
                                        if (tmp2 == "10")
                                        {
                                            tmp2 = "11";
                                        }
                                        else if (tmp2 == "20")
                                        {
                                            tmp2 = "12";
                                        }
                                        int.TryParse(tmp2, out month);
                                    }
                                    string sDay = sText.Substring(sText.IndexOf("月") + 1, sText.IndexOf("日") - sText.IndexOf("月") - 1);
                                    string sDayNum = getAla(sDay);
                                    bool ret = int.TryParse(sDayNum, out day);
                                    // The day is parsed again with a leading "1" when its text
                                    // starts with 十, replacing the value read just above. "二十"
                                    // reads "20" directly, "十" alone becomes "10", and "三十一" reads
                                    // "301" and becomes 31 below.
                                    if (!int.TryParse((sDay.StartsWith("十") ? "1" : "") + getAla(sText.Substring(sText.IndexOf("月") + 1, sText.IndexOf("日") - sText.IndexOf("月") - 1)), out day)) return false;
                                    // Three-digit days come from forms such as "二十五" read as
                                    // "205"; dropping the middle "0" gives 25. Forms starting
                                    // with "十" get a leading "1", so "十五" reads "105" and gives 15.
                                    if (day.ToString().Length >= 3 && day.ToString().Substring(1, 1) == "0")
                                    {
                                        string tmp3 = day.ToString().Substring(0, 1) + day.ToString().Substring(2, 1);
                                        int.TryParse(tmp3, out day);
                                    }
                                    DateTime dt5 = Convert.ToDateTime(new DateTime(year + 1911, month, day));
                                    Convert.ToDateTime(new DateTime(year + 1911, month, day));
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
                    break;
                case HFCheckType.PageNum:
                    //取得參數，X
                    PageNumType pn = (PageNumType)oParams.GetValue(0);
                    // oParams[0] must be a PageNumType. Each format first requires a w:instrText
                    // anywhere in the part whose trimmed text equals "PAGE   \* MERGEFORMAT"
                    // (three spaces, any case), then tests the end of the segment with a regular
                    // expression.
                    switch (pn)
                    {
                        case PageNumType.Type1:
                            //檢查PAGE   \* MERGEFORMAT欄位，並正規表示式為第N頁
                            //^PAGE等^PAGE之第12頁
                            if (SearchNodeByValue(targetNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                            {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex regEx1 = new System.Text.RegularExpressions.Regex(@"第([0-9]+)頁$");
                            if (!regEx1.IsMatch(sText))
                                return false;
                            return true;
                        case PageNumType.Type2:
                            //檢查PAGE   \* MERGEFORMAT欄位，並正規表示式為PageN
                            //^PAGE等^PAGE Page12
                            if (SearchNodeByValue(targetNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                            {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex regEx2 = new System.Text.RegularExpressions.Regex(@"Page([0-9]+)$");
                            if (!regEx2.IsMatch(sText))
                                return false;
                            return true;
                        case PageNumType.Type3:
                            //檢查PAGE   \* MERGEFORMAT欄位，並正規表示式為Pg.(N)
                            //^PAGE等^PAGE Pg.12
                            if (SearchNodeByValue(targetNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                            {
                                return false;
                            }
                            // The '.' in this pattern is unescaped and matches any one character,
                            // so "Pg.12" and "Pg 12" both pass.
                            System.Text.RegularExpressions.Regex regEx3 = new System.Text.RegularExpressions.Regex(@"Pg.([0-9]+)$");
                            if (!regEx3.IsMatch(sText))
                                return false;
                            return true;
                        case PageNumType.Type4:
                            //檢查PAGE   \* MERGEFORMAT欄位，並正規表示式為Page(N)
                            //^PAGE等^PAGE Page.12
                            if (SearchNodeByValue(targetNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                            {
                                return false;
                            }
                            // Here too '.' matches any one character, so "Page.12" passes, and so
                            // does "Page12", where it consumes the "1".
                            System.Text.RegularExpressions.Regex regEx4 = new System.Text.RegularExpressions.Regex(@"Page.([0-9]+)$");
                            if (!regEx4.IsMatch(sText))
                                return false;
                            return true;
                        case PageNumType.Type5:
                            //檢查PAGE   \* MERGEFORMAT欄位，並正規表示式為-(N)-
                            //^PAGE等^PAGE -1-
                            if (SearchNodeByValue(targetNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                            {
                                return false;
                            }
                            System.Text.RegularExpressions.Regex regEx5 = new System.Text.RegularExpressions.Regex(@"-([0-9]+)-$");
                            if (!regEx5.IsMatch(sText))
                                return false;
                            return true;

                    }
                    break;
                case HFCheckType.String:
                    //有指定參數時，文字需等於參數
                    if (sText != "")
                    {
                        // With no argument, any non-empty segment passes; with one, the segment
                        // must equal its string form exactly, case and spaces included. An empty
                        // segment always fails.
                        if (oParams.Length > 0)
                        {
                            if (oParams.GetValue(0).ToString() == sText) return true;
                            else return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
            }

            // Reached only when a date or page-number sub-type has no case above.
            return false;
        }
        /// <summary>
        /// 將結果串接在一起
        /// </summary>
        /// <param name="ls1"></param>
        /// <param name="ls2"></param>
        public static void mergeResultList(List<ResultInfo> ls1, List<ResultInfo> ls2)
        {
            // Appends to ls1 in place, in ls2's order, a new ResultInfo built from each entry's
            // ErrMsg, TotalScores and location; ls2 is not changed.
            for (int i = 0; i < ls2.Count; i++)
            {
                ResultInfo tmpr = new ResultInfo(ls2[i].ErrMsg, ls2[i].TotalScores,ls2[i].location);
                ls1.Add(tmpr);
            }
        }

        public static List<ResultInfo> checkHasSeperation(TORSALIONode rootNode,string paraText, int space, int num, bool hasSep, int scores)
        {
            // Finds the paragraph by 15-character pieces, then walks the following w:p siblings,
            // passing over other siblings such as tables, to the first one without text. That
            // paragraph is taken to carry the column settings, and its w:cols is checked before
            // the walk stops. If no empty paragraph follows, nothing is reported.
            List<ResultInfo> lResult = new List<ResultInfo>();
            string[] paraTextArray = spliter(paraText, 15);
            TORSALIONode paraNode = SearchParagraph(rootNode, paraTextArray);
            if (paraNode == null)
            {
                lResult.Add(new ResultInfo("檢查分欄 - 找不到段落【" + (string)paraTextArray.GetValue(0) + "】", scores, ""));
                return lResult;
            }

            //取得分欄最後一個作空白分析
            for (TORSALIONode nextNode = NextSibling(paraNode, "w:p"); nextNode != null; nextNode = NextSibling(nextNode, "w:p"))
            {
                if (getNodeText(nextNode) == "")
                {
                    // space -1 skips the spacing test. Otherwise w:cols/@w:space must be within 10
                    // of space, and a missing attribute is reported.
                    if (space != -1)
                    {
                        TORSALIOAttribute spaceAtt = SearchAttrByAttrName(nextNode, "w:cols", "w:space");
                        if (spaceAtt != null)
                        {
                            if (Math.Abs(Convert.ToInt32(spaceAtt.value) - Convert.ToInt32(space)) > 10)
                            {
                                lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(0) + "】分欄距離不正確", scores, getParagraphNum(paraNode)));
                            }
                        }
                        else
                        {
                            lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(0) + "】分欄距離不正確", scores, getParagraphNum(paraNode)));
                        }
                    }
                    // The column count must match exactly. The message shows the actual w:num
                    // value, or a "not set" text when absent.
                    if (SearchNodeByAttrVal(nextNode, "w:cols", "w:num", num.ToString()) == null)
                    {
                        TORSALIOAttribute snumAtt = SearchAttrByAttrName(nextNode, "w:cols", "w:num");
                        string chkVal = "未設定分欄";
                        if (snumAtt != null)
                        {
                            chkVal = snumAtt.value + "欄";
                        }
                        lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(0) + "】分欄數不正確，應為：" + num + "，實際：" + chkVal, scores, getParagraphNum(paraNode)));
                    }
                    // hasSep false does not forbid a separator; only a required separator that is
                    // missing is reported.
                    if (hasSep)
                    {
                        if (SearchAttrByAttrName(nextNode, "w:cols", "w:sep") == null)
                        {
                            lResult.Add(new ResultInfo("段落【" + (string)paraTextArray.GetValue(0) + "】未設定分隔線", scores, getParagraphNum(paraNode)));
                        }
                    }
                    break;
                }
            }
                
            return lResult;
        }

        /// <summary>
        /// 檢查儲存格格式
        /// </summary>
        /// <param name="tbl">表格路徑</param>
        /// <param name="RowNum">列數</param>
        /// <param name="ColNum">行數</param>
        /// <param name="clauses">檢查規則</param>
        /// <returns></returns>
        public static List<ResultInfo> checkTableCell(TORSALIONode tbl, int RowNum, int ColNum, int scores, params string[] clauses)
        {
            // Clause keys are matched case-sensitively here, unlike in _checkByClause, so
            // "noborder=top" works but "NoBorder=top" matches no case. Each clause looks the cell
            // up afresh with getTableCell, by 1-based row and column. A missing cell gives one
            // "not found" result per clause with an empty location; most other results use
            // getTableNum.
            List<ResultInfo> lResult = new List<ResultInfo>();

            for (int i = 0; i < clauses.Length; i++)
            {
                string clause = "";
                if (((string)clauses.GetValue(i)).Contains("="))
                {
                    clause = (string)((string)clauses.GetValue(i)).Split(new char[] { '=' }).GetValue(0);
                }
                else
                {
                    clause = (string)clauses.GetValue(i).ToString();
                }
                switch (clause)
                {
                    case "noborder":
                        // The side name (top, bottom, left or right) forms the element name
                        // w:<side>, which must appear somewhere in the cell's subtree with w:val
                        // "nil".
                        string[] ifVal = ((string)clauses.GetValue(i)).Split(new char[] { '=' });
                        string lineMsg = "";
                        string lineName = ((string)ifVal.GetValue(1));
                        switch (lineName.ToLower())
                        {
                            case "top": lineMsg = "上框線";
                                break;
                            case "bottom": lineMsg = "下框線";
                                break;
                            case "left": lineMsg = "左框線";
                                break;
                            case "right": lineMsg = "右框線";
                                break;
                        }
                        TORSALIONode tableCell1 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell1 == null)
                        {
                            lResult.Add(new ResultInfo("檢查儲存格格式 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        else
                        {
                            if (SearchNodeByAttrVal(tableCell1, "w:" + lineName, "w:val", "nil") == null)
                            {
                                lResult.Add(new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定" + lineMsg, scores, getTableNum(tableCell1)));
                            }
                        }
                        break;
                    case "textdirection":
                        TORSALIONode tableCell2 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell2 == null)
                        {
                            lResult.Add(new ResultInfo("檢查儲存格文字方向 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // The value is compared with w:textDirection/@w:val ignoring case, but
                        // only the exact spelling "tbRlV" selects the vertical wording for the
                        // message.
                        string cellDirCmd = ((string)((string)clauses.GetValue(i)).Split(new char[] { '=' }).GetValue(1));
                        string cellDirStr = "水平";
                        switch (cellDirCmd)
                        {
                            case "tbRlV":
                                cellDirStr = "垂直";
                                break;
                        }
                        if (SearchNodeByAttrVal((TORSALIONode)tableCell2, "w:textDirection", "w:val", cellDirCmd) == null)
                        {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄段落方向應設定為" + cellDirStr, scores, getTableNum(tableCell2));
                            lResult.Add(ri);
                        }
                        break;
                    case "paragraph":
                        TORSALIONode tableCell3 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell3 == null)
                        {
                            lResult.Add(new ResultInfo("檢查段落格式 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Form: paragraph=text,rule1,rule2. The text finds a paragraph in the cell
                        // by 15-character pieces, and each rule runs as its own
                        // checkParagraphFormat call with -10. '~' stands for '=' inside rules
                        // because '=' already splits the clause, so
                        // "paragraph=Title,jc~center,bold" checks jc=center and bold. An unmatched
                        // text gives one not-found result per rule.
                        string[] paraNode = ((string)clauses.GetValue(i)).Split(new char[] { '=' });
                        string[] cmdArr = ((string)paraNode.GetValue(1)).Split(new char[] { ',' });

                        for (int j = 1; j < cmdArr.Length; j++)
                        {
                            mergeResultList(lResult, checkParagraphFormat(tableCell3, (string)cmdArr.GetValue(0),-10, ((string)cmdArr.GetValue(j)).Replace("~", "=")));
                        }
                        break;
                    case "gridspan":
                        TORSALIONode tableCell4 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell4 == null)
                        {
                            lResult.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Only the form gridspan=N checks anything: the cell needs a w:gridSpan
                        // whose w:val is N. Without '=', no result is produced.
                        if (((string)clauses.GetValue(i)).ToLower().Contains("="))
                        {
                            if (SearchNodeByAttrVal((TORSALIONode)tableCell4, "w:gridSpan", "w:val", ((string)clauses.GetValue(i)).Split(new char[]{'='}).GetValue(1).ToString()) == null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併儲存格", scores, getTableNum(tableCell4));
                                lResult.Add(ri);
                            }
                        }
                        break;
                    case "valign":
                        TORSALIONode tableCell5 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell5 == null)
                        {
                            lResult.Add(new ResultInfo("檢查儲存格垂直位置 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        //<w:vAlign w:val="center" />
                        string valignVal = ((string)clauses.GetValue(i)).Split(new char[] { '=' }).GetValue(1).ToString().ToLower();
                        // Expected and actual alignments are both named in the message. center and
                        // bottom have their own names, and anything else, including a missing
                        // w:vAlign, is described as top. The result has an empty location.
                        if (SearchNodeByAttrVal((TORSALIONode)tableCell5, "w:vAlign", "w:val", valignVal) == null)
                        {
                            string chkvalignStr = "靠上";
                            switch (valignVal)
                            {
                                case "center": chkvalignStr = "置中";
                                    break;
                                case "bottom": chkvalignStr = "靠下";
                                    break;
                                default: chkvalignStr = "靠上";
                                    break;
                            }
                            string wrongValignStr = "靠上";
                            TORSALIONode wrongVal = SearchNodeByName(tableCell5, "w:vAlign");
                            if (wrongVal != null)
                            {
                                TORSALIOAttribute wrongAtt = wrongVal.attributes.Find(wrongVal.ByAttrName("w:val"));
                                switch (wrongAtt.value)
                                {
                                    case "center": wrongValignStr = "置中";
                                        break;
                                    case "bottom": wrongValignStr = "靠下";
                                        break;
                                }
                            }
                            ResultInfo ri = new ResultInfo("檢查儲存格垂直位置 - 儲存格第" + RowNum + "列第" + ColNum + "欄垂直位置應為：" + chkvalignStr + "，實際：" + wrongValignStr, scores, "");
                            lResult.Add(ri);
                            break;
                        }

                        break;
                    case "vmerge":
                        TORSALIONode tableCell6 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell6 == null)
                        {
                            lResult.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }

                        // With '=' present, whatever follows it, the cell needs a w:vMerge with
                        // w:val "restart", which starts a vertical merge. Without '=', any
                        // w:vMerge, starting or continuing, passes.
                        if (((string)clauses.GetValue(i)).ToLower().Contains("="))
                        {
                            if (SearchNodeByAttrVal((TORSALIONode)tableCell6, "w:vMerge", "w:val", "restart") == null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併或合併錯誤", scores, getTableNum(tableCell6));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        else
                        {
                            //直接檢查有合併選項
                            if (SearchNodeByName(tableCell6, "w:vMerge") == null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未合併", scores, getTableNum(tableCell6));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        break;
                    case "shd":
                        TORSALIONode tableCell7 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell7 == null)
                        {
                            lResult.Add(new ResultInfo("檢查網底 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Without a value, any w:shd under the cell's first w:tcPr passes.
                        // shd=value also requires that w:shd's w:fill to equal the value, ignoring
                        // case.
                        if (!((string)clauses.GetValue(i)).Contains("="))
                        {
                            if (!checkCellShd(getTableCell(tbl, RowNum, ColNum)))
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定網底", scores, getTableNum(tableCell7));
                                lResult.Add(ri);
                            }
                        }
                        else
                        {
                            if (!checkCellShd(getTableCell(tbl, RowNum, ColNum), (string)((string)clauses.GetValue(i)).Split(new char[]{'='}).GetValue(1)))
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定網底或網底顏色不正確", scores, getTableNum(tableCell7));
                                lResult.Add(ri);
                            }
                        }
                        break;
                    case "tl2br":
                        TORSALIONode tableCell8 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell8 == null)
                        {
                            lResult.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Diagonal border from top-left to bottom-right: a w:tl2br with w:val
                        // "single" must appear somewhere in the cell.
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tl2br", "w:val", "single") == null)
                        {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定左上到右下的框線", scores, getTableNum(tableCell8));
                            lResult.Add(ri);
                        }
                        break;
                    case "tr2bl":
                        TORSALIONode tableCell9 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell9 == null)
                        {
                            lResult.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Diagonal border from top-right to bottom-left: a w:tr2bl with w:val
                        // "single" must appear somewhere in the cell.
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tr2bl", "w:val", "single") == null)
                        {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄未設定右上到左下的框線", scores, getTableNum(tableCell9));
                            lResult.Add(ri);
                        }
                        break;
                    case "text":
                        TORSALIONode tableCell10 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell10 == null)
                        {
                            lResult.Add(new ResultInfo("檢查文字 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Passes when one paragraph of the cell has edit distance 0 to the
                        // expected text, that is, equals it. Otherwise each occurrence of the text
                        // is removed from the cell's joined text, and each remaining character
                        // costs 3 points. Cell "ABC" against "AB" leaves "C", giving score -3 and
                        // a count of 1. The result's score is this computed value, not scores.
                        string[] textNode = ((string)clauses.GetValue(i)).Split(new char[] { '=' });
                        string cmd = ((string)textNode.GetValue(1));
                        int noVal = 0;

                        List<TORSALIONode> pNodes = SearchNodesByName(getTableCell(tbl, RowNum, ColNum), "w:p");
                        bool foundCmd = false;


                        string cellText = "";
                        noVal = 0;
                        //先讀取段落內文字
                        for (int m = 0; m < pNodes.Count; m++)
                        {
                            cellText += getNodeText(pNodes[m]);
                            if (compareText(getNodeText(pNodes[m]), cmd) == 0) foundCmd = true;
                        }
                        //以內文字做一比
                        if (foundCmd == false)
                        {
                            for (int s = 0; s < cmd.Length; s++)
                            {
                                // Replace runs cmd.Length times, so occurrences formed by an
                                // earlier removal are removed too: with "AB", "AABB" becomes "AB"
                                // and then "". An empty cell leaves nothing to count, so noVal
                                // stays 0 and no result is added.
                                cellText = cellText.Replace(cmd, "");
                            }
                            noVal = noVal - (cellText.Length * 3);
                        }

                        if (noVal < 0)
                        {
                            lResult.Add(new ResultInfo("第" + RowNum + "列第" + ColNum + "欄共找到" + Math.Abs(noVal / 3) + "個多餘或缺少的字", noVal, getTableNum(getTableCell(tbl, RowNum, ColNum))));
                        }

                        break;
                    case "notext":
                        TORSALIONode tableCell11 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell11 == null)
                        {
                            lResult.Add(new ResultInfo("檢查文字 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        int noValtext = 0;

                        // Any text counts against the cell, since compareText with "" equals the
                        // text's length. Paragraphs "ab" and "c" give -9 and a count of 3.
                        List<TORSALIONode> pNodestext = SearchNodesByName(getTableCell(tbl, RowNum, ColNum), "w:p");
                        for (int s = 0; s < pNodestext.Count; s++)
                        {
                            noValtext = noValtext - (compareText(getNodeText(pNodestext[s]), "") * 3);
                        }
                        if (noValtext < 0)
                        {
                            lResult.Add(new ResultInfo("第" + RowNum + "列第" + ColNum + "欄共找到" + Math.Abs(noValtext / 3) + "個多餘或缺少的字", noValtext, getTableNum(getTableCell(tbl, RowNum, ColNum))));
                        }

                        break;

                    case "nogridspan":
                        TORSALIONode tableCell12 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell12 == null)
                        {
                            lResult.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Reports when w:gridSpan equals the given N; without '=' nothing is
                        // checked.
                        if (((string)clauses.GetValue(i)).ToLower().Contains("="))
                        {
                            if (SearchNodeByAttrVal((TORSALIONode)tableCell12, "w:gridSpan", "w:val", ((string)clauses.GetValue(i)).Split(new char[]{'='}).GetValue(1).ToString()) != null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可合併儲存格", scores, getTableNum(tableCell12));
                                lResult.Add(ri);
                            }
                            break;
                        }
                        break;
                    case "novmerge":
                        TORSALIONode tableCell13 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell13 == null)
                        {
                            lResult.Add(new ResultInfo("檢查合併 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }

                        // With a value, a w:vMerge whose w:val equals it is reported; without one,
                        // any w:vMerge is reported.
                        if (((string)clauses.GetValue(i)).ToLower().Contains("="))
                        {
                            if (SearchNodeByAttrVal((TORSALIONode)tableCell13, "w:vMerge", "w:val", ((string)clauses.GetValue(i)).Split(new char[]{'='}).GetValue(1).ToString()) != null)
                            {

                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄合併錯誤", scores, getTableNum(tableCell13));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        else
                        {
                            if (SearchNodeByName(tableCell13, "w:vMerge") != null)
                            {
                                ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可合併", scores, getTableNum(tableCell13));
                                lResult.Add(ri);
                                break;
                            }
                        }
                        break;
                    case "noshd":
                        TORSALIONode tableCell14 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell14 == null)
                        {
                            lResult.Add(new ResultInfo("檢查網底 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        // Reports any w:shd under the cell's first w:tcPr, whatever its fill.
                        if (checkCellShd(getTableCell(tbl, RowNum, ColNum)))
                        {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定網底", scores, getTableNum(tableCell14));
                            lResult.Add(ri);
                        }
                        break;
                    case "notl2br":
                        TORSALIONode tableCell15 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell15 == null)
                        {
                            lResult.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tl2br", "w:val", "single") != null)
                        {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定左上到右下的框線", scores, getTableNum(tableCell15));
                            lResult.Add(ri);
                        }
                        break;
                    case "notr2bl":
                        TORSALIONode tableCell16 = getTableCell(tbl, RowNum, ColNum);
                        if (tableCell16 == null)
                        {
                            lResult.Add(new ResultInfo("檢查框線 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        if (SearchNodeByAttrVal(getTableCell(tbl, RowNum, ColNum), "w:tr2bl", "w:val", "single") != null)
                        {
                            ResultInfo ri = new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄不可設定右上到左下的框線", scores, getTableNum(tableCell16));
                            lResult.Add(ri);
                        }
                        break;
                    case "width":
                        // Form: width=target,tolerance, both in the raw units of w:tcW/@w:w; the
                        // message converts to centimetres by dividing by 567. "width=1701,50"
                        // accepts 1651 to 1751 and names 3 cm as the target. The values are parsed
                        // before the cell is looked up.
                        string[] widthNode = ((string)clauses.GetValue(i)).Split(new char[] { '=' });
                        double checkWidth = Convert.ToDouble(((string)widthNode.GetValue(1)).Split(new char[] { ',' }).GetValue(0).ToString());
                        double tolerance = Convert.ToDouble(((string)widthNode.GetValue(1)).Split(new char[] { ',' }).GetValue(1).ToString());
                        TORSALIONode tableCellWidth = getTableCell(tbl, RowNum, ColNum);
                        if (tableCellWidth == null)
                        {
                            lResult.Add(new ResultInfo("檢查欄位寬度 - 儲存格第" + RowNum + "列第" + ColNum + "欄找不到儲存格", scores, ""));
                            break;
                        }
                        TORSALIOAttribute tableCellWidthAtt = SearchAttrByAttrName(tableCellWidth,"w:tcW","w:w");
                        if (tableCellWidthAtt == null)
                        {
                            lResult.Add(new ResultInfo("檢查欄位寬度 - 儲存格第" + RowNum + "列第" + ColNum + "欄未設定寬度", scores, ""));
                            break;
                        }
                        //w:tcW w:o:w="3.00cm" w:w="1701"
                        if (Math.Abs(Convert.ToDouble(tableCellWidthAtt.value) - checkWidth) > tolerance)
                        {
                            lResult.Add(new ResultInfo("儲存格第" + RowNum + "列第" + ColNum + "欄寬度應為：" + Math.Round((checkWidth / 567), 1) + "公分，實際：" + Math.Round((Convert.ToDouble(tableCellWidthAtt.value) / 567), 1) + "公分", scores, getTableNum(tableCellWidth)));
                            break;
                        }
                        break;
                }
            }

            return lResult;
        }
        /// <summary>
        /// 檢查列格式
        /// </summary>
        /// <param name="tbl"></param>
        /// <param name="RowNum"></param>
        /// <param name="scores"></param>
        /// <param name="clauses"></param>
        /// <returns></returns>
        public static List<ResultInfo> checkTableRow(TORSALIONode tbl, int RowNum, int scores, params string[] clauses)
        {
            // Only the key "height" is acted on, as height=target,tolerance in the raw units of
            // w:trHeight/@w:val, on the RowNum-th direct w:tr child. "height=567,30" accepts 537
            // to 597 and shows 1 cm in the message. Every result has an empty location.
            List<ResultInfo> lResult = new List<ResultInfo>();

            for (int i = 0; i < clauses.Length; i++)
            {
                string clause = "";
                if (((string)clauses.GetValue(i)).Contains("="))
                {
                    clause = (string)((string)clauses.GetValue(i)).Split(new char[] { '=' }).GetValue(0);
                }
                else
                {
                    clause = (string)clauses.GetValue(i).ToString();
                }
                switch (clause)
                {
                    case "height":
                        string[] heightArr = ((string)clauses.GetValue(i)).Split(new char[] { '=' }).GetValue(1).ToString().Split(new Char[]{','});
                        double checkHeight = Convert.ToDouble(heightArr.GetValue(0));
                        double chTolerance = Convert.ToDouble(heightArr.GetValue(1));
                        TORSALIONode tableRowHeight = getTableRow(tbl, RowNum);
                        if (tableRowHeight == null)
                        {
                            lResult.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列找不到表格列", scores, ""));
                            break;
                        }
                        TORSALIOAttribute tableRowHeightVal = SearchAttrByAttrName(tableRowHeight, "w:trHeight", "w:val");
                        if (tableRowHeightVal == null)
                        {
                            lResult.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列未設定高度", scores, ""));
                            break;
                        }
                        double chedVal = Convert.ToDouble(tableRowHeightVal.value);
                        if(Math.Abs(chedVal-checkHeight)>chTolerance) {
                            lResult.Add(new ResultInfo("檢查表格列高度 - 儲存格第" + RowNum + "列高度設定不正確，應為：" + Convert.ToDouble(Math.Round((checkHeight / 567), 1)) + "公分，實際：" + Convert.ToDouble(Math.Round((chedVal / 567), 1)) + "公分", scores, ""));
                        }
                        break;
                };
            }
                return lResult;
        }
        /// <summary>
        /// 檢查整體文件，目前檢查四周邊界設定
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="clauses"></param>
        /// <returns></returns>
        public static List<ResultInfo> checkDocument(TORSALIONode rootNode, params string[] clauses)
        {
            // Only "margin=side,value" clauses are acted on, where side is top, bottom, left or
            // right. Every w:sectPr in the document is tested, section breaks inside paragraphs
            // included: each one lacking w:pgMar/@w:<side> adds its own "not found" result, and
            // the margin passes if any section is within 100 units of value. For
            // "margin=top,1440", 1380 passes, and the error quotes 1440 / 567 rounded to one
            // decimal, 2.5 cm.
            List<ResultInfo> lResult = new List<ResultInfo>();
            int i = 0;
            while (i < clauses.Length)
            {
                string key = ((string)clauses.GetValue(i)).Split(new char[]{'='}).GetValue(0).ToString();
                switch (key)
                {
                    case "margin":
                        bool marginTop = false;
                        bool marginBottom = false;
                        bool marginLeft = false;
                        bool marginRight = false;
                        string mgNode = ((string)clauses.GetValue(i)).Split(new char[] { '=' }).GetValue(1).ToString().Split(new char[] { ',' }).GetValue(0).ToString();
                        string margin = ((string)clauses.GetValue(i)).Split(new char[] { '=' }).GetValue(1).ToString().Split(new char[] { ',' }).GetValue(1).ToString();
                        string mgPos = "上邊界";
                        switch (mgNode)
                        {
                            case "top":
                                if (marginTop) break;
                                mgPos = "上邊界";
                                break;
                            case "left":
                                if (marginLeft) break;
                                mgPos = "左邊界";
                                break;
                            case "right":
                                if (marginRight) break;
                                mgPos = "右邊界";
                                break;
                            case "bottom":
                                if (marginBottom) break;
                                mgPos = "下邊界";
                                break;
                        }
                        List<TORSALIONode> sectPrs = SearchNodesByName(rootNode, "w:sectPr");
                        for (int j = 0; j < sectPrs.Count; j++)
                        {
                            TORSALIOAttribute sectAtt = SearchAttrByAttrName(sectPrs[j], "w:pgMar", "w:" + mgNode);

                            if (sectAtt == null)
                            {
                                lResult.Add(new ResultInfo("檢查邊界設定 - 找不到邊界設定", -10, ""));
                            }
                            else
                            {
                                if (Math.Abs(Convert.ToDouble(sectAtt.value) - Convert.ToDouble(margin)) <= 100)
                                {
                                    switch (mgNode)
                                    {
                                        case "top":
                                            marginTop = true;
                                            break;
                                        case "bottom":
                                            marginBottom = true;
                                            break;
                                        case "left":
                                            marginLeft = true;
                                            break;
                                        case "right":
                                            marginRight = true;
                                            break;
                                    }
                                }
                            }
                        }
                        switch (mgNode)
                        {
                            case "top":
                                if (!marginTop) lResult.Add(new ResultInfo("上邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(margin) / 567, 1) + "公分", -10, ""));
                                break;
                            case "bottom":
                                if (!marginBottom) lResult.Add(new ResultInfo("下邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(margin) / 567, 1) + "公分", -10, ""));
                                break;
                            case "left":
                                if (!marginLeft) lResult.Add(new ResultInfo("左邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(margin) / 567, 1) + "公分", -10, ""));
                                break;
                            case "right":
                                if (!marginRight) lResult.Add(new ResultInfo("右邊界設定錯誤，應為：" + Math.Round(Convert.ToDouble(margin) / 567, 1) + "公分", -10, ""));
                                break;
                        }
                        break;
                };
                i++;
            }
      
                return lResult;
        }

        /// <summary>
        /// 檢查表格行
        /// </summary>
        /// <param name="tbl"></param>
        /// <param name="RowNum"></param>
        /// <param name="ColNum"></param>
        /// <param name="scores">錯誤則回傳此值</param>
        /// <param name="sequences">1.1,1.2,1.3,1.4</param>
        /// <returns></returns>
        public static List<ResultInfo> checkParagraphOfCell(TORSALIONode tbl, int RowNum, int ColNum, int scores, params string[] sequences)
        {
            // The i-th expected text is checked against the i-th w:p below the cell, counted
            // through SearchNodesByName, and passes when that paragraph's text contains it. Each
            // expected text without a paragraph gets a "not found" result. Every result uses -10,
            // not scores.
            List<ResultInfo> lResult = new List<ResultInfo>();
            TORSALIONode tableCell = getTableCell(tbl, RowNum, ColNum);

            if (tableCell == null)
            {
                lResult.Add(new ResultInfo("檢查儲存格段落 - 找不到儲存格", -10, ""));
            }
            else
            {
                List<TORSALIONode> parNodes = SearchNodesByName(tableCell, "w:p");
                for(int i = 0; i<sequences.Length;i++){
                    //找不到段落
                    if (parNodes.Count <= i)
                    {
                        lResult.Add(new ResultInfo("檢查儲存格段落 - 找不到段落【" +( string)sequences.GetValue(i) + "】", -10, getTableNum(tableCell)));
                    }
                    else if(!getNodeText(parNodes[i]).Contains((string)sequences.GetValue(i)))
                    {
                        //段落不符合要求
                        if (((string)sequences.GetValue(i)) != "")
                            lResult.Add(new ResultInfo("檢查儲存格段落 - 第" + (i + 1) + "行應為：" + (string)sequences.GetValue(i) + "，實際：" + getNodeText(parNodes[i]), -10, getTableNum(tableCell)));
                    }
                }
            }
            return lResult;
        }

        
        private static bool checkIsParaDistribute(TORSALIONode cell)
        {
            // True only when every paragraph of the cell has w:jc "distribute"; a cell without
            // paragraphs also gives true.
            List<TORSALIONode> paras = SearchNodesByName(cell, "w:p");
            for(int i=0;i<paras.Count;i++){
                if (SearchNodeByAttrVal(paras[i], "w:jc", "w:val", "distribute") == null)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        ///<w:textDirection w:val="tbRlV" ></w:textDirection> 尋找值為tbRlV
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private static bool checkIsTextVertical(TORSALIONode cell)
        {
            // True when a w:textDirection with w:val "tbRlV", ignoring case, appears anywhere in
            // the cell.
            if (SearchNodeByAttrVal(cell, "w:textDirection", "w:val", "tbRlV") == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 檢查文字內容部分
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="ce"></param>
        /// <param name="FontName"></param>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        private static bool checkCellFont(TORSALIONode cell, string ce, string FontName, int fontSize)
        {
            // Every paragraph must pass CheckFont, and the first failure ends the loop; the
            // integer size is widened to the double CheckFont takes.
            List<TORSALIONode> paras = SearchNodesByName(cell, "w:p");

            for (int i = 0; i < paras.Count; i++)
            {
                if (!CheckFont(paras[i], ce, FontName, fontSize))
                    return false;
            }
            return true;
        }
        private static bool checkCellShd(TORSALIONode cell)
        {
            // Looks in the first w:tcPr found depth-first under the cell for any w:shd; a cell
            // with no w:tcPr has no shading.
            TORSALIONode pNode = SearchNodeByName(cell,"w:tcPr");
            if (pNode == null)
            {
                return false;
            }
            else
            {
                //變看子Node是否有shd
                if (SearchNodeByName(pNode, "w:shd") == null) return false;
                return true;
            }
        }
        private static bool checkCellShd(TORSALIONode cell, string color)
        {
            // Same as the overload above, but the w:shd must have a w:fill equal to color,
            // ignoring case.
            TORSALIONode pNode = SearchNodeByName(cell, "w:tcPr");
            if (pNode == null)
            {
                return false;
            }
            else
            {
                //變看子Node是否有shd
                if (SearchNodeByAttrVal(pNode, "w:shd", "w:fill", color) == null) return false;
                return true;
            }
        }
        /// <summary>
        /// 取得表格儲存格目標
        /// </summary>
        /// <param name="tbl">tbl路徑</param>
        /// <param name="row">列</param>
        /// <param name="col">行</param>
        /// <returns></returns>
        private static TORSALIONode getTableCell(TORSALIONode tbl, int row, int col)
        {
            // Row and column are 1-based and count only direct w:tr children of tbl and direct
            // w:tc children of each row, so rows of nested tables and non-cell children are
            // skipped. Row 2, column 3 is the third w:tc of the second w:tr. Zero, negative or
            // too-large indices return null, and a row beyond tbl's child count returns null at
            // once.
            if (tbl == null) return null;
            List<TORSALIONode> trs = new List<TORSALIONode>();
            int newRow = 0;
            for (int i = 0; i < tbl.subnodes.Count; i++)
            {
                if (row > tbl.subnodes.Count) return null;
                if (tbl.subnodes[i].name == "w:tr")
                {
                    newRow = newRow + 1;
                    trs.Add(tbl.subnodes[i]);
                    int newCol = 0;
                    for (int j = 0; j < tbl.subnodes[i].subnodes.Count; j++)
                    {
                        if (tbl.subnodes[i].subnodes[j].name == "w:tc")
                        {
                            newCol = newCol + 1;
                            if (newRow == row && newCol == col)
                            {
                                return tbl.subnodes[i].subnodes[j];
                            }
                        }
                    }
                }
            }
            return null;
        }
        private static TORSALIONode getTableRow(TORSALIONode tbl, int row)
        {
            // Same 1-based counting as getTableCell, over direct w:tr children only.
            if (tbl == null) return null;
            int newRow = 0;
            for (int i = 0; i < tbl.subnodes.Count; i++)
            {
                if (row > tbl.subnodes.Count) return null;
                if (tbl.subnodes[i].name == "w:tr")
                {
                    newRow = newRow + 1;
                    if (newRow == row)
                    {
                        return tbl.subnodes[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 搜尋表格，搜尋是否有對應的段落即為該表格的路徑
        /// </summary>
        /// <param name="StartNode">起始點</param>
        /// <param name="ParagraphText">段落文字</param>
        /// <returns></returns>
        private static List<TORSALIONode> SearchTable(TORSALIONode StartNode, string ParagraphText, bool IsSimilarity)
        {
            // Only w:tbl elements that are direct children of StartNode are examined. A table is
            // added once, at its first cell whose content the structural SearchParagraph matches,
            // and its remaining cells are not searched.
            List<TORSALIONode> tablePaths = new List<TORSALIONode>();
            List<TORSALIONode> nTbls = StartNode.subnodes.FindAll(StartNode.ByName("w:tbl"));
            for (int i = 0; i < nTbls.Count; i++)
            {
                bool foundPara = false;
                List<TORSALIONode> nTrs = nTbls[i].subnodes.FindAll(nTbls[i].ByName("w:tr"));
                for (int j = 0; j < nTrs.Count && !foundPara; j++)
                {
                    List<TORSALIONode> nTcs = nTrs[j].subnodes.FindAll(nTrs[j].ByName("w:tc"));
                    for (int k = 0; k < nTcs.Count && !foundPara; k++)
                    {
                        ParaSourceData psd = SearchParagraph(nTcs[k], ParagraphText, IsSimilarity);
                        if (psd != null)
                        {
                            tablePaths.Add(nTbls[i]);
                            foundPara = true;
                        }
                    }
                }
            }
            return tablePaths;
        }
        /// <summary>
        /// 以文字尋找段落
        /// </summary>
        /// <param name="node">起始node</param>
        /// <param name="text">段落文字</param>
        /// <returns></returns>
        internal static TORSALIONode SearchParagraph(TORSALIONode node, params string[] text)
        {
            // Returns the first w:p in document order whose getNodeText contains any of the given
            // strings; unlike the structural overload, matching is case- and space-sensitive.
            // SearchNodesByName does not descend into a matched w:p, so a paragraph nested in
            // another is reached only as part of the outer paragraph's text.
            List<TORSALIONode> paragraphs = SearchNodesByName(node, "w:p");
            for (int i = 0; i < paragraphs.Count; i++)
            {
                    string nodeText = getNodeText(paragraphs[i]);
                    for (int j = 0; j < text.Length; j++)
                    {
                        if (nodeText.Contains((string)text.GetValue(j)))
                            return paragraphs[i];
                    }
            }
            return null;
        }
        /// <summary>
        /// 檢查字型格式
        /// </summary>
        /// <param name="paramNode"></param>
        /// <param name="ce"></param>
        /// <param name="fontName"></param>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        private static bool CheckFont(TORSALIONode paramNode, string ce, string fontName, double fontSize)
        {
            //取得style Node
            string tmpDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
            // styles.xml is loaded from the extracted copy on every call. A paragraph without
            // w:pStyle is checked on its first w:rPr and its w:rFonts, and one with a w:pStyle is
            // checked against the matching style definition and then its w:rFonts. fontSize -1
            // skips the size test, and fontName "NOFONT" skips the font test in the first branch.
            TORSALIONode styleNode = getNode(tmpDir + "\\word\\styles.xml", "w:styles");
            if (styleNode == null) return false;

            //取得pStyle Value
            TORSALIOAttribute styleValue = SearchAttrByAttrName(paramNode, "w:pStyle", "w:val");
            //pStyle為空表示word設定為正常段落
            if (styleValue == null)
            {
                //段落無值表示有文字的情況才去判斷，反之不判斷
                if (SearchNodeByName(paramNode, "w:t") != null)
                {
                    // Paragraphs without any w:t pass outright. The first w:rPr found must exist.
                    // If it has no w:sz, the size is taken as 12 points, so only 12 or -1 pass;
                    // otherwise some w:sz inside it must equal twice fontSize, so 10.5 must match
                    // "21".
                    TORSALIONode rPr = SearchNodeByName(paramNode, "w:rPr");
                    //檢查字體大小
                    if (rPr != null)
                    {
                        TORSALIONode szNode = SearchNodeByAttrVal(rPr, "w:sz", "w:val", Convert.ToString(fontSize * 2));
                        TORSALIOAttribute size = SearchAttrByAttrName(rPr, "w:sz", "w:val");
                        bool doFontSize = false;
                        if (size == null)
                        {
                            doFontSize = true;
                        }
                        //沒找到且不為-1
                        if (szNode == null && doFontSize == false && fontSize != -1)
                        {
                            return false;
                        }
                        else if (doFontSize && fontSize != 12 && fontSize != -1)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    if (fontName == "NOFONT") return true;
                    //檢查中文字形
                    List<TORSALIONode> fts = SearchNodesByName(paramNode, "w:rFonts");
                    // Names are compared attribute by attribute on each w:rFonts. An attribute
                    // named ce decides: with '&' alternatives a match returns true and a mismatch
                    // returns false, while a single name returns true on a match and keeps
                    // scanning otherwise. Any other attribute returns true at once when the
                    // expected name is one of the two fixed names tested there.
                    bool foundFont = false;
                    for (int i = 0; i < fts.Count && !foundFont; i++)
                    {
                        for (int j = 0; j < fts[i].attributes.Count && !foundFont; j++)
                        {
                            if (ce.ToLower() == fts[i].attributes[j].name.ToLower())
                            {
                                if (fontName.Contains("&"))
                                {
                                    string[] fontNameArr = fontName.Split(new char[] { '&' });
                                    for (int k = 0; k < fontNameArr.Length; k++)
                                    {
                                        string fName = (string)fontNameArr.GetValue(k);
                                        if (fts[i].attributes[j].value == fName)
                                        {
                                            return true;
                                        }
                                    }

                                    if (foundFont == false) return false;
                                }
                                else
                                {
                                    if (fts[i].attributes[j].value == fontName) return true;  
                                }
                            }
                            else
                            {
                                if (fontName.Contains("&"))
                                {
                                    string[] fontNameArr = fontName.Split(new char[] { '&' });
                                    for (int k = 0; k < fontNameArr.Length; k++)
                                    {
                                        if (((string)fontNameArr.GetValue(k)) == "Calibri" || ((string)fontNameArr.GetValue(k)) == "新細明體")
                                        {
                                            return true;

                                        }
                                    }
                                }
                                else
                                {
                                    //不檢查defaultstyle的fontname，因word node已不見
                                    if (fontName == "Calibri" || fontName == "新細明體") return true;
                                }
                            }
                        }
                    }

                    // Reached when no attribute settled the outcome, including when the paragraph
                    // has no w:rFonts.
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                //檢查文件的style node，檢查ID抓值
                TORSALIONode torsaLioNodeT = SearchNodeByAttrVal(styleNode, "w:style", "w:styleId", styleValue.value);

                // The style is looked up by w:styleId anywhere in styles.xml, and size is tested
                // only when fontSize is neither 0 nor -1 and the style exists. If the style has no
                // matching w:sz and fontSize is not 12, the paragraph's first w:rPr must supply
                // it; the method then returns at once, so a match there skips the font-name test
                // below.
                if (fontSize != 0 && torsaLioNodeT != null && fontSize != -1)
                {
                    TORSALIONode checkFontNode = SearchNodeByAttrVal(torsaLioNodeT, "w:sz", "w:val", Convert.ToString(fontSize*2));

                    if (checkFontNode == null && fontSize != 12)
                    {
                        //override style屬性
                        TORSALIONode rPr = SearchNodeByName(paramNode, "w:rPr");
                        if (rPr != null)
                        {
                            checkFontNode = SearchNodeByAttrVal(rPr, "w:sz", "w:val", Convert.ToString(fontSize * 2));
                            if (checkFontNode == null && fontSize != 12) return false;
                            return true;
                        }
                        return false;
                    }
                }



                //檢查字形
                List<TORSALIONode> fts = SearchNodesByName(paramNode, "w:rFonts");
                // Each w:rFonts attribute named ce must name the expected font or one of its '&'
                // alternatives; with no such attribute the paragraph passes.
                for (int j = 0; j < fts.Count; j++)
                {
                    for (int k = 0; k < fts[j].attributes.Count; k++)
                    {
                        if (ce.ToLower() == fts[j].attributes[k].name.ToLower())
                        {
                            if (fontName.Contains("&"))
                            {
                                string[] fontNameArr = fontName.Split(new char[] { '&' });
                                bool foundFont = false;
                                for (int l = 0; l < fontNameArr.Length; l++)
                                {
                                    string fName = (string)fontNameArr.GetValue(l);
                                    if (fts[j].attributes[k].value == fName)
                                    {
                                        foundFont = true;
                                        break;
                                    }
                                }
                                if (!foundFont) return false;
                            }
                            else
                            {
                                if (fts[j].attributes[k].value != fontName) return false;
                            }
                        }
                        

                    }
                }
                return true;
            }
        }
        /// <summary>
        /// 取得word段落文字
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static string getNodeText(TORSALIONode node)
        {
            // Joins the values of all w:t descendants in depth-first order with nothing in
            // between, and returns "" when there are none. Tabs and breaks held in other elements
            // add no characters, while ruby guide text stored in w:t is included.
            List<TORSALIONode> tNodes = SearchNodesByName(node, "w:t");
            string sParaText = "";
            for (int j = 0; j < tNodes.Count; j++)
            {
                sParaText += tNodes[j].value;
            }
            return sParaText;
        }
        /// <summary>
        /// 比較兩文句之差異數
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        private static int compareText(string source, string target)
        {
            // Levenshtein edit distance: dist[i, j] is the fewest single-character insertions,
            // deletions or substitutions that turn the first i characters of source into the first
            // j of target. "ABC" against "AB" gives 1, and any text against "" gives its length.
            // Time and memory grow with the product of the two lengths.
            int sourceLength = source.Length;
            int targetLength = target.Length;
            int[,] dist = new int[sourceLength + 1, targetLength + 1];
            for (int i = 0; i <= sourceLength; i++) dist[i, 0] = i;
            for (int j = 0; j <= targetLength; j++) dist[0, j] = j;
            for (int i = 1; i <= sourceLength; i++)
            {
                for (int j = 1; j <= targetLength; j++)
                {
                    dist[i, j] = Math.Min(Math.Min(dist[i - 1, j] + 1, dist[i, j - 1] + 1), dist[i - 1, j - 1] + ((source.Substring(i - 1, 1) == target.Substring(j - 1, 1)) ? 0 : 1));
                }
            }
            return dist[sourceLength, targetLength];
        }
        /// <summary>
        /// 從指定的檔案路徑取得xml node
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        private static TORSALIONode getNode(string sFilePath, string NodeName)
        {
            // Always returns a node: for a missing file the result is an empty TORSALIONode, so
            // callers' null checks do not detect a missing part, and an absent file reads as
            // having no text. The file is read as UTF-8 and handed to TORSALIONode.AddNode through
            // an XmlReader, with NodeName and level 0.
            TORSALIONode NodeInfo = new TORSALIONode();
            if (File.Exists(sFilePath))
            {
                String xml = File.ReadAllText(sFilePath, Encoding.UTF8);
                XmlReader reader = XmlReader.Create(new StringReader(xml));
                NodeInfo.AddNode(NodeName, reader, 0);
            }
            return NodeInfo;
        }
        /// <summary>
        /// Depth-first and pre-order: each child is tested, then its subtree, before the next
        /// child, and the first match is returned, or null. StartNode must not be null.
        /// </summary>
        internal static TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            TORSALIONode torsaLio = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    torsaLio = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    torsaLio = SearchNodeByName(StartNode.subnodes[i], NodeName);
                    if (torsaLio != null)
                    {
                        break;
                    }
                }
            }

            return torsaLio;
        }
        /// <summary>
        /// 用NodeName去比對節點的值是否跟NodeValue相同，該值直接位於<NodeName></NodeName>中間
        /// </summary>
        /// <param name="StartNode">起始node</param>
        /// <param name="NodeName">要找的node</param>
        /// <param name="NodeValue">node的值</param>
        /// <returns></returns>
        internal static TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            // Compares the node's own text value with NodeValue, both trimmed and ignoring case,
            // and returns the first match in depth-first order.
            TORSALIONode torsaLio = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Trim()==NodeValue.ToLower().Trim())
                {
                    torsaLio = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    torsaLio = SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                    if (torsaLio != null)
                    {
                        break;
                    }
                }
            }

            return torsaLio;
        }
        private static TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            // Like SearchNodeByValue, but the node's value only has to contain NodeValue, ignoring
            // case and without trimming.
            TORSALIONode torsaLio = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    torsaLio = StartNode.subnodes[i];
                    break;
                }
                else
                {
                    torsaLio = SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                    if (torsaLio != null)
                    {
                        break;
                    }
                }
            }

            return torsaLio;
        }
        /// <summary>段落的文字 run：段落本身的 w:r 與其超連結裡的 w:r，依文件順序</summary>
        internal static List<TORSALIONode> ParagraphRuns(TORSALIONode paragraph)
        {
            // && binds tighter than ||, so a run is kept when its parent is the paragraph, or when
            // its parent is a w:hyperlink whose parent is the paragraph. Runs nested any deeper
            // are left out.
            return SearchNodesByName(paragraph, "w:r").FindAll(n => n.ParentNode == paragraph || n.ParentNode.name == "w:hyperlink" && n.ParentNode.ParentNode == paragraph);
        }

        /// <summary>run 的 w:t；注音 (ruby) run 取其 rubyBase 的字</summary>
        internal static List<TORSALIONode> RunTextNodes(TORSALIONode run)
        {
            // A ruby run yields the w:t nodes of its base text, leaving out the guide text; any
            // other run yields only its direct w:t children.
            TORSALIONode rubyBase = SearchNodeByName(run, "w:rubyBase");
            return rubyBase == null ? run.subnodes.FindAll(run.ByName("w:t")) : SearchNodesByName(rubyBase, "w:t");
        }

        /// <summary>
        /// Collects matches in depth-first document order. A matching node is added but not
        /// searched inside, so a w:r within another w:r, or a w:p in a text box inside a paragraph,
        /// is not listed separately. A null start gives an empty list.
        /// </summary>
        internal static List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            if (StartNode == null) return new List<TORSALIONode>();
            List<TORSALIONode> NodeList = new List<TORSALIONode>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == NodeName)
                {
                    NodeList.Add(StartNode.subnodes[i]);
                }
                else
                {
                    List<TORSALIONode> Nodes = SearchNodesByName(StartNode.subnodes[i], NodeName);
                    for (int j = 0; j < Nodes.Count; j++)
                    {
                        NodeList.Add(Nodes[j]);
                    }
                }
            }

            return NodeList;
        }

        /// <summary>
        /// Walks ParentNode links upward and returns the nearest ancestor with the name, or null at
        /// the root; the node itself is never returned.
        /// </summary>
        private static TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
            if (CurrentNode == null) return null;

            if (CurrentNode.ParentNode == null)
            {
                return null;
            }

            if (CurrentNode.ParentNode.name == ParentName)
            {
                return CurrentNode.ParentNode;
            }
            else
            {
                return SearchParentNodeByName(CurrentNode.ParentNode, ParentName);
            }
        }
        /// <summary>
        /// Element names are compared exactly, but attribute names and values ignoring case. It
        /// also searches inside a node whose name matched but whose attributes did not, so a
        /// matching element at any depth is found. A null root gives null.
        /// </summary>
        internal static TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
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
                TORSALIONode torsaLio = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (torsaLio != null) return torsaLio;
            }
            return null;
        }
        /// <summary>
        /// Returns the attribute itself from the first element, depth-first, that has NodeName and
        /// an attribute named exactly AttrName, case-sensitive. Elements with the name but without
        /// that attribute are passed over. Root must not be null.
        /// </summary>
        internal static TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName)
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
                TORSALIOAttribute torsaLio = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (torsaLio != null) return torsaLio;
            }
            return null;
        }
        /// <summary>
        /// Follows PreviousNode links until a node with the name is found; recursion depth grows
        /// with the number of siblings skipped.
        /// </summary>
        private static TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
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
        /// <summary>
        /// Follows NextNode links until a node with the name is found, or returns null at the end
        /// of the sibling chain.
        /// </summary>
        private static TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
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
        /// Reads only the w:sectPr that is a direct child of RootNode, so section breaks in
        /// paragraphs are not seen. "textdirection" needs a w:textDirection with the given value,
        /// and "default" passes when none matches. "orient" with "landscape" needs w:pgSz
        /// w:orient="landscape", and any other value needs its absence. Unknown function names
        /// return true.
        /// </summary>
        private static bool CheckDocumentSetting(TORSALIONode RootNode, string FuncName, string Parameters)
        {
            switch (FuncName.ToLower())
            {
                case "textdirection":
                    TORSALIONode sectPrNode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (sectPrNode == null) return false;

                    TORSALIONode cNode = SearchNodeByAttrVal(sectPrNode, "w:textDirection", "w:val", Parameters);
                    if (cNode != null)
                    {
                        return true;
                    }
                    else
                    {
                        if (cNode == null)
                        {
                            if (Parameters.ToLower() == "default") return true;
                            return false;
                        }
                        return false;
                    }
                case "orient":
                    TORSALIONode sectPrNode2 = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (sectPrNode2 == null) return false;

                    switch (Parameters.ToLower())
                    {
                        case "landscape":
                            if (SearchNodeByAttrVal(sectPrNode2, "w:pgSz", "w:orient", "landscape") == null) return false;
                            break;
                        default:
                            if (SearchNodeByAttrVal(sectPrNode2, "w:pgSz", "w:orient", "landscape") != null) return false;
                            break;
                    }
                    break;
            }

            return true;
        }
        /// <summary>
        /// Finds the paragraph, which is the node itself, else its nearest w:p ancestor, else its
        /// first w:p descendant. It returns "para=N", where N is the paragraph's 1-based position
        /// among its w:p siblings. Other siblings such as tables are not counted, and a paragraph
        /// in a table cell is numbered within that cell, so in a body [p, tbl, p] the last
        /// paragraph is "para=2". With no paragraph the result is "para=0", and a null node gives
        /// "".
        /// </summary>
        public static string getParagraphNum(TORSALIONode node)
        {
            if (node == null) return "";
            int num = 0;
            //XML內容跑版時無法取得正確段落，所以還加了null值判斷
            TORSALIONode sttTmp = node.name=="w:p"?node:SearchParentNodeByName(node, "w:p");
            if (sttTmp == null) sttTmp = SearchNodeByName(node, "w:p");
            if (sttTmp != null)
            {
                num++;
                while (sttTmp.PreviousNode != null)
                {
                    sttTmp = sttTmp.PreviousNode;
                    if (sttTmp.name == "w:p")
                    {
                        num++;
                    }
                }
            }
            return "para=" + num;
        }
        /// <summary>
        /// Produces "tablenum=N" for a table node and "table=T_R_C" for anything else, each number
        /// 1-based. A paragraph is first lifted to its enclosing w:tc, and any other node is taken
        /// to be the cell itself.
        /// </summary>
        public static string getTableNum(TORSALIONode node)
        {
            int tableNum = 0;
            int rowNum = 0;
            int colNum = 0;
            TORSALIONode nextNode = new TORSALIONode();

            // N starts at 1 and grows by one for each w:tbl visited while walking back along the
            // PreviousNode chain.
            if (node.name == "w:tbl")
            {
                if (node != null)
                {
                    tableNum = tableNum + 1;
                    nextNode = node.PreviousNode;
                    while (nextNode != null)
                    {
                        nextNode = nextNode.PreviousNode;
                        if (nextNode != null)
                        {
                            if (nextNode.name == "w:tbl")
                                tableNum = tableNum + 1;

                        }
                    }
                }
                return "tablenum=" + tableNum;
            }
            else
            {
                //傳進來的值如果為w:p則運用SearchParentNodeByName往上找，但如果傳進來的值即為w:tc則不需重找
                TORSALIONode sttTmp = node.name == "w:p" ? SearchParentNodeByName(node, "w:tc") : node;
                if (sttTmp != null)
                {
                    // C counts the cell and the earlier w:tc siblings, leaving out other row
                    // children. R does the same for the enclosing w:tr, and T for the enclosing
                    // w:tbl. The third cell of the second row of the first table gives
                    // "table=1_2_3", and without an enclosing cell every part stays 0.
                    colNum = colNum + 1;
                    while (sttTmp.PreviousNode != null)
                    {
                        sttTmp = sttTmp.PreviousNode;
                        if (sttTmp != null)
                            if (sttTmp.name == "w:tc")
                                colNum = colNum + 1;
                    }
                    TORSALIONode x = SearchParentNodeByName(sttTmp, "w:tr");
                    if (x != null)
                    {
                        rowNum = rowNum + 1;
                        while (x.PreviousNode != null)
                        {
                            x = x.PreviousNode;
                            if (x != null)
                                if (x.name == "w:tr")
                                    rowNum = rowNum + 1;
                        }
                    }
                    TORSALIONode y = SearchParentNodeByName(x, "w:tbl");
                    if (y != null)
                    {
                        tableNum = tableNum + 1;
                        while (y.PreviousNode != null)
                        {
                            y = y.PreviousNode;
                            if (y != null)
                                if (y.name == "w:tbl")
                                    tableNum = tableNum + 1;
                        }
                    }
                    return "table=" + tableNum + "_" + rowNum + "_" + colNum;
                }
                else
                {
                    return "table=" + tableNum + "_" + rowNum + "_" + colNum;
                }
            }
        }
        /// <summary>
        /// 檢查段落內文字
        /// </summary>
        /// <param name="StartNode">起始點</param>
        /// <param name="Text">要找尋的字串</param>
        /// <param name="IsSimilarity">是否為相似度判斷(True：是，False：否)</param>
        /// <returns></returns>
        internal static ParaSourceData SearchParagraph(TORSALIONode StartNode, string Text, bool IsSimilarity)
        {
            //IsSimilarity：是否判斷相似度
            ParaSourceData psd = new ParaSourceData();

            // Searches the direct children of StartNode, descending into tables cell by cell and
            // into any other element's children, and returns the first match or null. For a w:p,
            // the text is built only from runs directly under it or under a w:hyperlink child,
            // using the base text of ruby runs. A run without w:t is checked for a text box at the
            // fixed element path, and that box's paragraphs are searched first.
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                TORSALIONode iNode = StartNode.subnodes[i];
                //w:p、w:hyperlink
                switch (iNode.name.ToLower())
                {
                    case "w:p":
                        string nodeText = "";


                        for (int j = 0; j < iNode.subnodes.Count; j++)
                        {
                            switch (iNode.subnodes[j].name.ToLower())
                            {
                                case "w:hyperlink":
                                    /**
                                     * hyperlink node向下一layer找文字
                                     * ex: <w:hyperlink w:anchor="_Toc354724980">
                                 */
                                    for (int k = 0; k < iNode.subnodes[j].subnodes.Count; k++)
                                    {
                                        switch (iNode.subnodes[j].subnodes[k].name.ToLower())
                                        {
                                            case "w:r":
                                                List<TORSALIONode> nodes = iNode.subnodes[j].subnodes[k].subnodes.FindAll(iNode.ByName("w:t"));
                                                if (nodes.Count != 0)
                                                {
                                                    for (int l = 0; l < nodes.Count; l++)
                                                    {
                                                        nodeText += nodes[l].value;
                                                    }
                                                }
                                                else
                                                {
                                                    //文字方塊內的段落
                                                    string pathName = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                                    TORSALIONode torsalio = SearchNodeByPath(iNode.subnodes[j].subnodes[k], pathName);
                                                    if (torsalio != null)
                                                    {
                                                        ParaSourceData psdTmp = SearchParagraph(torsalio, Text, IsSimilarity);
                                                        if (psdTmp != null) return psdTmp;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                case "w:r":
                                    //判斷有無Ruby Node，有Ruby屬性直接抓base即可，不用判斷中文音標
                                    TORSALIONode rubyNode = SearchNodeByName(iNode.subnodes[j], "w:ruby");
                                    if (rubyNode != null)
                                    {
                                        TORSALIONode rubyBaseNode = SearchNodeByName(rubyNode, "w:rubyBase");
                                        List<TORSALIONode> lNodes = rubyBaseNode.subnodes.FindAll(rubyBaseNode.ByName("w:r"));
                                        for (int k = 0; k < lNodes.Count; k++)
                                        {
                                            List<TORSALIONode> nodes = lNodes[k].subnodes.FindAll(rubyBaseNode.ByName("w:t"));
                                            if (nodes.Count != 0)
                                            {
                                                for (int l = 0; l < nodes.Count; l++)
                                                {
                                                    nodeText += nodes[l].value;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        List<TORSALIONode> nodes = iNode.subnodes[j].subnodes.FindAll(iNode.ByName("w:t"));
                                        if (nodes.Count != 0)
                                        {
                                            for (int k = 0; k < nodes.Count; k++)
                                            {
                                                nodeText += nodes[k].value;
                                            }
                                        }
                                        else
                                        {
                                            //文字方塊內的段落
                                            string pathName = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";
                                            TORSALIONode torsalio = SearchNodeByPath(iNode.subnodes[j], pathName);
                                            if (torsalio != null)
                                            {
                                                ParaSourceData psdTmp = SearchParagraph(torsalio, Text, IsSimilarity);
                                                if (psdTmp != null) return psdTmp;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        // The containment test ignores spaces and case. s1 below comes from the
                        // raw text, so it is -1 when the match needs that normalisation; s1 + 1 is
                        // then 0, and wtStart becomes the first run.
                        if (nodeText.ToLower().Replace(" ", "").IndexOf(Text.ToLower().Replace(" ", "")) >= 0)
                        {
                            psd = new ParaSourceData();
                            psd.ParaNode = iNode;


                            //段落-頁首(1)
                            int s1 = nodeText.IndexOf(Text);
                            int s2 = s1 + Text.Length;
                            int runInd = -1;
                            int numIndex = 0;
                            bool isStart = false;
                            List<TORSALIONode> runNodes = SearchNodesByName(psd.ParaNode, "w:r");
                            string tmpText = "";
                            // Run bounds come from summing raw w:t lengths over the
                            // SearchNodesByName runs. wtStart is the first run at which the sum
                            // reaches s1 + 1, and wtEnd is the last run whose sum is still at most
                            // s2. For runs "AB", "CD", "EF" and Text "CD", s1 = 2 and s2 = 4,
                            // which gives wtStart = wtEnd = 1.
                            for (int j = 0; j < runNodes.Count; j++)
                            {
                                runInd++;  //順序代表node陣列
                                // A ruby run gives its base text, as in nodeText.
                                List<TORSALIONode> tNodes = RunTextNodes(runNodes[j]);
                                for (int k = 0; k < tNodes.Count; k++)
                                {
                                    numIndex += tNodes[k].value.Length;
                                    tmpText += tNodes[k].value.Trim();
                                    if (numIndex >= (s1 + 1) && !isStart)
                                    {
                                        isStart = true;
                                        psd.wtStart = runInd;
                                    }
                                    if (numIndex <= s2)
                                    {
                                        psd.wtEnd = runInd;
                                    }
                                    else
                                    {
                                        // Without similarity, the paragraph is accepted only when
                                        // the trimmed text gathered from its start equals Text.
                                        // That is checked once a run passes the end of the match,
                                        // and again, ignoring spaces, after the last run, so the
                                        // whole paragraph must read as Text. With similarity, the
                                        // first run past the match, or the end of the runs,
                                        // returns the result.
                                        if (!IsSimilarity)
                                        {
                                            if (tmpText.ToLower() == Text.ToLower())
                                            {
                                                return psd;
                                            }
                                        }
                                        else
                                        {
                                            return psd;
                                        }
                                    }

                                }
                            }
                            if (!IsSimilarity)
                            {
                                if (tmpText.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ", ""))
                                {
                                    return psd;
                                }
                            }
                            else
                            {
                                return psd;
                            }
                        }
                        // A rejected paragraph does not end the search; the next child is tried.
                        break;
                    case "w:tbl":
                        // Tables are searched cell by cell in row order, and the first cell-level
                        // match is returned.
                        List<TORSALIONode> lTrs = iNode.subnodes.FindAll(iNode.ByName("w:tr"));
                        for (int j = 0; j < lTrs.Count; j++)
                        {
                            List<TORSALIONode> lTcs = lTrs[j].subnodes.FindAll(lTrs[j].ByName("w:tc"));
                            for (int k = 0; k < lTcs.Count; k++)
                            {
                                ParaSourceData psdTmp = SearchParagraph(lTcs[k], Text, IsSimilarity);
                                if (psdTmp != null)
                                {
                                    return psdTmp;
                                }
                            }
                        }
                        break;
                    default:
                        // Any other element, such as w:body, is searched through each of its
                        // children in turn.
                        for (int j = 0; j < StartNode.subnodes[i].subnodes.Count; j++)
                        {
                            ParaSourceData psdTmp = SearchParagraph(StartNode.subnodes[i].subnodes[j], Text, IsSimilarity);
                            if (psdTmp != null)
                            {
                                psd = psdTmp;
                                return psdTmp;
                            }
                        }
                        break;
                }
            }
            return null;  //判斷不到 or 找不到
        }
        /// <summary>
        /// Each '&gt;'-separated step picks the first direct child with that name, and a missing
        /// step returns null. The text-box path above therefore matches only when every element
        /// lies exactly one level below the previous one.
        /// </summary>
        private static TORSALIONode SearchNodeByPath(TORSALIONode StartNode, string sPath)
        {
            string[] path = sPath.Split(new char[] { '>' });
            TORSALIONode torsalio = StartNode;
            for (int i = 0; i < path.Length; i++)
            {
                torsalio = torsalio.subnodes.Find(torsalio.ByName((string)path.GetValue(i)));
                if (torsalio == null)
                {
                    return null;
                }
            }
            return torsalio;
        }
        /// <summary>
        /// Selects which test checkHeaderFooter applies to the chosen segment: a date, a page
        /// number, or plain text.
        /// </summary>
        public enum HFCheckType
        {
            Date, PageNum, String
        }
        /// <summary>
        /// Selects which tab-delimited segment of the header or footer text checkHeaderFooter
        /// reads.
        /// </summary>
        public enum HFPosition
        {
            Left, Center, Right
        }
        /// <summary>
        /// Date formats. 1 is y/m/d and 3 is y-m-d, both Arabic with a year after 2013. 2 and 7 are
        /// Gregorian 年月日 in Chinese and Arabic numerals. 4 and 5 need the 民國 and 中華民國 prefixes with
        /// Chinese numerals. 6 is an Arabic 民國-era year without prefix, and 8 uses Chinese numerals
        /// with 十 handling and a 民國-era year.
        /// </summary>
        public enum DateType
        {
            Type1, Type2, Type3, Type4, Type5, Type6, Type7, Type8
        }
        /// <summary>
        /// Required endings of the page segment: 1 第N頁, 2 PageN, 3 Pg, any character, then N, 4
        /// Page, any character, then N, and 5 -N-.
        /// </summary>
        public enum PageNumType
        {
            Type1, Type2, Type3, Type4, Type5
        }
        /// <summary>
        /// Chooses between the header*.xml parts rooted at w:hdr and the footer*.xml parts rooted
        /// at w:ftr.
        /// </summary>
        public enum HeaderFooter
        {
            Header, Footer
        }
        public enum EmptyHeightType
        {
            HEIGHT_12, HEIGHT_18, HEIGHT_20, HEIGHT_22, HEIGHT_SINGLELINE, AFTER_SPACE_20
        }
    }
}
