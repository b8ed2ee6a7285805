using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M04WP160
{
    partial class frmBugReport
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
            this.lbLocation = new Label();
            this.label3 = new Label();
            this.btnReport = new Button();
            this.label1 = new Label();
            this.tbDesc = new TextBox();
            this.label2 = new Label();
            this.lbHint1 = new Label();
            this.tbEmail = new TextBox();
            this.lbContact = new Label();
            this.pbClose = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLocation
            // 
            this.lbLocation.AutoSize = true;
            this.lbLocation.BackColor = Color.Transparent;
            this.lbLocation.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lbLocation.Location = new Point(98, 321);
            this.lbLocation.Margin = new Padding(5, 0, 5, 0);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new Size(30, 20);
            this.lbLocation.TabIndex = 17;
            this.lbLocation.Text = "---";
            this.lbLocation.MouseDown += new MouseEventHandler(this.frmBugReport_MouseDown);
            this.lbLocation.MouseMove += new MouseEventHandler(this.frmBugReport_MouseMove);
            this.lbLocation.MouseUp += new MouseEventHandler(this.frmBugReport_MouseUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new Point(36, 321);
            this.label3.Margin = new Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 20);
            this.label3.TabIndex = 16;
            this.label3.Text = "試題：";
            this.label3.MouseDown += new MouseEventHandler(this.frmBugReport_MouseDown);
            this.label3.MouseMove += new MouseEventHandler(this.frmBugReport_MouseMove);
            this.label3.MouseUp += new MouseEventHandler(this.frmBugReport_MouseUp);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = Color.LightCoral;
            this.btnReport.FlatStyle = FlatStyle.Popup;
            this.btnReport.Font = new Font("微軟正黑體", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.btnReport.ForeColor = Color.White;
            this.btnReport.Location = new Point(565, 312);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new Size(152, 41);
            this.btnReport.TabIndex = 15;
            this.btnReport.Text = "回　　報";
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new EventHandler(this.btnReport_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.label1.ForeColor = Color.Brown;
            this.label1.Location = new Point(476, 83);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "(必要欄位*)";
            this.label1.MouseDown += new MouseEventHandler(this.frmBugReport_MouseDown);
            this.label1.MouseMove += new MouseEventHandler(this.frmBugReport_MouseMove);
            this.label1.MouseUp += new MouseEventHandler(this.frmBugReport_MouseUp);
            // 
            // tbDesc
            // 
            this.tbDesc.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.tbDesc.Location = new Point(36, 110);
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new Size(681, 196);
            this.tbDesc.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new Point(32, 83);
            this.label2.Margin = new Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(441, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "問題回報會將您目前操作的檔案夾帶寄回，請詳述問題狀況：";
            this.label2.MouseDown += new MouseEventHandler(this.frmBugReport_MouseDown);
            this.label2.MouseMove += new MouseEventHandler(this.frmBugReport_MouseMove);
            this.label2.MouseUp += new MouseEventHandler(this.frmBugReport_MouseUp);
            // 
            // lbHint1
            // 
            this.lbHint1.AutoSize = true;
            this.lbHint1.BackColor = Color.Transparent;
            this.lbHint1.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lbHint1.Location = new Point(379, 48);
            this.lbHint1.Name = "lbHint1";
            this.lbHint1.Size = new Size(163, 20);
            this.lbHint1.TabIndex = 11;
            this.lbHint1.Text = "(僅用以回報處理進度)";
            this.lbHint1.MouseDown += new MouseEventHandler(this.frmBugReport_MouseDown);
            this.lbHint1.MouseMove += new MouseEventHandler(this.frmBugReport_MouseMove);
            this.lbHint1.MouseUp += new MouseEventHandler(this.frmBugReport_MouseUp);
            // 
            // tbEmail
            // 
            this.tbEmail.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.tbEmail.Location = new Point(131, 44);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new Size(241, 29);
            this.tbEmail.TabIndex = 10;
            // 
            // lbContact
            // 
            this.lbContact.AutoSize = true;
            this.lbContact.BackColor = Color.Transparent;
            this.lbContact.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.lbContact.Location = new Point(32, 47);
            this.lbContact.Margin = new Padding(5, 0, 5, 0);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new Size(89, 20);
            this.lbContact.TabIndex = 9;
            this.lbContact.Text = "電子信箱：";
            this.lbContact.MouseDown += new MouseEventHandler(this.frmBugReport_MouseDown);
            this.lbContact.MouseMove += new MouseEventHandler(this.frmBugReport_MouseMove);
            this.lbContact.MouseUp += new MouseEventHandler(this.frmBugReport_MouseUp);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = Color.Transparent;
            this.pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
            this.pbClose.Cursor = Cursors.Arrow;
            this.pbClose.Location = new Point(704, 1);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new Size(45, 19);
            this.pbClose.TabIndex = 18;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new EventHandler(this.pbClose_Click);
            this.pbClose.MouseLeave += new EventHandler(this.pbClose_MouseLeave);
            this.pbClose.MouseMove += new MouseEventHandler(this.pbClose_MouseMove);
            // 
            // frmBugReport
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources._09_bg_exam_Bug_Bg;
            this.ClientSize = new Size(750, 380);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.lbLocation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbHint1);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lbContact);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmBugReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "問題回報";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmBugReport_Load);
            this.MouseDown += new MouseEventHandler(this.frmBugReport_MouseDown);
            this.MouseMove += new MouseEventHandler(this.frmBugReport_MouseMove);
            this.MouseUp += new MouseEventHandler(this.frmBugReport_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lbLocation;
        private Label label3;
        private Button btnReport;
        private Label label1;
        private TextBox tbDesc;
        private Label label2;
        private Label lbHint1;
        private TextBox tbEmail;
        private Label lbContact;
        private PictureBox pbClose;
    }
}
