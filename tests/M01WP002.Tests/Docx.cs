/*
 * Builds a minimal zipped WordprocessingML package from XML fragments. Write creates the archive
 * with a content-types part and document.xml, and adds settings.xml and header1.xml only when
 * those arguments are non-null. Part writes each entry behind an XML declaration. P wraps text in
 * one paragraph with a single run, so tests can compose bodies without a Word library.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace M01WP002.Tests
{
    /// <summary>
    /// 由幾行 XML 組出測試用的 .docx（document.xml，可加 settings.xml 與 header1.xml）
    /// </summary>
    static class Docx
    {
        /// <summary>
        /// Namespace declaration spliced into each root element so the w: prefix used in caller
        /// fragments resolves.
        /// </summary>
        const string W = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"";

        public static string Write(string path, string body, string settings = null, string header = null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // ZipArchiveMode.Create cannot open an existing file, so a file left by an earlier run
            // is removed first.
            if (File.Exists(path)) File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                Part(zip, "word/document.xml", "<w:document " + W + "><w:body>" + body + "</w:body></w:document>");
                if (settings != null) Part(zip, "word/settings.xml", "<w:settings " + W + ">" + settings + "</w:settings>");
                if (header != null) Part(zip, "word/header1.xml", "<w:hdr " + W + ">" + header + "</w:hdr>");
            }
            return path;
        }

        static void Part(ZipArchive zip, string name, string xml)
        {
            // UTF8Encoding(false) writes no byte-order mark, so the declaration is the first bytes
            // of each part.
            using (StreamWriter sw = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
        }

        /// <summary>
        /// An empty rPr adds no rPr element at all; xml:space preserve keeps leading and trailing
        /// spaces in text.
        /// </summary>
        public static string P(string text, string rPr = "") =>
            "<w:p><w:r>" + (rPr == "" ? "" : "<w:rPr>" + rPr + "</w:rPr>") + "<w:t xml:space=\"preserve\">" + text + "</w:t></w:r></w:p>";
    }
}
