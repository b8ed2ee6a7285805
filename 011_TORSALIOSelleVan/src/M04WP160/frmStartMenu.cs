/*
 * Drives a small always-on-top pop-up menu owned by a ucQuestionBar1 bar and anchored near the
 * bottom-left corner of the primary screen. Each of the four entries swaps between a normal and a
 * hover image while the pointer is over it. Leaving the menu, or clicking any entry, first resets
 * the bar's pbLogo to the normal image for the current ClsPublic.system_type and then hides the
 * menu. A click then hands its action to a method on the bar, so the menu itself only routes
 * commands and restores the logo.
 */
using System;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M04WP160
{
    public partial class frmStartMenu : Form
    {
        /// <summary>
        /// The bar that created this menu. Every click handler and the leave handler reach into its
        /// pbLogo and public methods, so it must not be null.
        /// </summary>
        private ucQuestionBar1 parent = null;
        public frmStartMenu(ucQuestionBar1 parent)
        {
            InitializeComponent();
            this.parent = parent;
            // The bottom edge sits 34 pixels above the bottom of the screen. On a 1080-pixel-high
            // screen with this 260-pixel form, Y = 1080 - 34 - 260 = 786. Full screen bounds are
            // used, not the working area.
            this.Location = new System.Drawing.Point(0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 34 - this.Height);
            // The icon choice matches the other forms: QUALEFEN takes the ZENDETRO icon, Null
            // falls in with GLAD, and unlisted values keep the current icon.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    this.Icon = Properties.Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    this.Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    this.Icon = Properties.Resources.Ico_Model_GLAD;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    this.Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
            }
        }

        /// <summary>
        /// Each entry pairs its handlers: MouseMove sets the hover image on every pointer movement,
        /// and MouseLeave restores the normal image.
        /// </summary>
        private void pbView_MouseLeave(object sender, EventArgs e)
        {
            this.pbView.BackgroundImage = Properties.Resources._00_btn_view_nor;
        }

        private void pbView_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbView.BackgroundImage = Properties.Resources._00_btn_view_hover;
        }

        private void lbBugReport_MouseLeave(object sender, EventArgs e)
        {
            this.lbBugReport.Image = Properties.Resources._00_btn_report_nor;
        }

        private void lbBugReport_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbBugReport.Image = Properties.Resources._00_btn_report_hover;
        }

        private void lbPower_MouseLeave(object sender, EventArgs e)
        {
            this.lbPower.Image = Properties.Resources._00_btn_close_nor;
        }

        private void lbPower_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbPower.Image = Properties.Resources._00_btn_close_hover;
        }

        /// <summary>
        /// The form's MouseLeave also fires when the pointer moves from the form onto one of its
        /// child controls. The pointer position is therefore checked, and the menu closes only once
        /// the pointer is outside the client area.
        /// </summary>
        private void frmStartMenu_MouseLeave(object sender, EventArgs e)
        {
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                return;
            else
            {
                // Each brand has its own normal logo image, but QUALEFEN uses its _bg image rather
                // than a _nor one. The same switch is repeated in each click handler, so a new
                // brand must be added in all five places.
                switch (ClsPublic.system_type)
                {
                    case ClsPublic.Company.CALRONEX:
                        parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                        break;
                    case ClsPublic.Company.ZENDETRO:
                        parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                        break;
                    case ClsPublic.Company.Null:
                    case ClsPublic.Company.GLAD:
                        parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                        break;
                    case ClsPublic.Company.QUALEFEN:
                        parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                        break;
                }
                
                // Hide rather than Close keeps this instance and its parent link alive so it can
                // be shown again.
                this.Hide();
            }
        }

        private void pbView_Click(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    break;
            }
            // Hiding before the bar's handler runs keeps this TopMost menu from staying above
            // whatever that handler shows.
            this.Hide();
            // The bar's handler is called directly with a null sender and null arguments, so it
            // must not read either.
            parent.pbView_Click(null, null);
        }

        private void lbPower_Click(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    break;
            }
            this.Hide();
            // Routes the close entry to the bar's own close handler; this menu does not close
            // anything itself.
            parent.pbClose_Click(null, null);
        }

        private void pbExam_MouseLeave(object sender, EventArgs e)
        {
            this.pbExam.BackgroundImage = Properties.Resources._00_btn_exam_nor;
        }

        private void pbExam_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbExam.BackgroundImage = Properties.Resources._00_btn_exam_hover;
        }

        private void pbExam_Click(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    break;
            }

            // As with the other entries, the logo is reset and the menu hidden before the bar's
            // ShowViewQuestionExam runs.
            this.Hide();
            parent.ShowViewQuestionExam();
        }

        private void lbBugReport_Click(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    break;
            }
            this.Hide();
            // The bar's lbBugReport_Click handles the report entirely; like the other entries, it
            // is called with null arguments.
            parent.lbBugReport_Click(null, null);
        }
    }
}
