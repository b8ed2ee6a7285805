namespace _1TSeries
{
    partial class frmTestMenuB_Offline
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSName = new System.Windows.Forms.Label();
            this.lbCName = new System.Windows.Forms.Label();
            this.txTestID = new System.Windows.Forms.TextBox();
            this.txTester = new System.Windows.Forms.TextBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbLoad = new System.Windows.Forms.PictureBox();
            this.lbSelectMsg = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbQName = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoad)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(41, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 27);
            this.label2.TabIndex = 12;
            this.label2.Text = "准考證號碼：";
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.label2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(62, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 27);
            this.label1.TabIndex = 13;
            this.label1.Text = "考生姓名：";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // lbSName
            // 
            this.lbSName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSName.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSName.Location = new System.Drawing.Point(71, 263);
            this.lbSName.Name = "lbSName";
            this.lbSName.Padding = new System.Windows.Forms.Padding(5);
            this.lbSName.Size = new System.Drawing.Size(310, 35);
            this.lbSName.TabIndex = 12;
            this.lbSName.Text = "分類";
            this.lbSName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.lbSName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.lbSName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // lbCName
            // 
            this.lbCName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCName.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbCName.Location = new System.Drawing.Point(71, 220);
            this.lbCName.Name = "lbCName";
            this.lbCName.Padding = new System.Windows.Forms.Padding(5);
            this.lbCName.Size = new System.Drawing.Size(310, 35);
            this.lbCName.TabIndex = 12;
            this.lbCName.Text = "附件";
            this.lbCName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.lbCName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.lbCName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // txTestID
            // 
            this.txTestID.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txTestID.Location = new System.Drawing.Point(185, 85);
            this.txTestID.MaxLength = 15;
            this.txTestID.Name = "txTestID";
            this.txTestID.Size = new System.Drawing.Size(227, 35);
            this.txTestID.TabIndex = 15;
            // 
            // txTester
            // 
            this.txTester.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txTester.Location = new System.Drawing.Point(185, 48);
            this.txTester.MaxLength = 10;
            this.txTester.Name = "txTester";
            this.txTester.Size = new System.Drawing.Size(227, 35);
            this.txTester.TabIndex = 14;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = global::_1TSeries.Properties.Resources._03_btn_sclose;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(424, 3);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(28, 28);
            this.pbClose.TabIndex = 10;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // pbLoad
            // 
            this.pbLoad.BackColor = System.Drawing.Color.Transparent;
            this.pbLoad.BackgroundImage = global::_1TSeries.Properties.Resources._02_btn_loadfile_nor;
            this.pbLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLoad.Location = new System.Drawing.Point(43, 307);
            this.pbLoad.Name = "pbLoad";
            this.pbLoad.Size = new System.Drawing.Size(368, 55);
            this.pbLoad.TabIndex = 8;
            this.pbLoad.TabStop = false;
            this.pbLoad.Click += new System.EventHandler(this.pbLoad_Click);
            this.pbLoad.MouseLeave += new System.EventHandler(this.pbLoad_MouseLeave);
            this.pbLoad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLoad_MouseMove);
            // 
            // lbSelectMsg
            // 
            this.lbSelectMsg.BackColor = System.Drawing.Color.Transparent;
            this.lbSelectMsg.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.lbSelectMsg.ForeColor = System.Drawing.Color.Blue;
            this.lbSelectMsg.Location = new System.Drawing.Point(42, 369);
            this.lbSelectMsg.Name = "lbSelectMsg";
            this.lbSelectMsg.Size = new System.Drawing.Size(381, 96);
            this.lbSelectMsg.TabIndex = 17;
            this.lbSelectMsg.Text = "載入範例將依題組規定指定檔名進行評分，";
            this.lbSelectMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSelectMsg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.lbSelectMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.lbSelectMsg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(55, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(357, 47);
            this.label3.TabIndex = 16;
            this.label3.Text = "※注意：各附件報表要求輸入的姓名及准考證號碼，\u3000\u3000\u3000   將根據以上您所輸入的資料來進行評分！";
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // lbQName
            // 
            this.lbQName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbQName.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbQName.Location = new System.Drawing.Point(71, 177);
            this.lbQName.Name = "lbQName";
            this.lbQName.Padding = new System.Windows.Forms.Padding(5);
            this.lbQName.Size = new System.Drawing.Size(310, 35);
            this.lbQName.TabIndex = 12;
            this.lbQName.Text = "題組";
            this.lbQName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.lbQName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.lbQName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lbSName);
            this.panel1.Controls.Add(this.lbCName);
            this.panel1.Controls.Add(this.lbQName);
            this.panel1.Controls.Add(this.pbClose);
            this.panel1.Controls.Add(this.pbLoad);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(455, 475);
            this.panel1.TabIndex = 18;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // frmTestMenuB_Offline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::_1TSeries.Properties.Resources._01_bg_testmode_LaborC;
            this.ClientSize = new System.Drawing.Size(455, 475);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txTestID);
            this.Controls.Add(this.txTester);
            this.Controls.Add(this.lbSelectMsg);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTestMenuB_Offline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "載入上傳評分";
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoad)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbSName;
        private System.Windows.Forms.Label lbCName;
        private System.Windows.Forms.TextBox txTestID;
        private System.Windows.Forms.TextBox txTester;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox pbLoad;
        private System.Windows.Forms.Label lbSelectMsg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbQName;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel1;
    }
}
