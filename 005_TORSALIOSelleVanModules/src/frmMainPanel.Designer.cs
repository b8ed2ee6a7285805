namespace TORSALIO.SelleVan.Modules
{
    partial class frmMainPanel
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

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.flpOffice = new System.Windows.Forms.FlowLayoutPanel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPower = new System.Windows.Forms.PictureBox();
            this.btnFinish = new System.Windows.Forms.PictureBox();
            this.btnCheck = new System.Windows.Forms.PictureBox();
            this.btnLoad = new System.Windows.Forms.PictureBox();
            this.btnVideo = new System.Windows.Forms.PictureBox();
            this.btnBug = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvSteps = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.pnlTop.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_bg_taskbar;
            this.pnlTop.Controls.Add(this.flpOffice);
            this.pnlTop.Controls.Add(this.flpButtons);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1024, 44);
            // 
            // flpOffice：開啟中的 Office 文件
            // 
            this.flpOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpOffice.Name = "flpOffice";
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnPower);
            this.flpButtons.Controls.Add(this.btnFinish);
            this.flpButtons.Controls.Add(this.btnCheck);
            this.flpButtons.Controls.Add(this.btnLoad);
            this.flpButtons.Controls.Add(this.btnVideo);
            this.flpButtons.Controls.Add(this.btnBug);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(400, 44);
            // 
            // 按鈕
            // 
            this.btnPower.Image = global::TORSALIO.SelleVan.Modules.Properties.Resources._05_btn_Power_nor;
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(60, 40);
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            this.btnFinish.Image = global::TORSALIO.SelleVan.Modules.Properties.Resources.btn_finish_nor;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(60, 40);
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            this.btnCheck.Image = global::TORSALIO.SelleVan.Modules.Properties.Resources._04_btn_maincheck_nor;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 40);
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            this.btnLoad.Image = global::TORSALIO.SelleVan.Modules.Properties.Resources._06_btn_mainload_nor;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(60, 40);
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.btnVideo.Image = global::TORSALIO.SelleVan.Modules.Properties.Resources._08_btn_mainmovie_nor;
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.Size = new System.Drawing.Size(60, 40);
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            this.btnBug.Image = global::TORSALIO.SelleVan.Modules.Properties.Resources.btn_Report_nor;
            this.btnBug.Name = "btnBug";
            this.btnBug.Size = new System.Drawing.Size(60, 40);
            this.btnBug.Click += new System.EventHandler(this.btnBug_Click);
            // 
            // splitContainer1：左邊題目清單，右邊文件與說明
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tvSteps);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1024, 724);
            this.splitContainer1.SplitterDistance = 220;
            // 
            // tvSteps
            // 
            this.tvSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSteps.HideSelection = false;
            this.tvSteps.Name = "tvSteps";
            this.tvSteps.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSteps_AfterSelect);
            // 
            // splitContainer2：上方 Office 編輯器，下方題目說明
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel2.Controls.Add(this.tbDesc);
            this.splitContainer2.Size = new System.Drawing.Size(800, 724);
            this.splitContainer2.SplitterDistance = 540;
            // 
            // tbDesc
            // 
            this.tbDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.ReadOnly = true;
            this.tbDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // frmMainPanel
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmMainPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlTop.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.FlowLayoutPanel flpOffice;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.PictureBox btnPower;
        private System.Windows.Forms.PictureBox btnFinish;
        private System.Windows.Forms.PictureBox btnCheck;
        private System.Windows.Forms.PictureBox btnLoad;
        private System.Windows.Forms.PictureBox btnVideo;
        private System.Windows.Forms.PictureBox btnBug;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvSteps;
        public System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox tbDesc;
    }
}
