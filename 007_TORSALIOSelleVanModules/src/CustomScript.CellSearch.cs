using System;
using System.Collections.Generic;

using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public partial class CustomScript
    {
        #region 自訂比對SheetA文件的交錯儲存格樣式
#if false // 建置時使用 008 CustomScript.cs 的 SearchAlignmentStyle (一種對齊給 "" 時只比對另一種)
        ///<auto>
        /// SearchAlignmentStyle(StartNode,Row,Vertical,Horizontal):
        /// => 比對 Excel 單一 Sheet 文件，搜尋某個儲存格中的交錯儲存格樣式節點。
        ///
        ///<param>
        ///    StartNode:  一個Node表示共同起始節點。
        ///    Row:        值為Excel的儲存格標示。
        ///    Vertical:   值為Excel的儲存格垂直對齊方式。
        ///    Horizontal: 值為Excel的儲存格水平對齊方式。
        /// </param>
        ///
        /// 回傳值為滿足要求搜尋值的Node節點。
        ///</auto>
        public TORSALIONode SearchAlignmentStyle(TORSALIONode StartNode, string row, string vertical, string horizontal)
        {
            if (StartNode != null)
            {
                // row holds a cell reference such as "B3", matched against the r attribute of a c
                // element.
                TORSALIONode SearchRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);

                if (SearchRow != null)
                {

                    TORSALIOAttribute attrStyle = SearchRow.attributes.Find(SearchRow.ByAttrName("s"));

                    // A cell without an s attribute never matches, even though it is shown with
                    // style 0.
                    if (attrStyle != null)
                    {

                        string attrValue = attrStyle.value;

                        TORSALIONode Search_Style = TORSALIONodeHelper.getNode("xl\\styles.xml", "cellXfs");

                        if (Search_Style != null)
                        {

                            // The s value is a zero-based index into the xf entries of cellXfs;
                            // Convert.ToInt16 throws for values above 32767.
                            TORSALIONode Search_Allignment = Search_Style.subnodes[Convert.ToInt16(attrValue)];

                            TORSALIOAttribute SearchVetical = TORSALIONodeHelper.SearchAttrByAttrName(Search_Allignment, "alignment", "vertical");

                            TORSALIOAttribute SearchHorizontal = TORSALIONodeHelper.SearchAttrByAttrName(Search_Allignment, "alignment", "horizontal");

                            // Both alignment attributes must be present; if either is missing the
                            // method falls through to null.
                            if ((SearchVetical != null) && (SearchHorizontal != null))
                            {
                                // Values are compared as exact strings, for example "center".
                                if ((SearchVetical.value == vertical) && (SearchHorizontal.value == horizontal))
                                {
                                    return Search_Allignment;
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }

                    }
                }
            }
            return null;
        }
#endif
        #endregion
        #region 自訂比對SheetA文件的列高值
        ///<auto>
        /// SearchhtHeigh(StartNode,Row,htHeigh):
        /// => 比對 Excel 單一 Sheet 文件，搜尋某一列的列高值。
        ///
        ///<param>
        ///    StartNode:  一個Node表示共同起始節點。
        ///    Row:        一個字串表示Excel的列標示。
        ///    htHeigh:    值為要比對的列高。
        /// </param>
        ///
        /// 回傳值為滿足要求搜尋值的Node節點。
        ///</auto>
        public TORSALIONode SearchhtHeigh(TORSALIONode StartNode, string row, int htHeigh)
        {
            if (StartNode != null)
            {
                // Here row is a row number such as "3", matched against the r attribute of a row
                // element.
                TORSALIONode SearchRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "row", "r", row);
                if (SearchRow != null)
                {
                    // A row with no ht attribute keeps the default height and never matches.
                    TORSALIOAttribute rwHeigh = SearchRow.attributes.Find(SearchRow.ByAttrName("ht"));
                    if (rwHeigh != null)
                    {
                        // Heights are rounded to whole points before comparing, halves going to
                        // the even neighbour: ht="15.75" gives 16 and ht="14.5" gives 14.
                        double htVlaue = Math.Round(Convert.ToDouble(rwHeigh.value), 0);

                        if (SearchRow != null)
                        {
                            if (rwHeigh != null)
                            {
                                if (htHeigh == htVlaue)
                                {
                                    return SearchRow;
                                }
                                else
                                {
                                    return null;
                                }

                            }
                            else return null;
                        }
                    }
                }
            }

            return null;
        }
        #endregion
        #region 自訂比對SheetA文件的內容
        ///<auto>
        /// SearchContent(StartNode,FieldLocation,FieldName)：
        /// => 比對 Excel 單一 Sheet 文件，搜尋某個欄位是否包含指定名稱。
        ///
        ///<param>
        ///    StartNode:  一個Node表示共同起始節點。
        ///    
        ///    FieldLocation: 輸入儲存格代碼。
        ///    
        ///    FieldName:  要比對Excel的儲存格內容。
        /// </param>
        ///
        /// 回傳值為滿足要求搜尋值的Node節點。
        ///</auto>
        public TORSALIONode SearchContent(TORSALIONode StartNode, string FieldLocation, string FieldName)
        {

            TORSALIONode SearchField = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", FieldLocation);
            if (SearchField != null)
            {
                if (SearchField.subnodes.Count > 0)
                {
                    // The first child of the cell is read as its stored value.
                    string sValue = SearchField.subnodes[0].value;

                    if (sValue != null)
                    {
                        // Only t="s" makes sValue be read as an index into the shared
                        // strings.
                        TORSALIOAttribute saveValue = SearchField.attributes.Find(SearchField.ByAttrName("t"));

                        if (saveValue != null && saveValue.value == "s")
                        {
                            TORSALIONode SearchTextNode = TORSALIONodeHelper.getNode("xl\\sharedStrings.xml", "sst");

                            if (SearchTextNode.subnodes.Count >= Convert.ToInt32(sValue))
                            {
                                if (SearchTextNode.subnodes[Convert.ToInt32(sValue)].subnodes.Count >= 0)
                                {
                                    // Only the first child of the shared-string item is compared
                                    // with FieldName.
                                    string strCon = SearchTextNode.subnodes[Convert.ToInt32(sValue)].subnodes[0].value;

                                    if (FieldName == strCon)
                                    {
                                        // A shared-string match returns the sst node rather than
                                        // the cell, so callers can only rely on the result being
                                        // non-null.
                                        return SearchTextNode;
                                    }
                                    else return null;

                                }
                            }
                        }
                        else
                        {
                            // Without t="s" the stored text is compared literally, so FieldName must
                            // be written exactly as stored, for example "3.5" and not "3.50".
                            if (FieldName == sValue)
                            {
                                return SearchField;
                            }
                            else return null;

                        }

                    }
                }
            }

            return null;
        }
        #endregion


        /// <summary>
        /// Finds a sheet element by its display name and loads its worksheet part through the
        /// workbook relationships. Returns null when no sheet has that name or it has no r:id
        /// attribute.
        /// </summary>
        public TORSALIONode SearchSheetbyname(string sheetName)
        {
            TORSALIONode searchSheet = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "sheet", "name", sheetName);

            if (searchSheet != null)
            {                              
                TORSALIOAttribute attrStyle = searchSheet.attributes.Find(searchSheet.ByAttrName("r:id"));

                if (attrStyle != null)
                {
                    string sheetT = SearchSheetTarget(attrStyle.value);
                    // Targets in workbook.xml.rels are relative to the xl folder, hence the
                    // prefix.
                    return TORSALIONodeHelper.getNode("xl\\"+ sheetT, "worksheet");
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Maps a relationship Id to its Target; returns an empty string when the Target attribute
        /// is absent.
        /// </summary>
        public string SearchSheetTarget(string rIdValue)
        {

            TORSALIONode Search_Relationships = TORSALIONodeHelper.getNode("xl\\_rels\\workbook.xml.rels", "Relationships");

            TORSALIONode searchRelationship = TORSALIONodeHelper.SearchNodeByAttrVal(Search_Relationships, 
                "Relationship", "Id", rIdValue);

            TORSALIOAttribute attrStyle = searchRelationship.attributes.Find(searchRelationship.ByAttrName("Target"));
            if (attrStyle != null)
            {
                return attrStyle.value;
            }
            else return "";
        }

        /// <summary>
        /// Checks the three-threshold x14 icon-set rule that covers sqref and returns
        /// "score,messages", for example "11,B條件值錯誤". Each threshold and each icon adds one point
        /// per matching or empty expected argument, so the score is at most 12. Returns null when
        /// StartNode is null, no xm:sqref matches, or the rule has no x14:cfRule of RuleType.
        /// </summary>
        public string SearchIconConditionalFormatting(TORSALIONode StartNode, string sqref, string RuleType, string iconSet, string voTypeA, string voValA, string voTypeB, string voValB, string voTypeC, string voValC, string IconSetA, string IconIdA, string IconSetB, string IconIdB, string IconSetC, string IconIdC)
        {
            if (StartNode != null)
            {
                TORSALIONode SearchCF = TORSALIONodeHelper.SearchNodeByValueContains(StartNode, "xm:sqref", sqref);

                if (SearchCF != null)
                {
                    // In x14 conditional formatting xm:sqref sits beside the x14:cfRule elements,
                    // so the rule is searched from its parent.
                    TORSALIONode Search_CFRule = SearchCF.ParentNode;

                    TORSALIONode searchType = TORSALIONodeHelper.SearchNodeByAttrVal(Search_CFRule, "x14:cfRule", "type", RuleType);

                    if (searchType != null)
                    {
                        List<TORSALIONode> _x14cfvos = TORSALIONodeHelper.SearchNodesByName(searchType, "x14:cfvo");

                        List<TORSALIONode> _x14cfIcons = TORSALIONodeHelper.SearchNodesByName(searchType, "x14:cfIcon");

                        int cfCount = 0;

                        string errorMessage = "";

                        // Threshold points are counted only for exactly three x14:cfvo elements;
                        // any other count adds no points and no message.
                        if (_x14cfvos.Count == 3)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        // The first threshold never adds a message; a mismatch
                                        // only withholds its point.
                                        if (voTypeA == "")
                                        {
                                            cfCount++;
                                        }

                                        else if (_x14cfvos[0].attributes.Find(_x14cfvos[0].ByAttrName("type")).value == voTypeA)
                                        {
                                            cfCount++;
                                        }

                                        if (voValA == "")
                                        {
                                            cfCount++;
                                        }

                                        else if (TORSALIONodeHelper.SearchNodeByValueContains(_x14cfvos[0], "xm:f", voValA) != null)
                                        {
                                            cfCount++;
                                        }

                                        // An explicit gte attribute takes one point back, so a
                                        // matching first threshold written with gte="0" scores 2 -
                                        // 1 = 1 instead of 2.
                                        if (_x14cfvos[0].attributes.Find(_x14cfvos[0].ByAttrName("gte")) != null)
                                        {
                                            cfCount--;
                                        }

                                        break;

                                    case 1:
                                        if (voTypeB == "")
                                        {
                                            cfCount++;
                                        }
                                        else if (_x14cfvos[1].attributes.Find(_x14cfvos[1].ByAttrName("type")).value == voTypeB)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "B條件類型錯誤";
                                        }

                                        if (voValB == "")
                                        {
                                            cfCount++;
                                        }
                                        else if (TORSALIONodeHelper.SearchNodeByValueContains(_x14cfvos[1], "xm:f", voValB) != null)
                                        {
                                            // For B and C the first xm:f text must equal the
                                            // expected value exactly, not only be found by the
                                            // search above; A needs only the search to succeed.
                                            TORSALIONode searchXm = TORSALIONodeHelper.SearchNodeByName(_x14cfvos[1], "xm:f");
                                            if (searchXm.value == voValB)
                                                cfCount++;
                                            else
                                                errorMessage += "B條件值錯誤";
                                        }
                                        else
                                        {
                                            errorMessage += "B條件值錯誤";
                                        }


                                        if (_x14cfvos[1].attributes.Find(_x14cfvos[1].ByAttrName("gte")) != null)
                                        {
                                            cfCount--;
                                        }

                                        break;

                                    case 2:
                                        if (voTypeC == "")
                                        {
                                            cfCount++;
                                        }
                                        else if (_x14cfvos[2].attributes.Find(_x14cfvos[2].ByAttrName("type")).value == voTypeC)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "C條件類型錯誤";
                                        }

                                        if (voValC == "")
                                        {
                                            cfCount++;
                                        }
                                        else if (TORSALIONodeHelper.SearchNodeByValueContains(_x14cfvos[2], "xm:f", voValC) != null)
                                        {
                                            TORSALIONode searchXm = TORSALIONodeHelper.SearchNodeByName(_x14cfvos[2], "xm:f");
                                            if (searchXm.value == voValC)
                                                cfCount++;
                                            else
                                                errorMessage += "C條件值錯誤";
                                        }
                                        else
                                        {
                                            errorMessage += "C條件值錯誤";
                                        }

                                        if (_x14cfvos[2].attributes.Find(_x14cfvos[2].ByAttrName("gte")) != null)
                                        {
                                            cfCount--;
                                        }

                                        break;
                                }
                            }
                        }

                        // Icon points likewise need exactly three x14:cfIcon elements; any other
                        // count adds one message and no points.
                        if (_x14cfIcons.Count == 3)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        if (IconSetA == "")
                                        {
                                            cfCount++;
                                        }

                                        else if (_x14cfIcons[0].attributes.Find(_x14cfIcons[0].ByAttrName("iconSet")).value == IconSetA)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "A圖示錯誤";
                                        }

                                        if (IconIdA == "")
                                        {
                                            cfCount++;
                                        }

                                        else if (_x14cfIcons[0].attributes.Find(_x14cfIcons[0].ByAttrName("iconId")).value == IconIdA)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "A圖示錯誤";
                                        }

                                        break;

                                    case 1:
                                        if (IconSetB == "")
                                        {
                                            cfCount++;
                                        }
                                        else if (_x14cfIcons[1].attributes.Find(_x14cfIcons[1].ByAttrName("iconSet")).value == IconSetB)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "B其餘不顯示任何圖示";
                                        }

                                        if (IconIdB == "")
                                        {
                                            cfCount++;
                                        }
                                        else if (_x14cfIcons[1].attributes.Find(_x14cfIcons[1].ByAttrName("iconId")).value == IconIdB)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "B其餘不顯示任何圖示";
                                        }

                                        break;

                                    case 2:
                                        if (IconSetC == "")
                                        {
                                            cfCount++;
                                        }
                                        else if (_x14cfIcons[2].attributes.Find(_x14cfIcons[2].ByAttrName("iconSet")).value == IconSetC)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "C圖示錯誤";
                                        }

                                        if (IconIdC == "")
                                        {
                                            cfCount++;
                                        }

                                        else if (_x14cfIcons[2].attributes.Find(_x14cfIcons[2].ByAttrName("iconId")).value == IconIdC)
                                        {
                                            cfCount++;
                                        }
                                        else
                                        {
                                            errorMessage += "C圖示錯誤";
                                        }

                                        break;
                                }
                            }
                        }
                        else
                        {
                            errorMessage += "B其餘不顯示任何圖示";
                        }

                        // Messages are appended without separators, so several messages run
                        // together after the comma.
                        return (cfCount + "," + errorMessage);
                    }

                }
            }

            return null;
        }

        /// <summary>
        /// Follows the chain cell s, cellXfs entry, fontId, fonts entry, sz val. Returns the font
        /// node when the size matches, otherwise null.
        /// </summary>
        public TORSALIONode SearchFontSize(TORSALIONode StartNode, string row, string sz)
        {
            if (StartNode != null)
            {
                TORSALIONode SearchRow = TORSALIONodeHelper.SearchNodeByAttrVal(StartNode, "c", "r", row);

                if (SearchRow != null)
                {

                    TORSALIOAttribute attrStyle = SearchRow.attributes.Find(SearchRow.ByAttrName("s"));
                    if (attrStyle != null)
                    {

                        //使用儲存格列的屬性style，來取得該欄位使用的儲存格自訂格式
                        string attrValue = attrStyle.value;
                        TORSALIONode Search_Style = TORSALIONodeHelper.getNode("xl\\styles.xml", "cellXfs");

                        if (Search_Style != null)
                        {
                            //使用儲存格列的屬性style，來叫用styles.xml的cellXfs欄位來取得自訂格式，由style的值來取cellXfs裡的subnodes
                            TORSALIONode Search_cellStyle = Search_Style.subnodes[Convert.ToInt16(attrValue)];

                            //使用cellStyle裡的屬性fontID取得儲存格字型規格
                            TORSALIOAttribute attrFont = Search_cellStyle.attributes.Find(Search_cellStyle.ByAttrName("fontId"));

                            TORSALIONode Search_Font = TORSALIONodeHelper.getNode("xl\\styles.xml", "fonts");
                            if (Search_Font != null)
                            {
                                //使用cellXfs裡的屬性fontId來取得儲存格字型規格
                                TORSALIONode Search_cellFont = Search_Font.subnodes[Convert.ToInt16(attrFont.value)];

                                // A font entry with no children cannot carry sz and gives null.
                                if (Search_cellFont.subnodes.Count != 0)
                                {
                                    TORSALIOAttribute attr_FontSz = TORSALIONodeHelper.SearchAttrByAttrName(Search_cellFont, "sz", "val");
                                    if (attr_FontSz.value != null)
                                    {
                                        // Sizes are compared as text, so "11" does not match
                                        // "11.0".
                                        if (attr_FontSz.value == sz)
                                        {
                                            return Search_cellFont;
                                        }
                                        else return null;

                                    }
                                }
                            }

                        }
                    }
                }
            }
            return null;

        }
    }
}
