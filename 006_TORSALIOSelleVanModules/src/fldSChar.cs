/*
 * Parses Word field codes. fldSChar reads an enclose-characters field code into a symbol kind and
 * the enclosed text. fldMField walks a paragraph's runs and follows begin/end markers with a depth
 * counter. It joins each outermost field's instrText, nested fields included, into one fldMChar.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 圍繞字元功能變數，例如 EQ \o\ac(○,字) 或 eq \o\ac(□,\s\up -2(字))
    /// </summary>
    public class fldSChar
    {
        public enum fldType { Circle, Rect, Rhombus, Triangle };

        /// <summary>圍繞符號的種類 (○ □ ◇ △)</summary>
        public fldType CharType = fldType.Circle;
        /// <summary>字級 (w:sz，半點)</summary>
        public int CharSize = 0;
        /// <summary>被圍繞的文字</summary>
        public String TheChar = "";

        public fldSChar(String fieldCode, int halfPointSize)
        {
            CharSize = halfPointSize;

            // Checked in this order over the whole code, so a code containing both □ and △ counts
            // as Rect; codes with none of them default to Circle.
            if (fieldCode.Contains("□"))
                CharType = fldType.Rect;
            else if (fieldCode.Contains("◇"))
                CharType = fldType.Rhombus;
            else if (fieldCode.Contains("△"))
                CharType = fldType.Triangle;
            else
                CharType = fldType.Circle;

            //\ac( 符號 , 文字 ) ：逗號後為文字，文字可再包一層 \s\up n( )
            int ac = fieldCode.ToLower().IndexOf("\\ac(");
            // Without \ac( or a comma the symbol kind is still set but TheChar stays empty.
            if (ac < 0)
                return;
            // Skips the four characters of "\ac(".
            String args = fieldCode.Substring(ac + 4);
            int comma = args.IndexOf(',');
            if (comma < 0)
                return;
            String text = args.Substring(comma + 1);
            int open = text.LastIndexOf('(');
            if (open >= 0)
                text = text.Substring(open + 1);
            int close = text.IndexOf(')');
            if (close >= 0)
                text = text.Substring(0, close);
            TheChar = text.Trim();
        }
    }

    /// <summary>功能變數中的一個複雜欄位 (begin 與 end 之間的 w:instrText)</summary>
    public class fldMChar
    {
        public String instrText = "";
    }

    /// <summary>
    /// 段落 (w:p) 中所有的複雜功能變數，依出現順序；巢狀欄位併入最外層欄位的代碼
    /// </summary>
    public class fldMField
    {
        public List<fldMChar> lsfldChar = new List<fldMChar>();

        public fldMField(TORSALIONode wp)
        {
            int depth = 0;
            fldMChar current = null;
            // Only runs that are direct children of the paragraph are scanned.
            foreach (TORSALIONode r in wp.subnodes.FindAll(wp.ByName("w:r")))
            {
                foreach (TORSALIONode sn in r.subnodes)
                {
                    if (sn.name == "w:fldChar")
                    {
                        TORSALIOAttribute type = sn.attributes.Find(sn.ByAttrName("w:fldCharType"));
                        // A fldChar without a type attribute is skipped.
                        if (type == null)
                            continue;
                        if (type.value == "begin")
                        {
                            // Only an outermost begin starts a new field; nested begins just raise
                            // the depth, so their code joins the outer one.
                            if (depth == 0)
                                current = new fldMChar();
                            depth++;
                        }
                        else if (type.value == "end" && depth > 0)
                        {
                            depth--;
                            if (depth == 0)
                            {
                                // E.g. begin, " EQ ", nested begin, "X", end, end yields one entry
                                // "EQ X"; a field still open when the paragraph ends is never
                                // added.
                                current.instrText = current.instrText.Trim();
                                lsfldChar.Add(current);
                                current = null;
                            }
                        }
                    }
                    else if (sn.name == "w:instrText" && current != null)
                    {
                        // instrText outside any open field is ignored.
                        current.instrText += sn.value;
                    }
                }
            }
        }
    }
}
