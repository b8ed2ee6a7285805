/*
 * Runs one spreadsheet exercise at a time inside the lower pane of mainPanel. It writes the
 * question's workbook from the ExamData attachments to a temporary folder, opens it in the panel's
 * Excel instance, shows the question's HTML text and loads its command script into a Commander.
 * Checking saves the workbook and grades it with an ExamChecker on a background worker. In learn
 * modes the errors are then listed with jump buttons and progress is kept in an encrypted
 * state.dat; in test mode the session closes. CategoryIndex and QuestionIndex pick the current
 * question for every step and must be valid before any refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using TORSALIO.Security;
using TORSALIO.Systems.QCreator.Professional;
using Excel = Microsoft.Office.Interop.Excel;
using Status = TORSALIO.Core.Status;

namespace TORSALIO.SelleVan.M04EP160
{
    public class ucQuestionBar1 : UserControl
    {
        private PictureBox pbVideo;
        private PictureBox pbPreview;
        private PictureBox pbReset;
        private PictureBox pbCheckYo;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Label lbCategory;
        private Panel vqContainer;
        private Label lbTitle;
        private PictureBox pbDown;
        private PictureBox pbUp;
        private PictureBox pbFinish;
        /// <summary>
        /// Ticks once a second, an interval set in InitializeComponent, and drives the test-mode
        /// countdown; Load enables it only outside the learn modes.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private SaveFileDialog saveFileDialog1;
        private Label lbLeftTime;
        private PictureBox pbLogoTest;
        public PictureBox pbLogo;

        /// <summary>
        /// Set when the control was created in "demo" mode. The mode is then rewritten to "learn",
        /// so this flag is the only remaining trace; it blocks moving to the next unit and is
        /// passed to the review dialogs.
        /// </summary>
        private bool isDemo = false;

        /// <summary>
        /// Loading overlay created in Load. pbCheckYo_Click hands check requests to it, DoResult
        /// hides it once the result is drawn, and ShowViewQuestionExam hides it by form name.
        /// </summary>
        private frmOnloading fO = null;
        /// <summary>
        /// Grader of the last saved workbook; it stays null until doCheckYo first runs, and
        /// getResultXml returns an empty string until then.
        /// </summary>
        private ExamChecker ec = null;
        private ExamData ed = null;
        /// <summary>
        /// Compared as literal strings throughout ("learn", "ln", "test"); a "demo" argument is
        /// stored as "learn".
        /// </summary>
        private string mode = "";
        /// <summary>
        /// Index into ed.lsQuestion. Together with QuestionIndex it selects the question whose
        /// workbook, description, command script and steps every refresh uses.
        /// </summary>
        public int CategoryIndex = 0;
        public int QuestionIndex = 0;
        private mainPanel panel = null;
        /// <summary>
        /// Points lost in the last DoResult; showFinal treats zero as a fully correct answer.
        /// </summary>
        private int TotalSubScores = 0;

        private List<QuestionResult> lsQR = new List<QuestionResult>();
        private Commander cmd = null;
        private BufferManager bm = new BufferManager();
        /// <summary>
        /// Normal means the bar is expanded with the description panel visible, and Min means it is
        /// collapsed to a thin strip; Paint and refreshLayout both branch on it.
        /// </summary>
        private QBStatus status = QBStatus.Normal;
        public string ExamName = "";
        /// <summary>
        /// Seconds left in test mode, seeded from panel.totaltime in Load and lowered by one on
        /// each timer tick.
        /// </summary>
        private int TimeElapsed = 0;
        public int AvaiablePoints = 0;
        public string MemberPicture = "";
        /// <summary>
        /// In learn modes this holds the first constructor parameter. A part before '*' equal to
        /// "DEMO" stops all state file access, and "L" triggers the member-record merge in
        /// SaveLearnStatus.
        /// </summary>
        public string userid = "";
        /// <summary>
        /// Per-question progress with 15 slots, addressed as CategoryIndex * 5 + QuestionIndex. The
        /// lists are created only in learn modes, and showFinal and SaveLearnStatus index them
        /// directly.
        /// </summary>
        private List<Status> QuestionStatus = null;
        private List<int> QuestionMark = null;
        private List<int> QuestionWelldone = null;

        /// <summary>
        /// Name and then path of the workbook copy that doCheckYo hands to the ExamChecker.
        /// </summary>
        private string tmpFileName = "";
        private string tmpFullFilename = "";

        /// <summary>
        /// Slot index and outcome (1 correct, 0 wrong) of the last result handled by showFinal;
        /// they keep the same correct answer from being counted twice in a row.
        /// </summary>
        private int QuestionPreNum = -1;
        private int QuestionPreCorrect = -1;

        /// <summary>
        /// Seconds elapsed in test mode, counted up by the timer and written as the totaltime
        /// attribute of the result XML.
        /// </summary>
        private int secondCollapse = 0; 

        /// <summary>
        /// Start menu form created in Load; setExamisible and the logo handlers dereference it, so
        /// they need Load to have run.
        /// </summary>
        private frmStartMenu menu = null;
        private bool isMenuShown = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the exam data, mode and host panel, prepares learn-mode progress, takes the
        /// panel's current question and creates the Commander. The question selected by the panel's
        /// indexes must exist, because its name is read at once.
        /// </summary>
        public ucQuestionBar1(ExamData ed, string mode, mainPanel panel, params string[] parameters)
        {
            InitializeComponent();
            this.ed = ed;
            this.mode = mode;
            this.panel = panel;

            // A demo run behaves as learn mode from here on, and only isDemo records the
            // difference.
            if (this.mode == "demo")
            {
                isDemo = true;
                this.mode = "learn";
            }


            if (this.mode == "learn" || this.mode == "ln")
            {
                // Learn modes need at least one extra parameter. The user id is read before the
                // state file is loaded because SaveLearnStatus matches records by it.
                userid = parameters[0];

                QuestionStatus = new List<Status>();
                QuestionMark = new List<int>();
                QuestionWelldone = new List<int>();

                // Fifteen slots fit the CategoryIndex * 5 + QuestionIndex addressing, e.g.
                // category 2, question 4 maps to slot 14, the last one. All slots start unanswered
                // with zero marks and zero welldone counts.
                for (int x = 0; x < 15; x++)
                {
                    Status initStatus = Status.Correct;
                    initStatus = Status.NoAnswer;
                    QuestionStatus.Add(initStatus);
                    QuestionMark.Add(0);
                    QuestionWelldone.Add(0);
                }

                // Loading replaces these fresh lists only when the stored record also has 15
                // status entries; a record of any other length leaves the defaults in place.
                SaveLearnStatus("load");
            }

            CategoryIndex = panel.CategoryIndex;//first category for default
            QuestionIndex = panel.QuestionIndex;

            // ExamName starts as the category's question name; Load overwrites it with
            // panel.ExamName in the non-learn branch, and getResultXml switches on it.
            ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
            lbTitle.Text = ed.ExamName;

            // The Commander gets an id from the BufferManager and is bound to the exam here;
            // exeCommand binds the exam and indexes again before every script load.
            cmd = new Commander(bm.getGUID());
            cmd.SetTORSALIOExam(ed);


            // Picks the test and learn logo images for ClsPublic.system_type. Null shares the
            // images of the case below it, and an unlisted value keeps the designer images.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    pbLogoTest.BackgroundImage = Properties.Resources._01_btn_CALRONEX;
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                    break;

                case ClsPublic.Company.ZENDETRO:
                    pbLogoTest.BackgroundImage = Properties.Resources._01_btn_ZENDETRO;
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                    break;

                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    pbLogoTest.BackgroundImage = Properties.Resources._01_btn_GLAD;
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    pbLogoTest.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    break;
            }
        }

        #region 執行command.txt

        /// <summary>
        /// Loads the question's command script into the Commander. The exam, category and question
        /// are set on it first, so the script is tied to the right question. The script is stored
        /// as Base64 of UTF-8 text; an empty value skips the load, but the indexes are still
        /// updated.
        /// </summary>
        private void exeCommand(int QuestionIndex)
        {
            cmd.SetTORSALIOExam(ed);
            cmd.setCategoryIndex(CategoryIndex);
            cmd.setQuestionIndex(QuestionIndex);
            // An out-of-range category or question index throws here, before anything is loaded.
            string _cmd = ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].Base64MainDesc;

            if (_cmd.Length > 0)
            {
                cmd.LoadCommandFile(Encoding.UTF8.GetString(Convert.FromBase64String(_cmd)));
            }
        }

        #endregion

        #region controls mouse move evnet and repaint
        /// <summary>
        /// Each MouseMove/MouseLeave pair in this region swaps a button's background between its
        /// hover image and its normal image.
        /// </summary>
        private void pbVideo_MouseMove(object sender, MouseEventArgs e)
        {
            pbVideo.BackgroundImage = Properties.Resources._06_bt_影音教學_hover;
        }

        private void pbVideo_MouseLeave(object sender, EventArgs e)
        {
            pbVideo.BackgroundImage = Properties.Resources._06_bt_影音教學;
        }

        private void pbPreview_MouseMove(object sender, MouseEventArgs e)
        {
            pbPreview.BackgroundImage = Properties.Resources._10_bt_sample_hover;
        }

        private void pbPreview_MouseLeave(object sender, EventArgs e)
        {
            pbPreview.BackgroundImage = Properties.Resources._10_bt_sample_nor;
        }

        private void pbCheckYo_MouseMove(object sender, MouseEventArgs e)
        {
            pbCheckYo.BackgroundImage = Properties.Resources._07_bt_CHECK唷_hover;
        }

        private void pbCheckYo_MouseLeave(object sender, EventArgs e)
        {
            pbCheckYo.BackgroundImage = Properties.Resources._07_bt_CHECK唷;
        }

        private void pbReset_MouseMove(object sender, MouseEventArgs e)
        {
            pbReset.BackgroundImage = Properties.Resources._08_bt_重設_hover;
        }

        private void pbReset_MouseLeave(object sender, EventArgs e)
        {
            pbReset.BackgroundImage = Properties.Resources._08_bt_重設;
        }

        /// <summary>
        /// Runs when the control first loads. The menu is created before setExamisible, which
        /// touches its exam button. Learn modes open the question picker and then expand the bar.
        /// Other modes hide the video and check buttons, start the countdown from panel.totaltime
        /// and load the panel's current question. They then collapse the bar to a 64-pixel strip,
        /// run the command script and finally expand again through pbUp_Click.
        /// </summary>
        private void ucQuestionBar1_Load(object sender, EventArgs e)
        {
            menu = new frmStartMenu(this);
            // Widens the description panel to the full primary screen width before the first
            // layout; refreshLayout later sets it to the pane width.
            vqContainer.Width = Screen.PrimaryScreen.Bounds.Width;
            fO = new frmOnloading(this);
            setExamisible(panel.examVisible);

            if (mode == "learn" || mode == "ln")
            {
                ShowViewQuestion();
                pbUp_Click(this, e);
            }
            else
            {
                pbVideo.Visible = false;
                pbCheckYo.Visible = false;

                ExamName = panel.ExamName;
                TimeElapsed = panel.totaltime;

                timer1.Enabled = true;

                QuestionIndex = panel.QuestionIndex;
                CategoryIndex = panel.CategoryIndex;

                refreshQuestions();

                // Leaves 64 pixels below the splitter, the height of the collapsed bar.
                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 64;
                this.Size = panel.splitContainer1.Panel2.ClientSize;

                vqContainer.Visible = false;
                status = QBStatus.Min;
                pbUp.Visible = true;
                this.Invalidate();

                exeCommand(QuestionIndex);

                pbUp_Click(this, e);
            }
        }

        #endregion

        #region 產生xml結果檔

        /// <summary>
        /// Builds the subsubject XML for the current question from the last ExamChecker run. A
        /// dictionary of unit ids to full points is seeded first. Each unit whose check produced an
        /// error message is set to 0, or added with 0, and the remaining points are summed into
        /// totalscores.
        /// </summary>
        public string getResultXml()
        {
            Dictionary<string, int> _dicSuccExamsScore = new Dictionary<string, int>();
            int _singleScore = 0;

            #region Full題分

            // For the three named exam codes, the unit ids are built from a prefix, the one-based
            // question number and a two-digit serial. For example, QuestionIndex 2 under the first
            // code gives e1301 through e1310: ten units of 10 points, 100 in total.
            switch (ExamName)
            {
                case "SGA061":
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "01", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "02", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "03", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "04", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "05", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "06", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "07", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "08", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "09", 10);
                    _dicSuccExamsScore.Add("e1" + (QuestionIndex + 1).ToString() + "10", 10);
                    _singleScore = 10;
                    break;

                case "SGB061":
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "01", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "02", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "03", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "04", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "05", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "06", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "07", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "08", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "09", 10);
                    _dicSuccExamsScore.Add("e2" + (QuestionIndex + 1).ToString() + "10", 10);
                    _singleScore = 10;
                    break;

                case "SGC061":
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "01", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "02", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "03", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "04", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "05", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "06", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "07", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "08", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "09", 10);
                    _dicSuccExamsScore.Add("e3" + (QuestionIndex + 1).ToString() + "10", 10);
                    _singleScore = 10;
                    break;
                default:
                    // 其他題庫(如 M04EP00 的 GTCSF001)：題組的評分單元(第一個 step 之後)各 10 分
                    List<Step> steps = ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps;
                    // A question with a single step adds no keys and so has a full score of 0; two
                    // steps with the same StepId would make Add throw.
                    for (int i = 1; i < steps.Count; i++)
                        _dicSuccExamsScore.Add(steps[i].StepId, 10);
                    _singleScore = 10;
                    break;
            }

            #endregion

            #region 組成XML

            if (ec == null)
                return "";//尚未執行檢查器重試

            var asm = new System.Reflection.AssemblyName(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            Version asmVer = asm.Version;

            string strAssVer = asmVer.ToString().Replace(".", "");

            //科目全域宣告
            string strSubjectsFormat = @"<subsubject totaltime=""%TOTALTIME%"" subjectid=""%SUBJECTID%"" subjectname=""%SUBJECTNAME%"" totalscores=""%SCORES%"" version=""" + strAssVer + @""">%EXAMRESULTS%</subsubject>";
            //單元全域宣告
            string strCategoryFormat = @"<category categoryId=""%CATEGORYID%""  OKQty=""%OK%"" NGQty=""%NG%"">%QUESTION%</category>";
            // Placeholders between percent signs are filled by plain string replacement. Text
            // inserted into them is HTML-encoded first, so quotes and angle brackets cannot break
            // the markup.
            string strItemFormat = "<item id=\"%ID%\" scores=\"%SCORES%\"><textdesc text=\"%TEXTDESC%\"></textdesc>%ERRMSG%</item>";
            string strErrMsgFormat = "<errmsg value=\"%ERRMSG%\"/>";

            string srt_subject = "";
            string strErrMsgString = "";
            string strCategoryString = "";

            // One category element holding a single item is emitted for each checker result, in
            // checker order.
            for (int x = 0; x < ec.lsQR.Count; x++)
            {
                string strErrMsg = "";
                string itemString = "";
                string innerItem = "";
                bool hasErr = false;

                for (int y = 0; y < ec.lsQR[x].ri.Count; y++)
                {
                    // Any non-empty error message marks the whole unit as failed. Its points drop
                    // to 0 in the dictionary, and each message becomes its own errmsg element.
                    if (ec.lsQR[x].ri[y].ErrMsg != "")
                    {
                        //新增/修改這題的扣分值
                        if (!_dicSuccExamsScore.ContainsKey(ec.lsQR[x].unitId))
                        {
                            _dicSuccExamsScore.Add(ec.lsQR[x].unitId, 0);
                        }
                        else
                        {
                            _dicSuccExamsScore[ec.lsQR[x].unitId] = 0;
                        }

                        strErrMsg += strErrMsgFormat.Replace("%ERRMSG%", WebUtility.HtmlEncode(ec.lsQR[x].ri[y].ErrMsg));
                        hasErr = true;
                    }
                }

                innerItem = strItemFormat.Replace("%ID%", ec.lsQR[x].unitId);
                innerItem = innerItem.Replace("%TEXTDESC%", WebUtility.HtmlEncode(getTextDesc(ec.lsQR[x].unitId)));
                innerItem = innerItem.Replace("%ERRMSG%", strErrMsg);
                // An item scores the per-unit points (10) when it has no error messages and 0
                // otherwise.
                innerItem = innerItem.Replace("%SCORES%", strErrMsg == "" ? _singleScore.ToString() : "0");

                itemString += innerItem;


                string _catStr = "";

                // The category id repeats the unit id. OK and NG are 1 and 0 for a clean unit and
                // the other way round for a failed one.
                _catStr = strCategoryFormat.Replace("%CATEGORYID%", ec.lsQR[x].unitId);
                _catStr = _catStr.Replace("%CATEGORYID%", ec.lsQR[x].unitId);
                _catStr = _catStr.Replace("%OK%", hasErr ? "0" : "1");
                _catStr = _catStr.Replace("%NG%", hasErr ? "1" : "0");

                strCategoryString += _catStr.Replace("%QUESTION%", itemString);//轉化單元格式

            }

            //科目
            int TotalFullScores = 0;

            // The total is the sum of the points that are left. For example, ten units of 10 with
            // errors in two of them give 80. Units reported by the checker but missing from the
            // seed list add 0.
            foreach (string key in _dicSuccExamsScore.Keys)
            {
                TotalFullScores += _dicSuccExamsScore[key];
            }

            // The subject id comes from panel.ExamName rather than from the field, and totaltime
            // is the number of seconds counted up by the timer.
            srt_subject += strSubjectsFormat.Replace("%SUBJECTNAME%", "GTC Spreadsheets 2016");
            srt_subject = srt_subject.Replace("%SUBJECTID%", panel.ExamName);
            srt_subject = srt_subject.Replace("%SCORES%", TotalFullScores.ToString());
            srt_subject = srt_subject.Replace("%TOTALTIME%", secondCollapse.ToString());
            srt_subject = srt_subject.Replace("%EXAMRESULTS%", strCategoryString);

            return srt_subject;


            #endregion
        }

        /// <summary>
        /// Returns a unit's display text from the panel's category map. The first two characters of
        /// the unit id choose the map, so the id needs at least two characters: e1, e2 and e3
        /// select maps 0, 1 and 2, and any other prefix selects the current CategoryIndex. The
        /// lookup uses the lower-cased id, and a missing key gives an empty string.
        /// </summary>
        private string getTextDesc(string unitId)
        {
            string examName = "";
            switch (unitId.Substring(0, 2).ToLower())
            {
                case "e1":
                    examName = "SGA061";
                    break;
                case "e2":
                    examName = "SGB061";
                    break;
                case "e3":
                    examName = "SGC061";
                    break;
            }

            var map = panel.getCategoryMap(examName == "SGA061" ? 0 : examName == "SGB061" ? 1 : examName == "SGC061" ? 2 : CategoryIndex);

            if (map.ContainsKey(unitId.ToLower()))
                return map[unitId.ToLower()];
            else
                return "";
        }


        #endregion

        #region 題組顯示控制核心
        /// <summary>
        /// Reloads the current question from scratch: it clears the description panel, shows the
        /// question HTML, reopens a fresh copy of the workbook in Excel and reloads the command
        /// script. Reset, next unit and the pickers all call this after changing CategoryIndex or
        /// QuestionIndex.
        /// </summary>
        private void refreshQuestions()
        {
            vqContainer.AutoScroll = true;
            vqContainer.Controls.Clear();
            refreshQuestionDesc();
            InitQuestion();
            exeCommand(QuestionIndex);
        }

        /// <summary>
        /// Opens a fresh copy of the current question's workbook in the panel's Excel instance
        /// while the panel timer is paused. On success the timer resumes and panel.isDoingSize is
        /// cleared; if five open attempts fail, the user is told and the host panel is closed.
        /// </summary>
        public void InitQuestion()
        {
            //暫停題目計時
            panel.timer1.Enabled = false;

            try
            {
                // Any open workbook is closed first. If even reading ActiveWorkbook fails,
                // ExcelClose is still called to clear the broken state.
                if (panel.oExcel.ActiveWorkbook != null)
                    panel.ExcelClose();
            }
            catch
            {
                panel.ExcelClose();
            }

            try
            {
                // Reading Workbooks.Count only probes whether the Excel instance still answers; an
                // exception means it is gone, and a new instance is started.
                int workbookCount = panel.oExcel.Workbooks.Count;
            }
            catch
            {
                panel.NewExcel();
            }

            //新增EXCEL相關檔案
            string fileName = "";
            // The workbook is the first file of step 0, placed in the module temp directory.
            fileName = bm.getModuleTmpDirectory() + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsFileName[0];

            string _fileName = fileName;
            int tmpFileCount = 0;

            // An earlier copy is never overwritten: a number is inserted before the extension
            // until the name is free. For example, if q.xlsx and q1.xlsx both exist, the copy
            // becomes q2.xlsx.
            while (File.Exists(fileName))
            {
                tmpFileCount++;
                fileName = bm.getModuleTmpDirectory() + Path.GetFileNameWithoutExtension(_fileName) + tmpFileCount.ToString() + Path.GetExtension(_fileName);
            }

            try
            {
                // The file content is the Base64 data of the attachment with the same name. Any
                // failure here, including a missing attachment, is only shown in a message box,
                // and the open loop still runs.
                StepFile sf = ed.lsAttachment.Find(s => s.FileName == ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsFileName[0]);
                File.WriteAllBytes(fileName, Convert.FromBase64String(sf.Base64Data));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


            int tryCount = 0;
            bool workbookOpened = false;

            // Up to five attempts. From the fourth attempt on, the loop waits a second whenever
            // the file is still not on disk.
            while (!workbookOpened && tryCount < 5)
            {
                tryCount++;

                if (tryCount >= 4 && !File.Exists(fileName))
                    Thread.Sleep(1000);

                try
                {
                    // An already active workbook also counts as opened. A workbook opened in the
                    // catch branch below is picked up this way on the next pass, since that branch
                    // does not set the flag.
                    if (panel.oExcel.ActiveWorkbook == null)
                    {
                        panel.oExcel.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        workbookOpened = true;
                    }
                    else
                        workbookOpened = true;
                }
                catch
                {
                    // After a failure the open is retried once directly. If that also fails, a new
                    // Excel instance is started for the next attempt, and errors from that are
                    // ignored.
                    try
                    {
                        panel.oExcel.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    catch
                    {
                        try
                        {
                            panel.NewExcel();
                        }
                        catch
                        {
                        }
                    }
                }
            }

            if (tryCount >= 5 && !workbookOpened)
            {
                MessageBox.Show("抱歉，系統無法進行office文件的開啟，\n請檢查您的office軟體是否有符合本系統所支援之規格！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                panel.Close();
            }
            else
            {
                panel.timer1.Enabled = true;
                panel.isDoingSize = false;
            }
        }

        /// <summary>
        /// Replaces the description panel's contents with a WebBrowser that shows step 0's HTML
        /// description. The page shell styles the scrollbars and body and blocks the context menu,
        /// text selection and dragging, both through body attributes and through listeners added on
        /// load. It also puts the category's question name in lbCategory.
        /// </summary>
        private void refreshQuestionDesc()
        {
            vqContainer.Controls.Clear();

            WebBrowser webBrowser1 = new WebBrowser();
            webBrowser1.Dock = DockStyle.Fill;

            string html = "";
            html += "<body onDRAGSTART=\"window.event.returnValue=false\" onCONTEXTMENU=\"window.event.returnValue=false\" onSelectStart=\"event.returnValue=false\" >\n";
            html += "                                                                                \n";
            html += "    <style type=\"text/css\">                                                   \n";
            html += "        html {                                                                  \n";
            html += "            scrollbar-face-color: #fff;                                         \n";
            html += "            scrollbar-shadow-color: #aaa;                                       \n";
            html += "            scrollbar-highlight-color: #aaa;                                    \n";
            html += "            scrollbar-track-color: #f4f4f4;                                     \n";
            html += "            scrollbar-arrow-color: #000;                                        \n";
            html += "            font-family: 'Microsoft JhengHei';                                  \n";
            html += "            cursor: default;                                                    \n";
            html += "        }                                                                       \n";
            html += "                                                                                \n";
            html += "        body {                                                                  \n";
            html += "            font-family: 'Microsoft JhengHei';                                  \n";
            html += "            margin: 10px;                                                       \n";
            html += "            padding: 1px;                                                       \n";
            html += "            cursor: default;                                                    \n";
            html += "        }                                                                       \n";
            html += "    </style>                                                                    \n";
            html += "                                                                                \n";
            html += "                                                                                \n";
            // The step HTML is inserted unchanged between the style block and the script.
            html += ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].HTMLDesc;
            html += "                                                                                \n";
            html += "    <script type='text/javascript'>                                             \n";
            html += "        window.onload = function (e) {                                          \n";
            html += "            //鎖住右鍵                                                          \n";
            html += "            if (document.addEventListener) {                                    \n";
            html += "                document.addEventListener('contextmenu', function (e) {         \n";
            html += "                    e.preventDefault();                                         \n";
            html += "                }, false);                                                      \n";
            html += "                                                                                \n";
            html += "                document.addEventListener('selectstart', function (e) {         \n";
            html += "                    e.preventDefault();                                         \n";
            html += "                }, false);                                                      \n";
            html += "                                                                                \n";
            html += "                document.addEventListener('dragstart', function (e) {           \n";
            html += "                    e.preventDefault();                                         \n";
            html += "                }, false);                                                      \n";
            html += "            }                                                                   \n";
            html += "                                                                                \n";
            html += "        }                                                                       \n";
            html += "                                                                                \n";
            html += "    </script>                                                                   \n";
            html += "                                                                                \n";
            html += "                                                                                \n";
            html += "</body>                                                                         \n";

            webBrowser1.DocumentText = html;
            vqContainer.Controls.Add(webBrowser1);
            lbCategory.Text = ed.lsQuestion[CategoryIndex].QuestionName;
        }

        /// <summary>
        /// Returns the last len characters of str, e.g. Right("abcdef", 2) gives "ef"; a len larger
        /// than the string throws.
        /// </summary>
        private string Right(string str, int len)
        {
            return str.Substring(str.Length - len, len);
        }

        /// <summary>
        /// Grows a rich text box to the height of its contents and keeps the description panel at
        /// full screen width.
        /// </summary>
        private void rtb_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;
            rtb.Height = e.NewRectangle.Height;
            vqContainer.Width = Screen.PrimaryScreen.Bounds.Width;
        }

        /// <summary>
        /// Moving over or clicking a rich text box moves focus to the description panel.
        /// </summary>
        private void rtb_MouseMove(object sender, MouseEventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;
            vqContainer.Focus();
        }

        private void rtb_Click(object sender, EventArgs e)
        {
            vqContainer.Focus();
        }

        #endregion

        #region 判斷是否答對

        /// <summary>
        /// Records the collapsed state before the loading overlay takes over the check.
        /// </summary>
        private void pbCheckYo_Click(object sender, EventArgs e)
        {
            status = QBStatus.Min;
            fO.CheckYo();
        }

        /// <summary>
        /// Saves the active workbook, and a readable copy of it when needed, then starts grading on
        /// backgroundWorker1 with a new ExamChecker. All Excel errors in the save step are
        /// swallowed, so the checker is built from whatever tmpFullFilename holds at that point.
        /// </summary>
        public void doCheckYo()
        {
            #region 重新另存檔
            try
            {
                Excel.Application oExcel = panel.oExcel;
                Excel.Workbook oBook = oExcel.ActiveWorkbook;

                try
                {
                    oBook.Save();
                    // Unless the copy below is made, the checker gets the first workbook's Name,
                    // which carries no directory.
                    tmpFileName = panel.oExcel.Workbooks[1].Name;
                    tmpFullFilename = tmpFileName;

                    // By operator precedence this reads: (at least one workbook and the first has
                    // a password) or saved under the user's documents folder or saved outside the
                    // application folder. Any of these causes a re-save into the module temp
                    // directory.
                    if (oExcel.Workbooks.Count > 0 && oExcel.Workbooks[1].HasPassword || oBook.FullName.Contains(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal))|| !oBook.FullName.Contains( Application.StartupPath))
                    {
                        string oldFilename = oBook.FullName.Contains(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) ? oBook.FullName : "";
                        // The new name is the MD5 of the current time to the second, kept with the
                        // original extension.
                        tmpFileName = DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/ddHHmmss"));

                        if (!Directory.Exists(bm.getModuleTmpDirectory()))
                            Directory.CreateDirectory(bm.getModuleTmpDirectory());

                        string ext = Path.GetExtension(tmpFullFilename);
                        tmpFullFilename = bm.getModuleTmpDirectory() + tmpFileName + ext;

                        // The password is cleared before SaveAs, so the saved copy opens without
                        // one.
                        oExcel.Workbooks[1].Password = "";
                        ((Excel._Workbook)oExcel.Workbooks[1]).SaveAs(tmpFullFilename);

                        try
                        {
                            // Only a file under the documents folder is deleted after the copy is
                            // made; a workbook anywhere else keeps its file.
                            if (oldFilename != "" && File.Exists(oldFilename))
                                File.Delete(oldFilename);

                        }
                        catch { }
                    }

                }
                catch
                {

                }

            }
            catch
            {
            }

            #endregion 

            ec = new ExamChecker(tmpFullFilename);
            // Grading runs off the UI thread. backgroundWorker1_RunWorkerCompleted continues on
            // the UI thread once scoring returns.
            backgroundWorker1.RunWorkerAsync(ec);
        }

        /// <summary>
        /// Outside test mode, draws the last check into the description panel and totals
        /// TotalSubScores; in every mode it then hides the loading overlay and expands the bar.
        /// Each result gets a bold heading the first time its unit id appears in the category map,
        /// followed by one red row per error message. Rows are stacked 5 pixels apart.
        /// </summary>
        public void DoResult()
        {
            if (mode != "test")
            {
                vqContainer.Controls.Clear();
                Dictionary<string, string> map = panel.getCategoryMap(CategoryIndex);
                int lblTop = 10;
                string sUnitId = "";
                TotalSubScores = 0;

                for (int i = 0; i < ec.lsQR.Count; i++)
                {
                    // A heading is added only for units known to the map, and only when the unit
                    // id differs from the previous result's, so consecutive results of one unit
                    // share a heading.
                    if (map.ContainsKey(ec.lsQR[i].unitId) && sUnitId != ec.lsQR[i].unitId)
                    {
                        sUnitId = ec.lsQR[i].unitId;
                        Label lbCategory = new Label();
                        lbCategory.Font = new Font("微軟正黑體", 12, FontStyle.Bold);
                        lbCategory.AutoSize = true;
                        lbCategory.Text = map[ec.lsQR[i].unitId];
                        lbCategory.Location = new Point(10, lblTop);
                        vqContainer.Controls.Add(lbCategory);
                        lbCategory.AutoSize = false;
                        // The fixed width and then the maximum size let long headings wrap within
                        // the panel width minus 60 pixels.
                        lbCategory.Width = vqContainer.Width - 60;
                        lbCategory.AutoSize = true;
                        lbCategory.MaximumSize = new Size(vqContainer.Width - 60, 0);
                        lblTop += lbCategory.Height + 5;
                    }

                    bool hasErr = false;
                    int minScores = 0;
                    Graphics g = CreateGraphics();

                    for (int j = 0; j < ec.lsQR[i].ri.Count; j++)
                    {
                        if (ec.lsQR[i].ri[j].ErrMsg == "")
                        {
                        }
                        else
                        {
                            // Only the first error of a result counts. minScores becomes minus
                            // that error's TotalScores, and subtracting it adds the same amount to
                            // TotalSubScores. For example, a first error worth 5 raises the total
                            // by 5, while later errors of the same result add nothing.
                            if (!hasErr)
                            {
                                minScores -= ec.lsQR[i].ri[j].TotalScores;
                                TotalSubScores -= minScores;
                            }

                            Label lbErrorRow = new Label();
                            lbErrorRow.AutoSize = true;
                            lbErrorRow.Font = new Font("微軟正黑體", 11);
                            lbErrorRow.ForeColor = Color.FromArgb(243, 40, 54);
                            lbErrorRow.AutoSize = true;
                            // Messages longer than 60 characters are cut to 60 plus an ellipsis,
                            // e.g. a 75-character message shows its first 60 characters and "...".
                            int lblLength = ec.lsQR[i].ri[j].ErrMsg.Length;
                            lbErrorRow.Text = ec.lsQR[i].ri[j].ErrMsg.Substring(0, lblLength > 60 ? 60 : lblLength) + (ec.lsQR[i].ri[j].ErrMsg.Length > 60 ? "..." : "");

                            lbErrorRow.Location = new Point(10, lblTop);
                            vqContainer.Controls.Add(lbErrorRow);
                            vqContainer.Controls.SetChildIndex(lbErrorRow, 0);

                            if (!hasErr)
                            {
                                bool noIndicator = false;

                                // A location containing '=' can be shown in Excel, so a view
                                // button is placed after the text. Its name "i_j" lets
                                // Indicator_Click find the result and the error again.
                                if (ec.lsQR[i].ri[j].location.Contains("="))
                                {
                                    noIndicator = true;
                                    PictureBox pIndicator = new PictureBox();
                                    pIndicator.Image = Properties.Resources.btn_errorview;
                                    pIndicator.Width = 45;
                                    pIndicator.Height = 24;
                                    pIndicator.Location = new Point(TextRenderer.MeasureText(lbErrorRow.Text, lbErrorRow.Font).Width + 15, lbErrorRow.Location.Y);
                                    pIndicator.Name = i.ToString() + "_" + j.ToString();
                                    pIndicator.Cursor = Cursors.Hand;
                                    pIndicator.Click += new EventHandler(Indicator_Click);
                                    vqContainer.Controls.Add(pIndicator);

                                    vqContainer.Controls.SetChildIndex(pIndicator, 1000);


                                }
                                Label lbErrorScores = new Label();
                                lbErrorScores.ForeColor = Color.FromArgb(255, 0, 0);
                                lbErrorScores.AutoSize = true;
                                lbErrorScores.Text = ec.lsQR[i].ri[j].TotalScores.ToString();

                                // The points label follows the message text and moves 45 pixels
                                // further right when a 45-pixel view button sits there.
                                if (!noIndicator)
                                    lbErrorScores.Location = new Point((10 + TextRenderer.MeasureText(lbErrorRow.Text, lbErrorRow.Font).Width) + 5, lblTop);
                                else
                                    lbErrorScores.Location = new Point((10 + TextRenderer.MeasureText(lbErrorRow.Text, lbErrorRow.Font).Width) + 50, lblTop);

                                vqContainer.Controls.Add(lbErrorScores);
                            }
                            else
                            {
                                // Later errors of the same result get a view button but no points
                                // label.
                                if (ec.lsQR[i].ri[j].location.Contains("="))
                                {


                                    PictureBox pIndicator = new PictureBox();
                                    pIndicator.Image = Properties.Resources.btn_errorview;
                                    pIndicator.Width = 45;
                                    pIndicator.Height = 24;
                                    pIndicator.Location = new Point(TextRenderer.MeasureText(lbErrorRow.Text, lbErrorRow.Font).Width + 15, lblTop);
                                    pIndicator.Name = i.ToString() + "_" + j.ToString();
                                    pIndicator.Cursor = Cursors.Hand;
                                    pIndicator.Click += new EventHandler(Indicator_Click);
                                    vqContainer.Controls.Add(pIndicator);
                                    vqContainer.Controls.SetChildIndex(pIndicator, 1000);
                                }
                            }
                            lblTop += lbErrorRow.Height + 5;
                            hasErr = true;
                        }
                    }
                }
            }
            // This runs in every mode, so in test mode the overlay is hidden and the bar expanded
            // even though nothing was drawn.
            fO.doHide();
            fO.TopMost = false;
            pbUp_Click(this, new EventArgs());
        }

        /// <summary>
        /// Jumps Excel to the place of one error. The button name gives the result and error
        /// indexes, and the error's location is split on '=' into sheet, kind and arguments. The
        /// sheet is selected, then a range, rows, columns or chart element; for charts a formatting
        /// dialog may also open. Office is put on top during the jump, and each failure level shows
        /// a message naming what was not found.
        /// </summary>
        public void Indicator_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = panel.oExcel;

            panel.TopMostOffice(true);
            PictureBox p = (PictureBox)sender;
            string[] param = p.Name.ToString().Split(new char[] { '_' });
            int index = Convert.ToInt32(param.GetValue(0));
            int errindex = Convert.ToInt32(param.GetValue(1));

            // Indexes are checked against the current result lists; an out-of-range index only
            // toggles the Office window's topmost state.
            if (ec != null)
            {
                if (ec.lsQR.Count > index)
                {
                    if (ec.lsQR[index].ri.Count > errindex)
                    {
                        if (ec.lsQR[index].ri[errindex].location != "")
                        {
                            string[] loc = ec.lsQR[index].ri[errindex].location.Split(new char[] { '=' });
                            string where = "圖表";
                            string act = "圖表";

                            try
                            {

                                app.ActiveWorkbook.Sheets[loc.GetValue(0).ToString()].Select();


                                if (loc.GetValue(1).ToString() != "chart")
                                {
                                    try
                                    {
                                        string para = "";
                                        // The switch key is the third part when it reads multi or
                                        // type.missing, and the second part otherwise. For
                                        // example, Sheet1=A1:B3=multi selects A1:B3 through the
                                        // multi case, while Sheet1=range=A1,C5 uses the range
                                        // case.
                                        switch (loc.Length > 2 && (loc.GetValue(2).ToString().ToLower() == "multi" || loc.GetValue(2).ToString().ToLower() == "type.missing") ? loc.GetValue(2).ToString().ToLower() : loc.GetValue(1).ToString().ToLower())
                                        {
                                            case "range":
                                                
                                                string[] tmpaddress = loc.GetValue(2).ToString().Split(new char[] { ','});
                                                // More than 40 comma-separated addresses are cut to
                                                // the first 40 before selection.
                                                if (tmpaddress.Length > 40)
                                                {
                                                    para = "";
                                                    for (int i = 0; i < 40; i++)
                                                    { 
                                                        para += para.Length == 0 ? tmpaddress[i] : "," + tmpaddress[i];
                                                    }
                                                }
                                                else
                                                {
                                                    para = loc.GetValue(2).ToString();
                                                }
                                                app.Range[para, Type.Missing].Select();
                                                break;
                                            case "rows":
                                                string para2 = loc.GetValue(2).ToString();
                                                app.Rows[para2, Type.Missing].Select();
                                                break;
                                            case "cols":
                                                string para3 = loc.GetValue(2).ToString();
                                                app.Columns[para3, Type.Missing].Select();
                                                break;
                                            case "multi":
                                                app.Range[loc.GetValue(1).ToString(), Type.Missing].Select();
                                                break;
                                            case "type.missing":
                                                app.Range[loc.GetValue(1).ToString(), Type.Missing].Select();
                                                break;
                                            default:
                                                // Any other kind is taken as two corner cells, e.g.
                                                // Sheet1=A1=C3 selects A1:C3.
                                                app.Range[loc.GetValue(1).ToString(), loc.GetValue(2).ToString()].Select();
                                                break;
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        // For charts, the third part names the element to select,
                                        // and act is set to its label for the not-found message.
                                        switch (loc.GetValue(2).ToString())
                                        {
                                            case "ChartArea":
                                                act = "圖表區";
                                                app.ActiveChart.ChartArea.Select();
                                                break;
                                            case "Walls":
                                                act = "背景牆";
                                                app.ActiveChart.Walls.Select();
                                                break;
                                            case "Floor":
                                                act = "底板";
                                                app.ActiveChart.Floor.Select();
                                                break;
                                            case "PlotArea":
                                                act = "繪圖區";
                                                app.ActiveChart.PlotArea.Select();
                                                break;
                                            case "ChartTitle":
                                                act = "圖表標題";
                                                app.ActiveChart.ChartTitle.Select();
                                                break;
                                            case "AxesX":
                                                act = "坐標軸";
                                                app.ActiveChart.Axes(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).Select();
                                                break;
                                            case "AxesY":
                                                act = "坐標軸";
                                                app.ActiveChart.Axes(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).Select();
                                                break;
                                            case "Legend":
                                                act = "圖例";
                                                app.ActiveChart.Legend.Select();
                                                break;
                                            case "SeriesCollection":
                                                // SeriesCollection takes a one-based series number
                                                // from the fourth part; an unparsable or zero value
                                                // falls back to series 1.
                                                int tmpindex = 1;
                                                int.TryParse(loc.GetValue(3).ToString(), out tmpindex);

                                                tmpindex = tmpindex == 0 ? 1 : tmpindex;

                                                act = "數列";
                                                Excel.Series s = app.ActiveChart.SeriesCollection(tmpindex);
                                                s.Select();
                                                break;
                                            case "SeriesCollectionPoints":
                                                act = "選取分裂";
                                                Excel.Series s1 = app.ActiveChart.SeriesCollection(1);
                                                Excel.Points p1 = s1.Points();
                                                // Points of the first series are addressed by the
                                                // number in the fourth part.
                                                p1.Item(Convert.ToInt32(loc.GetValue(3))).Select();
                                                break;

                                            case "SeriesCollectionDataLabels":
                                                act = "百分比標籤";
                                                Excel.Series s2 = app.ActiveChart.SeriesCollection(1);
                                                Excel.DataLabels dlab = s2.DataLabels();
                                                dlab.Select();
                                                break;
                                        }

                                        // The fourth part may also name a built-in dialog to open
                                        // on the selected element, and where names it for the
                                        // error message. A location with only three parts throws
                                        // here and shows the not-found message for the setting.
                                        try
                                        {
                                            switch (loc.GetValue(3).ToString())
                                            {
                                                case "xlDialogFontProperties":
                                                    where = "字型格式";
                                                    app.Application.Dialogs[Excel.XlBuiltInDialog.xlDialogFormatFont].Show(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                                    break;

                                                case "xlDialogChartType":
                                                    where = "圖表類型";
                                                    app.Application.Dialogs[Excel.XlBuiltInDialog.xlDialogChartType].Show(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                                    break;

                                                case "xlDialogFormatLegend":
                                                    where = act + "格式";
                                                    app.Application.Dialogs[Excel.XlBuiltInDialog.xlDialogFormatLegend].Show(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                                    break;

                                                case "xlDialogChartSourceData":
                                                    where = "資料來源";
                                                    app.Application.Dialogs[Excel.XlBuiltInDialog.xlDialogChartSourceData].Show(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                                    break;

                                                case "xlDialogChartOptionsDataLabelMultiple":
                                                    where = "資料標籤格式";
                                                    app.Application.Dialogs[Excel.XlBuiltInDialog.xlDialogChartOptionsDataLabelMultiple].Show(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                                    break;
                                            }
                                        }
                                        catch (Exception e1)
                                        {
                                            panel.TopMostOffice(false);
                                            MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "未找到設定「" + where + "」！");
                                        }
                                    }
                                    catch (Exception e1)
                                    {
                                        panel.TopMostOffice(false);
                                        MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "未找到「" + act + "」！");
                                    }
                                }
                            }
                            catch (Exception e1)
                            {
                                panel.TopMostOffice(false);
                                MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "未找到名稱為「" + loc.GetValue(0).ToString() + "」之工作表！");
                            }
                        }
                    }
                }
            }
            // Puts the Office window back out of topmost on every path.
            panel.TopMostOffice(false);
        }

        /// <summary>
        /// In test mode, closes the session. Otherwise records the outcome of the current question,
        /// shows ResultForm and acts on the choice made there. The question's slot is CategoryIndex
        /// * 5 + QuestionIndex, e.g. category 1, question 2 is slot 7. A TotalSubScores of 0 counts
        /// as correct.
        /// </summary>
        public void showFinal()
        {
            if (mode == "test")
            {
                panel.ExcelClose();
                panel.Close();
            }
            else
            {
                ResultForm frm = null;
                int questionIndex = CategoryIndex * 5 + QuestionIndex;

                if (TotalSubScores == 0)
                {
                    QuestionStatus[questionIndex] = Status.Correct;

                    // The welldone count rises for a correct answer unless the previous result was
                    // the same slot and already correct. Checking slot 7 correct twice in a row
                    // counts once; correct, wrong, correct counts twice.
                    if (QuestionPreNum != questionIndex)
                    {
                        QuestionWelldone[questionIndex]++;
                    }
                    else
                    {
                        if (QuestionPreCorrect != 1)
                        {
                            QuestionWelldone[questionIndex]++;
                        }
                    }

                    QuestionPreNum = questionIndex;
                    QuestionPreCorrect = 1;

                    frm = new ResultForm(true, this, QuestionWelldone[questionIndex]);
                    frm.ShowDialog();

                }
                else
                {
                    QuestionStatus[questionIndex] = Status.Error;
                    QuestionPreNum = questionIndex;
                    QuestionPreCorrect = 0;

                    frm = new ResultForm(false, this, QuestionWelldone[questionIndex]);
                    frm.ShowDialog();

                }

                // Progress is saved before acting on the dialog, so it is kept across a reset or a
                // move to the next unit.
                SaveLearnStatus("update");

                // ResultForm.status is read from the type. Restart and Next go through the reset
                // and next-unit handlers, each of which asks for confirmation; any other value
                // leaves the question as it is.
                switch (ResultForm.status)
                {
                    case Modules.Status.Restart:
                        pbReset_Click(this, new EventArgs());
                        break;
                    case Modules.Status.Next:
                        pbNextUnit_Click(this, new EventArgs());
                        break;
                }
            }
        }

        /// <summary>
        /// Loads or updates this user's progress record for the subject in state.dat, a Base64 file
        /// holding an encrypted, serialized list of comma-separated key:value lines. With "load"
        /// and an L* user, a newer member record from the panel is merged in first, then the three
        /// progress lists are filled from the matching line. With "update", the lists are written
        /// back and the whole file is rewritten.
        /// </summary>
        private void SaveLearnStatus(string action)
        {
            string state_subjectid_ = "GTCSF061";

            if (userid.Split(new char[] { '*' }).GetValue(0).ToString().ToUpper() == "DEMO")
                return;


            string codeString = "STATE-KEY-PLACEHOLDER";
            List<string> lsReturn = new List<string>();
            // A missing, unreadable or undecryptable file leaves the list empty instead of
            // failing.
            if (File.Exists(Application.StartupPath + "\\state.dat"))
            {
                try
                {
                    string stateText = File.ReadAllText(Application.StartupPath + "\\state.dat");
                    lsReturn = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(stateText), DataCryptor.getSHA256(codeString)));
                }
                catch { }
            }

            if (action == "load" && userid.Split(new char[] { '*' }).GetValue(0).ToString().ToUpper() == "L")
            {
                string _membertxt = "";
                DateTime _memberDate = DateTime.Parse("2000/01/01");
                // The member record is used only when it has more than four entries: [1] user
                // name, [2] picture, [3] a state line in the same format, and [4] points, which
                // must fit in Int16.
                List<string> ls = panel.LoadState(userid.Split(new char[] { '*' }).GetValue(1).ToString());

                if (ls != null && ls.Count > 4)
                {
                    userid = "L*" + ls[1];
                    MemberPicture = ls[2];
                    _membertxt = ls[3];
                    AvaiablePoints = Convert.ToInt16(ls[4]);
                    if (_membertxt != "")
                    {
                        var tmpUsersInfo = _membertxt.Split(new char[] { ',' });

                        for (int i = 0; i < tmpUsersInfo.Length; i++)
                        {
                            string tmpKeyString = tmpUsersInfo[i].Split(new char[] { ':' }).GetValue(0).ToString();
                            switch (tmpKeyString.ToLower())
                            {
                                case "lastupdate":
                                    var _tmpstring = tmpUsersInfo[i].Split(new char[] { ':' }).GetValue(1).ToString();
                                    System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("zh-TW", true);
                                    // Parsed with the exact yyyyMMddHHmmss pattern; a malformed
                                    // stamp throws out of this method.
                                    _memberDate = DateTime.ParseExact(_tmpstring, "yyyyMMddHHmmss", provider);
                                    break;
                            }
                        }
                    }
                }

                string _localLine = "";
                int _localIndex = -1;
                // The default date means "not found"; later tests look only at its year.
                DateTime _localDate = DateTime.Parse("2000/01/01");

                // Scans the local lines from the last one backwards and stops once it finds a line
                // whose userid matches and whose subjectid is this subject. A line is captured
                // only when userid and lastupdate come before subjectid, the order that update
                // writes.
                for (int x = lsReturn.Count - 1; x >= 0; x--)
                {
                    if (_localLine != "" && _localIndex != -1 && _localDate.Year != 2000)
                        break;

                    string[] _fields = lsReturn[x].Split(new char[] { ',' });
                    string _line = "";
                    int _lineIndex = -1;
                    DateTime _lineDate = DateTime.Parse("2000/01/01");

                    for (int y = 0; y < _fields.Length; y++)
                    {
                        if (_localLine != "" && _localIndex != -1 && _localDate.Year != 2000)
                            break;

                        string _fieldKey = _fields[y].Split(new char[] { ':' }).GetValue(0).ToString();
                        switch (_fieldKey.ToLower())
                        {
                            case "userid":
                                string _fieldUser = _fields[y].Split(new char[] { ':' }).GetValue(1).ToString();
                                if (_fieldUser == userid)
                                {
                                    _line = lsReturn[x];
                                    _lineIndex = x;
                                }
                                break;

                            case "lastupdate":
                                string _fieldDate = _fields[y].Split(new char[] { ':' }).GetValue(1).ToString();
                                System.Globalization.CultureInfo lineProvider = new System.Globalization.CultureInfo("zh-TW", true);
                                _lineDate = DateTime.ParseExact(_fieldDate, "yyyyMMddHHmmss", lineProvider);
                                break;

                            case "subjectid":
                                string _fieldSubject = _fields[y].Split(new char[] { ':' }).GetValue(1).ToString();
                                if (_fieldSubject.ToLower() == state_subjectid_.ToLower())
                                {
                                    _localLine = _line;
                                    _localIndex = _lineIndex;
                                    _localDate = _lineDate;
                                }
                                break;
                        }
                    }
                }

                string _newerLine = "";

                // The member's line replaces the local one only when its date is newer; when there
                // is no local line, it is appended.
                if (_memberDate.Year != 2000 && _memberDate > _localDate)
                    _newerLine = _membertxt;

                if (_newerLine != "" && _localIndex != -1)
                    lsReturn[_localIndex] = _newerLine;
                else if (_newerLine != "")
                    lsReturn.Add(_newerLine);
            }


            List<UsersStates> tmp_lsUsersStates = new List<UsersStates>();

            // Every line is parsed into a UsersStates record and unknown keys are ignored. States
            // map 0 to Correct, 1 to Error and anything else to NoAnswer, e.g. 0-2-1 gives
            // Correct, NoAnswer, Error.
            for (int x = 0; x < lsReturn.Count; x++)
            {
                string[] _params = lsReturn[x].Split(new char[] { ',' });
                UsersStates userInfo = new UsersStates();
                for (int y = 0; y < _params.Length; y++)
                {
                    string key = _params[y].Split(new char[] { ':' }).GetValue(0).ToString();
                    switch (key.ToLower())
                    {
                        case "userid":
                            userInfo.UserName = _params[y].Split(new char[] { ':' }).GetValue(1).ToString();
                            break;

                        case "states":
                            string[] _params1 = _params[y].Split(new char[] { ':' }).GetValue(1).ToString().Split(new char[] { '-' });
                            for (int z = 0; z < _params1.Length; z++)
                            {
                                userInfo.Status.Add(_params1[z] == "0" ? Status.Correct : _params1[z] == "1" ? Status.Error : Status.NoAnswer);
                            }
                            break;

                        case "mark":
                            string[] _params2 = _params[y].Split(new char[] { ':' }).GetValue(1).ToString().Split(new char[] { '-' });
                            for (int z = 0; z < _params2.Length; z++)
                            {
                                // Marks and welldone counts go through Convert.ToInt16, so a
                                // non-numeric or out-of-range value throws.
                                userInfo.Marks.Add(Convert.ToInt16(_params2[z]));
                            }
                            break;

                        case "welldone":
                            string[] _params3 = _params[y].Split(new char[] { ':' }).GetValue(1).ToString().Split(new char[] { '-' });
                            for (int z = 0; z < _params3.Length; z++)
                            {
                                userInfo.Welldone.Add(Convert.ToInt16(_params3[z]));
                            }
                            break;

                        case "lastupdate":
                            userInfo.LastUpdate = _params[y].Split(new char[] { ':' }).GetValue(1).ToString();
                            break;

                        case "subjectid":
                            userInfo.Subject = _params[y].Split(new char[] { ':' }).GetValue(1).ToString();
                            break;
                    }

                }
                tmp_lsUsersStates.Add(userInfo);
            }

            switch (action.ToLower())
            {
                case "load":
                    // Only a record of the same user and subject with exactly as many status
                    // entries as the current list replaces the lists. The stored list objects are
                    // then referenced directly.
                    var uMemberInfo = tmp_lsUsersStates.Find(x => x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower());

                    if (uMemberInfo != null)
                    {
                        if (QuestionStatus.Count == uMemberInfo.Status.Count)
                        {
                            QuestionStatus = uMemberInfo.Status;
                            QuestionMark = uMemberInfo.Marks;
                            QuestionWelldone = uMemberInfo.Welldone;
                        }
                    }
                    break;

                case "update":
                    // An existing record is overwritten in place and stamped with the current
                    // time; otherwise a new record with this subject is appended.
                    var memberInfo = tmp_lsUsersStates.Find(x => x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower());
                    if (memberInfo != null)
                    {
                        var index = tmp_lsUsersStates.FindIndex(x => x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower());
                        tmp_lsUsersStates[index].Status = QuestionStatus;
                        tmp_lsUsersStates[index].Marks = QuestionMark;
                        tmp_lsUsersStates[index].Welldone = QuestionWelldone;
                        tmp_lsUsersStates[index].LastUpdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                    else
                    {

                        memberInfo = new UsersStates();
                        memberInfo.UserName = userid;
                        memberInfo.Status = QuestionStatus;
                        memberInfo.Marks = QuestionMark;
                        memberInfo.Welldone = QuestionWelldone;
                        memberInfo.LastUpdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                        memberInfo.Subject = state_subjectid_;
                        tmp_lsUsersStates.Add(memberInfo);
                    }

                    lsReturn = new List<string>();

                    // All records are written back with the same key order and '-' separated
                    // values. Status is written as 0, 1 or 2, and the subjectid part is left out
                    // when empty.
                    for (int x = 0; x < tmp_lsUsersStates.Count; x++)
                    {
                        string _tempUserId = "userid:" + tmp_lsUsersStates[x].UserName + ",states:";
                        string _tempStates = "";
                        for (int y = 0; y < tmp_lsUsersStates[x].Status.Count; y++)
                        {
                            string strTmp = tmp_lsUsersStates[x].Status[y] == Status.Correct ? "0" : tmp_lsUsersStates[x].Status[y] == Status.Error ? "1" : "2";
                            _tempStates += _tempStates == "" ? strTmp : "-" + strTmp;
                        }
                        string _tempMark = "";
                        for (int y = 0; y < tmp_lsUsersStates[x].Marks.Count; y++) _tempMark += _tempMark == "" ? tmp_lsUsersStates[x].Marks[y].ToString() : "-" + tmp_lsUsersStates[x].Marks[y].ToString();
                        string _tempWelldone = "";
                        for (int y = 0; y < tmp_lsUsersStates[x].Welldone.Count; y++) _tempWelldone += _tempWelldone == "" ? tmp_lsUsersStates[x].Welldone[y].ToString() : "-" + tmp_lsUsersStates[x].Welldone[y].ToString();
                        string _tempSubject = "";

                        if (tmp_lsUsersStates[x].Subject != "")
                            _tempSubject = ",subjectid:" + tmp_lsUsersStates[x].Subject;


                        lsReturn.Add(_tempUserId + _tempStates + ",mark:" + _tempMark + ",welldone:" + _tempWelldone + ",lastupdate:" + tmp_lsUsersStates[x].LastUpdate + _tempSubject);
                    }

                    // The list is serialized, encrypted with a SHA-256 of codeString and stored as
                    // Base64, the same scheme the load step reverses.
                    var newStr = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(lsReturn), DataCryptor.getSHA256(codeString)));
                    File.WriteAllText(Application.StartupPath + "\\state.dat", newStr);
                    break;
            }

        }

        /// <summary>
        /// One parsed line of state.dat. The list fields start empty, so a line without a given key
        /// still yields usable lists.
        /// </summary>
        private class UsersStates
        {
            public string UserName = "";
            public List<Status> Status = new List<Status>();
            public List<int> Welldone = new List<int>();
            public List<int> Marks = new List<int>();
            public string LastUpdate = "";
            public string Subject = "";
        }

        /// <summary>
        /// After a yes, reloads the question, which closes the open workbook and opens a fresh copy
        /// of the question's file.
        /// </summary>
        private void pbReset_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "確定要重設嗎？(本題資料將全部消失)", "重設提示訊息", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                refreshQuestions();
            }
        }

        /// <summary>
        /// After confirmation, moves to the next question in the same category. Demo runs and the
        /// last question of a category only show a message. The Commander is restored before the
        /// reload.
        /// </summary>
        private void pbNextUnit_Click(object sender, EventArgs e)
        {
            if (isDemo)
            {
                MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "已經是最後一個單元了。");
                return;
            }

            if (QuestionIndex < ed.lsQuestion[CategoryIndex].lsCategory.Count - 1)
            {
                DialogResult result = MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "您確定要移至下一單元？（本題內容將不保留）", "下一單元", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    QuestionIndex++;
                    // Header text: QuestionIndex 1, for example, gives 題組二 followed by the step 0
                    // name in brackets.
                    lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
                    cmd.Restore();
                    refreshQuestions();
                }
            }
            else
            {
                MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "已經是最後一個單元了。");
                return;
            }
        }

        /// <summary>
        /// After confirmation, closes Excel, restores the Commander and closes the host panel, in
        /// that order.
        /// </summary>
        public void pbClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "您確定要關閉程式嗎?", "關閉程式", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                panel.ExcelClose();
                cmd.Restore();
                panel.Close();
            }
        }

        #endregion

        #region 上下伸縮

        private void pbUp_MouseMove(object sender, MouseEventArgs e)
        {
            pbUp.BackgroundImage = Properties.Resources._16_btn_up_hover;
        }

        private void pbUp_MouseLeave(object sender, EventArgs e)
        {
            pbUp.BackgroundImage = Properties.Resources._16_btn_up_nor;
        }

        private void pbDown_MouseMove(object sender, MouseEventArgs e)
        {
            pbDown.BackgroundImage = Properties.Resources._17_btn_down_hover;
        }

        private void pbDown_MouseLeave(object sender, EventArgs e)
        {
            pbDown.BackgroundImage = Properties.Resources._17_btn_down_nor;
        }

        /// <summary>
        /// Positions all controls from the bar width and the size of the panel's lower pane. The up
        /// and down buttons share the top-right corner, and only one of them is visible. The
        /// right-most action button sits at the bottom right, with reset, preview and video chained
        /// to its left at one-pixel gaps. Learn modes show the learn logo and hide finish; other
        /// modes show finish and the test logo.
        /// </summary>
        private void refreshLayout()
        {
            // Both arrow buttons use pbUp's size and row, so they overlap exactly.
            pbUp.Location = new Point(this.Width - pbUp.Width - 1, pbUp.Location.Y);
            pbDown.Location = new Point(this.Width - pbUp.Width - 1, pbUp.Location.Y);

            if (status == QBStatus.Min)
            {
                pbDown.Visible = false;
                pbUp.Visible = true;
            }
            else
            {
                pbDown.Visible = true;
                pbUp.Visible = false;
            }


            lbTitle.Location = new Point(10, 5);
            // Header labels flow from left to right with 20-pixel gaps, so a long text pushes the
            // labels after it to the right.
            lbCategory.Location = new Point(lbTitle.Location.X + lbTitle.Width + 20, 5);
            lbLeftTime.Location = new Point(lbCategory.Location.X + lbCategory.Width + 20, lbCategory.Location.Y);
            Size size = panel.splitContainer1.Panel2.ClientSize;
            vqContainer.Width = size.Width - 4;
            // The description panel leaves 64 pixels of the pane for the header and the bottom
            // button row.
            vqContainer.Height = size.Height - 64;

            pbLogoTest.Location = new Point(0, size.Height - pbLogoTest.Height);
            pbLogo.Location = new Point(0, size.Height - pbLogo.Height);
            pbCheckYo.Location = new Point(this.Width - 1 - pbCheckYo.Width, size.Height - 4 - pbCheckYo.Height);
            pbFinish.Location = new Point(this.Width - 1 - pbFinish.Width, size.Height - 4 - pbFinish.Height);

            // Holds the x coordinate of the right-most action button: pbCheckYo, or pbFinish in
            // test mode.
            int rightButtonHeight = pbCheckYo.Location.X;

            if (mode == "test")
                rightButtonHeight = pbFinish.Location.X;

            pbReset.Location = new Point(rightButtonHeight - pbReset.Width - 1, size.Height - 4 - pbReset.Height);
            pbPreview.Location = new Point(pbReset.Location.X - pbPreview.Width - 1, size.Height - 4 - pbPreview.Height);
            pbVideo.Location = new Point(pbPreview.Location.X - pbVideo.Width - 1, size.Height - 4 - pbVideo.Height);

            if (mode == "learn" || mode == "ln")
            {
                pbFinish.Visible = false;
                pbLogoTest.Visible = false;
                pbLogo.Visible = true;
            }
            else
            {
                pbFinish.Visible = true;
                pbLogoTest.Visible = true;
                pbLogo.Visible = false;
            }
        }

        /// <summary>
        /// Paints the background row by row. When expanded, the top 30 rows and the bottom 35 rows
        /// are black around a white middle; a height of 230 gives black rows 0 to 29 and 195 to
        /// 229. When collapsed, every row is black.
        /// </summary>
        private void ucQuestionBar1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size size = new Size(this.Width, this.Height);

            switch (status)
            {
                case QBStatus.Normal:
                    for (int i = 0; i < size.Height; i++)
                    {
                        if (i < 30 || i > size.Height - 36)
                            g.DrawLine(Pens.Black, new Point(0, i), new Point(size.Width - 1, i));
                        else
                            g.DrawLine(Pens.White, new Point(0, i), new Point(size.Width - 1, i));
                    }
                    break;
                case QBStatus.Min:
                    for (int i = 0; i < size.Height; i++)
                    {
                        g.DrawLine(Pens.Black, new Point(0, i), new Point(size.Width - 1, i));
                    }
                    break;
            }
        }

        /// <summary>
        /// Expands the bar. The panel's isNormal flag and doUpDown come first; then the splitter is
        /// set 230 pixels above the bottom of the primary screen, the bar takes the lower pane's
        /// size, and the description panel is shown before relayout.
        /// </summary>
        private void pbUp_Click(object sender, EventArgs e)
        {
            panel.isNormal = true;
            panel.doUpDown();
            panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
            this.Size = panel.splitContainer1.Panel2.ClientSize;
            status = QBStatus.Normal;
            vqContainer.Visible = true;
            this.Invalidate();
            refreshLayout();
            pbUp.Visible = false;
        }

        /// <summary>
        /// Collapses the bar to the strip left by a splitter 64 pixels above the bottom of the
        /// screen and hides the description panel; otherwise it mirrors pbUp_Click.
        /// </summary>
        private void pbDown_Click(object sender, EventArgs e)
        {
            panel.isNormal = false;
            panel.doUpDown();
            panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 64;
            this.Size = panel.splitContainer1.Panel2.ClientSize;
            vqContainer.Visible = false;
            status = QBStatus.Min;
            this.Invalidate();
            refreshLayout();
            pbUp.Visible = true;
        }

        /// <summary>
        /// Shows the modal question picker with the current progress, stores the marks it returns
        /// and saves progress. A chosen question (CategoryIndex other than -1) is loaded and the
        /// bar expanded with its header; with no choice, a No result closes the host panel.
        /// </summary>
        private void ShowViewQuestion()
        {
            Review frmReview = new Review(ed, QuestionStatus, QuestionMark, QuestionWelldone, MemberPicture, CategoryIndex, isDemo);
            frmReview.ShowDialog();
            QuestionMark = frmReview.QuestionMark;
            SaveLearnStatus("update");

            if (frmReview.CategoryIndex != -1)
            {
                CategoryIndex = frmReview.CategoryIndex;
                QuestionIndex = frmReview.QuestionIndex;
                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;

                refreshQuestions();
                refreshQuestionDesc();

                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                this.Size = panel.splitContainer1.Panel2.ClientSize;
                status = QBStatus.Normal;
                vqContainer.Visible = true;
                pbDown.Visible = true;
                this.Invalidate();
                refreshLayout();
                lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
            }
            else
            {
                if (frmReview.DialogResult == DialogResult.No)
                {
                    panel.Close();
                }
            }
        }

        /// <summary>
        /// Shows the modal exam review with the welldone counts, picture and points. The loading
        /// overlay and any result form are hidden first by form name, and the start menu is hidden
        /// with the logo reset. A CategoryIndex of 999 hands over to a learn-mode exam and closes
        /// this session. A valid pick loads that question, restoring the Commander only when the
        /// question changes.
        /// </summary>
        public void ShowViewQuestionExam()
        {
            ReviewExam frmReviewExam = new ReviewExam(QuestionWelldone, MemberPicture, AvaiablePoints);


            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                string formName = Application.OpenForms[i].Name;

                if (formName == "frmOnloading" || formName == "ResultForm")
                {
                    // 載入畫面 fO 之後還會再用，只隱藏不關閉
                    Application.OpenForms[i].Hide();
                }
            }

            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                    break;

                case ClsPublic.Company.ZENDETRO:
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                    break;

                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    break;
            }
            isMenuShown = false;
            menu.Hide();
            frmReviewExam.ShowDialog();

            if (frmReviewExam.CategoryIndex == 999)
            {
                //回學習模式
                if (cmd != null)
                    cmd.Restore();

                try
                {
                    List<string> tmpString = new List<string>();


                    tmpString.Add(userid);
                    tmpString.Add(MemberPicture);
                    // lexam.cfg holds the serialized two-entry list without encryption. A failure
                    // while writing it is ignored, and the exam start still goes ahead.
                    File.WriteAllBytes(Application.StartupPath + "\\lexam.cfg", DataCryptor.ObjectToBytes(tmpString));

                }
                catch { }

                panel.StartLearnModeExam = true;//通知啟動學習模式中測驗

                panel.ExcelClose();
                panel.Close();
            }
            else if (frmReviewExam.CategoryIndex != -1 && frmReviewExam.QuestionIndex != -1)
            {
                if (QuestionIndex != frmReviewExam.QuestionIndex || CategoryIndex != frmReviewExam.CategoryIndex)
                    cmd.Restore();

                CategoryIndex = frmReviewExam.CategoryIndex;
                QuestionIndex = frmReviewExam.QuestionIndex;
                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;

                refreshQuestions();
                refreshQuestionDesc();

                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                this.Size = panel.splitContainer1.Panel2.ClientSize;
                status = QBStatus.Normal;
                vqContainer.Visible = true;
                pbDown.Visible = true;
                this.Invalidate();
                refreshLayout();
                lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";

                exeCommand(QuestionIndex);
            }
        }

        /// <summary>
        /// Works like ShowViewQuestion but never closes the panel. The Commander is restored
        /// whenever the returned indexes differ from the current ones, which includes a cancelled
        /// pick returning -1. A real pick reloads the question, expands the bar and reloads the
        /// command script.
        /// </summary>
        private void ShowViewQuestionDefault()
        {
            Review frmReview = new Review(ed, QuestionStatus, QuestionMark, QuestionWelldone, MemberPicture, CategoryIndex, isDemo);
            frmReview.ShowDialog();

            if (CategoryIndex != frmReview.CategoryIndex || QuestionIndex != frmReview.QuestionIndex)
                cmd.Restore();

            QuestionMark = frmReview.QuestionMark;
            SaveLearnStatus("update");



            if (frmReview.CategoryIndex != -1)
            {
                QuestionIndex = frmReview.QuestionIndex;
                CategoryIndex = frmReview.CategoryIndex;
                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;

                refreshQuestions();
                refreshQuestionDesc();

                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                this.Size = panel.splitContainer1.Panel2.ClientSize;
                status = QBStatus.Normal;
                vqContainer.Visible = true;
                pbDown.Visible = true;
                this.Invalidate();
                refreshLayout();
                lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
                exeCommand(QuestionIndex);
            }
        }

        /// <summary>
        /// Clears the first workbook's password and saves the active workbook twice under new GUID
        /// names in the module temp directory. It then opens frmBugReport with the first copy as
        /// Base64 plus its extension. SaveAs moves the open workbook to the last saved path, and
        /// any error is shown in a message.
        /// </summary>
        public void lbBugReport_Click(object sender, EventArgs e)
        {
            try
            {
                string oldname = panel.oExcel.Workbooks[1].Name;
                string fname = panel.oExcel.ActiveWorkbook.FullName;

                if (panel.oExcel.Workbooks.Count > 0 && panel.oExcel.Workbooks[1].HasPassword)
                {
                    panel.oExcel.Workbooks[1].Password = "";
                }

                string ext = Path.GetExtension(fname);
                string tmpFile = bm.getModuleTmpDirectory() + Guid.NewGuid().ToString() + ext;
                ((Excel._Workbook)panel.oExcel.ActiveWorkbook).SaveAs(tmpFile);

                fname = bm.getModuleTmpDirectory() + Guid.NewGuid().ToString() + ext;
                ((Excel._Workbook)panel.oExcel.ActiveWorkbook).SaveAs(fname);
                string _header = lbTitle.Text + "----" + lbCategory.Text + "-----" + lbLeftTime.Text + "-----";
                frmBugReport frm = new frmBugReport(lbCategory.Text + "-" + lbLeftTime.Text, Convert.ToBase64String(File.ReadAllBytes(tmpFile)), ext);
                frm.ShowDialog();
            }
            catch (Exception e1)
            {
                MessageBox.Show((IWin32Window)new Form() { TopMost = true }, e1.ToString());
            }
        }

        /// <summary>
        /// Maps 1 to 15 to Chinese numerals for the header, e.g. 12 gives 十二; any other number
        /// gives an empty string.
        /// </summary>
        public string transformText(int index)
        {
            switch (index)
            {
                case 1:
                    return "一";
                case 2:
                    return "二";
                case 3:
                    return "三";
                case 4:
                    return "四";
                case 5:
                    return "五";
                case 6:
                    return "六";
                case 7:
                    return "七";
                case 8:
                    return "八";
                case 9:
                    return "九";
                case 10:
                    return "十";
                case 11:
                    return "十一";
                case 12:
                    return "十二";
                case 13:
                    return "十三";
                case 14:
                    return "十四";
                case 15:
                    return "十五";
                default:
                    return "";
            }
        }

        public void setCheckYoisible(bool bVisible)
        {
            pbCheckYo.Visible = bVisible;
        }

        /// <summary>
        /// Opens the question picker through ShowViewQuestionDefault, which never closes the panel.
        /// </summary>
        public void pbView_Click(object sender, EventArgs e)
        {
            ShowViewQuestionDefault();
        }

        #endregion

        #region 播放影片視窗

        /// <summary>
        /// Opens the modal video list for the current category, passed as text, and the question
        /// index.
        /// </summary>
        private void pbVideo_Click(object sender, EventArgs e)
        {
            frmBG_MovieList frm = new frmBG_MovieList(CategoryIndex.ToString(), QuestionIndex);
            frm.Focus();
            frm.ShowDialog();
        }

        #endregion

        #region 播放幻燈片視窗
        /// <summary>
        /// Collects the Base64 data of step 0's images, looked up by name in ed.lsImages, and shows
        /// them in a modal preview; names with no match are skipped.
        /// </summary>
        private void pbPreview_Click(object sender, EventArgs e)
        {
            List<string> lsImage = new List<string>();

            foreach (string imgName in ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsImages)
            {
                StepFile temp = ed.lsImages.Find(s => s.FileName == imgName);
                if (temp != null)
                {
                    lsImage.Add(temp.Base64Data);
                }
            }

            frmBG_ImagePreview frm = new frmBG_ImagePreview(lsImage);
            frm.ShowDialog();
        }

        #endregion

        #region 測驗結束送分

        /// <summary>
        /// After confirmation, asks the member-state service for the user's points. If points
        /// remain and the user agrees, the returned user name and picture go to lexam.cfg, the
        /// panel is flagged to start a learn-mode exam, and the Commander, Excel and panel are
        /// closed down. Network or decoding failures show a connection error.
        /// </summary>
        public void ReadyExam()
        {
            DialogResult dResult = MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "您要開始進行【自我診斷】模擬測驗嗎？", "進行測驗", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dResult == DialogResult.Yes)
            {
                try
                {
                    WebClient _webClient = new WebClient();
                    string uploadString = "qstring=";

                    List<string> lsUploads = new List<string>();

                    // The request is a three-entry list of action, user id and subject. It is
                    // serialized, encrypted with a SHA-256 key, Base64-encoded and sent as the
                    // form field qstring after escaping.
                    lsUploads.Add("load");
                    lsUploads.Add(panel.userid);
                    lsUploads.Add("GTCSF061");
                    var _uploadString = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(lsUploads), DataCryptor.getSHA256("STATE-KEY-PLACEHOLDER")));
                    uploadString += UrlEncode(_uploadString);

                    _webClient.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                    _webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                    var _returnString = Encoding.UTF8.GetString(_webClient.UploadData(ClsPublic.getMemberStateUrl(), "POST", Encoding.UTF8.GetBytes(uploadString)));
                    List<string> _retBack = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(_returnString), DataCryptor.getSHA256("STATE-KEY-PLACEHOLDER")));

                    // The reply uses the same scheme. Entry 0 must be OK, entries 1 and 2 are the
                    // user name and picture, and entry 4 is the points text, where an empty value
                    // or 0 blocks the exam; a shorter list throws into the connection error.
                    if (_retBack.Count > 0 && _retBack[0].ToUpper() == "OK")
                    {
                        string _points = _retBack[4];

                        if (_points == "" || _points == "0")
                        {
                            MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "目前無剩餘「評量點數」，請重新購買點數或登錄學評序號。！", "點數不足", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            DialogResult dResult2 = MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "評量點數：" + _points + " 點\n進行【自我診斷】模擬測驗，將會扣除 1 點評量點數。\n繼續請按「是」。", "確認是否進行？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dResult2 == DialogResult.Yes)
                            {

                                List<string> tmpString = new List<string>();


                                tmpString.Add(_retBack[1]);
                                tmpString.Add(_retBack[2]);
                                File.WriteAllBytes(Application.StartupPath + "\\lexam.cfg", DataCryptor.ObjectToBytes(tmpString));

                                panel.StartLearnModeExam = true;

                                cmd.Restore();
                                panel.ExcelClose();
                                panel.Close();
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "連線取得剩餘點數時發生錯誤！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Percent-escapes the three Base64 characters that are not letters or digits, so the text
        /// passes through form encoding. For example, ab+/= becomes ab%2B%2F%3D.
        /// </summary>
        public string UrlEncode(string FileData)
        {
            FileData = FileData.Replace("+", "%2B");
            FileData = FileData.Replace("/", "%2F");
            FileData = FileData.Replace("=", "%3D");

            FileData = FileData.Replace("+", "%2b");
            FileData = FileData.Replace("/", "%2f");
            FileData = FileData.Replace("=", "%3d");

            return FileData;
        }

        #endregion

        #region 考試時間倒數與結束處理
        /// <summary>
        /// Runs on a worker thread with the checker passed as the argument. It reads the control's
        /// current question indexes and scores against the unit id of step 1; questions with a
        /// single step are not scored.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ExamChecker ec = (ExamChecker)e.Argument;
            // 依題庫中題組的評分單元代號(如 e1101、q01-1)選評分組；沒有評分單元的題組不評分
            List<Step> steps = ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps;
            if (steps.Count > 1)
                ec.ComputeScores(steps[1].StepId);
        }

        /// <summary>
        /// Learn modes show the correct or wrong result through the loading overlay. Every other
        /// mode stops the timer, closes Excel, restores the Commander and closes the panel.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (mode == "learn" || mode == "ln")
            {
                fO.showCorrectOrWrong = true;
                fO.ShowResult();
            }
            else
            {
                timer1.Enabled = false;
                panel.ExcelClose();
                cmd.Restore();
                panel.Close();
            }
        }

        /// <summary>
        /// After confirmation, stops the countdown and starts the check; in test mode the
        /// completion handler then closes the session.
        /// </summary>
        private void pbFinish_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "確定已經完成嗎？將送出結果", "完成", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                timer1.Enabled = false;
                doCheckYo();
            }
        }

        private void pbFinish_MouseMove(object sender, MouseEventArgs e)
        {
            pbFinish.BackgroundImage = Properties.Resources.btn_finish_hover;
        }

        private void pbFinish_MouseLeave(object sender, EventArgs e)
        {
            pbFinish.BackgroundImage = Properties.Resources.btn_finish_nor;
        }

        /// <summary>
        /// Each tick moves one second from the remaining time to the elapsed count and shows what
        /// remains as hh:mm:ss, e.g. 3725 seconds shows 01:02:05. At zero the timer stops, the
        /// check starts and the user is told that time is up.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeElapsed--;
            secondCollapse++;

            TimeSpan timeSpan = TimeSpan.FromSeconds(TimeElapsed);

            string countDown = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);

            lbLeftTime.Text = countDown;

            if (TimeElapsed <= 0)
            {
                timer1.Enabled = false;
                doCheckYo();
                MessageBox.Show((IWin32Window)new Form() { TopMost = true }, "考試時間已經結束了。");
            }
        }

        #endregion

        private void ucQuestionBar1_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps focus on the description panel while it scrolls.
        /// </summary>
        private void vqContainer_Scroll(object sender, ScrollEventArgs e)
        {
            vqContainer.Focus();
        }

        /// <summary>
        /// Shows or hides the exam entry of the start menu; menu is created in Load, which must
        /// have run first.
        /// </summary>
        public void setExamisible(bool bVisible)
        {
            menu.pbExam.Visible = bVisible;
        }


        /// <summary>
        /// While the start menu is open the hover image stays on; the normal image returns only
        /// when the menu is closed. One branding uses the same image in both states.
        /// </summary>
        private void pbLogo_MouseLeave(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_hover;
                    }
                    break;

                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_hover;
                    }
                    break;

                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;
                    }
                    break;

                case ClsPublic.Company.QUALEFEN:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the current branding's hover image whether or not the menu is open.
        /// </summary>
        private void pbLogo_MouseMove(object sender, MouseEventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_hover;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_hover;
                    }
                    break;

                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_hover;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_hover;
                    }
                    break;

                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;
                    }
                    break;

                case ClsPublic.Company.QUALEFEN:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                    }
                    break;
            }
        }

        /// <summary>
        /// Toggles the start menu for each branding. Opening it shows the hover image and places
        /// the menu at the left edge, its bottom 34 pixels above the bottom of the primary screen,
        /// the height of the logo button. Closing it restores the normal image, and isMenuShown
        /// follows the state.
        /// </summary>
        private void pbLogo_Click(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_CALRONEX_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;

                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_ZENDETRO_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;

                case ClsPublic.Company.QUALEFEN:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Properties.Resources._01_btn_QUALEFEN_bg;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, their images, positions and event handlers. refreshLayout
        /// replaces these layout numbers, and timer1's 1000 ms interval sets the countdown step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lbCategory = new System.Windows.Forms.Label();
            this.vqContainer = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lbLeftTime = new System.Windows.Forms.Label();
            this.pbFinish = new System.Windows.Forms.PictureBox();
            this.pbUp = new System.Windows.Forms.PictureBox();
            this.pbDown = new System.Windows.Forms.PictureBox();
            this.pbReset = new System.Windows.Forms.PictureBox();
            this.pbCheckYo = new System.Windows.Forms.PictureBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.pbVideo = new System.Windows.Forms.PictureBox();
            this.pbLogoTest = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckYo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lbCategory
            // 
            this.lbCategory.AutoSize = true;
            this.lbCategory.BackColor = System.Drawing.Color.Transparent;
            this.lbCategory.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbCategory.ForeColor = System.Drawing.Color.White;
            this.lbCategory.Location = new System.Drawing.Point(192, 6);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(16, 20);
            this.lbCategory.TabIndex = 22;
            this.lbCategory.Text = "-";
            // 
            // vqContainer
            // 
            this.vqContainer.BackColor = System.Drawing.Color.White;
            this.vqContainer.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.vqContainer.ForeColor = System.Drawing.Color.Black;
            this.vqContainer.Location = new System.Drawing.Point(3, 30);
            this.vqContainer.Name = "vqContainer";
            this.vqContainer.Size = new System.Drawing.Size(818, 170);
            this.vqContainer.TabIndex = 21;
            this.vqContainer.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vqContainer_Scroll);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(10, 6);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(16, 20);
            this.lbTitle.TabIndex = 19;
            this.lbTitle.Text = "-";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbLeftTime
            // 
            this.lbLeftTime.AutoSize = true;
            this.lbLeftTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftTime.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbLeftTime.ForeColor = System.Drawing.Color.White;
            this.lbLeftTime.Location = new System.Drawing.Point(316, 5);
            this.lbLeftTime.Name = "lbLeftTime";
            this.lbLeftTime.Size = new System.Drawing.Size(16, 20);
            this.lbLeftTime.TabIndex = 28;
            this.lbLeftTime.Text = "-";
            // 
            // pbFinish
            // 
            this.pbFinish.BackColor = System.Drawing.Color.Transparent;
            this.pbFinish.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources.btn_finish_nor;
            this.pbFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFinish.Location = new System.Drawing.Point(709, 201);
            this.pbFinish.Name = "pbFinish";
            this.pbFinish.Size = new System.Drawing.Size(100, 28);
            this.pbFinish.TabIndex = 27;
            this.pbFinish.TabStop = false;
            this.pbFinish.Click += new System.EventHandler(this.pbFinish_Click);
            this.pbFinish.MouseLeave += new System.EventHandler(this.pbFinish_MouseLeave);
            this.pbFinish.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbFinish_MouseMove);
            // 
            // pbUp
            // 
            this.pbUp.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._16_btn_up_nor;
            this.pbUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbUp.Location = new System.Drawing.Point(728, 2);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(28, 28);
            this.pbUp.TabIndex = 24;
            this.pbUp.TabStop = false;
            this.pbUp.Click += new System.EventHandler(this.pbUp_Click);
            this.pbUp.MouseLeave += new System.EventHandler(this.pbUp_MouseLeave);
            this.pbUp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbUp_MouseMove);
            // 
            // pbDown
            // 
            this.pbDown.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._17_btn_down_nor;
            this.pbDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbDown.Location = new System.Drawing.Point(758, 2);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(28, 28);
            this.pbDown.TabIndex = 23;
            this.pbDown.TabStop = false;
            this.pbDown.Click += new System.EventHandler(this.pbDown_Click);
            this.pbDown.MouseLeave += new System.EventHandler(this.pbDown_MouseLeave);
            this.pbDown.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDown_MouseMove);
            // 
            // pbReset
            // 
            this.pbReset.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._08_bt_重設;
            this.pbReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbReset.Location = new System.Drawing.Point(590, 201);
            this.pbReset.Name = "pbReset";
            this.pbReset.Size = new System.Drawing.Size(100, 28);
            this.pbReset.TabIndex = 16;
            this.pbReset.TabStop = false;
            this.pbReset.Click += new System.EventHandler(this.pbReset_Click);
            this.pbReset.MouseLeave += new System.EventHandler(this.pbReset_MouseLeave);
            this.pbReset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbReset_MouseMove);
            // 
            // pbCheckYo
            // 
            this.pbCheckYo.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._07_bt_CHECK唷;
            this.pbCheckYo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCheckYo.Location = new System.Drawing.Point(489, 201);
            this.pbCheckYo.Name = "pbCheckYo";
            this.pbCheckYo.Size = new System.Drawing.Size(100, 28);
            this.pbCheckYo.TabIndex = 15;
            this.pbCheckYo.TabStop = false;
            this.pbCheckYo.Click += new System.EventHandler(this.pbCheckYo_Click);
            this.pbCheckYo.MouseLeave += new System.EventHandler(this.pbCheckYo_MouseLeave);
            this.pbCheckYo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCheckYo_MouseMove);
            // 
            // pbPreview
            // 
            this.pbPreview.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._10_bt_sample_nor;
            this.pbPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPreview.Location = new System.Drawing.Point(386, 200);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(100, 28);
            this.pbPreview.TabIndex = 2;
            this.pbPreview.TabStop = false;
            this.pbPreview.Click += new System.EventHandler(this.pbPreview_Click);
            this.pbPreview.MouseLeave += new System.EventHandler(this.pbPreview_MouseLeave);
            this.pbPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseMove);
            // 
            // pbVideo
            // 
            this.pbVideo.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._06_bt_影音教學;
            this.pbVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVideo.Location = new System.Drawing.Point(285, 200);
            this.pbVideo.Name = "pbVideo";
            this.pbVideo.Size = new System.Drawing.Size(100, 28);
            this.pbVideo.TabIndex = 1;
            this.pbVideo.TabStop = false;
            this.pbVideo.Visible = false;
            this.pbVideo.Click += new System.EventHandler(this.pbVideo_Click);
            this.pbVideo.MouseLeave += new System.EventHandler(this.pbVideo_MouseLeave);
            this.pbVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbVideo_MouseMove);
            // 
            // pbLogoTest
            // 
            this.pbLogoTest.BackColor = System.Drawing.Color.Black;
            this.pbLogoTest.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._01_btn_QUALEFEN_bg;
            this.pbLogoTest.Location = new System.Drawing.Point(64, 193);
            this.pbLogoTest.Name = "pbLogoTest";
            this.pbLogoTest.Size = new System.Drawing.Size(100, 34);
            this.pbLogoTest.TabIndex = 35;
            this.pbLogoTest.TabStop = false;
            this.pbLogoTest.Visible = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Black;
            this.pbLogo.BackgroundImage = global::TORSALIO.SelleVan.M04EP160.Properties.Resources._01_btn_QUALEFEN_bg;
            this.pbLogo.Location = new System.Drawing.Point(3, 193);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 34);
            this.pbLogo.TabIndex = 34;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
            this.pbLogo.MouseLeave += new System.EventHandler(this.pbLogo_MouseLeave);
            this.pbLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLogo_MouseMove);
            // 
            // ucQuestionBar1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbLogoTest);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lbLeftTime);
            this.Controls.Add(this.pbFinish);
            this.Controls.Add(this.pbUp);
            this.Controls.Add(this.pbDown);
            this.Controls.Add(this.lbCategory);
            this.Controls.Add(this.vqContainer);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.pbReset);
            this.Controls.Add(this.pbCheckYo);
            this.Controls.Add(this.pbPreview);
            this.Controls.Add(this.pbVideo);
            this.DoubleBuffered = true;
            this.Name = "ucQuestionBar1";
            this.Size = new System.Drawing.Size(825, 230);
            this.Load += new System.EventHandler(this.ucQuestionBar1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucQuestionBar1_Paint);
            this.Leave += new System.EventHandler(this.ucQuestionBar1_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pbFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckYo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The two layout states of the bar: Normal is expanded with the description panel, and Min
        /// is the collapsed strip.
        /// </summary>
        public enum QBStatus
        {
            Normal = 0,
            Min = 1,
        }
    }
}
