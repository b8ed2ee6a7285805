/*
 * Collects an email and a problem description for one question and sends them through
 * uploadErrorBug, along with the source lines and typed lines the caller passes in. The
 * constructor keeps the question number and both lists. btnReport_Click checks the two inputs,
 * then uploads on a worker thread. It returns to the UI thread through Invoke, where ReportFinish
 * thanks the user and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M10TC01
{
    /// <summary>
    /// 問題回報：填電子信箱與問題描述，連同原文與輸入內容由 uploadErrorBug 上傳。
    /// </summary>
    public class frmBugReport : Form
    {
        private string QNum = "";
        private List<string> Source = null;
        private List<string> TypingContent = null;

        /// <summary>
        /// source and typingContent are held as references to the caller's lists, not copies. qnum
        /// also fills the location label, so "3" shows as "第 3 題".
        /// </summary>
        public frmBugReport(string mail, string qnum, List<string> source, List<string> typingContent)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TC_logo;
            tbEmail.Text = mail;
            QNum = qnum;
            Source = source;
            TypingContent = typingContent;
            lbLocation.Text = "第 " + qnum + " 題";
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            if (!tbEmail.Text.Contains("@") || tbEmail.Text.Length < 7)
            {
                MessageBox.Show(new Form() { TopMost = true }, "請提供正確的電子信箱以方便我們可以回覆處理情形給您");
                return;
            }
            else if (tbDesc.Text.Length < 5)
            {
                MessageBox.Show(new Form() { TopMost = true }, "請簡單提供問題描述，至少5個字");
                return;
            }

            // The button is disabled so a second click cannot start a second upload. It is never
            // re-enabled, because the form closes once the upload returns.
            btnReport.Enabled = false;
            btnReport.Text = "資料上傳中...";

            // The texts are read here, on the UI thread, so the worker thread does not touch the
            // controls.
            string mail = tbEmail.Text;
            string desc = tbDesc.Text;
            Thread thr = new Thread(delegate()
            {
                new uploadErrorBug().doUpload(mail, desc, QNum, Source, TypingContent);
                // Invoke blocks the worker until ReportFinish has run on the UI thread, which owns
                // the form.
                Invoke(new MethodInvoker(ReportFinish));
            });
            thr.Start();
        }

        private void ReportFinish()
        {
            MessageBox.Show(new Form() { TopMost = true }, "錯誤相關資訊已經回報，感謝您");
            this.Close();
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
        }

        private void pbClose_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources._06_btn_close_hover;
        }

        private Label lbLocation;
        private Label lbEmail;
        private TextBox tbEmail;
        private Label lbDesc;
        private TextBox tbDesc;
        private Button btnReport;
        private PictureBox pbClose;
        private System.ComponentModel.IContainer components = null;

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
            this.lbLocation = new System.Windows.Forms.Label();
            this.lbEmail = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lbDesc = new System.Windows.Forms.Label();
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.btnReport = new System.Windows.Forms.Button();
            this.pbClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLocation
            // 
            this.lbLocation.AutoSize = true;
            this.lbLocation.BackColor = System.Drawing.Color.Transparent;
            this.lbLocation.ForeColor = System.Drawing.Color.White;
            this.lbLocation.Location = new System.Drawing.Point(20, 20);
            this.lbLocation.Name = "lbLocation";
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.BackColor = System.Drawing.Color.Transparent;
            this.lbEmail.ForeColor = System.Drawing.Color.White;
            this.lbEmail.Location = new System.Drawing.Point(20, 55);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Text = "電子信箱";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(100, 52);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(280, 22);
            this.tbEmail.TabIndex = 0;
            // 
            // lbDesc
            // 
            this.lbDesc.AutoSize = true;
            this.lbDesc.BackColor = System.Drawing.Color.Transparent;
            this.lbDesc.ForeColor = System.Drawing.Color.White;
            this.lbDesc.Location = new System.Drawing.Point(20, 90);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Text = "問題描述";
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(100, 87);
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(280, 120);
            this.tbDesc.TabIndex = 1;
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(280, 220);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(100, 30);
            this.btnReport.TabIndex = 2;
            this.btnReport.Text = "回報";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._06_btn_close_nor;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(365, 5);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(30, 30);
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            this.pbClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseMove);
            // 
            // frmBugReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._09_bg_exam_Bug_Bg;
            this.ClientSize = new System.Drawing.Size(400, 265);
            this.Controls.Add(this.lbLocation);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lbDesc);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.pbClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBugReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "問題回報";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
