// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel; no Office here): the document is the file on disk.
// Open keeps the file's path, Save/SaveAs write the file as it stands to the target, Close lets it go;
// the window, selection and dialog members are plain properties or do nothing.
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState
    {
        xlMaximized = -4137,
        xlMinimized = -4140,
        xlNormal = -4143
    }

    public enum XlAxisType
    {
        xlCategory = 1,
        xlValue = 2
    }

    public enum XlAxisGroup
    {
        xlPrimary = 1
    }

    public enum XlBuiltInDialog
    {
        xlDialogFormatLegend = 88,
        xlDialogFormatFont = 150,
        xlDialogChartType = 526,
        xlDialogChartSourceData = 540,
        xlDialogChartOptionsDataLabelMultiple = 724
    }

    /// <summary>Holds <c>Application</c> (the application itself), a name its own class can't declare.</summary>
    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    public class Application : _Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get { return Workbooks.Active; } }
        /// <summary>
        /// Any open workbook gives a fresh Chart here, whereas Excel returns null when no chart is
        /// active.
        /// </summary>
        public Chart ActiveChart { get { return ActiveWorkbook != null ? new Chart() : null; } }
        public Dialogs Dialogs { get; } = new Dialogs();
        public Range Range { get; } = new Range();
        public Range Rows { get; } = new Range();
        public Range Columns { get; } = new Range();

        public bool Visible { get; set; }
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public double Top { get; set; }
        public double Left { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;

        public void Activate()
        {
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        readonly List<Workbook> open = new List<Workbook>();

        internal Workbook Active { get { return open.Count > 0 ? open[open.Count - 1] : null; } }

        public int Count { get { return open.Count; } }

        /// <summary>
        /// Only a 1-based number works here, because a workbook name as Index fails the int cast;
        /// Excel also accepts the name.
        /// </summary>
        public Workbook this[object Index] { get { return open[(int)Index - 1]; } }

        public Workbook Open(string Filename, params object[] options)
        {
            Workbook wb = new Workbook(this, Filename);
            open.Add(wb);
            return wb;
        }

        public Workbook Add(object Template = null)
        {
            // The Template argument is ignored, whereas Excel bases the new workbook on it.
            return Open(DiskFile.NewEmpty(".xlsx"));
        }

        public void Close()
        {
            open.Clear();
        }

        internal void Remove(Workbook wb)
        {
            open.Remove(wb);
        }
    }

    public interface _Workbook
    {
        void SaveAs(string Filename, params object[] options);
    }

    public class Workbook : _Workbook
    {
        readonly Workbooks owner;

        internal Workbook(Workbooks owner, string path)
        {
            this.owner = owner;
            FullName = path;
        }

        public string FullName { get; private set; }
        public string Name { get { return DiskFile.NameOf(FullName); } }
        public bool HasPassword { get { return !string.IsNullOrEmpty(Password); } }
        public string Password { get; set; } = "";
        public Sheets Sheets { get; } = new Sheets();

        public void Activate()
        {
        }

        public void Save()
        {
        }

        public void SaveAs(string Filename, params object[] options)
        {
            DiskFile.SaveCopy(FullName, Filename);
            FullName = Filename;
        }

        public void Close(params object[] options)
        {
            owner.Remove(this);
        }
    }

    public class Sheets
    {
        /// <summary>
        /// Any Index, even one that names no sheet, gives a new Worksheet here; Excel fails on such
        /// an index.
        /// </summary>
        public Worksheet this[object Index] { get { return new Worksheet(); } }
    }

    public class Worksheet
    {
        public void Select(object Replace = null)
        {
        }
    }

    public class Range
    {
        public Range this[object Cell1, object Cell2] { get { return this; } }

        public void Select()
        {
        }
    }

    public class Chart
    {
        public ChartArea ChartArea { get; } = new ChartArea();
        public Walls Walls { get; } = new Walls();
        public Floor Floor { get; } = new Floor();
        public PlotArea PlotArea { get; } = new PlotArea();
        public ChartTitle ChartTitle { get; } = new ChartTitle();
        public Legend Legend { get; } = new Legend();

        public Axis Axes(XlAxisType Type, XlAxisGroup AxisGroup)
        {
            return new Axis();
        }

        public Series SeriesCollection(object Index)
        {
            return new Series();
        }
    }

    public class ChartArea { public void Select() { } }
    public class Walls { public void Select() { } }
    public class Floor { public void Select() { } }
    public class PlotArea { public void Select() { } }
    public class ChartTitle { public void Select() { } }
    public class Legend { public void Select() { } }
    public class Axis { public void Select() { } }
    public class Point { public void Select() { } }
    public class DataLabels { public void Select() { } }

    public class Series
    {
        public void Select()
        {
        }

        public Points Points()
        {
            return new Points();
        }

        public DataLabels DataLabels()
        {
            return new DataLabels();
        }
    }

    public class Points
    {
        public Point Item(int Index)
        {
            return new Point();
        }
    }

    public class Dialogs
    {
        public Dialog this[XlBuiltInDialog Index] { get { return new Dialog(); } }
    }

    public class Dialog
    {
        public bool Show(params object[] args)
        {
            // This always returns false, as if the dialog were cancelled, and shows nothing; Excel
            // shows the dialog and returns true when the user confirms it.
            return false;
        }
    }
}
