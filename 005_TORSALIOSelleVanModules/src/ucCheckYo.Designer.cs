namespace TORSALIO.SelleVan.Modules
{
    partial class ucCheckYo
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
            // ucCheckYo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._02_btn_check_nor;
            this.DoubleBuffered = true;
            this.Name = "ucCheckYo";
            this.Size = new System.Drawing.Size(60, 40);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCheckYo_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucCheckYo_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ucCheckYo_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucCheckYo_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucCheckYo_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
