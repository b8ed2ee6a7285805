namespace TORSALIO.SelleVan.Modules
{
    partial class ucVideo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucVideo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._04_btn_movie_nor;
            this.DoubleBuffered = true;
            this.Name = "ucVideo";
            this.Size = new System.Drawing.Size(60, 40);
            this.Load += new System.EventHandler(this.ucVideo_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucVideo_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ucVideo_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucVideo_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
