/*
 * Pairs a 60x40 tab button with an embedded Office editor for one presentation, hosted in the
 * parent's splitContainer2.Panel1. OpenNew starts a blank presentation saved under the bm tmp
 * directory. Open(string) decodes Base64 into a new StartupPath\tmp .pptx and opens it, and
 * SaveAsNewFile saves the edits and returns a copy. A left click asks the parent to switch to this
 * control, which drives Active and Deactive, and the close menu asks the parent to remove it. The
 * shared ClsPublic.canClose is set false on opening and true in SaveAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.SelleVan.Modules.Properties;
using System.IO;
using TORSALIO.Buffer;
using System.Runtime.InteropServices;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ucPowerPoint : UserControl , OfficeApplication
    {
        private string GuidKey = "";
        /// <summary>
        /// Gives OpenNew its tmp directory; its buffer is cleared at the end of the constructor,
        /// after the editor is placed.
        /// </summary>
        BufferManager bm = new BufferManager();
        public string Filename = "";

        frmMainPanel parent = null;

        OfficeType _officeType = OfficeType.PowerPoint;
        Microsoft.Office.Interop.PowerPoint.Application _pp = null;
        string FileBase64 = "";
        /// <summary>
        /// True while selected; the mouse handlers then keep the active image.
        /// </summary>
        bool isActive = false;
        /// <summary>
        /// Each instance owns one editor, shown in the parent's panel rather than in this button.
        /// </summary>
        AxEDOfficeLib.AxEDOffice axEDOffice1 = new AxEDOfficeLib.AxEDOffice();
        
        public ucPowerPoint(frmMainPanel parent)
        {
            InitializeComponent();
            this.parent = parent;
            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).BeginInit();
            this.axEDOffice1.Dock = DockStyle.Fill;
            this.axEDOffice1.Enabled = true;
            this.axEDOffice1.Location = new System.Drawing.Point(0, 0);
            this.axEDOffice1.Name = "axEDOffice";
            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).EndInit();

            // The parent's splitContainer2 must already exist; the editor is docked to fill it.
            parent.splitContainer2.Panel1.Controls.Add(this.axEDOffice1);
            this.axEDOffice1.LicenseCode = "YOUR-EDOFFICE-LICENSE-CODE";
            this.axEDOffice1.LicenseName = "YOUR-EDOFFICE-LICENSE-NAME";
            // Attached without a guard, so an exception here leaves the constructor before
            // clearBuffer runs.
            this.axEDOffice1.BeforeDocumentOpened += new System.EventHandler(this.axEDOffice1_BeforeDocumentOpened);
            bm.clearBuffer();
        }

        /// <summary>
        /// Before each document opens: passes true for the Open and Close commands and false for
        /// the Office button and Save As entries.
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
            this.BackgroundImage = Resources._07_btn_ppt_act;
        }
        public void Deactive()
        {
            this.isActive = false;
            this.BackgroundImage = Resources._07_btn_ppt_nor;
        }
        /// <summary>
        /// Cancels closing the presentation while ClsPublic.canClose is false.
        /// </summary>
        private void _pp_PresentationBeforeClose(Microsoft.Office.Interop.PowerPoint.Presentation Pres, ref bool Cancel)
        {
            Cancel = !ClsPublic.canClose;
        }
        public OfficeType getOfficeType()
        {
            return (_officeType);
        }
        /// <summary>
        /// Nothing here is caught, so an exception from Hide reaches the caller.
        /// </summary>
        public void SaveAndClose()
        {
            ClsPublic.canClose = true;

            this.axEDOffice1.Hide();
        }

        /// <summary>
        /// The new presentation is saved right away to the bm tmp directory plus GUID and .pptx, so
        /// Filename names a real file; the directory is joined with no added separator.
        /// </summary>
        public void OpenNew()
        {
            axEDOffice1.NewPowerPoint(0);
            this.GuidKey = Guid.NewGuid().ToString();
            this.Filename = bm.getModuleTmpDirectory() + this.GuidKey + ".pptx";
            axEDOffice1.SaveAs(this.Filename);
        }

        /// <summary>
        /// Shows this control's editor again and blocks closing; the catch covers only the empty
        /// try block.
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
                MessageBox.Show(new Form() { TopMost=true }, e.Message);
            }
        }
        /// <summary>
        /// There is no empty-input branch: every string is decoded and written before the editor
        /// opens the file.
        /// </summary>
        public void Open(string FileBase64)
        {
            this.FileBase64 = FileBase64;
            ClsPublic.canClose = false;
            try
            {
                this.Filename = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".pptx";

                // Bad base64 or a missing tmp folder throws here, and the catch shows the error
                // with no presentation opened.
                File.WriteAllBytes(this.Filename, Convert.FromBase64String(FileBase64));
                this.axEDOffice1.Open(this.Filename);
            }
            catch (Exception e)
            {
                MessageBox.Show(new Form() { TopMost = true }, e.Message);
            }
        }

        private void ucPowerPoint_MouseMove(object sender, MouseEventArgs e)
        {
            if (isActive)
            {
                this.BackgroundImage = Resources._07_btn_ppt_act;
            }
            else
            {
                if (!isMouseDown)
                    this.BackgroundImage = Resources._07_btn_ppt_hover;
            }
        }
        /// <summary>
        /// True from MouseDown until MouseUp or MouseLeave.
        /// </summary>
        bool isMouseDown = false;
        private void ucPowerPoint_MouseLeave(object sender, EventArgs e)
        {
            isMouseDown = false;
            if (isActive)
                this.BackgroundImage = Resources._07_btn_ppt_act;
            else
                this.BackgroundImage = Resources._07_btn_ppt_nor;
        }

        private void ucPowerPoint_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            this.BackgroundImage = Resources._07_btn_ppt_act;
        }

        private void ucPowerPoint_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            this.BackgroundImage = Resources._07_btn_ppt_hover;
        }
        

        /// <summary>
        /// Only the size is reset here; the Designer code already attaches the context menu.
        /// </summary>
        private void ucPowerPoint_Load(object sender, EventArgs e)
        {
            this.Size = new Size(60, 40);
        }

        /// <summary>
        /// The parent looks this control up by its hash code.
        /// </summary>
        private void CloseCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.parent.RemoveOfficeCtrl(this.GetHashCode());
        }

        /// <summary>
        /// Only the left button switches editors; a right click is left to the context menu.
        /// </summary>
        private void ucPowerPoint_MouseClick(object sender, MouseEventArgs e)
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
            var temp = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".pptx";
            // The edits are first saved to Filename. After SaveAs the editor is on the copy, so
            // Filename is reopened to keep editing the working file.
            if (this.Filename == "")
                this.Filename = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".pptx";
            this.axEDOffice1.SaveAs(this.Filename);
            this.axEDOffice1.SaveAs(temp);
            this.axEDOffice1.Open(this.Filename);
            // Example: if neither Open overload set Filename, it gets a fresh StartupPath\tmp name
            // A. The edits are saved to A, copied to B, and A is reopened, so B is returned while
            // later edits still go to A.
            return temp;
        }
    }
}
