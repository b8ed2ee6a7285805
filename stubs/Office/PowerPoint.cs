// Stand-in for Microsoft PowerPoint (Microsoft.Office.Interop.PowerPoint; no Office here): the document is the file on disk.
// Open keeps the file's path, Save/SaveAs write the file as it stands to the target, Close lets it go;
// Slides.Count and PrintOptions read the .pptx as it stands (p:prnPr of presProps.xml); window members are plain properties or do nothing.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSaveAsFileType
    {
        ppSaveAsDefault = 11
    }

    public enum PpPrintOutputType
    {
        ppPrintOutputSlides = 1,
        ppPrintOutputTwoSlideHandouts = 2,
        ppPrintOutputThreeSlideHandouts = 3,
        ppPrintOutputSixSlideHandouts = 4,
        ppPrintOutputNotesPages = 5,
        ppPrintOutputOutline = 6,
        ppPrintOutputFourSlideHandouts = 8,
        ppPrintOutputNineSlideHandouts = 9,
        ppPrintOutputOneSlideHandouts = 10
    }

    public enum PpPrintRangeType
    {
        ppPrintAll = 1,
        ppPrintSlideRange = 4,
        ppPrintNamedSlideShow = 5
    }

    public enum PpPrintColorType
    {
        ppPrintColor = 1,
        ppPrintBlackAndWhite = 2,
        ppPrintPureBlackAndWhite = 3
    }

    public enum PpWindowState
    {
        ppWindowNormal = 1,
        ppWindowMinimized = 2,
        ppWindowMaximized = 3
    }

    public enum PpAlertLevel
    {
        ppAlertsNone = 1,
        ppAlertsAll = 2
    }

    public interface _Application
    {
        Presentation ActivePresentation { get; }
    }

    public class Application : _Application
    {
        public Application()
        {
            Presentations = new Presentations();
        }

        public Presentations Presentations { get; private set; }
        public Presentation ActivePresentation { get { return Presentations.Active; } }
        public CommandBars CommandBars { get; } = new CommandBars();

        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;
        public PpWindowState WindowState { get; set; } = PpWindowState.ppWindowNormal;
        public float Top { get; set; }
        public float Left { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public PpAlertLevel DisplayAlerts { get; set; } = PpAlertLevel.ppAlertsAll;

        public void Activate()
        {
        }

        public void Quit()
        {
            Presentations.Close();
        }
    }

    public class Presentations
    {
        readonly List<Presentation> open = new List<Presentation>();

        internal Presentation Active { get { return open.Count > 0 ? open[open.Count - 1] : null; } }

        public int Count { get { return open.Count; } }

        /// <summary>
        /// Only a 1-based number works here; PowerPoint also accepts a presentation's name.
        /// </summary>
        public Presentation this[object Index] { get { return open[(int)Index - 1]; } }

        /// <summary>
        /// ReadOnly, Untitled and WithWindow are ignored here, whereas PowerPoint honours them, for
        /// example by opening the file read-only.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            Presentation pres = new Presentation(this, FileName);
            open.Add(pres);
            return pres;
        }

        public Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            return Open(DiskFile.NewEmpty(".pptx"));
        }

        internal void Close()
        {
            open.Clear();
        }

        internal void Remove(Presentation pres)
        {
            open.Remove(pres);
        }
    }

    public class Presentation
    {
        readonly Presentations owner;

        internal Presentation(Presentations owner, string path)
        {
            this.owner = owner;
            FullName = path;
        }

        public string FullName { get; private set; }
        public string Name { get { return DiskFile.NameOf(FullName); } }
        public string Password { get; set; } = "";
        public Slides Slides { get { return new Slides(FullName); } }
        public PrintOptions PrintOptions { get { return new PrintOptions(FullName); } }

        public void Save()
        {
        }

        /// <summary>
        /// FileFormat and EmbedTrueTypeFonts are ignored, so no format conversion happens, unlike
        /// in PowerPoint.
        /// </summary>
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
        {
            DiskFile.SaveCopy(FullName, FileName);
            FullName = FileName;
        }

        public void Close()
        {
            owner.Remove(this);
        }
    }

    public class Slides
    {
        internal Slides(string path)
        {
            Count = DiskFile.CountParts(path, "ppt/slides/slide");
        }

        public int Count { get; private set; }

        public SlideRange Range(object Index = null)
        {
            // Index is ignored here and a bad one does not fail; PowerPoint returns the named
            // slides and fails on an index it lacks.
            return new SlideRange();
        }
    }

    public class SlideRange
    {
        public void Select()
        {
        }
    }

    /// <summary>
    /// The print settings the file keeps (p:prnPr of ppt/presProps.xml: prnWhat, clrMode); the printer, the slide range
    /// and the named show are chosen in the print dialog and not kept in the file, so they stay at their defaults.
    /// </summary>
    public class PrintOptions
    {
        static readonly Dictionary<string, PpPrintOutputType> What = new Dictionary<string, PpPrintOutputType>
        {
            { "slides", PpPrintOutputType.ppPrintOutputSlides }, { "handouts1", PpPrintOutputType.ppPrintOutputOneSlideHandouts },
            { "handouts2", PpPrintOutputType.ppPrintOutputTwoSlideHandouts }, { "handouts3", PpPrintOutputType.ppPrintOutputThreeSlideHandouts },
            { "handouts4", PpPrintOutputType.ppPrintOutputFourSlideHandouts }, { "handouts6", PpPrintOutputType.ppPrintOutputSixSlideHandouts },
            { "handouts9", PpPrintOutputType.ppPrintOutputNineSlideHandouts }, { "notes", PpPrintOutputType.ppPrintOutputNotesPages },
            { "outline", PpPrintOutputType.ppPrintOutputOutline }
        };

        internal PrintOptions(string path)
        {
            XDocument props = DiskFile.ReadPart(path, "ppt/presProps.xml");
            XElement prn = props == null ? null : props.Descendants().FirstOrDefault(e => e.Name.LocalName == "prnPr");
            string what = prn == null ? null : (string)prn.Attribute("prnWhat");
            string clr = prn == null ? null : (string)prn.Attribute("clrMode");
            OutputType = what != null && What.ContainsKey(what) ? What[what] : PpPrintOutputType.ppPrintOutputSlides;
            PrintColorType = clr == "bw" ? PpPrintColorType.ppPrintPureBlackAndWhite : clr == "gray" ? PpPrintColorType.ppPrintBlackAndWhite : PpPrintColorType.ppPrintColor;
        }

        /// <summary>
        /// This starts empty here, whereas PowerPoint reports the name of the active printer.
        /// </summary>
        public string ActivePrinter { get; set; } = "";
        public PpPrintOutputType OutputType { get; set; }
        public PpPrintColorType PrintColorType { get; set; }
        public PpPrintRangeType RangeType { get; set; } = PpPrintRangeType.ppPrintAll;
        public string SlideShowName { get; set; } = "";
        /// <summary>
        /// This is always empty in the stub and has no Add, whereas PowerPoint's PrintRanges can be
        /// added to.
        /// </summary>
        public PrintRanges Ranges { get; } = new PrintRanges();
    }

    public class PrintRanges
    {
        readonly List<PrintRange> ranges = new List<PrintRange>();

        public int Count { get { return ranges.Count; } }

        public PrintRange this[int Index] { get { return ranges[Index - 1]; } }
    }

    public class PrintRange
    {
        public int Start { get; set; }
        public int End { get; set; }
    }
}
