/*
 * Provides a borderless full-screen loading overlay with a centred logo, whose icon, image and
 * colours follow ClsPublic.system_type. It hands work back to the owning ucQuestionBar1. CheckYo
 * shows the overlay and runs the bar's doCheckYo once the form is displayed, and ShowResult calls
 * DoResult. doHide hides the overlay after a one-second timer and then, the first time only, calls
 * showFinal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04EP160;
using Properties = TORSALIO.SelleVan.M04EP160.Properties;

namespace TORSALIO.SelleVan.Modules
{
    internal class frmOnloading : Form
    {
        private PictureBox pbWaitLogo;
        private Timer timer1;
        /// <summary>
        /// Every callback is made on this question bar without a null check, so it must be
        /// supplied.
        /// </summary>
        ucQuestionBar1 qbParent = null;
        bool hasShown = false;
        /// <summary>
        /// Public so that callers can clear it and make the next hide skip showFinal; the tick
        /// handler also clears it after the first call.
        /// </summary>
        public bool showCorrectOrWrong = true;

        bool isCheckYo = false;
        private System.ComponentModel.IContainer components = null;

        public frmOnloading(ucQuestionBar1 qb1)
        {
            InitializeComponent();
            qbParent = qb1;

            // Each listed system type sets the logo's and the form's background to the same colour
            // so the logo blends in. Any value not listed keeps the designer defaults.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    Icon = Properties.Resources.Ico_Model_CALRONEX;
                    pbWaitLogo.Image = Properties.Resources.CALRONEX_SF_wait_logo;
                    pbWaitLogo.BackColor = Color.FromArgb(33, 115, 70);
                    BackColor = Color.FromArgb(33, 115, 70);
                    break;
                case ClsPublic.Company.ZENDETRO:
                    Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    pbWaitLogo.Image = Properties.Resources.ZENDETRO_1L_SPR;
                    pbWaitLogo.BackColor = Color.FromArgb(33, 115, 70);
                    BackColor = Color.FromArgb(33, 115, 70);
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    Icon = Properties.Resources.Ico_Model_GLAD;
                    pbWaitLogo.Image = Properties.Resources.SF_wait_logo1;
                    pbWaitLogo.BackColor = Color.FromArgb(31, 196, 12);
                    BackColor = Color.FromArgb(31, 196, 12);
                    break;
                case ClsPublic.Company.ITM:
                    Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    pbWaitLogo.Image = Properties.Resources.ZENDETRO_1L_SPR;
                    pbWaitLogo.BackColor = Color.FromArgb(33, 115, 70);
                    BackColor = Color.FromArgb(33, 115, 70);
                    break;
            }
        }

        private void frmOnloading_Load(object sender, EventArgs e)
        {
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            // Centres the logo with integer halving: on a 1920 by 1080 screen, a 457 by 192 logo
            // lands at (732, 444).
            pbWaitLogo.Location = new Point(this.Width / 2 - pbWaitLogo.Width / 2, this.Height / 2 - pbWaitLogo.Height / 2);
            Location = new Point(0, 0);
        }

        public void doHide()
        {
            // The timer's 1000 ms interval sets the delay, and the tick turns the timer off, so
            // each call hides the form once.
            timer1.Enabled = true;
        }

        private void frmOnloading_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Hide();
            if (showCorrectOrWrong)
            {
                showCorrectOrWrong = false;
                qbParent.showFinal();
            }
        }

        /// <summary>
        /// Shown fires only on the first display. A call before it therefore leaves doCheckYo to the
        /// Shown handler, which runs after the form is visible; calls after it start it directly.
        /// </summary>
        public void CheckYo()
        {
            isCheckYo = true;
            if (!hasShown)
                Show();
            else
            {
                Show();
                qbParent.doCheckYo();
            }
        }

        public void ShowResult()
        {
            // Clearing isCheckYo stops a later first Shown event from starting doCheckYo.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components);
            this.pbWaitLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // pbWaitLogo
            // 
            this.pbWaitLogo.BackColor = Color.FromArgb(33, 115, 70);
            this.pbWaitLogo.Image = Properties.Resources.ZENDETRO_1L_SPR;
            this.pbWaitLogo.Location = new Point(227, 119);
            this.pbWaitLogo.Name = "pbWaitLogo";
            this.pbWaitLogo.Size = new Size(457, 192);
            this.pbWaitLogo.TabIndex = 0;
            this.pbWaitLogo.TabStop = false;
            // 
            // frmOnloading
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.Disable;
            this.BackColor = Color.FromArgb(33, 115, 70);
            this.ClientSize = new Size(827, 343);
            this.Controls.Add(this.pbWaitLogo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmOnloading";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Loading";
            this.FormClosed += new FormClosedEventHandler(this.frmOnloading_FormClosed);
            this.Load += new EventHandler(this.frmOnloading_Load);
            this.Shown += new EventHandler(this.frmOnloading_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
