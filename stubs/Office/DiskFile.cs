// Stand-in for Microsoft Office (no Office here): the document is the file on disk.
// DiskFile: what the Excel, Word and PowerPoint stand-ins share: a file's name, a save as a copy of the file,
// a part read from the file's zip package, and a new empty .docx/.xlsx/.pptx made from a few lines of XML.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Core
{
    internal static class DiskFile
    {
        public static string NameOf(string path)
        {
            return path == null ? "" : path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        }

        static string Full(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>Writes the file as it stands to the target; nothing to do when the target is the file itself.</summary>
        public static void SaveCopy(string from, string to)
        {
            // Saving here is only a file copy of the bytes on disk. Office, by contrast, writes
            // the open document's current contents, edits included. Paths are compared in full and
            // without regard to case.
            if (string.Equals(Full(from), Full(to), StringComparison.OrdinalIgnoreCase))
                return;
            File.Copy(from, to, true);
        }

        /// <summary>One part of the package ("word/document.xml"), or null when the file or the part is absent.</summary>
        public static XDocument ReadPart(string path, string part)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    ZipArchiveEntry entry = zip.GetEntry(part);
                    if (entry == null)
                        return null;
                    using (Stream s = entry.Open())
                        return XDocument.Load(s);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>How many parts of the package start with the prefix ("ppt/slides/slide").</summary>
        public static int CountParts(string path, string prefix)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path))
                    return zip.Entries.Count(e => e.FullName.StartsWith(prefix, StringComparison.Ordinal) && e.FullName.EndsWith(".xml", StringComparison.Ordinal));
            }
            catch
            {
                return 0;
            }
        }

        const string Head = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n";
        const string CT = "http://schemas.openxmlformats.org/package/2006/content-types";
        const string Rel = "http://schemas.openxmlformats.org/package/2006/relationships";
        const string RelType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";
        const string NsR = "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
        const string NsP = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " + NsR + " xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        const string Ml = "application/vnd.openxmlformats-officedocument.";

        static string Types(params string[] overrides)
        {
            return "<Types xmlns=\"" + CT + "\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                + string.Concat(overrides.Select(o => "<Override PartName=\"/" + o.Split('|')[0] + "\" ContentType=\"" + Ml + o.Split('|')[1] + "\"/>")) + "</Types>";
        }

        static string Rels(params string[] rels)
        {
            return "<Relationships xmlns=\"" + Rel + "\">"
                + string.Concat(rels.Select((r, i) => "<Relationship Id=\"rId" + (i + 1) + "\" Type=\"" + RelType + r.Split('|')[0] + "\" Target=\"" + r.Split('|')[1] + "\"/>")) + "</Relationships>";
        }

        static string Repeat(string s)
        {
            return s + s + s;
        }

        static readonly string SpTree = "<p:cSld><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/></p:spTree></p:cSld>";

        static string Theme()
        {
            string clr = string.Concat(new[] { "dk1|000000", "lt1|FFFFFF", "dk2|44546A", "lt2|E7E6E6", "accent1|4472C4", "accent2|ED7D31", "accent3|A5A5A5", "accent4|FFC000", "accent5|5B9BD5", "accent6|70AD47", "hlink|0563C1", "folHlink|954F72" }
                .Select(c => "<a:" + c.Split('|')[0] + "><a:srgbClr val=\"" + c.Split('|')[1] + "\"/></a:" + c.Split('|')[0] + ">"));
            string font = "<a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/>";
            string fill = "<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>";
            return "<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"Office\"><a:themeElements>"
                + "<a:clrScheme name=\"Office\">" + clr + "</a:clrScheme>"
                + "<a:fontScheme name=\"Office\"><a:majorFont>" + font + "</a:majorFont><a:minorFont>" + font + "</a:minorFont></a:fontScheme>"
                + "<a:fmtScheme name=\"Office\"><a:fillStyleLst>" + Repeat(fill) + "</a:fillStyleLst><a:lnStyleLst>" + Repeat("<a:ln>" + fill + "</a:ln>") + "</a:lnStyleLst>"
                + "<a:effectStyleLst>" + Repeat("<a:effectStyle><a:effectLst/></a:effectStyle>") + "</a:effectStyleLst><a:bgFillStyleLst>" + Repeat(fill) + "</a:bgFillStyleLst></a:fmtScheme>"
                + "</a:themeElements></a:theme>";
        }

        static string[][] Parts(string ext)
        {
            switch (ext)
            {
                case ".docx":
                    return new[] {
                        new[] { "[Content_Types].xml", Types("word/document.xml|wordprocessingml.document.main+xml") },
                        new[] { "_rels/.rels", Rels("officeDocument|word/document.xml") },
                        new[] { "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p/>"
                            + "<w:sectPr><w:pgSz w:w=\"11906\" w:h=\"16838\"/><w:pgMar w:top=\"1440\" w:right=\"1800\" w:bottom=\"1440\" w:left=\"1800\" w:header=\"851\" w:footer=\"992\" w:gutter=\"0\"/></w:sectPr></w:body></w:document>" } };
                case ".xlsx":
                    return new[] {
                        new[] { "[Content_Types].xml", Types("xl/workbook.xml|spreadsheetml.sheet.main+xml", "xl/worksheets/sheet1.xml|spreadsheetml.worksheet+xml") },
                        new[] { "_rels/.rels", Rels("officeDocument|xl/workbook.xml") },
                        new[] { "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" " + NsR + "><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
                        new[] { "xl/_rels/workbook.xml.rels", Rels("worksheet|worksheets/sheet1.xml") },
                        new[] { "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData/></worksheet>" } };
                default:
                    return new[] {
                        new[] { "[Content_Types].xml", Types("ppt/presentation.xml|presentationml.presentation.main+xml", "ppt/slideMasters/slideMaster1.xml|presentationml.slideMaster+xml",
                            "ppt/slideLayouts/slideLayout1.xml|presentationml.slideLayout+xml", "ppt/theme/theme1.xml|theme+xml") },
                        new[] { "_rels/.rels", Rels("officeDocument|ppt/presentation.xml") },
                        new[] { "ppt/presentation.xml", "<p:presentation " + NsP + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>"
                            + "<p:sldSz cx=\"9144000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>" },
                        new[] { "ppt/_rels/presentation.xml.rels", Rels("slideMaster|slideMasters/slideMaster1.xml", "theme|theme/theme1.xml") },
                        new[] { "ppt/slideMasters/slideMaster1.xml", "<p:sldMaster " + NsP + ">" + SpTree
                            + "<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>"
                            + "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>" },
                        new[] { "ppt/slideMasters/_rels/slideMaster1.xml.rels", Rels("slideLayout|../slideLayouts/slideLayout1.xml", "theme|../theme/theme1.xml") },
                        new[] { "ppt/slideLayouts/slideLayout1.xml", "<p:sldLayout " + NsP + " type=\"blank\">" + SpTree.Replace("<p:cSld>", "<p:cSld name=\"Blank\">") + "<p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>" },
                        new[] { "ppt/slideLayouts/_rels/slideLayout1.xml.rels", Rels("slideMaster|../slideMasters/slideMaster1.xml") },
                        new[] { "ppt/theme/theme1.xml", Theme() } };
            }
        }

        /// <summary>A new empty document of the kind (".docx", ".xlsx", ".pptx") in a temporary file; returns its path.</summary>
        public static string NewEmpty(string ext)
        {
            // In Office a new document exists only in memory until it is saved. Here a new
            // document is at once a randomly named file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (string[] part in Parts(ext))
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(part[0]).Open(), new UTF8Encoding(false)))
                        w.Write(Head + part[1]);
            return path;
        }
    }
}
