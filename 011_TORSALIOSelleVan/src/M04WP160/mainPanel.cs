/*
 * Hosts a Word automation instance above a question bar. The constructor reads either
 * practice/test parameters or a learning-mode user id, starts Word through NewWord, then builds
 * ucQuestionBar1 with this form, the mode and the raw parameters, and places it in the bottom
 * panel. doUpDown sizes the Word window to leave 230 or 64 pixels for the bar, and Word is quit
 * when the form closes. The other members expose the step descriptions of a category, the result
 * XML collected by the bar, and loading or uploading member state through the state service under
 * a fixed subject id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORSALIO.Systems.QCreator.Professional;
using Word = Microsoft.Office.Interop.Word;

namespace TORSALIO.SelleVan.M04WP160
{
    /// <summary>
    /// 模組主畫面：上方為 Word 視窗，下方 (splitContainer1.Panel2) 為題目列 ucQuestionBar1
    /// </summary>
    public partial class mainPanel : Form
    {
        /// <summary>
        /// Created by NewWord and quit in mainPanel_FormClosed; doUpDown and WordClose act on
        /// whatever instance this field holds at the time.
        /// </summary>
        public Word.Application oWord = null;

        /// <summary>
        /// Seconds; replaced by the third parameter in practice/test mode.
        /// </summary>
        public int totaltime = 3600;
        public bool checkVisible = true;
        public bool examVisible = true;
        /// <summary>
        /// Chooses the height doUpDown reserves below Word: true keeps 230 pixels for the expanded
        /// bar, false keeps 64.
        /// </summary>
        public bool isNormal = true;
        public bool StartLearnModeExam = false;

        public int CategoryIndex = 0;
        public int QuestionIndex = 0;
        public string ExamName = "";
        public string userid = "";

        private ExamData ed = null;
        private string mode = "";
        private ucQuestionBar1 qb = null;

        private const string state_subjectid_ = "GTCDF061";
        private const string state_key_ = "STATE_KEY_PLACEHOLDER";

        /// <summary>
        /// parameters: 練習/測驗為 { 題組類別, 題組, 秒數 }，學習模式為 { 學員代號 (L*、LA*、DEMO*) }
        /// </summary>
        public mainPanel(ExamData ed, string mode, string[] parameters)
        {
            InitializeComponent();

            this.ed = ed;
            this.mode = mode;

            // Three or more parameters are category index, group index and seconds, each parsed
            // with Convert.ToInt32, which throws on non-numeric text. One or two parameters mean
            // learning mode, where only the first is used as the user id. An empty array leaves
            // every default.
            if (parameters.Length >= 3)
            {
                CategoryIndex = Convert.ToInt32(parameters[0]);
                QuestionIndex = Convert.ToInt32(parameters[1]);
                totaltime = Convert.ToInt32(parameters[2]);
            }
            else if (parameters.Length > 0)
            {
                userid = parameters[0];
            }
            // In learning mode CategoryIndex stays 0, so the name comes from the first category;
            // an empty lsQuestion throws here.
            ExamName = ed.lsQuestion[CategoryIndex].QuestionName;

            this.Bounds = Screen.PrimaryScreen.Bounds;

            NewWord();

            qb = new ucQuestionBar1(ed, mode, this, parameters);
            qb.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Panel2.Controls.Add(qb);
        }

        private void mainPanel_Load(object sender, EventArgs e)
        {
            // checkVisible is still true at this point unless a caller changed it between
            // construction and showing the form.
            qb.setCheckYoisible(checkVisible);
        }

        private void mainPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Any exception from Quit is swallowed, so closing the form never fails because of
                // Word.
                oWord.Quit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 開啟新的 Word
        /// </summary>
        public void NewWord()
        {
            oWord = new Word.Application();
            oWord.Visible = true;
            // Turns alerts off so Word dialogs do not block the automated session.
            oWord.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
            oWord.WindowState = Word.WdWindowState.wdWindowStateNormal;
            doUpDown();
        }

        /// <summary>
        /// 關閉所有文件 (不存檔)
        /// </summary>
        public void WordClose()
        {
            try
            {
                // Closes every open document without saving; errors are ignored.
                oWord.Documents.Close(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 題目列展開(isNormal)或收合時，調整 Word 視窗在題目列上方的大小
        /// </summary>
        public void doUpDown()
        {
            try
            {
                oWord.Left = 0;
                oWord.Top = 0;
                oWord.Width = Screen.PrimaryScreen.Bounds.Width;
                // Example: on a 1080-pixel-high screen Word gets 850 pixels when the bar is
                // expanded and 1016 when it is collapsed.
                oWord.Height = Screen.PrimaryScreen.Bounds.Height - (isNormal ? 230 : 64);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 題組類別內各單元與評分項目的說明：代號(小寫，如 w11、w1101) -> 文字
        /// </summary>
        public Dictionary<string, string> getCategoryMap(int categoryIndex)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            // An out-of-range index returns an empty map instead of throwing.
            if (categoryIndex < 0 || categoryIndex >= ed.lsQuestion.Count)
                return map;

            foreach (Category c in ed.lsQuestion[categoryIndex].lsCategory)
            {
                foreach (Step s in c.lsSteps)
                {
                    // Keys are lowercased, steps with a null or empty id are skipped, and the
                    // first step with a given id wins over later duplicates.
                    if (!string.IsNullOrEmpty(s.StepId) && !map.ContainsKey(s.StepId.ToLower()))
                        map.Add(s.StepId.ToLower(), s.StepName);
                }
            }
            return map;
        }

        public string getResultXml()
        {
            return qb.getResultXml();
        }

        /// <summary>
        /// 向會員狀態服務讀取學員資料：[0]=OK, [1]=學員代號, [2]=大頭照(base64), [3]=學習狀態, [4]=評量點數
        /// </summary>
        public List<string> LoadState(string memberId)
        {
            return TORSALIO.Core.MemberState.Load(ClsPublic.getMemberStateUrl(), state_key_, state_subjectid_, memberId);
        }

        /// <summary>
        /// 將本機 state.dat 中該學員本科目的學習狀態上傳到會員狀態服務
        /// </summary>
        public void UpdateState(string learnerId)
        {
            TORSALIO.Core.MemberState.Update(ClsPublic.getMemberStateUrl(), state_key_, state_subjectid_, learnerId);
        }
    }
}
