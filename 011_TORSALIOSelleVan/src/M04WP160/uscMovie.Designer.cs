namespace TORSALIO.SelleVan.M04WP160
{
    partial class uscMovie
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

        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTitle.Location = new System.Drawing.Point(3, 54);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(108, 23);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "-";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTitle.Click += new System.EventHandler(this.lbTitle_Click);
            // 
            // uscMovie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.btn_play_nor;
            this.Controls.Add(this.lbTitle);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "uscMovie";
            this.Size = new System.Drawing.Size(110, 90);
            this.Load += new System.EventHandler(this.uscMovie_Load);
            this.Click += new System.EventHandler(this.uscMovie_Click);
            this.MouseLeave += new System.EventHandler(this.uscMovie_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uscMovie_MouseMove);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbTitle;
    }
}
