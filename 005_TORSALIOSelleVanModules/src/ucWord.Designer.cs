namespace TORSALIO.SelleVan.Modules
{
    partial class ucWord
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CloseCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseCToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 26);
            // 
            // CloseCToolStripMenuItem
            // 
            this.CloseCToolStripMenuItem.Name = "CloseCToolStripMenuItem";
            this.CloseCToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.CloseCToolStripMenuItem.Text = "關閉(&C)";
            this.CloseCToolStripMenuItem.Click += new System.EventHandler(this.CloseCToolStripMenuItem_Click);
            // 
            // ucWord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._06_btn_word_nor;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.DoubleBuffered = true;
            this.Name = "ucWord";
            this.Size = new System.Drawing.Size(60, 40);
            this.Load += new System.EventHandler(this.ucWord_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucWord_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucWord_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ucWord_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucWord_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucWord_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CloseCToolStripMenuItem;
    }
}
