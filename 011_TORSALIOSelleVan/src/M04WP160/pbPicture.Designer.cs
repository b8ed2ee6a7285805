namespace TORSALIO.SelleVan.M04WP160
{
    partial class pbPicture
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.PictureBox pbPrevious;
        private System.Windows.Forms.PictureBox pbNext;

        #region Windows Form 設計工具產生的程式碼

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



        private void InitializeComponent()
        {
            this.pbNext = new System.Windows.Forms.PictureBox();
            this.pbPrevious = new System.Windows.Forms.PictureBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pbNext
            // 
            this.pbNext.BackColor = System.Drawing.Color.White;
            this.pbNext.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.btn_NextPage;
            this.pbNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbNext.Location = new System.Drawing.Point(578, 168);
            this.pbNext.Name = "pbNext";
            this.pbNext.Size = new System.Drawing.Size(45, 45);
            this.pbNext.TabIndex = 2;
            this.pbNext.TabStop = false;
            this.pbNext.Click += new System.EventHandler(this.pbNext_Click);
            // 
            // pbPrevious
            // 
            this.pbPrevious.BackColor = System.Drawing.Color.White;
            this.pbPrevious.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.btn_PrePage;
            this.pbPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPrevious.Location = new System.Drawing.Point(159, 168);
            this.pbPrevious.Name = "pbPrevious";
            this.pbPrevious.Size = new System.Drawing.Size(45, 45);
            this.pbPrevious.TabIndex = 1;
            this.pbPrevious.TabStop = false;
            this.pbPrevious.Click += new System.EventHandler(this.pbPrevious_Click);
            // 
            // pbPreview
            // 
            this.pbPreview.BackColor = System.Drawing.Color.Transparent;
          
            this.pbPreview.Location = new System.Drawing.Point(285, 63);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(251, 227);
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            this.pbPreview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseClick);
            // 
            // pbPicture
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.fullbg;
            this.ClientSize = new System.Drawing.Size(792, 337);
            this.Controls.Add(this.pbNext);
            this.Controls.Add(this.pbPrevious);
            this.Controls.Add(this.pbPreview);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "pbPicture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "參考答案";
            this.Load += new System.EventHandler(this.pbPicture_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pbPicture_KeyPress);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbPicture_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.pbNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
