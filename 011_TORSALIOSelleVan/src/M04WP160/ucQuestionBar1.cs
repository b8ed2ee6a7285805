/*
 * Runs the bottom question bar for a Word-based practice or timed exam. It writes the current
 * question's attached document to a temporary folder, opens it in the Word instance held by
 * mainPanel, shows the question text in an embedded browser and runs the question's command script
 * through Commander. When the user checks or finishes, the active document is saved and handed to
 * an ExamChecker on backgroundWorker1; the completion handler then shows the results in learn
 * modes, or closes Word and the panel in the other modes. Learn modes keep per-question status,
 * mark and completion counts in 15-slot lists, which SaveLearnStatus reads from and writes to an
 * encrypted state.dat beside the executable, merging in member state from panel.LoadState. Exam
 * modes count down panel.totaltime with timer1, submit automatically at zero, and getResultXml
 * turns the checker's results into an XML score report.
 */
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using TORSALIO.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Status = TORSALIO.Core.Status;
using Word = Microsoft.Office.Interop.Word;

namespace TORSALIO.SelleVan.M04WP160
{
    public partial class ucQuestionBar1 : UserControl
    {
        private bool isDemo = false; //true代表由快速練習過來的

        /// <summary>
        /// Loading and result overlay, created in the Load handler. pbCheckYo_Click hands work to
        /// it and DoResult hides it, so neither may run before Load.
        /// </summary>
        private frmOnloading fO = null;
        /// <summary>
        /// Checker for the last submitted document. It is null until doCheckYo runs, and
        /// getResultXml returns an empty string while it is null. Its lsQR list of per-unit results
        /// feeds DoResult, getResultXml and Indicator_Click.
        /// </summary>
        private ExamChecker ec = null;
        /// <summary>
        /// Question bank. ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0]
        /// supplies the current question's attached file, HTML text, image names and step name.
        /// </summary>
        private TORSALIO.Systems.QCreator.Professional.ExamData ed = null;
        /// <summary>
        /// Run mode. The constructor turns "demo" into "learn". "learn" and "ln" are handled as
        /// learning modes, "test" closes the panel instead of showing results, and any other value
        /// takes the timed exam path in the Load handler.
        /// </summary>
        private string mode = "";
        /// <summary>
        /// Current category and question. Both are first copied from panel and later replaced by
        /// the review dialogs or the next-unit button; the learn-state slot of a question is
        /// CategoryIndex * 5 + QuestionIndex.
        /// </summary>
        public int CategoryIndex = 0;
        public int QuestionIndex = 0;

        /// <summary>
        /// Host window. It owns the Word instance (oWord), the split container this bar sizes
        /// itself to, the category description maps and the member-state loader.
        /// </summary>
        private mainPanel panel = null;

        /// <summary>
        /// Set by DoResult. showFinal reads zero as a correct answer and any other value as a wrong
        /// one.
        /// </summary>
        private int TotalSubScores = 0;

        private List<QuestionResult> lsQR = new List<QuestionResult>();

        /// <summary>
        /// Command runner created with the buffer manager's GUID. exeCommand loads the current
        /// question's script into it, and Restore is called before leaving a question or switching
        /// to another.
        /// </summary>
        private Commander cmd = null;

        /// <summary>
        /// Supplies the GUID for cmd and the module temporary directory where question documents
        /// and saved copies are written.
        /// </summary>
        private BufferManager bm = new BufferManager();

        /// <summary>
        /// Normal means expanded with the question area shown; Min means collapsed. The Paint
        /// handler and refreshLayout both branch on it.
        /// </summary>
        private QBStatus status = QBStatus.Normal;

        /// <summary>
        /// Exam code that getResultXml uses to pick its fixed score table. In exam mode the Load
        /// handler replaces it with panel.ExamName; elsewhere it holds the category's QuestionName.
        /// </summary>
        public string ExamName = "";

        /// <summary>
        /// Seconds left in exam mode. It starts at panel.totaltime and timer1_Tick lowers it by one
        /// on each tick.
        /// </summary>
        private int TimeElapsed = 0;

        /// <summary>
        /// Remaining points read from the member state in SaveLearnStatus and passed to ReviewExam.
        /// </summary>
        public int AvaiablePoints = 0;

        public string MemberPicture = "";

        /// <summary>
        /// Learning-mode user key in the form prefix*id. The prefix DEMO skips state storage, and
        /// the prefix L triggers the member-state merge in SaveLearnStatus, which rewrites the id
        /// part.
        /// </summary>
        public string userid = "";

        //存放題目狀態 
        private List<Status> QuestionStatus = null; //分兩種狀態(開啟後即為正常開啟, 答題後為完成答題)
        /// <summary>
        /// All three state lists get 15 entries when they are built, and they are built only when
        /// the constructor sees mode "learn". SaveLearnStatus may replace them with stored lists of
        /// the same length.
        /// </summary>
        private List<int> QuestionMark = null; //給標記是否為重要題目的, 有兩種狀態
        private List<int> QuestionWelldone = null; //給完成狀態做驗證的
        /// <summary>
        /// Name and full path of the document last handed to ExamChecker. doCheckYo sets them from
        /// the active document, or from its temporary copy when one is made.
        /// </summary>
        private string tmpFileName = "";
        private string tmpFullFilename = "";

        /// <summary>
        /// doCheckYo appends each path it hands to ExamChecker.
        /// </summary>
        private List<string> lsTmpFileNames = new List<string>();

        /// <summary>
        /// Both values start at -1, so the first correct result always raises the completion count.
        /// showFinal uses them to keep two consecutive correct checks of the same question from
        /// counting twice.
        /// </summary>
        private int QuestionPreNum = -1; //記錄前筆作答題目
        private int QuestionPreCorrect = -1; //記錄前筆回答是否正確

        /// <summary>
        /// Seconds counted up by timer1_Tick. getResultXml reports this value as totaltime.
        /// </summary>
        private int secondCollapse = 0;

        /// <summary>
        /// Start menu created in the Load handler. pbLogo_Click shows and hides it and
        /// setExamisible toggles its exam button, so both need Load to have run.
        /// </summary>
        private frmStartMenu menu = null;
        private bool isMenuShown = true;

        /// <summary>
        /// Display state of the bar, read by Paint and refreshLayout.
        /// </summary>
        public enum QBStatus
        {
            Normal = 0,
            Min = 1
        };

        public ucQuestionBar1(TORSALIO.Systems.QCreator.Professional.ExamData ed, string mode, mainPanel panel, params string[] parameters)
        {
            // In learn mode parameters[0] is read as the user id, so callers must pass it there.
            // Indexing ed.lsQuestion with panel.CategoryIndex throws when that index is outside
            // the question bank.
            InitializeComponent();
            this.ed = ed;
            this.mode = mode;
            this.panel = panel;

            // Demo runs as learn mode, but isDemo stays set so that Review and pbNextUnit_Click
            // can behave differently.
            if (this.mode == "demo")
            {
                isDemo = true;
                this.mode = "learn";
            }

            if (this.mode == "learn")
            {
                userid = parameters[0];
                //初始化學習狀態
                QuestionStatus = new List<Status>();
                QuestionMark = new List<int>();
                QuestionWelldone = new List<int>();
                // Fifteen slots cover every value of CategoryIndex * 5 + QuestionIndex up to 2 * 5
                // + 4 = 14, which matches the fifteen numerals of transformText.
                for (int i = 0; i < 15; i++)
                {
                    Status s = new Status();
                    s = Status.Normal;
                    QuestionStatus.Add(s);
                    QuestionMark.Add(0);
                    QuestionWelldone.Add(0);
                }
                // Stored state is loaded over these defaults. For a DEMO user the call returns at
                // once and the defaults stay.
                SaveLearnStatus("load");
            }

            CategoryIndex = panel.CategoryIndex;
            QuestionIndex = panel.QuestionIndex;

            ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
            lbTitle.Text = ed.ExamName;

            // cmd is built once per bar, and exeCommand points it at ed again before each script
            // load.
            cmd = new Commander(bm.getGUID());
            cmd.SetTORSALIOExam(ed);

            //初始化logo
            switch (ClsPublic.system_type)
            {
                // Each value of ClsPublic.system_type selects a pair of logo images: a static one
                // for exam modes (pbLogoTest) and a clickable one for learn modes (pbLogo). Null
                // falls through to share another brand's images, and one brand uses the same
                // background image for both.
                case ClsPublic.Company.CALRONEX:
                    pbLogoTest.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX;
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    pbLogoTest.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO;
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    pbLogoTest.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD;
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.ITM:
                    pbLogoTest.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                    break;
            }
        }

