/*
 * Grades a word-processing document for one fixed exercise by reading its parsed XML node tree and
 * returning a list of ResultInfo penalties, each with a message, a negative score and an optional
 * paragraph locator. Check lower-cases a question ID and hands the start node to the private rule
 * with that ID; an unknown ID gives an empty list. The rules share no state and can run in any
 * order. Most of them find w:drawing, w:p, w:ind or size elements through TORSALIONodeHelper and
 * compare attribute values with fixed numbers or ranges. Three rules read the drawings in
 * word\header1.xml when the body has no text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check3
{
    /// <summary>
    /// Holds only static rules and has no fields, so every call works only on the node passed in
    /// and on the header part that some rules load.
    /// </summary>
    public class Check_W35
    {
        /// <summary>
        /// Matching ignores case because the ID is lower-cased before the switch, so "D3501_02" and
        /// "d3501_02" pick the same rule. StartNode goes to the rule unchanged: some rules test it
        /// for null and others use it at once.
        /// </summary>
        public static List<ResultInfo> Check(string StepDetailQuestionID,TORSALIONode StartNode)
        {
            // Stays empty and is returned as it is when no case matches. Every rule also returns a
            // new list, so this method does not return null.
            List<ResultInfo> result = new List<ResultInfo>();

            // Each case forwards to the method of the same name. Adding a rule needs both a
            // private method and a case string here in lower case.
            switch (StepDetailQuestionID.ToLower())
            {
                case "d3501_02":
                    result = d3501_02(StartNode);
                    break;
                case "d3501_03":
                    result = d3501_03(StartNode);
                    break;
                case "d3501_04":
                    result = d3501_04(StartNode);
                    break;
                case "d3501_05":
                    result = d3501_05(StartNode);
                    break;
                case "d3501_06":
                    result = d3501_06(StartNode);
                    break;
                case "d3501_07":
                    result = d3501_07(StartNode);
                    break;
                case "d3501_08":
                    result = d3501_08(StartNode);
                    break;
                case "d3501_09":
                    result = d3501_09(StartNode);
                    break;
                case "d3501_10":
                    result = d3501_10(StartNode);
                    break;
                case "d3501_11":
                    result = d3501_11(StartNode);
                    break;
                case "d3501_12":
                    result = d3501_12(StartNode);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Flags body paragraphs that look cut off before the end of a sentence, then checks for
        /// vertical text direction. Only direct children of StartNode are examined, so paragraphs
        /// inside tables are not tested.
        /// </summary>
        private static List<ResultInfo> d3501_02(TORSALIONode StartNode)
        {
            // Collects one -50 result for each flagged paragraph, plus one more if vertical text
            // is missing anywhere.
            List<ResultInfo> result = new List<ResultInfo>();

            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                // ASCII spaces are removed, so a line ending in "。 " still counts as ending in
                // "。". Full-width spaces (U+3000) are kept by this Replace.
                string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                text = text.Replace(" ", "");
                // A child is flagged only when its text has at least three characters, it is a
                // w:p, it is not the second-to-last child, it holds neither quantity phrase, and
                // its last character is none of 。？：）. Example: "本公司今年業績成長" ends in 長 and is
                // flagged; "業績成長。" ends in 。 and passes.
                if (text.Length > 2 &&
                    StartNode.subnodes.Count - 2 != i &&
                    StartNode.subnodes[i].name == "w:p" &&
                    !text.Contains("產品數量") && !text.Contains("銷售數量") &&
                    text.Substring(text.Length - 1, 1) != "。" &&
                    text.Substring(text.Length - 1, 1) != "？" &&
                    text.Substring(text.Length - 1, 1) != "：" &&
                    text.Substring(text.Length - 1, 1) != "）")
                {
                    // Builds the excerpt shown in the message so the user can find the paragraph.
                    string tmpText = "";
                    // Text longer than 16 characters is cut to its first 15, while text of exactly
                    // 16 characters is shown whole. Example: a 20-character paragraph shows
                    // characters 0 to 14 followed by "...".
                    if (text.Length > 16) tmpText = text.Substring(0, 15); else tmpText = text;
                    // The locator comes from getParagraphNum, which is given both the root and the
                    // child. It goes into the third ResultInfo argument, where the other rules put
                    // "" or a "para=" value.
                    string tmpParaNum = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                    // Each flagged paragraph costs -50 on its own, so three such paragraphs give
                    // three results and -150.
                    result.Add(new ResultInfo("請將【" + tmpText + "... 】內容 接續下一段以符合完整段落", -50, tmpParaNum));
                }
            }

            // 檢查內容設定是否為垂直向下
            if (TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:textDirection", "w:val", "tbRl") == null)
                result.Add(new ResultInfo("文件內容設定應為垂直直書方向", -50, ""));
            return result;
        }

        /// <summary>
        /// Passes when at least one picture, meaning a drawing whose a:graphicData starts with
        /// pic:pic, is anchored towards the top left. Drawings without both wp:positionH and
        /// wp:positionV, such as inline ones, add nothing. Charts and text boxes are ignored, and
        /// the rule adds at most one -50 result.
        /// </summary>
        private static List<ResultInfo> d3501_03(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // Both flags start false. They are set true only inside the switches and cleared only
            // by the pairing step at the end of each picture.
            bool isLeftOK = false;
            bool isTopOK = false;

            List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
            for (int j = 0; j < draws.Count; j++)
            {
                // a:graphicData is looked up three times and only its first child is tested, so a
                // pic:pic that is not the first child does not count.
                if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData") != null &&
                    TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes.Count > 0 &&
                    TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes[0].name == "pic:pic")
                {
                    // Position elements are searched inside this drawing only. A missing one skips
                    // the switches for this picture.
                    TORSALIONode positionH = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionH");
                    TORSALIONode positionV = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionV");


                    // Without both position elements, only the pairing step below runs for this
                    // picture.
                    if (positionH != null && positionV != null)
                    {
                        //check horizontal
                        TORSALIOAttribute attRelativeFromH = positionH.attributes.Find(positionH.ByAttrName("relativeFrom"));
                        // The relativeFrom value selects the set of limits that applies. A
                        // relativeFrom value that no case lists leaves the flag unchanged.
                        TORSALIOAttribute attRelativeFromV = positionV.attributes.Find(positionV.ByAttrName("relativeFrom"));
                        // The position is read from the first child of each position element.
                        // wp:align holds a word such as "left", while wp:posOffset and
                        // wp14:pctPosHOffset hold a number as text.
                        string HType = positionH.subnodes[0].name;
                        string HValue = positionH.subnodes[0].value;
                        string VType = positionV.subnodes[0].name;
                        string VValue = positionV.subnodes[0].value;
                        // For the horizontal position, an alignment passes with "left" or
                        // "inside", and a numeric offset passes when it is below the limit for its
                        // reference. Each test "v - limit < 0" means v < limit.
                        switch (HType)
                        {
                            case "wp:align":
                                switch (attRelativeFromH.value)
                                {
                                    case "margin":
                                    case "column":
                                    case "character":
                                    case "leftMargin":
                                    case "insideMargin":
                                    case "page":
                                        if (HValue == "left" || HValue == "inside") isLeftOK = true;
                                        break;
                                }
                                break;
                            case "wp:posOffset":
                                // The offset text must parse as a 32-bit integer. Example: 1000000
                                // from "margin" gives 1000000 - 1600000 = -600000, which is below
                                // zero, so the picture counts as left. 1700000 would not.
                                Int32 v = Convert.ToInt32(HValue);
                                switch (attRelativeFromH.value)
                                {
                                    case "margin":
                                        if (v - 1600000 < 0) isLeftOK = true;
                                        break;
                                    case "column":
                                        // Relative to "column" the limit is negative, so only
                                        // offsets below -200000 pass, for example -250000.
                                        if (v - (-200000) < 0) isLeftOK = true;
                                        break;
                                    case "page":
                                    case "leftMargin":
                                    case "insideMargin":
                                        if (v - 3000000 < 0) isLeftOK = true;
                                        break;
                                }
                                break;
                            // Percentage offsets get their own limits for each reference. Example:
                            // 30000 from "page" is under 36000 and passes.
                            case "wp14:pctPosHOffset":
                                v = Convert.ToInt32(HValue);
                                switch (attRelativeFromH.value)
                                {
                                    case "leftMargin":
                                    case "insideMargin":
                                        if (v - 250000 < 0) isLeftOK = true;
                                        break;
                                    case "rightMargin":
                                    case "outsideMargin":
                                        if (v - (-350000) < 0) isLeftOK = true;
                                        break;
                                    case "margin":
                                    case "page":
                                        if (v - 36000 < 0) isLeftOK = true;
                                        break;
                                }
                                break;
                        }

                        //check vertical
                        switch (VType)
                        {
                            // For the vertical position, an alignment passes only with "top", and
                            // numeric offsets pass below the limit set for their relativeFrom
                            // value.
                            case "wp:align":
                                switch (attRelativeFromV.value)
                                {
                                    case "margin":
                                    case "page":
                                    case "line":
                                    case "topMargin":
                                        if (VValue == "top") isTopOK = true;
                                        break;
                                }
                                break;
                            case "wp:posOffset":
                                // Example: 2000000 from "margin" is under 2160270, so the picture
                                // counts as top. Relative to "bottomMargin" it would have to be
                                // below -6160135.
                                Int32 v = Convert.ToInt32(VValue);
                                switch (attRelativeFromV.value)
                                {
                                    case "margin":
                                        if (v - 2160270 < 0) isTopOK = true;
                                        break;
                                    case "page":
                                    case "topMargin":
                                    case "insideMargin":
                                        if (v - 2789555 < 0) isTopOK = true;
                                        break;
                                    case "paragraph":
                                    case "line":
                                        if (v - 1686560 < 0) isTopOK = true;
                                        break;
                                    case "bottomMargin":
                                        if (v - (-6160135) < 0) isTopOK = true;
                                        break;
                                    case "outsideMargin":
                                        if (v - 3476625 < 0) isTopOK = true;
                                        break;
                                }
                                break;
                            case "wp14:pctPosVOffset":
                                v = Convert.ToInt32(VValue);
                                switch (attRelativeFromV.value)
                                {
                                    case "bottomMargin":
                                    case "outsideMargin":
                                        if (v - (-600000) < 0) isTopOK = true;
                                        break;
                                    case "insideMargin":
                                    case "topMargin":
                                        if (v - 300000 < 0) isTopOK = true;
                                        break;
                                    case "margin":
                                    case "page":
                                        if (v - 30000 < 0) isTopOK = true;
                                        break;
                                }
                                break;
                        }
                    }

                    // Pairs the flags so that left and top must come from the same picture: a
                    // picture that passes only one test clears both. Once a picture has set both,
                    // later pictures cannot clear them, because the switches only set flags to
                    // true.
                    if (!isLeftOK) isTopOK = false;
                    if (!isTopOK) isLeftOK = false;
                }
            }

            // check all 
            if (!isLeftOK || !isTopOK )
                result.Add(new ResultInfo("圖形檔之圖形嵌入文件左上方", -50, ""));
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the top-left rule but for the bottom right, and counts
        /// charts (c:chart) as well as pictures. A separate size test comes after it. A null
        /// StartNode gives one "chart not found" result of -50.
        /// </summary>
        private static List<ResultInfo> d3501_04(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            // Checked here because the drawing search below starts from StartNode.
            if (StartNode != null)
            {
                // Flags are set only to true inside the switches and are cleared only by the
                // pairing step at the end of each drawing.
                bool isRightOK = false;
                bool isBottomOK = false;

                List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int j = 0; j < draws.Count; j++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData") != null 
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes.Count > 0
                        && (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData")
                        .subnodes[0].name == "pic:pic" ||
                        TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData")
                        .subnodes[0].name == "c:chart"))
                    {
                        TORSALIONode positionH = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionH");
                        TORSALIONode positionV = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionV");
                        if (positionH != null && positionV != null)
                        {
                            //check horizontal
                            TORSALIOAttribute attRelativeFromH = positionH.attributes.Find(positionH.ByAttrName("relativeFrom"));
                            TORSALIOAttribute attRelativeFromV = positionV.attributes.Find(positionV.ByAttrName("relativeFrom"));
                            String HType = positionH.subnodes[0].name;
                            String HValue = positionH.subnodes[0].value;
                            String VType = positionV.subnodes[0].name;
                            String VValue = positionV.subnodes[0].value;
                            // For the horizontal position, "right" or "outside" alignment passes,
                            // or an offset above the limit for its relativeFrom. Here "v - limit >
                            // 0" means v > limit.
                            switch (HType)
                            {
                                case "wp:align":
                                    switch (attRelativeFromH.value)
                                    {
                                        case "margin":
                                        case "column":
                                        case "character":
                                        case "rightMargin":
                                        case "outsideMargin":
                                        case "page":
                                            if (HValue == "right" || HValue == "outside") isRightOK = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    // Example: 2500000 from "margin" exceeds 2100000 and passes.
                                    // Relative to "column" any offset above -1400000 passes,
                                    // including 0.
                                    Int32 v = Convert.ToInt32(HValue);
                                    switch (attRelativeFromH.value)
                                    {
                                        case "margin":
                                            if (v - 2100000 > 0) isRightOK = true; 
                                            break;
                                        case "column":
                                            if (v - (-1400000) > 0) isRightOK = true; 
                                            break;
                                        case "page":
                                        case "leftMargin":
                                        case "insideMargin":
                                            if (v - 3150000 > 0) isRightOK = true; 
                                            break;
                                    }
                                    break;
                                case "wp14:pctPosHOffset":
                                    v = Convert.ToInt32(HValue);
                                    switch (attRelativeFromH.value)
                                    {
                                        case "leftMargin":
                                        case "insideMargin":
                                            // Example: a percentage offset of 400000 from
                                            // "leftMargin" exceeds 330000 and passes.
                                            if (v - 330000 > 0) isRightOK = true; 
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            if (v - (-280000) > 0) isRightOK = true; 
                                            break;
                                        case "margin":
                                        case "page":
                                            if (v - 45000 > 0) isRightOK = true; 
                                            break;
                                    }
                                    break;
                            }

                            //check vertical
                            switch (VType)
                            {
                                // For the vertical position, "bottom" or "outside" alignment
                                // passes when relative to margin, page or bottomMargin, or an
                                // offset above the limit for its reference.
                                case "wp:align":
                                    switch (attRelativeFromV.value)
                                    {
                                        case "margin":
                                        case "page":
                                        case "bottomMargin":
                                            if (VValue == "bottom" || VValue == "outside") isBottomOK = true; 
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    Int32 v = Convert.ToInt32(VValue);
                                    switch (attRelativeFromV.value)
                                    {
                                        case "margin":
                                            // Example: 6000000 from "margin" exceeds 5701030 and
                                            // passes. Relative to "page" it would have to be more
                                            // than 6779895.
                                            if (v - 5701030 > 0) isBottomOK = true; 
                                            break;
                                        case "page":
                                        case "topMargin":
                                        case "insideMargin":
                                            if (v - 6779895 > 0) isBottomOK = true; 
                                            break;
                                        case "paragraph":
                                        case "line":
                                            if (v - 5100000 > 0) isBottomOK = true; 
                                            break;
                                        case "bottomMargin":
                                            if (v - (-3578225) > 0) isBottomOK = true; 
                                            break;
                                        case "outsideMargin":
                                            if (v - 6376670 > 0) isBottomOK = true; 
                                            break;
                                    }
                                    break;
                                case "wp14:pctPosVOffset":
                                    v = Convert.ToInt32(VValue);
                                    switch (attRelativeFromV.value)
                                    {
                                        case "bottomMargin":
                                            if (v - (-350000) > 0) isBottomOK = true; 
                                            break;
                                        case "insideMargin":
                                        case "outsideMargin":
                                        case "topMargin":
                                            if (v - 600000 > 0) isBottomOK = true; 
                                            break;
                                        case "margin":
                                        case "page":
                                            if (v - 60000 > 0) isBottomOK = true; 
                                            break;
                                    }
                                    break;
                            }
                        }

                        // As in the top-left rule, position passes only when a single drawing
                        // meets both tests. A drawing that meets both is not undone by later ones.
                        if (!isRightOK) isBottomOK = false;
                        if (!isBottomOK) isRightOK = false;
                    }
                        
                }


                // check all 
                if (!isRightOK || !isBottomOK )
                    result.Add(new ResultInfo("圖形檔之圖形嵌入文件右下方", -50, ""));

                //check size
                List<TORSALIONode> draws1 = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                // The size test reads all w:drawing elements again without the picture filter, so
                // a text box of the right size also meets it.
                bool isHOK = false;
                bool isWOK = false;
                for (int j = 0; j < draws1.Count; j++)
                {
                    // wp:extent cx and cy are in EMUs, 360000 to the centimetre. The open ranges
                    // 2150000..2170000 and 1430000..1450000 therefore bracket 2160000 (6 cm wide)
                    // and 1440000 (4 cm high). A missing attribute leaves its flag as it was.
                    TORSALIOAttribute attCY = TORSALIONodeHelper.SearchAttrByAttrName(draws1[j], "wp:extent", "cy");
                    TORSALIOAttribute attCX = TORSALIONodeHelper.SearchAttrByAttrName(draws1[j], "wp:extent", "cx");
                    if (attCX != null && Convert.ToInt32(attCX.value) > 2150000 && Convert.ToInt32(attCX.value) < 2170000) isWOK = true;
                    if (attCY != null && Convert.ToInt32(attCY.value) > 1430000 && Convert.ToInt32(attCY.value) < 1450000) isHOK = true;
                    // Width and height must match on the same drawing. A drawing 6 cm wide but 3
                    // cm high clears both flags, unless an earlier drawing already matched both.
                    if (!isHOK) isWOK = false;
                    if (!isWOK) isHOK = false;
                }

                // check all 
                if (!isHOK || !isWOK)
                    result.Add(new ResultInfo("圖形未設定 高為 4 公分，寬為 6 公分", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到圖表", -50, ""));

            return result;
        }
        /// <summary>
        /// Checks size only: some w:drawing of any kind must be 4 cm by 4 cm, with cx and cy both
        /// strictly between 1430000 and 1450000 EMUs. Example: cx 1440000 with cy 1440000 passes,
        /// while cx 1440000 with cy 2160000 fails. A null StartNode gives "chart not found" at -50.
        /// </summary>
        private static List<ResultInfo> d3501_05(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                //check size
                bool isHOK = false;
                bool isWOK = false;
                for (int j = 0; j < draws.Count; j++)
                {
                    TORSALIOAttribute attCY = TORSALIONodeHelper.SearchAttrByAttrName(draws[j], "wp:extent", "cy");
                    TORSALIOAttribute attCX = TORSALIONodeHelper.SearchAttrByAttrName(draws[j], "wp:extent", "cx");
                    // Uses the same range for width as for height, since the target is square.
                    if (attCX != null && Convert.ToInt32(attCX.value) > 1430000 && Convert.ToInt32(attCX.value) < 1450000) isWOK = true;
                    if (attCY != null && Convert.ToInt32(attCY.value) > 1430000 && Convert.ToInt32(attCY.value) < 1450000) isHOK = true;
                    // Pairs width and height on one drawing, as in the bottom-right size test. A
                    // drawing that matches both is not undone by later ones.
                    if (!isHOK) isWOK = false;
                    if (!isWOK) isHOK = false;
                }

                // check all 
                if (!isHOK || !isWOK)
                    result.Add(new ResultInfo("圖形未設定 高為 4 公分，寬為 4 公分", -50, ""));
            }
            else
                result.Add(new ResultInfo("找不到圖表", -50, ""));
            return result;

        }
        /// <summary>
        /// Checks the title text box against a fixed 13-character title and charges 20 points for
        /// each extra or missing character. The title is read from wps:wsp text boxes in the body,
        /// or from those in word\header1.xml when no body box has text. A null StartNode gives a
        /// fixed -260 result, the same score as a missing title.
        /// </summary>
        private static List<ResultInfo> d3501_06(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();

            if (StartNode != null)
            {
                // Holds the text of the last matching text box. Each later match overwrites it, so
                // with several text boxes only the last one is graded.
                string txt1 = "";
                List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");

                //first find text
                for (int j = 0; j < draws.Count; j++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData") != null
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes.Count > 0
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes[0].name == "wps:wsp")
                    {
                        // ASCII spaces are removed, so a box that holds only spaces leaves txt1
                        // empty, and the header lookup then runs.
                        txt1 = TORSALIONodeHelper.getNodeText(draws[j]).Replace(" ", "");
                    }
                }

                // The header is read only when no body text box gave any text.
                if (txt1 == "")
                {
                    // getNode loads the w:hdr root of the first header part by path and does not
                    // depend on StartNode.
                    TORSALIONode headworker1 = TORSALIONodeHelper.getNode(@"word\header1.xml", "w:hdr");
                    List<TORSALIONode> draws1 = TORSALIONodeHelper.SearchNodesByName(headworker1, "w:drawing");
                    //first find text
                    for (int j = 0; j < draws1.Count; j++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData") != null
                            && TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData").subnodes.Count > 0
                            && TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            txt1 = TORSALIONodeHelper.getNodeText(draws1[j]).Replace(" ", "");
                        }
                    }
                }

                // txt keeps the title as it was read, because txt1 is used up by the comparison
                // loop and the final test needs the unchanged text.
                string txt = txt1;
                // The target has 13 characters, and all the numbers below come from that length.
                string fix = "90年公司業務部門業績報告";
                int countError = 0;
                // No title at all costs the full 13 characters: countError becomes -13 × 20 =
                // -260, txt1 stays empty so the later subtraction adds nothing, and the message
                // reports 13.
                if (txt1 == "") countError = countError - fix.Length * 20;
                else
                {
                    // Counts how far the title text is from the target. Each target character
                    // removes one occurrence of itself from txt1 if present, otherwise it is
                    // appended, and what is left counts as extra or missing characters. The target
                    // holds 業 twice and each pass removes one 業, so an exact title leaves
                    // nothing.
                    for (int i = 0; i < fix.Length; i++)
                    {
                        // Character order is not compared. "報告業績90年公司業務部門" removes every
                        // character, leaves nothing and scores 0, like the exact title. An extra
                        // character, as in "90年公司業務部門業績報告書", leaves 書 and costs -20.
                        if (txt1.Contains(fix.Substring(i, 1)))
                            txt1 = txt1.Remove(txt1.IndexOf(fix[i]), 1);
                        else
                            txt1 = txt1 + fix.Substring(i, 1);
                    }
                }

                // 20 points per leftover character. Example: "90年公司業務部門業報告" (績 missing) leaves 績,
                // so -20 and a message of 1 character.
                countError = countError - txt1.Length * 20;

                // Only negative totals are reported, and an exact title leaves countError at 0.
                // countError is always a multiple of 20, so countError / 20 divides exactly before
                // Math.Abs.
                if ((countError < 0) && (txt!= fix) )
                {
                    result.Add(new ResultInfo("報告的標題內容應為：90年公司業務部門業績報告 - 共找到" + Math.Abs(countError / 20)+"個多餘或缺少的字", countError, ""));
                }

            }
            else
                result.Add(new ResultInfo("找不到文件進行評分(缺少13個字)", -26 * 10, ""));

            return result;
        }

        /// <summary>
        /// Checks that paragraphs start with a first-line indent of two characters.
        /// w:firstLineChars is in hundredths of a character, so "200" means two characters.
        /// StartNode is used without a null test.
        /// </summary>
        private static List<ResultInfo> d3501_07(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            // When fewer than two w:p elements are found under StartNode, the document is treated
            // as one paragraph. Any w:ind with firstLineChars 200 anywhere in the tree passes, and
            // a miss is reported once, against "para=1".
            if (TORSALIONodeHelper.SearchNodesByName(StartNode, "w:p").Count < 2)
            {
                // Searches the whole tree from StartNode, not a single paragraph.
                TORSALIONode nodeInd = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "w:ind", "w:firstLineChars", "200");
                if (nodeInd == null)
                {
                    result.Add(new ResultInfo("請將段落縮排兩個中文字元", -10, "para=1"));
                }
            }
            else
            {
                // Otherwise each direct-child paragraph is checked on its own, so paragraphs
                // inside tables are skipped.
                for (int i = 0; i < StartNode.subnodes.Count; i++)
                {
                    string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    text = text.Replace(" ", "");
                    // Paragraphs with at least two characters are checked, except those whose text
                    // already starts with two full-width spaces (U+3000). Replace removes only
                    // ASCII spaces, so those full-width spaces remain, and indenting by hand with
                    // them is accepted.
                    if (text.Length > 1 && StartNode.subnodes[i].name == "w:p" && text.Substring(0, 2) != "\u3000\u3000")
                    {
                        // The w:ind search covers only this paragraph, so an indent on another
                        // paragraph does not count. Each miss costs -10.
                        TORSALIONode nodeInd = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:ind", "w:firstLineChars", "200");
                        if (nodeInd == null)
                        {
                            string tmpText = "";
                            // The excerpt follows the same rule as elsewhere: more than 16
                            // characters are cut to 15.
                            if (text.Length > 16) tmpText = text.Substring(0, 15); else tmpText = text;
                            string tmpParaNum = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                            result.Add(new ResultInfo("請將【" + tmpText + "... 】段落縮排兩個中文字元", -10, tmpParaNum));
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Checks the formatting of the title text box and that the title repeats on every page.
        /// The format flags are combined over all text boxes (wps:wsp), so each requirement can be
        /// met by a different box. A null StartNode gives five fixed -10 results.
        /// </summary>
        private static List<ResultInfo> d3501_08(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                // count decides the repeat test at the end, which passes only when count is
                // exactly 2.
                int count = 0;
                bool first1 = false;
                bool first2 = false;
                bool first3 = false;
                bool first4 = false;
                bool first5 = false;
                bool first6 = false;

                // Drawings whose a:graphicData does not start with wps:wsp, such as pictures and
                // charts, are ignored.
                List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int j = 0; j < draws.Count; j++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData") != null
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes.Count > 0
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes[0].name == "wps:wsp")
                    {
                        // Counts body text boxes. Exactly two boxes in the body pass the repeat
                        // test.
                        count++;
                        //check horizontal
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "wps:bodyPr", "vert", "horz") != null) first1 = true;
                        // w:sz is in half-points, so "40" means 20 pt. Any w:sz of 40 inside the
                        // box is enough.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "w:sz", "w:val", "40") != null) first2 = true;
                        // Only the presence of a w:i element is tested, not its value.
                        if (TORSALIONodeHelper.SearchNodeByName(draws[j], "w:i") != null) first3 = true;
                        // The underline must be exactly "double". Other underline styles leave
                        // first4 false.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "w:u", "w:val", "double") != null) first4 = true;
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "w:jc", "w:val", "center") != null) first5 = true;
                        if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:noFill") != null) first6 = true;
                    }
                }

                // With no body text box, the header's text boxes are graded instead. count is set
                // to 2 so that any header text box counts as repeated on every page. Example: 0
                // body boxes and 1 header box give count 2 and no repeat message. With 1 body box,
                // count is 1, the header is not read, and the repeat message is added.
                if (count == 0)
                {
                    TORSALIONode headworker1 = TORSALIONodeHelper.getNode(@"word\header1.xml", "w:hdr");
                    List<TORSALIONode> draws1=TORSALIONodeHelper.SearchNodesByName(headworker1, "w:drawing");
                    for (int j = 0; j < draws1.Count; j++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData") != null        
                            && TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData").subnodes.Count > 0
                            && TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            // Set instead of incremented, so several header boxes still give
                            // exactly 2.
                            count = 2;
                            //check horizontal
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(draws1[j], "wps:bodyPr", "vert", "horz") != null) first1 = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(draws1[j], "w:sz", "w:val", "40") != null) first2 = true;
                            if (TORSALIONodeHelper.SearchNodeByName(draws1[j], "w:i") != null) first3 = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(draws1[j], "w:u", "w:val", "double") != null) first4 = true;
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(draws1[j], "w:jc", "w:val", "center") != null) first5 = true;
                            if (TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:noFill") != null) first6 = true;
                        }
                    }
                }

                //標題為橫列
                if (!first1) result.Add(new ResultInfo("首頁標題應為橫列", -10, ""));
                //20點字型
                if (!first2) result.Add(new ResultInfo("首頁標題應為20點", -10, ""));
                //斜體字型
                if (!first3) result.Add(new ResultInfo("首頁標題應為斜體字型", -10, ""));
                //雙底線
                if (!first4) result.Add(new ResultInfo("首頁標題應加雙底線", -10, ""));
                //置中對齊
                if (!first5) result.Add(new ResultInfo("首頁標題應置中對齊", -10, ""));
                //無框線
                if (!first6) result.Add(new ResultInfo("首頁標題應無框線", -10, ""));

                //每頁都重覆
                if (count != 2) result.Add(new ResultInfo("每頁必須重覆顯示標題", -10, ""));

            }
            else
            {
                // Without a document, five results are added and the six format flags are not
                // reported one by one. The total here is -50, while the branch above can add up to
                // seven -10 results.
                result.Add(new ResultInfo("找不到文件進行評分 - 首頁標題應為橫列", -10, ""));
                result.Add(new ResultInfo("找不到文件進行評分 - 首頁標題應為 20 點斜體字型", -10, ""));
                result.Add(new ResultInfo("找不到文件進行評分 - 首頁標題應加雙底線", -10, ""));
                result.Add(new ResultInfo("找不到文件進行評分 - 首頁標題應置中對齊", -10, ""));
                result.Add(new ResultInfo("找不到文件進行評分 - 每頁必須重覆顯示標題", -10, ""));
            }
            return result;
        }
        /// <summary>
        /// Has three parts: left indents of 2 cm, the title text box's height, wrapping and
        /// position, and a 12 pt font size for body text. The text box part is skipped when an
        /// indent is wrong. The font part runs even when StartNode is null.
        /// </summary>
        private static List<ResultInfo> d3501_09(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                // Counts body text boxes only to decide whether the header must be read.
                int count = 0;
                // w:left is in twentieths of a point, so "1134" is about 2 cm (about 567 to the
                // centimetre). Every w:ind whose w:left has any other value is counted.
                int countIndLeft = 0;
                bool isHaveLeft = false;
                // check 縮排
                foreach (TORSALIONode ind in TORSALIONodeHelper.SearchNodesByName(StartNode, "w:ind"))
                {
                    // A w:ind without w:left is ignored, so an indent given only as first-line or
                    // hanging does not count against the paragraph.
                    TORSALIOAttribute attVal = ind.attributes.Find(ind.ByAttrName("w:left"));
                    if (attVal != null && attVal.value != "1134") countIndLeft++;
                    // check other left is 2 
                    if (attVal != null) isHaveLeft = true;
                }
                // countIndLeft above zero already means that some w:left was found, so isHaveLeft
                // adds no further condition. One wrong indent or many gives a single -10, and the
                // text box checks are skipped, while the font check below still runs.
                if (isHaveLeft && countIndLeft > 0)
                {
                    result.Add(new ResultInfo("文書資料與頁首之下的橫線距離為2公分 - 應設定各段左邊縮排 2 公分", -10, ""));
                }
                else
                {
                    // check1 is the height, check2 the wrapping, check3 the horizontal position
                    // and check4 the vertical position. Each is set true at most and never
                    // cleared.
                    bool check1 = false;
                    bool check2 = false;
                    bool check3 = false;
                    bool check4 = false;
                    List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                    for (int j = 0; j < draws.Count; j++)
                    {
                        if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData") != null
                            && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes.Count > 0
                            && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes[0].name == "wps:wsp")
                        {
                            count++;
                            // Square, tight and through wrapping all pass, as long as wrapText is
                            // bothSides.
                            if (TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "wp:wrapSquare", "wrapText", "bothSides") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "wp:wrapTight", "wrapText", "bothSides") != null
                                || TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "wp:wrapThrough", "wrapText", "bothSides") != null)
                                check2 = true;                             
                            // cy strictly between 710000 and 730000 EMUs brackets 720000, which is
                            // 2 cm.
                            TORSALIOAttribute cy = TORSALIONodeHelper.SearchAttrByAttrName(draws[j], "wp:extent", "cy");
                            if (cy != null && Convert.ToInt32(cy.value) > 710000 && Convert.ToInt32(cy.value) < 730000) check1 = true;
                            TORSALIONode positionH = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionH");
                            TORSALIONode positionV = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionV");
                            // A text box without both position elements ends the loop with its
                            // position left unchecked.
                            if (positionH == null || positionV == null) break;
                            TORSALIOAttribute attRelativeFromH = positionH.attributes.Find(positionH.ByAttrName("relativeFrom"));
                            TORSALIOAttribute attRelativeFromV = positionV.attributes.Find(positionV.ByAttrName("relativeFrom"));
                            string HType = positionH.subnodes[0].name;
                            string HValue = positionH.subnodes[0].value;
                            string VType = positionV.subnodes[0].name;
                            string VValue = positionV.subnodes[0].value;
                            // For the horizontal position, relative to "margin" or "column" any
                            // wp:align value passes, and relative to "outsideMargin" or "page"
                            // only "center" passes. Offsets pass when within 80000 of the target
                            // for their reference.
                            switch (HType)
                            {
                                case "wp:align":
                                    switch (attRelativeFromH.value)
                                    {
                                        case "outsideMargin":
                                        case "page":
                                            if (HValue == "center") check3 = true; 
                                            break;
                                        case "margin":
                                        case "column":
                                            check3 = true; 
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    // Example: relative to "page", Math.Abs(1080135 - v) < 80000
                                    // accepts 1000136 to 1160134. Both ends are open.
                                    int HPosV = Convert.ToInt32(HValue);
                                    switch (attRelativeFromH.value)
                                    {
                                        case "margin":
                                        case "column":
                                            if (Math.Abs(0 - HPosV) < 80000) check3 = true; 
                                            break;
                                        case "page":
                                        case "leftMargin":
                                        case "insideMargin":
                                            if (Math.Abs(1080135 - HPosV) < 80000) check3 = true; 
                                            break;
                                        case "character":
                                            if (Math.Abs(1663700 - HPosV) < 80000) check3 = true; 
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            if (Math.Abs(-5400675 - HPosV) < 80000) check3 = true; 
                                            break;
                                    }
                                    break;
                                // Percentage offsets use a tolerance of 10000 when relative to a
                                // margin and 1500 when relative to page or margin. Example:
                                // relative to "page", 14000 with a difference under 1500 accepts
                                // 12501 to 15499.
                                case "wp14:pctPosHOffset":
                                    int HPct = Convert.ToInt32(HValue);
                                    switch (attRelativeFromH.value)
                                    {
                                        case "leftMargin":
                                        case "insideMargin":
                                            if (Math.Abs(100000 - HPct) < 10000) check3 = true; 
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            if (Math.Abs(-500000 - HPct) < 10000) check3 = true; 
                                            break;
                                        case "page":
                                            if (Math.Abs(14000 - HPct) < 1500) check3 = true; 
                                            break;
                                        case "margin":
                                            if (Math.Abs(0 - HPct) < 1500) check3 = true; 
                                            break;
                                    }
                                    break;
                            }

                            // For the vertical position, only alignment relative to "margin" is
                            // recognised, with "inside" or "top". Offsets pass within 60000 of
                            // their target, except "paragraph" and "line", which allow 100000
                            // around 540385.
                            switch (VType)
                            {
                                case "wp:align":
                                    switch (attRelativeFromV.value)
                                    {
                                        case "margin":
                                            if (VValue == "inside" || VValue == "top") check4 = true; 
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    int VPosV = Convert.ToInt32(VValue);
                                    switch (attRelativeFromV.value)
                                    {
                                        case "margin":
                                            // Example: relative to "margin", offsets from -59999
                                            // to 59999 pass.
                                            if (Math.Abs(0 - VPosV) < 60000) check4 = true;
                                            break;
                                        case "page":
                                        case "topMargin":
                                        case "insideMargin":
                                            if (Math.Abs(1080135 - VPosV) < 60000) check4 = true;
                                            break;
                                        case "paragraph":
                                        case "line":
                                            if (Math.Abs(540385 - VPosV) < 100000) check4 = true;
                                            break;
                                        case "bottomMargin":
                                        case "outsideMargin":
                                            if (Math.Abs(-8529320 - VPosV) < 60000) check4 = true;
                                            break;
                                    }
                                    break;
                                case "wp14:pctPosVOffset":
                                    int VPct = Convert.ToInt32(VValue);
                                    switch (attRelativeFromV.value)
                                    {
                                        case "topMargin":
                                        case "insideMargin":
                                        case "outsideMargin":
                                            if (Math.Abs(100000 - VPct) < 10000) check4 = true;
                                            break;
                                        case "bottomMargin":
                                            if (Math.Abs(-790000 - VPct) < 10000) check4 = true;
                                            break;
                                        case "page":
                                            if (Math.Abs(10000 - VPct) < 1500) check4 = true;
                                            break;
                                        case "margin":
                                            if (Math.Abs(0 - VPct) < 1500) check4 = true;
                                            break;
                                    }
                                    break;
                            }
                            // Leaves the loop after the first body text box, so later text boxes
                            // never affect check1 to check4.
                            break;
                        }
                    }

                    // Runs only when the body had no text box, and repeats the body test on
                    // word\header1.xml. Its break also stops after the first header text box.
                    if (count == 0)
                    {
                        TORSALIONode headworker1 = TORSALIONodeHelper.getNode(@"word\header1.xml", "w:hdr");
                        List<TORSALIONode> draws1 = TORSALIONodeHelper.SearchNodesByName(headworker1, "w:drawing");
                        for (int j = 0; j < draws1.Count; j++)
                        {
                            if (TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData") != null
                                && TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData").subnodes.Count > 0
                                && TORSALIONodeHelper.SearchNodeByName(draws1[j], "a:graphicData").subnodes[0].name == "wps:wsp")
                            {
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(draws1[j], "wp:wrapSquare", "wrapText", "bothSides") != null
                                    || TORSALIONodeHelper.SearchNodeByAttrVal(draws1[j], "wp:wrapTight", "wrapText", "bothSides") != null
                                    || TORSALIONodeHelper.SearchNodeByAttrVal(draws1[j], "wp:wrapThrough", "wrapText", "bothSides") != null)
                                    check2 = true;
                                TORSALIOAttribute cy = TORSALIONodeHelper.SearchAttrByAttrName(draws1[j], "wp:extent", "cy");
                                if (cy != null && Convert.ToInt32(cy.value) > 710000 && Convert.ToInt32(cy.value) < 730000) check1 = true;
                                TORSALIONode positionH = TORSALIONodeHelper.SearchNodeByName(draws1[j], "wp:positionH");
                                TORSALIONode positionV = TORSALIONodeHelper.SearchNodeByName(draws1[j], "wp:positionV");
                                if (positionH == null || positionV == null) break;
                                TORSALIOAttribute attRelativeFromH = positionH.attributes.Find(positionH.ByAttrName("relativeFrom"));
                                TORSALIOAttribute attRelativeFromV = positionV.attributes.Find(positionV.ByAttrName("relativeFrom"));
                                string HType = positionH.subnodes[0].name;
                                string HValue = positionH.subnodes[0].value;
                                string VType = positionV.subnodes[0].name;
                                string VValue = positionV.subnodes[0].value;
                                switch (HType)
                                {
                                    case "wp:align":
                                        switch (attRelativeFromH.value)
                                        {
                                            case "outsideMargin":
                                            case "page":
                                                if (HValue == "center") check3 = true;
                                                break;
                                            case "margin":
                                            case "column":
                                                check3 = true;
                                                break;
                                        }
                                        break;
                                    case "wp:posOffset":
                                        int HPosV = Convert.ToInt32(HValue);
                                        switch (attRelativeFromH.value)
                                        {
                                            case "margin":
                                            case "column":
                                                if (Math.Abs(0 - HPosV) < 80000) check3 = true;
                                                break;
                                            case "page":
                                            case "leftMargin":
                                            case "insideMargin":
                                                if (Math.Abs(1080135 - HPosV) < 80000) check3 = true;
                                                break;
                                            case "character":
                                                if (Math.Abs(1663700 - HPosV) < 80000) check3 = true;
                                                break;
                                            case "rightMargin":
                                            case "outsideMargin":
                                                if (Math.Abs(-5400675 - HPosV) < 80000) check3 = true;
                                                break;
                                        }
                                        break;
                                    case "wp14:pctPosHOffset":
                                        int HPct = Convert.ToInt32(HValue);
                                        switch (attRelativeFromH.value)
                                        {
                                            case "leftMargin":
                                            case "insideMargin":
                                                if (Math.Abs(100000 - HPct) < 10000) check3 = true;
                                                break;
                                            case "rightMargin":
                                            case "outsideMargin":
                                                if (Math.Abs(-500000 - HPct) < 10000) check3 = true;
                                                break;
                                            case "page":
                                                if (Math.Abs(14000 - HPct) < 1500) check3 = true;
                                                break;
                                            case "margin":
                                                if (Math.Abs(0 - HPct) < 1500) check3 = true;
                                                break;
                                        }
                                        break;
                                }

                                switch (VType)
                                {
                                    case "wp:align":
                                        switch (attRelativeFromV.value)
                                        {
                                            case "margin":
                                                if (VValue == "inside" || VValue == "top") check4 = true;
                                                break;
                                        }
                                        break;
                                    case "wp:posOffset":
                                        int VPosV = Convert.ToInt32(VValue);
                                        switch (attRelativeFromV.value)
                                        {
                                            case "margin":
                                                if (Math.Abs(0 - VPosV) < 60000) check4 = true;
                                                break;
                                            case "page":
                                            case "topMargin":
                                            case "insideMargin":
                                                if (Math.Abs(1080135 - VPosV) < 60000) check4 = true;
                                                break;
                                            case "paragraph":
                                            case "line":
                                                if (Math.Abs(540385 - VPosV) < 100000) check4 = true;
                                                break;
                                            case "bottomMargin":
                                            case "outsideMargin":
                                                if (Math.Abs(-8529320 - VPosV) < 60000) check4 = true;
                                                break;
                                        }
                                        break;
                                    case "wp14:pctPosVOffset":
                                        int VPct = Convert.ToInt32(VValue);
                                        switch (attRelativeFromV.value)
                                        {
                                            case "topMargin":
                                            case "insideMargin":
                                            case "outsideMargin":
                                                if (Math.Abs(100000 - VPct) < 10000) check4 = true;
                                                break;
                                            case "bottomMargin":
                                                if (Math.Abs(-790000 - VPct) < 10000) check4 = true;
                                                break;
                                            case "page":
                                                if (Math.Abs(10000 - VPct) < 1500) check4 = true;
                                                break;
                                            case "margin":
                                                if (Math.Abs(0 - VPct) < 1500) check4 = true;
                                                break;
                                        }
                                        break;
                                }
                                break;
                            }
                        }
                    }

                    // Position fails unless both the horizontal and the vertical test passed. Each
                    // of the three failures costs -10, and when no text box exists anywhere all
                    // three are reported.
                    if (!check3 || !check4) result.Add(new ResultInfo("首頁標題之文字方塊 應設定正確位置，以與頁首之下的橫線貼齊", -10, ""));
                    if (!check2) result.Add(new ResultInfo("首頁標題之文字方塊 應設定正確文繞圖方式，以與文書資料保持距離", -10, ""));
                    if (!check1) result.Add(new ResultInfo("首頁標題之文字方塊 高度應為 2 公分，以頁首之下的橫線保持正確的距離", -10, ""));
                }
            }
            else
            {
                result.Add(new ResultInfo("找不到文件進行評分", -10, ""));
            }
            // The font test goes through every w:sz and w:szCs under each direct child of
            // StartNode. Because the loop condition includes StartNode != null, it also runs after
            // the null branch and then does nothing.
            int count1 = 0;
            for (int i = 0; StartNode != null && i < StartNode.subnodes.Count; i++)
            {
                // A size element counts when its w:val is not "24" (half-points, so 12 pt) and the
                // element three levels up has text without the phrase "業績報告". For run properties
                // this is w:sz in w:rPr in w:r in w:p, and for paragraph-mark properties w:sz in
                // w:rPr in w:pPr in w:p, so both reach the paragraph. The phrase test exempts the
                // title paragraph.
                List<TORSALIONode> szCS = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:szCs");
                for (int j=0;j<szCS.Count;j++)
                    if (szCS[j].attributes.Find(szCS[j].ByAttrName("w:val")) != null
                    && szCS[j].attributes.Find(szCS[j].ByAttrName("w:val")).value != "24"
                    && TORSALIONodeHelper.getNodeText(szCS[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length > 0
                    && !TORSALIONodeHelper.getNodeText(szCS[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Contains("業績報告")
                    )
                    count1++;
                // w:sz and w:szCs are counted separately, so one body run with both set to 28
                // gives count1 = 2 and -20.
                List<TORSALIONode> sz = TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:sz");
                for (int j=0;j<sz.Count;j++)
                    if (sz[j].attributes.Find(sz[j].ByAttrName("w:val")) != null
                    && sz[j].attributes.Find(sz[j].ByAttrName("w:val")).value != "24"
                    && TORSALIONodeHelper.getNodeText(sz[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Length > 0
                    && !TORSALIONodeHelper.getNodeText(sz[j].ParentNode.ParentNode.ParentNode).Replace(" ", "").Contains("業績報告")
                    )
                    count1++;
            }

            // Both branches give -10 for each counted element. With count1 = 3 the message reports
            // 3 and the score is -30.
            if (count1 == 1)
                result.Add(new ResultInfo("找到" + count1 + "筆內容不符12點字型", -10 * count1, ""));
            else if (count1 > 0) result.Add(new ResultInfo("找到" + count1.ToString("0") + "筆內容不符12點字型", -10 * Convert.ToInt16(count1.ToString("0")), ""));

            return result;
        }
        /// <summary>
        /// Checks the bottom-right picture or chart: its position, a border, square wrapping on
        /// every picture or chart, and the top and left text distances. A null StartNode gives one
        /// "chart not found" result at -10.
        /// </summary>
        private static List<ResultInfo> d3501_10(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                bool check2 = false; 
                bool check3 = false;
                bool check4 = false;
                // countOut counts drawings with a fill, count1 those with square wrapping, and
                // count6 all pictures and charts. The first two must each equal count6.
                int countOut=0;
                int count1 = 0;
                int count6 = 0;

                List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int j = 0; j < draws.Count; j++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData") != null
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes.Count > 0
                        && (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData")
                        .subnodes[0].name == "pic:pic" ||
                        TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData")
                        .subnodes[0].name == "c:chart"))
                    {
                        // With no pictures or charts, count6 is 0, so the border and wrap tests
                        // pass, while the position and distance tests fail.
                        count6++;

                        TORSALIONode positionH = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionH");
                        TORSALIONode positionV = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionV");
                        if (positionH != null && positionV != null)
                        {
                            TORSALIOAttribute attRelativeFromH = positionH.attributes.Find(positionH.ByAttrName("relativeFrom"));
                            TORSALIOAttribute attRelativeFromV = positionV.attributes.Find(positionV.ByAttrName("relativeFrom"));
                            String HType = positionH.subnodes[0].name;
                            String HValue = positionH.subnodes[0].value;
                            String VType = positionV.subnodes[0].name;
                            String VValue = positionV.subnodes[0].value;
                            // For the horizontal position, only wp:align and wp:posOffset are
                            // handled, so a wp14:pctPosHOffset position never passes. Alignment
                            // passes with "right" relative to margin, column or character, or with
                            // "outside" relative to margin.
                            switch (HType)
                            {
                                case "wp:align":
                                    switch (attRelativeFromH.value)
                                    {
                                        case "margin":
                                        case "column":
                                        case "character":
                                            if (HValue == "right") check2 = true;
                                            if (attRelativeFromH.value == "margin" &&
                                                HValue == "outside") check2 = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    Int32 v = Convert.ToInt32(HValue);
                                    switch (attRelativeFromH.value)
                                    {
                                        case "margin":
                                            // Example: relative to "margin", Math.Abs(3225800 - v)
                                            // < 80000 accepts 3145801 to 3305799.
                                            if (Math.Abs(3225800 - v) < (80000))
                                                check2 = true;
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            if (Math.Abs(-2160270 - v) < (80000))
                                                check2 = true;
                                            break;
                                        case "leftMargin":
                                        case "page":
                                        case "insideMargin":
                                            if (Math.Abs(4320540 - v) < (80000))
                                                check2 = true;
                                            break;
                                        case "column":
                                            if (Math.Abs(-1478915 - v) < (80000))
                                                check2 = true;
                                            break;
                                    }
                                    break;
                            }

                            //check vertical
                            switch (VType)
                            {
                                // For the vertical position, alignment passes only with "bottom"
                                // relative to margin. Offsets pass within 80000 of the target for
                                // their relativeFrom, and percentage offsets are not handled.
                                case "wp:align":
                                    switch (attRelativeFromV.value)
                                    {
                                        case "margin":
                                            if (VValue == "bottom") check3 = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    Int32 v = Convert.ToInt32(VValue);
                                    switch (attRelativeFromV.value)
                                    {
                                        case "margin":
                                        case "paragraph":
                                            if (Math.Abs(7078980 - v) < (80000))
                                                check3 = true;
                                            break;
                                        case "page":
                                        case "insideMargin":
                                        case "topMargin":
                                        case "outsideMargin":
                                            if (Math.Abs(8158480 - v) < (80000))
                                                check3 = true;
                                            break;
                                        case "line":
                                            if (Math.Abs(6779895 - v) < (80000))
                                                check3 = true;
                                            break;
                                        case "bottomMargin":
                                            if (Math.Abs(-1435100 - v) < (80000))
                                                check3 = true;
                                            break;
                                    }
                                    break;
                            }
                            
                        }

                        // distT and distL on wp:anchor must each be within 10000 of 180340 EMUs,
                        // about 0.5 cm. check4 is never cleared, so one drawing that meets this
                        // passes the test for all.
                        TORSALIOAttribute attDistT = TORSALIONodeHelper.SearchAttrByAttrName(draws[j], "wp:anchor", "distT");
                        TORSALIOAttribute attDistL = TORSALIONodeHelper.SearchAttrByAttrName(draws[j], "wp:anchor", "distL");
                        if (attDistT != null &&
                            Math.Abs(Convert.ToInt32(attDistT.value) - 180340) < 10000 &&
                            attDistL != null &&
                            Math.Abs(Convert.ToInt32(attDistL.value) - 180340) < 10000)
                            check4 = true;

                        //check 加外框
                        if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:solidFill") != null) countOut++;

                        // Each drawing adds at most one to each total: any a:solidFill inside it
                        // counts as a border, and a wp:wrapSquare with wrapText bothSides counts
                        // as square wrapping.
                        if (TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "wp:wrapSquare", "wrapText", "bothSides") != null) count1++;

                        // Pairs the flags as elsewhere: position passes only when one drawing
                        // meets both tests, and a drawing that meets both is not undone by later
                        // ones.
                        if (!check2) check3 = false;
                        if (!check3) check2 = false;
                    }
                }
                //加外框
                if (!(countOut == count6)) result.Add(new ResultInfo("所有圖形應加外框", -10, ""));
                //check abs position
                if (!check2 || !check3)
                    result.Add(new ResultInfo("右下方的圖形位置應為 [水平對齊方式：邊界 相對於 靠右對齊]、[垂直對齊方式：邊界 相對於 靠下]", -10, ""));
                //check 文繞圖效果
                if (!(count1 == count6)) result.Add(new ResultInfo("所有圖形應設定矩形的文繞圖效果", -10, ""));

                //check 文字距外框距離
                if (!check4) result.Add(new ResultInfo("圖形上方與左方文字距外框距離為0.5公分", -10, ""));

            }
            else
                result.Add(new ResultInfo("找不到圖表", -10, ""));

            return result;
        }



        /// <summary>
        /// The mirror of the previous rule for the top-left picture. It counts pictures only, not
        /// charts, and checks left and top position, border, square wrapping, and bottom and right
        /// text distances of about 0.5 cm.
        /// </summary>
        private static List<ResultInfo> d3501_11(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            if (StartNode != null)
            {
                bool check2 = false;
                bool check3 = false;
                bool check4 = false;
                int countOut = 0;
                int count1 = 0;
                int count6 = 0;

                List<TORSALIONode> draws = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:drawing");
                for (int j = 0; j < draws.Count; j++)
                {
                    if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData") != null
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData").subnodes.Count > 0
                        && TORSALIONodeHelper.SearchNodeByName(draws[j], "a:graphicData")
                        .subnodes[0].name == "pic:pic")
                    {
                        // count6 counts pictures only, so a chart with or without a border does
                        // not affect the border or wrap totals.
                        count6++;

                        TORSALIONode positionH = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionH");
                        TORSALIONode positionV = TORSALIONodeHelper.SearchNodeByName(draws[j], "wp:positionV");
                        if (positionH != null && positionV != null)
                        {
                            TORSALIOAttribute attRelativeFromH = positionH.attributes.Find(positionH.ByAttrName("relativeFrom"));
                            TORSALIOAttribute attRelativeFromV = positionV.attributes.Find(positionV.ByAttrName("relativeFrom"));
                            String HType = positionH.subnodes[0].name;
                            String HValue = positionH.subnodes[0].value;
                            String VType = positionV.subnodes[0].name;
                            String VValue = positionV.subnodes[0].value;
                            // For the horizontal position, "left" or "inside" alignment relative
                            // to margin passes, or an offset within 80000 of the target for its
                            // relativeFrom. Percentage offsets are not handled.
                            switch (HType)
                            {
                                case "wp:align":
                                    switch (attRelativeFromH.value)
                                    {
                                        case "margin":
                                            if (HValue == "left" || HValue == "inside") check2 = true;
                                            break;
                                    }
                                    break;
                                case "wp:posOffset":
                                    Int32 v = Convert.ToInt32(HValue);
                                    switch (attRelativeFromH.value)
                                    {
                                        case "margin":
                                            // Example: relative to "leftMargin", offsets from
                                            // 640091 to 800089 pass, within 80000 of 720090.
                                            if (Math.Abs(0 - v) < (80000))
                                                check2 = true;
                                            break;
                                        case "rightMargin":
                                        case "outsideMargin":
                                            if (Math.Abs(-5400675 - v) < (80000))
                                                check2 = true;
                                            break;
                                        case "leftMargin":
                                            if (Math.Abs(720090 - v) < (80000))
                                                check2 = true;
                                            break;
                                        case "page":
                                        case "insideMargin":
                                            if (Math.Abs(1080135 - v) < (80000))
                                                check2 = true;
                                            break;
                                        case "column":
                                            if (Math.Abs(-1054735 - v) < (80000))
                                                check2 = true;
                                            break;
                                    }
                                    break;
                            }

                            //check vertical
                            switch (VType)
                            {
                                // The vertical position is accepted only as a wp:posOffset, so any
                                // wp:align leaves check3 false. Example: relative to "margin",
                                // offsets from 640091 to 800089 pass.
                                case "wp:posOffset":
                                    Int32 v = Convert.ToInt32(VValue);
                                    switch (attRelativeFromV.value)
                                    {
                                        case "margin":
                                        case "paragraph":
                                            if (Math.Abs(720090 - v) < (80000))
                                                check3 = true;
                                            break;
                                        case "page":
                                        case "insideMargin":
                                        case "topMargin":
                                            if (Math.Abs(1800225 - v) < (80000))
                                                check3 = true;
                                            break;
                                        case "line":
                                            if (Math.Abs(417830 - v) < (80000))
                                                check3 = true;
                                            break;
                                        case "outsideMargin":
                                            if (Math.Abs(1800225 - v) < (80000))
                                                check3 = true;
                                            break;
                                    }
                                    break;
                            }
                        }

                        // Uses distB and distR instead of distT and distL, with the same target of
                        // 180340 and tolerance of 10000.
                        TORSALIOAttribute attDistB = TORSALIONodeHelper.SearchAttrByAttrName(draws[j], "wp:anchor", "distB");
                        TORSALIOAttribute attDistR = TORSALIONodeHelper.SearchAttrByAttrName(draws[j], "wp:anchor", "distR");
                        if (attDistB != null &&
                            Math.Abs(Convert.ToInt32(attDistB.value) - 180340) < 10000 &&
                            attDistR != null &&
                            Math.Abs(Convert.ToInt32(attDistR.value) - 180340) < 10000)
                            check4 = true;

                            //check 加外框
                            if (TORSALIONodeHelper.SearchNodeByName(draws[j], "a:solidFill") != null) countOut++;

                        if (TORSALIONodeHelper.SearchNodeByAttrVal(draws[j], "wp:wrapSquare", "wrapText", "bothSides") != null) count1++;

                            if (!check2) check3 = false;
                        if (!check3) check2 = false;
                    }
                }
                //加外框
                if (!(countOut == count6)) result.Add(new ResultInfo("所有圖形應加外框", -10, ""));
                //check abs position
                if (!check2 || !check3)
                    result.Add(new ResultInfo("左上方的圖形位置應為 [水平對齊方式：邊界 相對於 靠左對齊]、[垂直絕對位置於：邊界 2 公分之下]", -10, ""));
                //check 文繞圖效果
                if (!(count1 == count6)) result.Add(new ResultInfo("所有圖形應設定矩形的文繞圖效果", -10, ""));

                //check 文字距外框距離
                if (!check4) result.Add(new ResultInfo("圖形下方與右方文字距外框距離為0.5公分", -10, ""));

            }
            else
                result.Add(new ResultInfo("找不到圖表", -10, ""));

            return result;
        }



        /// <summary>
        /// Checks that body paragraphs are justified, then reports empty paragraphs that sit
        /// between content. StartNode is used without a null test.
        /// </summary>
        private static List<ResultInfo> d3501_12(TORSALIONode StartNode)
        {
            List<ResultInfo> result = new List<ResultInfo>();
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                string text = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                text = text.Replace(" ", "");
                             
                // Uses the same selection as the indent rule: direct-child w:p with at least two
                // characters, skipping text that starts with two U+3000 spaces. Each selected
                // paragraph needs a w:jc with w:val "both" inside it, or it costs -10.
                if (text.Length > 1 && StartNode.subnodes[i].name == "w:p" && 
                        text.Substring(0, 2) != "\u3000\u3000")
                {
                    TORSALIONode nodeInd = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode.subnodes[i], "w:jc", "w:val", "both");
                    if (nodeInd == null)
                    {
                        string tmpText = "";
                        if (text.Length > 16) tmpText = text.Substring(0, 15); else tmpText = text;
                        string tmpParaNum = TORSALIONodeHelper.getParagraphNum(StartNode, StartNode.subnodes[i]);
                        result.Add(new ResultInfo("請將【" + tmpText + "... 】段落設定為-左右對齊", -10, tmpParaNum));
                    }
                }
            }
            // total is the position used in the "para=" locator: each w:p child adds 1, and each
            // table adds its count of w:p plus its count of w:tr. total1 counts only direct-child
            // paragraphs and is the number shown in the message.
            int total = 0;
            int total1 = 0;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                if (StartNode.subnodes[i].name == "w:p")
                {
                    total++;
                    total1++;
                    // Emptiness of the paragraph itself is judged after removing ASCII spaces, so
                    // a paragraph of spaces counts as empty.
                    string cValue = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i]);
                    cValue = cValue.Replace(" ", "");
                    string nextCValue = "";
                    if (StartNode.subnodes[i].NextNode != null)
                        nextCValue = TORSALIONodeHelper.getNodeText(StartNode.subnodes[i].NextNode);
                    // checkAllNoText ends true only when the paragraph has following siblings and
                    // none of them has text. Empty paragraphs at the end are then not reported.
                    // Siblings are tested without removing spaces, so a sibling that holds only
                    // spaces counts as text.
                    bool checkAllNoText = false;
                    TORSALIONode tmp = StartNode.subnodes[i];
                    while (tmp.NextNode != null)
                    {
                        tmp = tmp.NextNode;
                        string txt = TORSALIONodeHelper.getNodeText(tmp);
                        if (txt.Length > 0)
                        {
                            checkAllNoText = false;
                            break;
                        }
                        checkAllNoText = true;
                    }
                    if (!checkAllNoText)
                    {
                        // An empty paragraph is reported only when it holds no w:sectPr and has
                        // neighbours on both sides, neither of them a table nor a bookmarkEnd.
                        // Example: p "A", tbl (2 w:tr, 2 w:p), p "B", p "", p "C" gives the empty
                        // one total 7 and total1 3, so the result reads "第3段不應為空白列" with "para=7".
                        if (cValue.Length < 1
                            && TORSALIONodeHelper.SearchNodeByName(StartNode.subnodes[i], "w:sectPr") == null
                            && StartNode.subnodes[i].NextNode != null
                            && StartNode.subnodes[i].NextNode.name != "w:tbl"
                            && StartNode.subnodes[i].NextNode.name != "w:bookmarkEnd"
                            && StartNode.subnodes[i].PreviousNode != null
                            && StartNode.subnodes[i].PreviousNode.name != "w:tbl"
                            && StartNode.subnodes[i].PreviousNode.name != "w:bookmarkEnd"
                            )
                        {
                            // Each reported empty paragraph costs -10 and carries its own locator.
                            result.Add(new ResultInfo("第" + (total1) + "段不應為空白列", -10, "para=" + total));
                        }
                    }

                }
                else if (StartNode.subnodes[i].name == "w:tbl")
                {
                    // A table adds to the locator count only, not to total1. Example: a table with
                    // 2 rows and one paragraph in each cell of one column adds 4.
                    total += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:p").Count;
                    total += TORSALIONodeHelper.SearchNodesByName(StartNode.subnodes[i], "w:tr").Count;
                }
            }
            return result;
        }
    }
}
