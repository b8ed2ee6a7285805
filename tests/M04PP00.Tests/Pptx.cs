using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace M04PP00.Tests
{
    // 由幾行 XML 組成的簡報檔：每個標題一張投影片，共用一個版面配置、母片與佈景主題。
    internal static class Pptx
    {
        const string NS = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        const string REL = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";
        const string Tree = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";

        static string Rels(params string[] typeTarget)
        {
            return "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + string.Concat(typeTarget.Select((t, i) => "<Relationship Id=\"rId" + (i + 1) + "\" Type=\"" + REL + t.Split('|')[0] + "\" Target=\"" + t.Split('|')[1] + "\"/>"))
                + "</Relationships>";
        }

        public static string Write(string path, params string[] titles)
        {
            if (File.Exists(path)) File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                void Part(string name, string xml)
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                        w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n" + xml);
                }
                Part("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                Part("_rels/.rels", Rels("officeDocument|ppt/presentation.xml"));
                Part("ppt/presentation.xml", "<p:presentation " + NS + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst><p:sldIdLst>"
                    + string.Concat(titles.Select((t, i) => "<p:sldId id=\"" + (256 + i) + "\" r:id=\"rId" + (3 + i) + "\"/>")) + "</p:sldIdLst><p:sldSz cx=\"9144000\" cy=\"6858000\"/></p:presentation>");
                Part("ppt/_rels/presentation.xml.rels", Rels(new[] { "slideMaster|slideMasters/slideMaster1.xml", "theme|theme/theme1.xml" }
                    .Concat(titles.Select((t, i) => "slide|slides/slide" + (i + 1) + ".xml")).ToArray()));
                Part("ppt/slideMasters/slideMaster1.xml", "<p:sldMaster " + NS + "><p:cSld><p:spTree>" + Tree + "</p:spTree></p:cSld><p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
                Part("ppt/slideMasters/_rels/slideMaster1.xml.rels", Rels("slideLayout|../slideLayouts/slideLayout1.xml", "theme|../theme/theme1.xml"));
                Part("ppt/slideLayouts/slideLayout1.xml", "<p:sldLayout " + NS + " type=\"title\"><p:cSld name=\"標題投影片\"><p:spTree>" + Tree + "</p:spTree></p:cSld></p:sldLayout>");
                Part("ppt/slideLayouts/_rels/slideLayout1.xml.rels", Rels("slideMaster|../slideMasters/slideMaster1.xml"));
                Part("ppt/theme/theme1.xml", "<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"Office\"><a:themeElements/></a:theme>");
                for (int i = 0; i < titles.Length; i++)
                {
                    Part("ppt/slides/slide" + (i + 1) + ".xml", "<p:sld " + NS + "><p:cSld><p:spTree>" + Tree
                        + "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"標題 1\"/><p:cNvSpPr/><p:nvPr><p:ph type=\"title\"/></p:nvPr></p:nvSpPr><p:spPr/><p:txBody><a:bodyPr/><a:p><a:r><a:t>"
                        + titles[i] + "</a:t></a:r></a:p></p:txBody></p:sp></p:spTree></p:cSld></p:sld>");
                    Part("ppt/slides/_rels/slide" + (i + 1) + ".xml.rels", Rels("slideLayout|../slideLayouts/slideLayout1.xml"));
                }
            }
            return path;
        }

        public static string Temp()
        {
            return Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".pptx");
        }
    }
}