        /// <summary>
        /// 執行Command檔案的動作
        /// </summary>
        /// <param name="QuestionIndex"></param>
        private void exeCommand(int QuestionIndex)
        {
            // Rebinds cmd to the current exam, category and question before loading, because the
            // same Commander instance is reused across questions.
            cmd.SetTORSALIOExam(ed);
            cmd.setCategoryIndex(CategoryIndex);
            cmd.setQuestionIndex(QuestionIndex);

            string s_commandBase64 = ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].Base64MainDesc;
            // The script is stored as Base64 of UTF-8 text. An empty string means the question has
            // no script and nothing is loaded; text that is not valid Base64 makes
            // Convert.FromBase64String throw.
            if (s_commandBase64.Length > 0)
            {
                cmd.LoadCommandFile(Encoding.UTF8.GetString(Convert.FromBase64String(s_commandBase64)));
            }
        }

        /// <summary>
        /// Each MouseMove/MouseLeave pair swaps a button between its hover image and its normal
        /// image; the same pattern repeats for the other buttons below.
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

        private void ucQuestionBar1_Load(object sender, EventArgs e)
        {
            // menu and fO must exist before setExamisible and the pbUp_Click calls that follow,
            // because both use them.
            menu = new frmStartMenu(this);
            fO = new frmOnloading(this);

            //隱藏模擬考按鈕
            setExamisible(panel.examVisible);

            // Learn modes let the review dialog pick the question and then expand the bar. The
            // exam path reloads the indices and total time from panel, opens the question,
            // collapses the bar, starts timer1 and expands again.
            if (mode == "learn" || mode == "ln")
            {
                ShowViewQuestion();
                pbUp_Click(this, e);
            }
            else
            {
                //執行作答模式
                pbVideo.Visible = false;
                pbCheckYo.Visible = false;

                ExamName = panel.ExamName;
                TimeElapsed = panel.totaltime;
                // Starting the timer here begins the countdown; each tick lowers TimeElapsed, and
                // the document is submitted when it reaches zero.
                timer1.Enabled = true;
                QuestionIndex = panel.QuestionIndex;
                CategoryIndex = panel.CategoryIndex;

                refreshQuestions();

                // Collapses to a 64-pixel strip at the bottom of the primary screen, then sizes
                // the control to the panel's lower pane.
                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 64;
                this.Size = this.panel.splitContainer1.Panel2.ClientSize;
                vqContainer.Visible = false;
                status = QBStatus.Min;

                pbUp.Visible = true;
                this.Invalidate();

                exeCommand(QuestionIndex);
                pbUp_Click(this, e);
            }
        }

        //將結果輸出為xml格式
        public string getResultXml()
        {
            // Fixed ten-point items for the three known exam codes, keyed by unit prefix, 1-based
            // question number and a two-digit item number. For ExamName DGB061 and QuestionIndex 2
            // the keys are w2301 to w2310. Any other exam code starts with an empty table and
            // fixedQuestionQty 0.
            Dictionary<string, int> dicSingleScorePair = new Dictionary<string, int>();
            int fixedQuestionQty = 0;

            switch (ExamName)
            {
                case "DGA061":
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "01", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "02", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "03", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "04", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "05", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "06", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "07", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "08", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "09", 10);
                    dicSingleScorePair.Add("w1" + (QuestionIndex + 1).ToString() + "10", 10);

                    fixedQuestionQty = 10;
                    break;
                case "DGB061":
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "01", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "02", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "03", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "04", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "05", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "06", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "07", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "08", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "09", 10);
                    dicSingleScorePair.Add("w2" + (QuestionIndex + 1).ToString() + "10", 10);

