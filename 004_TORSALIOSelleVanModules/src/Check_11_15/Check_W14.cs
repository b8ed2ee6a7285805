/*
 * Grades a submitted Word document for one exercise by running named checks against its XML parts
 * and returning deduction entries. Check routes a question ID on its first six characters to one
 * of four private groups: header and footer, body text, picture, and table. Each group then
 * switches on the full ID to run one check. Checks read either the body tree passed in as
 * StartNode or part files found through the shared TORSALIONodeHelper.filePath, and pass font,
 * format, text and position tests to TORSALIONodeHelper. Deductions are recorded as ResultInfo
 * entries with negative scores, and an empty list means no deduction was recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TORSALIO.Core;
namespace TORSALIO.SelleVan.Modules.Check_11_15
{
    /// <summary>
    /// Holds no state of its own; every member is static and reads shared values such as filePath
    /// and StepId from TORSALIONodeHelper.
    /// </summary>
    public class Check_W14
    {
        /// <summary>
        /// Entry point for this exercise. It returns the chosen group's list directly, or a new
        /// empty list when the ID prefix matches no group.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            List<ResultInfo> ResultInfoList = new List<ResultInfo>();
            // Only the first six characters, lowered, choose the group, so "Q14C03-05" and
            // "q14c03-05" both reach q14c03. An ID shorter than six characters makes Substring
            // throw ArgumentOutOfRangeException.
            switch (StepDetailQuestionID.ToLower().Substring(0,6))
            {
                case ("q14c02"):
                    return q14c02(StepDetailQuestionID, StartNode);
                case ("q14c03"):
                    return q14c03(StepDetailQuestionID, StartNode);
                case ("q14c04"):
                    return q14c04(StepDetailQuestionID, StartNode);
                case ("q14c05"):
                    return q14c05(StepDetailQuestionID, StartNode);
                default:
                break;
            }
            // An unknown prefix such as "q14c09" falls through to this empty list and is graded as
            // no deduction.
            return ResultInfoList;
        }

        #region 頁首或頁尾

        /// <summary>
        /// Header and footer checks. They read header1.xml and footer1.xml under the word folder of
        /// filePath rather than the body tree, and rootNode is not used here.
        /// </summary>
        private static List<ResultInfo> q14c02(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> ResultInfoList = new List<ResultInfo>();
            // This switch matches scriptId exactly, without lowering it as the other groups do. An
            // ID that reached here only because the dispatcher lowered it, such as "Q14C02-01",
            // matches no case and returns an empty list.
            switch (scriptId)
            {
                case ("q14c02-01"): //頁首及頁尾

                    // Both part files must exist. If either one is missing, the else branch
                    // reports a missing footer, even when it is the header file that is absent.
                    if (File.Exists(TORSALIONodeHelper.filePath + @"\word\footer1.xml") == true && File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml") == true)
                    {
                        // Every failure in this case returns at once with one -10 entry. The list
                        // therefore holds at most one entry, and the first failed test in the
                        // order footer node, header node, header font, footer font decides the
                        // message.
                        TORSALIONode footer1 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\footer1.xml", "w:ftr");
                        if (footer1 == null)
                        {
                            ResultInfo tmpResult = new ResultInfo();
                            tmpResult.TotalScores = -10;
                            tmpResult.location = "footer";
                            tmpResult.ErrMsg = "找不到頁尾";
                            ResultInfoList.Add(tmpResult);
                            return ResultInfoList;
                        }

                        TORSALIONode header1 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");
                        if (header1 == null)
                        {
                            ResultInfo tmpResult = new ResultInfo();
                            tmpResult.TotalScores = -10;
                            tmpResult.location = "header";
                            tmpResult.ErrMsg = "找不到頁首";
                            ResultInfoList.Add(tmpResult);
                            return ResultInfoList;
                        }

                        // Both the Western (w:ascii) and East Asian (w:eastAsia) fonts must pass
                        // at size 10. The header is tested before the footer, so when both are
                        // wrong only the header message is returned.
                        if (TORSALIONodeHelper.CheckFont(header1, "w:ascii", "Times New Roman", 10) == false || TORSALIONodeHelper.CheckFont(header1, "w:eastAsia", "新細明體&細明體", 10) == false)
                        {
                            ResultInfo tmpResult = new ResultInfo();
                            tmpResult.TotalScores = -10;
                            tmpResult.location = "header";
                            tmpResult.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            ResultInfoList.Add(tmpResult);
                            return ResultInfoList;
                        }

                        if (TORSALIONodeHelper.CheckFont(footer1, "w:ascii", "Times New Roman", 10) == false || TORSALIONodeHelper.CheckFont(footer1, "w:eastAsia", "新細明體&細明體", 10) == false)
                        {
                            ResultInfo tmpResult = new ResultInfo();
                            tmpResult.TotalScores = -10;
                            tmpResult.location = "footer";
                            tmpResult.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            ResultInfoList.Add(tmpResult);
                            return ResultInfoList;
                        }
                    }
                    else
                    {
                        ResultInfo tmpResult = new ResultInfo();
                        tmpResult.TotalScores = -10;
                        tmpResult.location = "footer";
                        tmpResult.ErrMsg = "找不到頁尾";
                        ResultInfoList.Add(tmpResult);
                        return ResultInfoList;
                    }

                    break;
                case ("q14c02-02"): //頁首資料

                    // Only header1.xml is needed here. A missing file or a missing w:hdr root
                    // stops the case with a single -10 entry.
                    if (File.Exists(TORSALIONodeHelper.filePath + @"\word\header1.xml"))
                    {
                        TORSALIONode header1 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\header1.xml", "w:hdr");
                        if (header1 == null)
                        {
                            ResultInfo tmpResult = new ResultInfo();
                            tmpResult.TotalScores = -10;
                            tmpResult.location = "header";
                            tmpResult.ErrMsg = "找不到頁首資料";
                            ResultInfoList.Add(tmpResult);
                            return ResultInfoList;
                        }
                        // The parsed header1 is used only for the null check, because
                        // checkHeaderFooter receives no node. The three position checks (left ID,
                        // centre name, right seat number) run independently, so up to three -10
                        // entries with an empty location can be added.
                        if (TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID) == false) ResultInfoList.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                        if (TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName) == false) ResultInfoList.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                        if (TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID) == false) ResultInfoList.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                    }
                    else
                    {
                        ResultInfo tmpResult = new ResultInfo();
                        tmpResult.TotalScores = -10;
                        tmpResult.location = "header";
                        tmpResult.ErrMsg = "找不到頁首";
                        ResultInfoList.Add(tmpResult);
                        return ResultInfoList;
                    }

                    break;
                case ("q14c02-03"): //頁尾資料

                    // Mirrors the header case for footer1.xml. A missing file or w:ftr root
                    // returns one -10 entry before any content check.
                    if (File.Exists(TORSALIONodeHelper.filePath + @"\word\footer1.xml"))
                    {
                        TORSALIONode footer1 = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\footer1.xml", "w:ftr");
                        if (footer1 == null)
                        {
                            ResultInfo tmpResult = new ResultInfo();
                            tmpResult.TotalScores = -10;
                            tmpResult.location = "footer";
                            tmpResult.ErrMsg = "找不到頁尾";
                            ResultInfoList.Add(tmpResult);
                            return ResultInfoList;
                        }

                        // The left slot must hold a date in DateType.Type1 and the centre a page
                        // number in PageNumType.Type1. Each failure adds its own -10, so a footer
                        // with neither gives -20.
                        if (TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type1) == false)
                            ResultInfoList.Add(new ResultInfo("【應檢日期】不正確", -10, ""));

                        if (TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1) == false)
                            ResultInfoList.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                    }
                    else
                    {
                        ResultInfo tmpResult = new ResultInfo();
                        tmpResult.TotalScores = -10;
                        tmpResult.location = "footer";
                        tmpResult.ErrMsg = "找不到頁尾";
                        ResultInfoList.Add(tmpResult);
                        return ResultInfoList;
                    }

                    break;
                default:
                    break;
            }
            return ResultInfoList;
        }
        #endregion

        #region 文章內文
        /// <summary>
        /// Body-text checks on rootNode, which is searched for paragraphs, tables and graphics.
        /// Cases match the lowered ID, so casing does not matter.
        /// </summary>
        private static List<ResultInfo> q14c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> ResultInfoList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case ("q14c03-01"):
                    // Each of the four body paragraphs is checked for an East Asian font of 細明體 or
                    // 新細明體 at size 12, at -5 each. Every returned ResultInfo is added as it comes
                    // back, so this case always adds four entries, whatever each one holds.
                    ResultInfo tmpResult = TORSALIONodeHelper.checkParagraphFont(rootNode, "簡單來說，Java本身是一種語言，Java環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中Java是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，Java本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，Java可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。","w:eastAsia","細明體&新細明體",12,-5);
                    ResultInfoList.Add(tmpResult);
                    ResultInfo tmpResult1 = TORSALIONodeHelper.checkParagraphFont(rootNode, "由於Java擁有極大的彈性，企業透過Java這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用Java設計一些小型應用程式（applet），就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構（client/server）運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有Java虛擬機器軟體的機器上執行。換言之，Java applet可以在任何支援Java程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的Java網路電腦上工作。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ResultInfoList.Add(tmpResult1);
                    ResultInfo tmpResult2 = TORSALIONodeHelper.checkParagraphFont(rootNode, "另外，Java的特性是能夠讓用戶既享有PC的使用權同時又具備大型主機系統的安全性。目前的資訊應用環境中，大多數PC使用者也許只用到PC整體能力的15%，而網路PC的維護、新軟體的更新與部署、檔案備份、系統組態設定等，對企業組織而言都相當耗費成本。相對於Java正快速成為世界性的運算語言，它能夠建立任何電腦都能執行的應用程式。許多公司因使用Java而有重大的收獲，相信採用Java的網路終端機不僅可以簡化繁瑣的系統管理程序，更能大幅降低成本的支出。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ResultInfoList.Add(tmpResult2);
                    ResultInfo tmpResult3 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在企業級用戶MIS主管心中最關心的一件事，莫過於無時無刻必須考量軟、硬體升級的成本，Java技術可以解決企業日益上昇的應用程式開發、維護、版本更新的成本；就硬體面而言，昇陽在1996年底推出首部名為Java Station的網路電腦，其中主要元件包括8 MB記憶體以及85-MHz Micro-SPARC晶片，售價自742美元起跳，已於去年十二月份正式與用戶見面，在國內的上市時間，因牽涉到中文化的軟、硬體環境及應用程式的修正，將等到今年下半年問世。同時，昇陽亦推出命名為Netra J、以Unix為主的Netra伺服器系列產品。該產品係專門設計執行Java Station網路功能，昇陽並計畫增強Solaris作業系統與Solstics網路管理軟體的效率。", "w:eastAsia", "細明體&新細明體", 12, -5);
                    ResultInfoList.Add(tmpResult3);
                    return ResultInfoList;
                case ("q14c03-02"):
                    // A table must exist before any paragraph is examined. Without one, the case
                    // stops with a single -10 entry.
                    TORSALIONode firstTable = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (firstTable == null)
                    {
                        ResultInfo noParagraph = new ResultInfo("找不到段落", -10, "");
                        ResultInfoList.Add(noParagraph);
                        return ResultInfoList;
                    }
                    // FindAll with the ByName predicate looks only at direct children of rootNode.
                    // Paragraphs nested inside table cells are therefore not checked for the Arial
                    // font here.
                    List<TORSALIONode> p_nodes = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                    string correct = "一般大眾認為，傳統的企業運算環境，往往有以下缺點：太過於複雜、安全性及穩定性不夠、應用軟體的特性、功能、以及應用系統並不能被每一個使用者所運用、對於桌上型系統的管理及升級的費用過高、要開發並且佈署一個應用系統所需的時間過長。這些缺點都可在Java的運算環境中獲得解決！這不但是Java被採用為佈署應用系統最新方式的原因之一，更重要的是，由於Java具有跨工作平臺作業的特性，因此已成為企業採用的最佳考慮因素，使用者也不致浪費了原本在軟硬體上的投資。";

                    for (int j = 0; j < p_nodes.Count; j++)
                    {
                        string nodeText = TORSALIONodeHelper.getNodeText(p_nodes[j]);
                        // Three kinds of paragraph are skipped: the title (containing "題組"), empty
                        // ones, and the one similar to correct. That last paragraph is checked
                        // separately by q14c03-08 for 標楷體 and Arial.
                        if (nodeText.Contains("題組") == false && nodeText != "" && TORSALIONodeHelper.IsSimiliar(nodeText, correct) == false)
                        {
                            FontError ASCII = TORSALIONodeHelper.CheckRunOneFont(p_nodes[j], "w:ascii", "Arial", 12);
                            // A paragraph goes on to the second test when the Chinese-font flag is
                            // false, or when the English font and the size are not both correct.
                            if ((ASCII.IsChineseFontCorrect == false || (ASCII.IsEnglishFontCorrect && ASCII.IsFontSizeCorrent) == false) && nodeText.Contains("題組") == false)
                            {
                                // An entry is recorded only when NewCheckFont also returns a
                                // non-empty string. Both tests must fail before the -5 is charged.
                                if (TORSALIONodeHelper.NewCheckFont(p_nodes[j], "w:ascii", "Arial", 12).Length > 0 && nodeText.Contains("題組") == false)
                                {
                                    String gen = nodeText;
                                    // The message quotes at most the first 17 characters. A
                                    // 10-character paragraph is quoted whole, and a 40-character
                                    // one is cut to its first 17 followed by "...".
                                    ResultInfo error = new ResultInfo("【" + gen.Substring(0, 17 > gen.Length ? gen.Length : 17) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(p_nodes[j]));
                                    ResultInfoList.Add(error);
                                }
                            }

                        }
                    }
                    return ResultInfoList;
                case ("q14c03-03"):
                    // Each paragraph or sentence gets its own flag set, and mergeResultList adds
                    // all of its findings to the list. This first paragraph is the only one that
                    // requires "paraborder", and it has no noleft or noright flag, so its indents
                    // are not constrained here.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "簡單來說，Java本身是一種語言，Java環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中Java是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，Java本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，Java可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。", -5, new string[] { "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "paraborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    // This paragraph alone in the case requires "italic"; the others require
                    // "noitalic".
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "由於Java擁有極大的彈性，企業透過Java這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用Java設計一些小型應用程式（applet），就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構（client/server）運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有Java虛擬機器軟體的機器上執行。換言之，Java applet可以在任何支援Java程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的Java網路電腦上工作。", -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    // The third paragraph is checked in three pieces with checkSimParagraphFormat
                    // instead of as one full text. The middle piece, passed on the next call, is
                    // the only one that requires "underline".
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "另外，Java的特性是能夠讓用戶既享有PC的使用權同時又具備大型主機系統的安全性。", -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "目前的資訊應用環境中，大多數PC使用者也許只用到PC整體能力的15%，而網路PC的維護、新軟體的更新與部署、檔案備份、系統組態設定等，對企業組織而言都相當耗費成本。相對於Java正快速成為世界性的運算語言，它能夠建立任何電腦都能執行的應用程式。", -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "許多公司因使用Java而有重大的收獲，相信採用Java的網路終端機不僅可以簡化繁瑣的系統管理程序，更能大幅降低成本的支出。", -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在企業級用戶MIS主管心中最關心的一件事，莫過於無時無刻必須考量軟、硬體升級的成本，Java技術可以解決企業日益上昇的應用程式開發、維護、版本更新的成本；就硬體面而言，昇陽在1996年底推出首部名為Java Station的網路電腦，其中主要元件包括8 MB記憶體以及85-MHz Micro-SPARC晶片，售價自742美元起跳，已於去年十二月份正式與用戶見面，在國內的上市時間，因牽涉到中文化的軟、硬體環境及應用程式的修正，將等到今年下半年問世。同時，昇陽亦推出命名為Netra J、以Unix為主的Netra伺服器系列產品。該產品係專門設計執行Java Station網路功能，昇陽並計畫增強Solaris作業系統與Solstics網路管理軟體的效率。", -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    return ResultInfoList;
                case ("q14c03-04"):
                    List<TORSALIONode> pList = new List<TORSALIONode>();
                    // Only direct children of rootNode named w:p are collected, the same scope as
                    // the FindAll used in q14c03-02.
                    for (int j = 0; j < rootNode.subnodes.Count; j++)
                    {
                        if (rootNode.subnodes[j].name == "w:p")
                        {
                            pList.Add(rootNode.subnodes[j]);
                        }
                    }
                    int text = 0;
                    string sp;
                    for (int y = 0; y < pList.Count; y++)
                    {
                        sp = TORSALIONodeHelper.getNodeText(pList[y]);
                        // Whitespace-only paragraphs and the title are not counted. A body with a
                        // title, five text paragraphs and some blank lines counts 5 and passes.
                        if (sp.Trim() != "" && sp.Contains("題組") == false)
                        {
                            text++;
                        }
                    }
                    // Any count other than 5 costs a flat -10, whether it is one too few or three
                    // too many.
                    if (text != 5)
                    {
                        ResultInfo error = new ResultInfo("【段落數不正確】，應為：5個段落", -10, "");
                        ResultInfoList.Add(error);
                    }
                    // The table-count check is skipped when the shared StepId contains "C01" in
                    // any letter case.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        // Tables are counted anywhere in the tree. The message reports the actual
                        // count, and any count other than 1 costs -10.
                        List<TORSALIONode> CList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if (CList.Count != 1)
                        {
                            ResultInfo error = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + CList.Count + "個表格", -10, "");
                            ResultInfoList.Add(error);
                        }
                    }
                    // Every a:graphic element anywhere in the tree counts as one picture, so
                    // exactly one is required.
                    List<TORSALIONode> graphList = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (graphList.Count != 1)
                    {
                        ResultInfo error = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + graphList.Count + "張圖片", -10, "");
                        ResultInfoList.Add(error);
                    }
                    break;
                case ("q14c03-05"):
                    // The title is the paragraph found by searching for "題組". When none is found,
                    // a fixed -21 is charged.
                    TORSALIONode title = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (title == null)
                    {
                        ResultInfo error = new ResultInfo("標題應為【題組十四　參考答案】", -21, "");
                        ResultInfoList.Add(error);
                    }
                    else
                    {
                        // The w:t values are joined with no separator, then compared with the
                        // title text written without the full-width space that appears in the
                        // message.
                        List<TORSALIONode> t = TORSALIONodeHelper.SearchNodesByName(title, "w:t");
                        string txt = "";
                        for (int i = 0; i < t.Count; i++)
                            txt += t[i].value;
                        // compareText charges -3 per difference, so dividing its absolute total by
                        // 3 recovers the count. Integer division drops any remainder, so a total
                        // of -7 would count as 2.
                        int Dif_WordNum = Math.Abs(TORSALIONodeHelper.compareText(txt, "題組十四參考答案", -3).TotalScores) / 3;
                        if (Dif_WordNum > 0)
                        {
                            // The deduction scales with the number of differences, 3 points
                            // each. 2 differing characters cost -6.
                            ResultInfo error = new ResultInfo("標題應為【題組十四　參考答案】", -Dif_WordNum * 3, TORSALIONodeHelper.getParagraphNum(title));
                            ResultInfoList.Add(error);
                        }
                    }
                    break;
                case ("q14c03-06"):
                    TORSALIONode N06_tmp = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (N06_tmp == null)
                    {
                        ResultInfoList.Add(new ResultInfo("檢查標題格式 -找不到標題【題組十四　參考答案】", -10, ""));
                    }
                    else
                    {
                        // The nested if records the -10 only when CheckFont fails and NewCheckFont
                        // also reports a non-empty string, the same two-stage pattern used for
                        // body paragraphs and table cells.
                        if (TORSALIONodeHelper.CheckFont(N06_tmp, "w:eastAsia", "新細明體&細明體", 16) == false)
                            if (TORSALIONodeHelper.NewCheckFont(N06_tmp, "w:eastAsia", "新細明體&細明體", 16).Length > 0)
                            {
                                ResultInfoList.Add(new ResultInfo("標題【題組十四　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(N06_tmp)));
                            }

                        // The title paragraph is located again by "題組十四" for the format check. It
                        // must be centred, italic and character-shaded, with no indents, underline
                        // or borders.
                        TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組十四", -10, new string[] {"jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "nocharborder", "charshad", "noparaborder", "noparashd"}));
                    }
                    break;
                case ("q14c03-07"):
                    // Collects -3 for each full-width bracket found in any paragraph of the
                    // document, not only in the target paragraph.
                    int NoneCorrect = 0; //判斷刪除"【"和"】"符號 
                    string correct07 = "一般大眾認為，傳統的企業運算環境，往往有以下缺點：太過於複雜、安全性及穩定性不夠、應用軟體的特性、功能、以及應用系統並不能被每一個使用者所運用、對於桌上型系統的管理及升級的費用過高、要開發並且佈署一個應用系統所需的時間過長。這些缺點都可在Java的運算環境中獲得解決！這不但是Java被採用為佈署應用系統最新方式的原因之一，更重要的是，由於Java具有跨工作平臺作業的特性，因此已成為企業採用的最佳考慮因素，使用者也不致浪費了原本在軟硬體上的投資。";
                    
                    // The expected paragraph is located by a set of consecutive text fragments.
                    // The same text is split at different points in q14c03-08.
                    TORSALIONode testerP = TORSALIONodeHelper.SearchParagraph(rootNode,
                    "一般大眾認為，傳統的企業運算環境，往往有以下缺點：太過於複雜",
                    "、安全性及穩定性不夠、應用軟體的特性、功能、以及應用系統並不能",
                    "被每一個使用者所運用、對於桌上型系統的管理及升級的費用過高、要開發並且佈署一個應用系統所需的",
                    "時間過長。這些缺點都可在Java的運算環境中獲得解決！這不但是Java被採用為佈署應用系統最新方式的原因之一，更重要的是，",
                    "由於Java具有跨工作平臺作業的特性，因此已成為企業採用的最佳",
                    "考慮因素，使用者也不致浪費了原本在軟硬體上的投資。");
                    if (testerP == null)
                    {
                        // When the paragraph cannot be found, the deduction is three points for
                        // every character of the expected text, the same -3 rate passed to
                        // compareText below.
                        ResultInfo error = new ResultInfo("【一般大眾認為，傳統的企業運算環境，往往有以下缺點...】找不到段落", -correct07.Length * 3, "");
                        ResultInfoList.Add(error);
                    }
                    else
                    {
                        string text07 = "";
                        // The paragraph text is rebuilt from its runs. The compareText call below,
                        // however, receives the paragraph node itself.
                        List<TORSALIONode> w_r07 = TORSALIONodeHelper.SearchNodesByName(testerP, "w:r");
                        for (int j = 0; j < w_r07.Count; j++)
                        {
                            text07 += TORSALIONodeHelper.getNodeText(w_r07[j]);
                        }
                        string tx07 = text07;
                        if (tx07 == null)
                        {
                            ResultInfo error = new ResultInfo("【一般大眾認為，傳統的企業運算環境，往往有以下缺點...】找不到段落", -correct07.Length * 3, "");
                            ResultInfoList.Add(error);
                        }
                        else
                        {
                            // The compareText result is added whatever it holds.
                            ResultInfoList.Add(TORSALIONodeHelper.compareText(testerP, correct07, -3));
                        }
                    }
                    // SearchNodesByName collects paragraphs anywhere in the tree, so table cells
                    // are scanned for brackets too.
                    List<TORSALIONode> w_p07 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p"); 
                    for (int j = 0; j < w_p07.Count; j++)
                    {
                        string pText07 = "";
                        for (int k = 0; k < w_p07[j].subnodes.Count; k++)
                        {
                            // From each direct child of a paragraph, only the single w:t returned
                            // by SearchNodeByName is added to pText07.
                            TORSALIONode find07 = TORSALIONodeHelper.SearchNodeByName(w_p07[j].subnodes[k], "w:t");
                            if (find07 != null)
                            {
                                pText07 += find07.value;
                            }
                        }
                        for (int v = 0; v < pText07.Length; v++)
                        {
                            // Both brackets cost the same. Leaving 【 and 】 around one phrase gives
                            // -6, and all paragraphs add up into the one entry below.
                            if (pText07.Substring(v, 1) == "【" || pText07.Substring(v, 1) == "】")
                            {
                                NoneCorrect-=3;
                            }
                        }
                    }
                    // The result is one entry carrying the summed total, not one entry per
                    // paragraph as in q14c03-09.
                    if(NoneCorrect < 0) { 
                     ResultInfo error =new ResultInfo("未刪除【或】符號", NoneCorrect, "");
                     ResultInfoList.Add(error);
                    }
                    break;
                case ("q14c03-08"):
                    // Finds the same paragraph as q14c03-07, but through a differently split set
                    // of fragments.
                    TORSALIONode tester = TORSALIONodeHelper.SearchParagraph(rootNode,"一般大眾認為，傳統的企業運算環境，往往有以下缺點：太過於複雜、安全性",
                     "及穩定性不夠、應用軟體的特性、功能、以及應用系統並不能被每一個使用者所運用",
                     "、對於桌上型系統的管理及升級的費用過高、要開發並且佈署一個應用系統所需的時間過",
                     "長。這些缺點都可在Java的運算環境中獲得解決！這不但是Java被採用為佈署應用系統最新",
                     "方式的原因之一，更重要的是，由於Java具有跨工作平臺作業的特性，",
                     "因此已成為企業採用的最佳考慮因素，使用者也不致",
                     "浪費了原本在軟硬體上的投資。");
                    if (tester == null)
                    {
                        ResultInfoList.Add(new ResultInfo("檢查字型 - 找不到段落【一般大眾認為，傳統的企業運算環境，往往有以下缺點...】", -10, ""));
                    }
                    else
                    {
                        // Only the East Asian result is tested for "中文", and only the ASCII result
                        // is tested for "英文" and "大小".
                        string checkCNFont08 = TORSALIONodeHelper.NewCheckFont(tester, "w:eastAsia", "標楷體", 12);
                        string checkENFont08 = TORSALIONodeHelper.NewCheckFont(tester, "w:ascii", "Arial", 12);
                        string err08 = "";
                        // The paragraph prefix is set whenever either font check reports anything.
                        // Since "英文" or "大小" in checkENFont08 implies it is non-empty, err08
                        // always holds at least the prefix before the Substring calls below, so
                        // Length - 1 never goes below zero.
                        if (checkCNFont08.Length > 0 || checkENFont08.Length > 0)
                            err08 = "【一般大眾認為，傳統的企業運算環境，往往有以下缺點...】";
                        if (checkCNFont08.Contains("中文"))
                            err08 += "中文字型應為標楷體";
                        if (checkENFont08.Contains("英文"))
                            err08 += err08.Substring(err08.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
                        if (checkENFont08.Contains("大小"))
                            err08 += err08.Substring(err08.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
                        // All font problems in this paragraph are merged into one -10 entry rather
                        // than one entry per problem.
                        if (err08.Length > 0)
                        {
                            ResultInfo tmpResult08 = new ResultInfo(err08,-10, TORSALIONodeHelper.getParagraphNum(tester));
                            ResultInfoList.Add(tmpResult08);
                        }
                    }
                    break;
                case ("q14c03-09"):
                    int q09result2 = 0;
                    // Every paragraph in the tree is scanned, and q09result2 is reset at the start
                    // of each one.
                    List<TORSALIONode> dp1 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int nn = 0; nn < dp1.Count; nn++)
                    {
                        q09result2 = 0;
                        string pText = "";
                        for (int mm = 0; mm < dp1[nn].subnodes.Count; mm++)
                        {
                           // As in q14c03-07, only one w:t per direct child of the paragraph is
                           // gathered into pText.
                           TORSALIONode find = TORSALIONodeHelper.SearchNodeByName(dp1[nn].subnodes[mm], "w:t");
                            if (find != null)
                            {
                                pText += find.value;
                            }
                        }
                        for (int v = 0; v < pText.Length; v++)
                        {
                            // Each half-width parenthesis costs 10. A paragraph holding "(applet)"
                            // gives -20 on its own entry.
                            if (pText.Substring(v, 1) == "(" || pText.Substring(v, 1) == ")")
                            {
                                q09result2 -= 10;
                            }
                        }
                        // The total is counted per paragraph. Each paragraph with half-width
                        // parentheses adds one entry holding its own total.
                        if(q09result2<0){
                         ResultInfo q09error2 = new ResultInfo("所有半形 () 應取代為全形（）", q09result2, TORSALIONodeHelper.getParagraphNum(dp1[nn]));
                         ResultInfoList.Add(q09error2);
                        }
                    }
                    break;
                case ("q14c03-10"):
                    // Locates the first body paragraph by its consecutive fragments. When it is
                    // missing, a single -10 is charged.
                    TORSALIONode rep = TORSALIONodeHelper.SearchParagraph(rootNode,"簡單來說，Java本身是一種語言，Java環境讓應用",
                     "程式的開發，可以在任何運算平台上執行，在程式設計",
                     "師的眼中Java是一個容易使用、且產生可靠程式碼的語言。",
                     "其本身是一個物件導向程式語言，同時，Java本身",
                     "所提供的一些可重複使用的程式，不僅節省了開發時間，",
                     "也強化了應用軟體的可靠性。另外，Java可以",
                     "跨越Internet在任何不同的硬體平台執行，包括各種平台",
                     "的伺服器、PC、Mac或工作站。");
                    if (rep == null)
                    {
                        ResultInfoList.Add(new ResultInfo("找不到段落【簡單來說，Java本身是一種語言，Java環境讓應用...】", -10, ""));
                    }
                    else
                    {
                        // Checks the text between the anchors "本身是一種語言，" and "環境讓應用程式的開發，", where
                        // "JAVA" is to be replaced by "Java". The one result is added at -10.
                        ResultInfo result10_1 = TORSALIONodeHelper.checkReplaceString(rep, "本身是一種語言，", "環境讓應用程式的開發，", "JAVA", "Java", -10);
                        ResultInfoList.Add(result10_1);
                    }
                    break;
                case ("q14c03-11"):
                    // Only the left and right indents are checked here, at 2 characters each, for
                    // the first body paragraph.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "簡單來說，Java本身是一種語言，Java環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中Java是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，Java本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，Java可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。", -5, new string[] { "leftchars=2", "rightchars=2" }));
                    break;
                case ("q14c03-12"):
                    // The paragraph text, the numbers 567 and 2, the flag true and the -10 penalty
                    // are all passed to checkHasSeperation, and its findings are merged in.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkHasSeperation(rootNode, "在企業級用戶MIS主管心中最關心的一件事，莫過於無時無刻必須考量軟、硬體升級的成本，Java技術可以解決企業日益上昇的應用程式開發、維護、版本更新的成本；就硬體面而言，昇陽在1996年底推出首部名為Java Station的網路電腦，其中主要元件包括8 MB記憶體以及85-MHz Micro-SPARC晶片，售價自742美元起跳，已於去年十二月份正式與用戶見面，在國內的上市時間，因牽涉到中文化的軟、硬體環境及應用程式的修正，將等到今年下半年問世。同時，昇陽亦推出命名為Netra J、以Unix為主的Netra伺服器系列產品。該產品係專門設計執行Java Station網路功能，昇陽並計畫增強Solaris作業系統與Solstics網路管理軟體的效率。", 567, 2, true, -10));
                    break;
                case ("q14c03-13"):
                    // As in q14c03-02, the case stops with "找不到段落" when no table exists.
                    TORSALIONode p = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (p == null)
                    {
                        ResultInfo noParagraph = new ResultInfo("找不到段落", -10, "");
                        ResultInfoList.Add(noParagraph);
                        return ResultInfoList;
                    }
                    bool does=false;
                    // does becomes true only when the w:pPrDefault in styles.xml has a w:spacing
                    // with w:line="360". This lets blank paragraphs that inherit the default
                    // spacing pass below.
                    TORSALIONode linespace = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + @"\word\styles.xml", "w:styles");
                    if (linespace != null)
                    {
                        TORSALIONode docDef = TORSALIONodeHelper.SearchNodeByName(linespace, "w:pPrDefault");
                        if (docDef != null)
                        {
                            // 360 twentieths of a point equals the 18 points named in the message
                            // below.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(docDef, "w:spacing", "w:line", "360") != null)
                            {
                                does = true;
                            }
                        }
                    }
                    List<TORSALIONode> bList = new List<TORSALIONode>();
                    for (int j = 0; j < rootNode.subnodes.Count; j++)
                    {
                        if (rootNode.subnodes[j].name == "w:p")
                        {
                            bList.Add(rootNode.subnodes[j]);
                        }
                    }
                    // Only direct child paragraphs of rootNode are examined, in document order.
                    for (int j = 0; j < bList.Count; j++)
                    {
                        string preFindNode = "", attFindNode="";
                        // Neighbour texts are read only for indexes from 1 through Count-2.
                        // Paragraphs outside that range keep empty neighbour texts and are never
                        // examined.
                        if (j > 0 && j < bList.Count - 1)
                        {
                            preFindNode = TORSALIONodeHelper.getNodeText(bList[j - 1]).Trim();
                            attFindNode = TORSALIONodeHelper.getNodeText(bList[j + 1]).Trim();
                        }
                        // A candidate is a blank paragraph whose neighbours before and after both
                        // hold text, that is, a separator line between two paragraphs.
                        if (TORSALIONodeHelper.getNodeText(bList[j]).Trim() == "" && preFindNode != "" && attFindNode != "")
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(bList[j], "w:spacing", "w:line", "360") == null)
                            {
                                // A separator that does not set w:line to 360 is flagged when it
                                // sets some other w:line value, or when the default is not 360.
                                // With a default of 360, a separator with no spacing passes, while
                                // one with w:line="240" costs -10.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(bList[j], "w:spacing", "w:line") != null || does== false)
                                {
                                    ResultInfo b3 = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(bList[j]));
                                    ResultInfoList.Add(b3);
                                }
                            }
                        }

                    }
                    break;
                default:
                    break;
            }
            return ResultInfoList;
        }
        #endregion

        #region 圖片
        /// <summary>
        /// Picture checks on the body tree. Cases match the lowered ID.
        /// </summary>
        private static List<ResultInfo> q14c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> ResultInfoList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case ("q14c04-01"):
                    // These fragments locate the second body paragraph, which the picture must
                    // wrap with and sit at the top left of.
                    string[] correct = { "由於Java擁有極大的彈性，企業透過Java這個",
                    "強力的語言，可以輕鬆建立自己的Intranet。",
                    "程式設計者只要利用Java設計一些小型應用程式（applet）",
                    "，就能跨越Internet執行文書處理器、試算表或從企業資料",
                    "庫下載資料等。在昇陽所提出的網路運算架構中，依然遵",
                    "循著主從架構（client/server）運算的大方向",
                    "，基本上利用applet串連起主從架構的主體，它可以",
                    "依需求即時由伺服器下載到client端，applet",
                    "可以在任何裝置有Java虛擬機器軟體的機器上執行。換言之",
                    "，Java applet可以在任何支援Java程式的瀏覽器上執行。",
                    "這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到",
                    "較易管理的Java網路電腦上工作。"};
                    // Five separate results are added without filtering: placement in the
                    // paragraph, width, height, horizontal position and vertical position, each at
                    // -10.
                    ResultInfoList.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, correct, "圖形未以「文繞圖」方式插入第二段左上側", -10));
                    // The width target 10 and height target 5 are passed with
                    // PageDirection.Vertical. The units and tolerance come from checkImageSize.
                    ResultInfoList.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 10, -10));
                    ResultInfoList.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 5, -10));
                    // Each string names a positioning mode, a reference frame and a range (or an
                    // alignment value), with one entry per reference frame. The margin frame, for
                    // example, is given -0.2 to 0.4, and the page frame 2.8 to 3.4.
                    ResultInfoList.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, new string[] { "position:posOffset:margin:-0.2:0.4", "position:posOffset:page:2.8:3.4", "position:posOffset:column:-0.2:0.4", "position:posOffset:character:-1.0:-0.4", "position:posOffset:leftMargin:2.8:3.4", "position:posOffset:rightMargin:-23.9:-23.3", "position:posOffset:insideMargin:2.8:3.4", "position:posOffset:outsideMargin:-23.9:-23.3" }));
                    ResultInfoList.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, new string[] { "position:align:line:top", "position:align:line:inside", "position:posOffset:margin:4.6:4.8", "position:posOffset:page:7.6:7.8", "position:posOffset:paragraph:0.05:0.25", "position:posOffset:line:0.05:0.25", "position:posOffset:topMargin:7.6:7.8", "position:posOffset:bottomMargin:-10.4:-10.2", "position:posOffset:insideMargin:7.6:7.8", "position:posOffset:outsideMargin:7.6:7.8" }));
                    return ResultInfoList;
                case ("q14c04-02"):
                    TORSALIONode drawings04 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (drawings04 == null)
                    {
                        ResultInfo error = new ResultInfo("找不到圖片", -5, "");
                        ResultInfoList.Add(error);
                        return ResultInfoList;
                    }
                    // Only the first w:drawing in the tree is examined. An a:solidFill anywhere
                    // beneath it counts as a border having been set, and the entry is located by
                    // getPicture instead of a paragraph number.
                    TORSALIONode lineColor = TORSALIONodeHelper.SearchNodeByName(drawings04, "a:solidFill");
                    if (lineColor == null)
                    {
                        ResultInfo error = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        ResultInfoList.Add(error);
                        return ResultInfoList;
                    }

                    return ResultInfoList;
                default:
                    break;
            }
            return ResultInfoList;
        }
        #endregion

        #region 表格
        /// <summary>
        /// Table checks on the first w:tbl found in the tree. Every case stops with one -10 entry
        /// when there is no table, except q14c05-05, which charges -633.
        /// </summary>
        private static List<ResultInfo> q14c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> ResultInfoList = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                case ("q14c05-01"):
                    TORSALIONode table = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (table == null)
                    {
                        ResultInfo noTable = new ResultInfo("找不到表格", -10, "");
                        ResultInfoList.Add(noTable);
                        return ResultInfoList;
                    }
                    // Finds the first w:p after the table, skipping blank paragraphs.
                    TORSALIONode nextSibling = TORSALIONodeHelper.NextSibling(table, "w:p");
                    // The walk passes over blank paragraphs. For a table followed by two blank
                    // lines and then text, the third sibling paragraph is the one tested. If no
                    // text paragraph follows, the table is reported as misplaced and the case
                    // ends.
                    while (TORSALIONodeHelper.getNodeText(nextSibling).Trim() == "")//如果沒有值
                    {
                        nextSibling = TORSALIONodeHelper.NextSibling(nextSibling, "w:p");
                        if (nextSibling == null)//如果等到沒值的時候則
                        {
                            ResultInfo errorLocation = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(table));
                            ResultInfoList.Add(errorLocation);
                            return ResultInfoList;
                        }
                    }
                    //程式在此，假定 Node 不是null 但 Text不是"硬體升級的成本" 回傳錯誤
                    if (TORSALIONodeHelper.getNodeText(nextSibling).Contains("硬體升級的成本") == false)
                    {
                        ResultInfo errorLocation = new ResultInfo("表格所在位置錯誤，應位於【另外，Java的特性是能夠讓用戶既享有...】段落後", -10, TORSALIONodeHelper.getTableNum(table));
                        ResultInfoList.Add(errorLocation);
                    }
                    // Without a w:tblGrid the case stops. Otherwise checking continues, so a wrong
                    // column count and later problems can each add -10.
                    TORSALIONode tblGrid = TORSALIONodeHelper.SearchNodeByName(table, "w:tblGrid");
                    if (tblGrid == null)
                    {
                        ResultInfo errNode = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(table));
                        ResultInfoList.Add(errNode);
                        return ResultInfoList;
                    }
                    List<TORSALIONode> gridCols = TORSALIONodeHelper.SearchNodesByName(tblGrid, "w:gridCol");
                    // Exactly five grid columns are required. The cell layout checked in q14c05-03
                    // also spans five columns in every row.
                    if (gridCols.Count != 5)
                    {
                        ResultInfo errorNum = new ResultInfo("表格欄數錯誤", -10, TORSALIONodeHelper.getTableNum(table));
                        ResultInfoList.Add(errorNum);
                    }
                    float gridWidthTotal = 0;
                    // Each grid column without a w:w attribute adds its own -10 entry, so two
                    // unsized columns cost -20.
                    for (int i = 0; i < gridCols.Count; i++)
                    {
                        TORSALIOAttribute gridWidth = gridCols[i].attributes.Find(gridCols[i].ByAttrName("w:w"));
                        if (gridWidth == null)//如果整欄為空
                        {
                            ResultInfo errorWidth = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(table));
                            ResultInfoList.Add(errorWidth);
                        }
                        else
                        { 
                        // w:w is converted with Convert.ToInt32, so a value that is not an integer
                        // string throws FormatException.
                        gridWidthTotal += Convert.ToInt32(gridWidth.value);
                        }
                    }

                    // The string "cm=23.79;1" is passed to checkTable, and any findings are merged
                    // in at -10.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTable(table, -10, new string[] { "cm=23.79;1" }));
                    TORSALIONode tblCellMargin = TORSALIONodeHelper.SearchNodeByName(table, "w:tblCellMar");
                    if (tblCellMargin == null)
                    {
                        ResultInfo marginNull = new ResultInfo("表格需左右邊界與文字對齊", -10, TORSALIONodeHelper.getTableNum(table));
                        ResultInfoList.Add(marginNull);
                    }
                    else
                    {
                        // Both the left and right cell margins must exist with w:w equal to "0". A
                        // missing margin node and a non-zero value produce the same message.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(tblCellMargin, "w:left", "w:w", "0") == null || TORSALIONodeHelper.SearchNodeByAttrVal(tblCellMargin, "w:right", "w:w", "0") == null)
                        {
                            ResultInfo error5 = new ResultInfo("表格需左右邊界與文字對齊", -10, TORSALIONodeHelper.getTableNum(table));
                            ResultInfoList.Add(error5);
                        }
                    }
                    break;
                case ("q14c05-02"): //儲存格檢查
                    TORSALIONode cellNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (cellNode == null)
                    {
                        ResultInfo noTable = new ResultInfo("找不到表格", -10, "");
                        ResultInfoList.Add(noTable);
                        return ResultInfoList;
                    }
                    // Rows 1 to 5 and columns 1 to 5 are visited, so row 6 is never font-checked
                    // here.
                    for (int i = 1; i <= 5; i++)
                    {
                        for (int j = 1; j <= 5; j++)
                        {
                            TORSALIONode tbl = TORSALIONodeHelper.getTableCell(cellNode, i, j);
                            if (tbl == null)
                            {
                                // This break leaves only the column loop. If row 2 column 3 is
                                // missing or empty, columns 4 and 5 of row 2 are skipped, and
                                // checking resumes at row 3 column 1.
                                break;
                            }
                            if (TORSALIONodeHelper.getNodeText(tbl) == "")
                            {
                                break;
                            }
                            // As elsewhere, an entry is written only when checkCellFont fails and
                            // NewCheckFont returns a non-empty report. The English and Chinese
                            // checks are separate, so one cell can add two -10 entries.
                            if (TORSALIONodeHelper.checkCellFont(tbl, "w:ascii", "Arial", 12) == false)
                                if (TORSALIONodeHelper.NewCheckFont(tbl, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo noData = new ResultInfo("儲存格第" + i + "列第" + j + "欄英文字體應為Arial", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(cellNode, i, j)));
                                    ResultInfoList.Add(noData);
                                }
                            if (TORSALIONodeHelper.checkCellFont(tbl, "w:eastAsia", "新細明體&細明體", 12) == false)
                                if (TORSALIONodeHelper.NewCheckFont(tbl, "w:eastAsia", "細明體&新細明體", 12).Length > 0)
                                {
                                    ResultInfo noData = new ResultInfo("儲存格第" + i + "列第" + j + "欄中文字體應為新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(TORSALIONodeHelper.getTableCell(cellNode, i, j)));
                                    ResultInfoList.Add(noData);
                                }
                        }
                    }
                    break;
                case ("q14c05-03"):

                    TORSALIONode table3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (table3 == null)
                    {
                        ResultInfoList.Add(new ResultInfo("檢查表格格式 - 找不到表格", -10, ""));
                        return ResultInfoList;
                    }

                    // Row and column numbers count cells in a row, not grid columns. Row 1 has
                    // cells 1, 1 and 3 grid columns wide, and row 6 has cells 1 and 4 wide, so
                    // each row adds up to the five grid columns required in q14c05-01.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 1, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=速別︰<,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 1, 2, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl" }));
                    // Cell (1,3) must have no top or right border, in addition to spanning three
                    // columns.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 1, 3, -10, new string[] { "novmerge", "gridspan=3", "noshd", "notl2br", "notr2bl", "noborder=top", "noborder=right", "paragraph=受文者地址︰<,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 2, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 2, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    // In OOXML, vMerge="restart" starts a vertical merge and a plain vMerge
                    // continues it. Column 3 therefore merges rows 2 to 5, while columns 4 and 5
                    // merge rows 2 to 3 and restart at row 4 through row 5.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 2, 3, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=來文日期字號,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 2, 4, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=發文字號,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 2, 5, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=>字第<,jc~distribute" }));
                    // Columns 1 and 2 start merges at row 3 that continue into row 4. The row 4
                    // cells in these columns have no shd flag, since no shading requirement is
                    // given for them.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 3, 1, -10, new string[] { "vmerge=restart", "nogridspan", "shd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 3, 2, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=正本,jc~distribute", "paragraph=副本,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 3, 3, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 3, 4, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 3, 5, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 4, 1, -10, new string[] { "vmerge", "nogridspan", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 4, 2, -10, new string[] { "vmerge", "nogridspan", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 4, 3, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 4, 4, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=發文日期,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 4, 5, -10, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=民國<,jc~distribute" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 5, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 5, 2, -10, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 5, 3, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 5, 4, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 5, 5, -10, new string[] { "vmerge", "nogridspan", "noshd", "notl2br", "notr2bl" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 6, 1, -10, new string[] { "novmerge", "nogridspan", "shd", "notl2br", "notr2bl" }));
                    // The last row must be two cells, with the second spanning four grid columns.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table3, 6, 2, -10, new string[] { "novmerge", "gridspan=4", "noshd", "notl2br", "notr2bl", "paragraph=簽核：<,jc~distribute" }));
                    break;
                case ("q14c05-04"):
                    TORSALIONode table04 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (table04 == null)
                    {
                        ResultInfo noTable = new ResultInfo("找不到表格", -10, "");
                        ResultInfoList.Add(noTable);
                        return ResultInfoList;
                    }
                    // Rows are counted anywhere under the first table, and any count other than
                    // six costs -10.
                    List<TORSALIONode> tr = TORSALIONodeHelper.SearchNodesByName(table04, "w:tr");
                    if (tr.Count != 6)
                    {
                        ResultInfo error = new ResultInfo("表格列數不正確，應為：6列", -10, TORSALIONodeHelper.getTableNum(table04));
                        ResultInfoList.Add(error);
                    }
                    break;
                case ("q14c05-05"):
                    TORSALIONode table5 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (table5 == null)
                    {
                        // A missing table costs the whole table text at three points per
                        // character: 211 × -3 = -633.
                        ResultInfo noTable = new ResultInfo("找不到表格，遺失211個字", -633, "");
                        ResultInfoList.Add(noTable);
                        return ResultInfoList;
                    }
                    // Only cells that carry fixed text are checked, using the coordinates from
                    // q14c05-03. Each pattern string is passed to checkTableCell as written, at
                    // -10 per failing cell.
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 1, 1, -10, new string[] { "text=速別︰<>" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 1, 3, -10, new string[] { "text=受文者地址︰<>" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 2, 1, -10, new string[] { "text=受文者" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 2, 3, -10, new string[] { "text=來文日期字號" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 2, 4, -10, new string[] { "text=發文字號" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 2, 5, -10, new string[] { "text=<>字第<>號" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 3, 1, -10, new string[] { "text=行文" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 3, 2, -10, new string[] { "text=正本", "text=副本" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 4, 4, -10, new string[] { "text=發文日期" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 4, 5, -10, new string[] { "text=民國<>年<>月<>日" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 5, 1, -10, new string[] { "text=單位" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 6, 1, -10, new string[] { "text=備註" }));
                    TORSALIONodeHelper.mergeResultList(ResultInfoList, TORSALIONodeHelper.checkTableCell(table5, 6, 2, -10, new string[] { "text=簽核：<>" }));
                    break;
                default:
                    break;
            }
            return ResultInfoList;
        }
        #endregion
    }
}
