/*
 * Runs one grading check, selected by scriptId, against a Word document held as a tree of
 * TORSALIONode elements in rootNode, and returns a message for each requirement the document does
 * not meet. Each case reads WordprocessingML element and attribute names through the class's
 * search helpers and the shared TORSALIONodeHelper checks. Results from helper calls are either
 * merged in as lists or added as single entries. An id that matches no case returns an empty list.
 * Any exception adds one generic error entry to whatever messages the case had already collected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        List<ResultInfo> w12(string scriptId)
        {
            // Collects failure messages only, so an empty list returned for a known id means the
            // case raised no complaint.
            List<ResultInfo> resultList = new List<ResultInfo>();
            // The catch keeps messages added before the exception and appends one more, so a
            // partly run case can report both specific and generic failures.
            try
            {
                switch (scriptId)
                {
                    // Header check: left, center and right slots are each tested independently, so
                    // up to three positional messages can appear before the header font and size
                    // checks are merged in.
                    case "w1201":
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.String, "電子商務的威脅"))
                        {
                            resultList.Add(new ResultInfo("頁首左側應顯示「電子商務的威脅」"));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type7))
                        {
                            resultList.Add(new ResultInfo("頁首中間【日期】格式不正確"));
                        }
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                        {
                            resultList.Add(new ResultInfo("頁首右側應顯示「第X頁」"));
                        }
                        // The merge calls run even when the positional checks failed, so font and
                        // size problems are reported alongside missing content.
                        TORSALIONodeHelper.mergeResultList(resultList, checkHeader("微軟正黑體"));
                        TORSALIONodeHelper.mergeResultList(resultList, checkHeaderSize(11));
                        break;
                    case "w1202":
                        // Every w:p in the document is visited, but paragraphs with no text and
                        // the title paragraph are skipped by the conditions below.
                        List<TORSALIO.Core.TORSALIONode> paras1 = SearchNodesByName(rootNode, "w:p");
                        foreach (TORSALIO.Core.TORSALIONode para in paras1)
                        {
                            TORSALIO.Core.TORSALIONode pPr = SearchNodeByName(para, "w:pPr");
                            string text = getNodeText(para);
                            // A paragraph with no w:pPr cannot carry a w:jc, so it is reported
                            // directly; the message adds "..." after the excerpt, unlike the
                            // second branch.
                            if (pPr == null && text.Length > 0 && text != "電子商務的威脅")
                            {
                                // The excerpt is capped at 10 characters, so "安全良好的電子商務交易環境" (13
                                // characters) is shown as its first 10.
                                ResultInfo result1 = new ResultInfo("【" + text.Substring(0, text.Length > 10 ? 10 : text.Length) + "...】段落未設定左右對齊");
                                resultList.Add(result1);
                            }
                            else if (SearchNodeByAttrVal(pPr, "w:jc", "w:val", "both") == null && text.Length > 0 && text != "電子商務的威脅")
                            {
                                ResultInfo result2 = new ResultInfo("【" + text.Substring(0, text.Length > 10 ? 10 : text.Length) + "】段落未設定左右對齊");
                                resultList.Add(result2);
                            }
                        }
                        // Each checkParagraphFont return value is added as a single entry rather
                        // than merged. The title passes -1 where the body paragraphs pass 12.5,
                        // and the same ten texts are checked first for the w:eastAsia font and
                        // then for w:ascii.
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電子商務的威脅", "w:eastAsia", "標楷體", -1));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "安全良好的電子商務交易環境是網路商店永續經營的根本條件。本節介紹威脅電子商務安全機制的主要原因，雖然大多數威脅來自於駭客或病毒肆虐，但亦有可能是人為因素所造成。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1 惡意程式如病毒、蠕蟲、特洛伊木馬程式及遠端遙控程式等，其中蠕蟲會進行大量的自我複製，讓受感染電腦的執行效率變差變慢。病毒程式則是因為受害者的電腦操作方式不當而被感染，例如透過USB 隨身碟或是以電子郵件的附件檔案作為傳播的途徑。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "2 間諜軟體間諜軟體常掛載在瀏覽器或是免費軟體中，目的是竊取使用者資訊或收集使用者瀏覽網路的習慣。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "3 網路釣魚駭客製作與實際網站雷同的假網站來騙取不知情的受害者登入該假網址，以獲取受害者的帳號及密碼，進而從事非法行為或竊取個人資訊。網路釣魚（Phishing）一詞是由飛客入侵（Phreak）及釣魚（Fishing）組合而成。飛客入侵是種不當得利的手法，因此網路釣魚引申為透過不當的手段以欺騙被害者進而獲取利益的攻擊。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "4 入侵行為指的是未經授權而非法侵入他人電腦的行為，藉此進行破壞、損毀、修改及隱藏電腦資料。業界通常將駭客略分為三類：白帽駭客（White Hat），藉由入侵電腦的過程以學習電子安全系統的相關知識，通常白帽駭客受僱於各大系統公司，對於旗下產品進行模擬的駭客行為，以找出系統漏洞並加以修補；黑帽駭客（BlackHat），為了獲取不當得利而進行惡意入侵行為；灰帽駭客（Gray Hat），通常試著入侵企業電腦只為了尋找資安漏洞，但事後並不見得會提醒企業修補相關漏洞。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "5 信用卡詐欺駭客盜取受害者的信用卡資料進而實施詐欺消費。例如在鍵盤輸入設備安裝側錄軟體，或是直接攻擊網路銀行系統以獲取信用卡的資料。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "6 社交工程法社交工程法主要是利用民眾疏於防範的弱點，進而獲取相關資訊。駭客通常透過交談、假冒、欺騙或生活用語，從合法用戶口中套取出資訊系統的用戶名單或密碼。世界首宗駭客侵入事件，最為人知的便是「閃靈上尉」入侵美國AT & T 電信公司。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "7 垃圾郵件又稱為Spam，指不請自來的電子郵件，通常是廣告信件。垃圾郵件的特性，主要包括：未經收件人的同意、與消費者的需求無關、通過詐欺的手法取得收件人的郵件位址、郵件內容具有攻擊性（例如釣魚網站、含有情色內容或病毒程式）、郵件發送的數量十分龐大。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "8 分散式阻斷服務攻擊又稱為洪水攻擊。駭客操弄大量的殭屍電腦對於目標網站進行連線，使得目標網站無暇回應大量連線而造成伺服器癱瘓，或無法快速地回應正常使用者的瀏覽。", "w:eastAsia", "標楷體", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "9 網路監聽又稱為Sniffer。網管人員或駭客透過監聽網路資料的傳遞，以管理網路狀態或竊取他人私密資料。", "w:eastAsia", "標楷體", 12.5));
                        // Same paragraph texts as above, now checked against the ascii font
                        // attribute, so one paragraph can produce two entries.
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電子商務的威脅", "w:ascii", "Arial", -1));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "安全良好的電子商務交易環境是網路商店永續經營的根本條件。本節介紹威脅電子商務安全機制的主要原因，雖然大多數威脅來自於駭客或病毒肆虐，但亦有可能是人為因素所造成。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "1 惡意程式如病毒、蠕蟲、特洛伊木馬程式及遠端遙控程式等，其中蠕蟲會進行大量的自我複製，讓受感染電腦的執行效率變差變慢。病毒程式則是因為受害者的電腦操作方式不當而被感染，例如透過USB 隨身碟或是以電子郵件的附件檔案作為傳播的途徑。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "2 間諜軟體間諜軟體常掛載在瀏覽器或是免費軟體中，目的是竊取使用者資訊或收集使用者瀏覽網路的習慣。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "3 網路釣魚駭客製作與實際網站雷同的假網站來騙取不知情的受害者登入該假網址，以獲取受害者的帳號及密碼，進而從事非法行為或竊取個人資訊。網路釣魚（Phishing）一詞是由飛客入侵（Phreak）及釣魚（Fishing）組合而成。飛客入侵是種不當得利的手法，因此網路釣魚引申為透過不當的手段以欺騙被害者進而獲取利益的攻擊。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "4 入侵行為指的是未經授權而非法侵入他人電腦的行為，藉此進行破壞、損毀、修改及隱藏電腦資料。業界通常將駭客略分為三類：白帽駭客（White Hat），藉由入侵電腦的過程以學習電子安全系統的相關知識，通常白帽駭客受僱於各大系統公司，對於旗下產品進行模擬的駭客行為，以找出系統漏洞並加以修補；黑帽駭客（BlackHat），為了獲取不當得利而進行惡意入侵行為；灰帽駭客（Gray Hat），通常試著入侵企業電腦只為了尋找資安漏洞，但事後並不見得會提醒企業修補相關漏洞。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "5 信用卡詐欺駭客盜取受害者的信用卡資料進而實施詐欺消費。例如在鍵盤輸入設備安裝側錄軟體，或是直接攻擊網路銀行系統以獲取信用卡的資料。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "6 社交工程法社交工程法主要是利用民眾疏於防範的弱點，進而獲取相關資訊。駭客通常透過交談、假冒、欺騙或生活用語，從合法用戶口中套取出資訊系統的用戶名單或密碼。世界首宗駭客侵入事件，最為人知的便是「閃靈上尉」入侵美國AT & T 電信公司。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "7 垃圾郵件又稱為Spam，指不請自來的電子郵件，通常是廣告信件。垃圾郵件的特性，主要包括：未經收件人的同意、與消費者的需求無關、通過詐欺的手法取得收件人的郵件位址、郵件內容具有攻擊性（例如釣魚網站、含有情色內容或病毒程式）、郵件發送的數量十分龐大。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "8 分散式阻斷服務攻擊又稱為洪水攻擊。駭客操弄大量的殭屍電腦對於目標網站進行連線，使得目標網站無暇回應大量連線而造成伺服器癱瘓，或無法快速地回應正常使用者的瀏覽。", "w:ascii", "Arial", 12.5));
                        resultList.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "9 網路監聽又稱為Sniffer。網管人員或駭客透過監聽網路資料的傳遞，以管理網路狀態或竊取他人私密資料。", "w:ascii", "Arial", 12.5));
                        break;
                    case "w1203":
                        // paraNum counts every w:p, empty ones included, so the "para=" tag
                        // follows document order rather than counting only visible paragraphs.
                        int paraNum = 0;
                        List<TORSALIO.Core.TORSALIONode> paras = SearchNodesByName(rootNode, "w:p");
                        // A document with at most one paragraph gets one summary failure instead
                        // of per-paragraph messages.
                        if (paras.Count > 1)
                        {
                            foreach (TORSALIO.Core.TORSALIONode para in paras)
                            {
                                paraNum++;
                                // The spacing values follow WordprocessingML units: beforeLines
                                // and afterLines are in hundredths of a line, so "50" matches the
                                // 0.5-line requirement, and w:line is in twentieths of a point, so
                                // "400" matches 20 pt. Any other value, such as "60", fails.
                                bool hasBefore = SearchNodeByAttrVal(para, "w:spacing", "w:beforeLines", "50") != null;
                                bool hasAfter = SearchNodeByAttrVal(para, "w:spacing", "w:afterLines", "50") != null;
                                bool hasLine = SearchNodeByAttrVal(para, "w:spacing", "w:line", "400") != null;
                                // Missing settings are joined with "、" so one message names all of
                                // them. For example, a paragraph lacking both before and after
                                // spacing gets "與前段距離0.5行、與後段距離0.5行".
                                string missing = "";
                                if (!hasBefore) missing += missing.Length == 0 ? "與前段距離0.5行" : "、與前段距離0.5行";
                                if (!hasAfter) missing += missing.Length == 0 ? "與後段距離0.5行" : "、與後段距離0.5行";
                                if (!hasLine) missing += missing.Length == 0 ? "固定行高20pt" : "、固定行高20pt";
                                if (missing.Length > 0)
                                {
                                    string text = getNodeText(para);
                                    // Texts of 15 or more characters are cut to 13; a 14-character
                                    // text is kept whole.
                                    text = text.Length >= 15 ? text.Substring(0, 13) : text;
                                    // -10 and the "para=" tag are passed to ResultInfo with every
                                    // per-paragraph failure here.
                                    resultList.Add(new ResultInfo("未設定「" + missing + "」於段落【" + text + "】", -10, "para=" + paraNum.ToString()));
                                }
                            }
                        }
                        else
                        {
                            resultList.Add(new ResultInfo("未設定所有段落的間距為「與前段距離0.5行、與後段距離0.5行、固定行高20pt」", -10, "para=1"));
                        }
                        break;
                    case "w1204":
                        // The title paragraph is located by its exact text; if it is not found,
                        // neither the font check nor the format check runs.
                        TORSALIO.Core.TORSALIONode para1204 = SearchParagraph(rootNode, "電子商務的威脅");
                        if (para1204 == null)
                        {
                            ResultInfo result1204 = new ResultInfo("檢查標題格式 -找不到第一段文字【電子商務的威脅】");
                            resultList.Add(result1204);
                        }
                        else
                        {
                            if (!CheckFont(para1204, "w:eastAsia", "標楷體", 26))
                            {
                                resultList.Add(new ResultInfo("【電子商務的威脅】中文字型格式不正確，正確：標楷體且大小為26點", -10, getParagraphNum(para1204)));
                            }
                            // The option strings name the expected state: centered and character
                            // border and shading present; indents, underline, italic and paragraph
                            // border and shading absent.
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "電子商務的威脅", -10, "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "charborder", "charshad", "noparaborder", "noparashd"));
                        }

                        break;
                    case "w1205":
                        // The first body paragraph must have a first-line setting of 2, be italic,
                        // and have no underline, character border or shading, or paragraph border
                        // or shading.
                        TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "安全良好的電子商務交易環境是網路商店永續經營的根本條件。本節介紹威脅電子商務安全機制的主要原因，雖然大多數威脅來自於駭客或病毒肆虐，但亦有可能是人為因素所造成。", -10, "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                        break;
                    case "w1206":
                        // Both lists are taken from the whole document, so a bold or spaced run
                        // anywhere counts, not only on the first line the messages refer to.
                        List<TORSALIO.Core.TORSALIONode> bolds = SearchNodesByName(rootNode, "w:b");
                        List<TORSALIO.Core.TORSALIONode> spacings = SearchNodesByName(rootNode, "w:spacing");
                        string boldText = "";
                        string spacingText = "";
                        // Texts of every bold run are concatenated in document order; a keyword
                        // split over two adjacent bold runs still matches after concatenation.
                        foreach (TORSALIO.Core.TORSALIONode bold in bolds)
                        {
                            TORSALIO.Core.TORSALIONode run = SearchParentNodeByName(bold, "w:r");
                            boldText += getNodeText(run);
                        }
                        foreach (TORSALIO.Core.TORSALIONode space in spacings)
                        {
                            // Only w:spacing elements with a w:val attribute are kept, and
                            // paragraph spacing written with beforeLines or afterLines has none,
                            // so in effect this keeps character spacing. "20" is twentieths of a
                            // point, matching the 1-point widening in the message.
                            TORSALIO.Core.TORSALIOAttribute valAttr = space.attributes.Find(space.ByAttrName("w:val"));
                            if (valAttr != null && valAttr.value == "20")
                            {
                                TORSALIO.Core.TORSALIONode run = SearchParentNodeByName(space, "w:r");
                                spacingText += getNodeText(run);
                            }
                        }
                        // Each of the nine keywords is checked separately against the bold text
                        // and then against the spaced text, so one keyword can produce two
                        // messages.
                        List<string> keywords_06 = new List<string>() { "惡意程式", "間諜軟體", "網路釣魚", "入侵行為", "信用卡詐欺", "社交工程法", "垃圾郵件", "分散式阻斷服務攻擊", "網路監聽" };
                        foreach (string key in keywords_06)
                        {
                            if (!boldText.Contains(key)) resultList.Add(new ResultInfo("「"+key+"」段落第1行文字未設定為「粗體」"));
                        }
                        foreach (string key in keywords_06)
                        {
                            if (!spacingText.Contains(key)) resultList.Add(new ResultInfo("「" + key + "」段落第1行文字未設定字元間距加寬1點"));
                        }
                        break;
                    case "w1207":
                        // Paragraph 5 is found by its full exact text; any edit to that text makes
                        // the lookup fail.
                        TORSALIO.Core.TORSALIONode para1207 = SearchParagraph(rootNode, "5 信用卡詐欺駭客盜取受害者的信用卡資料進而實施詐欺消費。例如在鍵盤輸入設備安裝側錄軟體，或是直接攻擊網路銀行系統以獲取信用卡的資料。");
                        if (para1207 == null)
                        {
                            resultList.Add(new ResultInfo("找不到第7段段落", -10, getParagraphNum(para1207)));
                        }
                        else
                        {
                            // The page break must be a w:pageBreakBefore element inside the
                            // paragraph.
                            if (SearchNodeByName(para1207, "w:pageBreakBefore") == null)
                            {
                                resultList.Add(new ResultInfo("第7段文字設定段落前分頁", -10, getParagraphNum(para1207)));
                            }
                        }
                        // Only the first w:drawing in the document is examined, here and in w1208.
                        TORSALIO.Core.TORSALIONode pic1207 = SearchNodeByName(rootNode, "w:drawing");
                        if (pic1207 == null)
                        {
                            resultList.Add(new ResultInfo("找不到圖片"));
                        }
                        else
                        {
                            // The crop shape is read from the preset geometry name of the picture.
                            if (!(SearchNodeByAttrVal(pic1207, "a:prstGeom", "prst", "ellipse") != null)) resultList.Add(new ResultInfo("應將圖片剪裁設為「橢圓」"));
                            TORSALIO.Core.TORSALIOAttribute cx = SearchAttrByAttrName(pic1207, "wp:extent", "cx");
                            TORSALIO.Core.TORSALIOAttribute cy = SearchAttrByAttrName(pic1207, "wp:extent", "cy");
                            // wp:extent sizes are in EMUs; the picture passes as square when width
                            // and height differ by less than 50000. For example, cx=1800000 and
                            // cy=1830000 differ by 30000 and pass. A missing attribute fails, and
                            // a non-numeric value throws into the catch.
                            if (!(cx != null && cy != null && Math.Abs(Convert.ToInt64(cy.value) - Convert.ToInt64(cx.value)) < 50000)) resultList.Add(new ResultInfo("應將圖片比例設為「1:1」"));
                        }
                        break;
                    case "w1208":
                        TORSALIO.Core.TORSALIONode pic1208 = SearchNodeByName(rootNode, "w:drawing");
                        if (pic1208 == null)
                        {
                            resultList.Add(new ResultInfo("找不到圖片"));
                        }
                        else
                        {
                            // Text wrapping is accepted only as wp:wrapTight; square or through
                            // wrapping fails.
                            if (SearchNodeByName(pic1208, "wp:wrapTight") == null) resultList.Add(new ResultInfo("未使用「緊密」文繞圖"));
                            // Size and both positions are separate helper checks whose messages
                            // are merged, so each wrong setting is reported on its own.
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkPictureSize(pic1208, 6, 6));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkPicturePosition(pic1208, "水平位置設定錯誤，應為水平絕對位置於頁右方的1.5公分", -10, "H", "page=1.5"));
                            TORSALIONodeHelper.mergeResultList(resultList, TORSALIONodeHelper.checkPicturePosition(pic1208, "垂直位置設定錯誤，應為垂直絕對位置於頁之下16.5公分", -10, "V", "page=16.5"));
                        }
                        break;
                    case "w1209":
                        // The five texts identify paragraphs 7 to 11 for the column check and must
                        // match the document exactly.
                        string pText = "5 信用卡詐欺駭客盜取受害者的信用卡資料進而實施詐欺消費。例如在鍵盤輸入設備安裝側錄軟體，或是直接攻擊網路銀行系統以獲取信用卡的資料。";
                        string pText2 = "6 社交工程法社交工程法主要是利用民眾疏於防範的弱點，進而獲取相關資訊。駭客通常透過交談、假冒、欺騙或生活用語，從合法用戶口中套取出資訊系統的用戶名單或密碼。世界首宗駭客侵入事件，最為人知的便是「閃靈上尉」入侵美國AT & T 電信公司。";
                        string pText3 = "7 垃圾郵件又稱為Spam，指不請自來的電子郵件，通常是廣告信件。垃圾郵件的特性，主要包括：未經收件人的同意、與消費者的需求無關、通過詐欺的手法取得收件人的郵件位址、郵件內容具有攻擊性（例如釣魚網站、含有情色內容或病毒程式）、郵件發送的數量十分龐大。";
                        string pText4 = "8 分散式阻斷服務攻擊又稱為洪水攻擊。駭客操弄大量的殭屍電腦對於目標網站進行連線，使得目標網站無暇回應大量連線而造成伺服器癱瘓，或無法快速地回應正常使用者的瀏覽。";
                        string pText5 = "9 網路監聽又稱為Sniffer。網管人員或駭客透過監聽網路資料的傳遞，以管理網路狀態或竊取他人私密資料。";

                        // Arguments 2, 1 and 1134 are passed with the five texts; the helper's own
                        // messages are dropped, and only whether it returned any entry is used.
                        List<ResultInfo> colResults = TORSALIONodeHelper.checkColPages(rootNode, -10, 2, 1, 1134, pText, pText2, pText3, pText4, pText5);
                        // However many problems checkColPages finds, they collapse into this one
                        // summary message.
                        if (colResults.Count > 0) resultList.Add(new ResultInfo("未使用 將第7～11段文字分為2欄，間距2公分，顯示分隔線"));
                        break;
                    case "w1210":
                        List<TORSALIO.Core.TORSALIONode> paras1210 = SearchNodesByName(rootNode, "w:p");
                        // With fewer than nine paragraphs the rule cannot hold, so the single
                        // failure in the else branch is added.
                        if (paras1210.Count >= 9)
                        {
                            int attackCount = 0;
                            int paraIndex = 0;
                            foreach (TORSALIO.Core.TORSALIONode para in paras1210)
                            {
                                // paraIndex is 1-based and counts empty paragraphs, so paragraph 9
                                // is the ninth w:p in the document.
                                paraIndex++;
                                string paraText = getNodeText(para);
                                if (paraText.Contains("攻擊"))
                                {
                                    // Before paragraph 9, a paragraph containing 攻擊 fails only if
                                    // it has both a w:b and a w:color of 00B050 somewhere inside
                                    // it, not necessarily on the same run.
                                    if (paraIndex < 9)
                                    {
                                        if (SearchNodeByName(para, "w:b") != null)
                                        {
                                            if (SearchNodeByAttrVal(para, "w:color", "w:val", "00B050") != null) resultList.Add(new ResultInfo("非第９段（含）之後不得設定為粗體綠色", -10, "para=" + paraIndex.ToString()));
                                        }
                                    }
                                    else
                                    {
                                        // From paragraph 9 on, each run is judged alone, so 攻擊
                                        // must sit in its own run to count.
                                        List<TORSALIO.Core.TORSALIONode> runs = SearchNodesByName(para, "w:r");
                                        foreach (TORSALIO.Core.TORSALIONode run in runs)
                                        {
                                            // Only the first w:t in the run containing 攻擊 is
                                            // examined.
                                            TORSALIO.Core.TORSALIONode textNode = SearchNodeByValueContains(run, "w:t", "攻擊");
                                            if (textNode != null)
                                            {
                                                TORSALIO.Core.TORSALIONode boldNode = SearchNodeByName(run, "w:b");
                                                TORSALIO.Core.TORSALIONode colorNode = SearchNodeByAttrVal(run, "w:color", "w:val", "00B050");
                                                // A run whose text has anything besides 攻擊 fails
                                                // even when formatted correctly. For example, "攻擊行為"
                                                // leaves "行為" after Replace and is reported, while "
                                                // 攻擊 " leaves only whitespace and counts.
                                                if (boldNode == null || colorNode == null) resultList.Add(new ResultInfo("應將第" + paraIndex.ToString() + "段的「攻擊」皆設定為「粗體」、色彩為「綠色」", -10, "para=" + paraIndex.ToString()));
                                                else if (!string.IsNullOrWhiteSpace(textNode.value.Replace("攻擊", ""))) resultList.Add(new ResultInfo("非「攻擊」不得設定為粗體綠色", -10, "para=" + paraIndex.ToString()));
                                                else attackCount++;
                                            }
                                        }
                                    }
                                }
                            }
                            // This summary message is added only when no correctly formatted run
                            // was found; the per-run messages above can appear with or without it.
                            if (attackCount == 0) resultList.Add(new ResultInfo("未設定第９段（含）之後文字中所有的「攻擊」皆設定為「粗體」、色彩為「綠色」"));
                        }
                        else
                        {
                            resultList.Add(new ResultInfo("未設定第９段（含）之後文字中所有的「攻擊」皆設定為「粗體」、色彩為「綠色」"));
                        }
                        break;
                }
            }
            catch
            {
                // The same generic message is used for every case, so it does not say which check
                // threw.
                resultList.Add(new ResultInfo("結果錯誤*"));
            }
            return resultList;
        }
    }
}
