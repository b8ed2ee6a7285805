namespace TORSALIO.SelleVan.Modules
{
    partial class frmBG_MovieList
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
            this.SuspendLayout();
            // 
            // frmBG_MovieList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.fullbg;
            this.ClientSize = new System.Drawing.Size(664, 358);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBG_MovieList";
            this.Opacity = 0.7;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "影音教學背景";
            this.Load += new System.EventHandler(this.frmBG_MovieList_Load);
            this.Shown += new System.EventHandler(this.frmBG_MovieList_Shown);
            this.ResumeLayout(false);
        }
    }
}
