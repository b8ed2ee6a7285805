/*
 * Combines a tab-style image button with a Word document editor hosted in an AxEDOffice control.
 * The constructor creates that editor, docks it into the parent's split-container panel and
 * registers a handler that sets which file commands the editor allows before a document opens.
 * Open(string) writes a Base64 document to a GUID-named temp .docx and loads it, and OpenNew
 * creates and saves a blank one. The shared ClsPublic.canClose flag is cleared on open and set by
 * SaveAndClose, and _wp_DocumentBeforeClose turns it into its Cancel result. Clicks and the
 * context menu ask the parent to switch to this control or remove it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.Buffer;
using System.Runtime.InteropServices;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ucWord : UserControl, OfficeApplication
    {
        /// <summary>
        /// Assigned only in OpenNew, where it becomes the blank document's file name.
        /// </summary>
        private string GuidKey = "";
        private string OldFilename = "";
        /// <summary>
        /// Path of the temp .docx in use. Open(string) places it under the startup tmp folder, and
        /// OpenNew places it under the buffer manager's module tmp directory.
        /// </summary>
        public string Filename = "";

        frmMainPanel parent = null;

        private OfficeType _officeType = OfficeType.Word;
        private Microsoft.Office.Interop.Word.Application _wp = null;
        BufferManager bm = new BufferManager();
        
        /// <summary>
        /// Holds the last payload given to Open(string). It is stored only after the bytes were
        /// written to disk.
        /// </summary>
        private string FileBase64 = "";

        public ucWord(frmMainPanel parent)
        {
            InitializeComponent();
            bm.clearBuffer();

            this.parent = parent;

            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).BeginInit();
            // The ActiveX wrapper is configured between BeginInit and EndInit. Fill docking makes
            // the editor cover the whole panel it is added to.
            this.axEDOffice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axEDOffice1.Enabled = true;
            this.axEDOffice1.Location = new System.Drawing.Point(0, 0);
            this.axEDOffice1.Name = "axEDOffice";
            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).EndInit();

            // If adding the editor to the parent's panel fails, the message is appended with a
            // timestamp to LOG_Error.TXT in the startup folder and construction continues with the
            // editor unattached.
            try
            {
                parent.splitContainer2.Panel1.Controls.Add(this.axEDOffice1);
            }
            catch (Exception ex)
            {
                System.IO.File.AppendAllLines(Application.StartupPath + "\\LOG_Error.TXT", new[]{
                DateTime.Now.ToString("yyyy-MM-dd HH:mm")+"：" + Environment.NewLine + ex.Message + Environment.NewLine});
            }

            this.axEDOffice1.LicenseCode = "YOUR_LICENSE_CODE"; //加载许可。

            this.axEDOffice1.LicenseName = "YOUR_LICENSE_NAME";

            this.axEDOffice1.BeforeDocumentOpened += new System.EventHandler(this.axEDOffice1_BeforeDocumentOpened);
        }

        /// <summary>
        /// Passing true disables a command. Open and Close are disabled, while the Office button,
        /// Save As and the Save As menu stay enabled, so the user cannot swap or close the document
        /// from inside the editor.
        /// </summary>
        private void axEDOffice1_BeforeDocumentOpened(object sender, EventArgs e)
        {
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableOfficeButton, false);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableOpen, true);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableClose, true);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableSaveAs, false);
            this.axEDOffice1.DisableFileCommand(EDOfficeLib.WdUIType.wdUIDisableSaveAsMenu, false);
        }

        /// <summary>
        /// While isActive is set, MouseMove and MouseLeave keep the pressed image until Deactive
        /// resets it.
        /// </summary>
        public void Active()
        {
            isActive = true;
            this.BackgroundImage = Properties.Resources._06_btn_word_act;
        }
        public void Deactive()
        {
            isActive = false;
            this.BackgroundImage = Properties.Resources._06_btn_word_nor;
        }
        public OfficeType getOfficeType()
        {
            return this._officeType;
        }

        /// <summary>
        /// Makes canClose true, so _wp_DocumentBeforeClose stops cancelling, and hides the editor.
        /// No save or close call is made here.
        /// </summary>
        public void SaveAndClose()
        {
            ClsPublic.canClose = true;
            axEDOffice1.Hide();
        }

        /// <summary>
        /// Shows the editor and makes canClose false, so _wp_DocumentBeforeClose cancels close
        /// requests.
        /// </summary>
        public void Open()
        {
            axEDOffice1.Show();
            ClsPublic.canClose = false;
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Form() { TopMost = true }, ex.Message);
            }
        }

        /// <summary>
        /// The directory string from bm must end with a separator, because the GUID name is
        /// appended to it directly. Saving right away gives the blank document a real path in
        /// Filename.
        /// </summary>
        public void OpenNew() {  
            axEDOffice1.NewWord();
            this.GuidKey = Guid.NewGuid().ToString();
            this.Filename = bm.getModuleTmpDirectory() + this.GuidKey + ".docx";
            axEDOffice1.SaveAs(this.Filename);
        }
        /// <summary>
        /// The current document is closed before the new file is written. Any failure, such as
        /// invalid Base64 from FromBase64String, a write error or an open error, goes to a topmost
        /// message box. Filename is assigned before the write, so after a failed write it names a
        /// file that does not exist.
        /// </summary>
        public void Open(string FileBase64) 
        {
            ClsPublic.canClose = false;
            try
            {
                axEDOffice1.CloseDoc();

                this.Filename = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".docx";

                System.IO.File.WriteAllBytes(this.Filename, Convert.FromBase64String(FileBase64));

                this.FileBase64 = FileBase64;

                axEDOffice1.Open(this.Filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Form() { TopMost = true }, ex.Message);
            }
        }

        /// <summary>
        /// Cancel is true while canClose is false, so a close is refused after Open and allowed
        /// after SaveAndClose.
        /// </summary>
        private void _wp_DocumentBeforeClose(Microsoft.Office.Interop.Word.Document Doc, ref bool Cancel)
        {

            Cancel = !ClsPublic.canClose;
        }

        private bool isActive = false;
        private AxEDOfficeLib.AxEDOffice axEDOffice1 = new AxEDOfficeLib.AxEDOffice();
        private bool isMouseDown = false;
        /// <summary>
        /// An active tab always shows the pressed image. Otherwise the hover image appears unless a
        /// press is in progress.
        /// </summary>
        private void ucWord_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isActive)
            {
                if (!isMouseDown) this.BackgroundImage = Properties.Resources._06_btn_word_hover;
            }
            else
            {
                this.BackgroundImage = Properties.Resources._06_btn_word_act;
            }
        }

        private void ucWord_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            this.BackgroundImage = Properties.Resources._06_btn_word_act;
        }

        /// <summary>
        /// Shows hover even for an active tab. The next MouseMove or MouseLeave restores the
        /// pressed image.
        /// </summary>
        private void ucWord_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            this.BackgroundImage = Properties.Resources._06_btn_word_hover;
        }

        private void ucWord_MouseLeave(object sender, EventArgs e)
        {
            isMouseDown = false;
            if (!isActive) this.BackgroundImage = Properties.Resources._06_btn_word_nor;
            else this.BackgroundImage = Properties.Resources._06_btn_word_act;
        }

        /// <summary>
        /// Passes this instance's hash code so the parent can identify which control to remove.
        /// </summary>
        private void CloseCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parent.RemoveOfficeCtrl(this.GetHashCode());
        }

        private void ucWord_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the left button switches tabs. A right click opens the context menu instead.
        /// </summary>
        private void ucWord_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                parent.switchApplication(this);
            }
        }

        /// <summary>
        /// Only builds a new GUID-named path under the startup tmp folder. Nothing is written,
        /// saved or assigned to Filename.
        /// </summary>
        public string SaveAsNewFile()
        {
            string newFilename = Application.StartupPath + "\\tmp\\" + Guid.NewGuid()+ ".docx";
            return newFilename;
        }
    }
}
