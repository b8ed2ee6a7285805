namespace TORSALIO.SelleVan.M04WP160
{
    partial class ucReviewExamItem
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
            this.lbQNum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbQNum
            // 
            this.lbQNum.BackColor = System.Drawing.Color.Transparent;
            this.lbQNum.Font = new System.Drawing.Font("微軟正黑體", 16F, System.Drawing.FontStyle.Bold);
            this.lbQNum.ForeColor = System.Drawing.Color.White;
            this.lbQNum.Location = new System.Drawing.Point(31, 2);
            this.lbQNum.Name = "lbQNum";
            this.lbQNum.Size = new System.Drawing.Size(110, 25);
            this.lbQNum.TabIndex = 3;
            this.lbQNum.Text = "題組一";
            this.lbQNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbQNum.Click += new System.EventHandler(this.ucReviewExamItem_Click);
            // 
            // ucReviewExamItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources._10_btn_unskilled_nor;
            this.Controls.Add(this.lbQNum);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ucReviewExamItem";
            this.Size = new System.Drawing.Size(166, 75);
            this.Load += new System.EventHandler(this.ucReviewExamItem_Load);
            this.Click += new System.EventHandler(this.ucReviewExamItem_Click);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbQNum;
    }
}
