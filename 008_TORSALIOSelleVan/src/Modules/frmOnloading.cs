/*
 * Full-screen loading screen tied to a question bar, which it calls back at set moments. doHide
 * starts a one-second timer whose tick hides the form and, the first time, asks the bar to show
 * its final view. CheckYo shows the form and makes sure the bar's doCheckYo runs once the form is
 * on screen. ShowResult cancels that pending check and runs the bar's result step instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04EP160;
using Properties = TORSALIO.SelleVan.M04EP160.Properties;

namespace TORSALIO.SelleVan.Modules
{
    public partial class frmOnloading : Form
    {
        ucQuestionBar1 qbParent = null;
        bool hasShown = false;
        /// <summary>
        /// While this is true, the next timer tick calls showFinal and clears it, so showFinal runs
        /// at most once unless a caller sets it back to true.
        /// </summary>
        public bool showCorrectOrWrong = true;
        /// <summary>
        /// Records a CheckYo request that is still waiting for the first Shown event.
        /// </summary>
        bool isCheckYo = false;
        public frmOnloading(ucQuestionBar1 qb1)
        {
            InitializeComponent();
            qbParent = qb1;
            // Each system type sets the icon, the logo and a background colour; the logo's back
            // colour matches the form's so the logo blends in.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    Icon = Properties.Resources.Ico_Model_CALRONEX;
                    pbWaitLogo.Image = Properties.Resources.CALRONEX_SF_wait_logo;
                    pbWaitLogo.BackColor = Color.FromArgb(33, 115, 70);
                    this.BackColor = Color.FromArgb(33, 115, 70);
                    break;
                case ClsPublic.Company.ZENDETRO:
                    Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    pbWaitLogo.Image = Properties.Resources.ZENDETRO_1L_SPR;
                    pbWaitLogo.BackColor = Color.FromArgb(33, 115, 70);
                    this.BackColor = Color.FromArgb(33, 115, 70);
                    break;
                case ClsPublic.Company.GLAD:
                case ClsPublic.Company.Null:
                    Icon = Properties.Resources.Ico_Model_GLAD;
                    pbWaitLogo.Image = Properties.Resources.SF_wait_logo1;
                    pbWaitLogo.BackColor = Color.FromArgb(31, 196, 12);
                    this.BackColor = Color.FromArgb(31, 196, 12);
                    break;
                case ClsPublic.Company.QUALEFEN:                    
                    Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    pbWaitLogo.Image = Properties.Resources.ZENDETRO_1L_SPR;
                    pbWaitLogo.BackColor = Color.FromArgb(33, 115, 70);
                    this.BackColor = Color.FromArgb(33, 115, 70);
                    break;
            }
        }


        private void frmOnloading_Load(object sender, EventArgs e)
        {
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            // Centres the logo on the screen-sized form. On a 1920 by 1080 screen with the 457 by
            // 192 logo, x = 960 - 228 = 732 and y = 540 - 96 = 444.
            pbWaitLogo.Location = new System.Drawing.Point(this.Width / 2 - pbWaitLogo.Width / 2, this.Height / 2 - pbWaitLogo.Height / 2);
            Location = new Point(0, 0);
        }
        public void doHide()
        {
            // The timer interval is 1000 ms, so the form hides about a second after this call, not
            // at once.
            timer1.Enabled = true;
        }

        private void frmOnloading_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Hide();
            if (showCorrectOrWrong)
            {
                showCorrectOrWrong = false;
                qbParent.showFinal();
            }
        }

        /// <summary>
        /// Shown fires only on a form's first display. So a call before it leaves doCheckYo to the
        /// Shown handler, and calls after it run it directly.
        /// </summary>
        public void CheckYo()
        {
            isCheckYo = true;
            if (!hasShown)
            {
                base.Show();
            }
            else
            {
                base.Show();
                qbParent.doCheckYo();
            }
        }
        public void ShowResult()
        {
            // Clearing the flag stops a first Shown event that happens later from running
            // doCheckYo.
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
