/*
 * Shows one question of a PowerPoint exercise in a bar docked in the host panel's lower split
 * pane, opens that question's presentation through the panel's Office instance, and grades the
 * user's saved work with ExamChecker on a BackgroundWorker. CategoryIndex and QuestionIndex pick
 * the question inside ed and are read by nearly every method, so they must be set before
 * refreshQuestions, exeCommand or the grader runs. In "learn" and "ln" modes ("demo" is folded
 * into "learn"), progress for 15 questions is kept in an encrypted state.dat and the user moves
 * between questions through review dialogs. In other modes a countdown timer runs, grading ends by
 * closing the panel, and getResultXml turns the last grading into result XML. pbUp and pbDown move
 * the panel's splitter and switch status between Normal and Min, which Paint and refreshLayout
 * both read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TORSALIO.Systems.QCreator.Professional;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using TORSALIO.SelleVan.Modules;
using System.Security.Cryptography;
using Application = Microsoft.Office.Interop.PowerPoint.Application;
using Status = TORSALIO.Core.Status;
using System.Drawing.Imaging;
using TORSALIO.Buffer;
using TORSALIO.Security;
using TORSALIO.Core;
using System.Reflection;
using System.Net;
using TORSALIO.SelleVan.M04PP00.Properties;

namespace TORSALIO.SelleVan.M04PP00
{
    public partial class ucQuestionBar1 : UserControl
    {
        
        /// <summary>
        /// Maps one of three exam codes to its category title. Any other code, null included, falls
        /// to the default branch and returns an empty string.
        /// </summary>
        string getCategoryText(string ExamName)
        {
            switch (ExamName)
            {
                case "GTCPFA001":
                    return "投影片編修與母片設計";
                case "GTCPFB001":
                    return "多媒體簡報設計與應用";
                case "GTCPFC001":
                    return "投影片放映與輸出";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Set only when the constructor gets mode "demo". Because mode is then rewritten to
        /// "learn", this flag is the only trace of demo mode left; it blocks pbNextUnit_Click and
        /// is passed to the Review dialogs.
        /// </summary>
        bool isDemo = false;
        /// <summary>
        /// Created in Load with this control as argument. pbCheckYo_Click calls fO.CheckYo, and
        /// DoResult calls fO.doHide, so neither may run before Load.
        /// </summary>
        frmOnloading fO = null;
        /// <summary>
        /// Stays null until doCheckYo builds it on the saved file. getResultXml returns an empty
        /// string while it is null, and DoResult and Indicator_Click read its lsQR list.
        /// </summary>
        ExamChecker ec = null;
        ExamData ed = null;
        /// <summary>
        /// Compared as "learn", "ln" or "test" throughout. Any other value takes the timed path in
        /// Load.
        /// </summary>
        string mode = "";
        /// <summary>
        /// Index into ed.lsQuestion. Category c and question q map to progress slot c*5+q, so the
        /// 15 slots assume 3 categories of 5 questions.
        /// </summary>
        public int CategoryIndex = 0;
        /// <summary>
        /// Index into ed.lsQuestion[CategoryIndex].lsCategory. It also feeds the "Q05"-style unit
        /// prefix that backgroundWorker1_DoWork builds.
        /// </summary>
        public int QuestionIndex = 0;
        /// <summary>
        /// The host panel. It supplies the Office application (oPowerPoint), the split container
        /// this bar sits in, its own timer, the category maps and the close path.
        /// </summary>
        mainPanel panel = null;
        /// <summary>
        /// Reset to 0 in DoResult. It then grows by the TotalScores of the first failing rule of
        /// each graded unit, so showFinal reads 0 as "no errors".
        /// </summary>
        int TotalSubScores = 0;
        List<QuestionResult> lsQR = new List<QuestionResult>();
        /// <summary>
        /// Created once in the constructor. Restore is called before switching to another question
        /// or closing, and exeCommand reloads it for the current question.
        /// </summary>
        Commander cmd = null;
        /// <summary>
        /// Supplies the GUID for the Commander and the temporary directory where question files and
        /// saved copies are written.
        /// </summary>
        BufferManager bm = new BufferManager();
        /// <summary>
        /// Normal is the expanded bar with the description visible; Min is the collapsed strip.
        /// Paint chooses its drawing by this value, and refreshLayout uses it to choose between
        /// pbUp and pbDown.
        /// </summary>
        QBStatus status = QBStatus.Normal;
        public enum QBStatus
        {
            Normal = 0,
            Min = 1
        }
        /// <summary>
        /// Starts as the current category's QuestionName; Load replaces it with panel.ExamName in
        /// timed modes. getResultXml switches on it to pick the score-key prefix and the per-item
        /// score.
        /// </summary>
        public string ExamName = "";
        /// <summary>
        /// Despite its name, this holds the seconds remaining. Load copies it from panel.totaltime
        /// and timer1_Tick decrements it.
        /// </summary>
        int TimeElapsed = 0;
        /// <summary>
        /// Filled from element 4 of the server state list during a learn-mode load, and passed on
        /// to ReviewExam.
        /// </summary>
        public int AvaiablePoints = 0;
        public string MemberPicture = "";
        public string userid = "";
        /// <summary>
        /// QuestionStatus, QuestionMark and QuestionWelldone are created with 15 entries only in
        /// learn modes and stay null otherwise. All three are indexed by
        /// CategoryIndex*5+QuestionIndex and are written to state.dat as dash-joined lists.
        /// </summary>
        List<Status> QuestionStatus = null;
        List<int> QuestionMark = null;
        List<int> QuestionWelldone = null;
        
        /// <summary>
        /// tmpFullFilename is the path of the saved user presentation that doCheckYo hands to
        /// ExamChecker. It keeps its value between checks. tmpFileName holds the MD5-named folder
        /// used for saved copies.
        /// </summary>
        string tmpFileName = "";
        string tmpFullFilename = "";
        /// <summary>
        /// Error messages longer than this many characters are cut by SubString in DoResult, so a
        /// 70-character message shows as 60 characters plus "...".
        /// </summary>
        int maxLength = 60;
        /// <summary>
        /// The slot index and outcome (1 correct, 0 wrong) of the last graded question. showFinal
        /// uses them so that repeated correct checks of the same question count as one success.
        /// </summary>
        int QuestionPreNum = -1;
        int QuestionPreCorrect = -1;
        /// <summary>
        /// Counts seconds up on each tick while TimeElapsed counts down. getResultXml writes it as
        /// the total time.
        /// </summary>
        int secondCollapse = 0;
        /// <summary>
        /// Created in Load. setExamisible and the pbLogo handlers dereference it, so they fail if
        /// they run earlier.
        /// </summary>
        frmStartMenu menu = null;
        bool isMenuShown = true;
        /// <summary>
        /// Stores the exam data, mode and host panel. In learn modes it builds 15 empty progress
        /// slots and then overlays any saved progress through SaveLearnStatus("load"). The indexes
        /// are copied from the panel and a Commander is bound to the exam. Logo images are picked
        /// by ClsPublic.system_type; a value outside the listed cases keeps the images set in
        /// InitializeComponent.
        /// </summary>
        public ucQuestionBar1(ExamData ed, string mode, mainPanel panel, params string[] parameters)     
        {
            InitializeComponent();

            this.ed = ed;
            this.mode = mode;
            this.panel = panel;
            // Demo is turned into learn before the learn check below, so demo goes through the
            // same progress setup.
            if (this.mode == "demo")
            {
                isDemo = true;
                this.mode = "learn";
            }

            if (this.mode == "learn" || this.mode == "ln")
            {
                // In learn modes parameters must hold at least one element, or this index throws.
                // The value may be rewritten to "L*" plus the server id during the load below.
                userid = parameters[0];
                QuestionStatus = new List<Status>();
                QuestionMark = new List<int>();
                QuestionWelldone = new List<int>();
                // 15 slots, all starting as Empty with zero marks and zero successes. The load
                // below replaces these lists only when the saved record also has 15 statuses.
                for (int i = 0; i < 15; i++)
                {
                    Status sstmp = new Status();
                    sstmp = Status.Empty;
                    QuestionStatus.Add(sstmp);
                    QuestionMark.Add(0);
                    QuestionWelldone.Add(0);
                }
                // Must come after the lists exist, because the load compares QuestionStatus.Count
                // against the saved record.
                SaveLearnStatus("load");
            }
            CategoryIndex = panel.CategoryIndex;
            QuestionIndex = panel.QuestionIndex;
            // Uses the category's QuestionName. Load overwrites it with panel.ExamName in timed
            // modes.
            ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
            
            lbTitle.Text = ed.ExamName;
           
            // The Commander gets the GUID from bm and is bound to the exam before any question
            // command is loaded.
            cmd = new Commander(bm.getGUID());
            cmd.SetTORSALIOExam(ed);
            // Null and the third company value share one branch, so an unset system type gets the
            // same logo pair as that case.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    pbLogoTest.BackgroundImage = Resources._01_btn_CALRONEX;
                    pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    pbLogoTest.BackgroundImage = Resources._01_btn_ZENDETRO;
                    pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    pbLogoTest.BackgroundImage = Resources._01_btn_GLAD;
                    pbLogo.BackgroundImage = Resources._01_btn_GLAD_nor;
                    break;
                
                    
            }
        }
        /// <summary>
        /// Rebinds the Commander to the exam and to the current category and given question, then
        /// loads the question's command text. Base64MainDesc is decoded Base64 to bytes and UTF-8
        /// to text before LoadCommandFile. An empty string skips the load, and malformed Base64
        /// throws FormatException to the caller. The parameter shadows the field; every caller in
        /// this file passes the field.
        /// </summary>
        void exeCommand(int QuestionIndex)
        {
            
            cmd.SetTORSALIOExam(ed);
            cmd.setCategoryIndex(CategoryIndex);
            cmd.setQuestionIndex(QuestionIndex);
            
            // 進行題型控制
            string b64cmd = ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].Base64MainDesc;
            if (b64cmd.Length > 0)
            {
                cmd.LoadCommandFile(Encoding.UTF8.GetString(Convert.FromBase64String(b64cmd)));
            }
        }

        /// <summary>
        /// Each picture-box button shows a hover image on MouseMove and its normal image on
        /// MouseLeave; the handler pairs below repeat the same swap for their own resources.
        /// </summary>
        private void pbVideo_MouseMove(object sender, MouseEventArgs e)
        {
            pbVideo.BackgroundImage = Resources._06_bt_影音教學_hover;
        }

        private void pbVideo_MouseLeave(object sender, EventArgs e)
        {
            pbVideo.BackgroundImage = Resources._06_bt_影音教學;
               
        }

        private void pbPreview_MouseMove(object sender, MouseEventArgs e)
        {
            pbPreview.BackgroundImage = Resources._10_bt_sample_hover;
        }

        private void pbPreview_MouseLeave(object sender, EventArgs e)
        {
            pbPreview.BackgroundImage = Resources._10_bt_sample_nor;
        }

        private void pbCheckYo_MouseMove(object sender, MouseEventArgs e)
        {
            pbCheckYo.BackgroundImage = Resources._07_bt_CHECK唷_hover;
        }

        private void pbCheckYo_MouseLeave(object sender, EventArgs e)
        {
            pbCheckYo.BackgroundImage = Resources._07_bt_CHECK唷;

        }

        private void pbReset_MouseMove(object sender, MouseEventArgs e)
        {
            pbReset.BackgroundImage = Resources._08_bt_重設_hover;
        }

        private void pbReset_MouseLeave(object sender, EventArgs e)
        {
            pbReset.BackgroundImage = Resources._08_bt_重設;

        }

        private void pbUp_MouseMove(object sender, MouseEventArgs e)
        {
            pbUp.BackgroundImage = Resources._16_btn_up_hover;
        }

        private void pbUp_MouseLeave(object sender, EventArgs e)
        {
            pbUp.BackgroundImage = Resources._16_btn_up_nor;
        }

        private void pbDown_MouseMove(object sender, MouseEventArgs e)
        {
            pbDown.BackgroundImage = Resources._17_btn_down_hover;
        }

        private void pbDown_MouseLeave(object sender, EventArgs e)
        {
            pbDown.BackgroundImage = Resources._17_btn_down_nor;
        }
        /// <summary>
        /// Same hover swap for the Finish button, which is shown only outside learn modes.
        /// </summary>
        private void pbFinish_MouseMove(object sender, MouseEventArgs e)
        {
            pbFinish.BackgroundImage = Resources.btn_finish_hover;
        }

        private void pbFinish_MouseLeave(object sender, EventArgs e)
        {
            pbFinish.BackgroundImage = Resources.btn_finish_nor;
        }
        /// <summary>
        /// Creates the start menu and the loading form, both tied to this control, widens the
        /// description panel to the screen, and applies the panel's exam-button visibility. Learn
        /// modes open the Review dialog first and then expand the bar. Other modes start the
        /// countdown, load the question, collapse to Min, run the command, and finally expand
        /// through pbUp_Click.
        /// </summary>
        private void ucQuestionBar1_Load(object sender, EventArgs e)
        {
            // menu must exist before setExamisible below reads menu.pbExam.
            menu = new frmStartMenu(this);
            vqContainer.Width = Screen.PrimaryScreen.Bounds.Width;
            fO = new frmOnloading(this);
            setExamisible(panel.examVisible);
            if (mode == "learn" || mode == "ln")
            {
                // ShowViewQuestion may change the indexes, load a question or close the panel.
                // pbUp_Click then expands the bar either way.
                ShowViewQuestion();
                pbUp_Click(this, e);


            }
            else
            {
                // The video and check buttons are hidden in timed modes; the user submits through
                // pbFinish instead.
                pbVideo.Visible = false;
                pbCheckYo.Visible = false;


                // In timed modes the panel's values override what the constructor set. They must
                // be in place before refreshQuestions reads ed with these indexes.
                ExamName = panel.ExamName;
                TimeElapsed = panel.totaltime;
                timer1.Enabled = true;
                QuestionIndex = panel.QuestionIndex;
                CategoryIndex = panel.CategoryIndex;
                refreshQuestions();
               
                // A 64-pixel strip is left for the bar, the same height pbDown_Click uses for the
                // collapsed state.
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

        /// <summary>
        /// Builds the result XML for the last grading. Scores is seeded with ten keys for the
        /// current question, each at the item score: for GTCPFA001 and QuestionIndex 0 these are
        /// "q01-1" to "q01-10" at 35 each, 350 in total. A failing unit whose unitId equals one of
        /// these keys, say "q01-3", sets that entry to 0, leaving 315; a failing unitId not among
        /// the keys is added at 0 and leaves the sum unchanged. An ExamName outside the three codes
        /// leaves Scores empty and quScore 0.
        /// </summary>
        public string getResultXml()
        {
            Dictionary<string, int> Scores = new Dictionary<string, int>();

            int quScore = 0;
            switch (ExamName)
            {
                case "GTCPFA001":
                    for (int k = 1; k <= 10; k++)
                    {
                        Scores.Add("q0" + (QuestionIndex + 1).ToString() + "-" + k, 35);
                    }
                    quScore = 35;
                    break;
                case "GTCPFB001":
                    for (int k = 1; k <= 10; k++)
                    {
                        Scores.Add("m0" + (QuestionIndex + 1).ToString() + "-" + k, 35);
                    }
                    quScore = 35;
                    break;
                case "GTCPFC001":
                    for (int k = 1; k <= 10; k++)
                    {
                        Scores.Add("p0" + (QuestionIndex + 1).ToString() + "-" + k, 30);
                    }
                    quScore = 30;
                    break;
            }

            // Without a grading run there is nothing to report; an empty string is returned after
            // Scores was built.
            if (ec == null) return "";

            System.Reflection.AssemblyName AsmName = new System.Reflection.AssemblyName(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            Version ver = AsmName.Version;
            String v = ver.ToString().Replace(".", "");
            // Templates use %NAME% placeholders filled with string.Replace. Only the error text is
            // HTML-encoded; ids, descriptions and numbers are inserted as they are.
            string shell = "<subsubject totaltime=\"%TOTALTIME%\" subjectid=\"%SUBJECTID%\" subjectname=\"%SUBJECTNAME%\" totalscores=\"%SCORES%\" version=\"" + v + "\">%EXAMRESULTS%</subsubject>";
            string cateShell = "<category categoryId=\"%CATEGORYID%\"  OKQty=\"%OK%\" NGQty=\"%NG%\">%QUESTION%</category>";
            string shellquestion = "<items>%ITEMS%</items>";
            string shellruleItem = "<item id=\"%ID%\" scores=\"%SCORES%\"><textdesc text=\"%TEXTDESC%\"></textdesc>%ERRMSG%</item>";
            string shellrule = "<errmsg value=\"%ERRMSG%\"/>";

            string resultXML = "";
            string tmpquestion = "";

            
            for (int i = 0; i < ec.lsQR.Count; i++)
            {
                string errorMsg = "";
                string innerQuestion = "";
                string tmpresult = "";
                bool wasError = false;
                // Every rule of the unit is visited, so a unit with several failing rules gets one
                // errmsg element per rule, while its Scores entry is simply set to 0 again.
                for (int j = 0; j < ec.lsQR[i].ri.Count; j++)
                {

                    if (ec.lsQR[i].ri[j].ErrMsg != "")
                    {
                        if (!Scores.ContainsKey(ec.lsQR[i].unitId))
                            Scores.Add(ec.lsQR[i].unitId, 0);
                        else
                            Scores[ec.lsQR[i].unitId] = 0;
                        errorMsg += shellrule.Replace("%ERRMSG%", System.Net.WebUtility.HtmlEncode(ec.lsQR[i].ri[j].ErrMsg));
                        wasError = true;
                    }

                }

                // The item carries the full quScore only when no rule produced an error message;
                // otherwise it scores 0.
                tmpresult = shellruleItem.Replace("%ID%", ec.lsQR[i].unitId);
                tmpresult = tmpresult.Replace("%TEXTDESC%", getTextDesc(ec.lsQR[i].unitId));
                tmpresult = tmpresult.Replace("%ERRMSG%", errorMsg);
                tmpresult = tmpresult.Replace("%SCORES%", errorMsg == "" ? quScore.ToString() : "0");
                innerQuestion += tmpresult;

                // Each graded unit gets its own category element holding just that unit's item,
                // with OKQty 1 and NGQty 0 for a clean unit and the reverse otherwise.
                string categoryresult = "";
                categoryresult = cateShell.Replace("%CATEGORYID%", ec.lsQR[i].unitId);
                categoryresult = categoryresult.Replace("%CATEGORYID%", ec.lsQR[i].unitId);
                categoryresult = categoryresult.Replace("%OK%", wasError ? "0" : "1");
                categoryresult = categoryresult.Replace("%NG%", wasError ? "1" : "0");
                
                tmpquestion += categoryresult.Replace("%QUESTION%", innerQuestion);
            }




            // The total is the sum over all Scores entries, seeded ones included, not over the
            // items written above.
            int TotalScores = 0;
            foreach (string k in Scores.Keys)
            {

                TotalScores += Scores[k];
            }
            resultXML += shell.Replace("%SUBJECTNAME%", "BAP Presentations 基礎能力");
            // The subject id comes from panel.ExamName, not from the ExamName field.
            resultXML = resultXML.Replace("%SUBJECTID%", panel.ExamName);
            resultXML = resultXML.Replace("%SCORES%", TotalScores.ToString());
            // totaltime is the elapsed seconds counted by timer1_Tick, not the time remaining.
            resultXML = resultXML.Replace("%TOTALTIME%", secondCollapse.ToString());
            resultXML = resultXML.Replace("%EXAMRESULTS%", tmpquestion);
            return resultXML;
        }

        /// <summary>
        /// Picks a category map from the first letter of unitId: "q" gives map 0, "m" map 1, and
        /// any other letter, "p" included, map 2. The lower-cased unitId is then looked up, so
        /// "Q01-2" looks up "q01-2" in map 0. A missing key returns an empty string; an empty
        /// unitId makes Substring throw.
        /// </summary>
        private string getTextDesc(string unitId)
        {
            string tExamName = "";
            switch (unitId.Substring(0, 1).ToLower())
            {
                case "q":
                    tExamName = "GTCPFA001";
                    break;
                case "m":
                    tExamName = "GTCPFB001";
                    break;
                case "p":
                    tExamName = "GTCPFC001";
                    break;
            }
            Dictionary<string, string> map = panel.getCategoryMap((tExamName == "GTCPFA001") ? 0 : (tExamName == "GTCPFB001") ? 1 : 2);
            if (map.ContainsKey(unitId.ToLower()))
                return map[unitId.ToLower()];
            else
                return "";
        }

        /// <summary>
        /// Reloads the current question in a fixed order: clear the panel, rebuild the HTML
        /// description, reopen the question file, then load its command. Reset, next-unit and
        /// review selections all go through here, so edits in the open presentation are discarded.
        /// </summary>
        private void refreshQuestions()
        {
            vqContainer.AutoScroll = true;
            vqContainer.Controls.Clear();
            refreshQuestionDesc();
            InitQuestion();

            exeCommand(QuestionIndex);
         }

        //核心動作 解base64 覆蓋檔案 開啟檔案
        public void InitQuestion()
        {
            // The panel timer is paused while the file is swapped. It is re-enabled only on
            // success; on failure the panel is closed instead.
            panel.timer1.Enabled = false;
            // Closes any open presentation. If reading ActivePresentation itself throws, PPTClose
            // is still attempted in the catch.
            try
            {
                if (panel.oPowerPoint.ActivePresentation != null)
                    panel.PPTClose();
            }
            catch
            {
                panel.PPTClose();
            }
            // Reading Presentations.Count probes whether the Office instance still answers; if the
            // call throws, a new instance is requested through panel.NewPPT.
            try
            {
                int ii = panel.oPowerPoint.Presentations.Count;
            }
            catch
            {
                panel.NewPPT();
            }

            string tmpPPTFile1 = "";
            // The target is the temp directory plus the first file of the first step. An existing
            // name gets a counter before its extension, so with "Q1.pptx" present the file becomes
            // "Q11.pptx", then "Q12.pptx", and so on.
            string fileName = bm.getModuleTmpDirectory() + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsFileName[0];
            tmpPPTFile1 = fileName;
            int iFileNameIdx = 0;
            while (File.Exists(fileName))
            {
                iFileNameIdx++;
                fileName = bm.getModuleTmpDirectory() + Path.GetFileNameWithoutExtension(tmpPPTFile1) + iFileNameIdx + Path.GetExtension(tmpPPTFile1);
            }
            try
            {
                // The attachment is found by file name. If none matches, sfk is null and the
                // resulting exception is shown in a message box; the open loop below still runs.
                StepFile sfk = ed.lsAttachment.Find(s => s.FileName == ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsFileName[0]);

                File.WriteAllBytes(fileName, Convert.FromBase64String(sfk.Base64Data));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }

            // Up to five tries. From the fourth try on, it waits one second if the file is still
            // missing. An already active presentation counts as success without opening anything.
            int i = 0;
            bool isOK = false;
            while (!isOK && i < 5)
            {
                i++;
                if (i >= 4 && !File.Exists(fileName)) System.Threading.Thread.Sleep(1000);
                try
                {
                    if (panel.oPowerPoint.ActivePresentation == null)
                    {
                        panel.oPowerPoint.Presentations.Open(fileName, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                        isOK = true;
                    }
                    else
                    {
                        isOK = true;
                    }
                }
                catch
                {
                    // An open that succeeds here does not set isOK; the next pass then sees an
                    // active presentation and succeeds. If this open fails too, a new Office
                    // instance is requested and its failure is ignored.
                    try
                    {
                        panel.oPowerPoint.Presentations.Open(fileName, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                    }
                    catch
                    {
                        try
                        {
                            panel.NewPPT();
                        }
                        catch
                        { }
                    }
                }
            }

            // Only after all five tries failed is the user told and the panel closed.
            if (i>=5 && !isOK)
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
        /// Replaces the panel's content with a new WebBrowser showing the step's HTMLDesc, inserted
        /// verbatim between a style block and a script. The body attributes and the script both
        /// suppress dragging, text selection and the context menu, so the text cannot be copied out
        /// with the mouse. Any result labels DoResult added are removed by the Clear call. The
        /// category label is set from the current category at the end.
        /// </summary>
        private void refreshQuestionDesc()
        {
            vqContainer.Controls.Clear();
            WebBrowser web = new WebBrowser();
            web.Dock = DockStyle.Fill;
            string tmp = "";
            tmp += "<body onDRAGSTART=\"window.event.returnValue=false\" onCONTEXTMENU=\"window.event.returnValue=false\" onSelectStart=\"event.returnValue=false\" >\n";
            tmp += "                                                                                \n";
            tmp += "    <style type=\"text/css\">                                                   \n";
            tmp += "        html {                                                                  \n";
            tmp += "            scrollbar-face-color: #fff;                                         \n";
            tmp += "            scrollbar-shadow-color: #aaa;                                       \n";
            tmp += "            scrollbar-highlight-color: #aaa;                                    \n";
            tmp += "            scrollbar-track-color: #f4f4f4;                                     \n";
            tmp += "            scrollbar-arrow-color: #000;                                        \n";
            tmp += "            font-family: 'Microsoft JhengHei';                                  \n";
            tmp += "            cursor: default;                                                    \n";
            tmp += "        }                                                                       \n";
            tmp += "                                                                                \n";
            tmp += "        body {                                                                  \n";
            tmp += "            font-family: 'Microsoft JhengHei';                                  \n";
            tmp += "            margin: 10px;                                                       \n";
            tmp += "            padding: 1px;                                                       \n";
            tmp += "            cursor: default;                                                    \n";
            tmp += "        }                                                                       \n";
            tmp += "    </style>                                                                    \n";
            tmp += "                                                                                \n";
            tmp += "                                                                                \n";
            tmp += ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].HTMLDesc;
            tmp += "                                                                                \n";
            tmp += "    <script type='text/javascript'>                                             \n";
            tmp += "        window.onload = function (e) {                                          \n";
            tmp += "            //鎖住右鍵                                                          \n";
            tmp += "            if (document.addEventListener) {                                    \n";
            tmp += "                document.addEventListener('contextmenu', function (e) {         \n";
            tmp += "                    e.preventDefault();                                         \n";
            tmp += "                }, false);                                                      \n";
            tmp += "                                                                                \n";
            tmp += "                document.addEventListener('selectstart', function (e) {         \n";
            tmp += "                    e.preventDefault();                                         \n";
            tmp += "                }, false);                                                      \n";
            tmp += "                                                                                \n";
            tmp += "                document.addEventListener('dragstart', function (e) {           \n";
            tmp += "                    e.preventDefault();                                         \n";
            tmp += "                }, false);                                                      \n";
            tmp += "            }                                                                   \n";
            tmp += "                                                                                \n";
            tmp += "        }                                                                       \n";
            tmp += "                                                                                \n";
            tmp += "    </script>                                                                   \n";
            tmp += "                                                                                \n";
            tmp += "                                                                                \n";
            tmp += "</body>                                                                         \n";
            web.DocumentText = tmp;
            vqContainer.Controls.Add(web);
            lbCategory.Text = ed.lsQuestion[CategoryIndex].QuestionName;
        }

        /// <summary>
        /// Returns the last len characters. backgroundWorker1_DoWork uses it for zero padding:
        /// Right("0"+7, 2) gives "07" and Right("0"+12, 2) gives "12". It throws if len exceeds the
        /// string length.
        /// </summary>
        string Right(string str, int len)
        {
            return str.Substring(str.Length - len, len);
        }

        /// <summary>
        /// Sizes a RichTextBox to the height of its content and to the panel width minus 65.
        /// </summary>
        void rtb_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;
            rtb.Height = e.NewRectangle.Height;
            rtb.Width = vqContainer.Width - 65;

        }

        /// <summary>
        /// Moving over or clicking a RichTextBox hands focus to the panel instead.
        /// </summary>
        void rtb_MouseMove(object sender, MouseEventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;
            vqContainer.Focus();
        }

        void rtb_Click(object sender, EventArgs e)
        {
            vqContainer.Focus();
        }

      

#region Menu相關
        /// <summary>
        /// Marks the bar as Min before handing control to fO.CheckYo.
        /// </summary>
        private void pbCheckYo_Click(object sender, EventArgs e)
        {
            status = QBStatus.Min;
            fO.CheckYo();
        }

        /// <summary>
        /// Saves the user's work to a file and starts grading it. The first presentation is saved
        /// in place, and a file whose text shows encryption markers has its password cleared. With
        /// several presentations open, some are closed and the others saved as copies, and the last
        /// copy is reopened alone. A single presentation outside the startup folder is saved as a
        /// .pptx copy into a new temp folder. Failures are swallowed, and grading then runs on
        /// whatever path tmpFullFilename holds.
        /// </summary>
        public void doCheckYo()
        {

            // panel.CanDel is true only while this method saves files and is cleared again just
            // before grading starts.
            panel.CanDel = true;
            try
            {
                // COM collections start at 1. The condition leaves tmpFullFilename equal to the
                // presentation's FullName in every case, so the file is saved over itself.
                Presentation o = panel.oPowerPoint.Presentations[1];
                if (tmpFullFilename == "" || o.FullName != tmpFullFilename)
                    tmpFullFilename = o.FullName;
                o.SaveAs(tmpFullFilename, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTriStateMixed);
            }
            catch
            {
            }




            try
            {                
                // The saved file is read as text. Both the opening and closing encryption tags
                // must occur for the password branch to run.
                string tmpFileContent = File.ReadAllText(tmpFullFilename);
                if (panel.oPowerPoint.Presentations.Count > 1 || (tmpFileContent.Contains("<encryption") && tmpFileContent.Contains("</encryption>")))
                {
                    if (tmpFileContent.Contains("<encryption") && tmpFileContent.Contains("</encryption>"))
                    {
                        panel.oPowerPoint.ActivePresentation.Password = "";
                        panel.oPowerPoint.ActivePresentation.Save();
                    }
                    if (panel.oPowerPoint.Presentations.Count > 1)
                    {
                        
                        // iCT caps the walk at ten passes. After each Close, i is stepped back
                        // because the remaining presentations shift down one position.
                        for (int iCT = 0, i = 1; i <= panel.oPowerPoint.Presentations.Count && iCT < 10; i++)
                        {
                            iCT++;
                            // Presentations whose names contain any of these three fixed
                            // substrings are closed rather than graded.
                            if (panel.oPowerPoint.Presentations[i].Name.Contains("電腦病毒") || panel.oPowerPoint.Presentations[i].Name.Contains("birds") || panel.oPowerPoint.Presentations[i].Name.Contains("四大美女"))
                            {
                                try
                                {
                                    panel.oPowerPoint.Presentations[i].Close();
                                    i--;
                                }
                                catch
                                { }
                                continue;
                            }
                            else if (!panel.oPowerPoint.Presentations[i].Name.Contains("pptx"))
                            {
                                // The folder is named by the MD5 of the current time to the
                                // second, so saves within the same second share a folder.
                                tmpFileName = DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/ddHHmmss"));
                                if (!Directory.Exists(bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\")) Directory.CreateDirectory(bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\");
                                string tmpFile = bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\" + panel.oPowerPoint.Presentations[i].Name;
                                if (Path.GetExtension(panel.oPowerPoint.Presentations[i].Name) == "")
                                    tmpFile += ".pptx";
                                tmpFullFilename = tmpFile;
                                panel.oPowerPoint.Presentations[i].SaveAs(tmpFullFilename, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTriStateMixed);
                                
                            }
                            else if (!panel.oPowerPoint.Presentations[i].FullName.Contains(System.Windows.Forms.Application.StartupPath))
                            {
                                try
                                {
                                    panel.oPowerPoint.Presentations[i].Close();
                                    i--;
                                }
                                catch
                                { }
                                continue;
                              
                            }
                            else
                            {
                                
                                tmpFileName = DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/ddHHmmss"));
                                if (!Directory.Exists(bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\")) Directory.CreateDirectory(bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\");
                                string tmpFile = bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\" + panel.oPowerPoint.Presentations[i].Name;
                                if (Path.GetExtension(panel.oPowerPoint.Presentations[i].Name) == "")
                                    tmpFile += ".pptx";
                                tmpFullFilename = tmpFile;
                                panel.oPowerPoint.Presentations[i].SaveAs(tmpFullFilename, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTriStateMixed);
                                continue;

                            }

                        }
                        // If more than one presentation is still open, all are closed and only the
                        // last saved copy is reopened; on failure a new instance is requested and
                        // the open retried.
                        if (panel.oPowerPoint.Presentations.Count > 1)
                        {
                            panel.PPTClose();
                            try
                            {
                                if (panel.oPowerPoint.ActivePresentation == null)
                                    panel.oPowerPoint.Presentations.Open(tmpFullFilename, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                            }
                            catch
                            {
                                try
                                {
                                    panel.NewPPT();
                                    panel.oPowerPoint.Presentations.Open(tmpFullFilename, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                                }
                                catch
                                {

                                }
                            }

                        }
                    
                    }
                 
                }
                else if(!panel.oPowerPoint.Presentations[1].FullName.Contains(System.Windows.Forms.Application.StartupPath))
                {
                    tmpFileName = DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/ddHHmmss"));
                    if (!Directory.Exists(bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\")) Directory.CreateDirectory(bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\");
                    string tmpFile = bm.getModuleTmpDirectory() + "\\" + tmpFileName + "\\" + panel.oPowerPoint.Presentations[1].Name;
                    if (Path.GetExtension(panel.oPowerPoint.Presentations[1].Name) == "")
                        tmpFile += ".pptx";
                    if (!Path.GetExtension(tmpFile).Contains("pptx"))
                        tmpFile = Path.GetDirectoryName(tmpFile) + "\\" + Path.GetFileNameWithoutExtension(tmpFile) + ".pptx";
                    tmpFullFilename = tmpFile;
                    panel.oPowerPoint.Presentations[1].SaveAs(tmpFullFilename, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTriStateMixed);
                    
                }
            }
            catch
            {}

            panel.CanDel = false;
            // The checker gets the saved path and the live Office application. RunWorkerAsync
            // throws InvalidOperationException if the worker is still busy from an earlier check.
            ec = new ExamChecker(tmpFullFilename);
            ec.ppt = panel.oPowerPoint;
            backgroundWorker1.RunWorkerAsync(ec);

        }



        /// <summary>
        /// Truncates to maxLength characters and adds "...". A string at or under the limit is
        /// returned unchanged. The parameter shadows the field of the same name.
        /// </summary>
        string SubString(string str, int maxLength)
        {
            if (str.Length > maxLength)
            { return str.Substring(0, maxLength) + "..."; }
            else
                return str;

        }
        /// <summary>
        /// Outside "test" mode, rebuilds the panel as a result list. Each new unitId found in the
        /// category map gets a bold header. Each failing rule gets a red, truncated message. The
        /// first failing rule of a unit also adds its TotalScores to TotalSubScores and shows that
        /// number beside it. Rules with a "Key=Value" location get an error-view button while the
        /// presentation has slides. Finally the loading form is hidden and the bar expanded;
        /// showFinal reads TotalSubScores afterwards.
        /// </summary>
        public void DoResult()
        {
            if (mode != "test")
            {
                vqContainer.Controls.Clear();

                // Unlike getTextDesc, this lookup uses unitId as stored, without lower-casing.
                Dictionary<string, string> map = panel.getCategoryMap(CategoryIndex);
                // Running y position; each header and each message label adds its height plus 5
                // pixels.
                int top = 10;

                string curCategory = "";
                TotalSubScores = 0;
                for (int i = 0; i < ec.lsQR.Count; i++)
                {
                    // Consecutive results with the same unitId share one header, and a unitId
                    // missing from the map gets none.
                    if (map.ContainsKey(ec.lsQR[i].unitId) && curCategory!=ec.lsQR[i].unitId)
                    {
                        curCategory = ec.lsQR[i].unitId;
                        Label lb = new Label();
                        lb.Font = new System.Drawing.Font("微軟正黑體", 12, FontStyle.Bold);
                        // AutoSize is switched on after the label is added, with a width-only
                        // MaximumSize, so long header text wraps and Height reflects the wrapped
                        // text before top advances.
                        lb.AutoSize = false;
                        lb.Width = vqContainer.Width - 60;
                        lb.Text = map[ec.lsQR[i].unitId];
                        lb.Location = new Point(10, top);
                        vqContainer.Controls.Add(lb);
                        lb.AutoSize = true;

                        lb.MaximumSize = new Size(vqContainer.Width - 60, 0);
                        top += lb.Height + 5;
                    }
                    bool wasError = false;
                    int minusScores = 0;
                    Graphics g = CreateGraphics();

                    for (int j = 0; j < ec.lsQR[i].ri.Count; j++)
                    {
                        if (ec.lsQR[i].ri[j].ErrMsg == "") continue;
                        // Example: a first failing rule with TotalScores 35 makes minusScores -35,
                        // so subtracting it adds 35 to TotalSubScores; later failing rules of the
                        // same unit add nothing.
                        if (!wasError) // 如果這題是第一次是錯誤的，就把其他得分都扣掉
                        {
                            minusScores = -ec.lsQR[i].ri[j].TotalScores;    
                            TotalSubScores -= minusScores;
                        }
                        
                        Label lb = new Label();
                        lb.Font = new System.Drawing.Font("微軟正黑體", 11);
                        lb.ForeColor = Color.FromArgb(243, 40, 54);
                        lb.AutoSize = true;
                        lb.Width = vqContainer.Width - 60;
                        lb.Text = SubString(ec.lsQR[i].ri[j].ErrMsg, maxLength);
                        lb.Location = new Point(10, top);
                        vqContainer.Controls.Add(lb);
                       
                        // Index 0 puts the message label at the front of the panel's z-order.
                        vqContainer.Controls.SetChildIndex(lb, 0);

                        Application ppt = panel.oPowerPoint;


                        if (!wasError)
                        {
                            bool isSheet = false;
                            // A location such as "Slides=2,3" marks an error that Indicator_Click
                            // can show. isSheet then shifts the score label 45 pixels further
                            // right to leave room for the 45-pixel button.
                            if (ec.lsQR[i].ri[j].location.Contains("="))
                            {
                                isSheet = true;
                                if (ppt != null && ppt.ActivePresentation.Slides.Count > 0)
                                {


                                    PictureBox pb = new PictureBox();
                                    pb.Image = Resources.btn_errorview;
                                    pb.Width = 45;
                                    pb.Height = 24;
                                    pb.Location = new Point(TextRenderer.MeasureText(lb.Text, lb.Font).Width + 15, lb.Location.Y);
                                    // The button name "i_j" records the result and rule indexes,
                                    // e.g. "2_0", which Indicator_Click parses back.
                                    pb.Name = i.ToString() + "_" + j.ToString();
                                    pb.Cursor = Cursors.Hand;
                                    pb.Click += new EventHandler(Indicator_Click);

                                    vqContainer.Controls.Add(pb);
                                    vqContainer.Controls.SetChildIndex(pb, 1000);
                                }
                            }
                            Label lb1 = new Label();
                            lb1.ForeColor = Color.FromArgb(255, 0, 0);
                            lb1.AutoSize = true;
                            // The score label shows the rule's TotalScores, placed just after the
                            // measured width of the message text.
                            lb1.Text = ec.lsQR[i].ri[j].TotalScores.ToString();
                            if (!isSheet)
                                lb1.Location = new Point(10 + TextRenderer.MeasureText(lb.Text, lb.Font).Width + 5, top);
                            else
                                lb1.Location = new Point(10 + TextRenderer.MeasureText(lb.Text, lb.Font).Width + 50, top);
                            vqContainer.Controls.Add(lb1);

                        }
                        else
                        {
                            // Later failing rules of the same unit get only the view button, with
                            // no score label.
                            if (ec.lsQR[i].ri[j].location.Contains("="))
                            {
                                if (ppt != null && ppt.ActivePresentation.Slides.Count > 0)
                                {
                                    PictureBox pb = new PictureBox();
                                    pb.Image = Resources.btn_errorview;
                                    pb.Width = 45;
                                    pb.Height = 24;
                                    pb.Location = new Point(TextRenderer.MeasureText(lb.Text, lb.Font).Width + 15, top);
                                    pb.Name = i.ToString() + "_" + j.ToString();
                                    pb.Cursor = Cursors.Hand;
                                    pb.Click += new EventHandler(Indicator_Click);

                                    vqContainer.Controls.Add(pb);
                                    vqContainer.Controls.SetChildIndex(pb, 1000);
                                }
                            }
                        }
                        top += lb.Height + 5;

                        wasError = true;
                    }
                }

               
            }

            // The loading form is hidden and loses TopMost before the bar is expanded again.
            fO.doHide();
            fO.TopMost = false;
            pbUp_Click(this, new EventArgs());
            
        }
        
        #region Result Slide
        /// <summary>
        /// Brings Office to the front, parses "i_j" from the clicked button's name, and checks both
        /// indexes against ec before using them. The location is split at "=": "Slides=2,3" selects
        /// slides 2 and 3, "SlideMaster" switches to slide master view, and other keys do nothing.
        /// A failure inside the switch drops the topmost state and reports the slide text after
        /// "=". The topmost state is released again at the end.
        /// </summary>
        public void Indicator_Click(object sender, EventArgs e)
        {
            panel.TopMostOffice(true);

            Application oPowerPoint = panel.oPowerPoint;
            Presentation Presense = oPowerPoint.Presentations[1];


            PictureBox pictureBox = (PictureBox)sender;          
            string [] resultstr= pictureBox.Name.ToString().Split('_');
            int resultCate = Convert.ToInt32( resultstr.GetValue(0));
            int resultRule = Convert.ToInt32(resultstr.GetValue(1));
            
            if (ec != null)
            {
                if (ec.lsQR.Count > resultCate)
                {
                    if (ec.lsQR[resultCate].ri.Count > resultRule)
                    {
                        string pos = ec.lsQR[resultCate].ri[resultRule].location;
                        if (!String.IsNullOrEmpty(pos))
                        {
                            
                            string[] posSplit = pos.Split('=');
                            
                            try
                            {
                                switch (Convert.ToString(posSplit.GetValue(0)))
                                {
                                    case "Slides":

                                        // "2,3" becomes the int array {2, 3}, which Slides.Range
                                        // selects together.
                                        var arrylist = Convert.ToString(posSplit.GetValue(1)).Split(',').Select(x => Convert.ToInt32(x)).ToArray();
                                        oPowerPoint.ActivePresentation.Slides.Range(arrylist).Select();
                                        break;
                                    case "SlideMaster":
                                        oPowerPoint.CommandBars.ExecuteMso("ViewSlideMasterView");

                                        break;
                                    case "test":
                                        break;

                                }
                            }
                            catch (Exception exp)
                            {
                                panel.TopMostOffice(false);
                                MessageBox.Show(new Form { TopMost = true }, "未找到第「"+Convert.ToString(posSplit.GetValue(1))+ "」張投影片！");
                            }

                        }
                    }
                }


            }
            panel.TopMostOffice(false);
        }

        #endregion
        /// <summary>
        /// Test mode just closes the presentation and the panel. Otherwise the slot is
        /// CategoryIndex*5+QuestionIndex, so category 1, question 2 is slot 7. A zero
        /// TotalSubScores marks the slot Full and may count a success; anything else marks it
        /// Partial. The result dialog is modal. Progress is saved, then the dialog's static status
        /// can lead to the reset or next-unit prompt.
        /// </summary>
        public void showFinal()
        {
            if (mode == "test")
            {
                panel.PPTClose();
                panel.Close();
            }
            else
            {
                
                ResultForm rf = null;
                int index = (CategoryIndex * 5 + QuestionIndex);
                if (TotalSubScores == 0)
                {
                    QuestionStatus[index] = Status.Full;
                    // Example for slot 7: correct, correct gives one increment; correct, wrong,
                    // correct gives two, because a wrong answer sets QuestionPreCorrect to 0.
                    if (QuestionPreNum != CategoryIndex * 5 + QuestionIndex)
                    {
                        QuestionWelldone[index]++;
                    }
                    else
                    {
                        if (QuestionPreCorrect != 1)
                        {
                            QuestionWelldone[index]++;
                        }
                    }
                    QuestionPreNum = CategoryIndex * 5 + QuestionIndex;
                    QuestionPreCorrect = 1;
                    rf = new ResultForm(true, this, QuestionWelldone[index]);
                    rf.ShowDialog();
                }
                else
                {
                    QuestionStatus[index] = Status.Partial;
                    QuestionPreNum = index;
                    QuestionPreCorrect = 0;
                    rf = new ResultForm(false, this, QuestionWelldone[index]);
                    rf.ShowDialog();
                }
                SaveLearnStatus("update");
                // ResultForm.status is read from the class, not from rf, after the dialog closes.
                switch (ResultForm.status)
                {
                    case TORSALIO.SelleVan.Modules.Status.Restart:
                        pbReset_Click(this, new EventArgs());
                        break;
                    case TORSALIO.SelleVan.Modules.Status.Next:
                        pbNextUnit_Click(this, new EventArgs());
                        break;
                }

            }
        }

        /// <summary>
        /// Keeps learning progress in state.dat in the startup folder. The file holds the Base64 of
        /// an encrypted, serialized List&lt;string&gt;, keyed by the SHA-256 of a fixed string.
        /// Each entry is a comma-separated record of name:value pairs: userid, states, mark,
        /// welldone, lastupdate and subjectid. "load" may first merge a newer server record for
        /// "L*" users, then fills the three progress lists for this user and subject. "update"
        /// writes the lists back, adding a record if none exists, and rewrites the whole file. The
        /// subject is fixed to GTCPFA001.
        /// </summary>
        private void SaveLearnStatus(string action)
        {
            string state_subjectid_ = "GTCPFA001";
            // The text before the first '*', compared case-insensitively, decides: "Demo*x" or
            // plain "demo" returns before anything is read or written.
            if (userid.Split('*').GetValue(0).ToString().ToUpper() == "DEMO")
                return;
            string stateskey = "<STATES_LEARN_KEY>";
            
            List<string> lststatesLearn = new List<string>();
            // A missing or unreadable file leaves the list empty, so a following update writes a
            // file holding only the records built in this call.
            try
            {
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\"+"state.dat"))
                {
                    string strStatesLearn = System.IO.File.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\state.dat");
                    lststatesLearn= (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(strStatesLearn), DataCryptor.getSHA256(stateskey)));
                }
            }
            catch
            {
            }
            
            // Only user ids starting with "L*" fetch the server copy; the part after '*' is passed
            // to panel.LoadState.
            if (action == "load" && userid.Split('*').GetValue(0).ToString().ToUpper() == "L")
            {
                string datastr = "";
                
                // Year 2000 is used as a marker for "no timestamp found", here and in the local
                // scan below.
                DateTime dpre = DateTime.Parse("2000/01/01");
                List<string> lst = panel.LoadState(userid.Split('*').GetValue(1).ToString());
                if (lst != null)
                {
                    // The server list needs at least five elements: [1] new id (userid becomes
                    // "L*" plus it), [2] picture, [3] record string and [4] points.
                    // Convert.ToInt16 limits points to the Int16 range.
                    if (lst.Count > 4)
                    {
                        userid = "L*" + lst[1];
                        MemberPicture = lst[2];
                        datastr = lst[3];
                        AvaiablePoints = Convert.ToInt16(lst[4]);
                        if (datastr != "")
                        {

                            // Only lastupdate is read from the server record, parsed as the
                            // 14-digit pattern yyyyMMddHHmmss.
                            string[] nameValuePairs = datastr.Split(',');
                            for (int i = 0; i < nameValuePairs.Length; i++)
                            {
                                string name = nameValuePairs[i].Split(':').GetValue(0).ToString();
                                switch (name.ToLower())
                                {
                                    case "lastupdate":
                                        string value = nameValuePairs[i].Split(':').GetValue(1).ToString();
                                        System.IFormatProvider format = new System.Globalization.CultureInfo("zh-TW", true);
                                        dpre = DateTime.ParseExact(value, "yyyyMMddHHmmss", format);
                                        break;
                                }
                            }
                        }
                   
                    }
                }
                string strpre = "";
                int strIndexpre = -1;
                DateTime datetimepre = DateTime.Parse("2000/01/01");
                // Scans local records from last to first. A record is taken when its userid
                // matches, it has a lastupdate, and its subjectid matches; this relies on update
                // writing userid before lastupdate and lastupdate before subjectid.
                for (int itm = lststatesLearn.Count - 1; itm >= 0; itm--)
                {
                    if (strpre!="" && strIndexpre!=-1 && datetimepre.Year!=2000)
                        break;
                    string[] nameValuePairs = lststatesLearn[itm].Split(',');
                    string tmpstr = "";
                    int tmpIndex = -1;
                    DateTime dt = DateTime.Parse("2000/01/01");
                    for (int i = 0; i < nameValuePairs.Length; i++)
                    {
                        if (strpre != "" && strIndexpre != -1 && datetimepre.Year != 2000)
                            break;
                        
                        string name = nameValuePairs[i].Split(':').GetValue(0).ToString();
                        switch (name.ToLower())
                        {
                            case "userid":
                                string value = nameValuePairs[i].Split(':').GetValue(1).ToString();
                                if (value == userid)
                                {
                                    tmpstr = lststatesLearn[itm];
                                    tmpIndex = itm;
                                }
                                break;
                            case "lastupdate":
                                string value2 = nameValuePairs[i].Split(':').GetValue(1).ToString();
                                System.IFormatProvider format = new System.Globalization.CultureInfo("zh-TW", true);
                                dt = DateTime.ParseExact(value2, "yyyyMMddHHmmss", format);
                                break;
                            case "subjectid":
                                string value3 = nameValuePairs[i].Split(':').GetValue(1).ToString();
                                if (value3.ToLower() == state_subjectid_.ToLower())
                                {
                                    strpre=tmpstr;
                                    strIndexpre = tmpIndex;
                                    datetimepre=dt;
                                }
                                break;
                        }
                    }
                }
                // The server record replaces the local one only when its timestamp is later; with
                // no local match it is appended instead.
                string Ustr = "";
                if (dpre.Year != 2000 && dpre > datetimepre) Ustr = datastr;
                if (Ustr != "" && strIndexpre != -1) lststatesLearn[strIndexpre] = Ustr;
                else if (Ustr != "") lststatesLearn.Add(Ustr);
                            
                
            }
            // Every record is parsed. In states, "0" is Full, "1" Partial and any other value
            // Empty, so "0-2-1" gives Full, Empty, Partial. mark and welldone parts go through
            // Convert.ToInt16. Values are taken after the first ':' only.
            List<UsersStates> lus = new List<UsersStates>();
            for (int i = 0; i < lststatesLearn.Count; i++)
            {
                string[] nameValuePairs = lststatesLearn[i].Split(',');
                UsersStates us = new UsersStates();
                for (int j = 0; j < nameValuePairs.Length; j++)
                {
                    string name = nameValuePairs[j].Split(':').GetValue(0).ToString();
                    switch (name.ToLower())
                    {
                        case "userid":
                            us.UserName = nameValuePairs[j].Split(':').GetValue(1).ToString();
                            break;
                        case "states":
                            string[] morethan1 = nameValuePairs[j].Split(':').GetValue(1).ToString().Split('-');
                            for (int j2 = 0; j2 < morethan1.Length; j2++)
                            {
                                us.Status.Add((morethan1[j2]=="0")?Status.Full:(morethan1[j2]=="1")?Status.Partial:Status.Empty);
                            }

                            break;
                        case "mark":
                            string[] morethan2 = nameValuePairs[j].Split(':').GetValue(1).ToString().Split('-');
                            for (int j2 = 0; j2 < morethan2.Length; j2++)
                            {
                                us.Marks.Add((int)Convert.ToInt16(morethan2[j2]));
                            }

                            break;
                        case "welldone":
                            string[] morethan3 = nameValuePairs[j].Split(':').GetValue(1).ToString().Split('-');
                            for (int j2 = 0; j2 < morethan3.Length; j2++)
                            {
                                us.Welldone.Add((int)Convert.ToInt16(morethan3[j2]));
                            }

                            break;
                        case "lastupdate":
                            us.LastUpdate = nameValuePairs[j].Split(':').GetValue(1).ToString();
                            break;
                        case "subjectid":
                            us.Subject = nameValuePairs[j].Split(':').GetValue(1).ToString();
                            break;                                               
                    }
                }
                lus.Add(us);
            }
            switch (action.ToLower())
            {
                case "load":
                    // The saved lists are adopted only when the status count matches the current
                    // 15. The fields then refer to the same list objects as the parsed record.
                    UsersStates useState = lus.Find(x => (x.UserName == userid && x.Subject.ToLower()==state_subjectid_.ToLower()));
                    if (useState != null)
                        if (QuestionStatus.Count == useState.Status.Count)
                        {
                            QuestionStatus = useState.Status;
                            QuestionMark = useState.Marks;
                            QuestionWelldone = useState.Welldone;
                        }
                    break;
                // Updates the matching record in place or appends a new one, stamping lastupdate
                // with the current local time as yyyyMMddHHmmss.
                case "update":
                    UsersStates useState2 = lus.Find(x => (x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower()));
                    if (useState2 != null)
                    {
                        int useIndex = lus.FindIndex(x => (x.UserName == userid && x.Subject.ToLower() == state_subjectid_.ToLower()));
                        lus[useIndex].Status = QuestionStatus;
                        lus[useIndex].Marks = QuestionMark;
                        lus[useIndex].Welldone = QuestionWelldone;
                        lus[useIndex].LastUpdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                    else
                    {
                        useState2 = new UsersStates();
                        useState2.UserName = userid;
                        useState2.Status = QuestionStatus;
                        useState2.Marks = QuestionMark;
                        useState2.Welldone = QuestionWelldone;
                        useState2.LastUpdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                        useState2.Subject = state_subjectid_;
                        lus.Add(useState2);
                    }
                    lststatesLearn = new List<string>();
                    for (int i = 0; i < lus.Count; i++)
                    {
                        // A record is written as
                        // "userid:L*x,states:0-2-…,mark:0-…,welldone:1-…,lastupdate:<14
                        // digits>,subjectid:GTCPFA001". Full becomes 0, Partial 1 and anything
                        // else 2. subjectid is omitted when Subject is empty, so such a record
                        // never matches the subject filter in load or update.
                        string totalvalue = "userid:" + lus[i].UserName + ",states:";
                        string b64states = "";
                        for (int j = 0; j < lus[i].Status.Count; j++)
                        {
                            string value = (lus[i].Status[j] == Status.Full) ? "0" : (lus[i].Status[j] == Status.Partial) ? "1" : "2";
                            b64states += (b64states == "") ? value : "-" + value;
                        }
                        string b64marks = "";
                        for (int j = 0; j < lus[i].Marks.Count; j++)
                            b64marks += (b64marks == "") ? lus[i].Marks[j] + "" : "-" + lus[i].Marks[j];

                        string b64Welldone = "";
                        for (int j = 0; j < lus[i].Welldone.Count; j++)
                            b64Welldone += (b64Welldone == "") ? lus[i].Welldone[j] + "" : "-" + lus[i].Welldone[j];

                        string stateid = "";
                        if (lus[i].Subject != "") stateid = ",subjectid:" + lus[i].Subject;
                        lststatesLearn.Add(totalvalue + b64states + ",mark:" + b64marks + ",welldone:" + b64Welldone + ",lastupdate:" + lus[i].LastUpdate + stateid);
                    }
                    // The whole list is re-encrypted with the same key and overwrites state.dat.
                    string tmpstrStates = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(lststatesLearn), DataCryptor.getSHA256(stateskey)));
                    System.IO.File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\state.dat", tmpstrStates);
 

                    break;
            }

        }

        /// <summary>
        /// One parsed state record. The lists start empty and are filled from the dash-separated
        /// values.
        /// </summary>
        class UsersStates
        {
            public string UserName = "";
            public List<Status> Status = new List<Status>();
            public List<int> Welldone = new List<int>();
            public List<int> Marks = new List<int>();
            public string LastUpdate = "";
            public string Subject = "";
        }
        /// <summary>
        /// The confirmation box is owned by a new TopMost form. Yes reloads the question from its
        /// attachment, discarding the open presentation's edits.
        /// </summary>
        private void pbReset_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(new Form { TopMost = true }, "確定要重設嗎？(本題資料將全部消失)", "重設提示訊息", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                refreshQuestions();
            }
        }

        /// <summary>
        /// In demo mode this always reports the last unit. Otherwise it moves only within the
        /// current category: with five questions and QuestionIndex 4, the test 4 &lt; 4 fails and
        /// the last-unit message is shown. On Yes the header is updated and the Commander restored
        /// before the question is reloaded.
        /// </summary>
        private void pbNextUnit_Click(object sender, EventArgs e)
        {
            if (isDemo)
            {
                MessageBox.Show(new Form { TopMost = true }, "已經是最後一個單元了。");
                return;
            }
            if (QuestionIndex < ed.lsQuestion[CategoryIndex].lsCategory.Count - 1)
            {
                DialogResult dr = MessageBox.Show(new Form { TopMost = true }, "您確定要移至下一單元？（本題內容將不保留）", "下一單元", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {

                    QuestionIndex++;
                    // The header text is "題組" plus the numeral for QuestionIndex+1 from
                    // transformText, followed by the step name in brackets.
                    lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
                    cmd.Restore();
                    refreshQuestions();

                }

            }
            else
            {               
                MessageBox.Show(new Form { TopMost = true }, "已經是最後一個單元了。");
            }
        }

        /// <summary>
        /// On Yes the presentation is closed and the Commander restored before the panel is closed.
        /// </summary>
        public void pbClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(new Form { TopMost = true }, "您確定要關閉程式嗎?", "關閉程式", MessageBoxButtons.YesNo);

            if (dr == DialogResult.Yes)
            {
                panel.PPTClose();
                cmd.Restore();
                panel.Close();
            }

        }
#endregion


        /// <summary>
        /// Lays out the controls against this control's Width and the panel's Panel2 client size.
        /// With Width 825, pbCheckYo and pbFinish both sit at x 724, pbReset at 623, pbPreview at
        /// 522 and pbVideo at 421, each 4 pixels above the bottom edge. pbUp and pbDown share the
        /// top-right slot, and status picks which one is visible. The header labels chain left to
        /// right with 20-pixel gaps.
        /// </summary>
        private void refreshLayout()
        {
            pbUp.Location = new Point(Width - pbUp.Width -1, pbUp.Location.Y);
            pbDown.Location = new Point(Width -pbUp.Width - 1, pbUp.Location.Y);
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

            Size currentSize = panel.splitContainer1.Panel2.ClientSize;

            // The description panel takes the client width minus 4 and the height minus 64,
            // leaving room for the header and button rows.
            vqContainer.Width = currentSize.Width- 4;
            vqContainer.Height = currentSize.Height - 64;


            pbLogoTest.Location = new Point(0, currentSize.Height - pbLogoTest.Height);
            pbLogo.Location = new Point(0, currentSize.Height - pbLogo.Height);
            pbCheckYo.Location = new Point(Width - 1 - pbCheckYo.Width, currentSize.Height - 4 - pbCheckYo.Height);
            pbFinish.Location = new Point(Width - 1 - pbFinish.Width, currentSize.Height - 4 - pbFinish.Height);

            int rLoc = pbCheckYo.Location.X;
            if (mode == "test") rLoc = pbFinish.Location.X;
            pbReset.Location = new Point(rLoc - pbReset.Width - 1, currentSize.Height - 4 - pbReset.Height);
            pbPreview.Location = new Point(pbReset.Location.X - pbPreview.Width -1, currentSize.Height - 4 - pbPreview.Height);
            pbVideo.Location = new Point(pbPreview.Location.X - pbVideo.Width - 1, currentSize.Height - 4 - pbVideo.Height);
            
            // Learn modes show pbLogo and hide Finish and pbLogoTest; all other modes show the
            // reverse.
            if (mode == "learn" || mode=="ln")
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
        /// In Normal state, rows above y 30 and below Height-36 are drawn black and the rest white;
        /// with Height 230, rows 0–29 and 195–229 are black. In Min state every row is black.
        /// </summary>
        private void ucQuestionBar1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size size = new Size(Width, Height);

            switch (status)
            {
                case QBStatus.Normal:
                    for (int i = 0; i < size.Height;i++ )
                    {
                        if (i < 30 || i >size.Height-36)
                            g.DrawLine(Pens.Black, new Point(0, i), new Point(size.Width-1, i));
                        else
                            g.DrawLine(Pens.White, new Point(0, i), new Point(size.Width-1, i));
                    }
                    break;
                case QBStatus.Min:
                    for (int i = 0; i < size.Height; i++)
                    {
                        g.DrawLine(Pens.Black, new Point(0, i), new Point(size.Width-1, i));
                    }
                    break;
                    
            }


            
        }

        /// <summary>
        /// Expands the bar: tells the panel, moves the splitter to leave 230 pixels (the control's
        /// designed height), resizes to Panel2, and sets Normal before refreshLayout, which reads
        /// status. pbUp is hidden again afterwards.
        /// </summary>
        private void pbUp_Click(object sender, EventArgs e)
        {
            panel.isNormal = true;
            panel.doUpDown();
            panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height-230;
            Size currentSize = panel.splitContainer1.Panel2.ClientSize;

            this.Size = currentSize;
            status = QBStatus.Normal;
            vqContainer.Visible = true;
            this.Invalidate();
            refreshLayout();
            pbUp.Visible = false;

        }

        /// <summary>
        /// Collapses the bar to a 64-pixel strip, hides the description panel and sets Min before
        /// refreshLayout runs.
        /// </summary>
        private void pbDown_Click(object sender, EventArgs e)
        {
            panel.isNormal = false;
            panel.doUpDown();
            panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 64;
            Size currentSize = panel.splitContainer1.Panel2.ClientSize;
            this.Size = currentSize;
            vqContainer.Visible = false;
            status = QBStatus.Min;
            this.Invalidate();
            refreshLayout();
            pbUp.Visible = true;
        }

        /// <summary>
        /// Opens the modal Review dialog with the current progress, then takes back its marks and
        /// saves them. A selected category other than -1 loads that question, expands the bar and
        /// updates the header. With no selection, a No dialog result closes the panel.
        /// </summary>
        private void ShowViewQuestion()
        {

            Review rv = new Review(ed, QuestionStatus, QuestionMark, QuestionWelldone, MemberPicture, CategoryIndex, isDemo);
            rv.ShowDialog();

            QuestionMark = rv.QuestionMark;
            SaveLearnStatus("update");
            if (rv.CategoryIndex != -1)
            {
                CategoryIndex = rv.CategoryIndex;
                QuestionIndex = rv.QuestionIndex;
                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
                refreshQuestions();
                refreshQuestionDesc();
                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                Size currentSize = panel.splitContainer1.Panel2.ClientSize;

                this.Size = currentSize;
                status = QBStatus.Normal;
                vqContainer.Visible = true;
                pbDown.Visible = true;
                
                this.Invalidate();
                refreshLayout();
                lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
                
              
            }
            else
            {
                if (rv.DialogResult == DialogResult.No)
                {
                    panel.Close();
                }
                 
            }
            
        }

       /// <summary>
       /// Opens the ReviewExam dialog after hiding the open loading and result forms, resetting the
       /// logo image and hiding the menu. A returned CategoryIndex of 999 starts the exam: the
       /// Commander is restored, userid and picture are written to lexam.cfg, the panel's
       /// StartLearnModeExam flag is set, and the panel closes. A valid pair of indexes loads that
       /// question and expands the bar; the Commander is restored only if the selection changed.
       /// </summary>
       public void ShowViewQuestionExam()
        {


            ReviewExam rv = new ReviewExam(QuestionWelldone, MemberPicture, AvaiablePoints);
           
            // Hide leaves a form in OpenForms, so indexing through the collection stays valid
            // during the loop.
            for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
            {
                string oName = System.Windows.Forms.Application.OpenForms[i].Name;
                if (oName == "frmOnloading" || oName== "frmShowResult")
                {
                    
                    System.Windows.Forms.Application.OpenForms[i].Hide();
                }
            }
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_nor;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_nor;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:  
                    pbLogo.BackgroundImage = Resources._01_btn_GLAD_nor;
                    break;
            }
            isMenuShown = false;
            menu.Hide();
            rv.ShowDialog();
            if (rv.CategoryIndex == 999)
            {
                if (cmd!=null) cmd.Restore();
                try
                {
                    List<string> ls = new List<string>() { userid,MemberPicture };
                    
                    // The file holds the two strings serialized with DataCryptor.ObjectToBytes;
                    // write errors are ignored and the exam still starts.
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + "\\lexam.cfg", DataCryptor.ObjectToBytes(ls));
                }
                catch
                { }
                panel.StartLearnModeExam = true;
                panel.PPTClose();
                panel.Close();
            }
            else
            {
                if (rv.CategoryIndex != -1 && rv.QuestionIndex!=-1)
                {
                    if (QuestionIndex != rv.QuestionIndex || CategoryIndex != rv.CategoryIndex) cmd.Restore();
                    CategoryIndex = rv.CategoryIndex;
                    QuestionIndex = rv.QuestionIndex;
                    ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
                    refreshQuestions();
                    refreshQuestionDesc();
                    panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                    Size currentSize = panel.splitContainer1.Panel2.ClientSize;

                    this.Size = currentSize;
                    status = QBStatus.Normal;
                    vqContainer.Visible = true;
                    pbDown.Visible = true;

                    this.Invalidate();
                    refreshLayout();
                    lbLeftTime.Text = "題組" + transformText(QuestionIndex + 1) + " 【" + ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].StepName + "】";
                    exeCommand(QuestionIndex);
                }
            }
        }


        /// <summary>
        /// Like ShowViewQuestion, but it never closes the panel, and it runs exeCommand itself
        /// after loading the selected question.
        /// </summary>
        private void ShowViewQuestionDefault()
        {

            Review rv = new Review(ed, QuestionStatus, QuestionMark, QuestionWelldone, MemberPicture, CategoryIndex, isDemo);
            
            
            rv.ShowDialog();
            // This compares the old indexes with the dialog's before they are overwritten, so a
            // cancelled dialog returning -1 also restores the Commander.
            if (CategoryIndex != rv.CategoryIndex || QuestionIndex!=rv.QuestionIndex) cmd.Restore();
            QuestionMark = rv.QuestionMark;
            SaveLearnStatus("update");
            if (rv.CategoryIndex != -1)
            {
                
                QuestionIndex = rv.QuestionIndex;
                CategoryIndex = rv.CategoryIndex;
                ExamName = ed.lsQuestion[CategoryIndex].QuestionName;
                refreshQuestions();
                refreshQuestionDesc();
                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
                Size currentSize = panel.splitContainer1.Panel2.ClientSize;

                this.Size = currentSize;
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
        /// Clears the first presentation's password and saves the active one twice under new GUID
        /// names with its original extension. The first copy's bytes, Base64-encoded, go to
        /// frmBugReport together with the category and header text. Because SaveAs moves the open
        /// presentation to the new path, it afterwards refers to the second copy. Any exception is
        /// shown in a message box.
        /// </summary>
        public void lbBugReport_Click(object sender, EventArgs e)
        {
            var fullName = "";
            try
            {
                var o = panel.oPowerPoint.Presentations[1];
                string tmpFilename = o.Name;
                fullName = panel.oPowerPoint.ActivePresentation.FullName;
                panel.oPowerPoint.Presentations[1].Password = "";

                string tmpExt = Path.GetExtension(fullName);

                string filename = bm.getModuleTmpDirectory() + Guid.NewGuid().ToString() + tmpExt;
                
                panel.oPowerPoint.ActivePresentation.SaveAs(filename, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTriStateMixed);

                fullName = bm.getModuleTmpDirectory() + Guid.NewGuid().ToString() + tmpExt;

                panel.oPowerPoint.ActivePresentation.SaveAs(fullName, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoTriStateMixed);
               
                var str = lbTitle.Text + "----" + lbCategory.Text + "-----" + lbLeftTime.Text + "-----";
            frmBugReport fBug = new frmBugReport(lbCategory.Text+"-"+lbLeftTime.Text, Convert.ToBase64String(File.ReadAllBytes(filename)), tmpExt);
                fBug.ShowDialog();
            }
            catch (Exception er)
            {
                MessageBox.Show(new Form { TopMost = true }, er.ToString());
            }
        }

        /// <summary>
        /// Returns the numeral for 1 to 15, so 3 gives "三". 0 and anything above 15 give an empty
        /// string, even though the table holds entries up to 25.
        /// </summary>
        public string transformText(int index)
        {
            string[] num = { "", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二", "十三", "十四", "十五", "十六", "十七", "十八", "十九", "二十", "二十一", "二十二", "二十三", "二十四", "二十五" };

            if (index >= 1 && index <= 15)
            {
                return num[index];
            }
            else
                return string.Empty;
        }
       
        /// <summary>
        /// Shows or hides the check button.
        /// </summary>
        public void setCheckYoisible(bool bVisible)
        {
            pbCheckYo.Visible = bVisible;
        }
        /// <summary>
        /// Opens the review dialog through ShowViewQuestionDefault.
        /// </summary>
        public void pbView_Click(object sender, EventArgs e)
        {
            ShowViewQuestionDefault();
            
        }

        /// <summary>
        /// Passes the category index as a string, plus the question index, to the video list dialog
        /// and shows it modally.
        /// </summary>
        private void pbVideo_Click(object sender, EventArgs e)
        {
            frmBG_MovieList frmMV = new frmBG_MovieList(CategoryIndex.ToString(), QuestionIndex);
            frmMV.Focus();
            frmMV.ShowDialog();

        }

        /// <summary>
        /// Collects the Base64 data of the step's images, in the order the step lists them, from
        /// ed.lsImages by file name. Names without a match are skipped, and the preview dialog
        /// shows whatever was found.
        /// </summary>
        private void pbPreview_Click(object sender, EventArgs e)
        {
            List<string> base64imgs = new List<string>();
            foreach (string imgName in ed.lsQuestion[CategoryIndex].lsCategory[QuestionIndex].lsSteps[0].lsImages)
            {
                StepFile f = ed.lsImages.Find(s => s.FileName == imgName);
                if (f != null)
                {
                    base64imgs.Add(f.Base64Data);
                }
            }

            frmBG_ImagePreview frmPreview = new frmBG_ImagePreview(base64imgs);
            
            frmPreview.ShowDialog();
        }

        /// <summary>
        /// Runs on a worker thread and grades the unit whose prefix comes from the category: 0
        /// gives "Q", 1 "M" and 2 "P", followed by the two-digit question number, so QuestionIndex
        /// 4 gives "Q05". Any other category computes nothing. CategoryIndex and QuestionIndex are
        /// read from this thread, so they must not change while grading runs.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ExamChecker ecNow = (ExamChecker)e.Argument;
            switch (CategoryIndex)
            {
                case 0:
                    ecNow.ComputeScores("Q" + Right("0" + (QuestionIndex + 1), 2), CategoryIndex);
                    break;
                case 1:
                    ecNow.ComputeScores("M" + Right("0" + (QuestionIndex + 1), 2), CategoryIndex);
                    break;
                case 2:
                    ecNow.ComputeScores("P" + Right("0" + (QuestionIndex + 1), 2), CategoryIndex);
                    break;
            }
        

        }

        /// <summary>
        /// In learn modes the loading form is told to show the correct or wrong outcome. In other
        /// modes the timer stops, the presentation is closed, the Commander restored and the panel
        /// closed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (mode == "learn" || mode == "ln")
            {
                fO.showCorrectOrWrong = true;
                fO.ShowResult();
            }
            else
            {
                timer1.Enabled = false;
                panel.PPTClose();
                cmd.Restore();
                panel.Close();
            }
        }

        /// <summary>
        /// After confirmation the countdown stops before grading starts, so no tick can run
        /// doCheckYo a second time.
        /// </summary>
        private void pbFinish_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(new Form { TopMost = true }, "確定已經完成嗎？將送出結果", "完成", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                timer1.Enabled = false;
                doCheckYo();
            }
        }

        /// <summary>
        /// Fires every 1000 ms: remaining time goes down and elapsed time up. The display is
        /// HH:MM:SS, so 3725 remaining seconds shows "01:02:05". At zero the timer stops, grading
        /// starts, and then a notice is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeElapsed--;
            secondCollapse++;
            TimeSpan t = TimeSpan.FromSeconds(TimeElapsed);
            string answer = string.Format("{0:D2}:{1:D2}:{2:D2}",
                            t.Hours, 
                            t.Minutes, 
                            t.Seconds);
            lbLeftTime.Text = answer;
            if (TimeElapsed <= 0)
            {
                timer1.Enabled = false;
                doCheckYo();
                MessageBox.Show(new Form { TopMost = true }, "考試時間已經結束了。");
            }

        }

        
        /// <summary>
        /// Leaving the control triggers no action.
        /// </summary>
        private void ucQuestionBar1_Leave(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// Sets the exam button on the start menu; menu must already exist, so this only works from
        /// Load on.
        /// </summary>
        public void setExamisible(bool bVisible)
        {

            menu.pbExam.Visible = bVisible;

        }

        /// <summary>
        /// Keeps the hover image while the menu is open and restores the normal image otherwise,
        /// for each system type.
        /// </summary>
        private void pbLogo_MouseLeave(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_nor;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_hover;  
                    }
                    break;
                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_nor;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_hover;
                    }
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_GLAD_nor;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_GLAD_hover;
                    }
                    break;
            }
           
        }

        /// <summary>
        /// Shows the hover image whether or not the menu is open.
        /// </summary>
        private void pbLogo_MouseMove(object sender, MouseEventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_hover;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_hover;
                    }
                    break;
                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_hover;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_hover;
                    }
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_GLAD_hover;
                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_GLAD_hover;
                    }
                    break;
            }

            

            
        }

        /// <summary>
        /// Toggles the start menu. When shown, it is placed at the screen's left edge with its
        /// bottom 34 pixels above the screen bottom (the logo's height), so a 1080-pixel screen and
        /// a 300-pixel menu give y 746.
        /// </summary>
        private void pbLogo_Click(object sender, EventArgs e)
        {
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - (34) - menu.Height);

                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_CALRONEX_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
                case ClsPublic.Company.ZENDETRO:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - (34) - menu.Height);

                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_ZENDETRO_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    if (!menu.Visible)
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_GLAD_hover;
                        isMenuShown = true;
                        menu.Show();
                        menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - (34) - menu.Height);

                    }
                    else
                    {
                        pbLogo.BackgroundImage = Resources._01_btn_GLAD_nor;
                        isMenuShown = false;
                        menu.Hide();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// After confirmation, posts an encrypted "load" request for panel.userid and GTCPFA001 to
        /// the endpoint chosen by system type and decrypts the reply as a string list. "OK" in
        /// element 0 means element 4 holds the points: empty or "0" shows a warning, any other
        /// value asks to spend one point. On Yes, elements 1 and 2 go to lexam.cfg, the exam flag
        /// is set and the panel closes. Any exception, a short reply included, shows a connection
        /// error.
        /// </summary>
        public void ReadyExam()
        {
            DialogResult dr = MessageBox.Show(new Form { TopMost = true }, "您要開始進行【自我診斷】模擬測驗嗎？", "進行測驗", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        string target = "";
                        switch (ClsPublic.system_type)
                        {
                            case ClsPublic.Company.CALRONEX:
                                target = ServerAddress.Of("http://member.publisher-one.example/WebService/1LMemberState.aspx");
                                break;
                            case ClsPublic.Company.ZENDETRO:
                                target = ServerAddress.Of("http://www.publisher-two.example/WebService/1SLMemberState.aspx");
                                break;
                            case ClsPublic.Company.Null:
                            case ClsPublic.Company.GLAD:  
                                target = ServerAddress.Of("http://learn.vendor.example/WebService/1LBAPMemberState.aspx");
                                break;
                        }
                        
                        using (System.Net.WebClient wc = new System.Net.WebClient())
                        {
                            List<string> ls = new List<string>() { "load", panel.userid, "GTCPFA001" };
                            // The request and the reply use the same SHA-256-derived key as
                            // state.dat.
                            string l = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(ls), DataCryptor.getSHA256("<STATES_LEARN_KEY>")));
                            // Base64 text can contain '+', '/' and '=', which have other meanings
                            // in a form body, so UrlEncode escapes them before sending.
                            string posturiString = "qstring=" + UrlEncode(l);
                            wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                            wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                            string strEncryptResult = Encoding.UTF8.GetString(wc.UploadData(target, "POST", Encoding.UTF8.GetBytes(posturiString)));
                            List<string> result = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(strEncryptResult), DataCryptor.getSHA256("<STATES_LEARN_KEY>")));

                            // Element 4 is read whenever element 0 is "OK", so a shorter reply
                            // throws and lands in the connection-error branch.
                            if (result.Count > 0 && result[0].ToUpper() == "OK")
                            {
                                string datastr = result[4];
                                if (datastr == "" || datastr == "0")
                                {
                                    MessageBox.Show(new Form { TopMost = true }, "目前無剩餘「評量點數」，請重新購買點數或登錄學評序號。！", "點數不足", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    DialogResult dr2 = MessageBox.Show(new Form { TopMost = true }, "評量點數：" + datastr + " 點\n進行【自我診斷】模擬測驗，將會扣除 1 點評量點數。\n繼續請按「是」。", "確認是否進行？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dr2 == DialogResult.Yes)
                                    {
                                        List<string> ls2 = new List<string>() { result[1], result[2] };

                                        File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + "\\lexam.cfg", DataCryptor.ObjectToBytes(ls2));
                                        panel.StartLearnModeExam = true;
                                        cmd.Restore();
                                        panel.PPTClose();
                                        panel.Close();
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception) { MessageBox.Show(new Form { TopMost = true }, "連線取得剩餘點數時發生錯誤！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
        }

       /// <summary>
       /// Percent-escapes '+', '/' and '=' in uppercase hex, so "ab+/=" becomes "ab%2B%2F%3D".
       /// Base64 never contains '%', so no existing escapes are affected.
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
    }
}
