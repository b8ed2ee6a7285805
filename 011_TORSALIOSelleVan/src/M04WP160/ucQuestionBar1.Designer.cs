namespace TORSALIO.SelleVan.M04WP160
{
    partial class ucQuestionBar1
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

        #region 元件設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lbCategory = new System.Windows.Forms.Label();
            this.vqContainer = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lbLeftTime = new System.Windows.Forms.Label();
            this.pbLogoTest = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pbFinish = new System.Windows.Forms.PictureBox();
            this.pbUp = new System.Windows.Forms.PictureBox();
            this.pbDown = new System.Windows.Forms.PictureBox();
            this.pbReset = new System.Windows.Forms.PictureBox();
            this.pbCheckYo = new System.Windows.Forms.PictureBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.pbVideo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckYo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lbCategory
            // 
            this.lbCategory.AutoSize = true;
            this.lbCategory.BackColor = System.Drawing.Color.Transparent;
            this.lbCategory.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            this.lbCategory.ForeColor = System.Drawing.Color.White;
            this.lbCategory.Location = new System.Drawing.Point(192, 6);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(16, 20);
            this.lbCategory.TabIndex = 22;
            this.lbCategory.Text = "-";
            // 
            // vqContainer
            // 
            this.vqContainer.BackColor = System.Drawing.Color.White;
            this.vqContainer.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            this.vqContainer.ForeColor = System.Drawing.Color.Black;
            this.vqContainer.Location = new System.Drawing.Point(3, 30);
            this.vqContainer.Name = "vqContainer";
            this.vqContainer.Size = new System.Drawing.Size(818, 170);
            this.vqContainer.TabIndex = 21;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(10, 6);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(16, 20);
            this.lbTitle.TabIndex = 19;
            this.lbTitle.Text = "-";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbLeftTime
            // 
            this.lbLeftTime.AutoSize = true;
            this.lbLeftTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftTime.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            this.lbLeftTime.ForeColor = System.Drawing.Color.White;
            this.lbLeftTime.Location = new System.Drawing.Point(316, 5);
            this.lbLeftTime.Name = "lbLeftTime";
            this.lbLeftTime.Size = new System.Drawing.Size(16, 20);
            this.lbLeftTime.TabIndex = 28;
            this.lbLeftTime.Text = "-";
            // 
            // pbLogoTest
            // 
            this.pbLogoTest.BackColor = System.Drawing.Color.Black;
            this.pbLogoTest.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
            this.pbLogoTest.Location = new System.Drawing.Point(75, 192);
            this.pbLogoTest.Name = "pbLogoTest";
            this.pbLogoTest.Size = new System.Drawing.Size(100, 34);
            this.pbLogoTest.TabIndex = 33;
            this.pbLogoTest.TabStop = false;
            this.pbLogoTest.Visible = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Black;
            this.pbLogo.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
            this.pbLogo.Location = new System.Drawing.Point(14, 192);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 34);
            this.pbLogo.TabIndex = 32;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
            this.pbLogo.MouseLeave += new System.EventHandler(this.pbLogo_MouseLeave);
            this.pbLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLogo_MouseMove);
            // 
            // pbFinish
            // 
            this.pbFinish.BackColor = System.Drawing.Color.Transparent;
            this.pbFinish.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.btn_finish_nor;
            this.pbFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFinish.Location = new System.Drawing.Point(696, 201);
            this.pbFinish.Name = "pbFinish";
            this.pbFinish.Size = new System.Drawing.Size(100, 28);
            this.pbFinish.TabIndex = 27;
            this.pbFinish.TabStop = false;
            this.pbFinish.Click += new System.EventHandler(this.pbFinish_Click);
            this.pbFinish.MouseLeave += new System.EventHandler(this.pbFinish_MouseLeave);
            this.pbFinish.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbFinish_MouseMove);
            // 
            // pbUp
            // 
            this.pbUp.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._16_btn_up_nor;
            this.pbUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbUp.Location = new System.Drawing.Point(728, 2);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(28, 28);
            this.pbUp.TabIndex = 24;
            this.pbUp.TabStop = false;
            this.pbUp.Click += new System.EventHandler(this.pbUp_Click);
            this.pbUp.MouseLeave += new System.EventHandler(this.pbUp_MouseLeave);
            this.pbUp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbUp_MouseMove);
            // 
            // pbDown
            // 
            this.pbDown.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._17_btn_down_nor;
            this.pbDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbDown.Location = new System.Drawing.Point(758, 2);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(28, 28);
            this.pbDown.TabIndex = 23;
            this.pbDown.TabStop = false;
            this.pbDown.Click += new System.EventHandler(this.pbDown_Click);
            this.pbDown.MouseLeave += new System.EventHandler(this.pbDown_MouseLeave);
            this.pbDown.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDown_MouseMove);
            // 
            // pbReset
            // 
            this.pbReset.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._08_bt_重設;
            this.pbReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbReset.Location = new System.Drawing.Point(590, 201);
            this.pbReset.Name = "pbReset";
            this.pbReset.Size = new System.Drawing.Size(100, 28);
            this.pbReset.TabIndex = 16;
            this.pbReset.TabStop = false;
            this.pbReset.Click += new System.EventHandler(this.pbReset_Click);
            this.pbReset.MouseLeave += new System.EventHandler(this.pbReset_MouseLeave);
            this.pbReset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbReset_MouseMove);
            // 
            // pbCheckYo
            // 
            this.pbCheckYo.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._07_bt_CHECK唷;
            this.pbCheckYo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCheckYo.Location = new System.Drawing.Point(489, 201);
            this.pbCheckYo.Name = "pbCheckYo";
            this.pbCheckYo.Size = new System.Drawing.Size(100, 28);
            this.pbCheckYo.TabIndex = 15;
            this.pbCheckYo.TabStop = false;
            this.pbCheckYo.Click += new System.EventHandler(this.pbCheckYo_Click);
            this.pbCheckYo.MouseLeave += new System.EventHandler(this.pbCheckYo_MouseLeave);
            this.pbCheckYo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCheckYo_MouseMove);
            // 
            // pbPreview
            // 
            this.pbPreview.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._10_bt_sample_nor;
            this.pbPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPreview.Location = new System.Drawing.Point(383, 201);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(100, 28);
            this.pbPreview.TabIndex = 2;
            this.pbPreview.TabStop = false;
            this.pbPreview.Click += new System.EventHandler(this.pbPreview_Click);
            this.pbPreview.MouseLeave += new System.EventHandler(this.pbPreview_MouseLeave);
            this.pbPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseMove);
            // 
            // pbVideo
            // 
            this.pbVideo.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources._06_bt_影音教學;
            this.pbVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVideo.Location = new System.Drawing.Point(282, 201);
            this.pbVideo.Name = "pbVideo";
            this.pbVideo.Size = new System.Drawing.Size(100, 28);
            this.pbVideo.TabIndex = 1;
            this.pbVideo.TabStop = false;
            this.pbVideo.Visible = false;
            this.pbVideo.Click += new System.EventHandler(this.pbVideo_Click);
            this.pbVideo.MouseLeave += new System.EventHandler(this.pbVideo_MouseLeave);
            this.pbVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbVideo_MouseMove);
            // 
            // ucQuestionBar1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbLogoTest);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lbLeftTime);
            this.Controls.Add(this.pbFinish);
            this.Controls.Add(this.pbUp);
            this.Controls.Add(this.pbDown);
            this.Controls.Add(this.lbCategory);
            this.Controls.Add(this.vqContainer);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.pbReset);
            this.Controls.Add(this.pbCheckYo);
            this.Controls.Add(this.pbPreview);
            this.Controls.Add(this.pbVideo);
            this.DoubleBuffered = true;
            this.Name = "ucQuestionBar1";
            this.Size = new System.Drawing.Size(825, 230);
            this.Load += new System.EventHandler(this.ucQuestionBar1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucQuestionBar1_Paint);
            this.Leave += new System.EventHandler(this.ucQuestionBar1_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckYo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbVideo;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.PictureBox pbReset;
        private System.Windows.Forms.PictureBox pbCheckYo;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lbCategory;
        private System.Windows.Forms.Panel vqContainer;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.PictureBox pbDown;
        private System.Windows.Forms.PictureBox pbUp;
        private System.Windows.Forms.PictureBox pbFinish;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lbLeftTime;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pbLogoTest;
        public System.Windows.Forms.PictureBox pbLogo;
    }
}
