/*
 * Finds the first paragraph in a parsed Word XML tree whose text contains a given string, and
 * checks one page margin of a section against an expected value in centimetres. SearchParagraph
 * joins the w:t text of a paragraph's runs, including runs inside hyperlinks and the base text of
 * ruby runs, then tests the search text in 15-character pieces. Text boxes, reached through
 * SearchNodeByPath, and table cells are searched by calling SearchParagraph again, and the first
 * hit is returned at once. CheckMargin reads the shared rootNode and does not use the search
 * methods.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        /// <summary>
        /// 在StartNode節點裡的所有節點，為w:p的節點上，找符合傳入的這個自串的段落
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="Text"></param>
        /// <returns></returns>
        private ParaSourceData SearchParagraph(TORSALIO.Core.TORSALIONode StartNode, string Text, bool IsSimilarity)
        {
            // rtnV is returned only when nothing is found; its ParaNode is set to null at the end,
            // which is how callers, including the recursive calls here, tell a miss from a hit.
            ParaSourceData rtnV = new ParaSourceData();
            List<TORSALIO.Core.TORSALIONode> lsP = SearchNodesByName(StartNode, "w:p");

            //在這個搜尋的XML節點底下，搜尋w:p節點
            for (int i = 0; i < lsP.Count; i++)
            {
                TORSALIO.Core.TORSALIONode p = lsP[i];//當前的段落

                // Paragraphs are matched directly, tables are opened row by row and cell by cell,
                // and any other node has children searched recursively; the first branch that
                // yields a ParaNode ends the whole search.
                switch (p.name.ToLower())
                {
                    case "w:p":
                        //w:p段落的話，則往下搜尋
                        string strValue = "";
                        // strValue collects the paragraph's visible text in run order; it only
                        // decides whether and where the search text occurs, while the run
                        // positions are worked out again further down.
                        for (int j = 0; j < p.subnodes.Count; j++)
                        {
                            //這裡因為有一層節點，是hyperlink中繼超連結，是RD那邊的超連結在底下的幾個XL中是超連結
                            //所以遇到過你中繼節點的時候，還要加作開啟超連結的中繼索引lp的搜尋
                            switch (p.subnodes[j].name.ToLower())
                            {
                                case "w:hyperlink":
                                    // Only w:r children of the hyperlink add text; other children
                                    // fall to the default case and are skipped.
                                    for (int lp = 0; lp < p.subnodes[j].subnodes.Count; lp++)
                                    {
                                        switch (p.subnodes[j].subnodes[lp].name.ToLower())
                                        {
                                            case "w:r":
                                                List<TORSALIO.Core.TORSALIONode> lsWT = p.subnodes[j].subnodes[lp].subnodes.FindAll(p.ByName("w:t"));

                                                // A run with no w:t may hold a text box; its
                                                // w:txbxContent is searched as a separate tree, and
                                                // a hit there is returned as is, not as this
                                                // paragraph.
                                                if (lsWT.Count == 0)
                                                {
                                                    //如果沒有找到w:t的話，那就是可能繪圖物件裡有繪圖文字在裡面
                                                    string PathWS = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";

                                                    TORSALIO.Core.TORSALIONode nodeWS = SearchNodeByPath(p.subnodes[j].subnodes[lp], PathWS);
                                                    if (nodeWS != null)
                                                    {
                                                        //然後這個段落就可以開始/然後直接去搜尋那個繪圖物件圖片集合w:wsp物件裡，有沒有符合傳入文字的段落物件
                                                        ParaSourceData dataParaDraw = SearchParagraph(nodeWS, Text,IsSimilarity);

                                                        //dataParaDraw如果不要為null，那就是有找到，有找到的話，就可以跳出回傳出去了
                                                        if (dataParaDraw != null && dataParaDraw.ParaNode != null) return dataParaDraw;

                                                    }
                                                    // continue moves on to the hyperlink's next child,
                                                    // so the text box's own text is never added to
                                                    // strValue.
                                                    continue; ;
                                                }
                                                for (int r = 0; r < lsWT.Count; r++)
                                                {
                                                    strValue += lsWT[r].value;
                                                }
                                               
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    break;
                                case "w:r":
                                    //主要我們先要檢查這個段落(w:p)裡的WR下面有沒有WR物件，沒有w:r的話，可能是硬體指示(formula)或開啟選單(drop)所使用
                                    //在其餘的XML節點層級下
                                    TORSALIO.Core.TORSALIONode nodeRuby = SearchNodeByName(p.subnodes[j], "w:ruby");
                                    // When a w:ruby is found under the run, only the w:t text of
                                    // the w:r runs under w:rubyBase is taken, so the ruby
                                    // annotation text stays out of strValue and the run's own w:t
                                    // children are not read.
                                    if (nodeRuby != null)
                                    {
                                        //有找到，則顯式XML節點的樹結構底下有字首標題，這時，我們要將字首的節點下w:t中的值給只取出來
                                        //先取得那個字首標題上方的註解文
                                        TORSALIO.Core.TORSALIONode rbPrV = SearchNodeByName(nodeRuby, "w:rubyBase");

                                        List<TORSALIO.Core.TORSALIONode> lsRuby = rbPrV.subnodes.FindAll(rbPrV.ByName("w:r"));

                                        for (int z = 0; z < lsRuby.Count; z++)
                                        {
                                            List<TORSALIO.Core.TORSALIONode> lsWTR = lsRuby[z].subnodes.FindAll(rbPrV.ByName("w:t"));
                                            if (lsWTR.Count != 0)
                                            {
                                                for (int o = 0; o < lsWTR.Count; o++)
                                                {
                                                    strValue += lsWTR[o].value;
                                                }
                                            }
                                        }


                                    }
                                    else
                                    {
                                        // This gathers the w:t children of this run only, so each
                                        // run adds its own text once.
                                        List<TORSALIO.Core.TORSALIONode> lsWT = p.subnodes[j].subnodes.FindAll(p.ByName("w:t"));

                                        if (lsWT.Count != 0)
                                        {
                                            for (int r = 0; r < lsWT.Count; r++)
                                            {
                                                strValue += lsWT[r].value;
                                            }
                                        }
                                        else
                                        {
                                            //如果沒有找到w:t的話，那就是可能繪圖物件裡有繪圖文字在裡面
                                            string PathWS = "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent";

                                            // Only runs that hold no w:t of their own reach this,
                                            // so a text box is searched only in runs with no plain
                                            // text of their own.
                                            TORSALIO.Core.TORSALIONode nodeWS = SearchNodeByPath(p.subnodes[j], PathWS);
                                            if (nodeWS != null)
                                            {
                                                //然後這個段落就可以開始/然後直接去搜尋那個繪圖物件圖片集合w:wsp物件裡，有沒有符合傳入文字的段落物件
                                                ParaSourceData dataParaDraw =  SearchParagraph(nodeWS, Text, IsSimilarity);

                                                //dataParaDraw如果不要為null，那就是有找到，有找到的話，就可以跳出回傳出去了
                                                if (dataParaDraw != null && dataParaDraw.ParaNode != null) return dataParaDraw;

                                            }

                                           

                                        }
                                    }

                                    break;
                                default:
                                    break;
                            }
                            
                           

                            

                        }

                        //先將待搜尋文字依15字為準則逐項分割
                        string[] spText = TORSALIONodeHelper.spliter(Text, 15);
                        // Each piece is tested on its own, so a paragraph becomes a candidate when
                        // it contains any one piece even if the full text is not in it; the checks
                        // that follow do not depend on which piece matched.
                        for (int k = 0; k < spText.Length; k++)
                        {
                            if (strValue.IndexOf(spText.GetValue(k).ToString()) >= 0)
                            {
                                ParaSourceData dataP = new ParaSourceData();
                                dataP.ParaNode = p;

                                // IndexText is the position of the whole search text, not of the
                                // matched piece; when only a piece is present it is -1, so
                                // IndexText + 1 is 0 and the start test below is met at the first
                                // w:t.
                                int IndexText = strValue.IndexOf(Text);
                                // toIndexText is one past the last matched character, e.g. Text
                                // "Hello World" at IndexText 0 gives 11.
                                int toIndexText = IndexText + Text.Length;
                                int SumCharCount = 0;
                                int wtIndex = -1;

                                bool m_bFoundWT = false;
                                // The walk takes the same runs as strValue: the paragraph's own
                                // w:r children and those of its hyperlinks, in document order.
                                List<TORSALIO.Core.TORSALIONode> lsR = TORSALIONodeHelper.ParagraphRuns(dataP.ParaNode);
                                string strSumText = "";
                                // Example: runs "Hello " and "World", Text "Hello World": the
                                // first run gives SumCharCount 6, at least 1, so wtStart = 0, and
                                // 6 <= 12 sets wtEnd = 0; the second gives 11 <= 12, so wtEnd = 1.
                                // No node passes 12, so the in-loop test is not reached, and after
                                // the loop "helloworld" equals "helloworld" with spaces removed.
                                for (int r = 0; r < lsR.Count; r++)
                                {
                                    // wtIndex counts runs, not w:t nodes, so wtStart and wtEnd are
                                    // run positions in lsR. A ruby run gives its base text, as in
                                    // strValue.
                                    wtIndex++;
                                    List<TORSALIO.Core.TORSALIONode> lsWT = TORSALIONodeHelper.RunTextNodes(lsR[r]);
                                    for (int z = 0; z < lsWT.Count; z++)
                                    {
                                        SumCharCount += lsWT[z].value.Length;

                                        // strSumText takes every text node from the paragraph's
                                        // first run, trimmed, not only those inside the match, so
                                        // both equality tests succeed only when the paragraph's
                                        // text up to that point equals Text apart from case and,
                                        // after the loop, spaces.
                                        strSumText += lsWT[z].value.Trim();

                                        // The start run is the first one whose cumulative length
                                        // reaches past IndexText; m_bFoundWT keeps it from moving
                                        // on later nodes.
                                        if (SumCharCount >= IndexText + 1 && m_bFoundWT==false)
                                        {
                                            //找到起始
                                            m_bFoundWT = true;
                                            dataP.wtStart = wtIndex;
                                        }

                                        // wtEnd keeps moving forward while the running length
                                        // stays within one character past the end of the match.
                                        if (SumCharCount <= toIndexText+1)
                                        {
                                            dataP.wtEnd = wtIndex;
                                        }
                                        else
                                        {
                                            // The first text node that ends beyond that point
                                            // settles the check: exact mode returns only on a
                                            // case-insensitive match of the trimmed text so far
                                            // and otherwise keeps walking, while similarity mode
                                            // returns at once.
                                            if (IsSimilarity==false)
                                            {
                                                if (strSumText.ToLower() == Text.ToLower())
                                                    return dataP;
                                            }
                                            else
                                            {
                                                return dataP;
                                            }
                                         }
                                    }
                                }

                                // Reached when no node ended past the match; exact mode also
                                // ignores spaces here, while similarity mode accepts any paragraph
                                // that contained a piece.
                                if (IsSimilarity == false)
                                {
                                    if (strSumText.ToLower().Replace(" ","") == Text.ToLower().Replace(" ", ""))
                                        return dataP;
                                }
                                else
                                {
                                    return dataP;
                                }

                               

                            }

                        }
                            // A w:p that passes neither test ends its case here, and the search
                            // moves to the next node in lsP.
                            break;
                    case "w:tbl":
                        // Only direct w:tr children of the table and direct w:tc children of each
                        // row are visited; each cell is searched in the same mode and the first
                        // hit wins.
                        List<TORSALIO.Core.TORSALIONode> lsTr = p.subnodes.FindAll(p.ByName("w:tr"));
                        for (int tr = 0; tr < lsTr.Count; tr++)
                        {
                            List<TORSALIO.Core.TORSALIONode> lsTc = lsTr[tr].subnodes.FindAll(lsTr[tr].ByName("w:tc"));
                            for (int tc = 0; tc < lsTc.Count; tc++)
                            {
                                //為了在表格下的w:tc段落節點裡，再一次的搜尋底下是否有w:p段落節點來使用搜尋邏輯
                                ParaSourceData dataTblPara = SearchParagraph(lsTc[tc], Text,IsSimilarity);

                                if (dataTblPara != null && dataTblPara.ParaNode != null)
                                {
                                    //tbl表格底下的w:p段落中，有找到要搜尋的文字與規則
                                    return dataTblPara;
                                }
                            }
                        }
                        break;
                        
                    default:
                        // For other nodes, the children of StartNode's child at the same index i
                        // are searched one by one, and the first result with a ParaNode is
                        // returned.
                        for (int j = 0; j < StartNode.subnodes[i].subnodes.Count; j++)
                        {
                            ParaSourceData dataP = SearchParagraph(StartNode.subnodes[i].subnodes[j], Text,IsSimilarity);
                            

                            if (dataP != null && dataP.ParaNode != null)
                            {
                                rtnV = dataP;
                                return dataP;
                            }
                        }
                        break;
                }
            }


            // ParaNode is set to null here so a miss is marked whatever the ParaSourceData
            // constructor leaves in it.
            rtnV.ParaNode = null;
            return rtnV;
        }



        /// <summary>
        /// 在節點StratNode下，找個節點路徑sPath的字串傳入，尋找到節點後回傳出去
        /// 在sPath的길이大於1的時候，代表有需要順著這個路徑往下面的節點一層層的找下去
        /// </summary>
        /// <param name="StartNode"></param>
        /// <param name="sPath"></param>
        /// <returns></returns>
        private TORSALIO.Core.TORSALIONode SearchNodeByPath(TORSALIO.Core.TORSALIONode StartNode, string sPath)
        {
            // Each '>'-separated name selects the first direct child with that name, one level at
            // a time; e.g. "a>b" finds the first a under StartNode, then the first b under that.
            string[] Paths = sPath.Split('>');
            TORSALIO.Core.TORSALIONode nodeTemp = StartNode;
            for (int i = 0; i < Paths.Length; i++)
            {
                nodeTemp = nodeTemp.subnodes.Find(nodeTemp.ByName(Paths.GetValue(i).ToString()));
                // Any missing step ends the walk with null, which the callers above treat as no
                // text box.
                if (nodeTemp == null)
                {
                    return null;
                }
            }

            return nodeTemp;
        }


        /// <summary>
        /// 檢查測試邊界，在某區塊區段中(可能發生在各種不同的區塊想節，不同的條件)
        /// 這個sTypeAndValue要使用冒號來做分割，第一個為對象的類型，第二個為值
        /// 區塊的分位，區塊的前後左右上方的設定與否，類型為Top,Left,Right,Bottom,Header,Footer
        /// </summary>
        /// <param name="Page"></param>
        /// <param name="sTypeAndValue"></param>
        private bool CheckMargin(int Page, string sTypeAndValue)
        {
            string sType = "";
            string sValueC = "";//客戶端預設傳入的公分格式的值(無論txt或xml的都轉成公分的值)
            
            //由傳進來的條件等式關係，分別是第1個為類型，第2個為正確的值
            if (sTypeAndValue.Contains(":") == true)
            {
                // Only the first two colon-separated parts are used, e.g. "Top:2.54" gives type
                // "Top" and value "2.54"; further parts are ignored.
                string[] arrSupTV = sTypeAndValue.Split(':');
                sType = arrSupTV.GetValue(0).ToString();
                sValueC = arrSupTV.GetValue(1).ToString();
            }
            else
            {
                //不含有冒號的等式的話，就傳出true說明等式已不存在於所需的條件限制傳遞，所以用true回去
                return true;
            }

            // Only direct w:sectPr children of rootNode are listed, and Page is a zero-based index
            // into them, so Page 0 is the first such section and a Page at or past the count
            // fails.
            List<TORSALIO.Core.TORSALIONode> lsSpr = rootNode.subnodes.FindAll(rootNode.ByName("w:sectPr"));

            //在作答取到節點值的時候，如果有一邊是沒有的話，那就直接不符合傳出去
            if (lsSpr.Count <= Page) return false;

            TORSALIO.Core.TORSALIONode nodeSpr = lsSpr[Page].subnodes.Find(lsSpr[Page].ByName("w:pgMar"));

            if (nodeSpr == null)
            {
                //表示此作答在設計時就沒有設定此範圍值，
                return false;
            }

            // attrTop starts as a placeholder, not null; for a type outside the six names matched
            // below (ignoring case) it stays so, its value does not parse, and the margin is read
            // as 0.
            TORSALIO.Core.TORSALIOAttribute attrTop = new TORSALIO.Core.TORSALIOAttribute("NULL", "NULL");
            switch (sType.ToLower())
            {
                case "top":
                    attrTop = nodeSpr.attributes.Find(nodeSpr.ByAttrName("w:top"));
                    break;
                case "left":
                    attrTop = nodeSpr.attributes.Find(nodeSpr.ByAttrName("w:left"));
                    break;
                case "right":
                    attrTop = nodeSpr.attributes.Find(nodeSpr.ByAttrName("w:right"));
                    break;
                case "bottom":
                    attrTop = nodeSpr.attributes.Find(nodeSpr.ByAttrName("w:bottom"));
                    break;
                case "header":
                    attrTop = nodeSpr.attributes.Find(nodeSpr.ByAttrName("w:header"));
                    break;
                case "footer":
                    attrTop = nodeSpr.attributes.Find(nodeSpr.ByAttrName("w:footer"));
                    break;
                default:

                    break;
            }
   
            // A named attribute that w:pgMar lacks gives null here and fails the check.
            if (attrTop == null)
            {
                return false;
            }
            else
            {
                double AttrValueSta = 0;
                double AnsValue = 0;
                // A value that fails to parse leaves 0 in its variable, since TryParse sets its
                // out argument to 0 on failure.
                double.TryParse(attrTop.value, out AttrValueSta);
                // Example: w:top "1440" gives 1440 / 567 = 2.5397, rounded to 2.54, which equals
                // an expected "2.54", so the method returns true.
                double.TryParse(sValueC, out AnsValue);

                //w:pgMar的值以twip為單位(567 twip約為1公分)，換算成公分並取到小數兩位後再與設定值比對
                if (Math.Round(AttrValueSta / 567, 2) == Math.Round(AnsValue, 2))
                {
                    return true;
                }
                else
                {
                    return false;
                }
             }
        }
    }
}
