/*
 * Grades a Word document, held as a tree of its XML nodes in the class's rootNode, against the
 * formatting checks of exercise q02. A caller passes one script id, and the matching switch case
 * searches rootNode for paragraphs, runs, attributes or a drawing. Each case adds a ResultInfo to
 * a shared list for every rule the document breaks, through direct adds or through the merge
 * helper. An id with no matching case returns an empty list. Any exception inside a case is
 * caught, so the caller always gets a list back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORSALIO.Security;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        #region q02
        /// <summary>
        /// Returns the findings for one check, keyed by ids "q02-1" to "q02-10". Every finding is
        /// created with -35 as its second argument, and some also carry a paragraph number from
        /// getParagraphNum. The method holds no state between calls; each call starts a fresh list.
        /// </summary>
        private List<ResultInfo> q02(String scriptId)
        {
            List<ResultInfo> res = new List<ResultInfo>();
            // The whole switch is guarded so that a failed search or a failed number conversion
            // ends the check with one extra entry, not an exception. Findings added before the
            // failure stay in the list.
            try
            {
                switch (scriptId)
                {
                    // Header check: the left slot must be a date of DateType.Type1, the center
                    // must be the string 咖啡 and the right must be a page number of
                    // PageNumType.Type1. Each slot is tested on its own, so one call can report up
                    // to three separate header findings.
                    case "q02-1":
                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left,
                            TORSALIONodeHelper.HFCheckType.Date, new Object[] { TORSALIONodeHelper.DateType.Type1 }))
                            res.Add(new ResultInfo("【日期】格式不正確", -35));

                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center,
                            TORSALIONodeHelper.HFCheckType.String, new Object[] { "咖啡" }))
                            res.Add(new ResultInfo("頁首中間應為【咖啡】", -35));

                        if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right,
                            TORSALIONodeHelper.HFCheckType.PageNum, new Object[] { TORSALIONodeHelper.PageNumType.Type1 }))
                            res.Add(new ResultInfo("【頁碼】格式不正確", -35));
                        // The header font findings from checkHeader are added into the same list
                        // after the three slot checks.
                        TORSALIONodeHelper.mergeResultList(res, checkHeader("微軟正黑體", "Arial Black"));


                        break;
                    case "q02-2":
                        // Every w:p paragraph in the tree is collected so that each one can be
                        // checked for justification.
                        List<TORSALIONode> ppNodes = rootNode.SearchNodesByName("w:p");

                        for (int i = 0; i < ppNodes.Count; i++)
                        {
                            TORSALIONode ppr = ppNodes[i].SearchNodeByName("w:pPr");
                            // A paragraph with no w:pPr is skipped entirely, so it is never
                            // reported here, even if it has text.
                            if (ppr == null) continue;
                            string text = getNodeText(ppNodes[i]);
                            // A paragraph needs w:jc with val "both" to count as justified. Empty
                            // paragraphs are not reported even when they lack it.
                            if (ppr.SearchNodeByAttrVal("w:jc", "w:val", "both") == null && text.Length > 0)
                            {
                                // Only the first 10 characters of the paragraph text go into the
                                // message. For example, a 25-character paragraph shows characters
                                // 0 to 9, and a 4-character one is shown whole.
                                ResultInfo info = new ResultInfo("【" + text.Substring(0, text.Length > 10 ? 10 : text.Length) + "】段落未設定左右對齊", -35);
                                res.Add(info);
                            }
                        }
                        // Each listed paragraph text is checked twice. This block checks the East
                        // Asian font slot (w:eastAsia) for 微軟正黑體 at size 12. Each call's result is
                        // added directly to the list, whatever it returns.
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "關發現咖啡豆的傳說各家說法不一，其中有一個說法是根據意大利法斯特．奈洛尼的著作而來。六世紀衣索比亞有個牧羊人，有一天發現自己飼養的羊竟然在那裡不停的蹦蹦跳跳，他覺得很不可思議，仔細加以觀察，才明白原來羊是吃了一種紅色的果實。於是他便拿著該果實分給修道院的僧侶們吃，所有的人吃了之後都覺得神清氣爽；據說此後該果實被用來做提神藥，而且頗受醫生們的好評。該果實便是現今的咖啡豆。", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "咖啡豆供做飲用據說是開始於十一世紀初期，十三世紀以後阿拉伯回教徒就懂得將生豆曬乾，再加以烘，然後用臼杵搗碎，用水熬煮後，待殘渣沈澱後再喝比較透純的部份。", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "咖啡豆的分析", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "藍山：被謂為咖啡的最高級品，其因為栽植於牙買加島西部藍山海拔1000公尺以上的地帶，因是在險峻山腹地帶，高地勞動力少，收獲量也少，豆子顆粒大品質佳，均衡的香氣與味道是咖啡中的極品。", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "巴西：是世界第一咖啡生產國所產，栽培地是北面從亞馬遜河至南方的聖塔加達利州，東面是從大西洋岸起至西部馬托克羅梭州的國境為止，稱為鐵拉羅沙的紅磚色土壤的廣大地域。味道柔和帶微酸、微苦為中性咖啡的代表。", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "摩卡：產地衣索比亞擁有堪稱咖啡原產地的歷史和傳統的農產國，咖啡豆顆粒較小採乾燥式，味道帶潤滑的中酸及強酸，甘性特佳有其特有的圓熟味。", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "哥倫比亞：僅次於巴西的世界第二大咖啡生產國，位於南美西北部，是具有優卓的柔和度且富有香氣，酸味多的咖啡。", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "曼特寧：蘇門答臘島上產的曼特寧因來自東洋的豐富醇厚，如糖漿般的潤滑口感，使它在藍山咖啡未出現前，曾被視為極品，至今仍有很多人喜歡它，風味香濃甘苦為咖啡中不帶酸的品種。", "w:eastAsia", "微軟正黑體", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "爪哇：亦稱為羅姆斯打，爪哇島所生產的咖啡豆，顆粒小是種具酸味及苦味很強咖啡豆，被廣泛用來供混合使用。", "w:eastAsia", "微軟正黑體", 12, -35));
                        // This second block repeats the same paragraph texts against the Latin
                        // font slot (w:ascii), expecting Arial at size 12.
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "關發現咖啡豆的傳說各家說法不一，其中有一個說法是根據意大利法斯特．奈洛尼的著作而來。六世紀衣索比亞有個牧羊人，有一天發現自己飼養的羊竟然在那裡不停的蹦蹦跳跳，他覺得很不可思議，仔細加以觀察，才明白原來羊是吃了一種紅色的果實。於是他便拿著該果實分給修道院的僧侶們吃，所有的人吃了之後都覺得神清氣爽；據說此後該果實被用來做提神藥，而且頗受醫生們的好評。該果實便是現今的咖啡豆。", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "咖啡豆供做飲用據說是開始於十一世紀初期，十三世紀以後阿拉伯回教徒就懂得將生豆曬乾，再加以烘，然後用臼杵搗碎，用水熬煮後，待殘渣沈澱後再喝比較透純的部份。", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "咖啡豆的分析", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "藍山：被謂為咖啡的最高級品，其因為栽植於牙買加島西部藍山海拔1000公尺以上的地帶，因是在險峻山腹地帶，高地勞動力少，收獲量也少，豆子顆粒大品質佳，均衡的香氣與味道是咖啡中的極品。", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "巴西：是世界第一咖啡生產國所產，栽培地是北面從亞馬遜河至南方的聖塔加達利州，東面是從大西洋岸起至西部馬托克羅梭州的國境為止，稱為鐵拉羅沙的紅磚色土壤的廣大地域。味道柔和帶微酸、微苦為中性咖啡的代表。", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "摩卡：產地衣索比亞擁有堪稱咖啡原產地的歷史和傳統的農產國，咖啡豆顆粒較小採乾燥式，味道帶潤滑的中酸及強酸，甘性特佳有其特有的圓熟味。", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "哥倫比亞：僅次於巴西的世界第二大咖啡生產國，位於南美西北部，是具有優卓的柔和度且富有香氣，酸味多的咖啡。", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "曼特寧：蘇門答臘島上產的曼特寧因來自東洋的豐富醇厚，如糖漿般的潤滑口感，使它在藍山咖啡未出現前，曾被視為極品，至今仍有很多人喜歡它，風味香濃甘苦為咖啡中不帶酸的品種。", "w:ascii", "Arial", 12, -35));
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "爪哇：亦稱為羅姆斯打，爪哇島所生產的咖啡豆，顆粒小是種具酸味及苦味很強咖啡豆，被廣泛用來供混合使用。", "w:ascii", "Arial", 12, -35));
                        break;
                    case "q02-3":
                        // The empty-height helper is run on the whole tree with the HEIGHT_18
                        // setting, and its findings are merged in.
                        TORSALIONodeHelper.mergeResultList(res, TORSALIONodeHelper.checkEmptyHeight(rootNode, TORSALIONodeHelper.EmptyHeightType.HEIGHT_18));
                        break;
                    //第1段
                    case "q02-4":
                        // The title paragraph is found by its exact text. If it is missing, the
                        // case reports that and stops, so none of the later title checks run.
                        TORSALIONode node = rootNode.SearchParagraph("休閒飲品：咖啡");
                        if (node == null)
                        {
                            ResultInfo info = new ResultInfo("檢查標題格式 -找不到第一段文字【休閒飲品：咖啡】", -35);
                            res.Add(info);
                            break;
                        }
                        else
                        {//中文字型檢查
                            // Only the East Asian font is checked here, for 微軟正黑體 at size 18. The
                            // paragraph number is attached so the finding points at the title.
                            if (!CheckFont(node, "w:eastAsia", "微軟正黑體", 18))
                                res.Add(new ResultInfo("【休閒飲品：咖啡】中文字型格式不正確，正確：微軟細黑體且大小為18點", -35, getParagraphNum(node)));
                        }

                        //查找其他格式設定錯誤
                        TORSALIONodeHelper.mergeResultList(res, TORSALIONodeHelper.checkParagraphFormat(rootNode, "休閒飲品：咖啡", -35, "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "charborder", "charshad", "noparaborder", "noparashd"));

                        // This is a second search for the same title through the overload with
                        // false, which returns a ParaSourceData. The fit-text check reads its
                        // ParaNode.
                        ParaSourceData sr = rootNode.SearchParagraph("休閒飲品：咖啡", false);
                        if (sr.ParaNode == null)
                        {
                            res.Add(new ResultInfo("找不到【休閒飲品：咖啡】", -35));
                        }
                        else
                        {
                            // fitText is stored in twentieths of a point. 4320 / 20 = 216 pt,
                            // which is 12 characters of 18 pt each, matching the 12-character
                            // spread in the message and the 18 pt title font.
                            if (sr.ParaNode.SearchNodeByAttrVal("w:fitText", "w:val", "4320") == null) //12字元
                                res.Add(new ResultInfo("未調整第1段文字分散對齊12字元", -35, getParagraphNum(sr.ParaNode)));
                        }

                        break;
                    //第2段
                    case "q02-5":
                        // The drop-cap paragraph is located by the single character 有, the
                        // enlarged first letter. If no such paragraph is found, all three drop-cap
                        // settings are reported as one missing finding.
                        ParaSourceData sr2 = rootNode.SearchParagraph("有", false);
                        if (sr2.ParaNode == null)
                            res.Add(new ResultInfo("未設定 第2段文字首字放大，繞邊，2倍字高", -35));
                        else
                        {
                            // Font positions and sizes are in half-points, so w:position 4 is a 2
                            // pt raise and w:sz 52 is 26 pt. These are the values the code accepts
                            // for a two-line-high initial.
                            if (sr2.ParaNode.SearchNodeByAttrVal("w:position", "w:val", "4") == null) //2倍字高
                                res.Add(new ResultInfo("未設定 第2段文字首字放大2倍字高", -35));
                            if (sr2.ParaNode.SearchNodeByAttrVal("w:sz", "w:val", "52") == null)    //2倍字高
                                res.Add(new ResultInfo("未設定 第2段文字首字放大2倍字高", -35));
                            // The wrap mode sits on the frame properties (w:framePr
                            // wrap="around"). A missing frame or any other wrap value gives the
                            // wrap finding.
                            if (sr2.ParaNode.SearchNodeByAttrVal("w:framePr", "w:wrap", "around") == null)  //繞邊
                                res.Add(new ResultInfo("未設定 第2段文字首字放大繞邊", -35));
                        }
                        break;
                    //第3段
                    case "q02-6":
                        // The third paragraph is checked by its full text. chargap=2 and
                        // firstline=2 set the expected character spacing and first-line indent,
                        // and the rest rule out underline, italic, borders and shading.
                        TORSALIONodeHelper.mergeResultList(res, TORSALIONodeHelper.checkParagraphFormat(rootNode, "另一個阿拉伯傳說，一二五八年、因犯罪而被族人驅逐出境的酋長荷瑪德，流浪到離故鄉摩卡很遠的瓦薩巴時，已經饑餓疲倦到再也走不動了，當他坐在樹根上休息時，竟發現有一隻鳥飛來停在枝頭上，以一種他從未聽過，極為悅耳的聲音啼叫著。他仔細一看，發現那隻鳥是啄食枝頭上的果實後，才扯開喉嚨叫出美妙啼聲的，所以他便將那一帶的果實全採下，放入鍋中加水去熬煮。之後竟開始散發出很多的香味，試喝了一下不但覺得很好喝，而且還覺得疲憊的身心也為之一振。於是他便採下很多該種神奇果實，遇有病人便拿給他們熬成湯來喝，最後由於他四處行善，故鄉的人便原諒了他的罪行，讓他回到摩卡，並推崇他為聖者。", -35, "chargap=2", "firstline=2", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd"));
                        // Its East Asian font must be 標楷體 at size 12.
                        res.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另一個阿拉伯傳說，一二五八年、因犯罪而被族人驅逐出境的酋長荷瑪德，流浪到離故鄉摩卡很遠的瓦薩巴時，已經饑餓疲倦到再也走不動了，當他坐在樹根上休息時，竟發現有一隻鳥飛來停在枝頭上，以一種他從未聽過，極為悅耳的聲音啼叫著。他仔細一看，發現那隻鳥是啄食枝頭上的果實後，才扯開喉嚨叫出美妙啼聲的，所以他便將那一帶的果實全採下，放入鍋中加水去熬煮。之後竟開始散發出很多的香味，試喝了一下不但覺得很好喝，而且還覺得疲憊的身心也為之一振。於是他便採下很多該種神奇果實，遇有病人便拿給他們熬成湯來喝，最後由於他四處行善，故鄉的人便原諒了他的罪行，讓他回到摩卡，並推崇他為聖者。", "w:eastAsia", "標楷體", 12, -35));
                        break;
                    //第4段
                    case "q02-7":
                        // The fourth paragraph must match this full text exactly. If it is not
                        // found, the case stops after one finding.
                        TORSALIONode node5 = rootNode.SearchParagraph("咖啡豆供做飲用據說是開始於十一世紀初期，十三世紀以後阿拉伯回教徒就懂得將生豆曬乾，再加以烘，然後用臼杵搗碎，用水熬煮後，待殘渣沈澱後再喝比較透純的部份。");
                        if (node5 == null)
                        {
                            res.Add(new ResultInfo("找不到第4段文字", -35));
                            break;
                        }
                        else
                        {
                            // Bold and italic are reported together. The finding appears if either
                            // w:i or w:b is absent anywhere under the paragraph node.
                            if (node5.SearchNodeByName("w:i") == null || node5.SearchNodeByName("w:b") == null)
                            {
                                res.Add(new ResultInfo("未將第4段文字加上粗斜體樣式", -35));
                            }
                            // Only an underline of type double passes; a single underline still
                            // gives this finding.
                            if (node5.SearchNodeByAttrVal("w:u", "w:val", "double") == null)
                            {
                                res.Add(new ResultInfo("未將第4段文字未加上雙底線", -35));
                            }
                        }
                        break;

                    //第5段
                    case "q02-8":
                        // The heading 咖啡豆的分析 must carry w:pageBreakBefore, so it starts a new
                        // page.
                        ParaSourceData sr6 = rootNode.SearchParagraph("咖啡豆的分析", false);
                        if (sr6.ParaNode == null)
                        {
                            res.Add(new ResultInfo("找不到第5段文字", -35));
                        }
                        else
                        {
                            if (sr6.ParaNode.SearchNodeByName("w:pageBreakBefore") == null)
                            {
                                res.Add(new ResultInfo("未設定第5段文字段落前分頁", -35));
                            }
                        }

                        // Each of the six origin paragraphs below is checked the same way. It must
                        // exist and must reference numbering with numId 1. A missing paragraph and
                        // a wrong numbering give different messages, and the later paragraphs are
                        // still checked either way.
                        TORSALIONode nodea = rootNode.SearchParagraph("藍山：被謂為咖啡的最高級品，其因為栽植於牙買加島西部藍山海拔1000公尺以上的地帶，因是在險峻山腹地帶，高地勞動力少，收獲量也少，豆子顆粒大品質佳，均衡的香氣與味道是咖啡中的極品。");
                        if (nodea == null)
                        {
                            res.Add(new ResultInfo("找不到段落【藍山：被謂為咖啡的最高級品...】", -35));
                        }
                        else if (nodea.SearchNodeByAttrVal("w:numId", "w:val", "1") == null)
                            res.Add(new ResultInfo("未將「咖啡豆的分析」後方段落加入編號，格式為1.、2.、3.", -35, this.getParagraphNum(nodea)));

                        TORSALIONode nodeb = rootNode.SearchParagraph("巴西：是世界第一咖啡生產國所產，栽培地是北面從亞馬遜河至南方的聖塔加達利州，東面是從大西洋岸起至西部馬托克羅梭州的國境為止，稱為鐵拉羅沙的紅磚色土壤的廣大地域。味道柔和帶微酸、微苦為中性咖啡的代表。");
                        if (nodeb == null)
                        {
                            res.Add(new ResultInfo("找不到段落【巴西：是世界第一咖啡生產國所產...】", -35));
                        }
                        else if (nodeb.SearchNodeByAttrVal("w:numId", "w:val", "1") == null)
                            res.Add(new ResultInfo("未將「咖啡豆的分析」後方段落加入編號，格式為1.、2.、3.", -35, this.getParagraphNum(nodeb)));

                        TORSALIONode nodec = rootNode.SearchParagraph("摩卡：產地衣索比亞擁有堪稱咖啡原產地的歷史和傳統的農產國，咖啡豆顆粒較小採乾燥式，味道帶潤滑的中酸及強酸，甘性特佳有其特有的圓熟味。");
                        if (nodec == null)
                        {
                            res.Add(new ResultInfo("找不到段落【摩卡：產地衣索比亞...】", -35));
                        }
                        else if (nodec.SearchNodeByAttrVal("w:numId", "w:val", "1") == null)
                            res.Add(new ResultInfo("未將「咖啡豆的分析」後方段落加入編號，格式為1.、2.、3.", -35, this.getParagraphNum(nodec)));

                        TORSALIONode noded = rootNode.SearchParagraph("哥倫比亞：僅次於巴西的世界第二大咖啡生產國，位於南美西北部，是具有優卓的柔和度且富有香氣，酸味多的咖啡。");
                        if (noded == null)
                        {
                            res.Add(new ResultInfo("找不到段落【哥倫比亞：僅次於巴西的世界...】", -35));
                        }
                        else if (noded.SearchNodeByAttrVal("w:numId", "w:val", "1") == null)
                            res.Add(new ResultInfo("未將「咖啡豆的分析」後方段落加入編號，格式為1.、2.、3.", -35, this.getParagraphNum(noded)));

                        TORSALIONode nodee = rootNode.SearchParagraph("曼特寧：蘇門答臘島上產的曼特寧因來自東洋的豐富醇厚，如糖漿般的潤滑口感，使它在藍山咖啡未出現前，曾被視為極品，至今仍有很多人喜歡它，風味香濃甘苦為咖啡中不帶酸的品種。");
                        if (nodee == null)
                        {
                            res.Add(new ResultInfo("找不到段落【曼特寧：蘇門答臘島上產的曼特寧...】", -35));
                        }
                        else if (nodee.SearchNodeByAttrVal("w:numId", "w:val", "1") == null)
                            res.Add(new ResultInfo("未將「咖啡豆的分析」後方段落加入編號，格式為1.、2.、3.", -35, this.getParagraphNum(nodee)));

                        TORSALIONode nodef = rootNode.SearchParagraph("爪哇：亦稱為羅姆斯打，爪哇島所生產的咖啡豆，顆粒小是種具酸味及苦味很強咖啡豆，被廣泛用來供混合使用。");
                        if (nodef == null)
                        {
                            res.Add(new ResultInfo("找不到段落【爪哇：亦稱為羅姆斯打...】", -35));
                        }
                        else if (nodef.SearchNodeByAttrVal("w:numId", "w:val", "1") == null)
                            res.Add(new ResultInfo("未將「咖啡豆的分析」後方段落加入編號，格式為1.、2.、3.", -35, this.getParagraphNum(nodef)));
                        break;
                    case "q02-9":
                        //6,7,8,9,10,11欄順序檢查
                        List<TORSALIONode> nodes = rootNode.SearchNodesByName("w:r");
                        int numColFound = 0;
                        for (int i = 0; i < nodes.Count; i++)
                        {
                            TORSALIONode node3 = nodes[i].SearchNodeByName("w:br");
                            if (node3 != null)
                            {

                                numColFound = 1;
                                break;
                            }
                        }

                        // Without any break, the whole two-column rule is reported as one finding.
                        // Otherwise the column helper checks the layout, using the 爪哇 paragraph as
                        // the anchor text.
                        if (numColFound == 0)
                            res.Add(new ResultInfo("未將第6~11段文字分為2欄，間距1公分，顯示分隔線。每欄各有3項編號", -35));
                        else
                            TORSALIONodeHelper.mergeResultList(res, TORSALIONodeHelper.checkColPages(rootNode, -35, 2, 1, 1 * 567, "爪哇：亦稱為羅姆斯打，爪哇島所生產的咖啡豆，顆粒小是種具酸味及苦味很強咖啡豆，被廣泛用來供混合使用。"));

                        break;
                    case "q02-10":
                        // Only the first w:drawing in the tree is checked. If there is none, the
                        // case stops after one finding.
                        TORSALIONode pngNode = rootNode.SearchNodeByName("w:drawing");
                        if (pngNode == null)
                        {
                            res.Add(new ResultInfo("找不到圖片", -35));
                            break;
                        }
                        else
                        {
                            // Both align values, left and bottom, must appear somewhere inside the
                            // drawing. If either one is absent, the placement finding is added.
                            if (pngNode.SearchNodeByValue("wp:align", "left") == null || pngNode.SearchNodeByValue("wp:align", "bottom") == null)
                            {
                                res.Add(new ResultInfo("應在第1頁左下邊界的位置插入咖啡.jpg", -35));

                            }
                            if (pngNode.SearchNodeByName("wp:wrapSquare") == null)
                                res.Add(new ResultInfo("未使用矩形文繞圖", -35));

                            // If there is no wp:extent, the size checks are skipped and no size
                            // finding is added.
                            TORSALIONode extNode = pngNode.SearchNodeByName("wp:extent");
                            if (extNode != null)
                            {
                                TORSALIOAttribute cx = extNode.attributes.Find(extNode.ByAttrName("cx"));
                                // Extents are in EMU. Dividing by 567 and then by 635 (EMU per
                                // twip) gives centimetres. For example, 1,080,135 EMU / 567 / 635
                                // = 3.0 cm, and anything outside 2.9 to 3.1 cm is reported with
                                // the measured value.
                                if (cx == null || Math.Abs(Convert.ToDouble(cx.value) / 567 / 635 - 3) > 0.1)
                                    res.Add(new ResultInfo("圖片的寬度應為3公分，實際：" + Convert.ToDouble(cx.value) / 567 / 635, -35));
                                TORSALIOAttribute cy = extNode.attributes.Find(extNode.ByAttrName("cy"));
                                if (cy == null || Math.Abs(Convert.ToDouble(cy.value) / 567 / 635 - 3) > 0.1)
                                    res.Add(new ResultInfo("圖片的高度應為3公分，實際：" + Convert.ToDouble(cy.value) / 567 / 635, -35));
                            }

                            // The outline dash preset must be "dash", the style the message calls
                            // 虛線1.
                            if (pngNode.SearchNodeByAttrVal("a:prstDash", "val", "dash") == null)
                                res.Add(new ResultInfo("圖片外框應設定為「虛線1」樣式", -35));

                            // The outline colour must be the exact RGB string C00000, compared as
                            // written.
                            if (pngNode.SearchNodeByAttrVal("a:srgbClr", "val", "C00000") == null)
                                res.Add(new ResultInfo("圖片外框應設定為深紅色", -35));

                            // Line widths are in EMU, and 12700 EMU make one point, so 9525 is
                            // 0.75 pt. A different width is reported only when the a:ln w
                            // attribute is present; a line with no width set adds nothing.
                            if (pngNode.SearchNodeByAttrVal("a:ln", "w", "9525") == null)
                            {
                                if (pngNode.SearchAttrByAttrName("a:ln", "w") != null)
                                    res.Add(new ResultInfo("圖片外框應設定為寬度為0.75點", -35));
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // One generic error entry is added for whatever was thrown, with no detail about
                // which check failed.
                res.Add(new ResultInfo("結果錯誤*", -35));
            }
            return res;
        }
        #endregion
    }
}
