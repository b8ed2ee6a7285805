namespace TORSALIO.SelleVan.M10TC01
{
    partial class frmUpload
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpload));
            this.pbSure = new System.Windows.Forms.PictureBox();
            this.pbCancel = new System.Windows.Forms.PictureBox();
            this.txNickName = new System.Windows.Forms.TextBox();
            this.pbHead1 = new System.Windows.Forms.PictureBox();
            this.pbHead = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead)).BeginInit();
            this.SuspendLayout();
            // 
            // pbSure
            // 
            this.pbSure.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._10_btn_upload_nor;
            this.pbSure.Location = new System.Drawing.Point(16, 139);
            this.pbSure.Name = "pbSure";
            this.pbSure.Size = new System.Drawing.Size(174, 75);
            this.pbSure.TabIndex = 2;
            this.pbSure.TabStop = false;
            this.pbSure.Click += new System.EventHandler(this.pbSure_Click);
            this.pbSure.MouseLeave += new System.EventHandler(this.pbSure_MouseLeave);
            this.pbSure.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSure_MouseMove);
            // 
            // pbCancel
            // 
            this.pbCancel.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._11_btn_cancel_nor;
            this.pbCancel.Location = new System.Drawing.Point(191, 139);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(174, 75);
            this.pbCancel.TabIndex = 2;
            this.pbCancel.TabStop = false;
            this.pbCancel.Click += new System.EventHandler(this.pbCancel_Click);
            this.pbCancel.MouseLeave += new System.EventHandler(this.pbCancel_MouseLeave);
            this.pbCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCancel_MouseMove);
            // 
            // txNickName
            // 
            this.txNickName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txNickName.Font = new System.Drawing.Font("微軟正黑體", 22F);
            this.txNickName.Location = new System.Drawing.Point(101, 73);
            this.txNickName.MaxLength = 30;
            this.txNickName.Name = "txNickName";
            this.txNickName.Size = new System.Drawing.Size(242, 40);
            this.txNickName.TabIndex = 3;
            // 
            // pbHead1
            // 
            this.pbHead1.BackColor = System.Drawing.Color.Transparent;
            this.pbHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbHead1.Location = new System.Drawing.Point(29, 64);
            this.pbHead1.Name = "pbHead1";
            this.pbHead1.Size = new System.Drawing.Size(55, 55);
            this.pbHead1.TabIndex = 21;
            this.pbHead1.TabStop = false;
            // 
            // pbHead
            // 
            this.pbHead.BackColor = System.Drawing.Color.White;
            this.pbHead.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._09_bg_namemsg_pic;
            this.pbHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbHead.Location = new System.Drawing.Point(23, 59);
            this.pbHead.Name = "pbHead";
            this.pbHead.Size = new System.Drawing.Size(66, 65);
            this.pbHead.TabIndex = 20;
            this.pbHead.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 16F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 28);
            this.label1.TabIndex = 22;
            this.label1.Text = "上傳排行榜成績（題目：GTC100）";
            // 
            // frmUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._09_bg_namemsg;
            this.ClientSize = new System.Drawing.Size(380, 230);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbHead1);
            this.Controls.Add(this.pbHead);
            this.Controls.Add(this.txNickName);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbSure);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUpload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "成績上傳";
            ((System.ComponentModel.ISupportInitialize)(this.pbSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pbSure;
        private System.Windows.Forms.PictureBox pbCancel;
        private System.Windows.Forms.TextBox txNickName;
        private System.Windows.Forms.PictureBox pbHead1;
        private System.Windows.Forms.PictureBox pbHead;
        private System.Windows.Forms.Label label1;
    }
}
