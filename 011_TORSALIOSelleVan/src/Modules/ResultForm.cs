/*
 * Borderless, top-most result dialog shown after a check: the status picture shows right or wrong,
 * three icons show OkCount as good or no-good marks, and the window icon follows
 * ClsPublic.system_type. Each of the three buttons writes its choice to the static status field
 * and then closes the form, so the caller reads ResultForm.status once the dialog has closed. On
 * load the next-unit button is hidden when the question bar passed in is at category 3.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ResultForm : Form
    {
        /// <summary>
        /// Static, so every ResultForm shares it, and only the button handlers write it; closing
        /// the form any other way leaves the previous value in place.
        /// </summary>
        public static Status status;

        /// <summary>
        /// Read in ResultForm_Load, so it must not be null by the time the form loads.
        /// </summary>
        TORSALIO.SelleVan.M04WP160.ucQuestionBar1 qb = null;
        public ResultForm(
            bool bCorrect,
            TORSALIO.SelleVan.M04WP160.ucQuestionBar1 qb,
            int OkCount
        )
        {
            InitializeComponent();
            // The designer starts pbStatus on the right-answer image; only a wrong result replaces
            // it.
            if (!bCorrect) pbStatus.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.message_wrong;
            this.qb = qb;

            // QUALEFEN reuses the ZENDETRO icon and Null falls back to the GLAD icon; any other
            // value keeps the form's current icon.
            switch (TORSALIO.SelleVan.M04WP160.ClsPublic.system_type)
            {
                case TORSALIO.SelleVan.M04WP160.ClsPublic.Company.CALRONEX:
                    Icon = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.Ico_Model_CALRONEX;
                    break;
                case TORSALIO.SelleVan.M04WP160.ClsPublic.Company.ZENDETRO:
                    Icon = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.Ico_Model_ZENDETRO;
                    break;
                case TORSALIO.SelleVan.M04WP160.ClsPublic.Company.GLAD:
                case TORSALIO.SelleVan.M04WP160.ClsPublic.Company.Null:
                    Icon = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.Ico_Model_GLAD;
                    break;
                case TORSALIO.SelleVan.M04WP160.ClsPublic.Company.QUALEFEN:
                    Icon = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.Ico_Model_ZENDETRO;
                    break;
            }

            // The first OkCount icons turn good, left to right. 3 and every value outside 0 to 2,
            // negative ones included, reach the default and show three good icons; for example
            // OkCount 5 shows three.
            switch (OkCount)
            {
                case 0:
                    pbWelldone1.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_nogood;
                    pbWelldone2.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_nogood;
                    pbWelldone3.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_nogood;
                    break;
                case 1:
                    pbWelldone1.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_good;
                    pbWelldone2.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_nogood;
                    pbWelldone3.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_nogood;
                    break;
                case 2:
                    pbWelldone1.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_good;
                    pbWelldone2.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_good;
                    pbWelldone3.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_nogood;
                    break;
                case 3:
                default:
                    pbWelldone1.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_good;
                    pbWelldone2.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_good;
                    pbWelldone3.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._09_icon_good;
                    break;
            }
        }
        private void ResultForm_Load(object sender, EventArgs e)
        {
            // With the next-unit button hidden, restart is centred horizontally and keeps its Y of
            // 200. With the designer sizes, a borderless width of 482 and a button width of 190
            // give x = 241 - 95 = 146.
            if (qb.CategoryIndex == 3)
            {
                pbNextUnit.Visible = false;
                pbRestart.Location = new Point(this.Width / 2 - pbRestart.Width / 2, pbRestart.Location.Y);
            }
        }

        /// <summary>
        /// MouseMove fires repeatedly while the pointer is over the button and reassigns the hover
        /// image each time; MouseLeave puts the normal image back.
        /// </summary>
        private void pbRestart_MouseMove(object sender, MouseEventArgs e)
        {
            pbRestart.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._04_bt_retry_hover;
        }

        private void pbRestart_MouseLeave(object sender, EventArgs e)
        {
            pbRestart.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._04_bt_retry;
        }

        /// <summary>
        /// Same hover swap as the restart button, using the next-unit images.
        /// </summary>
        private void pbNextUnit_MouseMove(object sender, MouseEventArgs e)
        {
            pbNextUnit.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._05_bt_nextunit_hover;
        }

        private void pbNextUnit_MouseLeave(object sender, EventArgs e)
        {
            pbNextUnit.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._05_bt_nextunit_nor;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            // None records that the dialog closed without a restart or next-unit choice.
            status = Status.None;
            this.Close();
        }

        private void pbRestart_Click(object sender, EventArgs e)
        {
            status = Status.Restart;
            this.Close();
        }

        private void pbNextUnit_Click(object sender, EventArgs e)
        {
            status = Status.Next;
            this.Close();
        }
    }
}
