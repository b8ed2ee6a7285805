/*
 * A borderless dialog shown before practice lists the questions of the given assessment, offers
 * the time lengths from the Minutes table and a dark-theme checkbox. The constructor seeds the
 * controls from the caller's previous choices. Picking a question copies its position and source
 * text into QuestionPos and Content. Start converts the chosen minutes to seconds and returns
 * DialogResult.Yes, so callers read the public fields only after that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M10TC01
{
    /// <summary>
    /// 練習前選題：題目、練習時間與深淺主題；有排行榜資格的使用者可看排行榜。
    /// 按開始傳回 DialogResult.Yes，選擇的結果在 QuestionPos、Content、TotalTime、isDark。
    /// </summary>
    public class Review : Form
    {
        public int QuestionPos = 0;
        public string Content = "";
        public int TotalTime = 10 * 60;
        public bool isDark = true;

        private TpAssessment tpa = null;
        /// <summary>
        /// The item order in cbTime matches this array, so cbTime.SelectedIndex indexes straight
        /// into it.
        /// </summary>
        private static readonly int[] Minutes = new int[] { 1, 3, 5, 10, 15, 20, 30, 60 };

        /// <summary>
        /// Defaults to the first question, 10 minutes and dark theme; an assessment with no
        /// questions gives empty content.
        /// </summary>
        public Review(TpAssessment tpa, mainPanel.UseMode mode, bool showRank, string userid)
            : this(tpa, mode, 0, (tpa.lsQuestions.Count > 0) ? tpa.lsQuestions[0].SourceContent : "", 10 * 60, true, showRank, userid)
        {
        }

        public Review(TpAssessment tpa, mainPanel.UseMode mode, int questionPos, string content, int totalTime, bool isDark, bool showRank, string userid)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TC_logo;
            this.tpa = tpa;

            lbTitle.Text = tpa.SubjectName;
            foreach (TpAssessment.Question q in tpa.lsQuestions)
                lstQuestion.Items.Add("第 " + (q.SourceIndex + 1) + " 題　" + q.SourceName);

            foreach (int m in Minutes)
                cbTime.Items.Add(m + " 分鐘");
            // totalTime is in seconds and is divided with integer division: 300 gives 5, which is
            // index 2; 90 gives 1, which is index 0; 420 gives 7, which is not listed, so the
            // 10-minute entry (index 3) is used.
            int pos = Array.IndexOf(Minutes, totalTime / 60);
            cbTime.SelectedIndex = (pos >= 0) ? pos : Array.IndexOf(Minutes, 10);

            chkDark.Checked = isDark;
            // The ranking button appears only when the caller allows it and a ranking URL is set.
            pbRanking.Visible = showRank && ClsPublic.rankWeb.Length > 0;

            // Setting SelectedIndex raises lstQuestion_SelectedIndexChanged, which updates
            // QuestionPos. An out-of-range position leaves nothing selected, so Start refuses
            // until the user picks a question.
            if (questionPos >= 0 && questionPos < lstQuestion.Items.Count)
                lstQuestion.SelectedIndex = questionPos;
            // 選題時 Content 換成該題原文；開啟時保留傳入的內容
            this.Content = content;
            txContent.Text = content;
        }

        private void lstQuestion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event can fire with no selection, which would otherwise index the list with -1.
            if (lstQuestion.SelectedIndex < 0)
                return;
            QuestionPos = lstQuestion.SelectedIndex;
            Content = tpa.lsQuestions[QuestionPos].SourceContent;
            txContent.Text = Content;
        }

        private void pbStart_Click(object sender, EventArgs e)
        {
            if (lstQuestion.SelectedIndex < 0)
            {
                // The TopMost owner keeps the message above this TopMost dialog.
                MessageBox.Show(new Form() { TopMost = true }, "請選擇題目");
                return;
            }
            // For example, index 4 gives 15 minutes, which is 900 seconds.
            TotalTime = Minutes[cbTime.SelectedIndex] * 60;
            isDark = chkDark.Checked;
            // Assigning DialogResult closes a form shown with ShowDialog.
            DialogResult = DialogResult.Yes;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void pbRanking_Click(object sender, EventArgs e)
        {
            // Opens the URL with the shell's default handler.
            System.Diagnostics.Process.Start(ClsPublic.rankWeb);
        }

        private void pbStart_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover image is set on each mouse move, and MouseLeave restores the normal image.
            pbStart.BackgroundImage = Properties.Resources._02_btn_start_hover;
        }

        private void pbStart_MouseLeave(object sender, EventArgs e)
        {
            pbStart.BackgroundImage = Properties.Resources._02_btn_start_nor;
        }

        private void pbRanking_MouseMove(object sender, MouseEventArgs e)
        {
            pbRanking.BackgroundImage = Properties.Resources._03_btn_ranking_hover;
        }

        private void pbRanking_MouseLeave(object sender, EventArgs e)
        {
            pbRanking.BackgroundImage = Properties.Resources._03_btn_ranking_nor;
        }

        private void pbClose_MouseMove(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = Properties.Resources._06_btn_close_hover;
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
        }

        private Label lbTitle;
        private ListBox lstQuestion;
        private TextBox txContent;
        private ComboBox cbTime;
        private CheckBox chkDark;
        private PictureBox pbStart;
        private PictureBox pbRanking;
        private PictureBox pbClose;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FormBorderStyle.None removes the title bar, so pbClose is the visible way to cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.lstQuestion = new System.Windows.Forms.ListBox();
            this.txContent = new System.Windows.Forms.TextBox();
            this.cbTime = new System.Windows.Forms.ComboBox();
            this.chkDark = new System.Windows.Forms.CheckBox();
            this.pbStart = new System.Windows.Forms.PictureBox();
            this.pbRanking = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRanking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(20, 15);
            this.lbTitle.Name = "lbTitle";
            // 
            // lstQuestion
            // 
            this.lstQuestion.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lstQuestion.Location = new System.Drawing.Point(20, 60);
            this.lstQuestion.Name = "lstQuestion";
            this.lstQuestion.Size = new System.Drawing.Size(200, 300);
            this.lstQuestion.TabIndex = 0;
            this.lstQuestion.SelectedIndexChanged += new System.EventHandler(this.lstQuestion_SelectedIndexChanged);
            // 
            // txContent
            // 
            this.txContent.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txContent.Location = new System.Drawing.Point(235, 60);
            this.txContent.Multiline = true;
            this.txContent.Name = "txContent";
            this.txContent.ReadOnly = true;
            this.txContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txContent.Size = new System.Drawing.Size(345, 300);
            this.txContent.TabStop = false;
            // 
            // cbTime
            // 
            this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTime.Location = new System.Drawing.Point(20, 380);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(120, 20);
            this.cbTime.TabIndex = 1;
            // 
            // chkDark
            // 
            this.chkDark.AutoSize = true;
            this.chkDark.BackColor = System.Drawing.Color.Transparent;
            this.chkDark.ForeColor = System.Drawing.Color.White;
            this.chkDark.Location = new System.Drawing.Point(160, 382);
            this.chkDark.Name = "chkDark";
            this.chkDark.TabIndex = 2;
            this.chkDark.Text = "深色主題";
            // 
            // pbStart
            // 
            this.pbStart.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._02_btn_start_nor;
            this.pbStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbStart.Location = new System.Drawing.Point(480, 375);
            this.pbStart.Name = "pbStart";
            this.pbStart.Size = new System.Drawing.Size(100, 35);
            this.pbStart.TabStop = false;
            this.pbStart.Click += new System.EventHandler(this.pbStart_Click);
            this.pbStart.MouseLeave += new System.EventHandler(this.pbStart_MouseLeave);
            this.pbStart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbStart_MouseMove);
            // 
            // pbRanking
            // 
            this.pbRanking.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._03_btn_ranking_nor;
            this.pbRanking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRanking.Location = new System.Drawing.Point(374, 375);
            this.pbRanking.Name = "pbRanking";
            this.pbRanking.Size = new System.Drawing.Size(100, 35);
            this.pbRanking.TabStop = false;
            this.pbRanking.Click += new System.EventHandler(this.pbRanking_Click);
            this.pbRanking.MouseLeave += new System.EventHandler(this.pbRanking_MouseLeave);
            this.pbRanking.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbRanking_MouseMove);
            // 
            // pbClose
            // 
            this.pbClose.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._06_btn_close_nor;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(560, 10);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(30, 30);
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            this.pbClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseMove);
            // 
            // Review
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources.BG_Review;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lstQuestion);
            this.Controls.Add(this.txContent);
            this.Controls.Add(this.cbTime);
            this.Controls.Add(this.chkDark);
            this.Controls.Add(this.pbStart);
            this.Controls.Add(this.pbRanking);
            this.Controls.Add(this.pbClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Review";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "選擇題目";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRanking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
