namespace TORSALIO.SelleVan.Modules
{
    partial class uscMovie
    {
        private System.Windows.Forms.Label lbTitle;

        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTitle.Location = new System.Drawing.Point(1, 96);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(129, 23);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "影片名稱";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTitle.Click += new System.EventHandler(this.lbTitle_Click);
            // 
            // uscMovie
            // 
            this.BackgroundImage = Properties.Resources._13_btn_play_nor;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lbTitle);
            this.DoubleBuffered = true;
            this.Name = "uscMovie";
            this.Size = new System.Drawing.Size(130, 130);
            this.Load += new System.EventHandler(this.uscMovie_Load);
            this.Click += new System.EventHandler(this.uscMovie_Click);
            this.MouseLeave += new System.EventHandler(this.uscMovie_MouseLeave);
            this.MouseHover += new System.EventHandler(this.uscMovie_MouseMove);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uscMovie_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
