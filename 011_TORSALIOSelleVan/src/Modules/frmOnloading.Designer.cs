namespace TORSALIO.SelleVan.Modules
{
    partial class frmOnloading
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pbWaitLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pbWaitLogo
            // 
            this.pbWaitLogo.Image = global::TORSALIO.SelleVan.M04WP160.Properties.Resources.ZENDETRO_1L_DOC;
            this.pbWaitLogo.Location = new System.Drawing.Point(227, 119);
            this.pbWaitLogo.Name = "pbWaitLogo";
            this.pbWaitLogo.Size = new System.Drawing.Size(457, 192);
            this.pbWaitLogo.TabIndex = 0;
            this.pbWaitLogo.TabStop = false;
            // 
            // frmOnloading
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(43, 87, 153);
            this.ClientSize = new System.Drawing.Size(827, 343);
            this.Controls.Add(this.pbWaitLogo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmOnloading";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOnloading_FormClosed);
            this.Load += new System.EventHandler(this.frmOnloading_Load);
            this.Shown += new System.EventHandler(this.frmOnloading_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pbWaitLogo;
        private System.Windows.Forms.Timer timer1;
    }
}
