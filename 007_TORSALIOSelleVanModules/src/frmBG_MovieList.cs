/*
 * Shows a semi-transparent full-screen backdrop and, once it is on screen, opens frmMovieList as a
 * modal dialog with the given exam name and question index. The backdrop closes itself as soon as
 * that dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04EP160;
using Properties = TORSALIO.SelleVan.M04EP160.Properties;

namespace TORSALIO.SelleVan.Modules
{
    internal class frmBG_MovieList : Form
    {
        int QuestionIndex = 0;
        string ExamName = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The fields are set after InitializeComponent and are read only later by the Shown
        /// handler.
        /// </summary>
        public frmBG_MovieList(string ExamName, int QuestionIndex)
        {
            InitializeComponent();
            this.QuestionIndex = QuestionIndex;
            this.ExamName = ExamName;

            // Null uses the GLAD icon and ITM reuses the ZENDETRO one. Any other value keeps the
            // form's default icon.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    Icon = Properties.Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    Icon = Properties.Resources.Ico_Model_GLAD;
                    break;
                case ClsPublic.Company.ITM:
                    Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
            }
        }

        private void frmBG_MovieList_Load(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void frmBG_MovieList_Shown(object sender, EventArgs e)
        {
            // Setting TopMost and then clearing it brings the form above other windows once,
            // without keeping it on top while the list is open.
            TopMost = true;
            Location = new Point(0, 0);
            // The designer size of 664 by 358 is replaced with the primary screen's full bounds,
            // with the form pinned to its top-left corner.
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            TopMost = false;

            frmMovieList f = new frmMovieList(ExamName, QuestionIndex);
            // ShowDialog blocks until the list closes, and only then is the backdrop closed.
            f.ShowDialog();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opacity 0.7 lets the desktop show through the background image, and the missing border
        /// leaves no title bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.fullbg;
            this.ClientSize = new Size(664, 358);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmBG_MovieList";
            this.Opacity = 0.7;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "影音教學背景";
            this.Load += new EventHandler(this.frmBG_MovieList_Load);
            this.Shown += new EventHandler(this.frmBG_MovieList_Shown);
            this.ResumeLayout(false);
        }
    }
}
