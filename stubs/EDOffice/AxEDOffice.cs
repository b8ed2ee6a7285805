// Stand-in for the EDOffice ActiveX control (AxEDOfficeLib.AxEDOffice; no EDOffice or Office here): the document is the file on disk.
// A WinForms control that docks in its host and shows the open file's name. Open keeps the file's path, NewWord/NewExcel/NewPowerPoint
// make an empty document of that kind, Save/SaveAs write the file as it stands to the target, CloseDoc lets it go; GetApplication
// gives the Word, Excel or PowerPoint stand-in that holds the open document.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using EDOfficeLib;
using Excel = Microsoft.Office.Interop.Excel;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Word = Microsoft.Office.Interop.Word;

namespace AxEDOfficeLib
{
    public class AxEDOffice : UserControl, ISupportInitialize
    {
        readonly Label lblFile = new Label();
        object app;

        public AxEDOffice()
        {
            lblFile.Dock = DockStyle.Fill;
            lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(lblFile);
        }

        public string LicenseCode { get; set; }
        public string LicenseName { get; set; }

        public event EventHandler BeforeDocumentOpened;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// This does nothing in this stub, whereas the EDOffice control switches off the named file
        /// command in its hosted Office window.
        /// </summary>
        public void DisableFileCommand(WdUIType UIType, bool Disable)
        {
        }

        public object GetApplication()
        {
            return app;
        }

        public void Open(string FileName)
        {
            string ext = Path.GetExtension(FileName).ToLowerInvariant();
            if (ext.StartsWith(".xl"))
                Hold(new Excel.Application(), a => ((Excel.Application)a).Workbooks.Open(FileName));
            else if (ext.StartsWith(".pp") || ext.StartsWith(".po"))
                Hold(new PowerPoint.Application(), a => ((PowerPoint.Application)a).Presentations.Open(FileName));
            else
                Hold(new Word.Application(), a => ((Word.Application)a).Documents.Open(FileName));
        }

        public void NewWord()
        {
            Hold(new Word.Application(), a => ((Word.Application)a).Documents.Add());
        }

        public void NewExcel()
        {
            Hold(new Excel.Application(), a => ((Excel.Application)a).Workbooks.Add());
        }

        public void NewPowerPoint(int nParam)
        {
            Hold(new PowerPoint.Application(), a => ((PowerPoint.Application)a).Presentations.Add());
        }

        void Hold(object application, Action<object> open)
        {
            CloseDoc();
            BeforeDocumentOpened?.Invoke(this, EventArgs.Empty);
            open(application);
            app = application;
            ShowName();
        }

        public string GetDocumentFullName()
        {
            if (app is Word.Application w && w.ActiveDocument != null)
                return w.ActiveDocument.FullName;
            if (app is Excel.Application x && x.ActiveWorkbook != null)
                return x.ActiveWorkbook.FullName;
            if (app is PowerPoint.Application p && p.ActivePresentation != null)
                return p.ActivePresentation.FullName;
            return "";
        }

        /// <summary>
        /// Save has an empty body here, whereas the EDOffice control writes the open document back
        /// to its file.
        /// </summary>
        public void Save()
        {
        }

        public void SaveAs(string FileName)
        {
            if (app is Word.Application w)
                w.ActiveDocument.SaveAs(FileName);
            else if (app is Excel.Application x)
                x.ActiveWorkbook.SaveAs(FileName);
            else if (app is PowerPoint.Application p)
                p.ActivePresentation.SaveAs(FileName);
            ShowName();
        }

        public void CloseDoc()
        {
            if (app is Word.Application w)
                w.Quit();
            else if (app is Excel.Application x)
                x.Quit();
            else if (app is PowerPoint.Application p)
                p.Quit();
            app = null;
            ShowName();
        }

        void ShowName()
        {
            string name = Path.GetFileName(GetDocumentFullName().Replace('\\', '/'));
            if (InvokeRequired)
                BeginInvoke(new Action(() => lblFile.Text = name));
            else
                lblFile.Text = name;
        }
    }
}
