namespace TORSALIO.SelleVan.Modules
{
    partial class ucViewQuestion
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
            // ucViewQuestion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._05_btn_question_nor;
            this.DoubleBuffered = true;
            this.Name = "ucViewQuestion";
            this.Size = new System.Drawing.Size(60, 40);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucViewQuestion_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ucViewQuestion_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucViewQuestion_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucViewQuestion_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
