namespace TORSALIO.SelleVan.Modules
{
    partial class ResultForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該公開 Managed 資源則為 true，否則為 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultForm));
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbRestart = new System.Windows.Forms.PictureBox();
            this.pbNextUnit = new System.Windows.Forms.PictureBox();
            this.pbWelldone3 = new System.Windows.Forms.PictureBox();
            this.pbWelldone2 = new System.Windows.Forms.PictureBox();
            this.pbWelldone1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRestart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNextUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelldone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelldone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelldone1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbStatus
            // 
            this.pbStatus.BackColor = System.Drawing.Color.Transparent;
            this.pbStatus.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.message_Right;
            this.pbStatus.Location = new System.Drawing.Point(28, 16);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(426, 157);
            this.pbStatus.TabIndex = 0;
            this.pbStatus.TabStop = false;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.bt_close;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(438, 12);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(32, 32);
            this.pbClose.TabIndex = 4;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // pbRestart
            // 
            this.pbRestart.BackColor = System.Drawing.Color.Transparent;
            this.pbRestart.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._04_bt_retry;
            this.pbRestart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRestart.Location = new System.Drawing.Point(28, 200);
            this.pbRestart.Name = "pbRestart";
            this.pbRestart.Size = new System.Drawing.Size(190, 56);
            this.pbRestart.TabIndex = 5;
            this.pbRestart.TabStop = false;
            this.pbRestart.Click += new System.EventHandler(this.pbRestart_Click);
            this.pbRestart.MouseLeave += new System.EventHandler(this.pbRestart_MouseLeave);
            this.pbRestart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbRestart_MouseMove);
            // 
            // pbNextUnit
            // 
            this.pbNextUnit.BackColor = System.Drawing.Color.Transparent;
            this.pbNextUnit.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._05_bt_nextunit_nor;
            this.pbNextUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbNextUnit.Location = new System.Drawing.Point(264, 200);
            this.pbNextUnit.Name = "pbNextUnit";
            this.pbNextUnit.Size = new System.Drawing.Size(190, 56);
            this.pbNextUnit.TabIndex = 6;
            this.pbNextUnit.TabStop = false;
            this.pbNextUnit.Click += new System.EventHandler(this.pbNextUnit_Click);
            this.pbNextUnit.MouseLeave += new System.EventHandler(this.pbNextUnit_MouseLeave);
            this.pbNextUnit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbNextUnit_MouseMove);
            // 
            // pbWelldone3
            // 
            this.pbWelldone3.BackColor = System.Drawing.Color.Transparent;
            this.pbWelldone3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbWelldone3.BackgroundImage")));
            this.pbWelldone3.Location = new System.Drawing.Point(263, 162);
            this.pbWelldone3.Name = "pbWelldone3";
            this.pbWelldone3.Size = new System.Drawing.Size(31, 33);
            this.pbWelldone3.TabIndex = 27;
            this.pbWelldone3.TabStop = false;
            // 
            // pbWelldone2
            // 
            this.pbWelldone2.BackColor = System.Drawing.Color.Transparent;
            this.pbWelldone2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbWelldone2.BackgroundImage")));
            this.pbWelldone2.Location = new System.Drawing.Point(226, 162);
            this.pbWelldone2.Name = "pbWelldone2";
            this.pbWelldone2.Size = new System.Drawing.Size(31, 33);
            this.pbWelldone2.TabIndex = 28;
            this.pbWelldone2.TabStop = false;
            // 
            // pbWelldone1
            // 
            this.pbWelldone1.BackColor = System.Drawing.Color.Transparent;
            this.pbWelldone1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbWelldone1.BackgroundImage")));
            this.pbWelldone1.Location = new System.Drawing.Point(189, 162);
            this.pbWelldone1.Name = "pbWelldone1";
            this.pbWelldone1.Size = new System.Drawing.Size(31, 33);
            this.pbWelldone1.TabIndex = 29;
            this.pbWelldone1.TabStop = false;
            // 
            // AutoScaleMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Maroon;
            this.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.bg;
            this.ClientSize = new System.Drawing.Size(482, 282);
            this.Controls.Add(this.pbWelldone3);
            this.Controls.Add(this.pbWelldone2);
            this.Controls.Add(this.pbWelldone1);
            this.Controls.Add(this.pbNextUnit);
            this.Controls.Add(this.pbRestart);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ResultForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "結果";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Maroon;
            this.Load += new System.EventHandler(this.ResultForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRestart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNextUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelldone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelldone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelldone1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbStatus;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox pbRestart;
        private System.Windows.Forms.PictureBox pbNextUnit;
        private System.Windows.Forms.PictureBox pbWelldone3;
        private System.Windows.Forms.PictureBox pbWelldone2;
        private System.Windows.Forms.PictureBox pbWelldone1;
    }
}
