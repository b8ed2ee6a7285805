/*
 * Grades one exam document by checking the unpacked document against fixed expected text, fonts,
 * layout, picture and table settings, and returns a list of ResultInfo deductions. Check picks one
 * of four step methods from the first six characters of the step ID, and that method switches on
 * the whole lowercase ID to run a single check. Body checks walk StartNode through
 * TORSALIONodeHelper. Header, footer and style checks open XML part files under the shared
 * TORSALIONodeHelper.filePath, so that path must point at the unpacked document before any call.
 * An empty list means no deduction, and IDs that match no case also give an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;
using System.Web;
using System.Security.Cryptography;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// A stateless class with only static methods. All shared state it reads, such as filePath and
    /// StepId, lives in TORSALIONodeHelper, so results depend on what that helper was last set to.
    /// </summary>
    public class Check_W13
    {
        #region 進入點
        #region 公用方法
        #region 檢查
        /// <summary>
        /// StartNode is the document body. Header and footer steps read their own files under
        /// TORSALIONodeHelper.filePath.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Returned empty when the prefix matches no case, so an unknown step gives no
            // deductions instead of an error.
            List<ResultInfo> Rlist = new List<ResultInfo>();
            // Only the first six characters choose the step method; for example "Q13C03-07"
            // becomes "q13c03" and goes to q13c03, which then matches the full "q13c03-07". The ID
            // must have at least six characters or Substring throws ArgumentOutOfRangeException,
            // and a null ID throws at ToLower.
            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
                case "q13c02":
                    return q13c02(StepDetailQuestionID, StartNode);
                case "q13c03":
                    return q13c03(StepDetailQuestionID, StartNode);
                case "q13c04":
                    return q13c04(StepDetailQuestionID, StartNode);
                case "q13c05":
                    return q13c05(StepDetailQuestionID, StartNode);
            }
            return Rlist;
        }
        #endregion 檢查
        #endregion
        #endregion
        #region 檢查 版面設定
        #region 檢查 步驟2
        /// <summary>
        /// 檢查 步驟2
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q13c02(string scriptId, TORSALIONode rootNode)
        {
            // Each case fills this list. Most failures in the -01 case return at once, so that
            // case reports at most one deduction.
            List<ResultInfo> returnResult = new List<ResultInfo>();
            // This switch lowercases scriptId before matching, like the other step methods, so
            // the case of the ID does not matter.
            switch (scriptId.ToLower())
            {
                case "q13c02-01":
                    #region 01 頁首頁尾存在
                    // Both part files must exist before either is parsed. Only header1.xml and
                    // footer1.xml are examined, and their paths are built by appending a backslash
                    // path to filePath.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // getNode parses the file and looks for the w:ftr root. A null result
                        // means the root was not found, and that ends the case with -10.
                        TORSALIONode nodeFooter = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");//Footer
                        // The footer root is tested before the header root, so a document missing
                        // both reports only the footer.
                        if (nodeFooter == null)
                        {
                            ResultInfo rFinfoFooter = new ResultInfo();
                            rFinfoFooter.TotalScores = -10;
                            rFinfoFooter.location = "footer";
                            rFinfoFooter.ErrMsg = "找不到頁尾";
                            returnResult.Add(rFinfoFooter);
                            return returnResult;
                        }
                        TORSALIONode nodeHeader = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");//Header
                        if (nodeHeader == null)
                        {
                            ResultInfo rFinfoHeader = new ResultInfo();
                            rFinfoHeader.TotalScores = -10;
                            rFinfoHeader.location = "header";
                            rFinfoHeader.ErrMsg = "找不到頁首";
                            returnResult.Add(rFinfoHeader);
                            return returnResult;
                        }
                        // The header must pass two tests at size 10: the ASCII (Western) font must
                        // be Times New Roman, and the East Asian font must match the combined name
                        // string that CheckFont receives. Either failure ends the case, so the
                        // footer fonts below are not checked after a header failure.
                        if (!TORSALIONodeHelper.CheckFont(nodeHeader, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(nodeHeader, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo rFinfoHeader = new ResultInfo();
                            rFinfoHeader.TotalScores = -10;
                            rFinfoHeader.location = "header";
                            rFinfoHeader.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            returnResult.Add(rFinfoHeader);
                            return returnResult;
                        }
                        // The footer fonts are checked only after the header passed both tests,
                        // with the same two fonts at size 10.
                        if (!TORSALIONodeHelper.CheckFont(nodeFooter, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(nodeFooter, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo rFinfoFooter = new ResultInfo();
                            rFinfoFooter.TotalScores = -10;
                            rFinfoFooter.location = "footer";
                            rFinfoFooter.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            returnResult.Add(rFinfoFooter);
                            return returnResult;
                        }
                    }
                    else
                    {
                        // This branch covers either file being absent and reports it with the
                        // footer location.
                        ResultInfo rFinfoFooter = new ResultInfo();
                        rFinfoFooter.TotalScores = -10;
                        rFinfoFooter.location = "footer";
                        rFinfoFooter.ErrMsg = "找不到頁尾";
                        returnResult.Add(rFinfoFooter);
                        return returnResult;
                    }
                    #endregion
                    break;
                case "q13c02-02":
                    #region 02 檢查頁首 202 204 203 206 207Y
                    // Only the header file and its w:hdr root gate this case. The three
                    // checkHeaderFooter calls below take no node argument, so nodeHeader is used
                    // only for the null test.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        TORSALIONode nodeHeader = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (nodeHeader == null)
                        {
                            ResultInfo rFinfo = new ResultInfo();
                            rFinfo.TotalScores = -10;
                            rFinfo.location = "header";
                            rFinfo.ErrMsg = "找不到頁首資料";
                            returnResult.Add(rFinfo);
                            return returnResult;
                        }
                        else
                        {
                            // The three position checks run independently, so a header can get
                            // from zero to three -10 results. For example, a missing name and a
                            // missing seat number give two results totalling -20. The left
                            // position must hold the tester ID, the center the tester name and the
                            // right the value of HFCheckType.ClassID.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                            {
                                returnResult.Add(new ResultInfo("找不到【您的准考證號碼】", -10));
                            }
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName))
                            {
                                returnResult.Add(new ResultInfo("找不到【您的姓名】", -10));
                            }
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
                            {
                                returnResult.Add(new ResultInfo("找不到【您的座號】", -10));
                            }
                        }
                    }
                    else
                    {
                        ResultInfo rFinfo = new ResultInfo();
                        rFinfo.TotalScores = -10;
                        rFinfo.location = "header";
                        rFinfo.ErrMsg = "找不到頁首";
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    #endregion
                    break;
                case "q13c02-03":
                    #region 03 檢查頁尾 301 303
                    // Same gating as the header case, but on footer1.xml and its w:ftr root.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        TORSALIONode nodeFooter = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (nodeFooter == null)
                        {
                            ResultInfo rFinfo = new ResultInfo();
                            rFinfo.TotalScores = -10;
                            rFinfo.location = "footer";
                            rFinfo.ErrMsg = "找不到頁尾";
                            returnResult.Add(rFinfo);
                            return returnResult;
                        }
                        else
                        {
                            // The left footer must hold a date in DateType.Type1 and the center a
                            // page number in PageNumType.Type1. These two checks are independent,
                            // so they can add up to -20.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type1))
                            {
                                returnResult.Add(new ResultInfo("【應檢日期】不正確", -10));
                            }
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum,  TORSALIONodeHelper.PageNumType.Type1))
                            {
                                returnResult.Add(new ResultInfo("【頁碼】不正確", -10));
                            }
                        }
                    }
                    else
                    {
                        ResultInfo rFinfo = new ResultInfo();
                        rFinfo.TotalScores = -10;
                        rFinfo.location = "footer";
                        rFinfo.ErrMsg = "找不到頁尾";
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    #endregion
                    break;
            }

            return returnResult;
        }
        #endregion 檢查 步驟2
        #region 檢查 步驟3
        /// <summary>
        /// 檢查 步驟3
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q13c03(string scriptId, TORSALIONode rootNode)
        {
            // Each case below adds its own results, and a few return early when the body lacks a
            // table or a title.
            List<ResultInfo> returnResult = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                #region 字體
                // Seven paragraphs are located by their full expected text. Each call adds one
                // ResultInfo unconditionally, so this case returns seven entries. Each entry tests
                // for an East Asian font of 細明體 or 新細明體 at 12 points, with -5 passed as the
                // deduction.
                case "q13c03-01":
                    #region 段落字體
                    #region 中文字型細明體12
                    returnResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制（Medium Address Control；MAC）子層之規範。在IEEE 802.11的無線區域網路架構有兩種：Adhoc Network與Infrastructure Network。", "w:eastAsia", "細明體&新細明體", 12,-5));
                    returnResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "Adhoc Network架構分為兩種，其中STA為一工作站，工作站與工作站之間，藉由無線媒介（Wireless Medium；WM）在工作站的功率所及區域來收送資訊。而這些工作站的功率區域便形成無線網路的基本服務區（Basic Service Set；BSS），每一個BSS，都給予一個具唯一性的識別碼（BSS ID）。如此，具有相同BSS ID的工作站便屬於同一個基本服務區。在此架構之下，一個基本服務區就是一個Adhoc Network。工作站只能藉以無線媒介來收送訊息，無法進入其他類型的網路，其延展性較小。", "w:eastAsia", "細明體&新細明體", 12,-5));
                    returnResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "Infrastructure Network架構比Adhoc Network的架構上多了兩個元件，一為擷取點（Access Point；AP），另一為分散系統（Distribution System；DS）。擷取點本身亦為一工作站再加上一些額外的功能，其功率所及區域便成了一個基本服務區且亦擁有唯一性的BSS ID。擷取點能將工作站的資訊透過無線媒介取得，並將其資訊轉送至分散系統，且亦能從分散系統得到的資訊，藉由無線媒介轉送至工作站。所以工作站收送資訊範圍不再是被侷限於自己所在的基本服務區內，而是藉由擷取點和分散系統把收送資訊範圍給擴展開來。多台擷取點接上分散系統後，在一基本服務區內的工作站便可與其他基本服務區內的工作站交換訊息，所以這些基本服務區便成了一個較大的服務區，稱為延展服務區（Extended Service Set；ESS），同樣地，我們給予一個具唯一性的識別碼（ESS ID）。然而IEEE 802.11並未對分散系統作詳細的規範，完全要看使用者如何去規劃它。而藉著Infrastructure Network的架構，可將無線網路與目前現有的有線網路（如乙太網路）作連結。利用埠接器（Portal）將分散系統與IEEE 802.X網路相連，因此分散系統可視為IEEE 802.X網路與無線網路間的界面。無線區域網路也因有此架構與功能，使得無線區域網路能作最大的延展及應用。", "w:eastAsia", "細明體&新細明體", 12,-5));
                    returnResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在說明聯結服務之前，先了解在IEEE 802.11移動性的定義是需要的。在IEEE 802.11標準中，規範了三種工作站的移動性，分述如下：", "w:eastAsia", "細明體&新細明體", 12,-5));
                    returnResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "一、無變動的移動（No-transition）：在此性質上，可區分成兩種形式，一為靜止形式（static），即工作站是靜止不移動，像使用個人電腦一樣，只在固定地點使用；一為基本服務區內的移動（Local Movement），即工作站只在一基本服務區內移動。", "w:eastAsia", "細明體&新細明體", 12,-5));
                    returnResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "二、跨基本服務區的移動（BSS-Transition）：工作站由一基本服務區移動至另一基本服務區，而這兩個基本服務區仍屬於同一個延展服務區。", "w:eastAsia", "細明體&新細明體", 12,-5));
                    returnResult.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "三、跨延展服務區的移動（ESS-Transition）：工作站由一基本服務區移動至另一基本服務區，而這兩個基本服務區是屬於不同的延展服務區。", "w:eastAsia", "細明體&新細明體", 12,-5));
                    #endregion
                    #endregion
                    break;
                case "q13c03-02":
                    #region 檢查 段落英文字型Arial 12
                    // Any w:tbl found under the body lets the check go on; without one the case
                    // returns a single -10. The paragraphs checked below come from the body
                    // itself.
                    TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("找不到段落", -10);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    // A paragraph that IsSimiliar judges close to this text is skipped, so small
                    // typing differences still skip it. Its Arial and 標楷體 fonts are checked by the
                    // q13c03-08 case instead.
                    string tablestring = "整合服務（Integration）的主要工作，是要使分散系統與現有的有線網路能作訊息交換，即作傳輸媒介與位址的轉換。此工作主角，使落在埠接器（Portal）上。分送服務（Distribution）的主要工作，是將分散系統內的資料送至正確的位址上。在IEEE 802.11標準上，並未訂出此服務要如何將分散系統內的資料送至正確的位址上，但說明了要達成此工作所需必要資訊，這些資訊將由聯結服務（Association）、取消聯結服務（Disassociation）、重新聯結服務（Reassociation）等來提供。";
                    // FindAll on subnodes takes only the direct children of the body, so
                    // paragraphs inside table cells are not part of this check.
                    List<TORSALIONode> nodeTableP = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    for (int i = 0; i < nodeTableP.Count; i++)
                    {
                        string PText = TORSALIONodeHelper.getNodeText(nodeTableP[i]);
                        // Skips the title (any text containing 題組), empty paragraphs, and the
                        // paragraph matched to tablestring.
                        if (PText.Contains("題組") || PText == "" || TORSALIONodeHelper.IsSimiliar(PText, tablestring))
                        {
                            continue;
                        }
                        // A deduction needs two checks to agree. CheckRunOneFont must flag the
                        // Chinese font, the English font or the size, and then NewCheckFont must
                        // return a non-empty description for the same paragraph. The single &
                        // between the two booleans evaluates both sides but gives the same value
                        // as &&.
                        FontError fontchk = TORSALIONodeHelper.CheckRunOneFont(nodeTableP[i], "w:ascii", "Arial", 12);
                        if ((!fontchk.IsChineseFontCorrect || !(fontchk.IsEnglishFontCorrect & fontchk.IsFontSizeCorrent)) && !(PText.Contains("題組")))
                            if (TORSALIONodeHelper.NewCheckFont(nodeTableP[i], "w:ascii", "Arial", 12).Length > 0)
                                if (!PText.Contains("題組"))
                                {
                                    string perr = PText;
                                    // The message quotes the first 17 characters, or the whole
                                    // text when it is shorter; for example, a 10-character
                                    // paragraph is quoted in full. Each failing paragraph costs -5
                                    // on its own and carries its paragraph number.
                                    ResultInfo rFinfo = new ResultInfo("【" + perr.Substring(0, 17 > perr.Length ? perr.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(nodeTableP[i]));
                                    returnResult.Add(rFinfo);
                                }
                    }
                    #endregion
                    break;
                #endregion 字體
                #region 版面
                case "q13c03-03":
                    #region 段落對齊縮排
                    // Each option string tells checkParagraphFormat what to require. A "no" prefix
                    // asks for the property to be absent, and "firstline=2" asks for a first-line
                    // indent of two characters. Only the first paragraph requires "italic", only
                    // the second requires "paraborder" and "parashd", and the third and fourth
                    // require neither. The numbered-list paragraphs are checked by q13c03-11.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制（Medium Address Control；MAC）子層之規範。在IEEE 802.11的無線區域網路架構有兩種：Adhoc Network與Infrastructure Network。",
                                -5,new string[]{"noleft","noright","nohanging","firstline=2","nounderline","italic","nocharborder","nocharshad","noparaborder","noparashd","nobold","nocolor","nostrike","novertalign"}));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "Adhoc Network架構分為兩種，其中STA為一工作站，工作站與工作站之間，藉由無線媒介（Wireless Medium；WM）在工作站的功率所及區域來收送資訊。而這些工作站的功率區域便形成無線網路的基本服務區（Basic Service Set；BSS），每一個BSS，都給予一個具唯一性的識別碼（BSS ID）。如此，具有相同BSS ID的工作站便屬於同一個基本服務區。在此架構之下，一個基本服務區就是一個Adhoc Network。工作站只能藉以無線媒介來收送訊息，無法進入其他類型的網路，其延展性較小。",
                                -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "paraborder", "parashd","nobold","nocolor","nostrike","novertalign" }));
                    // The text for this paragraph starts at 的架構上多了兩個元件, not at the paragraph's
                    // opening words, so checkParagraphFormat looks it up from that fragment.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "的架構上多了兩個元件，一為擷取點（Access Point；AP），另一為分散系統（Distribution System；DS）。擷取點本身亦為一工作站再加上一些額外的功能，其功率所及區域便成了一個基本服務區且亦擁有唯一性的BSS ID。擷取點能將工作站的資訊透過無線媒介取得，並將其資訊轉送至分散系統，且亦能從分散系統得到的資訊，藉由無線媒介轉送至工作站。所以工作站收送資訊範圍不再是被侷限於自己所在的基本服務區內，而是藉由擷取點和分散系統把收送資訊範圍給擴展開來。多台擷取點接上分散系統後，在一基本服務區內的工作站便可與其他基本服務區內的工作站交換訊息，所以這些基本服務區便成了一個較大的服務區，稱為延展服務區（Extended Service Set；ESS），同樣地，我們給予一個具唯一性的識別碼（ESS ID）。然而IEEE 802.11並未對分散系統作詳細的規範，完全要看使用者如何去規劃它。而藉著Infrastructure Network的架構，可將無線網路與目前現有的有線網路（如乙太網路）作連結。利用埠接器（Portal）將分散系統與IEEE 802.X網路相連，因此分散系統可視為IEEE 802.X網路與無線網路間的界面。無線區域網路也因有此架構與功能，使得無線區域網路能作最大的延展及應用。",
                                -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd","nobold","nocolor","nostrike","novertalign" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在說明聯結服務之前，先了解在IEEE 802.11移動性的定義是需要的。在IEEE 802.11標準中，規範了三種工作站的移動性，分述如下：",
                                -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd","nobold","nocolor","nostrike","novertalign" }));
                    #endregion
                    break;
                case "q13c03-04":
                    #region 段落數、表格數、圖片數
                    // Only direct children of the body are collected, so paragraphs inside the
                    // table's cells do not count.
                    List<TORSALIONode> p4nodelist = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            p4nodelist.Add(rootNode.subnodes[i]);
                        }
                    }
                    int total1o = 0;
                    for (int i = 0; i < p4nodelist.Count; i++)
                    {
                        string paratext = TORSALIONodeHelper.getNodeText(p4nodelist[i]);
                        // Whitespace-only paragraphs and the title (any text with 題組) are not
                        // counted.
                        if (paratext.Trim() != "" && !paratext.Contains("題組"))
                        {
                            total1o++;
                        }
                    }
                    // Exactly 8 counted paragraphs are required: the seven text paragraphs from
                    // q13c03-01 plus the integration-service paragraph give 7 + 1 = 8. Any other
                    // count costs a single -10, whatever the difference.
                    if (total1o != 8)
                    {
                        ResultInfo rFinfo = new ResultInfo("【段落數不正確】，應為：5個段落", -10);
                        returnResult.Add(rFinfo);
                    }
                    #region 表格總數
                    // When the helper's StepId contains "C01" in any letter case, the table count
                    // is skipped; the empty block does nothing.
                    if (TORSALIONodeHelper.StepId.ToUpper().Contains("C01")) { }
                    else
                    {
                        // Exactly one w:tbl must be found by SearchNodesByName under the body. The
                        // actual count goes into the message, for example 0 when the table is
                        // missing.
                        List<TORSALIONode> tablelist = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (tablelist.Count != 1)
                        {
                            ResultInfo rFinfo = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tablelist.Count + "個表格", -10);
                            returnResult.Add(rFinfo);
                        }
                    }
                    #endregion
                    // Each a:graphic element counts as one picture, and exactly one is required.
                    List<TORSALIONode> pictureList1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (pictureList1.Count != 1)
                    {
                        ResultInfo rFinfo = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + pictureList1.Count + "張圖片", -10);
                        returnResult.Add(rFinfo);
                    }
                    #endregion
                    break;
                case "q13c03-05":
                    #region 題組格式
                    // The title is the paragraph SearchParagraph finds for the single fragment 題組.
                    // Without one the case returns -21 and no text comparison is made.
                    TORSALIONode titlenode = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });
                    if (titlenode == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("標題應為【題組十三　參考答案】", -21);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    // The title text is rebuilt by joining every w:t under the paragraph, so a
                    // title split across several runs is compared as one string.
                    List<TORSALIONode> titleText = TORSALIONodeHelper.SearchNodesByName(titlenode, "w:t");
                    string titleString = "";
                    for (int i = 0; i < titleText.Count; i++)
                    {
                        titleString += titleText[i].value;
                    }
                    // compareText deducts 3 per differing character, so dividing by 3 gives the
                    // count of differences; for example, -6 becomes 2. Each difference then deducts
                    // 3, so 2 differences cost -6.
                    int points = Math.Abs(TORSALIONodeHelper.compareText(titleString, "題組十三參考答案", -3).TotalScores) / 3;
                    if (points > 0)
                    {
                        // The deduction is rebuilt from the difference count; for example, points
                        // = 2 gives -6 here, attached to the title's paragraph number.
                        ResultInfo rFinfo = new ResultInfo("標題應為【題組十三　參考答案】", -points * 3, TORSALIONodeHelper.getParagraphNum(titlenode));
                        returnResult.Add(rFinfo);
                    }
                    #endregion
                    break;
                case "q13c03-06":
                    #region 標題格式
                    // The same 題組 lookup as q13c03-05. When it finds nothing, the font and format
                    // checks are skipped and one -10 is reported.
                    TORSALIONode titleNode = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });

                    if (titleNode == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("檢查標題格式 -找不到標題【題組十三　參考答案】", -10);
                        returnResult.Add(rFinfo);
                    }
                    else
                    {
                        //標題字型
                        if (!TORSALIONodeHelper.CheckFont(titleNode, "w:eastAsia", "新細明體&細明體", 16))
                            if (TORSALIONodeHelper.NewCheckFont(titleNode, "w:eastAsia", "新細明體&細明體", 16).Length > 0)
                            {
                                ResultInfo rFinfo = new ResultInfo("標題【題組十三　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(titleNode));
                                returnResult.Add(rFinfo);
                            }
                        // checkParagraphFormat finds the title again by the text 題組十三 rather than
                        // reusing titleNode. It requires centered alignment, no indents, italic
                        // and paragraph shading, and no paragraph border.
                        TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組十三", -10,
                            new string[] { "jc=center", "noleft","noright","nohanging","nofirstline","nounderline","italic","nocharborder","nocharshad","noparaborder","parashd" }));

                    }
                    #endregion
                    break;
                #endregion 版面
                #region 段落文字
                case "q13c03-07":
                    #region 段落文字正確性
                    // The full expected text is used for scoring. The fragment array below is used
                    // only to find the paragraph, so a paragraph with some typing differences can
                    // still be located.
                    string check7paragraph = "整合服務（Integration）的主要工作，是要使分散系統與現有的有線網路能作訊息交換，即作傳輸媒介與位址的轉換。此工作主角，使落在埠接器（Portal）上。分送服務（Distribution）的主要工作，是將分散系統內的資料送至正確的位址上。在IEEE 802.11標準上，並未訂出此服務要如何將分散系統內的資料送至正確的位址上，但說明了要達成此工作所需必要資訊，這些資訊將由聯結服務（Association）、取消聯結服務（Disassociation）、重新聯結服務（Reassociation）等來提供。";
                    TORSALIONode node7 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]{"整合服務（Integration）的主要工作，是要使分散",
                                "系統與現有的有線網路能作訊息交換，即作傳輸媒",
                                "介與位址的轉換。此工作主角，使落在埠接器",
                                "（Portal）上。分送服務（Distribution）的主要工作",
                                "，是將分散系統內的資料送至正確的位址上。",
                                "在IEEE 802.11標準上，並未訂出此服務要如何將分",
                                "散系統內的資料送至正確的位址上，但說明了要達成此工",
                                "作所需必要資訊，這些資訊將由聯結服務（Association）",
                                "、取消聯結服務（Disassociation）、重新聯結服務",
                                "（Reassociation）等來提供。"});
                    if (node7 == null)
                    {
                        // When the paragraph is not found, every expected character counts as
                        // missing at -3 each; for example, a 10-character text would cost -30.
                        ResultInfo rFinfo = new ResultInfo("【整合服務（Integration）的主要工作，是要使分散...】找不到段落", -check7paragraph.Length * 3);
                        returnResult.Add(rFinfo);
                    }
                    else
                    {
                        // compareText scores the located paragraph against the full expected text
                        // with -3 as the per-difference value, and its single result is added.
                        returnResult.Add(TORSALIONodeHelper.compareText(node7, check7paragraph, -3));
                    }
                    #endregion
                    #region 出現【或】
                    // This second check runs whether or not the paragraph above was found, and it
                    // scans every w:p that SearchNodesByName returns.
                    int cnotexisit = 0;
                    List<TORSALIONode> paranodelist2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < paranodelist2.Count; i++)
                    {
                        string paratext = "";
                        for (int j = 0; j < paranodelist2[i].subnodes.Count; j++)
                        {
                            // For each direct child of the paragraph, only the single w:t that
                            // SearchNodeByName returns is appended to the text.
                            TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByName(paranodelist2[i].subnodes[j], "w:t");
                            if (tNode != null)
                            {
                                paratext += tNode.value;
                            }
                        }
                        for (int j = 0; j < paratext.Length; j++)
                        {
                            // Each 【 or 】 left anywhere costs -3, and all are summed into one
                            // result. For example, one unremoved pair in one paragraph and a lone
                            // 】 in another give -9.
                            if (paratext.Substring(j, 1) == "【" || paratext.Substring(j, 1) == "】")
                            {
                                cnotexisit -= 3;
                            }
                        }
                    }
                    if (cnotexisit < 0)
                    {
                        ResultInfo rFinfo = new ResultInfo("未刪除【或】符號", cnotexisit);
                        returnResult.Add(rFinfo);
                    }
                    #endregion
                    break;
                case "q13c03-08":
                    #region 第一個段落內文字型
                    // The paragraph is found by a fragment split that differs from the one in
                    // q13c03-07. When it is not found, one -10 is reported and no font test is
                    // made.
                    TORSALIONode n = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]{"整合服務（Integration）的主要工作，是要使分散",
                            "系統與現有的有線網路能作訊息交換，",
                            "即作傳輸媒介與位址的轉換。此工作主角，",
                            "使落在埠接器（Portal）上。分送服務",
                            "（Distribution）的主要工作",
                            "，是將分散系統內的資料送至正確的位址上。",
                            "在IEEE 802.11標準上，並未訂出此服務要如何",
                            "將分散系統內的資料送至正確的位址上，但說明",
                            "了要達成此工作所需必要資訊，這些資訊將由聯結服務",
                            "（Association）、取消聯結服務（Disassociation）、",
                            "重新聯結服務（Reassociation）等來提供。"});
                    if (n == null)
                    {
                        returnResult.Add(new ResultInfo("檢查字型 - 找不到段落【整合服務（Integration）的主要工作，是要使分散...】", -10));
                    }
                    else
                    {
                        // e1 tests the East Asian font against 標楷體, and e2 tests the ASCII font
                        // against Arial at 12 points. The size is read only from e2's description.
                        string e1 = TORSALIONodeHelper.NewCheckFont(n, "w:eastAsia", "標楷體", 12);
                        string e2 = TORSALIONodeHelper.NewCheckFont(n, "w:ascii", "Arial", 12);
                        string etxt = "";
                        // The quoted paragraph prefix is added whenever either description is
                        // non-empty. That makes etxt non-empty before the last-character tests
                        // below read a character.
                        if (e1.Length > 0 || e2.Length > 0)
                            etxt += "【整合服務（Integration）的主要工作，是要使分散...】";
                        if (e1.Contains("中文")) etxt += "中文字型應為標楷體";
                        // The first phrase added after the closing 】 needs no separator, and each
                        // later phrase is preceded by "，". For example, e1 mentioning 中文 and e2
                        // mentioning 大小 give "【...】中文字型應為標楷體，字元大小為：12點".
                        if (e2.Contains("英文")) etxt += etxt.Substring(etxt.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
                        if (e2.Contains("大小")) etxt += etxt.Substring(etxt.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
                        // All problems share one -10 deduction. If a description has none of the
                        // keywords, the message is just the quoted prefix and still costs -10.
                        if (etxt.Length != 0)
                        {
                            ResultInfo rFinfo = new ResultInfo(etxt, -10, TORSALIONodeHelper.getParagraphNum(n));
                            returnResult.Add(rFinfo);
                        }
                    }
                    #endregion
                    break;
                #endregion 段落文字
                #region 出現()
                case "q13c03-09":
                    #region 所有半形符號
                    // Every paragraph returned by SearchNodesByName is checked, with text rebuilt
                    // in the same way as in q13c03-07.
                    List<TORSALIONode> paranodelist = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < paranodelist.Count; i++)
                    {
                        int c2 = 0;
                        string paratext = "";
                        for (int j = 0; j < paranodelist[i].subnodes.Count; j++)
                        {
                            TORSALIONode tNode = TORSALIONodeHelper.SearchNodeByName(paranodelist[i].subnodes[j], "w:t");
                            if (tNode != null)
                            {
                                paratext += tNode.value;
                            }
                        }
                        for (int j = 0; j < paratext.Length; j++)
                        {
                            // Each half-width "(" or ")" costs -10, and the paragraph gets one
                            // result carrying the sum. For example, "(AP)" gives -20.
                            if (paratext.Substring(j, 1) == "(" || paratext.Substring(j, 1) == ")")
                            {
                                c2 -= 10;
                            }
                        }
                        if (c2 < 0)
                        {
                            ResultInfo rFinfo = new ResultInfo("所有半形 () 應取代為全形（）", c2, TORSALIONodeHelper.getParagraphNum(paranodelist[i]));
                            returnResult.Add(rFinfo);
                        }
                    }
                    #endregion
                    break;
                #endregion
                #region BSS 取代
                case "q13c03-10":
                    // The Adhoc Network paragraph is located by these fragments. Without it, one
                    // -10 is reported.
                    TORSALIONode node712 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
                            {"Adhoc Network架構分為兩種，其中STA為",
                                "一工作站，工作站與工作站之間，藉由無線媒介",
                    "（Wireless Medium；WM）在工作站的功率",
                    "所及區域來收送資訊。而這些工作站的功率區域",
                    "便形成無線網路的基本服務區（Basic Service Set；BSS）",
                    "，每一個BSS，都給予一個具唯一性的識別碼（BSS ID）",
                    "。如此，具有相同BSS ID的工作站便屬於同",
                    "一個基本服務區。在此架構之下，一個基本服務區",
                    "就是一個Adhoc Network。工作站只能藉以",
                    "無線媒介來收送訊息，無法進入其他類型的網路，其延展性較小。"});
                    if (node712 == null)
                    {
                        returnResult.Add(new ResultInfo("找不到段落【Adhoc Network架構分為兩種，其中STA...】", -10));
                    }
                    else
                    {
                        // checkReplaceString gets the text just before the span (，每一個), the text
                        // just after it (，都給予一個具唯一性), the old string bss and the new string BSS.
                        // The helper decides the score, and its single result is added.
                        string s2 = "，每一個"; string e2 = "，都給予一個具唯一性"; string s22 = "bss"; string e22 = "BSS";
                        ResultInfo rFinfo = TORSALIONodeHelper.checkReplaceString(node712, s2, e2, s22, e22, -10);
                        returnResult.Add(rFinfo);
                    }
                    break;
                #endregion
                #region 條列段落縮排
                case "q13c03-11":
                    // Each numbered item needs a left indent of 2 characters, a hanging indent of
                    // 2, no first-line indent and no right indent. Each item's results carry -5
                    // and are merged separately.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "一、無變動的移動（No-transition）：在此性質上，可區分成兩種形式，一為靜止形式（static），即工作站是靜止不移動，像使用個人電腦一樣，只在固定地點使用；一為基本服務區內的移動（Local Movement），即工作站只在一基本服務區內移動。",
                                      -5, new string[] { "leftchars=2", "noright", "hanging=2", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "二、跨基本服務區的移動（BSS-Transition）：工作站由一基本服務區移動至另一基本服務區，而這兩個基本服務區仍屬於同一個延展服務區。",
                                -5, new string[] { "leftchars=2", "noright", "hanging=2", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkParagraphFormat(rootNode, "三、跨延展服務區的移動（ESS-Transition）：工作站由一基本服務區移動至另一基本服務區，而這兩個基本服務區是屬於不同的延展服務區。",
                                -5, new string[] { "leftchars=2", "noright", "hanging=2", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd" }));
                    break;
                #endregion
                #region 段落間空白列
                case "q13c03-12":
                    // The check goes on only when the body has a w:tbl; without one it returns
                    // -10.
                    TORSALIONode tableNode12 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tableNode12 == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("找不到段落", -10);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    bool flagSpace21 = false;
                    // The styles part supplies the document's default paragraph spacing.
                    // flagSpace21 is true when w:pPrDefault sets w:spacing with w:line="360". In
                    // OOXML an exact or at-least line value is in twentieths of a point, so 360 /
                    // 20 = 18 points, as the message says.
                    TORSALIONode st21 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (st21 != null)
                    {
                        TORSALIONode scheck21 = TORSALIONodeHelper.SearchNodeByName(st21, "w:pPrDefault");
                        if (scheck21 != null)
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(scheck21, "w:spacing", "w:line", "360") != null)
                                flagSpace21 = true;
                    }
                    // Only direct body children are collected, so blank paragraphs inside table
                    // cells are not tested.
                    List<TORSALIONode> tableP21 = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            tableP21.Add(rootNode.subnodes[i]);
                        }
                    }
                    for (int i = 0; i < tableP21.Count; i++)
                    {
                        string ii = "";
                        string zz = "";
                        // Neighbours are read only for indices 1 through Count - 3. At other
                        // indices ii and zz stay empty, so the blank-line test fails. For example,
                        // with 10 paragraphs only indices 1 to 7 can be flagged.
                        if (i > 0 && i < tableP21.Count - 2)
                        {
                            ii = TORSALIONodeHelper.getNodeText(tableP21[i - 1]).Trim();
                            zz = TORSALIONodeHelper.getNodeText(tableP21[i + 1]).Trim();
                        }

                        // A blank paragraph between two non-blank ones is treated as the spacer
                        // line to test.
                        if (TORSALIONodeHelper.getNodeText(tableP21[i]).Trim() == "" && ii != "" && zz != "")
                        {
                            // A spacer with its own w:line of 360 passes at once.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(tableP21[i], "w:spacing", "w:line", "360") == null)
                            {
                                // Otherwise it fails when it sets some other w:line, or when it
                                // sets none and the style defaults lack 360. A spacer with no own
                                // spacing passes when the defaults are 360. Each failing spacer
                                // costs -10 separately.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(tableP21[i], "w:spacing", "w:line") != null || !flagSpace21)
                                {
                                    ResultInfo rFinfo = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(tableP21[i]));
                                    returnResult.Add(rFinfo);
                                }
                            }
                        }
                    }
                    break;
                #endregion
            }
            return returnResult;
        }

        #endregion 檢查 步驟3
        #region 檢查 步驟4
        /// <summary>
        /// 檢查 步驟4
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q13c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> returnResult = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q13c04-01":
                    #region 第二段插入圖形，右方文繞文。水平置中於邊界 W7H4
                    // Fragments of the Infrastructure Network paragraph, used only to locate it
                    // for the text-wrapping test.
                    string[] s008 = { "Infrastructure Network架構比Adhoc Network",
                                        "的架構上多了兩個元件，一為擷取點（Access Point；AP），",
                        "另一為分散系統（Distribution System；DS）。",
                        "擷取點本身亦為一工作站再加上一些額外的功能，",
                        "其功率所及區域便成了一個基本服務區且亦擁有唯一性的BSS ID。",
                        "擷取點能將工作站的資訊透過無線媒介取得，並將其",
                        "資訊轉送至分散系統，且亦能從分散系統得到的資訊，",
                        "藉由無線媒介轉送至工作站。所以工作站收送資",
                        "訊範圍不再是被侷限於自己所在的基本服務區內，而是藉由",
                        "擷取點和分散系統把收送資訊範圍給擴展開來。多台擷取",
                        "點接上分散系統後，在一基本服務區內的工作站便可",
                        "與其他基本服務區內的工作站交換訊息，所以這些基本服務區便成了",
                        "一個較大的服務區，稱為延展服務區（Extended Service Set；ESS），",
                        "同樣地，我們給予一個具唯一性的識別碼（ESS ID）。然而IEEE 802.11並未對分散系",
                        "統作詳細的規範，完全要看使用者如何去規劃它。而藉著Infrastructure Network的",
                        "架構，可將無線網路與目前現有的有線網路（如乙太網路）作連結",
                        "。利用埠接器（Portal）將分散系統與IEEE 802.X網路相連，因此分散系統可視為IEEE 802.X網路與無線網路",
                        "間的界面。無線區域網路也因有此架構與功能，",
                        "使得無線區域網路能作最大的延展及應用。"
                    };
                    // The wrapping test and the two size tests each add one ResultInfo. Width 7
                    // and height 4 are judged against a vertical page layout, each with -10.
                    returnResult.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, s008, "圖形未以「文繞圖」方式插入第二段", -10));
                    returnResult.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 7, -10));
                    returnResult.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 4, -10));
                    // Each accepted horizontal position is "position:kind:relativeTo:value". Align
                    // entries accept center alignment relative to margin, page or column.
                    // posOffset entries accept an offset within min:max; for example,
                    // "margin:6.0:6.6" accepts 6.0 through 6.6 from the margin. The page,
                    // leftMargin, insideMargin and outsideMargin bounds are 3.0 more or less than
                    // the margin ones.
                    returnResult.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, new string[] {
                                                                           "position:align:margin:center",
                                                                           "position:align:page:center",
                                                                           "position:align:column:center",
                                                                           "position:posOffset:margin:6.0:6.6",
                                                                           "position:posOffset:page:9.0:9.6",
                                                                            "position:posOffset:column:6.0:6.6",
                                                                            "position:posOffset:character:5.2:5.8",
                                                                             "position:posOffset:leftMargin:9.0:9.6",
                                                                              "position:posOffset:rightMargin:-9.0:-8.4",
                                                                              "position:posOffset:insideMargin:9.0:9.6",
                                                                              "position:posOffset:outsideMargin:-9.0:-8.4",}));
                    // Vertically only offset ranges are accepted, with no alignment form. Each
                    // range is 0.2 wide; for example, paragraph-relative offsets from 2.65 to 2.85
                    // pass.
                    returnResult.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, new string[] {  
                                                                          "position:posOffset:margin:15.45:15.65",
                                                                          "position:posOffset:page:18.45:18.65",
                                                                          "position:posOffset:paragraph:2.65:2.85",
                                                                          "position:posOffset:line:2.65:2.85",
                                                                          "position:posOffset:topMargin:18.45:18.65" ,
                                                                          "position:posOffset:bottomMargin:-8.25:-8.05",
                                                                          "position:posOffset:insideMargin:18.45:18.65" ,
                                                                          "position:posOffset:outsideMargin:18.45:18.65"}));
                    #endregion
                    break;
                case "q13c04-02":
                    #region 不可設定框線
                    // Only the first w:drawing found under the body is examined. Without one the
                    // case returns -5.
                    TORSALIONode nlineColor = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (nlineColor == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("找不到圖片", -5);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    else
                    {
                        // Any a:solidFill inside that drawing is taken as a border setting. It
                        // costs -5, and the location comes from getPicture().
                        if (TORSALIONodeHelper.SearchNodeByName(
                            nlineColor, "a:solidFill") != null)
                        {
                            ResultInfo rFinfo = new ResultInfo("圖片不可設定框線", -5, TORSALIONodeHelper.getPicture());
                            returnResult.Add(rFinfo);
                            return returnResult;
                        }
                    }
                    #endregion
                    break;
            }
            return returnResult;
        }
        #endregion 檢查 步驟4
        #region 檢查 步驟5
        /// <summary>
        /// 檢查 步驟5
        /// </summary>
        /// <param name="scriptId"></param>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private static List<ResultInfo> q13c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> returnResult = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case "q13c05-01":
                    #region 表格存在
                    // All five table cases act on the first w:tbl that SearchNodeByName returns.
                    TORSALIONode node51 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (node51 == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("找不到表格", -10);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    // The walk goes back past blank paragraphs to the nearest preceding one with
                    // text. If the walk runs out of paragraphs, the table is placed wrongly and
                    // the case returns -10.
                    TORSALIONode table5nodeP = TORSALIONodeHelper.PreviousSibling(node51, "w:p");
                    while (TORSALIONodeHelper.getNodeText(table5nodeP).Trim() == "")
                    {
                        table5nodeP = TORSALIONodeHelper.PreviousSibling(table5nodeP, "w:p");
                        if (table5nodeP == null)
                        {
                            ResultInfo rFinfo = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(node51));
                            returnResult.Add(rFinfo);
                            return returnResult;
                        }
                    }
                    // The nearest non-blank paragraph before the table must contain 侷限於自己所在的基本, a
                    // phrase from the Infrastructure Network paragraph. A mismatch costs -10, but
                    // the grid checks still run.
                    if (!TORSALIONodeHelper.getNodeText(table5nodeP).Contains("侷限於自己所在的基本"))
                    {
                        ResultInfo rFinfo = new ResultInfo("表格所在位置錯誤，應位於【這幾個問題除了牽涉到公司政...】段落後", -10, TORSALIONodeHelper.getTableNum(node51));
                        returnResult.Add(rFinfo);
                    }

                    // Without a w:tblGrid no column data exists, so the case stops here with -10.
                    TORSALIONode tablegrid = TORSALIONodeHelper.SearchNodeByName(node51, "w:tblGrid");
                    if (tablegrid == null)
                    {
                        ResultInfo rFinfo2 = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(node51));
                        returnResult.Add(rFinfo2);
                        return returnResult;
                    }
                    List<TORSALIONode> gridColNodes = TORSALIONodeHelper.SearchNodesByName(tablegrid, "w:gridCol");
                    // Exactly three w:gridCol entries are required. The width loop below still
                    // runs over however many exist.
                    if (gridColNodes.Count != 3)
                    {
                        ResultInfo rFinfo = new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(node51));
                        returnResult.Add(rFinfo);
                    }
                    for (int i = 0; i < gridColNodes.Count; i++)
                    {
                        // Each grid column without a w:w width attribute adds its own -10. For
                        // example, two unsized columns give -20.
                        TORSALIOAttribute ri = gridColNodes[i].attributes.Find(gridColNodes[i].ByAttrName("w:w"));
                        if (ri == null)
                        {
                            ResultInfo rFinfo = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(node51));
                            returnResult.Add(rFinfo);
                        }
                    }

                    // The option string "cm=15.01;1" is interpreted by checkTable, and its results
                    // are merged with -10 each.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTable(node51,
                        -10,
                        new string[] { "cm=15.01;1" }));

                    TORSALIONode cellmarn = TORSALIONodeHelper.SearchNodeByName(node51, "w:tblCellMar");
                    if (cellmarn == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("表格需左右邊界與文字對齊", -10, TORSALIONodeHelper.getTableNum(node51));
                        returnResult.Add(rFinfo);
                    }
                    else
                    {
                        // Table-level cell margins must set both left and right w:w to "0", so
                        // cell text lines up with the table edges. A missing w:tblCellMar, or
                        // either side not 0, gives one -10.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(cellmarn, "w:left", "w:w", "0") == null || TORSALIONodeHelper.SearchNodeByAttrVal(cellmarn, "w:right", "w:w", "0") == null)
                        {
                            ResultInfo rFinfo = new ResultInfo("表格需左右邊界與文字對齊", -10, TORSALIONodeHelper.getTableNum(node51));
                            returnResult.Add(rFinfo);
                        }
                    }
                    #endregion
                    break;

                case "q13c05-02":
                    #region detail
                    TORSALIONode node52 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (node52 == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("找不到表格", -10);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    // Rows 1 to 2 and columns 1 to 3 are visited. A null or empty cell breaks only
                    // the inner loop, so the rest of that row is skipped. For example, an empty
                    // top-left cell skips all of row 1, and only row 2 is checked.
                    for (int row2 = 1; row2 <= 2; row2++)
                    {
                        for (int col2 = 1; col2 <= 3; col2++)
                        {
                            TORSALIONode nnn2 = TORSALIONodeHelper.getTableCell(node52, row2, col2);
                            if (nnn2 == null)
                            {
                                break;
                            }
                            if (TORSALIONodeHelper.getNodeText(nnn2) == "")
                            {
                                break;
                            }
                            else
                            {
                                // Each cell runs two independent two-stage tests, Arial for ASCII
                                // and 細明體 or 新細明體 for East Asian text, both at 12 points. A cell
                                // can therefore get up to two -10 results.
                                if (!TORSALIONodeHelper.checkCellFont(nnn2, "w:ascii", "Arial", 12))
                                    if (TORSALIONodeHelper.NewCheckFont(nnn2, "w:ascii", "Arial", 12).Length > 0)
                                    {
                                        // getTableNum is given the cell fetched again by row and
                                        // column, not the table node.
                                        ResultInfo rFinfo = new ResultInfo("儲存格第" + row2 + "列第" + col2 + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(node52, row2, col2)));
                                        returnResult.Add(rFinfo);
                                    }
                                if (!TORSALIONodeHelper.checkCellFont(nnn2, "w:eastAsia", "細明體&新細明體", 12))
                                    if (TORSALIONodeHelper.NewCheckFont(nnn2, "w:eastAsia", "細明體&新細明體", 12).Length > 0)
                                    {
                                        ResultInfo rFinfo = new ResultInfo("儲存格第" + row2 + "列第" + col2 + "欄中文字體應為細明體或新細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(node52, row2, col2)));
                                        returnResult.Add(rFinfo);
                                    }
                            }
                        }
                    }
                    #endregion
                    break;
                case "q13c05-03":
                    #region 範圍以下表內容

                    TORSALIONode node53 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (node53 == null)
                    {
                        returnResult.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10));
                        return returnResult;
                    }
                    // Every listed cell must be unmerged, with no grid span and no diagonal
                    // borders. Cells (1,1) to (1,3) and (2,1) require shading ("shd"), while (2,2)
                    // and (2,3) must have none ("noshd"). Cell (1,1) has no paragraph requirement.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node53, 1, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl" }));
                    // "paragraph=text,jc~center" asks checkTableCell for a paragraph with that
                    // text and centered alignment.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node53, 1, 2, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=必備證件,jc~center" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node53, 1, 3, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=申辦護照,jc~center" }));
                    // tbRlV is the OOXML text-direction value for vertical text with lines running
                    // right to left. Every paragraph listed for (2,1), (2,2) and (2,3) must use
                    // it.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node53, 2, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=旅遊證件,textdirection~tbRlV" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node53, 2, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", 
                        "paragraph=一、護照,textdirection~tbRlV",
                        "paragraph=二、身分證影本,textdirection~tbRlV", 
                        "paragraph=三、二吋近照一張,textdirection~tbRlV", 
                        "paragraph=四、公司及住家地址、電話,textdirection~tbRlV"}));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node53, 2, 3, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", 
                        "paragraph=一、身分證正本,textdirection~tbRlV",
                        "paragraph=二、二吋近照三張,textdirection~tbRlV",
                        "paragraph=三、戶口名簿,textdirection~tbRlV",
                        "paragraph=四、男性需附退伍令,textdirection~tbRlV"}));

                    #endregion
                    break;
                case "q13c05-04":
                    #region 表格結構
                    TORSALIONode node54 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (node54 == null)
                    {
                        ResultInfo rFinfo = new ResultInfo("找不到表格", -10);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    // A 2-row by 3-column layout is required. Two w:tr and six w:tc are counted
                    // separately, and each count mismatch costs -10.
                    List<TORSALIONode> T4node = TORSALIONodeHelper.SearchNodesByName(node54, "w:tr");
                    if (T4node.Count != 2)
                    {
                        ResultInfo rFinfo = new ResultInfo("表格列數不正確，應為：2列", -10, TORSALIONodeHelper.getTableNum(node54));
                        returnResult.Add(rFinfo);
                    }
                    List<TORSALIONode> T4node2 = TORSALIONodeHelper.SearchNodesByName(node54, "w:tc");
                    if (T4node2.Count != 6)
                    {
                        ResultInfo rFinfo = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(node54));
                        returnResult.Add(rFinfo);
                    }

                    #endregion
                    break;
                case "q13c05-05":
                    #region 整體表格文字正確性
                    TORSALIONode node55 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (node55 == null)
                    {
                        // A missing table counts all 73 expected characters as lost at -3 each: 73
                        // × 3 = 219.
                        ResultInfo rFinfo = new ResultInfo("找不到表格，遺失73個字", -219);
                        returnResult.Add(rFinfo);
                        return returnResult;
                    }
                    // Only the cell text is checked here, and cell (1,1) is not checked. The list
                    // items of cells (2,2) and (2,3) are each passed as a separate text
                    // requirement.
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node55, 
                        1, 2, -10, new string[] { "text=必備證件" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node55,
                        1, 3, -10, new string[] { "text=申辦護照" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node55,
                        2, 1, -10, new string[] { "text=旅遊證件" }));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node55,
                        2, 2, -10, new string[] { "text=一、護照",
                                                        "text=二、身分證影本", 
                                                        "text=三、二吋近照一張", 
                                                        "text=四、公司及住家地址、電話"}));
                    TORSALIONodeHelper.mergeResultList(returnResult, TORSALIONodeHelper.checkTableCell(node55,
                        2, 3, -10, new string[] {  "text=一、身分證正本",
                                                         "text=二、二吋近照三張",
                                                         "text=三、戶口名簿",
                                                         "text=四、男性需附退伍令"}));

                    #endregion
                    break;
            }
            return returnResult;
        }
        #endregion 檢查 步驟5
        #endregion 檢查 版面設定
    }
}
