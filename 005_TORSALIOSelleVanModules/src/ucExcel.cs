/*
 * Pairs a 60x40 tab button with an embedded Office editor that edits one workbook in the parent
 * form. The constructor places the editor in the parent's splitContainer2.Panel1, not inside this
 * button, and limits its file commands before each document opens. OpenNew starts a blank
 * workbook, Open(string) decodes Base64 into a temp .xlsx, and SaveAsNewFile hands out a copy. A
 * left click asks the parent to switch to this control, and the menu asks the parent to remove it.
 * Opening sets the shared ClsPublic.canClose false and SaveAndClose sets it true, and the
 * before-close handler reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.SelleVan.Modules.Properties;
using System.Runtime.InteropServices;
using TORSALIO.Buffer;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ucExcel : UserControl , OfficeApplication
    {
        /// <summary>
        /// Random name part that OpenNew picks for the workbook file.
        /// </summary>
        private string GuidKey = "";
        /// <summary>
        /// Path of the working file: under the bm tmp directory after OpenNew, under
        /// StartupPath\tmp after Open(string); SaveAsNewFile saves back to it.
        /// </summary>
        public string Filename = "";

        /// <summary>
        /// Gives OpenNew its tmp directory; its buffer is cleared as the control is built.
        /// </summary>
        BufferManager bm = new BufferManager();

        frmMainPanel parent = null;

        OfficeType _officeType = OfficeType.Excel;
        Microsoft.Office.Interop.Excel.Application _ep = null;
        string FileBase64 = "";
        /// <summary>
        /// True while this control is selected; the mouse handlers then keep the active image
        /// rather than hover or normal.
        /// </summary>
        bool isActive = false;
        /// <summary>
        /// Each instance creates its own editor, which is shown in the parent's panel rather than
        /// in this button.
        /// </summary>
        AxEDOfficeLib.AxEDOffice axEDOffice1 = new AxEDOfficeLib.AxEDOffice();
        string NewFileName = "";


        public ucExcel(frmMainPanel parent)
        {
            InitializeComponent();
            bm.clearBuffer();
            this.parent = parent;
            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).BeginInit();
            this.axEDOffice1.Dock = DockStyle.Fill;
            this.axEDOffice1.Enabled = true;
            this.axEDOffice1.Location = new System.Drawing.Point(0, 0);
            this.axEDOffice1.Name = "axEDOffice";
            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).EndInit();

            // The parent's splitContainer2 must already exist; the editor is docked to fill that
            // panel.
            parent.splitContainer2.Panel1.Controls.Add(this.axEDOffice1);
            this.axEDOffice1.LicenseCode = "YOUR-EDOFFICE-LICENSE-CODE";
            this.axEDOffice1.LicenseName = "YOUR-EDOFFICE-LICENSE-NAME";
            // If attaching the handler throws, the error is dropped and the file-command limits
            // are never applied to opened documents.
            try {
                this.axEDOffice1.BeforeDocumentOpened += new System.EventHandler(this.axEDOffice1_BeforeDocumentOpened);
            }
            catch { }
        }

        /// <summary>
        /// Runs before each document opens: passes true for the Open and Close commands and false
        /// for the Office button and both Save As entries.
        /// </summary>
        private void axEDOffice1_BeforeDocumentOpened(object sender, EventArgs e)
        {
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableOfficeButton, false);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableOpen, true);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableClose, true);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableSaveAs, false);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableSaveAsMenu, false);
        }
        

        public void Active()
        {
            this.isActive = true;
            this.BackgroundImage = Resources._08_btn_excel_act;
        }
        public void Deactive()
        {
            this.isActive = false;
            this.BackgroundImage = Resources._08_btn_excel_nor;
        }
        /// <summary>
        /// Cancels closing the workbook while ClsPublic.canClose is false, which both Open
        /// overloads set and SaveAndClose clears.
        /// </summary>
        private void _ep_WorkbookBeforeClose(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel)
        {
            Cancel = !ClsPublic.canClose;
        }
        public OfficeType getOfficeType()
        {
            return (_officeType);
        }
        /// <summary>
        /// Allows closing through the shared flag, then hides the editor; any exception is caught
        /// and discarded.
        /// </summary>
        public void SaveAndClose()
        {
            try
            {
                ClsPublic.canClose = true;
                this.axEDOffice1.Hide();
            }
            catch (Exception e)
            {
                string x = e.Message;
            }
            
        }
        /// <summary>
        /// NewExcel comes first so that SaveAs has a workbook to write. The path is the bm tmp
        /// directory joined with no added separator, then the GUID and .xlsx.
        /// </summary>
        public void OpenNew()
        {
            axEDOffice1.NewExcel();
            this.GuidKey = Guid.NewGuid().ToString();
            this.Filename = bm.getModuleTmpDirectory() + this.GuidKey + ".xlsx";
            axEDOffice1.SaveAs(this.Filename);
        }
        /// <summary>
        /// Shows this control's editor again and blocks closing while it is in view.
        /// </summary>
        public void Open()
        {
            this.axEDOffice1.Show();

            ClsPublic.canClose = false;
            try
            {
            }
            catch (Exception e)
            {
            }
        }
        public void Open(string FileBase64)
        {
            ClsPublic.canClose = false;
            this.FileBase64 = FileBase64;
            try
            {
                this.Filename = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".xlsx";

                // An empty string gives a blank workbook; Filename is still set, but nothing is
                // written there until SaveAsNewFile saves to it.
                if (FileBase64 == "")
                {
                    //创建一个新的Excel文件
                    axEDOffice1.NewExcel();
                }
                else
                {
                    // Invalid base64 throws FormatException, and a missing tmp folder throws on
                    // write. Either way the catch shows the error, with nothing opened.
                    System.IO.File.WriteAllBytes(this.Filename, Convert.FromBase64String(FileBase64));
                    this.FileBase64 = FileBase64;
                    this.axEDOffice1.Open(this.Filename);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(new Form() { TopMost = true }, e.Message);
            }
        }

        private void ucExcel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isActive)
            {
                this.BackgroundImage = Resources._08_btn_excel_act;
            }
            else
            {
                if (!isMouseDown)
                    this.BackgroundImage = Resources._08_btn_excel_hover;
            }
        }
        /// <summary>
        /// True from MouseDown until MouseUp or MouseLeave.
        /// </summary>
        bool isMouseDown = false;
        private void ucExcel_MouseLeave(object sender, EventArgs e)
        {
            isMouseDown = false;
            if (isActive)
                this.BackgroundImage = Resources._08_btn_excel_act;
            else
                this.BackgroundImage = Resources._08_btn_excel_nor;
        }

        private void ucExcel_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            this.BackgroundImage = Resources._08_btn_excel_act;
        }

        private void ucExcel_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            this.BackgroundImage = Resources._08_btn_excel_hover;
        }


        /// <summary>
        /// Resets the size to 60x40 and attaches the close menu once the control loads.
        /// </summary>
        private void ucExcel_Load(object sender, EventArgs e)
        {
            this.Size = new Size(60, 40);
            this.ContextMenuStrip = contextMenuStrip1;
        }

        /// <summary>
        /// The parent looks this control up by its hash code, so it must have stored it under the
        /// same value.
        /// </summary>
        private void CloseCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.parent.RemoveOfficeCtrl(this.GetHashCode());
        }

        /// <summary>
        /// Only the left button switches editors; a right click is left to the context menu.
        /// </summary>
        private void ucExcel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                }
                catch { }
                this.parent.switchApplication(this);

            } 
        }


        public string SaveAsNewFile()
        {
            // The copy's path is built from StartupPath, not from bm as in OpenNew.
            var temp = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".xlsx";
            // SaveAs moves the editor onto the copy, and saving again to Filename returns it to the
            // working file. Only the copy's path is returned.
            this.axEDOffice1.SaveAs(temp);
            this.axEDOffice1.SaveAs(this.Filename);
            return temp;
        }
    }
}
