/*
 * Covers the primary screen while work runs. The constructor sets the icon and picks the logo by
 * ClsPublic.system_type. Load stretches the form over the primary screen and centres the logo.
 * doHide hands the actual hiding to timer1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 評分中的等待畫面（同 007/008/011 的 frmOnloading）：蓋住主螢幕，CustomScript 以它做跨執行緒的 Invoke。
    /// </summary>
    public partial class frmOnloading : Form
    {
        public frmOnloading()
        {
            InitializeComponent();
            Icon = Properties.Resources.LaborPro_icon;
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.MOSME:
                    pbWaitLogo.Image = Properties.Resources.logo_laborpro_MOSME;
                    break;
                default:
                    pbWaitLogo.Image = Properties.Resources.logo_laborpro;
                    break;
            }
        }

        private void frmOnloading_Load(object sender, EventArgs e)
        {
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            // Centring reads the width and height assigned just above, so those must be set first;
            // e.g. a 1920×1080 screen and a 200×100 logo put it at (860, 490).
            pbWaitLogo.Location = new System.Drawing.Point(this.Width / 2 - pbWaitLogo.Width / 2, this.Height / 2 - pbWaitLogo.Height / 2);
            Location = new Point(0, 0);
        }

        /// <summary>
        /// 一秒後才隱藏，而不是立即隱藏。
        /// </summary>
        public void doHide()
        {
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off before hiding, so each doHide call leads to exactly one
            // Hide.
            timer1.Enabled = false;
            this.Hide();
        }
    }
}
