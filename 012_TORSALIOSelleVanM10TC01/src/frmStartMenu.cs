/*
 * Shows a borderless 260-by-260 pop-up menu with three picture buttons, owned by the
 * ucQuestionBar1 passed to the constructor. Each click resets the parent's pbLogo background
 * according to parent.mode, hides the menu and then hands the action to a method of the parent.
 * The hover handlers only swap button pictures. The menu is hidden rather than closed, so the same
 * instance can be shown again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TORSALIO.SelleVan.M10TC01
{
    public class frmStartMenu : Form
    {
        public PictureBox pbPower;
        public PictureBox pbBugReport;
        private PictureBox pbView;
        /// <summary>
        /// Set once by the constructor and dereferenced by every click handler, so the menu must be
        /// built with a non-null owner.
        /// </summary>
        ucQuestionBar1 parent = null;
        private System.ComponentModel.IContainer components = null;

        public frmStartMenu(ucQuestionBar1 parent)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TC_logo;
            this.parent = parent;
            // Places the form above the bottom edge of the primary screen, leaving a 34-pixel gap.
            // For example, a 260-pixel-tall borderless form on a 1080-pixel screen gets a top of
            // 1080 - 34 - 260 = 786. Height is read after InitializeComponent, so the designed
            // size is used.
            this.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - this.Height);
        } 

        private void pbView_Click(object sender, EventArgs e)
        {
            // Slideshow and practice modes get one logo picture and every other mode gets the
            // other; all three click handlers repeat this same choice.
            if (parent.mode == mainPanel.UseMode.slideshow || parent.mode == mainPanel.UseMode.practice)
                parent.pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_nor;
            else
                parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;

            // Hiding comes before the parent call, so the menu is out of the way of whatever the
            // parent shows next.
            this.Hide();
            parent.ShowViewQuestionDefault();
        }        

        private void pbBugReport_Click(object sender, EventArgs e)
        {
            if (parent.mode == mainPanel.UseMode.slideshow || parent.mode == mainPanel.UseMode.practice)
                parent.pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_nor;
            else
                parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;

            this.Hide();
            // The parent handler is called directly with a null sender and null args, so it must
            // not rely on either.
            parent.lbBugReport_Click(null, null);
        }

        private void pbPower_Click(object sender, EventArgs e)
        {
            if (parent.mode == mainPanel.UseMode.slideshow || parent.mode == mainPanel.UseMode.practice)
                parent.pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_nor;
            else
                parent.pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;

            this.Hide();
            parent.pbClose_Click(null, null);
        }       

        /// <summary>
        /// MouseMove fires repeatedly while the pointer is over the control and reassigns the hover
        /// picture each time; MouseLeave sets the normal picture again.
        /// </summary>
        private void pbView_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbView.BackgroundImage = Properties.Resources._00_btn_view_hover;
        }

        private void pbView_MouseLeave(object sender, EventArgs e)
        {
            this.pbView.BackgroundImage = Properties.Resources._00_btn_view_nor;
        }

        /// <summary>
        /// Unlike pbView, these two buttons swap the Image property, which is drawn over the
        /// BackgroundImage set in the designer.
        /// </summary>
        private void pbBugReport_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbBugReport.Image = Properties.Resources._00_btn_report_hover;
        }

        private void pbBugReport_MouseLeave(object sender, EventArgs e)
        {
            this.pbBugReport.Image = Properties.Resources._00_btn_report_nor;
        }

        private void pbPower_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbPower.Image = Properties.Resources._00_btn_close_hover;
        }

        private void pbPower_MouseLeave(object sender, EventArgs e)
        {
            this.pbPower.Image = Properties.Resources._00_btn_close_nor;
        }

        /// <summary>
        /// Disposes the designer components, then lets the base class dispose the form and its
        /// child controls.
        /// </summary>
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
            this.pbPower = new System.Windows.Forms.PictureBox();
            this.pbBugReport = new System.Windows.Forms.PictureBox();
            this.pbView = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBugReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPower
            // 
            this.pbPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pbPower.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._00_btn_close_nor;
            this.pbPower.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pbPower.Location = new System.Drawing.Point(16, 206);
            this.pbPower.Name = "pbPower";
            this.pbPower.Size = new System.Drawing.Size(228, 36);
            this.pbPower.TabIndex = 9;
            this.pbPower.TabStop = false;
            this.pbPower.Click += new System.EventHandler(this.pbPower_Click);
            this.pbPower.MouseLeave += new System.EventHandler(this.pbPower_MouseLeave);
            this.pbPower.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPower_MouseMove);
            // 
            // pbBugReport
            // 
            this.pbBugReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pbBugReport.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._00_btn_report_nor;
            this.pbBugReport.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pbBugReport.Location = new System.Drawing.Point(16, 160);
            this.pbBugReport.Name = "pbBugReport";
            this.pbBugReport.Size = new System.Drawing.Size(228, 36);
            this.pbBugReport.TabIndex = 10;
            this.pbBugReport.TabStop = false;
            this.pbBugReport.Click += new System.EventHandler(this.pbBugReport_Click);
            this.pbBugReport.MouseLeave += new System.EventHandler(this.pbBugReport_MouseLeave);
            this.pbBugReport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbBugReport_MouseMove);
            // 
            // pbView
            // 
            this.pbView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.pbView.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._00_btn_view_nor;
            this.pbView.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pbView.Location = new System.Drawing.Point(16, 20);
            this.pbView.Name = "pbView";
            this.pbView.Size = new System.Drawing.Size(228, 36);
            this.pbView.TabIndex = 12;
            this.pbView.TabStop = false;
            this.pbView.Click += new System.EventHandler(this.pbView_Click);
            this.pbView.MouseLeave += new System.EventHandler(this.pbView_MouseLeave);
            this.pbView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseMove);
            // 
            // frmStartMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._00_bg_menu;
            this.ClientSize = new System.Drawing.Size(260, 260);
            this.Controls.Add(this.pbPower);
            this.Controls.Add(this.pbBugReport);
            this.Controls.Add(this.pbView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStartMenu";
            this.Text = "選單";
            ((System.ComponentModel.ISupportInitialize)(this.pbPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBugReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
