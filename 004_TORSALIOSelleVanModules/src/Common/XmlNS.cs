/*
 * Constant WordprocessingML element and attribute names with their w: prefix, such as tbl, tr and
 * tc for table, row and cell. Code that looks nodes up by name can use these instead of spelling
 * the strings itself.
 */
namespace TORSALIO.SelleVan.Detail
{
    /// <summary>
    /// WordprocessingML 的節點與屬性名稱
    /// </summary>
    internal static class XmlNS
    {
        public const string ascii = "w:ascii";
        public const string eastAsia = "w:eastAsia";
        public const string p = "w:p";
        public const string r = "w:r";
        public const string t = "w:t";
        public const string tbl = "w:tbl";
        public const string tr = "w:tr";
        public const string tc = "w:tc";
        public const string cols = "w:cols";
        public const string num = "w:num";
        public const string line = "w:line";
        public const string spacing = "w:spacing";
        public const string pPrDefault = "w:pPrDefault";
    }
}
