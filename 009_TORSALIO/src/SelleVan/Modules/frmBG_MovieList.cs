/*
 * A translucent, borderless backdrop form. Once shown, it covers the primary screen, opens
 * frmMovieList modally with the exam name and question index it was given, and closes itself when
 * that dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04PP00;
using Properties = TORSALIO.SelleVan.M04PP00.Properties;

namespace TORSALIO.SelleVan.Modules
{
    public partial class frmBG_MovieList : Form
    {
        int QuestionIndex = 0;
        string ExamName = "";
        public frmBG_MovieList(string ExamName, int QuestionIndex)
        {
            InitializeComponent();
            this.QuestionIndex = QuestionIndex;
            this.ExamName = ExamName;

            // The icon follows ClsPublic.system_type. The Null case falls through to the branch
            // above it, and a value with no case keeps the default icon.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    Icon = Properties.Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
                case ClsPublic.Company.GLAD:
                case ClsPublic.Company.Null:
                    Icon = Properties.Resources.Ico_Model_GLAD;
                    break;
            }
        }

        private void frmBG_MovieList_Load(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void frmBG_MovieList_Shown(object sender, EventArgs e)
        {
            // Setting TopMost and then clearing it brings the backdrop to the front without
            // leaving it pinned above later windows.
            TopMost = true;
            Location = new Point(0, 0);
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            TopMost = false;

            frmMovieList f = new frmMovieList(ExamName, QuestionIndex);
            // ShowDialog blocks until the movie list closes, so this form only closes after that.
            f.ShowDialog();
            this.Close();
        }


    }
}