                    fixedQuestionQty = 10;
                    break;
                case "DGC061":
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "01", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "02", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "03", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "04", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "05", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "06", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "07", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "08", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "09", 10);
                    dicSingleScorePair.Add("w3" + (QuestionIndex + 1).ToString() + "10", 10);

                    fixedQuestionQty = 10;
                    break;
            }

            // Without a checker run there is nothing to report, and the caller gets an empty
            // string.
            if (ec != null)
            {
                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                AssemblyName an = new AssemblyName(thisExe.FullName);

                Version buildVersion = an.Version;
                // The executing assembly's version, with its dots removed, goes into the
                // subsubject's version attribute.
                string verString = buildVersion.ToString().Replace(".", "");

                // The XML is built by filling these templates with string replacement; of the
                // values inserted, only the error messages are HTML-encoded.
                string subsubject_temp_xml = @"<subsubject totaltime=""%TOTALTIME%"" subjectid=""%SUBJECTID%"" subjectname=""%SUBJECTNAME%"" totalscores=""%SCORES%"" version=""" + verString + @""">" +
                                                "%EXAMRESULTS%" +
                                            "</subsubject>";

                string category_temp_xml = @"<category categoryId=""%CATEGORYID%""  OKQty=""%OK%"" NGQty=""%NG%"">" +
                                                "%QUESTION%" +
                                                "</category>";

                string item_temp_xml = @"<item id=""%ID%"" scores=""%SCORES%""><textdesc text=""%TEXTDESC%""></textdesc>" +
                                         "%ERRMSG%" +
                                         "</item>";

                string errmsg_temp_xml = @"<errmsg value=""%ERRMSG%""/>";

                string subsubject_xml = "";

                string category_xml = "";

                string item_xml = "";

                string errmsg_xml = "";

                // Each QuestionResult becomes one category element wrapping one item element,
                // because item_xml is cleared at the start of every pass.
                for (int i = 0; i < ec.lsQR.Count; i++)
                {
                    errmsg_xml = "";
                    item_xml = "";
                    string temp_item_xml = "";

                    string temp_category_xml = "";

                    bool bHasError = false;

                    // Any non-empty message sets the unit's table entry to 0, adding it at 0 when
                    // the unit is not in the fixed table, and adds one errmsg element per message.
                    for (int j = 0; j < ec.lsQR[i].ri.Count; j++)
                    {
                        if (ec.lsQR[i].ri[j].ErrMsg != "")
                        {
                            if (!dicSingleScorePair.ContainsKey(ec.lsQR[i].unitId))
                            {
                                dicSingleScorePair.Add(ec.lsQR[i].unitId, 0);
                            }
                            else
                            {
                                //有發生錯誤就將該項次分數改成0
                                dicSingleScorePair[ec.lsQR[i].unitId] = 0;
                            }
                            errmsg_xml += errmsg_temp_xml.Replace("%ERRMSG%", System.Net.WebUtility.HtmlEncode(ec.lsQR[i].ri[j].ErrMsg));
                            bHasError = true;
                        }
                    }

                    temp_item_xml = item_temp_xml.Replace("%ID%", ec.lsQR[i].unitId);
                    temp_item_xml = temp_item_xml.Replace("%TEXTDESC%", getTextDesc(ec.lsQR[i].unitId));
                    temp_item_xml = temp_item_xml.Replace("%ERRMSG%", errmsg_xml);
                    // The item score is fixedQuestionQty when no message was written for the unit,
                    // otherwise 0.
                    temp_item_xml = temp_item_xml.Replace("%SCORES%", errmsg_xml == "" ? fixedQuestionQty.ToString() : "0");

                    item_xml += temp_item_xml;

                    temp_category_xml = "";
                    temp_category_xml = category_temp_xml.Replace("%CATEGORYID%", ec.lsQR[i].unitId);
                    temp_category_xml = temp_category_xml.Replace("%CATEGORYID%", ec.lsQR[i].unitId);
                    // OKQty/NGQty are 1/0 for a unit with no errors and 0/1 for a unit with at
                    // least one.
                    temp_category_xml = temp_category_xml.Replace("%OK%", bHasError == true ? "0" : "1");
                    temp_category_xml = temp_category_xml.Replace("%NG%", bHasError == true ? "1" : "0");
                    category_xml += temp_category_xml.Replace("%QUESTION%", item_xml);
                }

                //計算截取的分數
                int totalScores = 0;

                // The total is the sum of the table after zeroing. With ten fixed entries and
                // three failed units among them the report says 70; failed units outside the table
                // add 0.
                foreach (string key in dicSingleScorePair.Keys)
                {
                    totalScores += dicSingleScorePair[key];
                }

                subsubject_xml += subsubject_temp_xml.Replace("%SUBJECTNAME%", "GTC Documents 2016");
                subsubject_xml = subsubject_xml.Replace("%SUBJECTID%", this.ExamName);
                subsubject_xml = subsubject_xml.Replace("%SCORES%", totalScores.ToString());
                // totaltime is secondCollapse, the seconds counted up by timer1, not the time
                // remaining.
                subsubject_xml = subsubject_xml.Replace("%TOTALTIME%", this.secondCollapse.ToString());
                subsubject_xml = subsubject_xml.Replace("%EXAMRESULTS%", category_xml);

                return subsubject_xml;
            }
            else
                return "";
        }

        //取得項次的文字說明
        private string getTextDesc(string unitId)
        {
            // Maps the unit prefix w1/w2/w3 (case-insensitive) to category map 0/1/2. Any other
            // prefix leaves examCode empty, which falls to map 2. A unitId shorter than two
            // characters makes Substring throw. Lookups use the lower-cased id, and a missing id
            // gives an empty string.
            string examCode = "";
            switch (unitId.Substring(0, 2).ToLower())
            {
                case "w1":
                    examCode = "DGA061";
                    break;
                case "w2":
                    examCode = "DGB061";
                    break;
                case "w3":
                    examCode = "DGC061";
                    break;
            }

            Dictionary<string, string> map = panel.getCategoryMap(examCode == "DGA061" ? 0 : examCode == "DGB061" ? 1 : 2);
            if (map.ContainsKey(unitId.ToLower()))
                return map[unitId.ToLower()];
            else
                return "";
        }

        //更新題目
        private void refreshQuestions()
        {
            // Clears the question area and reloads the question from scratch: its text, a fresh
            // copy of the attached document in Word, then the command script. pbReset_Click relies
            // on this to discard the user's edits.
            vqContainer.AutoScroll = true;
            vqContainer.Controls.Clear();

            refreshQuestionDesc();
            InitQuestion();
            exeCommand(QuestionIndex);
        }

        public void InitQuestion()
        {
            try
            {
                // Closes whatever document is active. If reading ActiveDocument throws, WordClose
                // is still called from the catch.
                if (panel.oWord.ActiveDocument != null)
                {
                    panel.WordClose();
                }
            }
            catch
            {
                panel.WordClose();
            }

            try
            {
                // Reading Documents.Count checks whether the Word instance still responds; if it
                // throws, panel.NewWord starts a new one.
                var temp = panel.oWord.Documents.Count;
            }
            catch
            {
                panel.NewWord();
            }

            #region 設定題目記錄
            string filePath = "";
            // The first file of the question's first step is written to the module temp folder
            // under a free name. If q.docx exists, q1.docx, q2.docx and so on are tried until one
            // is not on disk.
            filePath = bm.getModuleTmpDirectory() + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsFileName[0];
            string tmpst = filePath;
            int i = 0;
            while (File.Exists(filePath))
            {
                i++;
                filePath = bm.getModuleTmpDirectory() + Path.GetFileNameWithoutExtension(tmpst) + i.ToString() + Path.GetExtension(tmpst);
            }
            try
            {
                // The attachment is found by file name. If none matches, sf is null, the resulting
                // exception is shown in a message box, and no file is written.
                TORSALIO.Systems.QCreator.Professional.StepFile sf = ed.lsAttachment.Find(s => s.FileName == ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsFileName[0]);
                File.WriteAllBytes(filePath, Convert.FromBase64String(sf.Base64Data));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            #endregion

            bool bIsOpened = false;
            i = 0;

            // Up to five open attempts are made, and a document that is already active counts as
            // opened. When Open succeeds on the catch path bIsOpened is not set, so the next pass
            // sees an active document and ends the loop. From the fourth attempt on, the loop
            // waits one second if the file is still missing.
            while (bIsOpened == false && i < 5)
            {
                i++;
                if (i >= 4 && !File.Exists(filePath))
                    Thread.Sleep(1000);

                //檢查是否已經開啟主檔
                try
                {
                    if (panel.oWord.ActiveDocument == null)
                    {
                        panel.oWord.Documents.Open(filePath);
                        bIsOpened = true;
                    }
                    else
                    {
                        //是已經開啟主檔所以不需要進行開檔動作
                        bIsOpened = true;
                    }
                }
                catch
                {
                    try
                    {
                        panel.oWord.Documents.Open(filePath);
                    }
                    catch
                    {
                        try
                        {
                            panel.NewWord();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // After five failed attempts the user is told that Office could not open the document,
            // and the panel closes.
            if (i >= 5 && bIsOpened == false)
            {
                MessageBox.Show("抱歉，系統無法進行office文件的開啟，\n請檢查您的office軟體是否有符合本系統所支援之規格！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                panel.Close();
            }
        }

        //更新題目題幹
        private void refreshQuestionDesc()
        {
            // Builds a single HTML page: a body with drag, context menu and selection disabled, a
            // style block, the step's HTMLDesc inserted verbatim, and a script that blocks the
            // same actions again through addEventListener. A new WebBrowser replaces whatever the
            // question area held.
            vqContainer.Controls.Clear();

            WebBrowser browser = new WebBrowser();
            browser.Dock = DockStyle.Fill;
            string s_html = "";

            s_html += "<body onDRAGSTART=\"window.event.returnValue=false\" onCONTEXTMENU=\"window.event.returnValue=false\" onSelectStart=\"event.returnValue=false\" >\n";
            //鎖住用戶端
            s_html += @"                                                                                
    <style type=""text/css"">                                                   
        html {                                                                  
            scrollbar-face-color: #fff;                                         
            scrollbar-shadow-color: #aaa;                                       
            scrollbar-highlight-color: #aaa;                                    
            scrollbar-track-color: #f4f4f4;                                     
            scrollbar-arrow-color: #000;                                        
            font-family: 'Microsoft JhengHei';                                  
            cursor: default;                                                    
        }                                                                       
                                                                                
        body {                                                                  
            font-family: 'Microsoft JhengHei';                                  
            margin: 10px;                                                       
            padding: 1px;                                                       
            cursor: default;                                                    
        }                                                                       
    </style>                                                                    
                                                                                
                                                                                
";
            s_html += ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].HTMLDesc;
            s_html += @"                                                                                
    <script type='text/javascript'>                                             
        window.onload = function (e) {                                          
            //鎖住右鍵                                                          
            if (document.addEventListener) {                                    
                document.addEventListener('contextmenu', function (e) {         
                    e.preventDefault();                                         
                }, false);                                                      
                                                                                
                document.addEventListener('selectstart', function (e) {         
                    e.preventDefault();                                         
                }, false);                                                      
                                                                                
                document.addEventListener('dragstart', function (e) {           
                    e.preventDefault();                                         
                }, false);                                                      
            }                                                                   
                                                                                
        }                                                                       
                                                                                
    </script>                                                                   
                                                                                
                                                                                
";
            s_html += "</body>                                                                         \n";
            browser.DocumentText = s_html;
            vqContainer.Controls.Add(browser);

            // The header shows the category name next to the exam title.
            lbCategory.Text = ed.lsQuestion[CategoryIndex].QuestionName;
        }

        /// <summary>
        /// 取得字串str右邊len個字元
        /// </summary>
        /// <param name="str">來源字串</param>
        /// <param name="len">字元數</param>
        /// <returns></returns>
        private string Right(string str, int len)
        {
            // Right("abcdef", 2) gives "ef". A negative len, or a len larger than str.Length,
            // makes Substring throw ArgumentOutOfRangeException.
            return str.Substring(str.Length - len, len);
        }

        private void rtb_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // Grows a RichTextBox to the height of its content and sets its width to the primary
            // screen width less 80 pixels, so its text fits without an inner scroll bar.
            RichTextBox rtb = (RichTextBox)sender;
            rtb.Height = e.NewRectangle.Height;
            rtb.Width = Screen.PrimaryScreen.Bounds.Width - 80;
        }

        private void rtb_MouseMove(object sender, MouseEventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;

            // Moves focus back to the question area.
            vqContainer.Focus();
        }

        private void rtb_Click(object sender, EventArgs e)
        {
            vqContainer.Focus();
        }

        //對答案
        private void pbCheckYo_Click(object sender, EventArgs e)
        {
            // The bar is marked collapsed before the overlay takes over; fO starts the checking
            // itself.
            status = QBStatus.Min;

            fO.CheckYo();
        }

        public void doCheckYo()
        {
            #region 重新另存檔
            try
            {
                Word.Document oDoc = panel.oWord.ActiveDocument;

                // The document is saved first so the checker reads the user's latest edits from
                // disk.
                oDoc.Save();
                tmpFileName = oDoc.Name;
                tmpFullFilename = oDoc.FullName;

                //文件不在暫存區(例如另存到「文件」)時，另存一份到暫存區再評分
                if (oDoc.FullName.Contains(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)) || !oDoc.FullName.Contains(Application.StartupPath))
                {
                    // The copy is named with the MD5 of the current time to the second, and a
                    // document with no extension is saved as .docx.
                    tmpFileName = DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/ddHHmmss"));
                    string ext = Path.GetExtension(tmpFullFilename);
                    if (ext == "")
                        ext = ".docx";
                    tmpFullFilename = bm.getModuleTmpDirectory() + tmpFileName + ext;
                    oDoc.SaveAs(tmpFullFilename);
                }
                lsTmpFileNames.Add(tmpFullFilename);
            }
            catch
            {
            }
            #endregion

            // If saving fails, the catch leaves tmpFullFilename at its previous value, which may
            // be empty, and the checker is still created with it. ec.doc gives the checker the
            // live Word application. RunWorkerAsync throws if an earlier check is still running.
            ec = new ExamChecker(tmpFullFilename);
            ec.doc = panel.oWord;
            backgroundWorker1.RunWorkerAsync(ec);
        }

        //取得考試結果
        public void DoResult()
        {
            //呈現檢測題目完成情況
            if (mode != "test")
            {
                // Replaces the question text with a list of results laid out from top to bottom. r
                // is the next free y position; it starts at 10 and grows by each row's height plus
                // 5.
                vqContainer.Controls.Clear();
                Dictionary<string, string> map = panel.getCategoryMap(CategoryIndex);

                int r = 10;
                string s = "";
                TotalSubScores = 0;

                for (int i = 0; i < ec.lsQR.Count; i++)
                {
                    //題組
                    if (map.ContainsKey(ec.lsQR[i].unitId) && s != ec.lsQR[i].unitId)
                    {
                        s = ec.lsQR[i].unitId;
                        Label n = new Label();
                        n.Font = new Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
                        n.AutoSize = false;
                        n.Width = vqContainer.Width - 60;
                        string str = map[ec.lsQR[i].unitId];
                        if (str.Contains("每一標籤"))
                        {
                            string[] tempstr = str.Split(new string[] { "每一標籤" }, StringSplitOptions.None);
                            n.Text = tempstr[0] + "\r\n每一標籤" + tempstr[1];
                            n.Height = n.Height + 18;
                        }
                        else
                        {
                            n.Text = str;
                        }
                        n.Location = new Point(10, r);
                        vqContainer.Controls.Add(n);
                        r = r + n.Height + 5;
                    }

                    bool bShowMsg = false;
                    int subScores = 0;
                    Graphics g = this.CreateGraphics();
                    Dictionary<string, int> dicMsg = new Dictionary<string, int>();

                    //結果
                    for (int j = 0; j < ec.lsQR[i].ri.Count; j++)
                    {
                        // Messages are compared after trimming, so each distinct message appears
                        // only once per unit.
                        if (ec.lsQR[i].ri[j].ErrMsg != "" && !dicMsg.ContainsKey(ec.lsQR[i].ri[j].ErrMsg.Trim()))
                        {
                            dicMsg.Add(ec.lsQR[i].ri[j].ErrMsg.Trim(), 0);

                            if (bShowMsg == false)
                            {
                                // For each new message TotalSubScores grows by this unit's running
                                // penalty. It stays zero when no unit reports an error, which
                                // showFinal takes as a correct answer.
                                subScores -= ec.lsQR[i].ri[j].TotalScores;
                                TotalSubScores -= subScores;
                            }

                            // When the first row already has an error and the unit has two or more
                            // errors, a single summary row replaces the list. The row is "未使用 "
                            // plus the description without ※, cut to 65 characters with "..."
                            // appended; a 70-character description gives 74 characters, shown as
                            // 65 plus "...". The loop then stops for this unit.
                            if (j == 0 && hasManyErrors(ec.lsQR[i]))
                            {
                                Label r_2 = new Label();
                                r_2.Font = new Font("微軟正黑體", 11F);
                                r_2.ForeColor = Color.FromArgb(243, 40, 54);
                                r_2.Width = vqContainer.Width - 80;
                                r_2.AutoSize = false;
                                int iLength = ("未使用 " + map[ec.lsQR[i].unitId].Replace("※", "")).Length;
                                r_2.Text = ("未使用 " + map[ec.lsQR[i].unitId].Replace("※", "")).Substring(0, iLength > 65 ? 65 : iLength) + (("未使用 " + map[ec.lsQR[i].unitId].Replace("※", "")).Length > 65 ? "..." : "");
                                r_2.Location = new Point(10, r);
                                vqContainer.Controls.Add(r_2);
                                vqContainer.Controls.SetChildIndex(r_2, 10);

                                //計算文字寬度
                                int rWidth = (TextRenderer.MeasureText(r_2.Text, r_2.Font).Width + 5 + (("未使用 " + map[ec.lsQR[i].unitId].Replace("※", "")).Length > 65 ? 15 : 0));

                                if (bShowMsg == false)
                                {
                                    bool isIL = false;
                                    // A location containing "=" can be shown in Word, so an
                                    // indicator button named "i_j" is added. Indicator_Click
                                    // parses that name back into the result and row indices.
                                    if (ec.lsQR[i].ri[j].location.Contains("="))
                                    {
                                        isIL = true;

                                        PictureBox pb = new PictureBox();
                                        pb.Image = Properties.Resources.btn_errorview;
                                        pb.Width = 45;
                                        pb.Height = 24;
                                        pb.Location = new Point((rWidth > r_2.Width - 30 ? r_2.Width - 30 : rWidth) + 30, r_2.Location.Y);
                                        pb.Name = i.ToString() + "_" + j;
                                        pb.Cursor = Cursors.Hand;
                                        pb.Click += new EventHandler(Indicator_Click);
                                        vqContainer.Controls.Add(pb);
                                        vqContainer.Controls.SetChildIndex(pb, 1);
                                    }

                                    Label f_2 = new Label();
                                    f_2.ForeColor = Color.FromArgb(255, 0, 0);
                                    f_2.AutoSize = false;
                                    f_2.Width = 50;
                                    // The score label sits after the text and moves further right
                                    // when an indicator button is present. SetChildIndex 0 keeps
                                    // it in front of the indicator (index 1) and the text.
                                    f_2.Text = ec.lsQR[i].ri[j].TotalScores.ToString();

                                    if (!isIL)
                                        f_2.Location = new Point(rWidth > r_2.Width - 30 ? r_2.Width - 30 : rWidth, r);
                                    else
                                        f_2.Location = new Point((rWidth > r_2.Width - 30 ? r_2.Width - 30 : rWidth) + 80, r);

                                    vqContainer.Controls.Add(f_2);
                                    vqContainer.Controls.SetChildIndex(f_2, 0);
                                }
                                else
                                {
                                    if (ec.lsQR[i].ri[j].location.Contains("="))
                                    {
                                        PictureBox pb = new PictureBox();
                                        pb.Image = Properties.Resources.btn_errorview;
                                        pb.Width = 45;
                                        pb.Height = 24;
                                        pb.Location = new Point((rWidth > r_2.Width - 30 ? r_2.Width - 30 : rWidth) + 30, r);
                                        pb.Name = i.ToString() + "_" + j;
                                        pb.Cursor = Cursors.Hand;
                                        pb.Click += new EventHandler(Indicator_Click);
                                        vqContainer.Controls.Add(pb);
                                        vqContainer.Controls.SetChildIndex(pb, 1);
                                    }
                                }

                                r = r + r_2.Height + 5;
                                break;
                            }
                            else
                            {

                                // In the other case each distinct message gets its own auto-sized
                                // row, and its indicator and score are placed by the measured
                                // width of the text.
                                Label l = new Label();
                                l.Font = new Font("微軟正黑體", 11F);
                                l.ForeColor = Color.FromArgb(243, 40, 54);
                                l.AutoSize = true;
                                l.Text = ec.lsQR[i].ri[j].ErrMsg;
                                l.Location = new Point(10, r);
                                vqContainer.Controls.Add(l);
                                vqContainer.Controls.SetChildIndex(l, 10);

                                if (bShowMsg == false)
                                {
                                    bool isIL = false;
                                    if (ec.lsQR[i].ri[j].location.Contains("="))
                                    {
                                        isIL = true;

                                        PictureBox pb = new PictureBox();
                                        pb.Image = Properties.Resources.btn_errorview;
                                        pb.Width = 45;
                                        pb.Height = 24;
                                        pb.Location = new Point(TextRenderer.MeasureText(l.Text, l.Font).Width + 15, l.Location.Y);
                                        pb.Name = i.ToString() + "_" + j;
                                        pb.Cursor = Cursors.Hand;
                                        pb.Click += new EventHandler(Indicator_Click);
                                        vqContainer.Controls.Add(pb);
                                        vqContainer.Controls.SetChildIndex(pb, 1);
                                    }

                                    Label f = new Label();
                                    f.ForeColor = Color.FromArgb(255, 0, 0);
                                    f.AutoSize = true;
                                    f.Text = ec.lsQR[i].ri[j].TotalScores.ToString();

                                    if (!isIL)
                                        f.Location = new Point(10 + TextRenderer.MeasureText(l.Text, l.Font).Width + 5, r);
                                    else
                                        f.Location = new Point(10 + TextRenderer.MeasureText(l.Text, l.Font).Width + 50, r);

                                    vqContainer.Controls.Add(f);
                                    vqContainer.Controls.SetChildIndex(f, 0);
                                }
                                else
                                {
                                    if (ec.lsQR[i].ri[j].location.Contains("="))
                                    {
                                        PictureBox pb = new PictureBox();
                                        pb.Image = Properties.Resources.btn_errorview;
                                        pb.Width = 45;
                                        pb.Height = 24;
                                        pb.Location = new Point(TextRenderer.MeasureText(l.Text, l.Font).Width + 15, r);
                                        pb.Name = i.ToString() + "_" + j;
                                        pb.Cursor = Cursors.Hand;
                                        pb.Click += new EventHandler(Indicator_Click);
                                        vqContainer.Controls.Add(pb);
                                        vqContainer.Controls.SetChildIndex(pb, 1000);
                                    }
                                }

                                r = r + l.Height + 5;
                            }
                        }
                    }
                }
            }

            // In every mode the overlay is hidden and the bar is expanded again; the result list
            // is built only outside test mode.
            fO.doHide();
            fO.TopMost = false;

            pbUp_Click(this, new EventArgs());
        }

        //錯誤檢視：在 Word 中選取錯誤位置 (para=N、picture=N、tablenum=N、table=表_列_欄)
        public void Indicator_Click(object sender, EventArgs e)
        {
            // The name is the "i_j" set by DoResult. The bounds check guards against a checker
            // that has been replaced since the button was created.
            PictureBox p = (PictureBox)sender;
            string[] param = p.Name.ToString().Split(new char[] { '_' });
            int index = Convert.ToInt32(param.GetValue(0));
            int errindex = Convert.ToInt32(param.GetValue(1));

            if (ec != null && ec.lsQR.Count > index && ec.lsQR[index].ri.Count > errindex)
            {
                // location has the form "kind=value". para, picture and tablenum select the Nth
                // paragraph, inline shape or table; Word collections count from 1. table takes
                // "t_r_c": "3_2_4" selects row 2, column 4 of table 3, "3_2" selects row 2, and
                // "3" selects the whole table. An unknown kind selects nothing, but Word is still
                // activated.
                string[] loc = ec.lsQR[index].ri[errindex].location.Split(new char[] { '=' });
                try
                {
                    Word.Document oDoc = panel.oWord.ActiveDocument;
                    switch (loc.GetValue(0).ToString().ToLower())
                    {
                        case "para":
                            oDoc.Paragraphs[Convert.ToInt32(loc.GetValue(1))].Range.Select();
                            break;
                        case "picture":
                            oDoc.InlineShapes[Convert.ToInt32(loc.GetValue(1))].Select();
                            break;
                        case "tablenum":
                            oDoc.Tables[Convert.ToInt32(loc.GetValue(1))].Select();
                            break;
                        case "table":
                            string[] cell = loc.GetValue(1).ToString().Split(new char[] { '_' });
                            Word.Table table = oDoc.Tables[Convert.ToInt32(cell.GetValue(0))];
                            if (cell.Length > 2 && cell.GetValue(2).ToString() != "")
                                table.Cell(Convert.ToInt32(cell.GetValue(1)), Convert.ToInt32(cell.GetValue(2))).Select();
                            else if (cell.Length > 1 && cell.GetValue(1).ToString() != "")
                                table.Rows[Convert.ToInt32(cell.GetValue(1))].Select();
                            else
                                table.Select();
                            break;
                    }
                    panel.oWord.Activate();
                }
                catch
                {
                    // Any failure ends here, for example an index past the end of the document or
                    // a value that is not a number.
                    MessageBox.Show(new Form { TopMost = true }, "未找到錯誤的位置！");
                }
            }
        }

        public bool hasManyErrors(QuestionResult qr)
        {
            // Returns true when two or more rows carry a non-empty message; an empty ri list gives
            // false.
            int iMsgCount = 0;
            for (int i = 0; i < qr.ri.Count; i++)
            {
                if (qr.ri[i].ErrMsg != "")
                {
                    iMsgCount++;
                }
            }

            if (iMsgCount > 1)
                return true;
            else
                return false;
        }

        //顯示最後結果
        public void showFinal()
        {
            // Test mode only closes Word and the panel.
            if (mode == "test")
            {
                panel.WordClose();
                panel.Close();
            }
            else
            {
                ResultForm r = null;
                // Learn slot of the current question: category 1, question 3 gives 8. The state
                // lists must have more than i entries.
                int i = CategoryIndex * 5 + QuestionIndex;
                if (TotalSubScores == 0)
                {
                    // Overtime is the completed state, which SaveLearnStatus writes as "0".
                    QuestionStatus[i] = Status.Overtime; //作答後即變為完成狀態

                    // The completion count rises on a correct answer unless the previous check was
                    // this same question and was also correct. Correct then correct leaves 1;
                    // correct, wrong, correct gives 2.
                    if (QuestionPreNum != i)
                    {
                        QuestionWelldone[i]++;
                    }
                    else if (QuestionPreCorrect != 1)
                    {
                        QuestionWelldone[i]++;
                    }
                    QuestionPreNum = i;
                    QuestionPreCorrect = 1;
                    r = new ResultForm(true, this, QuestionWelldone[i]);
                    r.ShowDialog();
                }
                else
                {
                    QuestionStatus[i] = Status.Focussed;

                    QuestionPreNum = i;
                    QuestionPreCorrect = 0;
                    r = new ResultForm(false, this, QuestionWelldone[i]);
                    r.ShowDialog();
                }

                // State is saved before acting on the dialog's choice. ResultForm.status is static
                // and is read after ShowDialog returns.
                SaveLearnStatus("update");
                // Any other choice leaves the current question as it is.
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

        private void SaveLearnStatus(string action)
        {
            // Subject id that tags this module's records in state.dat and in the member-state
            // request.
            string state_subjectid_ = "GTCDF061";
            // DEMO users (prefix before '*', case-insensitive) never read or write the state file.
            if (userid.Split('*').GetValue(0).ToString().ToUpper() == "DEMO")
                return;

            //action 有 1.load 2.update
            string key = "STATE_KEY_PLACEHOLDER";

            #region 讀取本機學習狀態
            List<string> lsFile = new List<string>();

            // state.dat holds a Base64 string of an encrypted, serialized List<string>, keyed by
            // the SHA-256 of key. A missing, unreadable or undecryptable file leaves lsFile empty.
            try
            {
                if (File.Exists(Application.StartupPath + "\\state.dat"))
                {
                    string s = File.ReadAllText(Application.StartupPath + "\\state.dat");
                    lsFile = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(s), DataCryptor.getSHA256(key)));
                }
            }
            catch
            {

            }
            #endregion

            #region local & members mix
            if (action == "load")
            {
                // For L users, the member state returned by panel.LoadState is merged into the
                // file list before parsing.
                if (userid.Split('*').GetValue(0).ToString().ToUpper() == "L")
                {
                    string s_jsonLMemberStates = "";

                    DateTime dLocalLastUpdate = DateTime.Parse("2000/01/01");
                    List<string> strResult = panel.LoadState(userid.Split('*').GetValue(1).ToString());

                    // Entries 1 to 4 are the user id, picture, state record and points; a reply
                    // with fewer than five entries skips this block. Points outside the Int16
                    // range make Convert.ToInt16 throw.
                    if (strResult != null && strResult.Count > 4)
                    {
                        userid = "L*" + strResult[1];
                        MemberPicture = strResult[2];
                        s_jsonLMemberStates = strResult[3];
                        AvaiablePoints = Convert.ToInt16(strResult[4]);

                        if (s_jsonLMemberStates != "")
                        {
                            // Only the lastupdate pair of the returned record is read here, in
                            // yyyyMMddHHmmss form. A year of 2000 marks it as missing.
                            string[] jsonLMemberStateSplitFirst = s_jsonLMemberStates.Split(',');

                            for (int i = 0; i < jsonLMemberStateSplitFirst.Length; i++)
                            {
                                string s_state_title = jsonLMemberStateSplitFirst[i].Split(':').GetValue(0).ToString();

                                switch (s_state_title.ToLower())
                                {
                                    case "lastupdate":
                                        string s_1 = jsonLMemberStateSplitFirst[i].Split(':').GetValue(1).ToString();
                                        IFormatProvider culture = new System.Globalization.CultureInfo("zh-TW", true);
                                        dLocalLastUpdate = DateTime.ParseExact(s_1, "yyyyMMddHHmmss", culture);
                                        break;
                                    default:
                                        break;
                                }

                            }
                        }
                    }

                    //尋找最後更新
                    string str = "";
                    int replacePos = -1;
                    DateTime dServerLastUpdate = DateTime.Parse("2000/01/01");
                    // Scans the file from the newest entry back. Each record's userid, lastupdate
                    // and subjectid pairs are collected and committed when subjectid matches;
                    // records written by this method put subjectid last, after the other two.
                    // Scanning stops once a match with a real date is found.
                    for (int i = lsFile.Count - 1; i >= 0; i--)
                    {
                        if (str != "" && replacePos != -1 && dServerLastUpdate.Year != 2000)
                        {
                            break;
                        }

                        string[] jsonState = lsFile[i].Split(',');
                        string tempStr = "";
                        int tempReplacePos = -1;
                        DateTime tempServerLastUpdate = DateTime.Parse("2000/01/01");

                        for (int j = 0; j < jsonState.Length; j++)
                        {
                            if (str != "" && replacePos != -1 && dServerLastUpdate.Year != 2000)
                            {
                                break;
                            }

                            string title = jsonState[j].Split(':').GetValue(0).ToString();
                            switch (title.ToLower())
                            {
                                case "userid":
                                    string strUserId = jsonState[j].Split(':').GetValue(1).ToString();
                                    if (strUserId == userid)
                                    {
                                        tempStr = lsFile[i];
                                        tempReplacePos = i;
                                    }
                                    break;
                                case "lastupdate":
                                    string s_datetime = jsonState[j].Split(':').GetValue(1).ToString();
                                    IFormatProvider culture = new System.Globalization.CultureInfo("zh-TW", true);
                                    tempServerLastUpdate = DateTime.ParseExact(s_datetime, "yyyyMMddHHmmss", culture);
                                    break;
                                case "subjectid":
                                    string s_subjectid = jsonState[j].Split(':').GetValue(1).ToString();
                                    if (s_subjectid.ToLower() == state_subjectid_.ToLower())
                                    {
                                        str = tempStr;
                                        replacePos = tempReplacePos;
                                        dServerLastUpdate = tempServerLastUpdate;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    //取得最新的學習狀態
                    string replaceStr = "";
                    // The returned record wins only when its date is real and newer than the
                    // file's. It then overwrites the matched entry, or is appended when no entry
                    // matched.
                    if (dLocalLastUpdate.Year != 2000 && dLocalLastUpdate > dServerLastUpdate)
                        replaceStr = s_jsonLMemberStates;

                    if (replaceStr != "" && replacePos != -1)
                        lsFile[replacePos] = replaceStr;
                    else if (replaceStr != "")
                        lsFile.Add(replaceStr);
                }
            }
            #endregion

            #region 讀取與更新資料

            //讀取檔案至內存
            List<UsersStates> uss = new List<UsersStates>();

            // Parses every record into UsersStates. State codes are "0" Overtime, "1" Focussed,
            // anything else Normal. Mark and welldone values are parsed as Int16, so a value
            // outside that range throws here and is not caught.
            for (int i = 0; i < lsFile.Count; i++)
            {
                string[] json_s = lsFile[i].Split(',');
                UsersStates us = new UsersStates();

                for (int j = 0; j < json_s.Length; j++)
                {
                    string title = json_s[j].Split(':').GetValue(0).ToString();
                    switch (title.ToLower())
                    {
                        case "userid":
                            us.UserName = json_s[j].Split(':').GetValue(1).ToString();
                            break;
                        case "states":
                            string[] states = json_s[j].Split(':').GetValue(1).ToString().Split('-');
                            for (int k = 0; k < states.Length; k++)
                                us.Status.Add(states[k] == "0" ? Status.Overtime : states[k] == "1" ? Status.Focussed : Status.Normal);
                            break;
                        case "mark":
                            string[] marks = json_s[j].Split(':').GetValue(1).ToString().Split('-');
                            for (int k = 0; k < marks.Length; k++)
                                us.Marks.Add((int)Convert.ToInt16(marks[k]));
                            break;
                        case "welldone":
                            string[] wells = json_s[j].Split(':').GetValue(1).ToString().Split('-');
                            for (int k = 0; k < wells.Length; k++)
                                us.Welldone.Add((int)Convert.ToInt16(wells[k]));
                            break;
                        case "lastupdate":
                            us.LastUpdate = json_s[j].Split(':').GetValue(1).ToString();
                            break;
                        case "subjectid":
                            us.Subject = json_s[j].Split(':').GetValue(1).ToString();
                            break;
                        default:
                            break;
                    }
                }
                uss.Add(us);
            }

            switch (action.ToLower())
            {
                case "load":
                    // Stored lists are used only when their length equals the current one (15); a
                    // record of another size is ignored. Loading never writes the file.
                    UsersStates u = uss.Find(x => x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower());
                    if (u != null && QuestionStatus.Count == u.Status.Count)
                    {
                        QuestionStatus = u.Status;
                        QuestionMark = u.Marks;
                        QuestionWelldone = u.Welldone;
                    }
                    return;
                // Update replaces this user's record for this subject, or adds one if there is
                // none, stamping it with the current time.
                case "update":
                    UsersStates u_1 = uss.Find(x => x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower());
                    if (u_1 != null)
                    {
                        int pos = uss.FindIndex(x => x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower());
                        uss[pos].Status = QuestionStatus;
                        uss[pos].Marks = QuestionMark;
                        uss[pos].Welldone = QuestionWelldone;
                        uss[pos].LastUpdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                    else
                    {
                        u_1 = new UsersStates();
                        u_1.UserName = userid;
                        u_1.Status = QuestionStatus;
                        u_1.Marks = QuestionMark;
                        u_1.Welldone = QuestionWelldone;
                        u_1.LastUpdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                        u_1.Subject = state_subjectid_;
                        uss.Add(u_1);
                    }
                    break;
                default:
                    return;
            }
            #endregion

            #region 將資料存回檔案

            // Rewrites every record as
            // "userid:…,states:a-b-…,mark:…,welldone:…,lastupdate:yyyyMMddHHmmss,subjectid:…",
            // dropping subjectid when it is empty, then encrypts the list and overwrites
            // state.dat. An I/O error while writing propagates to the caller.
            lsFile = new List<string>();
            for (int i = 0; i < uss.Count; i++)
            {
                string str1 = "userid:" + uss[i].UserName + ",states:";
                string strStatus = "";
                for (int j = 0; j < uss[i].Status.Count; j++)
                {
                    string tempStatus = uss[i].Status[j] == Status.Overtime ? "0" : uss[i].Status[j] == Status.Focussed ? "1" : "2";
                    strStatus += strStatus == "" ? tempStatus : "-" + tempStatus;
                }
                string strMark = "";
                for (int j = 0; j < uss[i].Marks.Count; j++)
                    strMark += strMark == "" ? uss[i].Marks[j].ToString() : "-" + uss[i].Marks[j].ToString();
                string strWelldone = "";
                for (int j = 0; j < uss[i].Welldone.Count; j++)
                    strWelldone += strWelldone == "" ? uss[i].Welldone[j].ToString() : "-" + uss[i].Welldone[j].ToString();

                string str3 = "";
                if (uss[i].Subject != "")
                    str3 = ",subjectid:" + uss[i].Subject;

                lsFile.Add(str1 + strStatus + ",mark:" + strMark + ",welldone:" + strWelldone + ",lastupdate:" + uss[i].LastUpdate + str3);
            }

            string strs_2 = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(lsFile), DataCryptor.getSHA256(key)));
            File.WriteAllText(Application.StartupPath + "\\state.dat", strs_2);

            #endregion
        }


        /// <summary>
        /// One parsed record of state.dat. Its list fields start empty so the parser can append to
        /// them.
        /// </summary>
        private class UsersStates
        {
            public UsersStates()
            {

            }

            public string UserName = "";
            public List<Status> Status = new List<Status>();
            public List<int> Welldone = new List<int>();
            public List<int> Marks = new List<int>();
            public string LastUpdate = "";
            public string Subject = "";
        }

        private void pbReset_Click(object sender, EventArgs e)
        {
            // An invisible TopMost owner form keeps the prompt above Word; the other dialogs in
            // this bar use the same pattern. Answering Yes reloads the original document and
            // discards the user's edits.
            Form f = new Form() { TopMost = true };
            DialogResult dr = MessageBox.Show((IWin32Window)f, "確定要重設嗎？(本題資料將全部消失)", "重設提示訊息", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                refreshQuestions();
            }
        }

        private void pbNextUnit_Click(object sender, EventArgs e)
        {
            // In demo mode the last-unit message appears whatever the current index is.
            if (isDemo)
            {
                Form f = new Form() { TopMost = true };
                MessageBox.Show((IWin32Window)f, "已經是最後一個單元了。");
            }
            else
            {
                // Moves only to the next question in the same category, and shows a message at the
                // last one. The old question's commands are restored before the new question is
                // loaded.
                if (QuestionIndex < ed.lsQuestion[CategoryIndex].lsCategory.Count - 1)
                {
                    Form f = new Form() { TopMost = true };
                    DialogResult dr = MessageBox.Show((IWin32Window)f, "您確定要移至下一單元？（本題內容將不保留）", "下一單元", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        QuestionIndex++;
                        lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
                        cmd.Restore();
                        refreshQuestions();
                    }
                }
                else
                {
                    Form f = new Form() { TopMost = true };
                    MessageBox.Show((IWin32Window)f, "已經是最後一個單元了。");
                }
            }
        }

        public void pbClose_Click(object sender, EventArgs e)
        {
            // After confirmation, Word is closed and commands are restored before the panel
            // closes.
            Form f = new Form() { TopMost = true };
            DialogResult dr = MessageBox.Show((IWin32Window)f, "您確定要關閉程式嗎?", "關閉程式", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                panel.WordClose();
                cmd.Restore();
                panel.Close();
            }
        }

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

        //更新UI介面配合視窗大小
        private void refreshLayout()
        {
            // Both arrow buttons share the top-right spot, and status decides which one is
            // visible.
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
            lbCategory.Location = new Point(lbTitle.Location.X + lbTitle.Width + 20, 5);
            lbLeftTime.Location = new Point(lbCategory.Location.X + lbCategory.Width + 20, lbCategory.Location.Y);

            // Sizes follow the panel's lower pane rather than this control: the question area
            // takes its width less 4 and its height less 64.
            System.Drawing.Size s = panel.splitContainer1.Panel2.ClientSize;
            vqContainer.Width = s.Width - 4;
            vqContainer.Height = s.Height - 64;

            pbLogoTest.Location = new Point(0, s.Height - pbLogoTest.Height);
            pbLogo.Location = new Point(0, s.Height - pbLogo.Height);

            // The bottom-right buttons are chained to the left one pixel apart: check or finish at
            // the right edge, then reset, preview and video.
            pbCheckYo.Location = new Point(this.Width - 1 - pbCheckYo.Width, s.Height - 4 - pbCheckYo.Height);
            pbFinish.Location = new Point(this.Width - 1 - pbFinish.Width, s.Height - 4 - pbFinish.Height);

            int iPosX = pbCheckYo.Location.X;
            if (mode == "test") iPosX = pbFinish.Location.X;

            pbReset.Location = new Point(iPosX - pbReset.Width - 1, s.Height - 4 - pbReset.Height);
            pbPreview.Location = new Point(pbReset.Location.X - pbPreview.Width - 1, s.Height - 4 - pbPreview.Height);
            pbVideo.Location = new Point(pbPreview.Location.X - pbVideo.Width - 1, s.Height - 4 - pbVideo.Height);

            // Learn modes show the clickable logo and hide the finish button; the other modes show
            // the finish button and the static logo.
            if (mode == "learn" || mode == "ln")
            {
                pbFinish.Visible = false;

                pbLogoTest.Visible = false;
                pbLogo.Visible = true;
            }
            else
            {
                //不顯示學評就顯示檢測
                pbFinish.Visible = true;

                pbLogoTest.Visible = true;
                pbLogo.Visible = false;
            }
        }

        //繪圖
        private void ucQuestionBar1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Size vSize = new Size(this.Width, this.Height);

            switch (status)
            {
                case QBStatus.Normal:
                    // Normal draws black bands over rows 0 to 29 and over the last 35 rows, with
                    // white between; for a height of 230, rows 195 to 229 are black. Min paints
                    // every row black.
                    for (int i = 0; i < vSize.Height; i++)
                    {
                        if (i < 30 || i > vSize.Height - 36)
                            g.DrawLine(Pens.Black, new Point(0, i), new Point(vSize.Width - 1, i));
                        else
                            g.DrawLine(Pens.White, new Point(0, i), new Point(vSize.Width - 1, i));
                    }
                    break;
                case QBStatus.Min:
                    for (int i = 0; i < vSize.Height; i++)
                    {
                        g.DrawLine(Pens.Black, new Point(0, i), new Point(vSize.Width - 1, i));
                    }
                    break;
            }
        }

        private void pbUp_Click(object sender, EventArgs e)
        {
            // Expands the bar: the host is told first, then the splitter is placed 230 pixels
            // above the bottom of the primary screen, which matches the control's designed height,
            // and the layout is redone for Normal.
            panel.isNormal = true;
            panel.doUpDown();
            panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
            this.Size = this.panel.splitContainer1.Panel2.ClientSize;

            status = QBStatus.Normal;
            vqContainer.Visible = true;
            this.Invalidate();
            refreshLayout();
            pbUp.Visible = false;
        }

        private void pbDown_Click(object sender, EventArgs e)
        {
            // Collapses to the 64-pixel strip. panel.isNormal and doUpDown let the host adjust to
            // the new state before the splitter moves.
            panel.isNormal = false;
            panel.doUpDown();
            panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 64;
            this.Size = this.panel.splitContainer1.Panel2.ClientSize;

            vqContainer.Visible = false;
            status = QBStatus.Min;
            this.Invalidate();
            refreshLayout();
            pbUp.Visible = true;
        }

        //顯示查詢答題資料
        private void ShowViewQuestion()
        {
            // The modal review lets the user pick a question. Marks edited there are copied back
            // and saved even when no question is picked.
            Review f = new Review(ed, QuestionStatus, QuestionMark, QuestionWelldone, MemberPicture, CategoryIndex, isDemo);
            f.ShowDialog();

            //存取重要題目 答題狀況一併存取
            QuestionMark = f.QuestionMark;

            //存取學習狀態
            SaveLearnStatus("update");

            // CategoryIndex -1 means no question was chosen; in that case a No result closes the
            // panel.
            if (f.CategoryIndex != -1)
            {
                CategoryIndex = f.CategoryIndex;
                QuestionIndex = f.QuestionIndex;

                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
                refreshQuestions();
                refreshQuestionDesc();

                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                this.Size = this.panel.splitContainer1.Panel2.ClientSize;


                status = QBStatus.Normal;
                vqContainer.Visible = true;
                pbDown.Visible = true;
                this.Invalidate();
                refreshLayout();
                lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
            }
            else
            {
                if (f.DialogResult == DialogResult.No)
                {
                    panel.Close();
                }
            }
        }

        //顯示查詢答題資料通過模擬考
        public void ShowViewQuestionExam()
        {
            ReviewExam f = new ReviewExam(QuestionWelldone, MemberPicture, AvaiablePoints);


            // Closes open forms named frmOnLoading or frmShowResult. i-- compensates for Close
            // removing the form from OpenForms.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                string s_name = Application.OpenForms[i].Name;


                if (s_name == "frmOnLoading" || s_name == "frmShowResult")
                {
                    Application.OpenForms[i].Close();
                    i--;
                }
            }

            //初始化logo
            switch (ClsPublic.system_type)
            {
                // The logo returns to its normal image because the menu is hidden next.
                case ClsPublic.Company.CALRONEX:
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_nor;
                    break;
                case ClsPublic.Company.ITM:
                    pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                    break;
            }

            isMenuShown = false;
            menu.Hide();
            f.ShowDialog();

            // 999 means the user chose the exam. The user id and picture are written to lexam.cfg,
            // and the panel closes with StartLearnModeExam set even if writing the file fails.
            if (f.CategoryIndex == 999)
            {
                if (cmd != null) cmd.Restore();
                try
                {
                    List<string> s = new List<string>() { userid, MemberPicture };

                    File.WriteAllBytes(Application.StartupPath + "\\lexam.cfg", DataCryptor.ObjectToBytes(s));
                }
                catch
                {
                }
                finally
                {
                    panel.StartLearnModeExam = true;
                    panel.WordClose();
                    panel.Close();
                }
            }
            else if (f.CategoryIndex != -1 && f.QuestionIndex != -1)
            {
                // Commands are restored only when the selection changed; the chosen question is
                // then loaded, the bar expanded and the script run.
                if (QuestionIndex != f.QuestionIndex || CategoryIndex != f.CategoryIndex) cmd.Restore();


                CategoryIndex = f.CategoryIndex;
                QuestionIndex = f.QuestionIndex;

                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
                refreshQuestions();
                refreshQuestionDesc();

                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                this.Size = this.panel.splitContainer1.Panel2.ClientSize;


                status = QBStatus.Normal;
                vqContainer.Visible = true;
                pbDown.Visible = true;
                this.Invalidate();
                refreshLayout();
                lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";

                exeCommand(QuestionIndex);
            }
        }

        private void ShowViewQuestionDefault()
        {
            // Works like ShowViewQuestion, but restores commands when the selection changes, runs
            // the script again, and does not close the panel when nothing is chosen.
            Review f = new Review(ed, QuestionStatus, QuestionMark, QuestionWelldone, MemberPicture, CategoryIndex, isDemo);
            f.ShowDialog();

            if (CategoryIndex != f.CategoryIndex || QuestionIndex != f.QuestionIndex) cmd.Restore();

            //存取重要題目 答題狀況一併存取
            QuestionMark = f.QuestionMark;

            //存取學習狀態
            SaveLearnStatus("update");

            if (f.CategoryIndex != -1)
            {
                QuestionIndex = f.QuestionIndex;
                CategoryIndex = f.CategoryIndex;

                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
                refreshQuestions();
                refreshQuestionDesc();

                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                this.Size = this.panel.splitContainer1.Panel2.ClientSize;
                status = QBStatus.Normal;
                vqContainer.Visible = true;
                pbDown.Visible = true;
                this.Invalidate();
                refreshLayout();
                lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";


                //刷新指令集
                exeCommand(QuestionIndex);
            }
        }

        public void lbBugReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The report carries the header text and the Base64 of the first saved copy, while
                // Word goes on editing the second copy. Any failure, including no active document,
                // is shown in a message box.
                string fname = panel.oWord.ActiveDocument.FullName;
                string ext = Path.GetExtension(fname);
                if (ext == "")
                    ext = ".docx";

                string tmpFile = bm.getModuleTmpDirectory() + Guid.NewGuid().ToString() + ext;
                panel.oWord.ActiveDocument.SaveAs(tmpFile);

                //之後繼續編輯另一個複本，回報用的檔案不再被修改
                fname = bm.getModuleTmpDirectory() + Guid.NewGuid().ToString() + ext;
                panel.oWord.ActiveDocument.SaveAs(fname);

                frmBugReport frm = new frmBugReport(lbCategory.Text + "-" + lbLeftTime.Text, Convert.ToBase64String(File.ReadAllBytes(tmpFile)), ext);
                frm.ShowDialog();
            }
            catch (Exception e1)
            {
                MessageBox.Show((IWin32Window)new Form() { TopMost = true }, e1.ToString());
            }
        }

        public string transformText(int index)
        {
            // Returns the Chinese numeral for 1 to 15, used in the 題組 label; any other value gives
            // an empty string.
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

        //按鈕view
        public void pbView_Click(object sender, EventArgs e)
        {
            //顯示巡覽表
            ShowViewQuestionDefault();
        }

        //影音教學
        private void pbVideo_Click(object sender, EventArgs e)
        {
            // Opens the video list for the current category (passed as a string) and question as a
            // modal dialog.
            var bgvl = new frmBG_MovieList(CategoryIndex.ToString(), QuestionIndex);
            bgvl.Focus();
            bgvl.ShowDialog();
        }

        //配分大綱
        private void pbPreview_Click(object sender, EventArgs e)
        {
            List<string> ls = new List<string>();

            // Collects the Base64 image data for each image name of the step; a name with no
            // matching entry in ed.lsImages is skipped.
            foreach (string imgName in ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsImages)
            {
                TORSALIO.Systems.QCreator.Professional.StepFile sf = ed.lsImages.Find(s => s.FileName == imgName);
                if (sf != null)
                {
                    ls.Add(sf.Base64Data);
                }
            }

            frmBG_ImagePreview f = new frmBG_ImagePreview(ls);
            f.ShowDialog();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread with the checker that was passed to RunWorkerAsync. The unit
            // prefix is w1/w2/w3 by category plus the 1-based question number, so category 1,
            // question 2 gives "w23"; any other category computes nothing.
            ExamChecker main = (ExamChecker)e.Argument;
            switch (CategoryIndex)
            {
                case 0:
                    main.ComputeScores("w1" + (QuestionIndex + 1).ToString());
                    break;
                case 1:
                    main.ComputeScores("w2" + (QuestionIndex + 1).ToString());
                    break;
                case 2:
                    main.ComputeScores("w3" + (QuestionIndex + 1).ToString());
                    break;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread. Learn modes show the result overlay; the other modes
            // stop the timer, close Word, restore commands and close the panel.
            if (mode == "learn" || mode == "ln")
            {
                fO.showCorrectOrWrong = true;
                fO.ShowResult();
            }
            else
            {
                timer1.Enabled = false;
                panel.WordClose();

                cmd.Restore();

                panel.Close();
            }
        }

        private void pbFinish_Click(object sender, EventArgs e)
        {
            Form f = new Form() { TopMost = true };
            DialogResult dr = MessageBox.Show((IWin32Window)f, "確定已經完成嗎？將送出結果", "完成", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                // The timer stops before submitting so that its zero check cannot submit a second
                // time.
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

        private void timer1_Tick(object sender, EventArgs e)
        {
            // One tick per second (Interval 1000). With 3725 seconds left the tick leaves 3724 and
            // shows 01:02:04; TimeSpan.Hours leaves out whole days.
            TimeElapsed--;
            secondCollapse++;
            TimeSpan ts = TimeSpan.FromSeconds(TimeElapsed);
            string s = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
            lbLeftTime.Text = s;

            // At zero the timer stops and the document is submitted; the message box appears while
            // the check runs in the background.
            if (TimeElapsed <= 0)
            {
                timer1.Enabled = false;
                doCheckYo();
                Form f = new Form() { TopMost = true };
                MessageBox.Show((IWin32Window)f, "考試時間已經結束了。");
            }
        }

        private void ucQuestionBar1_Leave(object sender, EventArgs e)
        {

        }

        //顯示模擬考隱藏ICON
        public void setExamisible(bool bVisible)
        {
            // menu is created in the Load handler, so calling this earlier throws
            // NullReferenceException.
            menu.pbExam.Visible = bVisible;
        }

        //logo滑鼠移出事件
        private void pbLogo_MouseLeave(object sender, EventArgs e)
        {
            // On leaving, the hover image stays while the menu is open and the normal image
            // returns otherwise; one brand uses the same image in every state.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_nor;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_hover;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_nor;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_hover;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_nor;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_hover;
                    break;
                case ClsPublic.Company.ITM:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                    break;
            }
        }

        //logo滑鼠移入事件
        private void pbLogo_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hover image whether or not the menu is visible.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_hover;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_hover;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_hover;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_hover;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_hover;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_hover;
                    break;
                case ClsPublic.Company.ITM:
                    if (!menu.Visible)
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                    else
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                    break;
            }

        }

        private void pbLogo_Click(object sender, EventArgs e)
        {
            // Toggles the start menu by its Visible flag. When shown, the menu is placed at the
            // left edge just above the bottom 34 pixels of the primary screen, which is the logo's
            // height.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_CALRONEX_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ZENDETRO_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_GLAD_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
                case ClsPublic.Company.ITM:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
                    }
                    else
                    {
                        pbLogo.BackgroundImage = TORSALIO.SelleVan.M04WP160.Properties.Resources._01_btn_ITM_bg;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
            }
        }

        public void ReadyExam()
        {
            Form f = new Form() { TopMost = true };
            DialogResult dr = MessageBox.Show((IWin32Window)f, "您要開始進行【自我診斷】模擬測驗嗎？", "進行測驗", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // Asks the member-state service for this user's points. The request body is
                // qstring= followed by the encoded Base64 of the encrypted list (load, user id,
                // subject), and the reply is decrypted the same way.
                try
                {
                    WebClient client = new WebClient();
                    string content = "qstring=";

                    List<string> s = new List<string>();
                    s.Add("load");
                    s.Add(panel.userid);
                    s.Add("GTCDF061");

                    //data coding
                    string base64 = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(s), DataCryptor.getSHA256("STATE_KEY_PLACEHOLDER")));

                    content += UrlEncode(base64);

                    client.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    string strRtn = System.Text.Encoding.UTF8.GetString(client.UploadData(ClsPublic.getMemberStateUrl(), "POST", System.Text.Encoding.UTF8.GetBytes(content)));
                    List<string> strResult = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(strRtn), DataCryptor.getSHA256("STATE_KEY_PLACEHOLDER")));

                    // Reply entries are [0] status OK, [1] and [2] written to lexam.cfg, and [4]
                    // points. A reply with fewer than five entries throws and ends in the
                    // connection error message; a reply that is not OK shows nothing.
                    if (strResult.Count > 0 && strResult[0].ToUpper() == "OK")
                    {
                        string point = strResult[4];
                        if ((point) == "" || (point) == "0")
                        {
                            Form f1 = new Form() { TopMost = true };
                            MessageBox.Show((IWin32Window)f1, "目前無剩餘「評量點數」，請重新購買點數或登錄學評序號。！", "點數不足", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            Form f1 = new Form() { TopMost = true };
                            DialogResult dr1 = MessageBox.Show((IWin32Window)f1, "評量點數：" + point + " 點\n" + "進行【自我診斷】模擬測驗，將會扣除 1 點評量點數。\n繼續請按「是」。", "確認是否進行？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            // On confirmation, Word and the panel close with StartLearnModeExam
                            // set, so the next run starts the exam.
                            if (dr1 == DialogResult.Yes)
                            {
                                List<string> strSet = new List<string>() { strResult[1], strResult[2] };
                                File.WriteAllBytes(Application.StartupPath + "\\lexam.cfg", DataCryptor.ObjectToBytes(strSet));

                                panel.StartLearnModeExam = true;
                                cmd.Restore();
                                panel.WordClose();
                                panel.Close();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    Form f_1 = new Form() { TopMost = true };
                    MessageBox.Show((IWin32Window)f_1, "連線取得剩餘點數時發生錯誤！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                }
            }
        }

        //URLEncode
        public string UrlEncode(string FileData)
        {
            // Percent-encodes the three Base64 characters that have special meaning in a form
            // body, so "ab+/=" becomes "ab%2B%2F%3D". All other characters pass through unchanged.
            FileData = FileData.Replace("+", "%2B");
            FileData = FileData.Replace("/", "%2F");
            FileData = FileData.Replace("=", "%3D");

            FileData = FileData.Replace("+", "%2b");
            FileData = FileData.Replace("/", "%2f");
            FileData = FileData.Replace("=", "%3d");
            return FileData;
        }
    }
}
