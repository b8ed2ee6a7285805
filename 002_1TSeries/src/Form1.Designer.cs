namespace _1TSeries
{
    partial class Form1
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

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.lkRegister = new System.Windows.Forms.LinkLabel();
            this.lkForget = new System.Windows.Forms.LinkLabel();
            this.pbLogin = new System.Windows.Forms.PictureBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.tbGroupCode = new System.Windows.Forms.TextBox();
            this.lbVersion = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbStudentId = new System.Windows.Forms.TextBox();
            this.pbLoginGG = new System.Windows.Forms.PictureBox();
            this.pbLoginFB = new System.Windows.Forms.PictureBox();
            this.pbNewVersion = new System.Windows.Forms.PictureBox();
            this.pbOnline = new System.Windows.Forms.PictureBox();
            this.pbOffline = new System.Windows.Forms.PictureBox();
            this.pbOfflineLogin = new System.Windows.Forms.PictureBox();
            this.txPassWord = new System.Windows.Forms.TextBox();
            this.txUserName = new System.Windows.Forms.TextBox();
            this.txIPort = new System.Windows.Forms.TextBox();
            this.lbState = new System.Windows.Forms.Label();
            this.txPor = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoginGG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoginFB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNewVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOffline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOfflineLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(415, 11);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(27, 27);
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // lbMsg
            // 
            this.lbMsg.BackColor = System.Drawing.Color.Transparent;
            this.lbMsg.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lbMsg.Location = new System.Drawing.Point(139, 400);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(274, 31);
            this.lbMsg.TabIndex = 17;
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lkRegister
            // 
            this.lkRegister.ActiveLinkColor = System.Drawing.Color.LightGreen;
            this.lkRegister.AutoSize = true;
            this.lkRegister.BackColor = System.Drawing.Color.Transparent;
            this.lkRegister.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.lkRegister.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lkRegister.LinkColor = System.Drawing.Color.Black;
            this.lkRegister.Location = new System.Drawing.Point(29, 439);
            this.lkRegister.Name = "lkRegister";
            this.lkRegister.Size = new System.Drawing.Size(105, 24);
            this.lkRegister.TabIndex = 50;
            this.lkRegister.TabStop = true;
            this.lkRegister.Text = "註冊新帳號";
            this.lkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkRegister_LinkClicked);
            // 
            // lkForget
            // 
            this.lkForget.ActiveLinkColor = System.Drawing.Color.LightGreen;
            this.lkForget.AutoSize = true;
            this.lkForget.BackColor = System.Drawing.Color.Transparent;
            this.lkForget.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.lkForget.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lkForget.LinkColor = System.Drawing.Color.Black;
            this.lkForget.Location = new System.Drawing.Point(135, 439);
            this.lkForget.Name = "lkForget";
            this.lkForget.Size = new System.Drawing.Size(105, 24);
            this.lkForget.TabIndex = 53;
            this.lkForget.TabStop = true;
            this.lkForget.Text = "忘記密碼？";
            this.lkForget.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkForget_LinkClicked);
            // 
            // pbLogin
            // 
            this.pbLogin.BackColor = System.Drawing.Color.Transparent;
            this.pbLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLogin.Image = global::_1TSeries.Properties.Resources._02_btn_slogin_nor;
            this.pbLogin.Location = new System.Drawing.Point(35, 350);
            this.pbLogin.Name = "pbLogin";
            this.pbLogin.Size = new System.Drawing.Size(380, 50);
            this.pbLogin.TabIndex = 20;
            this.pbLogin.TabStop = false;
            this.pbLogin.Click += new System.EventHandler(this.pbLogin_Click);
            this.pbLogin.MouseLeave += new System.EventHandler(this.pbLogin_MouseLeave);
            this.pbLogin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLogin_MouseMove);
            // 
            // tbPassword
            // 
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPassword.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbPassword.Location = new System.Drawing.Point(123, 292);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(283, 26);
            this.tbPassword.TabIndex = 26;
            // 
            // tbUsername
            // 
            this.tbUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUsername.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbUsername.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbUsername.Location = new System.Drawing.Point(123, 233);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(283, 26);
            this.tbUsername.TabIndex = 25;
            // 
            // tbGroupCode
            // 
            this.tbGroupCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbGroupCode.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbGroupCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbGroupCode.Location = new System.Drawing.Point(123, 174);
            this.tbGroupCode.MaxLength = 9;
            this.tbGroupCode.Name = "tbGroupCode";
            this.tbGroupCode.Size = new System.Drawing.Size(97, 26);
            this.tbGroupCode.TabIndex = 2;
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbVersion.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbVersion.ForeColor = System.Drawing.Color.Black;
            this.lbVersion.Location = new System.Drawing.Point(367, 41);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(0, 16);
            this.lbVersion.TabIndex = 24;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.Location = new System.Drawing.Point(12, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(176, 40);
            this.panel2.TabIndex = 28;
            this.panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
            // 
            // tbStudentId
            // 
            this.tbStudentId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbStudentId.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbStudentId.Location = new System.Drawing.Point(319, 174);
            this.tbStudentId.Name = "tbStudentId";
            this.tbStudentId.Size = new System.Drawing.Size(90, 26);
            this.tbStudentId.TabIndex = 13;
            this.tbStudentId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbStudentId.Enter += new System.EventHandler(this.tbStudentId_Enter);
            this.tbStudentId.Leave += new System.EventHandler(this.tbStudentId_Leave);
            // 
            // pbLoginGG
            // 
            this.pbLoginGG.BackColor = System.Drawing.Color.Transparent;
            this.pbLoginGG.BackgroundImage = global::_1TSeries.Properties.Resources.btn_login_gg;
            this.pbLoginGG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLoginGG.Location = new System.Drawing.Point(230, 442);
            this.pbLoginGG.Name = "pbLoginGG";
            this.pbLoginGG.Size = new System.Drawing.Size(184, 38);
            this.pbLoginGG.TabIndex = 35;
            this.pbLoginGG.TabStop = false;
            this.pbLoginGG.Tag = "gg";
            this.pbLoginGG.Click += new System.EventHandler(this.pbLoginAPI_Click);
            this.pbLoginGG.MouseLeave += new System.EventHandler(this.pbLoginGG_MouseLeave);
            this.pbLoginGG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLoginGG_MouseMove);
            // 
            // pbLoginFB
            // 
            this.pbLoginFB.BackColor = System.Drawing.Color.Transparent;
            this.pbLoginFB.BackgroundImage = global::_1TSeries.Properties.Resources.btn_login_fb;
            this.pbLoginFB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLoginFB.Location = new System.Drawing.Point(35, 442);
            this.pbLoginFB.Name = "pbLoginFB";
            this.pbLoginFB.Size = new System.Drawing.Size(184, 38);
            this.pbLoginFB.TabIndex = 36;
            this.pbLoginFB.TabStop = false;
            this.pbLoginFB.Tag = "fb";
            this.pbLoginFB.Click += new System.EventHandler(this.pbLoginAPI_Click);
            this.pbLoginFB.MouseLeave += new System.EventHandler(this.pbLoginFB_MouseLeave);
            this.pbLoginFB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLoginFB_MouseMove);
            // 
            // pbNewVersion
            // 
            this.pbNewVersion.BackColor = System.Drawing.Color.Transparent;
            this.pbNewVersion.BackgroundImage = global::_1TSeries.Properties.Resources._03_btn_newversion;
            this.pbNewVersion.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbNewVersion.Location = new System.Drawing.Point(379, 419);
            this.pbNewVersion.Name = "pbNewVersion";
            this.pbNewVersion.Size = new System.Drawing.Size(36, 57);
            this.pbNewVersion.TabIndex = 37;
            this.pbNewVersion.TabStop = false;
            this.pbNewVersion.Visible = false;
            this.pbNewVersion.Click += new System.EventHandler(this.pbNewVersion_Click);
            // 
            // pbOnline
            // 
            this.pbOnline.BackColor = System.Drawing.Color.Transparent;
            this.pbOnline.BackgroundImage = global::_1TSeries.Properties.Resources._01_btn_singletab_nor;
            this.pbOnline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOnline.Location = new System.Drawing.Point(1, 104);
            this.pbOnline.Name = "pbOnline";
            this.pbOnline.Size = new System.Drawing.Size(225, 36);
            this.pbOnline.TabIndex = 39;
            this.pbOnline.TabStop = false;
            this.pbOnline.Click += new System.EventHandler(this.pbOnline_Click);
            this.pbOnline.MouseLeave += new System.EventHandler(this.pbOnline_MouseLeave);
            this.pbOnline.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbOnline_MouseMove);
            // 
            // pbOffline
            // 
            this.pbOffline.BackColor = System.Drawing.Color.Transparent;
            this.pbOffline.BackgroundImage = global::_1TSeries.Properties.Resources._01_btn_mutlitab_nor;
            this.pbOffline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOffline.Location = new System.Drawing.Point(223, 104);
            this.pbOffline.Name = "pbOffline";
            this.pbOffline.Size = new System.Drawing.Size(225, 36);
            this.pbOffline.TabIndex = 40;
            this.pbOffline.TabStop = false;
            this.pbOffline.Click += new System.EventHandler(this.pbOffline_Click);
            this.pbOffline.MouseLeave += new System.EventHandler(this.pbOffline_MouseLeave);
            this.pbOffline.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbOffline_MouseMove);
            // 
            // pbOfflineLogin
            // 
            this.pbOfflineLogin.BackColor = System.Drawing.Color.Transparent;
            this.pbOfflineLogin.BackgroundImage = global::_1TSeries.Properties.Resources._02_btn_slogin_nor;
            this.pbOfflineLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbOfflineLogin.Location = new System.Drawing.Point(35, 350);
            this.pbOfflineLogin.Name = "pbOfflineLogin";
            this.pbOfflineLogin.Size = new System.Drawing.Size(380, 50);
            this.pbOfflineLogin.TabIndex = 41;
            this.pbOfflineLogin.TabStop = false;
            this.pbOfflineLogin.Click += new System.EventHandler(this.pbOfflineLogin_Click);
            this.pbOfflineLogin.MouseLeave += new System.EventHandler(this.pbOfflineLogin_MouseLeave);
            this.pbOfflineLogin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbOfflineLogin_MouseMove);
            // 
            // txPassWord
            // 
            this.txPassWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPassWord.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.txPassWord.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txPassWord.Location = new System.Drawing.Point(123, 292);
            this.txPassWord.Margin = new System.Windows.Forms.Padding(4);
            this.txPassWord.Name = "txPassWord";
            this.txPassWord.PasswordChar = '*';
            this.txPassWord.Size = new System.Drawing.Size(283, 25);
            this.txPassWord.TabIndex = 17;
            // 
            // txUserName
            // 
            this.txUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txUserName.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.txUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txUserName.Location = new System.Drawing.Point(123, 235);
            this.txUserName.Margin = new System.Windows.Forms.Padding(4);
            this.txUserName.Name = "txUserName";
            this.txUserName.Size = new System.Drawing.Size(283, 25);
            this.txUserName.TabIndex = 15;
            // 
            // txIPort
            // 
            this.txIPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txIPort.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.txIPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txIPort.Location = new System.Drawing.Point(123, 176);
            this.txIPort.Margin = new System.Windows.Forms.Padding(4);
            this.txIPort.MaxLength = 18;
            this.txIPort.Name = "txIPort";
            this.txIPort.Size = new System.Drawing.Size(197, 25);
            this.txIPort.TabIndex = 10;
            // 
            // lbState
            // 
            this.lbState.AutoEllipsis = true;
            this.lbState.BackColor = System.Drawing.Color.Transparent;
            this.lbState.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbState.ForeColor = System.Drawing.Color.LightGray;
            this.lbState.Location = new System.Drawing.Point(32, 399);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(341, 23);
            this.lbState.TabIndex = 45;
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txPor
            // 
            this.txPor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPor.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.txPor.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txPor.Location = new System.Drawing.Point(345, 176);
            this.txPor.Margin = new System.Windows.Forms.Padding(4);
            this.txPor.MaxLength = 6;
            this.txPor.Name = "txPor";
            this.txPor.Size = new System.Drawing.Size(59, 25);
            this.txPor.TabIndex = 11;
            this.txPor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Green;
            this.BackgroundImage = global::_1TSeries.Properties.Resources._01_bg_studentlogin;
            this.ClientSize = new System.Drawing.Size(450, 500);
            this.Controls.Add(this.lkForget);
            this.Controls.Add(this.lkRegister);
            this.Controls.Add(this.txPor);
            this.Controls.Add(this.txPassWord);
            this.Controls.Add(this.txUserName);
            this.Controls.Add(this.txIPort);
            this.Controls.Add(this.pbOfflineLogin);
            this.Controls.Add(this.pbOnline);
            this.Controls.Add(this.pbOffline);
            this.Controls.Add(this.pbNewVersion);
            this.Controls.Add(this.pbLoginGG);
            this.Controls.Add(this.pbLoginFB);
            this.Controls.Add(this.tbStudentId);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.tbGroupCode);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.pbLogin);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.lbState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "電腦軟體應用術科測評系統";
            this.TransparencyKey = System.Drawing.Color.Green;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoginGG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoginFB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNewVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOffline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOfflineLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.LinkLabel lkRegister;
        private System.Windows.Forms.LinkLabel lkForget;
        private System.Windows.Forms.TextBox tbUsername;
        public System.Windows.Forms.TextBox tbGroupCode;
        public System.Windows.Forms.PictureBox pbLogin;
        public System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.TextBox tbStudentId;
        private System.Windows.Forms.PictureBox pbLoginGG;
        private System.Windows.Forms.PictureBox pbLoginFB;
        private System.Windows.Forms.PictureBox pbNewVersion;
        private System.Windows.Forms.PictureBox pbOnline;
        private System.Windows.Forms.PictureBox pbOffline;
        private System.Windows.Forms.PictureBox pbOfflineLogin;
        private System.Windows.Forms.TextBox txPassWord;
        private System.Windows.Forms.TextBox txUserName;
        private System.Windows.Forms.TextBox txIPort;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.TextBox txPor;
    }
}
