using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;

namespace M04EP160.Tests
{
    // 測試用活頁簿：一張工作表，儲存格文字放在 sharedStrings。
    internal static class Xlsx
    {
        public static string Write(string path, string sheetName, string tabColor, params string[] cells)
        {
            return Write(path, sheetName, tabColor, "", false, cells);
        }

        // beforeData: 放在 sheetData 前的節點(如 <cols>)；centred: 儲存格套用水平置中的樣式
        public static string Write(string path, string sheetName, string tabColor, string beforeData, bool centred, params string[] cells)
        {
            // cells: "A1=文字" ...
            var pairs = cells.Select(c => c.Split(new[] { '=' }, 2)).ToArray();
            var sst = new StringBuilder();
            var rows = new StringBuilder();
            for (int i = 0; i < pairs.Length; i++)
            {
                sst.Append("<si><t>" + SecurityElement.Escape(pairs[i][1]) + "</t></si>");
                string row = new string(pairs[i][0].Where(char.IsDigit).ToArray());
                rows.Append("<row r=\"" + row + "\"><c r=\"" + pairs[i][0] + "\"" + (centred ? " s=\"1\"" : "") + " t=\"s\"><v>" + i + "</v></c></row>");
            }
            string sheetPr = tabColor == null ? "" : "<sheetPr><tabColor rgb=\"" + tabColor + "\"/></sheetPr>";

            if (File.Exists(path)) File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Add(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                Add(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"" + sheetName + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Add(zip, "xl/worksheets/sheet1.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">" + sheetPr + beforeData + "<sheetData>" + rows + "</sheetData></worksheet>");
                if (centred) Add(zip, "xl/styles.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><cellXfs count=\"2\"><xf/><xf applyAlignment=\"1\"><alignment horizontal=\"center\"/></xf></cellXfs></styleSheet>");
                Add(zip, "xl/sharedStrings.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><sst xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" count=\"" + pairs.Length + "\" uniqueCount=\"" + pairs.Length + "\">" + sst + "</sst>");
            }
            return path;
        }

        internal static void Add(ZipArchive zip, string name, string text)
        {
            using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                w.Write(text);
        }
    }
}
