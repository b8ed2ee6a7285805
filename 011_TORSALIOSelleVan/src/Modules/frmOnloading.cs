/*
 * Shows a full-screen, brand-coloured loading cover for a ucQuestionBar1 and forwards work back to
 * it. CheckYo shows the cover and has the bar run doCheckYo, either straight away or from the
 * first Shown event. doHide starts a one-shot timer that hides the cover and, the first time,
 * calls showFinal. ShowResult clears the pending-check flag and calls DoResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.Buffer;
using TORSALIO.SelleVan.M04WP160.Properties;
using TORSALIO.SelleVan.M04WP160;
namespace TORSALIO.SelleVan.Modules
{
    public partial class frmOnloading : Form
    {
        TORSALIO.SelleVan.M04WP160.ucQuestionBar1 qbParent = null;
        /// <summary>
        /// Set on the first Shown event; CheckYo uses it to know that Shown will not fire again.
        /// </summary>
        bool hasShown = false;
        /// <summary>
        /// The timer resets this to false after calling showFinal, so showFinal runs once unless a
        /// caller sets this back to true.
        /// </summary>
        public bool showCorrectOrWrong = true;
        /// <summary>
        /// Read by frmOnloading_Shown to decide whether showing the form should start checking.
        /// </summary>
        bool isCheckYo = false;

        /// <summary>
        /// qb1 is dereferenced later by timer1_Tick, CheckYo, ShowResult and frmOnloading_Shown.
        /// The switch replaces the designer's logo and background per brand, and the default case
        /// keeps the designer values.
        /// </summary>
        public frmOnloading(TORSALIO.SelleVan.M04WP160.ucQuestionBar1 qb1)
        {
            InitializeComponent();
            qbParent = qb1;
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    this.Icon = Resources.Ico_Model_CALRONEX;
                    this.pbWaitLogo.Image = Resources.CALRONEX_DF_wait_logo;
                    this.pbWaitLogo.BackColor = Color.FromArgb(43, 87, 154);
                    this.BackColor = Color.FromArgb(43, 87, 154);
                    break;
                case ClsPublic.Company.ZENDETRO:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    this.pbWaitLogo.Image = Resources.ZENDETRO_1L_DOC;
                    this.pbWaitLogo.BackColor = Color.FromArgb(43, 87, 154);
                    this.BackColor = Color.FromArgb(43, 87, 154);
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    this.Icon = Resources.Ico_Model_GLAD;
                    this.pbWaitLogo.Image = Resources.DF_wait_logo;
                    this.pbWaitLogo.BackColor = Color.FromArgb(5, 148, 214);
                    this.BackColor = Color.FromArgb(5, 148, 214);
                    break;
                case ClsPublic.Company.QUALEFEN:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    this.pbWaitLogo.Image = Resources.ZENDETRO_1L_DOC;
                    this.pbWaitLogo.BackColor = Color.FromArgb(33,115,70);
                    this.BackColor = Color.FromArgb(33, 115, 70);
                    break;
                default:
                    break;
            }
        }
        private void frmOnloading_Load(object sender, EventArgs e)
        {
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            // Integer centring: on a 1920x1080 screen the 457x192 logo lands at (960-228, 540-96)
            // = (732, 444).
            pbWaitLogo.Location = new Point(this.Width / 2 - pbWaitLogo.Width / 2, this.Height / 2 - pbWaitLogo.Height / 2);
            this.Location = new Point(0, 0);
        }
        public void doHide()
        {
            // Hiding is deferred: the designer sets Interval to 1000 ms, so the cover disappears
            // about a second later.
            this.timer1.Enabled = true;
        }

        private void frmOnloading_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each doHide produce exactly one tick.
            this.timer1.Enabled = false;
            this.Hide();
            if (this.showCorrectOrWrong)
            {
                this.showCorrectOrWrong = false;
                qbParent.showFinal();
            }
        }
        public void CheckYo()
        {
            isCheckYo = true;
            // Shown fires only on the first display of a form. A call before it therefore starts
            // checking through frmOnloading_Shown, and calls after it start it directly.
            if (!hasShown)
                this.Show();
            else
            {
                this.Show();
                qbParent.doCheckYo();
            }
        }
        public void ShowResult()
        {
            // Clearing the flag stops a later first display from triggering doCheckYo.
            isCheckYo = false;
            qbParent.DoResult();
        }
        private void frmOnloading_Shown(object sender, EventArgs e)
        {
            hasShown = true;
            if (isCheckYo)
            {
                qbParent.doCheckYo();
            }
        }
    }
}
