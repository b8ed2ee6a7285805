namespace TORSALIO.SelleVan.M04WP160
{
    partial class frmStartMenu
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbView = new System.Windows.Forms.PictureBox();
            this.lbBugReport = new System.Windows.Forms.Label();
            this.lbPower = new System.Windows.Forms.Label();
            this.pbExam = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExam)).BeginInit();
            this.SuspendLayout();
            // 
            // pbView
            // 
            this.pbView.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._00_btn_view_nor;
            this.pbView.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pbView.Location = new System.Drawing.Point(15, 23);
            this.pbView.Name = "pbView";
            this.pbView.Size = new System.Drawing.Size(228, 36);
            this.pbView.TabIndex = 3;
            this.pbView.TabStop = false;
            this.pbView.Click += new System.EventHandler(this.pbView_Click);
            this.pbView.MouseLeave += new System.EventHandler(this.pbView_MouseLeave);
            this.pbView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseMove);
            // 
            // lbBugReport
            // 
            this.lbBugReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbBugReport.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbBugReport.ForeColor = System.Drawing.Color.White;
            this.lbBugReport.Image = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._00_btn_report_nor;
            this.lbBugReport.Location = new System.Drawing.Point(15, 161);
            this.lbBugReport.Name = "lbBugReport";
            this.lbBugReport.Size = new System.Drawing.Size(228, 36);
            this.lbBugReport.TabIndex = 6;
            this.lbBugReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbBugReport.Click += new System.EventHandler(this.lbBugReport_Click);
            this.lbBugReport.MouseLeave += new System.EventHandler(this.lbBugReport_MouseLeave);
            this.lbBugReport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbBugReport_MouseMove);
            // 
            // lbPower
            // 
            this.lbPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lbPower.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbPower.ForeColor = System.Drawing.Color.White;
            this.lbPower.Image = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._00_btn_close_nor;
            this.lbPower.Location = new System.Drawing.Point(15, 207);
            this.lbPower.Name = "lbPower";
            this.lbPower.Size = new System.Drawing.Size(228, 36);
            this.lbPower.TabIndex = 6;
            this.lbPower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbPower.Click += new System.EventHandler(this.lbPower_Click);
            this.lbPower.MouseLeave += new System.EventHandler(this.lbPower_MouseLeave);
            this.lbPower.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbPower_MouseMove);
            // 
            // pbExam
            // 
            this.pbExam.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._00_btn_exam_nor;
            this.pbExam.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pbExam.Location = new System.Drawing.Point(15, 117);
            this.pbExam.Name = "pbExam";
            this.pbExam.Size = new System.Drawing.Size(228, 36);
            this.pbExam.TabIndex = 3;
            this.pbExam.TabStop = false;
            this.pbExam.Click += new System.EventHandler(this.pbExam_Click);
            this.pbExam.MouseLeave += new System.EventHandler(this.pbExam_MouseLeave);
            this.pbExam.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbExam_MouseMove);
            // 
            // frmStartMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._00_bg_menu;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(260, 260);
            this.Controls.Add(this.lbPower);
            this.Controls.Add(this.lbBugReport);
            this.Controls.Add(this.pbExam);
            this.Controls.Add(this.pbView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStartMenu";
            this.ShowInTaskbar = false;
            this.Text = "選單";
            this.TopMost = true;
            this.MouseLeave += new System.EventHandler(this.frmStartMenu_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbView;
        private System.Windows.Forms.Label lbBugReport;
        private System.Windows.Forms.Label lbPower;
        public System.Windows.Forms.PictureBox pbExam;
    }
}
