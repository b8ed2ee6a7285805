/*
 * Writes minimal Office packages from XML strings for the grading tests. Xlsx lays out one
 * worksheet from cell and value pairs: non-numeric values go to a shared-string table and are
 * referenced by index, and rows are grouped by the digits of each cell reference. Optional number
 * formats, cell formats and per-cell style indexes go into styles.xml. Docx wraps a body and
 * section properties into document.xml. Both pass name and XML pairs to Zip, which writes a
 * content-types part first and then each pair as an entry.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace M02WP001.Tests
{
    /// <summary>
    /// 由幾行 XML 組出測試用的 .xlsx（一張工作表，文字存成共用字串）與 .docx
    /// </summary>
    static class OfficeFiles
    {
        const string S = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
        internal const string W = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"";

        /// <summary>
        /// cells：{儲存格, 內容}；數字存成數值、其他存成共用字串。styles 為 cellXfs 的 xf（s 值 = 索引），numFmts 為自訂格式。
        /// cellStyle：{儲存格, s}
        /// </summary>
        public static string Xlsx(string path, string sheetName, string[][] cells, string numFmts = "", string xfs = "<xf numFmtId=\"0\"/>", string[][] cellStyle = null)
        {
            // Distinct keeps one entry per text, so repeated texts share an index; numeric values
            // are left out because they are written inline.
            var strings = cells.Select(c => c[1]).Where(v => !double.TryParse(v, out _)).Distinct().ToList();
            // The row number is taken from the digits of the reference (E42 gives 42). Rows are
            // written in ascending order, and cells keep their input order within a row.
            var rows = cells.GroupBy(c => int.Parse(new string(c[0].Where(char.IsDigit).ToArray()))).OrderBy(g => g.Key);
            StringBuilder sheet = new StringBuilder();
            foreach (var row in rows)
            {
                sheet.Append("<row r=\"" + row.Key + "\">");
                foreach (var c in row)
                {
                    // The first matching cellStyle pair supplies s; cells without one get no s
                    // attribute.
                    string s = cellStyle?.FirstOrDefault(x => x[0] == c[0])?[1];
                    string attr = " r=\"" + c[0] + "\"" + (s != null ? " s=\"" + s + "\"" : "");
                    // A numeric value is written directly; other text becomes t="s" with its
                    // zero-based shared-string index, so the second distinct text gets 1.
                    if (double.TryParse(c[1], out _))
                        sheet.Append("<c" + attr + "><v>" + c[1] + "</v></c>");
                    else
                        sheet.Append("<c" + attr + " t=\"s\"><v>" + strings.IndexOf(c[1]) + "</v></c>");
                }
                sheet.Append("</row>");
            }
            // The workbook's single sheet reaches sheet1.xml through rId1 in the relationships
            // part.
            return Zip(path,
                "xl/workbook.xml", "<workbook " + S + "><sheets><sheet name=\"" + sheetName + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                "xl/worksheets/sheet1.xml", "<worksheet " + S + "><sheetData>" + sheet + "</sheetData></worksheet>",
                "xl/sharedStrings.xml", "<sst " + S + ">" + string.Concat(strings.Select(t => "<si><t>" + t + "</t></si>")) + "</sst>",
                "xl/styles.xml", "<styleSheet " + S + ">" + (numFmts == "" ? "" : "<numFmts>" + numFmts + "</numFmts>") + "<cellXfs>" + xfs + "</cellXfs></styleSheet>");
        }

        /// <summary>
        /// sectPr 以外的本文、版面（w:pgSz、w:pgMar）
        /// </summary>
        public static string Docx(string path, string body, string sectPr)
        {
            // sectPr is placed last in the body, after the caller's paragraphs.
            return Zip(path, "word/document.xml", "<w:document " + W + "><w:body>" + body + "<w:sectPr>" + sectPr + "</w:sectPr></w:body></w:document>");
        }

        /// <summary>
        /// Page sizes are in twips: 11906 × 16838 is A4 portrait, and the landscape form swaps the
        /// two values and sets w:orient.
        /// </summary>
        public const string A4 = "<w:pgSz w:w=\"11906\" w:h=\"16838\"/>";
        public const string A4Landscape = "<w:pgSz w:w=\"16838\" w:h=\"11906\" w:orient=\"landscape\"/>";
        /// <summary>
        /// Only the top margin varies; the right, bottom and left margins stay at 1701.
        /// </summary>
        public static string Margins(int top) => "<w:pgMar w:top=\"" + top + "\" w:right=\"1701\" w:bottom=\"1701\" w:left=\"1701\"/>";

        public static string P(string text) => "<w:p><w:r><w:t>" + text + "</w:t></w:r></w:p>";

        internal static string Zip(string path, params string[] parts)
        {
            // ZipArchiveMode.Create cannot open an existing file, so a file left by an earlier run
            // is removed first.
            if (File.Exists(path)) File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                // parts must alternate entry name and XML content.
                for (int i = 0; i < parts.Length; i += 2)
                    Part(zip, parts[i], parts[i + 1]);
            }
            return path;
        }

        static void Part(ZipArchive zip, string name, string xml)
        {
            // The encoding writes no byte-order mark ahead of the declaration.
            using (StreamWriter sw = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
        }
    }
}
