namespace TORSALIO.SelleVan.M04WP160
{
    partial class Review
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pbHead1 = new System.Windows.Forms.PictureBox();
            this.pbHead = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbpercent = new System.Windows.Forms.Label();
            this.lbTraning = new System.Windows.Forms.Label();
            this.pnWhite = new System.Windows.Forms.Panel();
            this.pnPercentBar = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnWhite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pbHead1
            // 
            this.pbHead1.BackColor = System.Drawing.Color.Transparent;
            this.pbHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbHead1.Location = new System.Drawing.Point(33, 41);
            this.pbHead1.Name = "pbHead1";
            this.pbHead1.Size = new System.Drawing.Size(70, 70);
            this.pbHead1.TabIndex = 22;
            this.pbHead1.TabStop = false;
            this.pbHead1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.pbHead1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.pbHead1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            // 
            // pbHead
            // 
            this.pbHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(68)))), ((int)(((byte)(89)))));
            this.pbHead.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._03_picture_login;
            this.pbHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbHead.Location = new System.Drawing.Point(27, 35);
            this.pbHead.Name = "pbHead";
            this.pbHead.Size = new System.Drawing.Size(82, 82);
            this.pbHead.TabIndex = 21;
            this.pbHead.TabStop = false;
            this.pbHead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.pbHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.pbHead.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(68)))), ((int)(((byte)(89)))));
            this.panel2.Controls.Add(this.lbpercent);
            this.panel2.Controls.Add(this.lbTraning);
            this.panel2.Controls.Add(this.pnWhite);
            this.panel2.Location = new System.Drawing.Point(15, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(870, 70);
            this.panel2.TabIndex = 20;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            // 
            // lbpercent
            // 
            this.lbpercent.BackColor = System.Drawing.Color.Transparent;
            this.lbpercent.Font = new System.Drawing.Font("微軟正黑體", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbpercent.ForeColor = System.Drawing.Color.White;
            this.lbpercent.Location = new System.Drawing.Point(767, 32);
            this.lbpercent.Margin = new System.Windows.Forms.Padding(0);
            this.lbpercent.Name = "lbpercent";
            this.lbpercent.Size = new System.Drawing.Size(100, 28);
            this.lbpercent.TabIndex = 0;
            this.lbpercent.Text = "100.0%";
            this.lbpercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbpercent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.lbpercent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.lbpercent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            // 
            // lbTraning
            // 
            this.lbTraning.AutoSize = true;
            this.lbTraning.Font = new System.Drawing.Font("微軟正黑體", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTraning.ForeColor = System.Drawing.Color.White;
            this.lbTraning.Location = new System.Drawing.Point(109, 7);
            this.lbTraning.Name = "lbTraning";
            this.lbTraning.Size = new System.Drawing.Size(129, 22);
            this.lbTraning.TabIndex = 12;
            this.lbTraning.Text = "個人學習熟練度";
            this.lbTraning.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.lbTraning.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.lbTraning.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            // 
            // pnWhite
            // 
            this.pnWhite.BackColor = System.Drawing.Color.White;
            this.pnWhite.Controls.Add(this.pnPercentBar);
            this.pnWhite.Location = new System.Drawing.Point(112, 32);
            this.pnWhite.Name = "pnWhite";
            this.pnWhite.Size = new System.Drawing.Size(652, 28);
            this.pnWhite.TabIndex = 11;
            this.pnWhite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.pnWhite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.pnWhite.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            // 
            // pnPercentBar
            // 
            this.pnPercentBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(101)))), ((int)(((byte)(102)))));
            this.pnPercentBar.Location = new System.Drawing.Point(0, 0);
            this.pnPercentBar.Name = "pnPercentBar";
            this.pnPercentBar.Size = new System.Drawing.Size(576, 35);
            this.pnPercentBar.TabIndex = 1;
            this.pnPercentBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.pnPercentBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.pnPercentBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._06_btn_close_nor;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pbClose.Location = new System.Drawing.Point(854, 1);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(45, 19);
            this.pbClose.TabIndex = 18;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            this.pbClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseMove);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(18, 121);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(864, 492);
            this.webBrowser1.TabIndex = 23;
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
            // 
            // Review
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.bg_viewQuest;
            this.ClientSize = new System.Drawing.Size(900, 630);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.pbHead1);
            this.Controls.Add(this.pbHead);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pbClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Review";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Review";
            this.Load += new System.EventHandler(this.Review_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Review_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Review_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Review_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbHead1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnWhite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbHead1;
        private System.Windows.Forms.PictureBox pbHead;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbpercent;
        private System.Windows.Forms.Label lbTraning;
        private System.Windows.Forms.Panel pnWhite;
        private System.Windows.Forms.Panel pnPercentBar;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
