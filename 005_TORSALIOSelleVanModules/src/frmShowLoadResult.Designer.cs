namespace TORSALIO.SelleVan.Modules
{
    partial class frmShowLoadResult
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbScore = new System.Windows.Forms.Label();
            this.lvResult = new System.Windows.Forms.ListView();
            this.chItem = new System.Windows.Forms.ColumnHeader();
            this.chScore = new System.Windows.Forms.ColumnHeader();
            this.chMessage = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("新細明體", 14F, System.Drawing.FontStyle.Bold);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(784, 36);
            this.lbTitle.Text = "評分結果";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbScore
            // 
            this.lbScore.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbScore.Font = new System.Drawing.Font("新細明體", 12F);
            this.lbScore.ForeColor = System.Drawing.Color.Red;
            this.lbScore.Name = "lbScore";
            this.lbScore.Size = new System.Drawing.Size(784, 28);
            this.lbScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvResult
            // 
            this.lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chItem, this.chScore, this.chMessage });
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.FullRowSelect = true;
            this.lvResult.Name = "lvResult";
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.chItem.Text = "評分項目";
            this.chItem.Width = 320;
            this.chScore.Text = "扣分";
            this.chScore.Width = 60;
            this.chMessage.Text = "說明";
            this.chMessage.Width = 380;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(784, 32);
            this.btnClose.Text = "關閉";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmShowLoadResult
            // 
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbScore);
            this.Controls.Add(this.lbTitle);
            this.Name = "frmShowLoadResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "評分結果";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbScore;
        private System.Windows.Forms.ListView lvResult;
        private System.Windows.Forms.ColumnHeader chItem;
        private System.Windows.Forms.ColumnHeader chScore;
        private System.Windows.Forms.ColumnHeader chMessage;
        private System.Windows.Forms.Button btnClose;
    }
}
