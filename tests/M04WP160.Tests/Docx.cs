using System.IO;
using System.IO.Compression;
using System.Text;

namespace M04WP160.Tests
{
    // 測試用 .docx：幾行 XML 組成
    static class Docx
    {
        const string W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        const string R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        public static string Write(string path, string bodyXml, string settingsXml = null, string settingsRels = null, string pgSz = "<w:pgSz w:w=\"11906\" w:h=\"16838\"/>")
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (File.Exists(path)) File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Put(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                Put(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                Put(zip, "word/document.xml", "<w:document xmlns:w=\"" + W + "\" xmlns:r=\"" + R + "\"><w:body>" + bodyXml + "<w:sectPr>" + pgSz + "</w:sectPr></w:body></w:document>");
                Put(zip, "word/styles.xml", "<w:styles xmlns:w=\"" + W + "\"/>");
                if (settingsXml != null)
                    Put(zip, "word/settings.xml", "<w:settings xmlns:w=\"" + W + "\" xmlns:r=\"" + R + "\">" + settingsXml + "</w:settings>");
                if (settingsRels != null)
                    Put(zip, "word/_rels/settings.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + settingsRels + "</Relationships>");
            }
            return path;
        }

        static void Put(ZipArchive zip, string name, string xml)
        {
            using (StreamWriter sw = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                sw.Write(xml);
        }

        public static string Para(string text, string rPr = "")
        {
            return "<w:p><w:r><w:rPr>" + rPr + "</w:rPr><w:t>" + text + "</w:t></w:r></w:p>";
        }

        public static string Cell(string text, string tcPr, string rPr)
        {
            return "<w:tc><w:tcPr>" + tcPr + "</w:tcPr>" + Para(text, rPr) + "</w:tc>";
        }

        const string Jh = "<w:rFonts w:ascii=\"Arial\" w:eastAsia=\"微軟正黑體\"/>";

        /// <summary>題組 w21 的會員通訊錄表格 (6 列 4 欄)；centered/shaded 為 false 時少了置中或標題列網底</summary>
        public static string MemberTable(bool centered = true, bool shaded = true)
        {
            string[] titles = { "編號", "姓名", "電話", "地址" };
            StringBuilder sb = new StringBuilder("<w:tbl><w:tblPr>" + (centered ? "<w:jc w:val=\"center\"/>" : "") + "</w:tblPr><w:tblGrid>");
            sb.Append("<w:gridCol w:w=\"1134\"/><w:gridCol w:w=\"2268\"/><w:gridCol w:w=\"2268\"/><w:gridCol w:w=\"2268\"/></w:tblGrid>");
            sb.Append("<w:tr><w:trPr><w:tblHeader/><w:trHeight w:val=\"567\"/></w:trPr>");
            for (int j = 0; j < 4; j++)
                sb.Append(Cell(titles[j], "<w:tcW w:w=\"" + (j == 0 ? 1134 : 2268) + "\" w:type=\"dxa\"/>" + (shaded ? "<w:shd w:val=\"clear\" w:fill=\"D9D9D9\"/>" : "") + "<w:vAlign w:val=\"center\"/>", "<w:b/>" + Jh));
            sb.Append("</w:tr>");
            for (int i = 1; i < 6; i++)
            {
                sb.Append("<w:tr>");
                sb.Append(Cell(i.ToString(), "<w:tcW w:w=\"1134\" w:type=\"dxa\"/>", Jh));
                sb.Append(Cell("會員" + i, "<w:tcW w:w=\"2268\" w:type=\"dxa\"/>", Jh));
                sb.Append(Cell("0912-00000" + i, "<w:tcW w:w=\"2268\" w:type=\"dxa\"/>", Jh));
                sb.Append(Cell("台北市" + i + "號", "<w:tcW w:w=\"2268\" w:type=\"dxa\"/>", Jh));
                sb.Append("</w:tr>");
            }
            sb.Append("</w:tbl>");
            return Para("會員通訊錄") + sb.ToString();
        }
    }
}
