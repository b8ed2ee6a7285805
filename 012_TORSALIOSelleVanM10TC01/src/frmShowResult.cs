/*
 * Shows a scoring report: a summary line built from the caller's time, error rate and speed, and
 * the report HTML in a WebBrowser. The upload button is visible only when showUpload is true. It
 * opens frmUpload with the question bar's user id, its result XML and the question number. A
 * confirmed upload hides the button and sets ShowUpload to false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M10TC01
{
    /// <summary>
    /// 成績報告：顯示計分的 HTML 報告；可上傳時提供上傳排行榜 (frmUpload)，上傳成功後不再提供。
    /// </summary>
    public class frmShowResult : Form
    {
        public bool ShowUpload = false;
        private ucQuestionBar1 bar = null;

        public frmShowResult(string html, string usetime, string percent, string speed, mainPanel.UseMode mode, ucQuestionBar1 bar, bool showUpload)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TC_logo;
            // bar is kept only for the upload click, which reads the user id, the result XML and
            // the position from it.
            this.bar = bar;
            this.ShowUpload = showUpload;

            lbSummary.Text = "使用時間 " + usetime + "　錯誤率：" + percent + "%　速度每分約：" + speed + " 個字";
            wbReport.DocumentText = html;
            pbUpload.Visible = showUpload;
        }

        private void pbUpload_Click(object sender, EventArgs e)
        {
            // The question number passed is QuestionPos + 1, so QuestionPos 0 is sent as "1".
            frmUpload upload = new frmUpload(bar.userid, bar.getResultXml(), (bar.QuestionPos + 1).ToString());
            // Only DialogResult.OK counts as done; any other result leaves the button in place for
            // another try.
            if (upload.ShowDialog() == DialogResult.OK)
            {
                ShowUpload = false;
                pbUpload.Visible = false;
            }
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pbUpload_MouseMove(object sender, MouseEventArgs e)
        {
            pbUpload.BackgroundImage = Properties.Resources._04_btn_upload_hover;
        }

        private void pbUpload_MouseLeave(object sender, EventArgs e)
        {
            pbUpload.BackgroundImage = Properties.Resources._04_btn_upload_nor;
        }

        private void pbClose_MouseMove(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = Properties.Resources._06_btn_close_hover;
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
        }

        private Label lbSummary;
        private WebBrowser wbReport;
        private PictureBox pbUpload;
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
            this.lbSummary = new System.Windows.Forms.Label();
            this.wbReport = new System.Windows.Forms.WebBrowser();
            this.pbUpload = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSummary
            // 
            this.lbSummary.AutoSize = true;
            this.lbSummary.BackColor = System.Drawing.Color.Transparent;
            this.lbSummary.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSummary.ForeColor = System.Drawing.Color.White;
            this.lbSummary.Location = new System.Drawing.Point(20, 15);
            this.lbSummary.Name = "lbSummary";
            // 
            // wbReport
            // 
            this.wbReport.Location = new System.Drawing.Point(20, 50);
            this.wbReport.Name = "wbReport";
            this.wbReport.Size = new System.Drawing.Size(760, 480);
            this.wbReport.TabIndex = 0;
            // 
            // pbUpload
            // 
            this.pbUpload.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._04_btn_upload_nor;
            this.pbUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbUpload.Location = new System.Drawing.Point(574, 545);
            this.pbUpload.Name = "pbUpload";
            this.pbUpload.Size = new System.Drawing.Size(100, 35);
            this.pbUpload.TabStop = false;
            this.pbUpload.Click += new System.EventHandler(this.pbUpload_Click);
            this.pbUpload.MouseLeave += new System.EventHandler(this.pbUpload_MouseLeave);
            this.pbUpload.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbUpload_MouseMove);
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._06_btn_close_nor;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(680, 545);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(100, 35);
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            this.pbClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseMove);
            // 
            // frmShowResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._03_bg_report;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lbSummary);
            this.Controls.Add(this.wbReport);
            this.Controls.Add(this.pbUpload);
            this.Controls.Add(this.pbClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmShowResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "成績報告";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
