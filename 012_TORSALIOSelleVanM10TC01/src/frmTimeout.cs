/*
 * Shows a topmost, centred, borderless notice whose background tells whether a session finished or
 * ran out of time; its single picture button closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TORSALIO.SelleVan.M10TC01
{
    public class frmTimeout : Form
    {
        private PictureBox pbShowReport;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless form always shows the time-up background, the same as the designer
        /// default.
        /// </summary>
        public frmTimeout()
        {
            InitializeComponent();
            this.BackgroundImage = Properties.Resources._06_bg_timeup;
        }


        /// <summary>
        /// Passing true picks the finish background and false picks the time-up one.
        /// </summary>
        public frmTimeout(bool isFinish)
        {
            InitializeComponent();
            if (isFinish)
                this.BackgroundImage = Properties.Resources._06_bg_finish;
            else
                this.BackgroundImage = Properties.Resources._06_bg_timeup;
        }

        private void pbShowReport_Click(object sender, EventArgs e)
        {
            // Closing is the only action here; a caller that shows the form with ShowDialog
            // resumes after this.
            this.Close();
        }

        private void pbShowReport_MouseLeave(object sender, EventArgs e)
        {
            this.pbShowReport.BackgroundImage = Properties.Resources._07_btn_viewrp_nor;
        }

        /// <summary>
        /// The hover picture is set while the pointer moves over the button, and the normal picture
        /// is set again on leave.
        /// </summary>
        private void pbShowReport_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbShowReport.BackgroundImage = Properties.Resources._07_btn_viewrp_hover;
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
            this.pbShowReport = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbShowReport)).BeginInit();
            this.SuspendLayout();
            // 
            // pbShowReport
            // 
            this.pbShowReport.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._07_btn_viewrp_nor;
            this.pbShowReport.Location = new System.Drawing.Point(15, 109);
            this.pbShowReport.Name = "pbShowReport";
            this.pbShowReport.Size = new System.Drawing.Size(350, 75);
            this.pbShowReport.TabIndex = 1;
            this.pbShowReport.TabStop = false;
            this.pbShowReport.Click += new System.EventHandler(this.pbShowReport_Click);
            this.pbShowReport.MouseLeave += new System.EventHandler(this.pbShowReport_MouseLeave);
            this.pbShowReport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbShowReport_MouseMove);
            // 
            // frmTimeout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._06_bg_timeup;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Controls.Add(this.pbShowReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTimeout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Time's Up!!!";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbShowReport)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
