/*
 * Practice and test window. The constructor fills the tree from ExamData with question, category
 * and step levels. Selecting a step calls OpenStep, which writes the step's attachment to the temp
 * folder and opens it in the EDOffice control, or starts a new document when it has none. The
 * grading button calls CheckStep, which runs CustomScript.CheckExam behind a wait screen. The
 * static OnCheckExamFinish event then stores the results in LastResult and, outside Loading mode,
 * shows them in frmShowResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxEDOfficeLib;
using TORSALIO.Buffer;
using TORSALIO.Systems.QCreator.Professional;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 練習／測驗視窗：左側為題組與步驟清單，右側為 EDOffice 編輯區；
    /// 「評分」以 CustomScript.CheckExam 檢查目前的文件，並顯示 OnCheckExamFinish 傳回的結果。
    /// </summary>
    internal class frmMainPanel : Form
    {
        ExamData examData = null;
        ModuleMode mode = ModuleMode.Learning;
        string[] settings = null;
        BufferManager bm = new BufferManager();

        public TreeView tvSteps;
        public AxEDOffice axEDOffice1;
        public SplitContainer splitContainer1;
        private ToolStrip tsMain;
        private ToolStripButton btnCheck;
        private ToolStripButton btnFinish;
        private ToolStripLabel lblStep;

        /// <summary>
        /// 目前的步驟與它的工作檔
        /// </summary>
        public Step CurrentStep = null;
        public int CurrentQuestion = 0;
        public string CurrentFile = "";
        /// <summary>
        /// 最近一次評分的結果
        /// </summary>
        public List<ResultInfo> LastResult = null;

        /// <summary>
        /// Only step nodes get a Tag, holding the question index and the Step. tvSteps_AfterSelect
        /// unpacks this Tag, so selecting a question or category node opens nothing.
        /// </summary>
        public frmMainPanel(ExamData ed, ModuleMode mode, string[] settings)
        {
            this.examData = ed;
            this.mode = mode;
            this.settings = settings;
            InitializeComponent();
            this.Text = ed.ExamName + (mode == ModuleMode.Testing ? "（測驗模式）" : "（練習模式）");

            for (int q = 0; q < ed.lsQuestion.Count; q++)
            {
                TreeNode qNode = tvSteps.Nodes.Add(ed.lsQuestion[q].QuestionName);
                foreach (Category c in ed.lsQuestion[q].lsCategory)
                {
                    TreeNode cNode = qNode.Nodes.Add(c.CategoryName);
                    foreach (Step s in c.lsSteps)
                        cNode.Nodes.Add(new TreeNode(s.StepName) { Tag = new object[] { q, s } });
                }
            }
            tvSteps.ExpandAll();
            // This subscription is to a static event and is removed in frmMainPanel_FormClosed.
            // Without that removal, the closed form would stay referenced and would still react to
            // later grading results.
            CustomScript.OnCheckExamFinish += CustomScript_OnCheckExamFinish;
        }

        /// <summary>
        /// 開啟步驟：把步驟的檔案（題庫附件）放到暫存區後以編輯器開啟，沒有檔案時開新文件
        /// </summary>
        public void OpenStep(int QuestionIndex, Step step)
        {
            CurrentQuestion = QuestionIndex;
            CurrentStep = step;
            lblStep.Text = step.StepName;
            CurrentFile = "";
            // Only the first listed name that has an attachment is used. A name with no attachment
            // is skipped. The file is written with WriteAllBytes, which replaces any earlier copy
            // of the same name in the temp folder.
            foreach (string name in step.lsFileName)
            {
                StepFile sf = examData.lsAttachment.Find(a => a.FileName == name);
                if (sf == null) continue;
                CurrentFile = bm.getModuleTmpDirectory() + sf.FileName;
                File.WriteAllBytes(CurrentFile, Convert.FromBase64String(sf.Base64Data));
                break;
            }
            if (CurrentFile != "")
                axEDOffice1.Open(CurrentFile);
            else
                axEDOffice1.NewWord();
        }

        /// <summary>
        /// 評分目前的步驟
        /// </summary>
        public void CheckStep()
        {
            // Nothing is graded until a step has been opened.
            if (CurrentStep == null) return;
            frmOnloading loading = new frmOnloading();
            loading.Show(this);
            try
            {
                // The call sits inside try/finally so the wait screen closes even when CheckExam
                // throws.
                CustomScript.CheckExam(loading, CurrentQuestion, CurrentStep.StepId, axEDOffice1);
            }
            finally
            {
                loading.Close();
            }
            // 評分時文件已另存並關閉，重新開啟工作檔讓應檢人繼續作答
            if (CurrentFile != "" && File.Exists(CurrentFile))
                axEDOffice1.Open(CurrentFile);
        }

        private void CustomScript_OnCheckExamFinish(List<ResultInfo> lsRI, string StepId)
        {
            // The list is copied, so later changes to lsRI do not reach LastResult. In Loading
            // mode the result is only stored and no dialog appears.
            LastResult = new List<ResultInfo>(lsRI);
            if (mode == ModuleMode.Loading) return;
            frmShowResult sr = new frmShowResult(StepId, LastResult);
            sr.ShowDialog(this);
        }

        private void tvSteps_AfterSelect(object sender, TreeViewEventArgs e)
        {
            object[] tag = e.Node.Tag as object[];
            if (tag != null)
                OpenStep((int)tag[0], (Step)tag[1]);
        }

        private void frmMainPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This unsubscribe must stay paired with the subscription in the constructor.
            CustomScript.OnCheckExamFinish -= CustomScript_OnCheckExamFinish;
            axEDOffice1.CloseDoc();
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.tvSteps = new TreeView();
            this.axEDOffice1 = new AxEDOffice();
            this.tsMain = new ToolStrip();
            this.btnCheck = new ToolStripButton();
            this.btnFinish = new ToolStripButton();
            this.lblStep = new ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // tsMain
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Text = "評分";
            this.btnCheck.Click += (s, e) => CheckStep();
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Text = "結束";
            this.btnFinish.Click += (s, e) => this.Close();
            this.lblStep.Name = "lblStep";
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.btnCheck, this.btnFinish, new ToolStripSeparator(), this.lblStep });
            this.tsMain.Name = "tsMain";
            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tvSteps);
            this.splitContainer1.Panel2.Controls.Add(this.axEDOffice1);
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            // tvSteps
            this.tvSteps.Dock = DockStyle.Fill;
            this.tvSteps.Name = "tvSteps";
            this.tvSteps.HideSelection = false;
            this.tvSteps.AfterSelect += new TreeViewEventHandler(this.tvSteps_AfterSelect);
            // axEDOffice1
            this.axEDOffice1.Dock = DockStyle.Fill;
            this.axEDOffice1.Name = "axEDOffice1";
            // frmMainPanel
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tsMain);
            this.Name = "frmMainPanel";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmMainPanel_FormClosed);
            this.Load += (s, e) => this.splitContainer1.SplitterDistance = 260;
            ((System.ComponentModel.ISupportInitialize)(this.axEDOffice1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
