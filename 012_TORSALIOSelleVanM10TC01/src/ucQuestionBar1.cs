/*
 * A bottom toolbar UserControl for a typing exercise: it picks a question, asks mainPanel to build
 * the typing area, counts down the time and shows the remaining time together with live error
 * rate, counts and speed from CustomScript. In learn and practice modes the question comes from a
 * modal Review dialog; in test and contest modes it comes from an order list passed to the
 * constructor. Each timer1 tick lowers TimeElapsed and refreshes the label; at zero, or on the
 * check button, the last typed characters are trimmed and the result is scored and shown, or in
 * test and contest modes the panel is closed. goLight and timer_color keep the label's pause and
 * blink state in step with timer1, and getResultXml serialises the current scoring into an XML
 * fragment.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Security;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Reflection;

namespace TORSALIO.SelleVan.M10TC01
{
    public class ucQuestionBar1 : UserControl
    {
        /// <summary>
        /// Replaced by the constructor argument, so this initial instance is not the one the
        /// control works with.
        /// </summary>
        private TpAssessment tpa = new TpAssessment();

        /// <summary>
        /// Chooses two behaviours throughout: learn and practice show the review dialog and live
        /// statistics, while test and contest take a fixed question and show only the time.
        /// </summary>
        public mainPanel.UseMode mode = mainPanel.UseMode.learn;
        private mainPanel panel = null;

        /// <summary>
        /// Zero-based index into tpa.lsQuestions; every reported question number adds 1 to it.
        /// </summary>
        public int QuestionPos = 0;

        /// <summary>
        /// Source text of the current question, handed to panel.CreateTypePanel to build the typing
        /// area.
        /// </summary>
        private string Source = "";

        /// <summary>
        /// Seconds allotted to the current question; TotalTime - TimeElapsed gives the seconds
        /// already used, which is what CustomScript and the XML receive.
        /// </summary>
        int TotalTime = 0;

        /// <summary>
        /// Despite the name this counts remaining seconds: it starts at TotalTime and timer1_Tick
        /// decrements it once per second.
        /// </summary>
        public int TimeElapsed = 0;

        public string userid = "";

        /// <summary>
        /// One-based question numbers parsed from the constructor's second parameter; orderPos
        /// selects which entry Load uses and starts at 0.
        /// </summary>
        private List<int> orderTest = new List<int>();
        private int orderPos = 0;

        /// <summary>
        /// Set in Load when userid carries a non-empty first segment; passed to Review and, when
        /// false, keeps frmShowResult from offering the upload.
        /// </summary>
        bool showRank = false;

        bool showUpload = true;

        /// <summary>
        /// parameters[0] is the user id when present; in test and contest modes parameters[1] must
        /// also exist and hold '#'-separated integers, or Split or Convert.ToInt32 throws. For
        /// example "3#1#2" yields orderTest [3, 1, 2].
        /// </summary>
        public ucQuestionBar1(TpAssessment tpa, mainPanel.UseMode mode, mainPanel panel, params string[] parameters)
        {
            InitializeComponent();
            this.tpa = tpa;
            this.mode = mode;
            this.panel = panel;

            if (parameters.Count() > 0)
                userid = parameters[0];


            if (mode == mainPanel.UseMode.test || mode == mainPanel.UseMode.contest)
            {
                string[] str = parameters[1].Split('#');

                foreach (var a in str)
                    orderTest.Add(Convert.ToInt32(a));
            }
        }


        /// <summary>
        /// The start menu is created here, before any question is shown, because the pbLogo
        /// handlers read menu.Visible and need a non-null menu.
        /// </summary>
        private void ucQuestionBar1_Load(object sender, EventArgs e)
        {
            menu = new frmStartMenu(this);

            switch (mode)
            {
                #region 練習
                case mainPanel.UseMode.learn:
                case mainPanel.UseMode.practice:
                    // userid is split on the three-character separator "*+-" with empty entries
                    // dropped, so "abc*+-x" gives ["abc", "x"] and enables the rank, while "*+-"
                    // alone gives an empty list and leaves it off.
                    if (userid.Length > 0)
                    {
                        List<string> verify = userid.Split(new string[] { "*+-" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (verify.Count > 0 && verify[0].Length > 0)
                            showRank = true;
                    }
                    ShowViewQuestion();
                    break;
                #endregion

                #region 測驗
                case mainPanel.UseMode.test:
                case mainPanel.UseMode.contest:
                    //reset time
                    TimeElapsed = panel.totaltime;

                    // Order entries are one-based, so with orderTest [3, 1, 2] and orderPos 0 the
                    // first question shown is lsQuestions[2].
                    QuestionPos = orderTest[orderPos] - 1;
                    Source = tpa.lsQuestions[QuestionPos].SourceContent;

                    TotalTime = TimeElapsed;
                    InitQuestion();
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Used only on the first load in learn and practice modes; cancelling the review closes
        /// the whole main panel, since no question has been chosen yet.
        /// </summary>
        private void ShowViewQuestion()
        {
            Review review = new Review(tpa, mode, showRank, userid);
            review.ShowDialog();

            if (review.DialogResult == DialogResult.Yes)
            {
                // The theme is applied before InitQuestion so that the typing panel it builds uses
                // the choice made in the dialog.
                panel.theme = (review.isDark) ? mainPanel.ThemeType.Dark : mainPanel.ThemeType.Light;

                this.Invalidate();
                QuestionPos = review.QuestionPos;
                Source = review.Content;
                TotalTime = review.TotalTime;
                InitQuestion();
            }
            else
            {
                panel.Close();
                review.Close();
            }
        }
        /// <summary>
        /// Reopens the review from the running exercise while keeping the current question, source,
        /// time and theme as defaults. Both timer states are saved first so that cancelling resumes
        /// exactly as before, blinking included.
        /// </summary>
        public void ShowViewQuestionDefault()
        {
            bool timer = timer1.Enabled;
            bool blink = timer_color.Enabled;

            // goLight(true) marks the label as paused and starts the blink before the countdown
            // stops.
            if (timer1.Enabled)
            {
                goLight(true);
                timer1.Enabled = false;
            }
            this.timer1.Enabled = false;
            // Closing a form removes it from Application.OpenForms, so i is stepped back to avoid
            // skipping the form that moves into the freed slot.
            for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
            {
                string name = System.Windows.Forms.Application.OpenForms[i].Name;
                if (name == "ReviewSimple")
                {
                    System.Windows.Forms.Application.OpenForms[i].Close();
                    i--;
                }
            }

            // This overload carries the current question, content, time and dark-theme flag so
            // that the dialog opens on the current state.
            Review review = new Review(tpa, mode, QuestionPos, Source, TotalTime, (panel.theme == mainPanel.ThemeType.Dark) ? true : false, showRank, userid);
            review.ShowDialog();
            if (review.DialogResult == DialogResult.Yes)
            {
                // A new question was chosen: the pause marker is removed and the countdown stays
                // off until something else enables timer1.
                goLight(false);

                this.timer1.Enabled = false;

                panel.theme = (review.isDark) ? mainPanel.ThemeType.Dark : mainPanel.ThemeType.Light;

                // The layout is set here before InitQuestion, which repeats it through
                // refreshLayout.
                panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 34;
                this.Size = panel.splitContainer1.Panel2.ClientSize;

                this.Invalidate();
                QuestionPos = review.QuestionPos;
                Source = review.Content;
                TotalTime = review.TotalTime;
                InitQuestion();
            }
            else
            {
                // Cancel restores the saved blink and countdown state, so a paused or running
                // exercise continues unchanged.
                if (blink)
                    goLight(true);
                else
                    goLight(false);

                timer1.Enabled = timer;
            }

        }
        /// <summary>
        /// Restarts the current question: the upload flag, label colour and countdown are reset
        /// from TotalTime and the typing area is rebuilt from Source. The label shows only the
        /// Hours, Minutes and Seconds fields, so 3725 seconds reads as 01:02:05, and a TotalTime of
        /// zero or less reads as 00:00:00.
        /// </summary>
        private void InitQuestion()
        {
            showUpload = true;

            lbLeftTime.ForeColor = Color.White;

            TimeSpan t = TimeSpan.FromSeconds(0);
            if (TotalTime > 0)
                t = TimeSpan.FromSeconds(TotalTime);

            string s = string.Format("剩餘時間 {0:D2}:{1:D2}:{2:D2}",
                                        t.Hours,
                                        t.Minutes,
                                        t.Seconds);
            lbLeftTime.Text = s;

            // Resetting the remaining seconds here is what lets pbReset restart a question with
            // its full time.
            TimeElapsed = TotalTime;

            panel.CreateTypePanel(Source);

            refreshLayout();
        }
        /// <summary>
        /// Places the bar across the bottom 34 pixels of the screen and positions its controls from
        /// the right edge inward: the check or report button at the far right, reset 1 pixel to its
        /// left, and view to the left of reset in learn mode. In practice mode view takes the
        /// hidden check button's slot instead.
        /// </summary>
        private void refreshLayout()
        {
            panel.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 34;
            this.Size = panel.splitContainer1.Panel2.ClientSize;

            Size totalsize = panel.splitContainer1.Panel2.ClientSize;

            pbLogo.Location = new Point(0, totalsize.Height - pbLogo.Height);
            pbLogoTest.Location = new Point(0, totalsize.Height - pbLogo.Height);

            lbLeftTime.Visible = true;
            // Default label position; the width checks below may override it in learn and practice
            // modes.
            lbLeftTime.Location = new Point(pbLogo.Width + 25, totalsize.Height - lbLeftTime.Height - 3); 

            switch (mode )
            {
                case mainPanel.UseMode.learn:
                case mainPanel.UseMode.practice :
                    pbLogo.Visible = true;
                    pbLogoTest.Visible = false;

                    pbReset.Visible = true;

                    if (mode == mainPanel.UseMode.learn)
                    {
                        pbCheckYo.Visible = true;
                        pbCheckYo.BackgroundImage = Properties.Resources._04_btn_check_nor;
                    }
                    else
                    {
                        pbCheckYo.Visible = false;

                        // In practice mode the button keeps the report image while hidden, so
                        // doCheckYo can later show it as the report button.
                        pbCheckYo.BackgroundImage = Properties.Resources._07_btn_report_nor;
                        pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_nor;
                    }

                    pbView.Visible = true;

                    pbCheckYo.Location = new Point(totalsize.Width - pbCheckYo.Width, totalsize.Height - pbCheckYo.Height);
                    
                    pbReset.Location = new Point(pbCheckYo.Location.X - 1 - pbReset.Width, totalsize.Height - pbReset.Height);

                    if(mode == mainPanel.UseMode.learn)
                        pbView.Location = new Point(pbReset.Location.X - 1 - pbView.Width, totalsize.Height - pbView.Height);
                    else
                        pbView.Location = new Point(totalsize.Width - pbCheckYo.Width, totalsize.Height - pbCheckYo.Height);

                    // Label font steps down with width: 14 bold at 1450 or more, 12 bold above
                    // 1300 and above 1000, and 8 regular otherwise. The last two checks use
                    // this.Width, which was just set to the same client width.
                    if (totalsize.Width >= 1450)
                    {
                        lbLeftTime.Location = new Point(pbLogo.Width + 10, totalsize.Height - lbLeftTime.Height - 3);
                        lbLeftTime.Font = new Font(lbLeftTime.Font.FontFamily, 14, FontStyle.Bold);
                    }
                    else if (totalsize.Width > 1300)
                    {
                        lbLeftTime.Location = new Point(pbLogo.Width + 10, totalsize.Height - lbLeftTime.Height - 2);
                        lbLeftTime.Font = new Font(lbLeftTime.Font.FontFamily, 12, FontStyle.Bold);
                    }
                    else if (this.Width > 1000)
                    {
                        lbLeftTime.Location = new Point(pbLogo.Width + 5, totalsize.Height - lbLeftTime.Height - 2);
                        lbLeftTime.Font = new Font(lbLeftTime.Font.FontFamily, 12, FontStyle.Bold);
                    }
                    else if (!(this.Width > 1000))
                    {
                        lbLeftTime.Location = new Point(pbLogo.Width, totalsize.Height - lbLeftTime.Height);
                        lbLeftTime.Font = new Font(lbLeftTime.Font.FontFamily, 8, FontStyle.Regular);
                    }

                    break;
                // Test and contest modes hide every action button and show only the test logo and
                // the time label.
                case mainPanel.UseMode.test:
                case mainPanel.UseMode.contest:
                    pbLogo.Visible = false;
                    pbLogoTest.Visible = true;
                    pbReset.Visible = false;
                    pbCheckYo.Visible = false;

                    pbView.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// The last characters are trimmed before scoring so that characters still being composed
        /// are not counted as errors.
        /// </summary>
        private void pbCheckYo_Click(object sender, EventArgs e)
        {
             ProcessLastChar();
             doCheckYo();
        }
        /// <summary>
        /// Ends the exercise and scores it. The label gets the ended marker, which makes later
        /// goLight calls keep it yellow and stop blinking. All source and typed boxes become
        /// read-only, the score is shown in the label and in the modal frmShowResult, and any
        /// exception is reported in the background and shown to the user.
        /// </summary>
        public void doCheckYo()
        {

            timer1.Enabled = false;
            goLight(false);
            lbLeftTime.ForeColor = Color.Yellow;

            // Text from the first '【' onward is removed before the marker is added, so a pause
            // marker is never left next to it.
            lbLeftTime.Text = lbLeftTime.Text.Split('【').GetValue(0).ToString() + " 【練習時間結束】";

            panel.lsSource.ForEach(delegate(RichTextBox s) { s.ReadOnly = true; });
            panel.lsKey2.ForEach(delegate(TextBox s) { s.ReadOnly = true; });

            try
            {
                #region

                // In practice mode the hidden report button is shown at the right edge and view
                // moves next to reset, which gives access to the report after scoring.
                if (mode == mainPanel.UseMode.practice)
                {
                    Size totalsize = panel.splitContainer1.Panel2.ClientSize;

                    pbCheckYo.Visible = true;
                    pbCheckYo.Location = new Point(totalsize.Width - pbCheckYo.Width, totalsize.Height - pbCheckYo.Height);

                    pbView.Location = new Point(pbReset.Location.X - 1 - pbView.Width, totalsize.Height - pbView.Height);
                }

                // Scored with the seconds actually used; this instance is built with true, and its
                // html output feeds frmShowResult.
                CustomScript css = new CustomScript(panel.lsSource, panel.lsKey2, TotalTime - TimeElapsed, true);

                TimeSpan t = TimeSpan.FromSeconds(TimeElapsed);

                string answer = string.Format("剩餘時間 {0:D2}:{1:D2}:{2:D2}",
                                                    t.Hours,
                                                    t.Minutes,
                                                    t.Seconds);
                lbLeftTime.Text = answer
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　正確數：" + css.CORRECT
                                        + "　錯誤數：" + css.ERROR
                                        + "　速度每分約：" + css.SPEED + " 個字"
                                        + " 【練習時間結束】";

                // At 1300 pixels or less the correct and error counts are dropped so that the text
                // fits the bar.
                if (this.Width <= 1300)
                {
                    lbLeftTime.Text = answer
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　速度每分約：" + css.SPEED + " 個字"                                        
                                        + " 【練習時間結束】";
                }

                // Without a rank the upload is never offered; otherwise the dialog's ShowUpload
                // value is kept for the next check.
                if (!showRank)
                    showUpload = false;

                frmShowResult sr = new frmShowResult(css.html, css.USETIME, css.PERCENT, css.SPEED, mode,this, showUpload);
                sr.ShowDialog();

                showUpload = sr.ShowUpload;


                lbLeftTime.Focus();
                // The result text is written again after the dialog returns, using the same width
                // rule as before.
                lbLeftTime.Text = answer
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　正確數：" + css.CORRECT
                                        + "　錯誤數：" + css.ERROR
                                        + "　速度每分約：" + css.SPEED + " 個字"
                                        + " 【練習時間結束】";

                if (this.Width <= 1300)
                {
                    lbLeftTime.Text = answer
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　速度每分約：" + css.SPEED + " 個字"
                                        + " 【練習時間結束】";
                }

                #endregion
            }
            catch (Exception ex)
            {
                #region Upload Bug
                // The exception text, every source text and every typed text are collected on the
                // UI thread, and only these copies go to the upload thread.
                List<string> lsSource = new List<string>();
                panel.lsSource.ForEach(delegate(RichTextBox s) { lsSource.Add(s.Text); });

                List<string> lsType = new List<string>();
                panel.lsKey2.ForEach(delegate(TextBox s) { lsType.Add(s.Text); });

                var lsErr = new List<List<string>>();
                lsErr.Add(new List<string>() { ex.ToString() });
                lsErr.Add(lsSource);
                lsErr.Add(lsType);

                Thread trdUpBug = new Thread(new ParameterizedThreadStart(DoUploadBug));
                trdUpBug.Start(lsErr);

                #endregion

                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on its own thread and expects a list of three lists: [0][0] the exception text, [1]
        /// the source texts and [2] the typed texts. Every exception is swallowed, because an
        /// unhandled exception on a worker thread would end the process. QuestionPos is read when
        /// the thread runs and sent as a one-based number.
        /// </summary>
        private void DoUploadBug(object ErrorMsg)
        {
            #region Upload Bug
            try
            {
                var lsErr = (List<List<string>>)ErrorMsg;
                var errmsg = lsErr[0][0];
                var lssc = lsErr[1];
                var lstype = lsErr[2];
                var uploadErr = new uploadErrorBug();
                uploadErr.doUpload("", errmsg.ToString(), (QuestionPos + 1).ToString(), lssc, lstype);
            }
            catch
            {

            }           
            #endregion
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Shows or hides the main panel's lock overlay and wait indicators and hides the typing
        /// frame while locked, so typing is blocked until it is unlocked.
        /// </summary>
        private void LockMainPanel(bool Lock)
        {
            if (Lock)
            {
                // Lock UI
                panel.pnLock.Show();
                panel.TypeFrame.Visible = false;
                panel.pbWaitLogo.Show();
                panel.lbWait.Show();
            }
            else
            {
                // Unlock UI
                panel.pnLock.Hide();
                panel.TypeFrame.Visible = true;
                panel.pbWaitLogo.Hide();
                panel.lbWait.Hide();
            }
        }

        /// <summary>
        /// Pauses like the other dialogs, then asks for confirmation with a TopMost owner so the
        /// message box appears above the full-screen panel. Yes restarts the same question with its
        /// full time and leaves timer1 off; No restores the saved state.
        /// </summary>
        private void pbReset_Click(object sender, EventArgs e)
        {
            bool timer = timer1.Enabled;

            bool blink = false;
            if (timer_color.Enabled)
                blink = true;


            if (timer1.Enabled)
            {
                goLight(true);
                timer1.Enabled = false;
            }

            this.timer1.Enabled = false;
            DialogResult DR = MessageBox.Show(new Form() { TopMost = true }, "您確定要重新練習?", "重新開始", MessageBoxButtons.YesNo);
            // Set to white on both answers; on No, goLight(true) starts the blink again from
            // white.
            lbLeftTime.ForeColor = Color.White;

            if (DR == DialogResult.Yes)
            {
                goLight(false);
                InitQuestion();
            }
            else
            {
                if (blink)
                    goLight(true);
                else
                    goLight(false);

                timer1.Enabled = timer;
            }
        }

        private void pbView_Click(object sender, EventArgs e)
        {
            ShowViewQuestionDefault();
        }

        /// <summary>
        /// Public so that other code can trigger the same close confirmation. On Yes, open loading
        /// and result forms are closed first, stepping i back after each close, and then the main
        /// panel is closed.
        /// </summary>
        public void pbClose_Click(object sender, EventArgs e)
        {
            bool timer = timer1.Enabled;

            bool blink = false;
            if (timer_color.Enabled)
                blink = true;

            if (timer1.Enabled)
            {
                goLight(true);
                timer1.Enabled = false;
            }

            this.timer1.Enabled = false;
            DialogResult DR = MessageBox.Show(new Form() { TopMost = true }, "您確定要關閉程式嗎?", "關閉程式", MessageBoxButtons.YesNo);

            if (DR == DialogResult.Yes)
            {
                goLight(false);
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    String name = Application.OpenForms[i].Name;
                    if (name == "frmOnLoading" || name == "frmShowResult")
                    {
                        Application.OpenForms[i].Close();
                        i--;
                    }
                }
                panel.Close();
            }
            else
            {
                if (blink)
                    goLight(true);
                else
                    goLight(false);

                timer1.Enabled = timer;
            }
        }

        /// <summary>
        /// Pauses the countdown while the modal bug report form is open and passes it the one-based
        /// question number and a copy of every source and typed text. Any failure is shown in a
        /// message box, and the timer state is restored afterwards in both cases.
        /// </summary>
        public void lbBugReport_Click(object sender, EventArgs e)
        {
            bool timer = timer1.Enabled;

            bool blink = false;
            if (timer_color.Enabled)
                blink = true;

            if (timer1.Enabled)
            {
                goLight(true);
                timer1.Enabled = false;
            }

            this.timer1.Enabled = false;

            try
            {
                List<string> lsSource = new List<string>();
                panel.lsSource.ForEach(delegate(RichTextBox s) { lsSource.Add(s.Text); });

                List<string> lsType = new List<string>();
                panel.lsKey2.ForEach(delegate(TextBox s) { lsType.Add(s.Text); });

                frmBugReport Bug = new frmBugReport("", (QuestionPos + 1).ToString(), lsSource, lsType);
                Bug.ShowDialog();
            }
            catch (Exception EX)
            {
                MessageBox.Show(new Form() { TopMost = true }, EX.ToString());
            }

            if (blink)
                goLight(true);
            else
                goLight(false);

            timer1.Enabled = timer;
        }

        /// <summary>
        /// Runs every 1000 ms while timer1 is enabled. Under 60 remaining seconds the blink starts;
        /// at zero the countdown stops, the timeout dialog is shown, the last characters are
        /// trimmed, and the exercise is scored or, in other modes, the panel is closed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeElapsed--;
            // In learn and practice modes ComputeContent calls goLight(false), which stops the
            // blink and sets the colour to white each second; the check below switches the blink
            // back on, so under a minute the colour cycle restarts from white every tick.
            ComputeContent();

            if (TimeElapsed < 60)
            {
                timer_color.Enabled = true;
            }
            if (TimeElapsed <= 0)
            {
                timer1.Enabled = false;

                
                goLight(false);

                frmTimeout Froce = new frmTimeout();
                Froce.ShowDialog();

                ProcessLastChar();

                // The underlying enum value 0 or practice mode leads to scoring; every other mode
                // closes the panel without showing a result.
                if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                    doCheckYo();
                else
                    panel.Close();
            }

            
        }
        /// <summary>
        /// Works on the last typed box that has text and walks back over at most its last 5
        /// characters. A character past the end of the matching source, or one that appears nowhere
        /// in the source, is removed; the walk stops at the first character that matches or appears
        /// elsewhere in the source. For example, with source "你好嗎" and typed "你好x", 'x' is removed
        /// and '好' stops the walk.
        /// </summary>
        private void ProcessLastChar()
        {
            #region 如果最後一個字還在typing中，則判斷是否要刪掉  2012-04-10
            try
            {
                for (int i = panel.lsKey2.Count - 1; i >= 0; i--)
                {
                    if (panel.lsKey2[i].Text.Length > 0)
                    {
                        int c = 0;
                        string result = panel.lsSource[i].Text;
                        for (int j = panel.lsKey2[i].Text.Length - 1; j >= 0 && c < 5; j--)
                        {
                            c++;
                            if (result.Length <= j)
                            {
                                // Each removal is at the current end of the text, so the next
                                // lower j is still a valid index.
                                panel.lsKey2[i].Text = panel.lsKey2[i].Text.Remove(j, 1);
                            }
                            else if (panel.lsKey2[i].Text.Substring(j, 1) != result.Substring(j, 1))
                            {
                                if (!result.Contains(panel.lsKey2[i].Text.Substring(j, 1)))
                                    panel.lsKey2[i].Text = panel.lsKey2[i].Text.Remove(j, 1);
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Only the last non-empty box is examined; earlier boxes are left
                        // unchanged.
                        break;
                    }
                }
            }
            catch
            {
            }
            #endregion
        }

        /// <summary>
        /// True when the source length and the typed length differ by at most 200; for example 1000
        /// and 850 differ by 150, giving true.
        /// </summary>
        public bool getLengthEnough()
        {
            CustomScript css = new CustomScript(panel.lsSource, panel.lsKey2, TotalTime - TimeElapsed, false);

            if (Math.Abs(Convert.ToInt64(css.MAXLENGTH) - Convert.ToInt64(css.TYPELENGTH)) <= 200)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Ends the exercise on request without waiting for the countdown: it stops timer1, shows
        /// the timeout dialog in its true variant and then scores or closes, using the same mode
        /// test as timer1_Tick.
        /// </summary>
        public void DoFinish()
        {
            timer1.Enabled = false;
            frmTimeout Froce = new frmTimeout(true);
            Froce.ShowDialog();
           

            if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                doCheckYo();
            else
                panel.Close();
        }

        /// <summary>
        /// Sends Ctrl+Space to the focused window and waits for it to be processed; a timeout is
        /// ignored.
        /// </summary>
        private void SendCtrlSpace()
        {
            try
            {
                System.Windows.Forms.SendKeys.SendWait("^ ");

            }
            catch (TimeoutException)
            {
                
            }


        }

        /// <summary>
        /// Refreshes the label from TimeElapsed. Test and contest modes show only the time. Other
        /// modes also score the current typing with CustomScript, using TotalTime - TimeElapsed as
        /// the seconds used.
        /// </summary>
        public void ComputeContent()
        {
            TimeSpan t = TimeSpan.FromSeconds(TimeElapsed);

            string totaltime = string.Format("剩餘時間 {0:D2}:{1:D2}:{2:D2}",
                                        t.Hours,
                                        t.Minutes,
                                        t.Seconds);

            if (mode == mainPanel.UseMode.test || mode == mainPanel.UseMode.contest)
            {
                lbLeftTime.Text = totaltime ?? "";
            }
            else
            {
                lbLeftTime.ForeColor = Color.White;
                goLight(false);
                CustomScript css = new CustomScript(panel.lsSource, panel.lsKey2, TotalTime - TimeElapsed, false);

                // Once time has run out, an error rate of 10 percent or more shows a speed of 0.
                if (TimeElapsed <= 0 && Convert.ToDouble(css.PERCENT) >= 10)
                    css.SPEED = "0";

                lbLeftTime.Text = totaltime
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　正確數：" + css.CORRECT
                                        + "　錯誤數：" + css.ERROR
                                        + "　速度每分約：" + css.SPEED + " 個字";

                // Both branches overwrite the text set above: above 1300 pixels the counts are
                // kept, otherwise only the error rate and speed are shown.
                if (this.Width > 1300)
                {
                    lbLeftTime.Text = totaltime
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　正確數：" + css.CORRECT
                                        + "　錯誤數：" + css.ERROR
                                        + "　速度每分約：" + css.SPEED + " 個字";
                }
                else
                {
                    lbLeftTime.Text = totaltime
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　速度每分約：" + css.SPEED + " 個字";
                }
            }
        }


        #region Get QuestionXML

        /// <summary>
        /// Builds an XML fragment for the current question: a subsubject element whose attributes
        /// carry mode, question number, speed, error rate, counts, score, used seconds, lengths and
        /// version, wrapping one item per compared line plus a base64 HTML copy of the report. It
        /// also refreshes the label. On failure it reports in the background, shows the error and
        /// returns an empty string.
        /// </summary>
        public string getResultXml()
        {
            try
            {
                CustomScript css = new CustomScript(panel.lsSource, panel.lsKey2, TotalTime - TimeElapsed, false);

                TimeSpan t = TimeSpan.FromSeconds(TimeElapsed);

                string answer = string.Format("剩餘時間 {0:D2}:{1:D2}:{2:D2}",
                                                    t.Hours,
                                                    t.Minutes,
                                                    t.Seconds);
                lbLeftTime.Text = answer
                                        + "　錯誤率：" + css.PERCENT + "%"
                                        + "　正確數：" + css.CORRECT
                                        + "　錯誤數：" + css.ERROR
                                        + "　速度每分約：" + css.SPEED + " 個字";

                AssemblyName vb = new System.Reflection.AssemblyName(Assembly.GetExecutingAssembly().FullName);
                Version vv = vb.Version;
                string ver = vv.ToString().Replace(".", "");

                var xmlBase =
                    "<subsubject subjectid=\"GTCTC001\" subjectname=\"GTC中文看打輸入\" type=\"{0}\" questionnum=\"{1}\" speed=\"{2}\" errorpercent=\"{3}\" countcorrect=\"{4}\"  counterror=\"{5}\" score=\"{6}\" usetime=\"{7}\" maxlength=\"{8}\" typelength=\"{9}\"  language=\"zh-tw\"  version=\"{10}\" >%EXAMRESULTS%</subsubject>";
                // mode is formatted by its enum name. The item markup is inserted later by Replace
                // rather than through this Format call, so braces in typed text cannot break the
                // format string.
                xmlBase = string.Format(xmlBase, mode, QuestionPos + 1, css.SPEED, css.PERCENT, css.CORRECT, css.ERROR, css.GETSCORE, TotalTime - TimeElapsed, css.MAXLENGTH, css.TYPELENGTH,ver);

                string xml = "<items>";
                for (int i = 0; i < css.LS_CR.Count; i++)
                {
                    xml += string.Format("<item index=\"{0}\" correctlength=\"{1}\" errorlength=\"{2}\" errortypolength=\"{3}\" errorloselength=\"{4}\" erroroverlength=\"{5}\" errorinvertlength=\"{6}\" correctrate=\"{7}\"  errorlinelose=\"{8}\"  errorlineover=\"{9}\">",
                                                                                                                css.LS_CR[i].SourceIndex,
                                                                                                                css.LS_CR[i].CorrectLength,
                                                                                                                css.LS_CR[i].ErrorLength,
                                                                                                                css.LS_CR[i].ErrorTypoLength,
                                                                                                                css.LS_CR[i].ErrorLoseLength,
                                                                                                                css.LS_CR[i].ErrorOverLength,
                                                                                                                css.LS_CR[i].ErrorInvertLength,
                                                                                                                css.LS_CR[i].CorrectRate,
                                                                                                                css.LS_CR[i].ErrorLineLose,
                                                                                                                css.LS_CR[i].ErrorLineOver);
                    // Source and typed texts and each diff text are HTML-encoded, which escapes
                    // quotes and angle brackets so that they fit inside attribute values.
                    xml += string.Format(@"<sourcedesc text=""{0}"" length=""{1}"" />", WebUtility.HtmlEncode(css.LS_CR[i].StrSource), css.LS_CR[i].SourceLength);
                    xml += string.Format(@"<checkdesc text=""{0}"" length=""{1}"" />", WebUtility.HtmlEncode(css.LS_CR[i].StrCheck), css.LS_CR[i].CheckLength);
                    xml += string.Format(@"<checkdetail count=""{0}"">", css.LS_CR[i].lsDiff.Count);
                    xml = xml ?? "";
                    for (int j = 0; j < css.LS_CR[i].lsDiff.Count; j++)
                    {
                        DiffMatchPatch.Diff d = css.LS_CR[i].lsDiff[j];
                        xml += string.Format(@"<diff operation=""{0}"" text=""{1}""/>",
                            d.operation, WebUtility.HtmlEncode(d.text));
                    }
                    xml += @"</checkdetail>";
                    xml += @"</item>";
                }

                xml += "</items>";

                try
                {
                    // A second instance built with true supplies the html; if this step fails,
                    // only the htmldesc element is left out and the rest of the XML is still
                    // returned.
                    css = new CustomScript(panel.lsSource, panel.lsKey2, TotalTime - TimeElapsed, true);
                    xml += "<htmldesc htmlbase64=\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(css.html)) + "\"/>";
                }
                catch (Exception ex)
                {
                    #region Upload Bug
                    List<string> lsSource = new List<string>();
                    panel.lsSource.ForEach(delegate(RichTextBox s) { lsSource.Add(s.Text); });

                    List<string> lsType = new List<string>();
                    panel.lsKey2.ForEach(delegate(TextBox s) { lsType.Add(s.Text); });

                    var lsErr = new List<List<string>>();
                    lsErr.Add(new List<string>() { ex.ToString() });
                    lsErr.Add(lsSource);
                    lsErr.Add(lsType);

                    Thread trdUpBug = new Thread(new ParameterizedThreadStart(DoUploadBug));
                    trdUpBug.Start(lsErr);

                    #endregion
                }


                xmlBase = xmlBase.Replace("%EXAMRESULTS%", xml);
                return xmlBase;

            }
            catch (Exception ex)
            {
                #region Upload Bug
                List<string> lsSource = new List<string>();
                panel.lsSource.ForEach(delegate(RichTextBox s) { lsSource.Add(s.Text); });

                List<string> lsType = new List<string>();
                panel.lsKey2.ForEach(delegate(TextBox s) { lsType.Add(s.Text); });

                var lsErr = new List<List<string>>();
                lsErr.Add(new List<string>() { ex.ToString() });
                lsErr.Add(lsSource);
                lsErr.Add(lsType);

                Thread trdUpBug = new Thread(new ParameterizedThreadStart(DoUploadBug));
                trdUpBug.Start(lsErr);

                #endregion

                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return "";
        }

        #endregion

        /// <summary>
        /// Created in Load and toggled by pbLogo; its hover and normal images depend on the mode in
        /// the same way as in the mouse handlers below.
        /// </summary>
        frmStartMenu menu = null;
        private void pbLogo_Click(object sender, EventArgs e)
        {
            if (!menu.Visible)
            {
                if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                    pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_hover;
                else
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;

                menu.Show();
                // The menu is placed just above the 34-pixel bar, its bottom edge at the bar's
                // top.
                menu.Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - 34 - menu.Height);
            }
            else
            {
                if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                    pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_nor;
                else
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;

                menu.Hide();
            }
        }

        /// <summary>
        /// Leaving the logo keeps the hover image while the menu is open, so the image still shows
        /// that the menu is open.
        /// </summary>
        private void pbLogo_MouseLeave(object sender, EventArgs e)
        {
            if (!menu.Visible)
            {
                if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                    pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_nor;
                else
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_nor;
            }
            else
            {
                if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                    pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_hover;
                else
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;
            }
        }

        /// <summary>
        /// Both branches set the hover image, so moving over the logo always shows hover whether or
        /// not the menu is open.
        /// </summary>
        private void pbLogo_MouseMove(object sender, MouseEventArgs e)
        {
            if (!menu.Visible)
            {
                if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                    pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_hover;
                else
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;
            }
            else
            {
                if ((int)mode == 0 || mode == mainPanel.UseMode.practice)
                    pbLogo.BackgroundImage = Properties.Resources._08_btn_calronex_hover;
                else
                    pbLogo.BackgroundImage = Properties.Resources._01_btn_GLAD_hover;
            }
        }

        /// <summary>
        /// Learn mode uses the check images and the other modes the report images, matching the
        /// image chosen in refreshLayout.
        /// </summary>
        private void pbCheckYo_MouseLeave(object sender, EventArgs e)
        {
            if (mode == mainPanel.UseMode.learn)
            {
                pbCheckYo.BackgroundImage = Properties.Resources._04_btn_check_nor;
            }
            else
            {
                pbCheckYo.BackgroundImage = Properties.Resources._07_btn_report_nor;
            }
        }
        private void pbCheckYo_MouseMove(object sender, MouseEventArgs e)
        {
            if (mode == mainPanel.UseMode.learn)
            {
                pbCheckYo.BackgroundImage = Properties.Resources._04_btn_check_hover;
            }
            else
            {
                pbCheckYo.BackgroundImage = Properties.Resources._07_btn_report_hover;
            }
        }
        private void pbReset_MouseLeave(object sender, EventArgs e)
        {
            pbReset.BackgroundImage = Properties.Resources._03_btn_reset_nor;
        }

        private void pbReset_MouseMove(object sender, MouseEventArgs e)
        {
            pbReset.BackgroundImage = Properties.Resources._03_btn_reset_hover;
        }

        private void pbView_MouseLeave(object sender, EventArgs e)
        {
            pbView.BackgroundImage = Properties.Resources._06_btn_view_nor;
        }

        private void pbView_MouseMove(object sender, MouseEventArgs e)
        {
            pbView.BackgroundImage = Properties.Resources._06_btn_view_hover;
        }
        /// <summary>
        /// Central switch for the label's pause and blink state, called with true when pausing and
        /// false when running or stopping. A label containing "結束" always wins: it stays yellow and
        /// the blink is stopped. Otherwise true starts the blink and puts the pause marker after
        /// the time, and false stops the blink and removes anything from the first '【' onward.
        /// </summary>
        public void goLight(bool isLight)
        {
            //time over
            if (lbLeftTime.Text.Contains("結束"))
            {
                lbLeftTime.ForeColor = Color.Yellow;
                timer_color.Enabled = false;
            }
            else if (isLight)
            {
                timer_color.Enabled = true;

                // Splitting on '【' keeps only the text before the first marker, so "剩餘時間
                // 00:05:00【時間暫停】" becomes "剩餘時間 00:05:00" before the marker is added again;
                // repeated pauses never stack markers.
                lbLeftTime.Text = lbLeftTime.Text.Split('【').GetValue(0).ToString() + "【時間暫停】";
            }
            else
            {
                timer_color.Enabled = false;
                lbLeftTime.ForeColor = Color.White;

                lbLeftTime.Text = lbLeftTime.Text.Split('【').GetValue(0).ToString();
            }
        }
        /// <summary>
        /// Fires every 200 ms while enabled: white goes to dark red, and then the colour alternates
        /// between dark red and red. Any other colour, such as the yellow of the ended state, is
        /// left unchanged.
        /// </summary>
        private void timer_color_Tick(object sender, EventArgs e)
        {
            if (lbLeftTime.ForeColor == Color.White)
                lbLeftTime.ForeColor = Color.DarkRed;
            else if (lbLeftTime.ForeColor == Color.DarkRed)
                lbLeftTime.ForeColor = Color.Red;
            else if (lbLeftTime.ForeColor == Color.Red)
                lbLeftTime.ForeColor = Color.DarkRed;
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the two timers, so disposing the control also disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Public, so code outside this control can read or switch the countdown; every pause here
        /// saves and restores its Enabled state.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pbLogoTest;
        private System.Windows.Forms.PictureBox pbReset;
        private System.Windows.Forms.PictureBox pbCheckYo;
        public System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.PictureBox pbView;
        /// <summary>
        /// Public; its text carries both the time and the '【' suffix markers that goLight and
        /// doCheckYo rely on.
        /// </summary>
        public System.Windows.Forms.Label lbLeftTime;
        private System.Windows.Forms.Timer timer_color;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: timer1 ticks every 1000 ms and timer_color every 200 ms, and the mouse
        /// handlers of each picture box are wired here; refreshLayout later overrides the positions
        /// set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lbLeftTime = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pbView = new System.Windows.Forms.PictureBox();
            this.pbLogoTest = new System.Windows.Forms.PictureBox();
            this.pbReset = new System.Windows.Forms.PictureBox();
            this.pbCheckYo = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.timer_color = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckYo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLeftTime
            // 
            this.lbLeftTime.AutoSize = true;
            this.lbLeftTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.lbLeftTime.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbLeftTime.ForeColor = System.Drawing.Color.White;
            this.lbLeftTime.Location = new System.Drawing.Point(35, 42);
            this.lbLeftTime.Name = "lbLeftTime";
            this.lbLeftTime.Size = new System.Drawing.Size(167, 24);
            this.lbLeftTime.TabIndex = 49;
            this.lbLeftTime.Text = "剩餘時間 00:00:00";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pbView
            // 
            this.pbView.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._06_btn_view_nor;
            this.pbView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbView.Location = new System.Drawing.Point(511, 17);
            this.pbView.Name = "pbView";
            this.pbView.Size = new System.Drawing.Size(100, 35);
            this.pbView.TabIndex = 52;
            this.pbView.TabStop = false;
            this.pbView.Click += new System.EventHandler(this.pbView_Click);
            this.pbView.MouseLeave += new System.EventHandler(this.pbView_MouseLeave);
            this.pbView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseMove);
            // 
            // pbLogoTest
            // 
            this.pbLogoTest.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._01_btn_GLAD;
            this.pbLogoTest.Location = new System.Drawing.Point(105, 2);
            this.pbLogoTest.Name = "pbLogoTest";
            this.pbLogoTest.Size = new System.Drawing.Size(100, 35);
            this.pbLogoTest.TabIndex = 51;
            this.pbLogoTest.TabStop = false;
            this.pbLogoTest.Visible = false;
            // 
            // pbReset
            // 
            this.pbReset.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._03_btn_reset_nor;
            this.pbReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbReset.Location = new System.Drawing.Point(617, 17);
            this.pbReset.Name = "pbReset";
            this.pbReset.Size = new System.Drawing.Size(100, 35);
            this.pbReset.TabIndex = 47;
            this.pbReset.TabStop = false;
            this.pbReset.Click += new System.EventHandler(this.pbReset_Click);
            this.pbReset.MouseLeave += new System.EventHandler(this.pbReset_MouseLeave);
            this.pbReset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbReset_MouseMove);
            // 
            // pbCheckYo
            // 
            this.pbCheckYo.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._04_btn_check_nor;
            this.pbCheckYo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCheckYo.Location = new System.Drawing.Point(721, 17);
            this.pbCheckYo.Name = "pbCheckYo";
            this.pbCheckYo.Size = new System.Drawing.Size(100, 35);
            this.pbCheckYo.TabIndex = 46;
            this.pbCheckYo.TabStop = false;
            this.pbCheckYo.Click += new System.EventHandler(this.pbCheckYo_Click);
            this.pbCheckYo.MouseLeave += new System.EventHandler(this.pbCheckYo_MouseLeave);
            this.pbCheckYo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCheckYo_MouseMove);
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._01_btn_GLAD_nor;
            this.pbLogo.Location = new System.Drawing.Point(3, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 35);
            this.pbLogo.TabIndex = 50;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
            this.pbLogo.MouseLeave += new System.EventHandler(this.pbLogo_MouseLeave);
            this.pbLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbLogo_MouseMove);
            // 
            // timer_color
            // 
            this.timer_color.Interval = 200;
            this.timer_color.Tick += new System.EventHandler(this.timer_color_Tick);
            // 
            // ucQuestionBar1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.Controls.Add(this.pbView);
            this.Controls.Add(this.lbLeftTime);
            this.Controls.Add(this.pbLogoTest);
            this.Controls.Add(this.pbReset);
            this.Controls.Add(this.pbCheckYo);
            this.Controls.Add(this.pbLogo);
            this.Name = "ucQuestionBar1";
            this.Size = new System.Drawing.Size(825, 67);
            this.Load += new System.EventHandler(this.ucQuestionBar1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckYo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
