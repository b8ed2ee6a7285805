/*
 * Scores a Word document's XML tree against fixed exam items and returns a list of ResultInfo
 * deductions, where an empty list means nothing was deducted. The caller builds an instance with
 * an ExamChecker, calls setRootNode with the parsed tree, and then calls CheckCustomScript.
 * CheckCustomScript stores the document name, including in the static
 * TORSALIONodeHelper.DocFileName, and uses the lowercased first three characters of the script id
 * to pick a chapter method. The chapter method then matches the full id to one item. Each rule
 * that fails adds a ResultInfo carrying a message and a -10 score.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.Security;
using System.IO;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    //各章節的檢查規格開發在這個類別後將被ExamChecker類別引用

    public partial class CustomScript
    {
        /// <summary>
        /// Overwritten on every CheckCustomScript call with the path passed in.
        /// </summary>
        string DocFileName;
        /// <summary>
        /// Supplies the module temp directory that the per-document paths below are built from.
        /// </summary>
        BufferManager bm = new BufferManager();
        /// <summary>
        /// Root of the document tree that the item checks search, so setRootNode must be called
        /// before CheckCustomScript.
        /// </summary>
        TORSALIONode rootNode = null;
        /// <summary>
        /// Temp directory plus the MD5 of the document name plus a trailing backslash; it is
        /// rebuilt on each call.
        /// </summary>
        string DecompressedRoot = "";
        ExamChecker ec = null;

        public CustomScript(ExamChecker ec)
        {
            this.ec = ec;
        }

        /// <summary>
        /// Replaces the tree for all later checks on this instance; call it again when switching
        /// documents.
        /// </summary>
        public void setRootNode(TORSALIONode rootNode)
        {
            this.rootNode = rootNode;
        }

        /// <summary>
        /// 自訂檢查腳本的範例，最後需要回傳List<ResultInfo>結構
        /// </summary>
        /// <param name="fullScriptId"></param>
        /// <param name="DocFileName"></param>
        /// <returns></returns>
        public List<ResultInfo> CheckCustomScript(string fullScriptId, string DocFileName)
        {
            // This field is static, so it is shared by every instance and overwritten on each
            // call. It is set before dispatch because helper checks such as checkHeaderFooter
            // receive no document argument.
            TORSALIONodeHelper.DocFileName = DocFileName;
            this.DocFileName = DocFileName;

            //該template文件所在的目錄
            DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\";

            // The document path is used when that file exists; otherwise it is the same temp path
            // as DecompressedRoot, but without the trailing backslash.
            string beginFolder = File.Exists(this.DocFileName) ? this.DocFileName : bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);

            // Only the prefix is lowercased; for example "W1101" selects w11 but is passed on
            // unchanged. An id shorter than three characters makes Substring throw, and this
            // happens outside any try, so the exception reaches the caller.
            switch (fullScriptId.ToLower().Substring(0, 3))
            {
                case "w11":
                    return w11(fullScriptId);
                case "w12":
                    return w12(fullScriptId);
                case "w21":
                    return w21(fullScriptId);
                case "w22":
                    return w22(fullScriptId);
                case "w31":
                    return w31(fullScriptId);
                case "w32":
                    return w32(fullScriptId);
                // An unknown chapter prefix returns an empty list, which looks the same as a
                // document that passed every rule.
                default:
                    return new List<ResultInfo>();
            }
        }

        /// <summary>
        /// The full id is matched case-sensitively against lowercase labels, so an id that matches
        /// no label returns an empty list. Any exception inside the switch is turned into one extra
        /// error entry, which is added after whatever deductions were already collected.
        /// </summary>
        private List<ResultInfo> w11(string scriptId)
        {
            List<ResultInfo> listResult = new List<ResultInfo>();

            try
            {
                switch (scriptId)
                {
                    case "w1101":
                        // Checks the left, centre and right parts of the header separately, so
                        // each wrong part costs its own -10; checkHeader then adds the font
                        // results.
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                            listResult.Add(new ResultInfo("頁首左側應顯示「第X頁」", -10, ""));
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type8))
                            listResult.Add(new ResultInfo("頁首中間【日期】格式不正確", -10, ""));
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.String, "技術問題回應"))
                            listResult.Add(new ResultInfo("頁首右側應為「技術問題回應」", -10, ""));
                        TORSALIONodeHelper.mergeResultList(listResult, checkHeader("微軟正黑體"));
                        break;
                    case "w1102":
                        // Walks every paragraph in document order; empty paragraphs and the title
                        // paragraph are exempt from the justification rule.
                        List<TORSALIONode> paraNodes = SearchNodesByName(rootNode, "w:p");
                        for (int i = 0; i < paraNodes.Count; i++)
                        {
                            TORSALIONode pNode = SearchNodeByName(paraNodes[i], "w:pPr");
                            string paraText = getNodeText(paraNodes[i]);

                            // A paragraph with no properties element at all is reported with "..."
                            // after its text preview, to tell it apart from a paragraph that has
                            // properties but lacks justification.
                            if (pNode == null && paraText.Length > 0 && paraText != "技術問題回應")
                            {
                                // The preview is at most 10 characters; a 30-character paragraph
                                // shows its first 10.
                                ResultInfo r = new ResultInfo("【" + paraText.Substring(0, paraText.Length > 10 ? 10 : paraText.Length) + "...】段落未設定左右對齊", -10, "");
                                listResult.Add(r);
                            }
                            else if (SearchNodeByAttrVal(pNode, "w:jc", "w:val", "both") == null && paraText.Length > 0 && paraText != "技術問題回應")
                            {
                                ResultInfo r = new ResultInfo("【" + paraText.Substring(0, paraText.Length > 10 ? 10 : paraText.Length) + "】段落未設定左右對齊", -10, "");
                                listResult.Add(r);
                            }
                        }
                        // Each checkParagraphFont result is added directly and not merged; the
                        // eastAsia font is checked first for every paragraph, then the ascii font.
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "技術問題回應", "w:eastAsia", "標楷體", -1, -10));
                        // This paragraph is matched from its second character because its first
                        // character, 技, is checked in w1104 as a separate framed paragraph.
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "術部門最常遇到的情況就是向非技術人員回應技術問題的解決方式。技術問題的發生分為四種：硬體發生故障、軟體發生錯誤、環境問題以及人為疏失，前三項問題屬於「非人為災害」，因此可透過例行性的災害防護來避免。硬體部分：應定期更換並淘汰舊設備、計算並儲存最佳的備品數量、定期保修等等。軟體部分：做好系統運作前的測試及除錯，以及系統運作後的維護及例行性操作研習。環境部分：注意除塵、除濕、溫度以及電力穩定等問題。最後，為避免第四項人為疏失的發生，設計系統時應加入防呆機制、要求內部員工定期參加系統使用研習等等。", "w:eastAsia", "標楷體", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1 系統維護文件當員工電腦或系統操作上發生問題時，並不會第一時間觀看維護文件，而是找尋IT人員幫忙。為了做到資源合理分配，IT人員更應將系統維護文件撰寫地更人性化或貼近使用者需求，讓員工「願意」自行解決基本的電腦錯誤問題（例如：無法使用滑鼠或鍵盤、系統讀不到員工識別證等問題），使得原本需要IT人員現場支援的問題能夠在第一時間被解決。操作說明文件不一定是枯燥乏味的，例如土耳其飛馬航空就曾將搭乘飛機的安全守則影片，以電影復仇者聯盟內的角色來進行說明，讓這部飛安的教學宣導片變得十分吸睛。", "w:eastAsia", "標楷體", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "2 系統回報或電子郵件支援員工能夠透過內部系統回報或是電子郵件進行問題的反應，但多數因為問題說明的不夠詳細，使得IT人員無法對症下藥並進行正確地回應，通常使得雙方花了相當多的時間進行一來一往的雞同鴨講。建議系統回報的問題項應做得較為詳細（例如：軟體或硬體的錯誤、作業系統以及瀏覽器的版本、程式錯誤的回應文字等等），讓員工能夠適切地填答自己所面臨的問題。", "w:eastAsia", "標楷體", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "3 電話支援IT人員直接透過電話進行問題的解決，其比親臨現場來得更為快速，若是需解決的案件較多，通常是以系統出錯的輕重緩急程度來排定電話支援的時間。", "w:eastAsia", "標楷體", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "4 現場支援適用於IT人員得到場支援的特殊情況，例如：系統上線、硬體故障、程式發生嚴重錯誤、系統重大更新等等。IT人員在現場解決問題時，內部員工亦應同時協助在現場支援，以排除不必要的狀況發生，例如：協助輸入系統登入的帳號及密碼、協助移除不必要的程式或檔案等等。", "w:eastAsia", "標楷體", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "5 辦理研習為了做到理想的零回應時間，最好的辦法仍是讓內部員工能有自行解決基本電腦故障問題的能力。辦理研習的時間點為新系統上線、舊系統例行性操作與維護說明時。前者是讓所有員工能夠瞭解新系統的操作，以及發生問題時應如何解決；後者則是讓新進員工（包含執行中期才進入的新員工），瞭解並熟悉系統的操作步驟，並宣導資訊安全的相關知識。", "w:eastAsia", "標楷體", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "技術問題回應", "w:ascii", "Arial", -1, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "術部門最常遇到的情況就是向非技術人員回應技術問題的解決方式。技術問題的發生分為四種：硬體發生故障、軟體發生錯誤、環境問題以及人為疏失，前三項問題屬於「非人為災害」，因此可透過例行性的災害防護來避免。硬體部分：應定期更換並淘汰舊設備、計算並儲存最佳的備品數量、定期保修等等。軟體部分：做好系統運作前的測試及除錯，以及系統運作後的維護及例行性操作研習。環境部分：注意除塵、除濕、溫度以及電力穩定等問題。最後，為避免第四項人為疏失的發生，設計系統時應加入防呆機制、要求內部員工定期參加系統使用研習等等。", "w:ascii", "Arial", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1 系統維護文件當員工電腦或系統操作上發生問題時，並不會第一時間觀看維護文件，而是找尋IT人員幫忙。為了做到資源合理分配，IT人員更應將系統維護文件撰寫地更人性化或貼近使用者需求，讓員工「願意」自行解決基本的電腦錯誤問題（例如：無法使用滑鼠或鍵盤、系統讀不到員工識別證等問題），使得原本需要IT人員現場支援的問題能夠在第一時間被解決。操作說明文件不一定是枯燥乏味的，例如土耳其飛馬航空就曾將搭乘飛機的安全守則影片，以電影復仇者聯盟內的角色來進行說明，讓這部飛安的教學宣導片變得十分吸睛。", "w:ascii", "Arial", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "2 系統回報或電子郵件支援員工能夠透過內部系統回報或是電子郵件進行問題的反應，但多數因為問題說明的不夠詳細，使得IT人員無法對症下藥並進行正確地回應，通常使得雙方花了相當多的時間進行一來一往的雞同鴨講。建議系統回報的問題項應做得較為詳細（例如：軟體或硬體的錯誤、作業系統以及瀏覽器的版本、程式錯誤的回應文字等等），讓員工能夠適切地填答自己所面臨的問題。", "w:ascii", "Arial", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "3 電話支援IT人員直接透過電話進行問題的解決，其比親臨現場來得更為快速，若是需解決的案件較多，通常是以系統出錯的輕重緩急程度來排定電話支援的時間。", "w:ascii", "Arial", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "4 現場支援適用於IT人員得到場支援的特殊情況，例如：系統上線、硬體故障、程式發生嚴重錯誤、系統重大更新等等。IT人員在現場解決問題時，內部員工亦應同時協助在現場支援，以排除不必要的狀況發生，例如：協助輸入系統登入的帳號及密碼、協助移除不必要的程式或檔案等等。", "w:ascii", "Arial", 12.5, -10));
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "5 辦理研習為了做到理想的零回應時間，最好的辦法仍是讓內部員工能有自行解決基本電腦故障問題的能力。辦理研習的時間點為新系統上線、舊系統例行性操作與維護說明時。前者是讓所有員工能夠瞭解新系統的操作，以及發生問題時應如何解決；後者則是讓新進員工（包含執行中期才進入的新員工），瞭解並熟悉系統的操作步驟，並宣導資訊安全的相關知識。", "w:ascii", "Arial", 12.5, -10));
                        // The blank-line height check covers the whole document.
                        TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkEmptyHeight(rootNode, TORSALIONodeHelper.EmptyHeightType.HEIGHT_22));
                        break;
                    case "w1103":
                        // The title is found by its exact text; if it is missing, the font and
                        // format checks are skipped.
                        TORSALIONode titleNode = SearchParagraph(rootNode, "技術問題回應");
                        if (titleNode == null)
                        {
                            ResultInfo r = new ResultInfo("檢查標題格式 -找不到第一段文字【技術問題回應】", -10, "");
                            listResult.Add(r);
                        }
                        else
                        {
                            // The deduction carries the paragraph number so the message can point
                            // at the right paragraph.
                            if (!CheckFont(titleNode, "w:eastAsia", "標楷體", 24))
                                listResult.Add(new ResultInfo("【技術問題回應】中文字型格式不正確，正確：標楷體且大小為24點", -10, getParagraphNum(titleNode)));
                            // Every listed format condition is passed to one helper call, and that
                            // call returns its own list of failures.
                            TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "技術問題回應", -10, "jc=center", "noleft", "noright", "afterlines=0.5", "beforelines=0.5", "nohanging", "nofirstline", "nounderline", "noitalic", "noparaborder", "noparashd"));
                        }
                        break;
                    case "w1104":
                        // The overload with false returns a wrapper rather than a node, so a
                        // missing paragraph shows up as a null ParaNode, not a null result.
                        ParaSourceData paraNode = SearchParagraph(rootNode, "技", false);
                        if (paraNode.ParaNode == null)
                        {
                            listResult.Add(new ResultInfo("找不到首字【技】", -10, ""));
                            // Returns early, because both frame checks below need the paragraph.
                            return listResult;
                        }

                        // The wrap setting and the line count are checked on their own, so a frame
                        // that has neither costs -20.
                        TORSALIONode framePr_around = SearchNodeByAttrVal(paraNode.ParaNode, "w:framePr", "w:wrap", "around");
                        if (framePr_around == null)
                        {
                            ResultInfo r = new ResultInfo("第2段文字設定應繞邊", -10, getParagraphNum(paraNode.ParaNode));
                            listResult.Add(r);
                        }

                        // The w:lines attribute must be exactly the string "3".
                        TORSALIONode framePr_lines5 = SearchNodeByAttrVal(paraNode.ParaNode, "w:framePr", "w:lines", "3");
                        if (framePr_lines5 == null)
                        {
                            ResultInfo r = new ResultInfo("第2段文字首字應為3倍字高", -10, getParagraphNum(paraNode.ParaNode));
                            listResult.Add(r);
                        }
                        break;
                    case "w1105":
                        // The eastAsia font and the paragraph layout are checked separately
                        // against the same exact paragraph text.
                        listResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "當問題發生時可以即刻獲得解決，最理想的狀態是做到「零回應時間」，解決方式有維護文件、系統回報或電子郵件支援、電話支援、現場支援、自我解決問題以及辦理研習等。", "w:eastAsia", "微軟正黑體", 12.5, -10));
                        TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "當問題發生時可以即刻獲得解決，最理想的狀態是做到「零回應時間」，解決方式有維護文件、系統回報或電子郵件支援、電話支援、現場支援、自我解決問題以及辦理研習等。", -10, "italic", "leftchars=2", "rightchars=2", "firstline=2", "nounderline", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                        break;
                    case "w1106":
                        // Gathers the text of every run that contains a bold or shading node
                        // anywhere in the document.
                        List<TORSALIONode> boldNodes = SearchNodesByName(rootNode, "w:b");
                        List<TORSALIONode> shdNodes = SearchNodesByName(rootNode, "w:shd");

                        string boldText = "";
                        string shdText = "";

                        foreach (TORSALIONode bNode in boldNodes)
                        {
                            // The property node is nested inside its run, so the code climbs up to
                            // the enclosing w:r to read the run's text.
                            TORSALIONode pNode = SearchParentNodeByName(bNode, "w:r");
                            boldText += getNodeText(pNode);
                        }

                        foreach (TORSALIONode sNode in shdNodes)
                        {
                            TORSALIONode sPNode = SearchParentNodeByName(sNode, "w:r");
                            shdText += getNodeText(sPNode);
                        }
                        
                        // Each title only has to appear somewhere in the joined text, so a title
                        // split across several bold runs still passes as long as those runs are
                        // adjacent.
                        List<string> titles = new List<string>() { "系統維護文件", "系統回報或電子郵件支援", "電話支援", "現場支援", "辦理研習" };

                        foreach (string title in titles)
                        {
                            if (!boldText.Contains(title)) listResult.Add(new ResultInfo("「" + title + "」段落第1行文字未設定為「粗體」", -10, ""));
                        }

                        foreach (string title in titles)
                        {
                            if (!shdText.Contains(title)) listResult.Add(new ResultInfo("「" + title + "」段落第1行文字未設定為「網底」", -10, ""));
                        }
                        break;
                    case "w1107":
                        // Only underlines whose w:val is "wave" count; other underline styles are
                        // ignored.
                        List<TORSALIONode> underNodes = SearchNodesByName(rootNode, "w:u");

                        string underText = "";
                        foreach (TORSALIONode n in underNodes)
                        {
                            TORSALIOAttribute attr = n.attributes.Find(n.ByAttrName("w:val"));

                            if (attr != null && attr.value == "wave")
                            {
                                TORSALIONode pNode = SearchParentNodeByName(n, "w:r");
                                underText += getNodeText(pNode);
                            }
                        }

                        // The text must be longer than 30 characters so that both Substring calls
                        // stay in range. The first 25 characters must not contain the title, which
                        // keeps the heading line out of the underline. For a length of 200, the
                        // end check reads 25 characters starting at index 171, which leaves out
                        // the last 4. Missing 復仇者聯盟 fails the item even when every other condition
                        // holds.
                        if (!(underText.Length > 30 &&
                              !underText.Substring(0, 25).Contains("系統維護文件") &&
                              underText.Substring(underText.Length - 29, 25).Contains("飛安的教學宣導片變得") &&
                              underText.Contains("電腦或系統操作") &&
                              underText.Contains("觀看維護文件") &&
                              underText.Contains("找尋IT人員") &&
                              underText.Contains("資源合理分配") &&
                              underText.Contains("電腦錯誤問題") &&
                              underText.Contains("員工識別證") &&
                              underText.Contains("枯燥乏味") &&
                              underText.Contains("飛機的安全守則")) ||
                              !underText.Contains("復仇者聯盟"))
                            listResult.Add(new ResultInfo("未將第4段除了第1行文字以外，將其餘文字加上「波浪底線」", -10, ""));
                        break;
                    case "w1108":
                        // The third numbered paragraph is looked up by its full text; the messages
                        // call it the sixth paragraph of the document.
                        TORSALIONode pNode6 = SearchParagraph(rootNode, "3 電話支援IT人員直接透過電話進行問題的解決，其比親臨現場來得更為快速，若是需解決的案件較多，通常是以系統出錯的輕重緩急程度來排定電話支援的時間。");
                        if (pNode6 == null)
                            listResult.Add(new ResultInfo("找不到第6段段落", -10, getParagraphNum(pNode6)));
                        else
                        {
                            if (SearchNodeByName(pNode6, "w:pageBreakBefore") == null)
                                listResult.Add(new ResultInfo("第6段文字設定段落前分頁", -10, getParagraphNum(pNode6)));
                        }

                        // Only the first drawing in the document is checked.
                        TORSALIONode pic = SearchNodeByName(rootNode, "w:drawing");
                        if (pic == null)
                            listResult.Add(new ResultInfo("找不到圖片", -10, ""));
                        else
                        {
                            // The crop shape counts only when a preset geometry named "decagon" is
                            // found under the drawing.
                            if (SearchNodeByAttrVal(pic, "a:prstGeom", "prst", "decagon") == null) listResult.Add(new ResultInfo("應將圖片剪裁設為「十邊形」", -10, ""));

                            TORSALIOAttribute cxAttr = SearchAttrByAttrName(pic, "wp:extent", "cx");
                            TORSALIOAttribute cyAttr = SearchAttrByAttrName(pic, "wp:extent", "cy");
                            // Extents are DrawingML EMU values. The check fails when either extent
                            // is missing or when cy exceeds cx by 50000 or more; for example, cx
                            // 2000000 and cy 2030000 passes. A value that is not numeric makes
                            // Convert throw, and the catch handles it.
                            if (cxAttr == null || cyAttr == null || Convert.ToInt64(cyAttr.value)-Convert.ToInt64(cxAttr.value) >= 50000)
                                listResult.Add(new ResultInfo("應將圖片比例設為「1:1」", -10, ""));
                        }                        
                        break;
                    case "w1109":
                        // Like w1108, only the first drawing is checked.
                        TORSALIONode pic9 = SearchNodeByName(rootNode, "w:drawing");
                        if (pic9 == null)
                            listResult.Add(new ResultInfo("找不到圖片", -10, ""));
                        else
                        {
                            // Wrapping counts only when a wp:wrapThrough node is present.
                            if (SearchNodeByName(pic9, "wp:wrapThrough") == null) listResult.Add(new ResultInfo("未使用「穿透」文繞圖", -10, ""));

                            // Size and each axis of the position go through separate helper calls,
                            // so each one adds its own deductions.
                            TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkPictureSize(pic9, 8, 8));
                            TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkPicturePosition(pic9, "水平位置設定錯誤，應為水平絕對位置於頁右方的6.5公分", -10, "H", "page=6.5"));
                            TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkPicturePosition(pic9, "垂直位置設定錯誤，應為垂直絕對位置於頁之下19公分", -10, "V", "page=19"));
                        }
                        break;
                    case "w1110":
                        string p3 = "3 電話支援IT人員直接透過電話進行問題的解決，其比親臨現場來得更為快速，若是需解決的案件較多，通常是以系統出錯的輕重緩急程度來排定電話支援的時間。";
                        string p4 = "4 現場支援適用於IT人員得到場支援的特殊情況，例如：系統上線、硬體故障、程式發生嚴重錯誤、系統重大更新等等。IT人員在現場解決問題時，內部員工亦應同時協助在現場支援，以排除不必要的狀況發生，例如：協助輸入系統登入的帳號及密碼、協助移除不必要的程式或檔案等等。";
                        string p5 = "5 辦理研習為了做到理想的零回應時間，最好的辦法仍是讓內部員工能有自行解決基本電腦故障問題的能力。辦理研習的時間點為新系統上線、舊系統例行性操作與維護說明時。前者是讓所有員工能夠瞭解新系統的操作，以及發生問題時應如何解決；後者則是讓新進員工（包含執行中期才進入的新員工），瞭解並熟悉系統的操作步驟，並宣導資訊安全的相關知識。";
                        // All three paragraphs are passed to the column-layout check together.
                        TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkColPages(rootNode, -10, 3, 0, 240, p3, p4, p5));
                        // The column-restart check is applied to the fourth and fifth paragraphs
                        // only, not to the third.
                        TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkColRestart(rootNode, -10, p4));
                        TORSALIONodeHelper.mergeResultList(listResult, TORSALIONodeHelper.checkColRestart(rootNode, -10, p5));
                        break;
                }
            }
            catch
            {
                // The message is added even if earlier checks in the same item have already added
                // deductions.
                listResult.Add(new ResultInfo("結果錯誤*", -10, ""));
            }
            return listResult;
        }
        
    }
}
