/*
 * Covers the whole primary screen with a borderless backdrop that the designer makes 70% opaque.
 * Once the backdrop is on screen, it opens frmMovieList as a modal dialog, passing on the exam
 * name and question index it was given. It closes itself when that dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04WP160.Properties;
using TORSALIO.SelleVan.M04WP160;
namespace TORSALIO.SelleVan.Modules
{
    public partial class frmBG_MovieList : Form
    {
        int QuestionIndex = 0;
        String ExamName = "";
        /// <summary>
        /// The arguments are only stored here and are read in frmBG_MovieList_Shown. Null shares
        /// GLAD's icon, QUALEFEN reuses ZENDETRO's, and any other value keeps the default form
        /// icon.
        /// </summary>
        public frmBG_MovieList(String ExamName, int QuestionIndex)
        {
            InitializeComponent();
            this.QuestionIndex = QuestionIndex;
            this.ExamName = ExamName;
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    this.Icon = Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    this.Icon = Resources.Ico_Model_GLAD;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    break;
                default:
                    break;
            }
        }

        private void frmBG_MovieList_Load(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void frmBG_MovieList_Shown(object sender, EventArgs e)
        {
            // Switching TopMost on and then off brings the backdrop to the front once without
            // pinning it above the dialog opened next.
            this.TopMost = true;
            this.Location = new Point(0, 0);
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            this.TopMost = false;
            frmMovieList q = new frmMovieList(ExamName, QuestionIndex);
            // ShowDialog blocks until frmMovieList closes, so Close runs only afterwards.
            q.ShowDialog();
            this.Close();
        }
    }
}
