/*
 * Full-screen, borderless, topmost form whose magenta colour is transparent. Excel therefore shows
 * through the upper panel, and the question bar sits in a fixed 230-pixel lower panel. The
 * constructor parses parameters, builds the layout, starts Excel and then adds the bar. timer1 and
 * doUpDown keep Excel sized above the bar. Closing stops the timer, closes all workbooks unsaved
 * and quits Excel. The class also maps grading units to descriptions, forwards the bar's result
 * XML and loads or sends member learning state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORSALIO.Systems.QCreator.Professional;
using Excel = Microsoft.Office.Interop.Excel;

namespace TORSALIO.SelleVan.M04EP160
{
    /// <summary>
    /// 模組主視窗：全螢幕，上方 (splitContainer1.Panel1) 透明，Excel 視窗擺在此區；
    /// 下方 (splitContainer1.Panel2) 放題目列 ucQuestionBar1。
    /// </summary>
    public class mainPanel : Form
    {
        /// <summary>
        /// Overwritten by the third parameter in practice mode.
        /// </summary>
        public int totaltime = 3600;
        public bool checkVisible = true;
        public bool examVisible = true;
        public bool isNormal = true;                //題目列展開(true)或收合(false)
        /// <summary>
        /// Starts true, so timer ticks leave Excel alone until it is set to false.
        /// </summary>
        public bool isDoingSize = true;             //題目載入中，暫不調整 Excel 視窗
        public bool StartLearnModeExam = false;     //學習模式中要求進行自我診斷測驗
        public int CategoryIndex = 0;
        public int QuestionIndex = 0;
        public string ExamName = "";
        public string userid = "";

        public SplitContainer splitContainer1;
        public System.Windows.Forms.Timer timer1;   //題目計時：定時把 Excel 擺回題目列上方
        public Excel.Application oExcel = null;

        private ExamData ed = null;
        private string mode = "";
        private ucQuestionBar1 qb = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// parameters：練習模式 {c, q, time}；檢定模式 {url}（"L*會員編號"、"LA*…"、"DEMO*…"）
        /// </summary>
        public mainPanel(ExamData ed, string mode, string[] parameters)
        {
            this.ed = ed;
            this.mode = mode;

            // Three or more parameters mean practice mode; non-numeric values make Convert.ToInt32
            // throw.
            if (parameters.Length >= 3)
            {
                CategoryIndex = Convert.ToInt32(parameters[0]);
                QuestionIndex = Convert.ToInt32(parameters[1]);
                totaltime = Convert.ToInt32(parameters[2]);
            }
            else
            {
                // userid is the part after the first '*', or the whole string if there is none;
                // e.g. "L*A123" gives "A123". An empty array throws.
                string[] url = parameters[0].Split('*');
                userid = url.Length > 1 ? url[1] : url[0];
            }
            // In exam mode CategoryIndex stays 0, so the first question set's name is used.
            ExamName = ed.lsQuestion[CategoryIndex].QuestionName;

            InitializeComponent();
            // Runs after InitializeComponent because doUpDown needs the form to measure DPI.
            NewExcel();

            qb = new ucQuestionBar1(ed, mode, this, parameters);
            qb.Location = new Point(0, 0);
            // Sized once here.
            qb.Size = splitContainer1.Panel2.ClientSize;
            splitContainer1.Panel2.Controls.Add(qb);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();

            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Size = screen.Size;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.Panel1MinSize = 0;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.SplitterDistance = screen.Height - 230;
            this.splitContainer1.Panel1.BackColor = Color.Magenta;
            this.splitContainer1.Panel2.BackColor = Color.Black;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // mainPanel
            // 
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = screen;
            this.BackColor = Color.Magenta;
            this.TransparencyKey = Color.Magenta;     //上方透出 Excel
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Name = "mainPanel";
            this.Text = "mainPanel";
            this.Icon = Properties.Resources.Ico_Model_GLAD;
            this.Controls.Add(this.splitContainer1);
            this.Shown += new EventHandler(this.mainPanel_Shown);
            this.FormClosed += new FormClosedEventHandler(this.mainPanel_FormClosed);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void mainPanel_Shown(object sender, EventArgs e)
        {
            if (!checkVisible)
                qb.setCheckYoisible(false);
        }

        private void mainPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopped first so a tick cannot reposition Excel while it is shutting down; any error
            // from Quit is ignored.
            timer1.Enabled = false;
            ExcelClose();
            try
            {
                oExcel.Quit();
            }
            catch
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!isDoingSize)
                doUpDown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Excel

        /// <summary>
        /// 開啟新的 Excel 並擺在題目列上方
        /// </summary>
        public void NewExcel()
        {
            oExcel = new Excel.Application();
            oExcel.DisplayAlerts = false;
            oExcel.Visible = true;
            doUpDown();
        }

        /// <summary>
        /// 關閉所有開啟中的活頁簿（不存檔）
        /// </summary>
        public void ExcelClose()
        {
            try
            {
                // Always closes the first workbook until none remain; any failure just stops the
                // loop.
                while (oExcel.Workbooks.Count > 0)
                    oExcel.Workbooks[1].Close(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// true：讓 Excel（選取儲存格、對話方塊）顯示在最上層；false：題目列回到最上層
        /// </summary>
        public void TopMostOffice(bool on)
        {
            // Turning off the form's TopMost lets Excel windows rise above it.
            this.TopMost = !on;
        }

        /// <summary>
        /// 依題目列展開/收合，把 Excel 視窗擺在題目列上方
        /// </summary>
        public void doUpDown()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // Expanded bar 230 px, collapsed 64 px; on a 1080-pixel screen Excel gets 850 or 1016
            // pixels of height.
            int barTop = isNormal ? screen.Height - 230 : screen.Height - 64;
            try
            {
                float dpiX = 96, dpiY = 96;
                using (Graphics g = CreateGraphics())
                {
                    dpiX = g.DpiX;
                    dpiY = g.DpiY;
                }
                // Excel 的位置與大小以點(1/72 吋)為單位
                oExcel.WindowState = Excel.XlWindowState.xlNormal;
                oExcel.Left = 0;
                oExcel.Top = 0;
                // Pixels become points as px × 72 / DPI: 1920 px at 96 DPI is 1440 pt, at 120 DPI
                // 1152 pt.
                oExcel.Width = screen.Width * 72.0 / dpiX;
                oExcel.Height = barTop * 72.0 / dpiY;
            }
            catch
            {
            }
        }

        #endregion

        #region 題目與結果

        /// <summary>
        /// 取得某一類別(0:SGA061 1:SGB061 2:SGC061)各評分單元的說明：單元代號(小寫，如 e1101) -> 說明
        /// 說明取自題庫中各題組的步驟（StepId 為單元代號，StepName 為說明）
        /// </summary>
        public Dictionary<string, string> getCategoryMap(int categoryIdx)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            // An out-of-range index returns an empty map.
            if (categoryIdx < 0 || categoryIdx >= ed.lsQuestion.Count)
                return map;

            foreach (Category c in ed.lsQuestion[categoryIdx].lsCategory)
            {
                foreach (Step s in c.lsSteps)
                {
                    // Keys are lower-cased, and a later step with the same ID overwrites the
                    // earlier description.
                    map[s.StepId.ToLower()] = s.StepName;
                }
            }
            return map;
        }

        public string getResultXml()
        {
            return qb.getResultXml();
        }

        #endregion

        #region 會員學習狀態

        /// <summary>
        /// Subject code sent with both the load and the update call.
        /// </summary>
        private const string STATE_SUBJECT = "GTCSF061";
        private const string STATE_KEY = "STATE-KEY-PLACEHOLDER";

        /// <summary>
        /// 向會員狀態服務取得會員資料：[0]OK [1]會員編號 [2]大頭照(base64) [3]學習紀錄("userid:…,states:…,lastupdate:yyyyMMddHHmmss,…") [4]評量點數
        /// </summary>
        public List<string> LoadState(string memberId)
        {
            return TORSALIO.Core.MemberState.Load(ClsPublic.getMemberStateUrl(), STATE_KEY, STATE_SUBJECT, memberId);
        }

        /// <summary>
        /// 學習模式結束：把本機 state.dat 中此會員此科目的學習紀錄送回會員狀態服務
        /// </summary>
        public void UpdateState(string url)
        {
            // Keeps the part after the first '*' and prefixes "L*", e.g. "LA*123" becomes "L*123";
            // a url without '*' throws IndexOutOfRangeException.
            TORSALIO.Core.MemberState.Update(ClsPublic.getMemberStateUrl(), STATE_KEY, STATE_SUBJECT, "L*" + url.Split('*').GetValue(1));
        }

        #endregion
    }
}
