namespace TORSALIO.SelleVan.Modules
{
    partial class ucPreview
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
            // ucPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._03_btn_showpic_nor;
            this.DoubleBuffered = true;
            this.Name = "ucPreview";
            this.Size = new System.Drawing.Size(60, 40);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucPreview_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ucPreview_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucPreview_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucPreview_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
