namespace _1TSeries
{
  partial class frmTestMenuC_Offline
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
      this.lbSName = new System.Windows.Forms.Label();
      this.lbQName = new System.Windows.Forms.Label();
      this.pbClose = new System.Windows.Forms.PictureBox();
      this.pbLoad = new System.Windows.Forms.PictureBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cbEtype = new System.Windows.Forms.ComboBox();
      this.lbSelectMsg = new System.Windows.Forms.Label();
      this.txTestID = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
      this.txTestNum = new System.Windows.Forms.TextBox();
      this.txTester = new System.Windows.Forms.TextBox();
      this.cbQuestion = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.panel1 = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbLoad)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lbSName
      // 
      this.lbSName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lbSName.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.lbSName.Location = new System.Drawing.Point(40, 235);
      this.lbSName.Name = "lbSName";
      this.lbSName.Padding = new System.Windows.Forms.Padding(5);
      this.lbSName.Size = new System.Drawing.Size(175, 35);
      this.lbSName.TabIndex = 13;
      this.lbSName.Text = "分類";
      this.lbSName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.lbSName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.lbSName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // lbQName
      // 
      this.lbQName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lbQName.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.lbQName.Location = new System.Drawing.Point(233, 235);
      this.lbQName.Name = "lbQName";
      this.lbQName.Padding = new System.Windows.Forms.Padding(5);
      this.lbQName.Size = new System.Drawing.Size(175, 35);
      this.lbQName.TabIndex = 14;
      this.lbQName.Text = "題組";
      this.lbQName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.lbQName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.lbQName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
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
      this.pbLoad.Location = new System.Drawing.Point(40, 283);
      this.pbLoad.Name = "pbLoad";
      this.pbLoad.Size = new System.Drawing.Size(368, 55);
      this.pbLoad.TabIndex = 8;
      this.pbLoad.TabStop = false;
      this.pbLoad.Click += new System.EventHandler(this.pbLoad_Click);
      this.pbLoad.MouseLeave += new System.EventHandler(this.pbLoad_MouseLeave);
      this.pbLoad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLoad_MouseMove);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(33, 132);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(138, 27);
      this.label4.TabIndex = 0;
      this.label4.Text = "准考證號碼：";
      this.label4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.label4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.label4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(96, 94);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(75, 27);
      this.label2.TabIndex = 0;
      this.label2.Text = "座號：";
      this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.label2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // cbEtype
      // 
      this.cbEtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbEtype.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbEtype.FormattingEnabled = true;
      this.cbEtype.Location = new System.Drawing.Point(40, 235);
      this.cbEtype.Name = "cbEtype";
      this.cbEtype.Size = new System.Drawing.Size(175, 35);
      this.cbEtype.TabIndex = 4;
      this.cbEtype.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.cbEtype.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.cbEtype.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // lbSelectMsg
      // 
      this.lbSelectMsg.BackColor = System.Drawing.Color.Transparent;
      this.lbSelectMsg.Font = new System.Drawing.Font("微軟正黑體", 10F);
      this.lbSelectMsg.ForeColor = System.Drawing.Color.DarkBlue;
      this.lbSelectMsg.Location = new System.Drawing.Point(5, 341);
      this.lbSelectMsg.Margin = new System.Windows.Forms.Padding(0);
      this.lbSelectMsg.Name = "lbSelectMsg";
      this.lbSelectMsg.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
      this.lbSelectMsg.Size = new System.Drawing.Size(445, 128);
      this.lbSelectMsg.TabIndex = 15;
      this.lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：\r\n【合併列印】\r\n　> 原始設定檔案：姓名+座號+m (例如：王小明99m.docx)\r\n　> 結果檔案：姓名+座號+a (例如：王小明99a.docx)\r\n【文書處理】\r\n　> 結果檔案：姓名+座號 (例如：王小明99.docx)";
      this.lbSelectMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbSelectMsg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.lbSelectMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.lbSelectMsg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // txTestID
      // 
      this.txTestID.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txTestID.Location = new System.Drawing.Point(177, 129);
      this.txTestID.MaxLength = 15;
      this.txTestID.Name = "txTestID";
      this.txTestID.Size = new System.Drawing.Size(227, 35);
      this.txTestID.TabIndex = 2;
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.label3.ForeColor = System.Drawing.Color.Red;
      this.label3.Location = new System.Drawing.Point(48, 183);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(360, 47);
      this.label3.TabIndex = 4;
      this.label3.Text = "※注意：各附件報表要求輸入的姓名及座號等資訊，\u3000\u3000\u3000   將根據以上您所輸入的資料來進行評分！";
      this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // txTestNum
      // 
      this.txTestNum.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txTestNum.Location = new System.Drawing.Point(177, 91);
      this.txTestNum.MaxLength = 15;
      this.txTestNum.Name = "txTestNum";
      this.txTestNum.Size = new System.Drawing.Size(227, 35);
      this.txTestNum.TabIndex = 14;
      // 
      // txTester
      // 
      this.txTester.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txTester.Location = new System.Drawing.Point(177, 54);
      this.txTester.MaxLength = 10;
      this.txTester.Name = "txTester";
      this.txTester.Size = new System.Drawing.Size(227, 35);
      this.txTester.TabIndex = 13;
      // 
      // cbQuestion
      // 
      this.cbQuestion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbQuestion.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbQuestion.FormattingEnabled = true;
      this.cbQuestion.Location = new System.Drawing.Point(233, 235);
      this.cbQuestion.Name = "cbQuestion";
      this.cbQuestion.Size = new System.Drawing.Size(175, 35);
      this.cbQuestion.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(54, 57);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(117, 27);
      this.label1.TabIndex = 12;
      this.label1.Text = "考生姓名：";
      this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Transparent;
      this.panel1.Controls.Add(this.lbSName);
      this.panel1.Controls.Add(this.lbQName);
      this.panel1.Controls.Add(this.pbClose);
      this.panel1.Controls.Add(this.txTestID);
      this.panel1.Controls.Add(this.pbLoad);
      this.panel1.Controls.Add(this.label4);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.cbEtype);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.cbQuestion);
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(455, 475);
      this.panel1.TabIndex = 16;
      this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
      this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
      this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
      // 
      // frmTestMenuC_Offline
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::_1TSeries.Properties.Resources._01_bg_testmode_LaborC;
      this.ClientSize = new System.Drawing.Size(455, 475);
      this.Controls.Add(this.lbSelectMsg);
      this.Controls.Add(this.txTestNum);
      this.Controls.Add(this.txTester);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmTestMenuC_Offline";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "載入上傳評分";
      this.Load += new System.EventHandler(this.frmTestMenuC_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbLoad)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lbSName;
    private System.Windows.Forms.Label lbQName;
    private System.Windows.Forms.PictureBox pbClose;
    private System.Windows.Forms.PictureBox pbLoad;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cbEtype;
    private System.Windows.Forms.Label lbSelectMsg;
    private System.Windows.Forms.TextBox txTestID;
    private System.Windows.Forms.Label label3;
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private System.Windows.Forms.TextBox txTestNum;
    private System.Windows.Forms.TextBox txTester;
    private System.Windows.Forms.ComboBox cbQuestion;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Panel panel1;
  }
}
