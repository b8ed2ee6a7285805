namespace _1TSeries
{
    partial class showFinalResult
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(showFinalResult));
            this.lbName = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbPassText = new System.Windows.Forms.Label();
            this.vqContainer = new System.Windows.Forms.Panel();
            this.lbStar3 = new System.Windows.Forms.Label();
            this.lbStar4 = new System.Windows.Forms.Label();
            this.lbDCircle3 = new System.Windows.Forms.Label();
            this.lbDCircle4 = new System.Windows.Forms.Label();
            this.lbCircle3 = new System.Windows.Forms.Label();
            this.lbCircle4 = new System.Windows.Forms.Label();
            this.lbTriangle3 = new System.Windows.Forms.Label();
            this.lbTriangle4 = new System.Windows.Forms.Label();
            this.lbSharp3 = new System.Windows.Forms.Label();
            this.lbSharp4 = new System.Windows.Forms.Label();
            this.lbSum3 = new System.Windows.Forms.Label();
            this.lbSum4 = new System.Windows.Forms.Label();
            this.lbTotalSubs = new System.Windows.Forms.Label();
            this.lbTotalScores = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.questionNum = new System.Windows.Forms.Label();
            this.lbStudentNum = new System.Windows.Forms.Label();
            this.lbStudentID = new System.Windows.Forms.Label();
            this.lbWord = new System.Windows.Forms.Label();
            this.lbMerge = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbName.Location = new System.Drawing.Point(143, 51);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(118, 23);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "王大明";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDate
            // 
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbDate.Location = new System.Drawing.Point(405, 51);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(118, 23);
            this.lbDate.TabIndex = 1;
            this.lbDate.Text = "2014/1/1";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPassText
            // 
            this.lbPassText.BackColor = System.Drawing.Color.Transparent;
            this.lbPassText.Font = new System.Drawing.Font("微軟正黑體", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbPassText.Location = new System.Drawing.Point(665, 51);
            this.lbPassText.Name = "lbPassText";
            this.lbPassText.Size = new System.Drawing.Size(118, 58);
            this.lbPassText.TabIndex = 2;
            this.lbPassText.Text = "合格";
            this.lbPassText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vqContainer
            // 
            this.vqContainer.AutoScroll = true;
            this.vqContainer.BackColor = System.Drawing.Color.White;
            this.vqContainer.Location = new System.Drawing.Point(18, 152);
            this.vqContainer.Name = "vqContainer";
            this.vqContainer.Size = new System.Drawing.Size(764, 283);
            this.vqContainer.TabIndex = 3;
            // 
            // lbStar3
            // 
            this.lbStar3.BackColor = System.Drawing.Color.Transparent;
            this.lbStar3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbStar3.Location = new System.Drawing.Point(210, 487);
            this.lbStar3.Name = "lbStar3";
            this.lbStar3.Size = new System.Drawing.Size(65, 23);
            this.lbStar3.TabIndex = 4;
            this.lbStar3.Text = "100";
            this.lbStar3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbStar4
            // 
            this.lbStar4.BackColor = System.Drawing.Color.Transparent;
            this.lbStar4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbStar4.Location = new System.Drawing.Point(210, 520);
            this.lbStar4.Name = "lbStar4";
            this.lbStar4.Size = new System.Drawing.Size(65, 23);
            this.lbStar4.TabIndex = 5;
            this.lbStar4.Text = "100";
            this.lbStar4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDCircle3
            // 
            this.lbDCircle3.BackColor = System.Drawing.Color.Transparent;
            this.lbDCircle3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbDCircle3.Location = new System.Drawing.Point(283, 487);
            this.lbDCircle3.Name = "lbDCircle3";
            this.lbDCircle3.Size = new System.Drawing.Size(65, 23);
            this.lbDCircle3.TabIndex = 6;
            this.lbDCircle3.Text = "100";
            this.lbDCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDCircle4
            // 
            this.lbDCircle4.BackColor = System.Drawing.Color.Transparent;
            this.lbDCircle4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbDCircle4.Location = new System.Drawing.Point(283, 520);
            this.lbDCircle4.Name = "lbDCircle4";
            this.lbDCircle4.Size = new System.Drawing.Size(65, 23);
            this.lbDCircle4.TabIndex = 7;
            this.lbDCircle4.Text = "100";
            this.lbDCircle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCircle3
            // 
            this.lbCircle3.BackColor = System.Drawing.Color.Transparent;
            this.lbCircle3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbCircle3.Location = new System.Drawing.Point(357, 487);
            this.lbCircle3.Name = "lbCircle3";
            this.lbCircle3.Size = new System.Drawing.Size(65, 23);
            this.lbCircle3.TabIndex = 8;
            this.lbCircle3.Text = "100";
            this.lbCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCircle4
            // 
            this.lbCircle4.BackColor = System.Drawing.Color.Transparent;
            this.lbCircle4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbCircle4.Location = new System.Drawing.Point(357, 520);
            this.lbCircle4.Name = "lbCircle4";
            this.lbCircle4.Size = new System.Drawing.Size(65, 23);
            this.lbCircle4.TabIndex = 9;
            this.lbCircle4.Text = "100";
            this.lbCircle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTriangle3
            // 
            this.lbTriangle3.BackColor = System.Drawing.Color.Transparent;
            this.lbTriangle3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTriangle3.Location = new System.Drawing.Point(432, 487);
            this.lbTriangle3.Name = "lbTriangle3";
            this.lbTriangle3.Size = new System.Drawing.Size(65, 23);
            this.lbTriangle3.TabIndex = 10;
            this.lbTriangle3.Text = "100";
            this.lbTriangle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTriangle4
            // 
            this.lbTriangle4.BackColor = System.Drawing.Color.Transparent;
            this.lbTriangle4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTriangle4.Location = new System.Drawing.Point(432, 521);
            this.lbTriangle4.Name = "lbTriangle4";
            this.lbTriangle4.Size = new System.Drawing.Size(65, 23);
            this.lbTriangle4.TabIndex = 11;
            this.lbTriangle4.Text = "100";
            this.lbTriangle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSharp3
            // 
            this.lbSharp3.BackColor = System.Drawing.Color.Transparent;
            this.lbSharp3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSharp3.Location = new System.Drawing.Point(505, 487);
            this.lbSharp3.Name = "lbSharp3";
            this.lbSharp3.Size = new System.Drawing.Size(65, 23);
            this.lbSharp3.TabIndex = 12;
            this.lbSharp3.Text = "100";
            this.lbSharp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSharp4
            // 
            this.lbSharp4.BackColor = System.Drawing.Color.Transparent;
            this.lbSharp4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSharp4.Location = new System.Drawing.Point(505, 521);
            this.lbSharp4.Name = "lbSharp4";
            this.lbSharp4.Size = new System.Drawing.Size(65, 23);
            this.lbSharp4.TabIndex = 13;
            this.lbSharp4.Text = "100";
            this.lbSharp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSum3
            // 
            this.lbSum3.BackColor = System.Drawing.Color.Transparent;
            this.lbSum3.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSum3.Location = new System.Drawing.Point(580, 487);
            this.lbSum3.Name = "lbSum3";
            this.lbSum3.Size = new System.Drawing.Size(65, 23);
            this.lbSum3.TabIndex = 14;
            this.lbSum3.Text = "0";
            this.lbSum3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSum4
            // 
            this.lbSum4.BackColor = System.Drawing.Color.Transparent;
            this.lbSum4.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbSum4.Location = new System.Drawing.Point(580, 521);
            this.lbSum4.Name = "lbSum4";
            this.lbSum4.Size = new System.Drawing.Size(65, 23);
            this.lbSum4.TabIndex = 15;
            this.lbSum4.Text = "0";
            this.lbSum4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTotalSubs
            // 
            this.lbTotalSubs.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalSubs.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTotalSubs.Location = new System.Drawing.Point(210, 554);
            this.lbTotalSubs.Name = "lbTotalSubs";
            this.lbTotalSubs.Size = new System.Drawing.Size(212, 30);
            this.lbTotalSubs.TabIndex = 16;
            this.lbTotalSubs.Text = "100";
            this.lbTotalSubs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTotalScores
            // 
            this.lbTotalScores.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalScores.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTotalScores.Location = new System.Drawing.Point(580, 554);
            this.lbTotalScores.Name = "lbTotalScores";
            this.lbTotalScores.Size = new System.Drawing.Size(202, 30);
            this.lbTotalScores.TabIndex = 17;
            this.lbTotalScores.Text = "100";
            this.lbTotalScores.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(14, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 19);
            this.label2.TabIndex = 18;
            this.label2.Text = "丙級檢定文書處理";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = global::_1TSeries.Properties.Resources._03_btn_rclose;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(757, 12);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(32, 32);
            this.pbClose.TabIndex = 19;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // questionNum
            // 
            this.questionNum.AutoSize = true;
            this.questionNum.BackColor = System.Drawing.Color.Transparent;
            this.questionNum.Font = new System.Drawing.Font("新細明體", 14.25F);
            this.questionNum.Location = new System.Drawing.Point(226, 20);
            this.questionNum.Name = "questionNum";
            this.questionNum.Size = new System.Drawing.Size(66, 19);
            this.questionNum.TabIndex = 20;
            this.questionNum.Text = "題組一";
            // 
            // lbStudentNum
            // 
            this.lbStudentNum.BackColor = System.Drawing.Color.Transparent;
            this.lbStudentNum.Font = new System.Drawing.Font("微軟正黑體", 14.25F);
            this.lbStudentNum.Location = new System.Drawing.Point(408, 85);
            this.lbStudentNum.Name = "lbStudentNum";
            this.lbStudentNum.Size = new System.Drawing.Size(114, 24);
            this.lbStudentNum.TabIndex = 21;
            this.lbStudentNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbStudentID
            // 
            this.lbStudentID.BackColor = System.Drawing.Color.Transparent;
            this.lbStudentID.Font = new System.Drawing.Font("微軟正黑體", 14.25F);
            this.lbStudentID.Location = new System.Drawing.Point(147, 85);
            this.lbStudentID.Name = "lbStudentID";
            this.lbStudentID.Size = new System.Drawing.Size(114, 24);
            this.lbStudentID.TabIndex = 21;
            this.lbStudentID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbWord
            // 
            this.lbWord.BackColor = System.Drawing.Color.Transparent;
            this.lbWord.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbWord.ForeColor = System.Drawing.Color.Red;
            this.lbWord.Location = new System.Drawing.Point(639, 521);
            this.lbWord.Name = "lbWord";
            this.lbWord.Size = new System.Drawing.Size(156, 23);
            this.lbWord.TabIndex = 25;
            this.lbWord.Text = "無扣分上限";
            this.lbWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMerge
            // 
            this.lbMerge.BackColor = System.Drawing.Color.Transparent;
            this.lbMerge.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbMerge.ForeColor = System.Drawing.Color.Red;
            this.lbMerge.Location = new System.Drawing.Point(639, 487);
            this.lbMerge.Name = "lbMerge";
            this.lbMerge.Size = new System.Drawing.Size(157, 23);
            this.lbMerge.TabIndex = 24;
            this.lbMerge.Text = "單一測驗扣分無上限";
            this.lbMerge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // showFinalResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Purple;
            this.BackgroundImage = global::_1TSeries.Properties.Resources._21_bg;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lbWord);
            this.Controls.Add(this.lbMerge);
            this.Controls.Add(this.lbStudentID);
            this.Controls.Add(this.lbStudentNum);
            this.Controls.Add(this.questionNum);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTotalScores);
            this.Controls.Add(this.lbTotalSubs);
            this.Controls.Add(this.lbSum4);
            this.Controls.Add(this.lbSum3);
            this.Controls.Add(this.lbSharp4);
            this.Controls.Add(this.lbSharp3);
            this.Controls.Add(this.lbTriangle4);
            this.Controls.Add(this.lbTriangle3);
            this.Controls.Add(this.lbCircle4);
            this.Controls.Add(this.lbCircle3);
            this.Controls.Add(this.lbDCircle4);
            this.Controls.Add(this.lbDCircle3);
            this.Controls.Add(this.lbStar4);
            this.Controls.Add(this.lbStar3);
            this.Controls.Add(this.vqContainer);
            this.Controls.Add(this.lbPassText);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.lbName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "showFinalResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "showFinalResult";
            this.TransparencyKey = System.Drawing.Color.Purple;
            this.Load += new System.EventHandler(this.showFinalResult_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.showFinalResult_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lbPassText;
        private System.Windows.Forms.Panel vqContainer;
        private System.Windows.Forms.Label lbStar3;
        private System.Windows.Forms.Label lbStar4;
        private System.Windows.Forms.Label lbDCircle3;
        private System.Windows.Forms.Label lbDCircle4;
        private System.Windows.Forms.Label lbCircle3;
        private System.Windows.Forms.Label lbCircle4;
        private System.Windows.Forms.Label lbTriangle3;
        private System.Windows.Forms.Label lbTriangle4;
        private System.Windows.Forms.Label lbSharp3;
        private System.Windows.Forms.Label lbSharp4;
        private System.Windows.Forms.Label lbSum3;
        private System.Windows.Forms.Label lbSum4;
        private System.Windows.Forms.Label lbTotalSubs;
        private System.Windows.Forms.Label lbTotalScores;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label questionNum;
        private System.Windows.Forms.Label lbStudentNum;
        private System.Windows.Forms.Label lbStudentID;
        private System.Windows.Forms.Label lbWord;
        private System.Windows.Forms.Label lbMerge;
    }
}
