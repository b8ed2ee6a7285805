/*
 * Grades one step of a word-processing exam answer. A question id selects a handler, and each
 * handler inspects the answer document's WordprocessingML nodes (paragraphs, runs, tables,
 * drawings, header and footer parts) through TORSALIONodeHelper. Each handler returns a list of
 * ResultInfo entries that carry a message, a negative score and a location. Check dispatches on
 * the first six characters of the lowercased id, and each private handler then switches on the
 * full lowercased id, so a known prefix with an unknown suffix yields an empty list. Several
 * checks read parts straight from disk under TORSALIONodeHelper.filePath and one reads
 * TORSALIONodeHelper.StepId, so those static values must describe the current document before
 * Check is called.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
    /// <summary>
    /// Holds only static methods and no fields of its own; all state it reads comes from its
    /// arguments or from TORSALIONodeHelper's static members.
    /// </summary>
    public class Check_W05
    {
        /// <summary>
        /// 檢查第一階段的檢查
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
        {
            // Returned unchanged when the prefix matches none of the four handlers, so the caller
            // gets an empty list rather than null.
            List<ResultInfo> Infos = new List<ResultInfo>();
            // Lowercasing first makes the dispatch case-insensitive: "Q05C03-07" becomes
            // "q05c03-07", and its first six characters, "q05c03", select q05c03. The id must have
            // at least six characters, or Substring throws ArgumentOutOfRangeException.
            switch (StepDetailQuestionID.ToLower().Substring(0, 6))
            {
                case "q05c02":
                    // The full id, not the six-character prefix, is passed on, because each
                    // handler switches again on the complete lowercased id.
                    return q05c02(StepDetailQuestionID, StartNode);
                case "q05c03":
                    return q05c03(StepDetailQuestionID, StartNode);
                case "q05c04":
                    return q05c04(StepDetailQuestionID, StartNode);
                case "q05c05":
                    return q05c05(StepDetailQuestionID, StartNode);
            }
            return Infos;
        }


        /// <summary>
        /// 頁首頁尾
        /// </summary>
        private static List<ResultInfo> q05c02(string scriptId, TORSALIONode rootNode)
        {
            // Cases that find a problem early return this list at once; cases that reach break
            // return whatever deductions they collected.
            List<ResultInfo> Infos = new List<ResultInfo>();
            // Like the other handlers, this switch lowercases scriptId before matching.
            switch (scriptId.ToLower())
            {
                // Checks that the first header and footer parts exist and that their text uses the
                // expected Western and East Asian fonts at size 10. Each failure adds one -10
                // entry and returns immediately, so only the first problem is reported; for
                // example, a missing footer hides any header font error.
                case "q05c02-01":
                    // Only header1.xml and footer1.xml are examined; other numbered header or
                    // footer parts are not read here.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
                    {
                        // A null result from getNode for the w:ftr element is treated the same as
                        // a missing footer file.
                        TORSALIONode footer = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (footer == null)
                        {
                            // The object-initializer form sets location to the part name, so the
                            // caller can tell header and footer failures apart, unlike the entries
                            // built later with an empty location.
                            ResultInfo result = new ResultInfo();
                            result.TotalScores = -10;
                            result.location = "footer";
                            result.ErrMsg = "找不到頁尾";
                            Infos.Add(result);
                            return Infos;
                        }

                        TORSALIONode header = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
                        if (header == null)
                        {
                            ResultInfo result = new ResultInfo();
                            result.TotalScores = -10;
                            result.location = "header";
                            result.ErrMsg = "找不到頁首";
                            Infos.Add(result);
                            return Infos;
                        }
                        // The header is checked before the footer, so if both use wrong fonts only
                        // the header message is recorded. The East Asian argument joins two
                        // accepted font names with &, and CheckFont receives this as one string.
                        if (!TORSALIONodeHelper.CheckFont(header, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(header, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo result = new ResultInfo();
                            result.TotalScores = -10;
                            result.location = "header";
                            result.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            Infos.Add(result);
                            return Infos;
                        }
                        if (!TORSALIONodeHelper.CheckFont(footer, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(footer, "w:eastAsia", "新細明體&細明體", 10))
                        {
                            ResultInfo result = new ResultInfo();
                            result.TotalScores = -10;
                            result.location = "footer";
                            result.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
                            Infos.Add(result);
                            return Infos;
                        }
                    }
                    else
                    {
                        // When either file is missing, the message names the footer, even if only
                        // header1.xml is absent.
                        ResultInfo result = new ResultInfo();
                        result.TotalScores = -10;
                        result.location = "footer";
                        result.ErrMsg = "找不到頁尾";
                        Infos.Add(result);
                        return Infos;
                    }

                    // Reaching this break means both parts were found with the expected fonts, so
                    // the list is still empty.
                    break;
                // Unlike the case above, both checks always run, so a document can lose -10 twice
                // here, once for each missing header item. checkHeaderFooter takes no document
                // argument and works from the helper's own state rather than rootNode.
                case "q05c02-02":
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterName))
                    {
                        Infos.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
                    }
                    if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
                    {
                        Infos.Add(new ResultInfo("找不到【您的座號】", -10, ""));
                    }
                    break;
                case "q05c02-03":
                    // Only footer1.xml has to exist for this case; the header is not consulted.
                    if (System.IO.File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml"))
                    {
                        TORSALIONode ftrnode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
                        if (ftrnode == null)
                        {
                            ResultInfo result = new ResultInfo();
                            result.TotalScores = -10;
                            result.location = "footer";
                            result.ErrMsg = "找不到頁尾";
                            Infos.Add(result);
                            return Infos;
                        }
                        else
                        {
                            // Once the footer is found, the left, center and right positions are
                            // checked independently, and each adds its own -10 entry, so up to -30
                            // can be reported. The PageNumType and DateType arguments pass the
                            // expected page-number and date type to the helper.
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
                            {
                                Infos.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
                            }
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
                            {
                                Infos.Add(new ResultInfo("【頁碼】不正確", -10, ""));
                            }
                            if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type1))
                            {
                                Infos.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
                            }
                        }

                    }
                    else
                    {
                        ResultInfo result = new ResultInfo();
                        result.TotalScores = -10;
                        result.location = "footer";
                        result.ErrMsg = "找不到頁尾";
                        Infos.Add(result);
                        return Infos;
                    }

                    break;
            }

            return Infos;
        }

        /// <summary>
        /// 字型段落
        /// </summary>
        private static List<ResultInfo> q05c03(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> Infos = new List<ResultInfo>();


            switch (scriptId.ToLower())
            {
                // Checks the East Asian font of each body paragraph, located by its full text.
                // Each checkParagraphFont call returns one ResultInfo, which is added to the list
                // whatever it contains.
                case "q05c03-01":
                    {
                        // The last two arguments are the expected size, 12, and the deduction, -5,
                        // used when the paragraph's font is wrong.
                        ResultInfo info = TORSALIONodeHelper.checkParagraphFont(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", "w:eastAsia", "細明體&新細明體", 12,-5);
                        Infos.Add(info);
                        info = TORSALIONodeHelper.checkParagraphFont(rootNode, "在世界各地的電腦駭客，不論何時都可以進入到企業內部的電腦之中，為所欲為，那還得了？倒底防火牆是用什麼神秘的方法來將在企業外面Internet上的駭客阻擋在牆外？它又如何能應付各種不同的入侵技倆呢？", "w:eastAsia", "細明體&新細明體", 12, -5);
                        Infos.Add(info);
                        info = TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然不同的防火牆採用不同的技術去實現保全的工作，但綜歸起來它無非是一些電腦軟體和硬體的組合，只可以讓一些特定的資料從防火牆的一端到另一端。它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者（ISP）的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。防火牆所作的確認手續，是由一些事先設定的安全規則和政策來完成的，最普遍採用的兩種確認交通的方式是資料封包過濾和應用程式層的過濾方式，其他還有一些新式的過濾方法，諸如電路層過濾式防火牆和代理式防火牆等。", "w:eastAsia", "細明體&新細明體", 12, -5);
                        Infos.Add(info);
                        info = TORSALIONodeHelper.checkParagraphFont(rootNode, "一、資料封包過濾防火牆：資料封包過濾式（Packet Filter）的防火牆將過往的資料封包（packet）仔細地檢查確認，以阻擋不該進出防火牆的交通。最簡單的一種資料封包過濾型式就是路由器（router）。在路由器之中的路徑轉換表就可以設定誰可以通過，而誰不准通過。當這種管道建立起來之後，其他程式應用如果是採用相同的埠口，防火牆會以為它是FTP檔案傳輸的資料，照樣放行，因而造成了一個安全上的漏洞。在電腦網路上的一些駭客，甚至開發了一些繞過資料封包過濾的技倆，最有名的是利用「扮豬吃老虎」的方式，用一個假的IP位址就可以將防火牆騙得團團轉。目前大部分資料封包過濾式防火牆都在這方式下了一番功夫，不讓歹徒可以輕易地闖入，但是電腦網路專家們也都認為，只用封包過濾式防火牆這單一的方法是無法保衛企業網路的安全的。", "w:eastAsia", "細明體&新細明體", 12, -5);
                        Infos.Add(info);
                        // This paragraph is looked up in the ParaSourceData form (final argument
                        // true), which also gives a run index range, wtStart..wtEnd, for the
                        // matched text. The loop below uses that range, so only the runs of this
                        // text are judged, not every run of the paragraph that holds it.
                        ParaSourceData psdata= TORSALIONodeHelper.SearchParagraph(rootNode, "二、應用程式層過濾式的防火牆：應用程式層過濾式（Application Filter）的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道（Gateway）而將企業的網路和外界的Internet隔開。它檢查OSI模式的最高層的資料，驗可後才將內外網路連接起來。由於這種型式的防火牆作用在OSI模式的最高一層，因此它可以瞭解所有過往資料的通訊協定，並且可以加上各種特定的安全功能，應該是一種比較安全的防火牆型式，不過它也有一些缺憾：",true);
                        if (psdata == null)
                        {
                            Infos.Add(new ResultInfo("找不到段落【二、應用程式層過濾式的防火牆：應用程式...】", -5, ""));
                        }
                        else
                        {
                            // wtStart and wtEnd index into this list of the paragraph's w:r runs,
                            // inclusive at both ends.
                            List<TORSALIONode> nodes = TORSALIONodeHelper.SearchNodesByName(psdata.ParaNode, "w:r");
                            for (int i = psdata.wtStart; i <= psdata.wtEnd; i++)
                            {
                                // A run passes if its w:rFonts sets w:eastAsia to either accepted
                                // name. Each failing run adds its own -5 entry, so a paragraph
                                // with three bad runs costs -15.
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(nodes[i], "w:rFonts", "w:eastAsia", "細明體") == null && TORSALIONodeHelper.SearchNodeByAttrVal(nodes[i], "w:rFonts", "w:eastAsia", "新細明體") == null)
                                {
                                    string fontType = "";
                                    // The actual font is read only to show it in the message; a
                                    // run with no w:eastAsia attribute reports an empty actual
                                    // value.
                                    TORSALIOAttribute tmpattr = TORSALIONodeHelper.SearchAttrByAttrName(nodes[i], "w:rFonts", "w:eastAsia");
                                    if (tmpattr != null)
                                    {
                                        fontType = tmpattr.value;
                                    }
                                    // The location is the number of the whole matched paragraph,
                                    // so every failing run in it reports the same location.
                                    info = new ResultInfo("段落【二、應用程式層過濾式的防火牆：應用程式層過濾式...】中文字型格式不正確，正確：標楷體，實際：" + fontType, -5, TORSALIONodeHelper.getParagraphNum(psdata.ParaNode));
                                    Infos.Add(info);
                                }
                            }
                        }


                        
                        info = TORSALIONodeHelper.checkParagraphFont(rootNode, "三、電路層過濾式防火牆：電路層過濾式（Circuit-level Filter）的防火牆是介乎上述資料封包過濾式和應用程式層過濾式之間的防火牆型式，它把應用程式閘通道變成一個更廣泛的型態，它也是依據一些規則來設定出入的管制，但是它作用於比較低的層次，因此不必專門為每一個應用程式來特別設定組態。", "w:eastAsia", "細明體&新細明體", 12, -5);
                        Infos.Add(info);
                        info = TORSALIONodeHelper.checkParagraphFont(rootNode, "此外，最近有一種新型的過濾技術檢查動態的資料封包狀態（state），這種名為狀態檢驗（statefull inspection）的技術在查驗高層通訊協定的同時，順便將過往交通的狀態記錄下來。由於有了狀態的記錄，防火牆系統可以分辨出哪些是從企業外發出的通訊服務要求，而哪些是回應企業內發出通訊服務的返回資料。", "w:eastAsia", "細明體&新細明體", 12, -5);
                        Infos.Add(info);
                    }
                    break;
                // Checks the English font (Arial, size 12) of top-level body paragraphs. A table
                // must be present in the body; without one, a single -10 entry is returned and
                // nothing else is checked.
                case "q05c03-02":
                    {
                        TORSALIONode tablenode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                        if (tablenode == null)
                        {
                            ResultInfo r = new ResultInfo("找不到段落", -10, "");
                            Infos.Add(r);
                            return Infos;
                        }
                        // Only direct children of rootNode named w:p are taken, so paragraphs
                        // inside table cells are not checked by this case.
                        List<TORSALIONode> nodes = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
                        string str1 = "對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。";
                        string str2 = "應用程式層過濾式的防火牆：應用程式層過濾式（Application Filter）的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道（Gateway）而將企業的網路和外界的Internet隔開。它檢查OSI模式的最高層的資料，驗可後才將內外網路連接起來。由於這種型式的防火牆作用在OSI模式的最高一層，因此它可以瞭解所有過往資料的通訊協定，並且可以加上各種特定的安全功能，應該是一種比較安全的防火牆型式，不過它也有一些缺憾";
                        // Looked up once before the loop. Its run range is used whenever a scanned
                        // paragraph contains the opening words of the drawbacks text.
                        ParaSourceData psdata=TORSALIONodeHelper.SearchParagraph(rootNode, "應用程式層過濾式的防火牆：應用程式層過濾式（Application Filter）的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道（Gateway）而將企業的網路和外界的Internet隔開。它檢查OSI模式的最高層的資料，驗可後才將內外網路連接起來。由於這種型式的防火牆作用在OSI模式的最高一層，因此它可以瞭解所有過往資料的通訊協定，並且可以加上各種特定的安全功能，應該是一種比較安全的防火牆型式，不過它也有一些缺憾",true);
                        ResultInfo info;
                        for (int i = 0; i < nodes.Count; i++)
                        {
                            string val = TORSALIONodeHelper.getNodeText(nodes[i]);
                            // Empty paragraphs and any paragraph containing 題組 are skipped, so
                            // blank spacer lines and the title never cost points here.
                            if (val.Contains("題組") || val == "")
                            {
                                continue;
                            }
                            if (val.Contains("對於使用者而言，它不是完全透通的，") || val.Contains("有些程式應用很可能會莫名其妙地被阻擋在門外"))
                            {
                                // If the search failed or ParaNode is null, the paragraph falls
                                // through to the ordinary whole-paragraph check below.
                                if (psdata != null)
                                {
                                    if (psdata.ParaNode != null)
                                    {
                                        // nnode is a temporary w:p that holds only the matched
                                        // runs as subnodes, so the paragraph-level font helpers
                                        // can be applied to just that slice.
                                        TORSALIONode nnode = new TORSALIONode();
                                        nnode.name = "w:p";
                                        List<TORSALIONode> nodes1 = TORSALIONodeHelper.SearchNodesByName(psdata.ParaNode, "w:r");
                                        for (int j = psdata.wtStart; j <= psdata.wtEnd; j++)
                                        {
                                            nnode.subnodes.Add(nodes1[j]);
                                        }

                                        FontError checkRs = TORSALIONodeHelper.CheckRunOneFont(nnode, "w:ascii", "Arial", 12);
                                        // A deduction needs two failures: CheckRunOneFont must
                                        // flag the Chinese font, or the English font or size, and
                                        // NewCheckFont must then return a non-empty description. A
                                        // paragraph that fails the first test but gets an empty
                                        // string from the second costs nothing.
                                        if (!checkRs.IsChineseFontCorrect || !(checkRs.IsEnglishFontCorrect && checkRs.IsFontSizeCorrent))
                                        {
                                            if (TORSALIONodeHelper.NewCheckFont(nnode, "w:ascii", "Arial", 12).Length>0)
                                            {
                                                string valcontent = TORSALIONodeHelper.getNodeText(nnode);
                                                // The message quotes at most the first 17
                                                // characters: a 30-character text shows 17
                                                // characters followed by "...", while a 10-character
                                                // text shows all 10. The location comes from
                                                // nodes[i], the paragraph being scanned.
                                                info = new ResultInfo("【" + valcontent.Substring(0, valcontent.Length > 17 ? 17 : valcontent.Length) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(nodes[i]));
                                                Infos.Add(info);
                                            }
                                            
                                        }
                                        // continue skips the whole-paragraph check below, so this
                                        // paragraph is judged only through the matched runs.
                                        continue;
                                    }
                                }
                            }
                            FontError tmpr = TORSALIONodeHelper.CheckRunOneFont(nodes[i], "w:ascii", "Arial", 12);
                            if (!tmpr.IsChineseFontCorrect || !(tmpr.IsEnglishFontCorrect && tmpr.IsFontSizeCorrent))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(nodes[i], "w:ascii", "Arial", 12).Length > 0)
                                {
                                    string valcontent = TORSALIONodeHelper.getNodeText(nodes[i]);
                                    info = new ResultInfo("【" + valcontent.Substring(0, valcontent.Length > 17 ? 17 : valcontent.Length)  + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(nodes[i]));
                                    Infos.Add(info);
                                }
                            }
                        }
                        
                    }
                    break;
                case "q05c03-03":
                    // Each call checks one expected paragraph's layout and character formatting
                    // and merges every problem found into Infos at -5. The option lists differ per
                    // paragraph: this one asks for firstline=2, the second asks for underline, and
                    // the sixth asks for italic.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkParagraphFormat(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", -5, new string[] {"noleft","noright","nohanging","firstline=2","nounderline","noitalic","nocharborder","nocharshad","noparaborder","noparashd","nobold","nocolor","nostrike","novertalign"}));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在世界各地的電腦駭客，不論何時都可以進入到企業內部的電腦之中，為所欲為，那還得了？倒底防火牆是用什麼神秘的方法來將在企業外面Internet上的駭客阻擋在牆外？它又如何能應付各種不同的入侵技倆呢？", -5, new string[] { "noleft", "noright", "nohanging", "nofirstline", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkParagraphFormat(rootNode, "雖然不同的防火牆採用不同的技術去實現保全的工作，但綜歸起來它無非是一些電腦軟體和硬體的組合，只可以讓一些特定的資料從防火牆的一端到另一端。它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者（ISP）的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。防火牆所作的確認手續，是由一些事先設定的安全規則和政策來完成的，最普遍採用的兩種確認交通的方式是資料封包過濾和應用程式層的過濾方式，其他還有一些新式的過濾方法，諸如電路層過濾式防火牆和代理式防火牆等。", -5, new string[] { "noleft", "noright", "nohanging", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    // From this paragraph on, checkSimParagraphFormat is used, with leftchars=2
                    // and hanging=2 in place of a first-line indent.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "一、資料封包過濾防火牆：資料封包過濾式（Packet Filter）的防火牆將過往的資料封包（packet）仔細地檢查確認，以阻擋不該進出防火牆的交通。最簡單的一種資料封包過濾型式就是路由器（router）。在路由器之中的路徑轉換表就可以設定誰可以通過，而誰不准通過。當這種管道建立起來之後，其他程式應用如果是採用相同的埠口，防火牆會以為它是FTP檔案傳輸的資料，照樣放行，因而造成了一個安全上的漏洞。", -5, new string[] { "leftchars="+"2", "noright", "hanging="+"2", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "在電腦網路上的一些駭客，甚至開發了一些繞過資料封包過濾的技倆，最有名的是利用「扮豬吃老虎」的方式，用一個假的IP位址就可以將防火牆騙得團團轉。目前大部分資料封包過濾式防火牆都在這方式下了一番功夫，不讓歹徒可以輕易地闖入，但是電腦網路專家們也都認為，只用封包過濾式防火牆這單一的方法是無法保衛企業網路的安全的。", -5, new string[] { "leftchars="+"2", "noright", "hanging="+"2", "nofirstline", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "二、應用程式層過濾式的防火牆：應用程式層過濾式（Application Filter）的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道（Gateway）而將企業的網路和外界的Internet隔開。它檢查OSI模式的最高層的資料，驗可後才將內外網路連接起來。由於這種型式的防火牆作用在OSI模式的最高一層，因此它可以瞭解所有過往資料的通訊協定，並且可以加上各種特定的安全功能，應該是一種比較安全的防火牆型式，不過它也有一些缺憾：", -5, new string[] { "leftchars="+"2", "noright", "hanging="+"2", "nofirstline", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。", -5, new string[] { "leftchars="+"2", "noright", "hanging="+"2", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    // This list leaves out noparaborder, matching q05c03-12, which requires a
                    // paragraph border on this same text.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "三、電路層過濾式防火牆：電路層過濾式（Circuit-level Filter）的防火牆是介乎上述資料封包過濾式和應用程式層過濾式之間的防火牆型式，它把應用程式閘通道變成一個更廣泛的型態，它也是依據一些規則來設定出入的管制，但是它作用於比較低的層次，因此不必專門為每一個應用程式來特別設定組態。", -5, new string[] { "leftchars="+"2", "noright", "hanging="+"2", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparashd", "nobold", "nocolor", "nostrike", "novertalign" }));
                    // This list leaves out both noparaborder and noparashd, matching q05c03-13,
                    // which requires a border and shading on this paragraph.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "此外，最近有一種新型的過濾技術檢查動態的資料封包狀態（state），這種名為狀態檢驗（statefull inspection）的技術在查驗高層通訊協定的同時，順便將過往交通的狀態記錄下來。由於有了狀態的記錄，防火牆系統可以分辨出哪些是從企業外發出的通訊服務要求，而哪些是回應企業內發出通訊服務的返回資料。", -5, new string[] { "noleft", "noright", "nohanging", "firstline="+"2", "nounderline", "noitalic", "nocharborder", "nocharshad", "nobold", "nocolor", "nostrike", "novertalign" }));
                    return Infos;
                // Counts non-empty top-level paragraphs other than the title, then tables and
                // pictures anywhere in the body, and adds one -10 entry for each count that is
                // off.
                case "q05c03-04":
                    int count=0;
                    List<TORSALIONode> paranodes = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            paranodes.Add(rootNode.subnodes[i]);
                        }
                    }
                    int paracount = 0;
                    int textCount = 0;
                    for (int i = 0; i < paranodes.Count; i++)
                    {
                        string tmp = TORSALIONodeHelper.getNodeText(paranodes[i]);
                        if (tmp.Trim() != "" && !tmp.Contains("題組"))
                        {
                            paracount++;
                        }
                    }
                    // Exactly 7 counted paragraphs are expected. Blank paragraphs and the 題組 title
                    // are excluded, and paragraphs inside table cells never count, because only
                    // direct children of rootNode were collected.
                    if (paracount != 7)
                    {
                        ResultInfo info = new ResultInfo("【段落數不正確】，應為：4個段落", -10, "");
                        Infos.Add(info);
                    }
                    // The table count is skipped when the current StepId contains C01 in any
                    // letter case.
                    if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
                    {
                        List<TORSALIONode> tablenodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
                        if(tablenodes.Count!=1)
                        {
                            ResultInfo info = new ResultInfo("【表格數不正確】，應為：1個表格，實際："+tablenodes.Count+"個表格", -10, "");
                            Infos.Add(info);
                        }
                    }
                    // Pictures are counted as a:graphic elements anywhere under rootNode, so two
                    // inserted images report 2 and cost -10.
                    List<TORSALIONode> picnodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
                    if (picnodes.Count != 1)
                    {
                        ResultInfo info = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際："+picnodes.Count+"張圖片", -10, "");
                        Infos.Add(info);
                    }
                    break;
                // Finds the first paragraph containing 題組 and compares its concatenated w:t text
                // with the expected title.
                case "q05c03-05":
                    int fontcount = 0;
                    // This overload returns the paragraph node itself rather than a
                    // ParaSourceData. A missing title costs a fixed -21 and ends the case.
                    TORSALIONode parnode = TORSALIONodeHelper.SearchParagraph(rootNode, "題組");
                    if (parnode == null)
                    {
                        ResultInfo info = new ResultInfo("標題應為【題組五　參考答案】", -21, "");
                        Infos.Add(info);
                        break;
                    }
                    List<TORSALIONode> nodes5 = TORSALIONodeHelper.SearchNodesByName(parnode, "w:t");
                    string val5 = "";
                    // The text is rebuilt from every w:t under the paragraph, so a title split
                    // across several runs is compared as one string.
                    for (int i = 0; i < nodes5.Count; i++)
                    {
                        val5 += nodes5[i].value;
                    }
                    // compareText is called with -3 per difference, so dividing the absolute total
                    // by 3 gives the number of differences: a total of -12 gives 4.
                    int errcount = Math.Abs(TORSALIONodeHelper.compareText(val5, "題組五參考答案", -3).TotalScores) / 3;
                    if (errcount > 0)
                    {
                        // When any character differs, the deduction is 3 per difference. For
                        // example, 3 errors cost -9.
                        ResultInfo info = new ResultInfo("標題應為【題組五　參考答案】", -1*errcount * 3, TORSALIONodeHelper.getParagraphNum(parnode));
                        Infos.Add(info);
                    }
                    break;
                // The title must use one of the two East Asian fonts at 16 points, and its
                // paragraph must be centred and have character border and character shading.
                case "q05c03-06":
                    int titlefontcount = 0;
                    TORSALIONode titlenode = TORSALIONodeHelper.SearchParagraph(rootNode, "題組五");
                    if (titlenode == null)
                    {
                        ResultInfo info = new ResultInfo("找不到【題組五　參考答案】", -10, "");
                        Infos.Add(info);
                    }
                    else
                    {
                        // As elsewhere, a deduction is recorded only when CheckFont fails and
                        // NewCheckFont also returns a non-empty description.
                        if (!TORSALIONodeHelper.CheckFont(titlenode, "w:eastAsia", "細明體&新細明體", 16))
                        {
                            if (TORSALIONodeHelper.NewCheckFont(titlenode, "w:eastAsia", "細明體&新細明體", 16).Length > 0)
                            {
                                Infos.Add(new ResultInfo("標題【題組五　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(titlenode)));
                            }
                        }
                        // Runs only when the title was found. This layout check locates the
                        // paragraph again by the text 題組五 rather than reusing titlenode.
                        TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組五", -10, new string[] { "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "charborder", "charshad", "noparaborder", "noparashd" }));
                    }
                    break;
                // Compares the drawbacks paragraph with the expected text at -3 per difference,
                // then charges -3 for every 【 or 】 left anywhere in the body.
                case "q05c03-07":
                    int difcount=0;
                    string quest = "對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。";
                    ParaSourceData psdata5=TORSALIONodeHelper.SearchParagraph(rootNode, "對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。",true);
                    if (psdata5 == null)
                    {
                        // A missing paragraph is charged as if every character were wrong:
                        // quest.Length characters times -3.
                        ResultInfo info = new ResultInfo("【對於使用者而言，它不是完全透通的...】找不到段落", -quest.Length*3, "");
                        Infos.Add(info);
                    }
                    else
                    {
                        string vals = TORSALIONodeHelper.getNodeText(psdata5.ParaNode);
                        if (vals == null)
                        {
                            ResultInfo info = new ResultInfo("【對於使用者而言，它不是完全透通的...】找不到段落", -quest.Length*3, "");
                            Infos.Add(info);
                        }
                        else
                        {
                            // The part after the marker "不過它也有一些缺憾：" is compared. This matters
                            // when the candidate merged the two paragraphs. If the marker is
                            // absent, comparison starts at the first character.
                            int stindex = vals.IndexOf("不過它也有一些缺憾：");
                            // For example, if IndexOf returns 200, val starts at 200 plus the
                            // marker's length, so the marker itself is never compared.
                            stindex = stindex < 0 ? 0 : stindex + "不過它也有一些缺憾：".Length;
                            string val = vals.Substring(stindex, vals.Length - stindex);
                            Infos.Add(TORSALIONodeHelper.compareText(val, quest, -3));
                        }
                    }
                    List<TORSALIONode> tmpnodes5 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    int cutcount = 0;
                    // Every w:p under rootNode is scanned, table cells included. For each direct
                    // child of a paragraph, only the single w:t that SearchNodeByName returns is
                    // added to v.
                    for (int i = 0; i < tmpnodes5.Count; i++)
                    {
                        string v = "";
                        for (int j = 0; j < tmpnodes5[i].subnodes.Count; j++)
                        {
                            TORSALIONode tmp = TORSALIONodeHelper.SearchNodeByName(tmpnodes5[i].subnodes[j], "w:t");
                            if (tmp != null)
                            {
                                v += tmp.value;
                            }
                        }
                        for (int j = 0; j < v.Length; j++)
                        {
                            if (v.Substring(j, 1) == "【" || v.Substring(j, 1) == "】")
                            {
                                // Each bracket character costs -3; four of them give -12, reported
                                // as one entry.
                                cutcount -= 3;
                            }
                        }
                    }
                    // cutcount stays 0 when no bracket is found, so no entry is added.
                    if (cutcount < 0)
                    {
                        ResultInfo info = new ResultInfo("未刪除【或】符號", cutcount, "");
                        Infos.Add(info);
                    }
                    break;
                // Checks that every run of the drawbacks text uses 標楷體 as its East Asian font,
                // then checks the paragraph's English font and size against Arial 12.
                case "q05c03-08":
                    ParaSourceData psdata6=TORSALIONodeHelper.SearchParagraph(rootNode, "對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。",true);
                    if (psdata6 == null)
                    {
                        ResultInfo info = new ResultInfo("找不到段落【對於使用者而言，它不是】", -10, "");
                        Infos.Add(info);
                        break;
                    }

                    List<TORSALIONode> nodes6 = TORSALIONodeHelper.SearchNodesByName(psdata6.ParaNode, "w:r");
                    // Each failing run adds its own -10 entry, so the deduction grows with the
                    // number of runs, not with the amount of text.
                    for (int i = psdata6.wtStart; i <= psdata6.wtEnd; i++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(nodes6[i], "w:rFonts", "w:eastAsia", "標楷體") == null)
                        {
                            string fontType = "";
                            TORSALIOAttribute tmpattr = TORSALIONodeHelper.SearchAttrByAttrName(nodes6[i], "w:rFonts", "w:eastAsia");
                            if (tmpattr != null)
                            {
                                fontType = tmpattr.value;
                            }
                            ResultInfo info = new ResultInfo("段落【對於使用者而言，它不是完全透通的，有些程式...】中文字型格式不正確，正確：標楷體，實際：" + fontType, -10, TORSALIONodeHelper.getParagraphNum(psdata6.ParaNode));
                            Infos.Add(info);
                        }
                    }

                    // This second lookup uses the node-returning overload, so NewCheckFont below
                    // covers the whole paragraph node rather than only the matched run range.
                    TORSALIONode psdata6node = TORSALIONodeHelper.SearchParagraph(rootNode, "對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。");
                    if (psdata6node != null)
                    {
                        // The message is assembled from keywords in NewCheckFont's result: 英文 adds
                        // the English font note and 大小 adds the size note. A comma is inserted
                        // only when errmsg does not already end with the closing bracket.
                        string errstr = TORSALIONodeHelper.NewCheckFont(psdata6node, "w:ascii", "Arial", 12);
                        string errmsg = "";
                        // Seeding errmsg whenever errstr is non-empty means the Substring calls
                        // below never see an empty string, since they run only when errstr
                        // contains a keyword.
                        if(errstr.Length>0)errmsg="【對於使用者而言，它不是完全透通的，有些程式...】";
                        if (errstr.Contains("英文"))
                        {
                            errmsg += errmsg.Substring(errmsg.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
                        }
                        if (errstr.Contains("大小"))
                        {
                            errmsg += errmsg.Substring(errmsg.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
                        }
                        // If errstr is non-empty but contains neither keyword, the entry still
                        // goes in, holding only the bracketed paragraph name.
                        if (errmsg.Length > 0)
                        {
                            ResultInfo info = new ResultInfo(errmsg, -10, TORSALIONodeHelper.getParagraphNum(psdata6node));
                            Infos.Add(info);
                        }
                    }

                    break;
                // Every half-width ( or ) in any paragraph, table cells included, costs -10. Text
                // with one pair, which is two characters, gives -20 in a single entry.
                case "q05c03-09":
                    int peickfontcount=0;
                    List<TORSALIONode> checkedpnodes = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
                    for (int i = 0; i < checkedpnodes.Count; i++)
                    {
                        string v = "";
                        for (int j = 0; j < checkedpnodes[i].subnodes.Count; j++)
                        {
                            TORSALIONode tmp = TORSALIONodeHelper.SearchNodeByName(checkedpnodes[i].subnodes[j], "w:t");
                            if (tmp != null)
                            {
                                v += tmp.value;
                            }
                        }
                        for (int j = 0; j < v.Length; j++)
                        {
                            if (v.Substring(j, 1) == "(" || v.Substring(j, 1) == ")")
                            {
                                peickfontcount -= 10;
                            }
                        }
                    }
                    if (peickfontcount < 0)
                    {
                        ResultInfo info = new ResultInfo("所有半形 () 應取代為全形（）", peickfontcount, "");
                        Infos.Add(info);
                    }
                    break;
                // Checks that each blank paragraph between two non-blank paragraphs has line
                // spacing 360, either set on the paragraph or inherited from the default paragraph
                // properties in styles.xml. A body without a table returns a single -10 entry.
                case "q05c03-10":
                    TORSALIONode checkedtablenode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (checkedtablenode == null)
                    {
                        ResultInfo info = new ResultInfo("找不到段落", -10, "");
                        Infos.Add(info);
                        return Infos;
                    }
                    // hasLineSpacing records whether w:pPrDefault in styles.xml sets w:line to
                    // 360. It lets a blank paragraph with no spacing of its own pass.
                    bool hasLineSpacing = false;
                    // styles.xml is read straight from disk. If getNode returns null,
                    // hasLineSpacing stays false, and any checked blank paragraph without its own
                    // 360 is flagged.
                    TORSALIONode tmpstylenode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
                    if (tmpstylenode != null)
                    {
                        TORSALIONode tmppprnode = TORSALIONodeHelper.SearchNodeByName(tmpstylenode, "w:pPrDefault");
                        if (tmppprnode != null)
                        {
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(tmppprnode, "w:spacing", "w:line", "360") != null)
                                hasLineSpacing = true;
                        }
                    }
                    
                    List<TORSALIONode> checkedpnodes2 = new List<TORSALIONode>();
                    for (int i = 0; i < rootNode.subnodes.Count; i++)
                    {
                        if (rootNode.subnodes[i].name == "w:p")
                        {
                            checkedpnodes2.Add(rootNode.subnodes[i]);
                        }
                    }
                    for (int i = 0; i < checkedpnodes2.Count; i++)
                    {
                        bool hasPrev = false, hasNext = false;
                        string prev = "", next = "";
                        // prev and next are filled only for indexes 1 through Count-3. For the
                        // first paragraph and the last two, they stay empty, so those paragraphs
                        // are never flagged.
                        if (i > 0 && i < checkedpnodes2.Count - 2)
                        {
                            prev = TORSALIONodeHelper.getNodeText(checkedpnodes2[i - 1]).Trim();
                            next = TORSALIONodeHelper.getNodeText(checkedpnodes2[i + 1]).Trim();
                        }

                        if (TORSALIONodeHelper.getNodeText(checkedpnodes2[i]).Trim() == "" && prev != "" && next != "")
                        {

                            if (TORSALIONodeHelper.SearchNodeByAttrVal(checkedpnodes2[i], "w:spacing", "w:line", "360") == null)
                            {
                                // A blank paragraph without 360 is flagged when it sets its own
                                // w:line to another value, or when it sets none and styles.xml
                                // gives no default of 360. For example, w:line="240" is flagged,
                                // while no w:line with a 360 default passes.
                                if (TORSALIONodeHelper.SearchAttrByAttrName(checkedpnodes2[i], "w:spacing", "w:line") != null || !hasLineSpacing)
                                {
                                    ResultInfo info = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(checkedpnodes2[i]));
                                    Infos.Add(info);
                                }
                            }
                        }
                    }
                    return Infos;
                case "q05c03-11":

                    // Only the left indent and hanging indent of the three numbered paragraphs are
                    // checked here, at -10 per problem.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "一、資料封包過濾防火牆：資料封包過濾式（Packet Filter）的防火牆將過往的資料封包（packet）仔細地檢查確認，以阻擋不該進出防火牆的交通。最簡單的一種資料封包過濾型式就是路由器（router）。在路由器之中的路徑轉換表就可以設定誰可以通過，而誰不准通過。當這種管道建立起來之後，其他程式應用如果是採用相同的埠口，防火牆會以為它是FTP檔案傳輸的資料，照樣放行，因而造成了一個安全上的漏洞。在電腦網路上的一些駭客，甚至開發了一些繞過資料封包過濾的技倆，最有名的是利用「扮豬吃老虎」的方式，用一個假的IP位址就可以將防火牆騙得團團轉。目前大部分資料封包過濾式防火牆都在這方式下了一番功夫，不讓歹徒可以輕易地闖入，但是電腦網路專家們也都認為，只用封包過濾式防火牆這單一的方法是無法保衛企業網路的安全的。", -10, new string[] { "leftchars=" + "2", "hanging=" + "2" }));
                    // This call's text joins the 二、 paragraph and the drawbacks paragraph into one
                    // string, so the two are located as a single paragraph.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "二、應用程式層過濾式的防火牆：應用程式層過濾式（Application Filter）的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道（Gateway）而將企業的網路和外界的Internet隔開。它檢查OSI模式的最高層的資料，驗可後才將內外網路連接起來。由於這種型式的防火牆作用在OSI模式的最高一層，因此它可以瞭解所有過往資料的通訊協定，並且可以加上各種特定的安全功能，應該是一種比較安全的防火牆型式，不過它也有一些缺憾：對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。", -10, new string[] { "leftchars=" + "2", "hanging=" + "2" }));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "三、電路層過濾式防火牆：電路層過濾式（Circuit-level Filter）的防火牆是介乎上述資料封包過濾式和應用程式層過濾式之間的防火牆型式，它把應用程式閘通道變成一個更廣泛的型態，它也是依據一些規則來設定出入的管制，但是它作用於比較低的層次，因此不必專門為每一個應用程式來特別設定組態。", -10, new string[] { "leftchars=" + "2", "hanging=" + "2" }));
                    return Infos;
                case "q05c03-12":
                    // Requires a paragraph border on the 三、 paragraph; its absence is charged -10.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "三、電路層過濾式防火牆：電路層過濾式（Circuit-level Filter）的防火牆是介乎上述資料封包過濾式和應用程式層過濾式之間的防火牆型式，它把應用程式閘通道變成一個更廣泛的型態，它也是依據一些規則來設定出入的管制，但是它作用於比較低的層次，因此不必專門為每一個應用程式來特別設定組態。", -10, new string[] { "paraborder" }));
                    return Infos;
                case "q05c03-13":
                    // Requires both paragraph border and paragraph shading on the closing
                    // paragraph, at -5.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkSimParagraphFormat(rootNode, "此外，最近有一種新型的過濾技術檢查動態的資料封包狀態（state），這種名為狀態檢驗（statefull inspection）的技術在查驗高層通訊協定的同時，順便將過往交通的狀態記錄下來。由於有了狀態的記錄，防火牆系統可以分辨出哪些是從企業外發出的通訊服務要求，而哪些是回應企業內發出通訊服務的返回資料。", -5, new string[] { "paraborder", "parashd" }));
                     return Infos;
            }

            return Infos;
        }


        /// <summary>
        /// 插入圖片
        /// </summary>
        private static List<ResultInfo> q05c04(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> Infos = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                // Finds the first drawing, walks up to its w:p, and decides from that paragraph's
                // text, or from a neighbour's text when it has none, which paragraph the picture
                // sits in. check1 or check2 then selects the set of horizontal position ranges
                // accepted; any other outcome uses the third set.
                case "q05c04-01":
                    bool check1 = false, check2 = false, check3 = false;
                    // The same entry object is used for every placement failure; on each path
                    // through this case it is added at most once. Its location comes from
                    // getPicture.
                    ResultInfo info = new ResultInfo("圖形未以「文繞圖」方式插入第三段右上側", -10, TORSALIONodeHelper.getPicture());
                    TORSALIONode picnode= TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (picnode != null)
                    {
                        picnode = TORSALIONodeHelper.SearchParentNodeByName(picnode, "w:p");
                        if (picnode != null)
                        {
                            // Spaces are removed before matching. A paragraph with text sets
                            // check1 if it contains both 在世界各地 and 它又如何能應付, sets check3 if it
                            // contains both 雖然不同的防火牆 and 防火牆的確認手續, and otherwise costs the
                            // placement entry.
                            string val = TORSALIONodeHelper.getNodeText(picnode).Replace(" ", "");
                            // An empty paragraph means the picture stands on its own line. The
                            // previous paragraph must then contain either of two phrases from the
                            // 在世界各地 paragraph; when there is no previous paragraph, the next one
                            // must contain either of two phrases from the 雖然不同的防火牆 paragraph.
                            // Either match sets check2.
                            if (val.Length == 0)
                            {
                                if (picnode.PreviousNode != null)
                                {
                                    string tmppre = TORSALIONodeHelper.getNodeText(picnode.PreviousNode).Replace(" ", "");
                                    if (!tmppre.Contains("在世界各地") && !tmppre.Contains("它又如何能應付"))
                                        Infos.Add(info);
                                    else
                                        check2 = true;
                                }
                                else
                                {
                                    if (picnode.NextNode != null)
                                    {
                                        string tmpnext = TORSALIONodeHelper.getNodeText(picnode.NextNode).Replace(" ", "");
                                        if (!tmpnext.Contains("雖然不同的防火牆") && !tmpnext.Contains("防火牆的確認手續"))
                                            Infos.Add(info);
                                        else
                                            check2 = true;
                                    }
                                }
                            }
                            else
                            {
                                if (val.Contains("在世界各地") && val.Contains("它又如何能應付"))
                                    check1 = true;
                                else if (val.Contains("雖然不同的防火牆") && val.Contains("防火牆的確認手續"))
                                    check3 = true;
                                else
                                    Infos.Add(info);
                            }
                        }
                    }
                    // picnode is null here when no drawing exists or when the drawing has no w:p
                    // ancestor. Both cases cost the placement entry.
                    if (picnode == null)
                        Infos.Add(info);
                    // The size checks run whatever the placement. (float)(5.5-0.5) is 5 and never
                    // 0, so the conditional always passes 5 as the expected width; the height
                    // expression works the same way and passes 7.
                    Infos.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Horizontal, SizeType.Width,
                        (float) (5.5-0.5)==0?15:(float) (5.5-0.5), -10));
                    Infos.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Horizontal, SizeType.Height,
                        (float) (7.5-0.5)==0?21: (float) (7.5 - 0.5), -10));
                    // The three branches differ in the accepted column-relative offset: -5.9 to -5
                    // for check1, -4 to -3.2 for check2, and -3.2 to -2.6 otherwise, where
                    // left-alignment options are also accepted.
                    if (check1)
                    {
                        Infos.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:posOffset:margin:13.5:14.1", "position:posOffset:page:16.5:17.1", "position:posOffset:column:-5.9:-5",
                            "position:posOffset:character:-0.5:0.1", "position:posOffset:leftMargin:16.5:17.1", "position:posOffset:rightMargin:-10.2:-9.6",
                            "position:posOffset:insideMargin:16.5:17.1", "position:posOffset:outsideMargin:-10.2:-9.6"));
                    }
                    else if (check2)
                    {
                        Infos.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:posOffset:margin:13.5:14.1", "position:posOffset:page:16.5:17.1", "position:posOffset:column:-4:-3.2",
                            "position:posOffset:character:-0.5:0.1", "position:posOffset:leftMargin:16.5:17.1", "position:posOffset:rightMargin:-10.2:-9.6",
                            "position:posOffset:insideMargin:16.5:17.1", "position:posOffset:outsideMargin:-10.2:-9.6"));
                    }
                    else
                    {
                        Infos.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, "position:align:character:left", "position:align:insideMargin:left", "position:align:outsideMargin:left",
                            "position:posOffset:margin:13.5:14.1", "position:posOffset:page:16.5:17.1", "position:posOffset:column:-3.2:-2.6",
                            "position:posOffset:character:-0.5:0.1", "position:posOffset:leftMargin:16.5:17.1", "position:posOffset:rightMargin:-10.2:-9.6",
                            "position:posOffset:insideMargin:16.5:17.1", "position:posOffset:outsideMargin:-10.2:-9.6"));
                    }
                    // The vertical position is checked with the same ranges for every placement.
                    Infos.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, "position:posOffset:margin:-0.1:0.1", "position:posOffset:page:2.9:3.1", "position:posOffset:paragraph:-0.1:0.1",
                        "position:posOffset:line:-0.94:-0.74", "position:posOffset:topMargin:2.9:3.1", "position:posOffset:bottomMargin:-15.1:-14.9", "position:posOffset:insideMargin:2.9:3.1",
                        "position:posOffset:outsideMargin:2.9:3.1"));
                    break;
                // Requires an a:solidFill inside the first drawing and an a:ln width attribute w
                // of at least 20000. For example, w="12700" is under 20000 and costs -5.
                // Convert.ToInt32 throws on a non-numeric value.
                case "q05c04-02":
                    TORSALIONode tmpnode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
                    if (tmpnode == null)
                    {
                        ResultInfo r = new ResultInfo("找不到圖片", -5, "");
                        Infos.Add(r);
                        return Infos;
                    }
                    // solidFill is searched across the whole drawing, so any solid fill inside it
                    // satisfies this test.
                    if (TORSALIONodeHelper.SearchNodeByName(tmpnode, "a:solidFill") == null)
                    {

                        ResultInfo r = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        Infos.Add(r);
                        return Infos;
                    }
                    TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(tmpnode, "a:ln", "w");
                    if (attr != null)
                    {
                        if (Convert.ToInt32(attr.value) < 20000)
                        {
                            ResultInfo r = new ResultInfo("圖片框線設定過細", -5, TORSALIONodeHelper.getPicture());
                            Infos.Add(r);
                        }
                    }
                    else
                    {
                        ResultInfo r = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
                        Infos.Add(r);
                    }
                    return Infos;
            }
            return Infos;
        }


        /// <summary>
        /// 插入表格
        /// </summary>
        private static List<ResultInfo> q05c05(string scriptId, TORSALIONode rootNode)
        {
            List<ResultInfo> Infos = new List<ResultInfo>();
            switch (scriptId.ToLower())
            {
                // Locates the first table and checks its position. It then requires exactly eight
                // w:gridCol entries, each with a w:w width, and only after that hands the table to
                // checkTable with cm=8;1.
                case "q05c05-01":
                    TORSALIONode tablenode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tablenode == null)
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        Infos.Add(r);
                        return Infos;
                    }
                    // If the paragraph right after the table is blank, the loop steps backward
                    // through earlier w:p siblings, so the first non-blank paragraph found that
                    // way is the one tested. Running out of paragraphs reports a wrong position.
                    TORSALIONode pnode5 = TORSALIONodeHelper.NextSibling(tablenode, "w:p");
                    while (TORSALIONodeHelper.getNodeText(pnode5).Trim() == "")
                    {
                        pnode5 = TORSALIONodeHelper.PreviousSibling(pnode5, "w:p");
                        if (pnode5 == null)
                        {
                            ResultInfo r = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tablenode));
                            Infos.Add(r);
                            return Infos;
                        }
                    }
                    if (!TORSALIONodeHelper.getNodeText(pnode5).Contains("企業外發出的通訊服務要求"))
                    {
                        ResultInfo r = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tablenode));
                        Infos.Add(r);
                        return Infos;
                    }
                    TORSALIONode tablegridnode = TORSALIONodeHelper.SearchNodeByName(tablenode, "w:tblGrid");
                    if (tablegridnode == null)
                    {
                        ResultInfo r = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tablenode));
                        Infos.Add(r);
                        return Infos;
                    }
                    List<TORSALIONode> gcnodes = TORSALIONodeHelper.SearchNodesByName(tablegridnode, "w:gridCol");
                    // Eight grid columns are required; a grid of 7 or 9 returns one -10 entry and
                    // stops.
                    if (gcnodes.Count != 8)
                    {
                        ResultInfo r = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tablenode));
                        Infos.Add(r);
                        return Infos;
                    }
                    float tblwidth = 0;
                    for (int i = 0; i < gcnodes.Count; i++)
                    {
                        TORSALIOAttribute wAttr = gcnodes[i].attributes.Find(gcnodes[i].ByAttrName("w:w"));
                        if (wAttr == null)
                        {
                            ResultInfo r = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tablenode));
                            Infos.Add(r);
                            return Infos;
                        }
                        // tblwidth sums the w:w values; Convert.ToInt32 throws if a width is not
                        // numeric.
                        tblwidth += Convert.ToInt32(wAttr.value);
                    }
                    // checkTable's results are merged only after every structural condition above
                    // has passed.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTable(tablenode, -10, new string[] { "cm=8;1" }));
                    return Infos;
                // Checks each paragraph inside the table. The first paragraph with a wrong Chinese
                // font, or with a wrong English font or size, adds one -10 entry and returns, so
                // at most one table font problem is reported.
                case "q05c05-02":
                    TORSALIONode tablenode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tablenode2 == null)
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        Infos.Add(r);
                        return Infos;
                    }
                    List<TORSALIONode> tablepnodes = TORSALIONodeHelper.SearchNodesByName(tablenode2, "w:p");
                    for (int i = 0; i < tablepnodes.Count; i++)
                    {
                        TORSALIONode cellpnode = tablepnodes[i];
                        if (cellpnode != null)
                        {
                            if (!TORSALIONodeHelper.CheckFont(cellpnode, "w:eastAsia", "新細明體&細明體", 12))
                            {
                                if (TORSALIONodeHelper.NewCheckFont(cellpnode, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
                                {
                                    ResultInfo r = new ResultInfo("表格內中文字型應為：新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(cellpnode));
                                    Infos.Add(r);
                                    return Infos;
                                }
                            }
                            FontError fontcheck = TORSALIONodeHelper.CheckRunOneFont(cellpnode, "w:ascii", "Arial", 12);
                            // The English test fails if either font flag is false or the size is
                            // off. It still needs a non-empty description from NewCheckFont before
                            // a deduction is made.
                            if (!(fontcheck.IsChineseFontCorrect && fontcheck.IsEnglishFontCorrect) || !fontcheck.IsFontSizeCorrent)
                            {
                                if (TORSALIONodeHelper.NewCheckFont(cellpnode, "w:ascii", "Arial", 12).Length > 0)
                                {
                                    ResultInfo r = new ResultInfo("表格內英文字型應為：Arial", -10, TORSALIONodeHelper.getTableNum(cellpnode));
                                    Infos.Add(r);
                                    return Infos;
                                }
                            }
                        }
                    }
                    return Infos;
                // Checks each cell of the expected 3-row, 8-column table by 1-based row and
                // column: merge state, grid span, shading, diagonal borders, and expected text
                // with its alignment. Row 1 cells that are not merged must be shaded, and columns
                // 4 and 8 must start a vertical merge there.
                case "q05c05-03":
                    TORSALIONode tablenode3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tablenode3 == null)
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        Infos.Add(r);
                        return Infos;
                    }
                    //第一橫列
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=電話,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 2, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=聯絡人,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 3, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=成果名稱,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 4, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（２）功能提昇技術研發前置作業及航電系統維修計畫預期研發成果,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 5, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=電話,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 6, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=聯絡人,jc~distribute"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 7, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=成果名稱,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 1, 8, -10, "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（１）影像與圖形技術應用研究發展計畫預期研發成果,jc~both"));
                    //第二橫列
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=02-5550123轉713,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=林大文,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=自動測試平台系統軟體雛型,jc~both"));
                    // Continuation cells of the vertical merges in columns 4 and 8 are only
                    // required to carry vmerge; their text and formatting are not checked.
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 4, -10, "vmerge"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 5, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=02-5550456轉743,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 6, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=陳志強,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 7, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=智慧型網格圖形向量化工具（V2.0）,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 2, 8, -10, "vmerge"));
                    //第三橫列
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=02-5550123轉713,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=林大文,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=ACARS操作輔助訓練系統,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 4, -10, "vmerge"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 5, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=02-5550456轉742,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 6, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=黃美玲,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 7, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=GIS網路分析模式工具,jc~both"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode3, 3, 8, -10, "vmerge"));
                    return Infos;
                case "q05c05-04":
                    TORSALIONode tablenode4 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tablenode4 == null)
                    {
                        ResultInfo r = new ResultInfo("找不到表格", -10, "");
                        Infos.Add(r);
                        return Infos;
                    }
                    // Counts every w:tr and w:tc under the table. Three rows and 24 cells, 3 times
                    // 8, are expected, and each mismatch adds its own -10 entry.
                    List<TORSALIONode> trnodes = TORSALIONodeHelper.SearchNodesByName(tablenode4, "w:tr");
                    if (trnodes.Count!=3)
                    {
                        ResultInfo r = new ResultInfo("表格列數不正確，應為：3列，實際："+trnodes.Count+"列", -10, TORSALIONodeHelper.getTableNum(tablenode4));
                        Infos.Add(r);
                    }
                    List<TORSALIONode> tcnodes = TORSALIONodeHelper.SearchNodesByName(tablenode4, "w:tc");
                    if (tcnodes.Count != 24)
                    {
                        // The reported column figure divides the cell count by 3 using integer
                        // division, so 22 cells shows 7.
                        ResultInfo r = new ResultInfo("表格欄數不正確，應為：8欄，實際：" + tcnodes.Count/3 + "欄", -10, TORSALIONodeHelper.getTableNum(tablenode4));
                        Infos.Add(r);
                    }
                    return Infos;
                case "q05c05-05":
                    TORSALIONode tablenode5 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                    if (tablenode5 == null)
                    {
                        // A missing table is charged all at once: -582 is three points for each of
                        // the 194 characters the message names.
                        ResultInfo r = new ResultInfo("找不到表格，遺失194個字", -582, "");
                        Infos.Add(r);
                        return Infos;
                    }
                    //第一橫列
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 1, -10, "text=電話"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 2, -10, "text=聯絡人"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 3, -10, "text=成果名稱"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 4, -10, "text=（２）功能提昇技術研發前置作業及航電系統維修計畫預期研發成果"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 5, -10, "text=電話"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 6, -10, "text=聯絡人"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 7, -10, "text=成果名稱"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 1, 8, -10, "text=（１）影像與圖形技術應用研究發展計畫預期研發成果"));
                    //第二橫列
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 2, 1, -10, "text=02-5550123轉713"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 2, 2, -10, "text=林大文"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 2, 3, -10, "text=自動測試平台系統軟體雛型"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 2, 5, -10, "text=02-5550456轉743"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 2, 6, -10, "text=陳志強"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 2, 7, -10, "text=智慧型網格圖形向量化工具（V2.0）"));
                    //第三橫列
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 3, 1, -10, "text=02-5550123轉713"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 3, 2, -10, "text=林大文"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 3, 3, -10, "text=ACARS操作輔助訓練系統"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 3, 5, -10, "text=02-5550456轉742"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 3, 6, -10, "text=黃美玲"));
                    TORSALIONodeHelper.mergeResultList(Infos, TORSALIONodeHelper.checkTableCell(tablenode5, 3, 7, -10, "text=GIS網路分析模式工具"));
                    return Infos;
            }
            return Infos;
        }
    }
}
