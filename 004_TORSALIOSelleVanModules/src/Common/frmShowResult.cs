/*
 * Dialog that lists one step's grading results, grouped under the step's scoring items. The
 * constructor takes the item list from ProQuestionExtractor.getfullScriptId. It gathers the
 * ResultInfo entries whose QuestionId matches each item, then writes one header row per item,
 * followed by one red row per result. The grand total goes into TotalScores and the bottom label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 顯示一個步驟的評分結果：每個評分項目、扣分與錯誤訊息
    /// </summary>
    internal class frmShowResult : Form
    {
        /// <summary>
        /// 一個評分項目與歸在它名下的結果
        /// </summary>
        public class QuestionResult
        {
            public string QuestionID = "";
            public string QuestionText = "";
            public List<ResultInfo> lsRI = null;
            public QuestionResult(string QuestionID, string QuestionText, List<ResultInfo> lsRI)
            {
                this.QuestionID = QuestionID;
                this.QuestionText = QuestionText;
                this.lsRI = lsRI;
            }
        }

        private ListView lvResult;
        private Label lblTotal;
        private Button btnClose;
        public int TotalScores = 0;

        public frmShowResult(string StepId, List<ResultInfo> lsRI)
        {
            InitializeComponent();
            this.Text = "評分結果 - " + StepId;

            // 結果依 QuestionId 歸到該步驟的評分項目下
            List<QuestionResult> lsQR = new List<QuestionResult>();
            foreach (TORSALIO.Systems.QCreator.Professional.ListItem li in ProQuestionExtractor.getfullScriptId(StepId))
                lsQR.Add(new QuestionResult(li.Id, li.Text, lsRI.FindAll(ri => ri.QuestionId == li.Id)));

            foreach (QuestionResult qr in lsQR)
            {
                int score = 0;
                // For example, two results of -10 and -20 give a header score of -30, and that -30
                // is also added to TotalScores.
                foreach (ResultInfo ri in qr.lsRI) score += ri.TotalScores;
                TotalScores += score;
                ListViewItem item = new ListViewItem(new string[] { qr.QuestionID, qr.QuestionText, score.ToString() });
                // The header row turns red whenever the item has any result, even if its scores
                // add up to 0.
                item.ForeColor = qr.lsRI.Count > 0 ? Color.Red : Color.Green;
                lvResult.Items.Add(item);
                foreach (ResultInfo ri in qr.lsRI)
                    lvResult.Items.Add(new ListViewItem(new string[] { "", "　" + ri.ErrMsg, ri.TotalScores.ToString() }) { ForeColor = Color.Red });
            }
            lblTotal.Text = "扣分合計：" + TotalScores.ToString() + "　　" + (lsRI.Count == 0 ? "全部正確" : "共 " + lsRI.Count.ToString() + " 項錯誤");
        }

        private void InitializeComponent()
        {
            this.lvResult = new ListView();
            this.lblTotal = new Label();
            this.btnClose = new Button();
            this.lvResult.Dock = DockStyle.Fill;
            this.lvResult.View = View.Details;
            this.lvResult.FullRowSelect = true;
            this.lvResult.Columns.Add("項目", 90);
            this.lvResult.Columns.Add("評分內容", 560);
            this.lvResult.Columns.Add("扣分", 60);
            this.lvResult.Name = "lvResult";
            this.lblTotal.Dock = DockStyle.Bottom;
            this.lblTotal.Height = 28;
            this.lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTotal.Name = "lblTotal";
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Text = "關閉";
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += (s, e) => this.Close();
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(760, 480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmShowResult";
        }
    }
}
