// Stand-in for Microsoft Word (Microsoft.Office.Interop.Word; no Office here): the document is the file on disk.
// Open keeps the file's path, Save/SaveAs write the file as it stands to the target, Close lets it go;
// PageSetup and ComputeStatistics read the .docx as it stands; window members are plain properties or do nothing.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public enum WdOrientation
    {
        wdOrientPortrait = 0,
        wdOrientLandscape = 1
    }

    public enum WdStatistic
    {
        wdStatisticPages = 2
    }

    public enum WdWindowState
    {
        wdWindowStateNormal = 0,
        wdWindowStateMaximize = 1,
        wdWindowStateMinimize = 2
    }

    public enum WdAlertLevel
    {
        wdAlertsNone = 0,
        wdAlertsAll = -1
    }

    public interface _Application
    {
        Document ActiveDocument { get; }
    }

    public class Application : _Application
    {
        public Application()
        {
            Documents = new Documents();
        }

        public Documents Documents { get; private set; }
        public Document ActiveDocument { get { return Documents.Active; } }

        public bool Visible { get; set; }
        public WdWindowState WindowState { get; set; } = WdWindowState.wdWindowStateNormal;
        public int Top { get; set; }
        public int Left { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public WdAlertLevel DisplayAlerts { get; set; } = WdAlertLevel.wdAlertsAll;
        public bool ScreenUpdating { get; set; } = true;

        public void Activate()
        {
        }

        public void Quit(params object[] options)
        {
            Documents.Close();
        }
    }

    public class Documents
    {
        readonly List<Document> open = new List<Document>();

        internal Document Active { get { return open.Count > 0 ? open[open.Count - 1] : null; } }

        public int Count { get { return open.Count; } }

        /// <summary>
        /// Only a string FileName works here, and options such as ReadOnly are ignored, whereas
        /// Word honours them.
        /// </summary>
        public Document Open(object FileName, params object[] options)
        {
            Document doc = new Document(this, (string)FileName);
            open.Add(doc);
            return doc;
        }

        public Document Add(params object[] options)
        {
            return Open(DiskFile.NewEmpty(".docx"));
        }

        public void Close(params object[] options)
        {
            open.Clear();
        }

        internal void Remove(Document doc)
        {
            open.Remove(doc);
        }
    }

    public class Document
    {
        internal static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        readonly Documents owner;

        internal Document(Documents owner, string path)
        {
            this.owner = owner;
            FullName = path;
        }

        public string FullName { get; private set; }
        public string Name { get { return DiskFile.NameOf(FullName); } }
        public PageSetup PageSetup { get { return new PageSetup(FullName); } }
        public Items<Paragraph> Paragraphs { get { return Items<Paragraph>.Of(FullName, "p", () => new Paragraph()); } }
        /// <summary>
        /// Every w:tbl in the body is counted, nested tables too, whereas Word's Document.Tables
        /// holds only top-level tables.
        /// </summary>
        public Items<Table> Tables { get { return Items<Table>.Of(FullName, "tbl", () => new Table()); } }
        /// <summary>
        /// Every w:drawing is counted, floating ones included, whereas Word's InlineShapes holds
        /// only inline pictures.
        /// </summary>
        public Items<InlineShape> InlineShapes { get { return Items<InlineShape>.Of(FullName, "drawing", () => new InlineShape()); } }

        /// <summary>Pages: the count Word last stored in docProps/app.xml, else one more than the page and section breaks.</summary>
        public int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes)
        {
            // Statistic and IncludeFootnotesAndEndnotes are ignored, so every statistic gives a
            // page count; Word computes each statistic from the current layout instead.
            XDocument app = DiskFile.ReadPart(FullName, "docProps/app.xml");
            XElement pages = app == null ? null : app.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Pages");
            int n;
            if (pages != null && int.TryParse(pages.Value, out n))
                return n;
            XDocument doc = DiskFile.ReadPart(FullName, "word/document.xml");
            if (doc == null)
                return 0;
            return 1 + doc.Descendants(w + "br").Count(b => (string)b.Attribute(w + "type") == "page")
                + doc.Descendants(w + "pageBreakBefore").Count(b => (string)b.Attribute(w + "val") != "0" && (string)b.Attribute(w + "val") != "false")
                + doc.Descendants(w + "pPr").Elements(w + "sectPr").Count();
        }

        public void Activate()
        {
        }

        public void Save()
        {
        }

        public void SaveAs(object FileName, params object[] options)
        {
            DiskFile.SaveCopy(FullName, (string)FileName);
            FullName = (string)FileName;
        }

        public void Close(params object[] options)
        {
            owner.Remove(this);
        }
    }

    /// <summary>Paragraphs, tables, inline pictures (1-based) as many as the body of the file has; selecting does nothing.</summary>
    public class Items<T>
    {
        readonly int count;
        readonly System.Func<T> make;

        internal Items(int count, System.Func<T> make)
        {
            this.count = count;
            this.make = make;
        }

        internal static Items<T> Of(string path, string element, System.Func<T> make)
        {
            XDocument doc = DiskFile.ReadPart(path, "word/document.xml");
            XElement body = doc == null ? null : doc.Descendants(Document.w + "body").FirstOrDefault();
            return new Items<T>(body == null ? 0 : body.Descendants(Document.w + element).Count(), make);
        }

        public int Count { get { return count; } }

        public T this[int index]
        {
            get
            {
                if (index < 1 || index > count)
                    throw new System.ArgumentOutOfRangeException("index");
                // This returns a fresh object each time, tied to no paragraph, table or picture of
                // the file, unlike Word.
                return make();
            }
        }
    }

    public class Range
    {
        public void Select()
        {
        }
    }

    public class Paragraph
    {
        public Range Range { get { return new Range(); } }
    }

    public class InlineShape
    {
        public void Select()
        {
        }
    }

    public class Table
    {
        public Range Range { get { return new Range(); } }
        /// <summary>
        /// Count is int.MaxValue, so any index from 1 up passes, whereas Word's Rows holds only the
        /// table's actual rows.
        /// </summary>
        public Items<Range> Rows { get { return new Items<Range>(int.MaxValue, () => new Range()); } }

        public void Select()
        {
        }

        /// <summary>
        /// Row and Column are ignored here, so asking for a missing cell does not fail as it does
        /// in Word.
        /// </summary>
        public Range Cell(int Row, int Column)
        {
            return new Range();
        }
    }

    /// <summary>The page setup of the document's last section (w:sectPr of the body) as the file has it; margins in points.</summary>
    public class PageSetup
    {
        internal PageSetup(string path)
        {
            XDocument doc = DiskFile.ReadPart(path, "word/document.xml");
            XElement sect = doc == null ? null : doc.Descendants(Document.w + "body").Elements(Document.w + "sectPr").LastOrDefault();
            XElement size = sect == null ? null : sect.Element(Document.w + "pgSz");
            XElement mar = sect == null ? null : sect.Element(Document.w + "pgMar");
            if (size != null)
            {
                string orient = (string)size.Attribute(Document.w + "orient");
                Orientation = orient == "landscape" || (orient == null && Twips(size, "w", 0) > Twips(size, "h", 0)) ? WdOrientation.wdOrientLandscape : WdOrientation.wdOrientPortrait;
            }
            TopMargin = Twips(mar, "top", 1440) / 20f;
            BottomMargin = Twips(mar, "bottom", 1440) / 20f;
            LeftMargin = Twips(mar, "left", 1800) / 20f;
            RightMargin = Twips(mar, "right", 1800) / 20f;
        }

        static float Twips(XElement e, string name, float dflt)
        {
            float v;
            return e != null && float.TryParse((string)e.Attribute(Document.w + name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : dflt;
        }

        public WdOrientation Orientation { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
    }
}
