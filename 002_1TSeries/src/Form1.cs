/*
 * Runs the student login window of a test system in two modes, chosen with tab buttons and kept in
 * tab.md beside the executable: the constructor reads the file and Form1_FormClosing writes it. In
 * Online mode, the member account is checked by an encrypted web post, and then Login sends the
 * group code and machine code to a second endpoint; LoadModule then opens a subject menu. In
 * Offline mode, ThreadConn connects over TCP to a teacher machine, sends the credentials, and
 * GetServerData filters the exam list, runs the exam and uploads the score on a second connection.
 * Worker threads reach the controls only through Invoke or BeginInvoke wrappers, and the login
 * results are passed on through static fields of ClsPublic and ClsPublicTT.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using TORSALIO.Security;
using TORSALIO.Utilities;
using TaskbarHide;
using TORSALIO.SelleVan.Modules;
using System.Linq;

namespace _1TSeries
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 新版本告知專用
        /// </summary>
        private BackgroundWorker TKD_BgWorker;

        /// <summary>
        /// 登入狀態
        /// </summary>
        public enum LoginMode
        {
            /// <summary>
            /// Shows the account, password, group code and student id fields, which post to the web
            /// services.
            /// </summary>
            Online,
            /// <summary>
            /// Shows the teacher IP, port, user name and password fields, which are used for the
            /// direct TCP connection.
            /// </summary>
            Offline
        }
        /// <summary>
        /// 登入狀態
        /// </summary>
        LoginMode lm = LoginMode.Online;

        /// <summary>
        /// 編譯解碼_登入
        /// </summary>
        private string EncodePwd = "ENCODE_KEY_PLACEHOLDER";

        /// <summary>
        /// 編譯解碼_單點登入
        /// </summary>
        private string EncodePwd_SSO = "SSO_ENCODE_KEY_PLACEHOLDER";

        /// <summary>
        /// 科目ID
        /// </summary>
        private string sSubjectId = "";

        /// <summary>
        /// 教師端連線
        /// </summary>
        private static TcpClient tcpClient;

        /// <summary>
        /// 官方網頁連結
        /// </summary>
        private string str_glad_world = "http://www.learning-portal.example/";

        /// <summary>
        /// 正確性驗證為空
        /// </summary>
        private string sValidData = "請輸入使用者帳號與密碼!";

        /// <summary>
        /// 學號預設值
        /// </summary>
        string sStuIdInfo = "座號/學號";

        /// <summary>
        /// Office執行檢查
        /// </summary>
        private string sCheckOfficeRunning = "發現目前有開啟的 Office 軟體，請先將 Office 文件關閉後，再進行登入。";

        /// <summary>
        /// 系統連線中
        /// </summary>
        private string sconnecting = "開始登入";

        /// <summary>
        /// 登出標籤
        /// </summary>
        private string sCloseApp = "確定要關閉測評系統嗎？";
        /// <summary>
        /// Caption of the Yes/No box in pbClose_Click, shown together with sCloseApp.
        /// </summary>
        private string sCloseAppTag = "關閉";

        /// <summary>
        /// 學號輸入提示
        /// </summary>
        string sStuId = "座號/學號";

        /// <summary>
        /// 註冊網址
        /// </summary>
        string sRegisterlink = "https://sso.member-center.example/Member/MobileVerification";

        /// <summary>
        /// 忘記網址
        /// </summary>
        string sForgetlink = "https://sso.member-center.example/Member/ForgotPwd";

        #region windows form遮蔽
        /// <summary>
        /// 視窗移動用
        /// </summary>
        bool MouseMoveDown = false;

        /// <summary>
        /// 視窗移動用2
        /// </summary>
        System.Drawing.Point MouseDownPoint = new System.Drawing.Point(0, 0);
        #endregion

        /// <summary>
        /// Exit
        /// </summary>
        /// <param name="exitCode"></param>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern void ExitProcess(int exitCode);

        /// <summary>
        /// Restores the last chosen mode and teacher address before the first layout is applied.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // tab.md has the mode on its first line, the IP on its second and the port on its
            // third, which is the same order Form1_FormClosing writes.
            if (File.Exists(Application.StartupPath + "\\tab.md"))
            {
                var frames = File.ReadAllText(Application.StartupPath + "\\tab.md").ToLower().Split(new[] { "\n" }, StringSplitOptions.None).ToList();
                // Split always returns at least one entry, so this branch runs whenever the file
                // exists, even if the file is empty.
                if (frames.Count > 0)
                {
                    // Any first line that contains "offline" selects Offline mode, and anything
                    // else, including an empty line, selects Online.
                    if (frames[0].Contains("offline"))
                        lm = LoginMode.Offline;
                    else
                        lm = LoginMode.Online;
                }
                // The second and third lines fill the IP and port boxes only when they are
                // present, so a one-line file leaves the designer defaults in place.
                if (frames.Count > 1)
                    txIPort.Text = frames[1];
                if (frames.Count > 2)
                    txPor.Text = frames[2];
            }

            // Must run after lm is set, so that the visible control set matches the restored mode.
            RefreshLayout();

            // Gray marks the placeholder text. tbStudentId_Enter turns it black, and
            // tbStudentId_Leave turns it gray again.
            tbStudentId.ForeColor = System.Drawing.Color.Gray;
            this.Icon = Properties.Resources._1T_Labor;
        }

        /// <summary>
        /// Shows the control set of the current lm and hides the other set, then places the bottom
        /// links. It is called by the constructor and by both tab click handlers.
        /// </summary>
        private void RefreshLayout()
        {
            switch (lm)
            {
                case LoginMode.Online:
                    // Both modes use the same 450 by 500 client area and differ only in the
                    // background image and the visible controls.
                    BackgroundImage = Properties.Resources._01_bg_studentlogin;
                    ClientSize = new System.Drawing.Size(450, 500);

                    // In Online mode, the tab that leads back to Online and the offline login
                    // button are hidden, and pbOffline is shown so the user can switch.
                    pbOnline.Visible = false;
                    pbOfflineLogin.Visible = false;

                    tbGroupCode.Visible = true;
                    tbStudentId.Visible = true;
                    pbOffline.Visible = true;
                    tbUsername.Visible = true;
                    tbPassword.Visible = true;
                    pbLogin.Visible = true;
                    lbMsg.Visible = true;
                    // The two third-party login buttons are hidden in both branches.
                    pbLoginFB.Visible = false;
                    pbLoginGG.Visible = false;
                    lkRegister.Visible = true;
                    lkForget.Visible = true;

                    // The offline inputs and lbState, the status label that SetState_ writes to,
                    // are hidden in Online mode.
                    txIPort.Visible = false;
                    txPor.Visible = false;
                    txUserName.Visible = false;
                    txPassWord.Visible = false;
                    lbState.Visible = false;

                    break;
                case LoginMode.Offline:
                    BackgroundImage = Properties.Resources._01_bg_studentlogin_off;
                    ClientSize = new System.Drawing.Size(450, 500);

                    // This is the mirror of the Online branch: the online fields and links are
                    // hidden, and the TCP fields and lbState are shown.
                    pbOnline.Visible = true;
                    pbOfflineLogin.Visible = true;

                    tbGroupCode.Visible = false;
                    tbStudentId.Visible = false;
                    pbOffline.Visible = false;
                    tbUsername.Visible = false;
                    tbPassword.Visible = false;
                    pbLogin.Visible = false;
                    lbMsg.Visible = false;
                    pbLoginFB.Visible = false;
                    pbLoginGG.Visible = false;
                    lkRegister.Visible = false;
                    lkForget.Visible = false;

                    txIPort.Visible = true;
                    txPor.Visible = true;
                    txUserName.Visible = true;
                    txPassWord.Visible = true;
                    lbState.Visible = true;
                    break;
            }

            // The position is taken from Height, which includes any window frame, not from
            // ClientSize. For example, with a Height of 500, the links sit at y 450 and the
            // new-version icon sits at y 432.
            var y = this.Height - 50;
            lkRegister.Location = new System.Drawing.Point(32, y);
            lkForget.Location = new System.Drawing.Point(150, y);

            y = this.Height - 68;
            pbNewVersion.Location = new System.Drawing.Point(379, y);
        }
        #region 事件
        /// <summary>
        /// Page_Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {

            // Counts every process named 1TSeries, including this one, so a count above one means
            // another copy is already running. Closing here still raises Form1_FormClosing, which
            // writes tab.md.
            if (Process.GetProcessesByName("1TSeries").Length > 1)
            {
                System.Windows.Forms.MessageBox.Show("您已開啟測評系統", "", MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
                this.Close();
            }
            Version version = Assembly.GetEntryAssembly().GetName().Version;
            lbVersion.Text = "v." + version.Major + "." + version.Minor + "." + version.Build;

            DeskTop.Show();
            Taskbar.Show();

            // sStuId and sStuIdInfo hold the same text, and the login handlers compare the box
            // against sStuIdInfo so that an untouched placeholder becomes an empty student id.
            tbStudentId.Text = sStuId;

            // The update check runs on a BackgroundWorker so that it does not hold up the UI
            // thread. Its result reaches pbNewVersion only through InvokeDisplayStatus.
            TKD_BgWorker = new BackgroundWorker();
            TKD_BgWorker.DoWork += new DoWorkEventHandler(TKD_BgWorker_DoWork);
            TKD_BgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 新版本告知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TKD_BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // new.md is a marker of a pending update. When it exists, the icon is shown at once
            // and then hidden if the check finds nothing new. When it is absent, the check runs
            // first and creates the marker on success. Any exception is swallowed and leaves the
            // icon as it was.
            try
            {
                if (File.Exists(Application.StartupPath + "\\new.md"))
                {
                    InvokeDisplayStatus(true);
                    var update = new TORSALIO.SelleVan.Modules.UPBAP001();

                    if (!update.IsNewVersionAvailable())
                    {
                        InvokeDisplayStatus(false);
                        if (File.Exists(Application.StartupPath + "\\new.md"))
                            File.Delete(Application.StartupPath + "\\new.md");
                    }
                }
                else
                {
                    var update = new TORSALIO.SelleVan.Modules.UPBAP001();

                    if (update.IsNewVersionAvailable())
                    {
                        // Only the existence of the file matters, so it is written empty.
                        File.WriteAllText(Application.StartupPath + "\\new.md", "");
                        InvokeDisplayStatus(true);
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Carries the bool from the worker thread to DisplayStatus on the UI thread.
        /// </summary>
        delegate void DisplayHandler(bool open);

        /// <summary>
        /// Invoke Dosplay狀態
        /// </summary>
        /// <param name="open"></param>
        private void InvokeDisplayStatus(bool open)
        {
            // InvokeRequired is true when the call comes from TKD_BgWorker. Invoke then blocks the
            // worker until the UI thread has run DisplayStatus.
            if (this.InvokeRequired)
            {
                DisplayHandler del = new DisplayHandler(DisplayStatus);
                this.Invoke(del, new object[] { open });
            }
            else
            {
                DisplayStatus(open);
            }
        }
        /// <summary>
        /// Dosplay狀態
        /// </summary>
        /// <param name="open"></param>
        private void DisplayStatus(bool open)
        {
            pbNewVersion.Visible = open;
        }

        /// <summary>
        /// 更新狀態(不換行)
        /// </summary>
        /// <param name="content"></param>
        private void SetState_(string content)
        {
            // Empty content means idle: the whole form and pbLogin are re-enabled. Any non-empty
            // text keeps pbLogin disabled. This is the only place in the offline path that
            // restores the Enabled state that pbOfflineLogin_Click turned off.
            lbState.Text = content;

            if (content.Length == 0)
            {
                Enabled = true;
                pbLogin.Enabled = true;
            }
            else
                pbLogin.Enabled = false;
        }

        delegate void StateHandler(string content);

        /// <summary>
        /// 更新狀態(不換行)新緒
        /// </summary>
        /// <param name="content"></param>
        private void SetState(string content)
        {
            // Can be called from any thread. From a worker thread it waits for the UI thread to
            // apply the text.
            StateHandler del = new StateHandler(SetState_);
            if (this.InvokeRequired)
                this.Invoke(del, new object[] { content });
            else
                SetState_(content);
        }

        /// <summary>
        /// offline登入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbOfflineLogin_Click(object sender, EventArgs e)
        {
            if (txIPort.Text.Length > 0 && txPor.Text.Length > 0 && ClsPublic.TransformUpper(txIPort.Text + ":" + txPor.Text).Split(':').Length == 2)
            {
                // The form stays disabled until some path in ThreadConn or GetServerData calls
                // SetState with an empty string.
                Enabled = false;
                SetState("連線中...");

                // The connection attempt runs on its own thread, so a slow TcpClient.Connect does
                // not freeze the window.
                Thread t = new Thread(new ThreadStart(ThreadConn));
                t.Start();
            }
        }
        /// <summary>
        /// 連線中
        /// </summary>
        private void ThreadConn()
        {
            try
            {
                string IP_Port = txIPort.Text + ":" + txPor.Text;
                int intPort = 0;
                // The port part must also parse as an integer, so "9000" passes and "90a0" ends
                // here with a format message.
                if (ClsPublic.TransformUpper(IP_Port).Split(':').Length != 2 || !Int32.TryParse(ClsPublic.TransformUpper(IP_Port).Split(':').GetValue(1).ToString(), out intPort))
                {
                    SetState("Error...");

                    // BeginInvoke does not wait for the message box, so the SetState("") that
                    // follows re-enables the form while the box is still open. The new TopMost
                    // form serves as the owner so that the box appears above other windows.
                    BeginInvoke(new Action(() => {
                        System.Windows.Forms.MessageBox.Show(new Form() { TopMost = true }, "IP格式錯誤!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));

                    SetState("");
                    return;
                }

                string IP = ClsPublic.TransformUpper(IP_Port).Split(':').GetValue(0).ToString();
                int Port = Convert.ToInt32(ClsPublic.TransformUpper(IP_Port).Split(':').GetValue(1).ToString());

                // Records the transformed address and the user name in ClsPublic statics before
                // the connection is attempted.
                ClsPublic.IP_Port = ClsPublic.TransformUpper(IP_Port);
                ClsPublic.UserName = txUserName.Text;

                // tcpClient is a static field shared with ThrowUserData and GetServerData. It is
                // replaced on every attempt and again by the result upload.
                tcpClient = new TcpClient();
                try
                {
                    // A failed Connect is handled here: the state is reset, and because Connected
                    // stays false, nothing further is sent.
                    tcpClient.Connect(IP, Port);
                }
                catch
                {
                    SetState("Error...");

                    BeginInvoke(new Action(() => {
                        System.Windows.Forms.MessageBox.Show(new Form() { TopMost = true }, "此IP無法連線，請確定網路狀況或教師端是否已開放！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));

                    SetState("");
                }

                // The credentials are sent first, and then the reply is read on a new thread. That
                // thread is set to STA because GetServerData opens WinForms dialogs with
                // ShowDialog, which need a single-threaded apartment.
                if (tcpClient.Connected)
                {
                    ThrowUserData();
                    Thread t = new Thread(new ThreadStart(GetServerData));
                    t.SetApartmentState(ApartmentState.STA);
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                // Any other failure shows the full exception text and then returns the form to
                // idle.
                SetState("Error...");

                BeginInvoke(new Action(() => {
                    System.Windows.Forms.MessageBox.Show(new Form() { TopMost = true }, ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));

                SetState("");
            }
        }

        /// <summary>
        /// 傳送帳號資訊
        /// </summary>
        private void ThrowUserData()
        {
            // Each message is a TYPE line, then payload lines, then a "---EnD---" line. Flush is
            // needed because StreamWriter buffers its output. The writer is not disposed, because
            // disposing it would also close the network stream that GetServerData reads the reply
            // from.
            StreamWriter sw = new StreamWriter(tcpClient.GetStream());

            sw.WriteLine("TYPE:UserCheck");
            // The user name and password go on one line, joined by a comma, after each is passed
            // through ClsPublic.TransformUpper.
            sw.WriteLine(ClsPublic.TransformUpper(txUserName.Text) + "," + ClsPublic.TransformUpper(txPassWord.Text));

            sw.WriteLine("---EnD---");
            sw.Flush();
        }

        /// <summary>
        /// 接收回應訊息 
        /// </summary>
        private void GetServerData()
        {
            // Waits for the first non-empty line. If the server closes the connection, ReadLine
            // returns null, which ends the loop. The call on null data then throws, the empty
            // catch takes it, and SetState("") still runs.
            StreamReader reader = new StreamReader(tcpClient.GetStream());
            try
            {
                String data = "";
                while (data == "")
                {
                    Application.DoEvents();
                    data = reader.ReadLine();
                }

                // An exam list is "ExamData:" followed by entries separated by "$$". Each entry is
                // a set of fields separated by "$", one of which is "subjectid:<id>".
                if (data.StartsWith("ExamData:"))
                {
                    //讓登入的學生只能讀到術科那兩類的聯集
                    int IsT1T11 = 0;
                    string strExamData = "ExamData:";

                    List<string> examDatas = new List<string>();
                    // For example, "ExamData:subjectid:T0001$name:A$$subjectid:X9$$" splits into
                    // "subjectid:T0001$name:A", "subjectid:X9" and "". The first entry is kept and
                    // counted, the second is dropped, and the empty one is skipped.
                    string[] aaa = data.Replace("ExamData:", "").Split(new string[] { "$$" }, StringSplitOptions.None);

                    foreach (string strExamData2 in aaa)
                    {
                        if (strExamData2.Length == 0)
                            continue;
                        List<string> exam = strExamData2.Split('$').ToList();

                        // An entry without a subjectid field gives null and is dropped.
                        string Test = exam.Find(s => s.StartsWith("subjectid:"));
                        if (!string.IsNullOrEmpty(Test))
                        {
                            // Takes the text between the first and second colon. For example,
                            // "subjectid:T0011" gives "T0011".
                            string vvv = Test.Split(':').GetValue(1).ToString();
                            if (vvv.ToUpper().Contains("T0001") || vvv.ToUpper().Contains("T0011"))
                            {
                                // Kept entries are rebuilt with the same "ExamData:" prefix and
                                // "$$" separators, so frmExamGroup receives the original format
                                // with only the T0001 and T0011 entries.
                                strExamData += strExamData2 + "$$";
                                IsT1T11++;
                            }
                        }
                    }

                    // With no matching entry, a message is shown on this worker thread and the
                    // form is returned to idle.
                    if (IsT1T11 == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("抱歉，教師尚未開放任何測驗！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SetState("");
                        return;
                    }

                    data = strExamData;

                    // The login window is hidden, and ShowDialog blocks this STA thread until the
                    // exam group form closes. The window is then shown again.
                    BeginInvoke(new Action(() => Hide()));

                    frmExamGroup frmEG = new frmExamGroup(data);
                    frmEG.ShowDialog();
                    BeginInvoke(new Action(() => Show()));
                    // "finish" and an empty result both end here with nothing uploaded. Any other
                    // non-empty text is treated as a result to score and upload.
                    string Result = frmEG.ExamResult;
                    if (Result == "finish")
                    {
                        SetState("");
                        return;
                    }

                    if (Result.Length > 0)
                    {
                        // Scoring and upload run on the UI thread through BeginInvoke, so the
                        // result forms belong to that thread. The UI thread waits there for the
                        // server's reply.
                        BeginInvoke(new Action(() =>
                        {
                            string totalScore = "";
                            frmShowFinalResultC frmC = null;
                            frmShowFinalResultB frmB = null;
                            // The subject picks the scorer. 丙軟 uses frmShowFinalResultC and reads
                            // its total label after showResult. 乙軟 uses
                            // frmShowFinalResultB.getScores. Any other subject leaves totalScore
                            // empty and both forms null.
                            if (frmEG.Subject == "丙軟")
                            {
                                frmC = new frmShowFinalResultC(Result);
                                frmC.showResult();
                                totalScore = frmC.lbTotalScores.Text;
                            }
                            else if (frmEG.Subject == "乙軟")
                            {
                                frmB = new frmShowFinalResultB(Result);
                                totalScore = frmB.getScores(Result).ToString();
                            }

                            // The upload opens a second connection, to the address read again from
                            // the text boxes, and replaces the static tcpClient. A port that
                            // Convert.ToInt32 cannot read throws into the catch below.
                            string IP = ClsPublic.TransformUpper(txIPort.Text);
                            int Port = Convert.ToInt32(ClsPublic.TransformUpper(txPor.Text));

                            try
                            {
                                tcpClient = new TcpClient();
                                try
                                {
                                    tcpClient.Connect(IP, Port);
                                }
                                catch
                                {
                                    // This BeginInvoke, issued from the UI thread, queues the
                                    // message box to run after the current lambda finishes.
                                    BeginInvoke(new Action(() =>
                                    {
                                        System.Windows.Forms.MessageBox.Show("此IP無法連線，請確定網路狀況或教師端是否已開放！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }));
                                }
                                if (tcpClient.Connected)
                                {
                                    // The upload has the same framing as the login message. For
                                    // example, a score of 85 produces the display line
                                    // "85分(<ExaminationName>)", followed by the
                                    // ExaminationGroupID, StudentID, TeacherID, Scores and
                                    // XmlResult lines and the terminator.
                                    StreamWriter sw = new StreamWriter(tcpClient.GetStream());

                                    sw.WriteLine("TYPE:ResultUpload");
                                    sw.WriteLine(txUserName.Text);
                                    sw.WriteLine(totalScore + "分(" + ClsPublic.ExaminationName + ")");
                                    sw.WriteLine("ExaminationGroupID=" + ClsPublic.ExaminationGroupID);
                                    sw.WriteLine("StudentID=" + ClsPublic.StudentID);
                                    sw.WriteLine("TeacherID=" + ClsPublic.TeacherID);
                                    sw.WriteLine("Scores=" + totalScore);
                                    sw.WriteLine("XmlResult=" + Result);

                                    sw.WriteLine("---EnD---");
                                    sw.Flush();

                                    // The reply is read the same way as the login reply: the first
                                    // non-empty line is taken.
                                    reader = new StreamReader(tcpClient.GetStream());

                                    data = "";
                                    while (data == "")
                                    {
                                        Application.DoEvents();
                                        data = reader.ReadLine();
                                    }
                                    // Only the exact text "ExamData:OK" opens the result form for
                                    // the subject as a modal dialog.
                                    if (data == "ExamData:OK")
                                    {
                                        if (frmEG.Subject == "丙軟")
                                        {
                                            frmC.ShowDialog();
                                        }
                                        else if (frmEG.Subject == "乙軟")
                                        {
                                            frmB.ShowDialog();
                                        }
                                    }
                                    else if (data.StartsWith("Error:"))
                                    {
                                        // Keeps everything after the "Error:" prefix, colons
                                        // included. For example, "Error:bad:x" shows "bad:x" here,
                                        // whereas the login error path below shows only "bad".
                                        System.Windows.Forms.MessageBox.Show(data.Substring("Error:".Length), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(@"未成功上傳成績!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                BeginInvoke(new Action(() =>
                                {
                                    System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }));
                            }
                        }));
                    }
                }
                else if (data.StartsWith("Error:"))
                {
                    // Shows only the text between the first and second colon of the server's error
                    // line.
                    System.Windows.Forms.MessageBox.Show(data.Split(':').GetValue(1).ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            { }
            // Reached after the try, and after the swallowed catch, on every path that does not
            // return early. It returns the form to idle.
            SetState("");
        }


        /// <summary>
        /// 手機+密碼登入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLogin_Click(object sender, EventArgs e)
        {
            // The account, password and group code are required. The student id is optional, and
            // an untouched placeholder becomes an empty string.
            if (tbUsername.Text == "" || tbPassword.Text == "" || tbGroupCode.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(sValidData, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //學號
                if (tbStudentId.Text == sStuIdInfo)
                    ClsPublic.sStudentId = "";
                else
                    ClsPublic.sStudentId = tbStudentId.Text;

                // bOpenOffice becomes true when no Word, PowerPoint or Excel process is running,
                // or when the user agrees to close them. If the user answers No, the click ends
                // without logging in.
                bool bOpenOffice = false;
                //檢查Office執行狀態
                if (Process.GetProcessesByName("winword").Length != 0 || Process.GetProcessesByName("powerpnt").Length != 0 || Process.GetProcessesByName("excel").Length != 0)
                {
                    System.Windows.Forms.MessageBox.Show(sCheckOfficeRunning);
                    DialogResult rst = System.Windows.Forms.MessageBox.Show("是否需要直接替您關閉所有office文件？", "關閉office文件", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (rst == DialogResult.Yes)
                    {
                        // Process.Kill ends the processes at once, so documents are not saved.
                        foreach (Process p in Process.GetProcessesByName("winword"))
                            p.Kill();
                        foreach (Process p in Process.GetProcessesByName("excel"))
                            p.Kill();

                        foreach (Process p in Process.GetProcessesByName("powerpnt"))
                            p.Kill();
                        bOpenOffice = true;
                    }
                }
                else
                    bOpenOffice = true;

                if (bOpenOffice)
                {
                    // Disabled to stop repeated clicks. The failure paths below and LoginEnable in
                    // Login turn it back on.
                    pbLogin.Enabled = false;
                    //驗證登入
                    lbMsg.Text = sconnecting;

                    // The request is the list ["userpass", account, password], serialized by
                    // DataCryptor, encrypted with a key from getSHA256 of EncodePwd_SSO,
                    // Base64-encoded, and sent as the qstring form field.
                    WebClient wc = new WebClient();
                    wc.Proxy = ClsPublic.SwebProxy;

                    string str = "qstring=";
                    List<string> args = new List<string>();
                    args.Add("userpass");
                    args.Add(tbUsername.Text);
                    args.Add(tbPassword.Text);

                    string temp = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(args), DataCryptor.getSHA256(EncodePwd_SSO)));
                    // UrlEncode escapes the +, / and = characters of Base64, which have their own
                    // meanings in a form-encoded body.
                    str += UrlEncode(temp);
                    wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                    wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    List<string> response;
                    try
                    {
                        // The first 7 characters of the response body are skipped before Base64
                        // decoding. The rest is decrypted with the same key and deserialized to a
                        // list of strings. Any network, format or decryption failure lands in the
                        // catch, which shows the internet-problem message.
                        string srcFile = Encoding.UTF8.GetString(wc.UploadData(ClsPublic.web_sso + "IDChecker.aspx", "POST", Encoding.UTF8.GetBytes(str)));
                        response = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(srcFile.Substring(7)), DataCryptor.getSHA256(EncodePwd_SSO)));
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(ClsPublic.str_Internet_problem, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lbMsg.Text = "";
                        pbLogin.Enabled = true;
                        return;
                    }
                    // A first entry that starts with ERROR, in any case, is shown through
                    // ClsPublic.getSplitVal, and the button is re-enabled.
                    if (response[0].ToUpper().StartsWith("ERROR"))
                    {
                        System.Windows.Forms.MessageBox.Show(ClsPublic.getSplitVal(response[0]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lbMsg.Text = "";
                        pbLogin.Enabled = true;
                    }
                    else
                    {
                        // Success needs at least four entries: member id, full name and picture at
                        // positions 1 to 3, each passed through getSplitVal. With fewer entries
                        // the method ends here, and pbLogin stays disabled.
                        if (response.Count >= 4)
                        {
                            ClsPublic.sMemberID = ClsPublic.getSplitVal(response[1]);
                            ClsPublic.sMemberFullName = ClsPublic.getSplitVal(response[2]);
                            ClsPublic.sMemberPicture = ClsPublic.getSplitVal(response[3]);
                            pbLogin.Enabled = false;

                            // Login runs on a worker thread and receives the member id as its
                            // object argument.
                            ParameterizedThreadStart ParStart = new ParameterizedThreadStart(Login);
                            Thread MyThread = new Thread(ParStart);
                            MyThread.Start(ClsPublic.sMemberID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 第三方登入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLoginAPI_Click(object sender, EventArgs e)
        {
            // Both third-party buttons share this handler. The clicked control's Tag is passed to
            // frmLoginAPI to select the provider. Only the group code is required, since the
            // account comes from that dialog.
            if (tbGroupCode.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("請輸入測評碼", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //學號
                if (tbStudentId.Text == sStuIdInfo)
                    ClsPublic.sStudentId = "";
                else
                    ClsPublic.sStudentId = tbStudentId.Text;

                bool bOpenOffice = false;
                //檢查Office執行狀態
                if (Process.GetProcessesByName("winword").Length != 0 || Process.GetProcessesByName("powerpnt").Length != 0 || Process.GetProcessesByName("excel").Length != 0)
                {
                    System.Windows.Forms.MessageBox.Show(sCheckOfficeRunning);
                    DialogResult rst = System.Windows.Forms.MessageBox.Show("是否需要直接替您關閉所有office文件？", "關閉office文件", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (rst == DialogResult.Yes)
                    {
                        foreach (Process p in Process.GetProcessesByName("winword"))
                            p.Kill();
                        foreach (Process p in Process.GetProcessesByName("excel"))
                            p.Kill();

                        foreach (Process p in Process.GetProcessesByName("powerpnt"))
                            p.Kill();
                        bOpenOffice = true;
                    }
                }
                else
                    bOpenOffice = true;

                if (bOpenOffice)
                {
                    // sender is cast to PictureBox, so this handler works only with picture box
                    // controls.
                    PictureBox pb = (PictureBox)sender;

                    frmLoginAPI frmLA = new frmLoginAPI(pb.Tag.ToString());
                    frmLA.ShowDialog();

                    // An empty response list, such as from a dialog closed without logging in,
                    // leaves the form unchanged.
                    if (frmLA.lsResponse.Count > 0)
                    {
                        // The prefix test here is case-sensitive, unlike the ToUpper check in
                        // pbLogin_Click.
                        if (frmLA.lsResponse[0].StartsWith("ERROR"))
                        {
                            System.Windows.Forms.MessageBox.Show(ClsPublic.getSplitVal(frmLA.lsResponse[0]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // When the second entry starts with OPENURL, the member login page is
                            // opened in IEXPLORE.EXE. If that launch throws, the same address is
                            // opened through the shell's default handler.
                            if (frmLA.lsResponse.Count > 1 && frmLA.lsResponse[1].StartsWith("OPENURL"))
                            {
                                //幫user開啟會員登入網頁。
                                try
                                {
                                    Process.Start("IEXPLORE.EXE", "https://sso.member-center.example/Member/Login?ReturnUrl=http://learning-portal.example");
                                }
                                catch
                                {
                                    ProcessStartInfo proStartInfo;
                                    proStartInfo = new ProcessStartInfo("https://sso.member-center.example/Member/Login?ReturnUrl=http://learning-portal.example");
                                    Process myProcess = Process.Start(proStartInfo);
                                }
                            }
                        }
                        else
                        {
                            // The fields are cleared first so that any field missing from the
                            // response ends up empty. Entries from index 1 onward are matched by
                            // their lowercase prefix.
                            ClsPublic.sMemberID = "";
                            ClsPublic.sMemberFullName = "";
                            ClsPublic.sMemberPicture = "";
                            for (int i = 1; i < frmLA.lsResponse.Count; i++)
                            {
                                if (frmLA.lsResponse[i].ToLower().StartsWith("memberid"))
                                    ClsPublic.sMemberID = ClsPublic.getSplitVal(frmLA.lsResponse[i]);
                                else if (frmLA.lsResponse[i].ToLower().StartsWith("name"))
                                    ClsPublic.sMemberFullName = ClsPublic.getSplitVal(frmLA.lsResponse[i]);
                                else if (frmLA.lsResponse[i].ToLower().StartsWith("picture"))
                                    ClsPublic.sMemberPicture = ClsPublic.getSplitVal(frmLA.lsResponse[i]);
                            }

                            // Only the clicked button is disabled here. LoginEnable later
                            // re-enables pbLogin, pbLoginFB and pbLoginGG together.
                            pb.Enabled = false;

                            ParameterizedThreadStart ParStart = new ParameterizedThreadStart(Login);
                            Thread MyThread = new Thread(ParStart);
                            MyThread.Start(ClsPublic.sMemberID);
                        }
                    }
                }
            }
        }

        delegate void UpdateStatusHandler(string Msg);
        delegate void LoginEnableHandler();
        /// <summary>
        /// Matches LoadModule, which takes the exam rule as an object argument.
        /// </summary>
        delegate void LoadModuleHandler(object oLoginArgs);
        delegate void StartHandler(object oLoginArgs);

        /// <summary>
        /// 登入流程
        /// </summary>
        /// <param name="oMemberID">會員ID</param>
        private void Login(object oMemberID)
        {
            // Login runs off the UI thread, so every label or button change goes through these
            // delegates and Invoke.
            UpdateStatusHandler UpdateStatus = new UpdateStatusHandler(this.UpdateStatus);
            LoginEnableHandler LoginEnable = new LoginEnableHandler(this.LoginEnable);

            try
            {
                string MemberID = oMemberID.ToString();

                this.Invoke(UpdateStatus, new object[] { "登入中..." });

                // When the connectivity check fails, the message is shown from this worker thread,
                // and the method falls through to the final reset.
                if (!ClsPublic.CheckInternet())
                {
                    System.Windows.Forms.MessageBox.Show(ClsPublic.str_Internet_problem, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    WebClient wc = new WebClient();
                    wc.Proxy = ClsPublic.SwebProxy;

                    // The request is the list [LOGIN_T, group code, machine code, member id,
                    // "tw"], encrypted with the EncodePwd key rather than the SSO key. Unlike the
                    // SSO reply, this response is decoded without skipping any leading characters.
                    string str = "qstring=";
                    List<string> args = new List<string>();
                    args.Add("LOGIN_T");
                    args.Add(tbGroupCode.Text);
                    // Passes the drive letter of the startup folder. For example, "D:\Apps\1T"
                    // gives "D", which getMachineCode uses to read the volume serial.
                    args.Add(getMachineCode(Application.StartupPath.Substring(0, 1)));
                    args.Add(MemberID);
                    args.Add("tw"); //國別
                    string temp = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(args), DataCryptor.getSHA256(EncodePwd)));
                    str += UrlEncode(temp);
                    wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                    wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    string srcFile = Encoding.UTF8.GetString(wc.UploadData(ClsPublic.web_zendetro + "1SIDChecker.aspx", "POST", Encoding.UTF8.GetBytes(str)));
                    List<string> response = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(srcFile), DataCryptor.getSHA256(EncodePwd)));
                    if (response[0].ToUpper().StartsWith("ERROR"))
                    {
                        this.Invoke(UpdateStatus, new object[] { "" });
                        System.Windows.Forms.MessageBox.Show(ClsPublic.getSplitVal(response[0]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Invoke(LoginEnable);
                    }
                    else
                    {
                        // Scans the response for subjectid= and examrule= entries. A repeated key
                        // keeps its last value, and a missing key stays empty.
                        string sSubId = ""; string ExamRule = "";
                        foreach (string s in response)
                        {
                            if (s.StartsWith("subjectid="))
                                sSubId = ClsPublic.getSplitVal(s);
                            else if (s.StartsWith("examrule="))
                                ExamRule = ClsPublic.getSplitVal(s);
                        }

                        // Stored in a field because LoadModule reads it later on the UI thread to
                        // choose the menu.
                        sSubjectId = sSubId;
                        //非術科，不開啟舊版考試系統
                        if (!sSubId.Contains("T00"))
                        {
                            this.Invoke(UpdateStatus, new object[] { "" });
                            System.Windows.Forms.MessageBox.Show("此測評碼之測驗科目本系統不支援(" + sSubId + ")", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Invoke(LoginEnable);
                            return;
                        }

                        LoadModuleHandler LoadModule = new LoadModuleHandler(this.LoadModule);
                        // Login normally runs on a worker thread, so Invoke is used. It blocks
                        // this thread until LoadModule returns, which happens only after the modal
                        // test menu closes.
                        if (this.InvokeRequired)
                            this.Invoke(LoadModule, new object[] { ExamRule }); // 登入成功，呼叫主模組
                        else
                            LoadModule(ExamRule);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Reached after success, after an error, and after any exception, since the catch
            // above swallows it. It clears the status and re-enables the login buttons.
            this.Invoke(UpdateStatus, new object[] { "" });
            this.Invoke(LoginEnable);
        }

        /// <summary>
        /// 登入成功：依科目開啟丙級(T0001)或乙級(T0011)選單，並設定成績上傳所需的資訊
        /// </summary>
        /// <param name="oExamRule">測驗規則</param>
        private void LoadModule(object oExamRule)
        {
            string ExamRule = oExamRule.ToString();

            // The user name is stored with a "memberid=" prefix, and the same password box text
            // goes into both Userpwd and Password.
            ClsPublicTT.Username = "memberid=" + ClsPublic.sMemberID;
            ClsPublicTT.Userpwd = tbPassword.Text;
            ClsPublicTT.Password = tbPassword.Text;
            ClsPublicTT.GroupCode = tbGroupCode.Text;
            ClsPublicTT.StudentId = ClsPublic.sStudentId;

            // The login window is hidden while the menu runs modally and shown again afterwards. A
            // subject that passed the T00 check but contains neither T0001 nor T0011 makes the
            // window hide and reappear at once.
            Hide();
            if (sSubjectId.Contains("T0001"))
            {
                frmTestMenuC frmC = new frmTestMenuC(ExamRule, tbUsername.Text, tbPassword.Text, tbGroupCode.Text, ClsPublic.sStudentId);
                frmC.ShowDialog();
            }
            else if (sSubjectId.Contains("T0011"))
            {
                // The B menu receives the account and password joined by "*".
                frmTestMenuB frmB = new frmTestMenuB(tbUsername.Text + "*" + tbPassword.Text, ExamRule);
                frmB.ShowDialog();
            }
            Show();
        }

        /// <summary>
        /// 將array資料串聯起來成字串
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private string GetActualData(string[] strValue)
        {
            string strActualData = "";

            int i = 0;
            foreach (string str in strValue)
            {
                if (i != 0)
                    strActualData += str + ",";
                i++;
            }

            return strActualData.Remove(strActualData.Length - 1);

        }

        /// <summary>
        /// Logout
        /// </summary>
        private void Student_Logout()
        {
            try
            {
                if (!ClsPublic.CheckInternet())
                {
                    return;
                }
                else
                {
                    WebClient wc = new WebClient();
                    wc.Proxy = ClsPublic.SwebProxy;

                    string str = "qstring=";
                    List<string> args = new List<string>();
                    args.Add("LOGOUT_LA");
                    args.Add(tbGroupCode.Text);
                    args.Add(getMachineCode(Application.StartupPath.Substring(0, 1)));
                    string temp = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(args), DataCryptor.getSHA256(EncodePwd)));
                    str += UrlEncode(temp);
                    wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                    wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    string srcFile = Encoding.UTF8.GetString(wc.UploadData(ClsPublic.web_zendetro + "1SIDChecker.aspx", "POST", Encoding.UTF8.GetBytes(str)));
                    List<string> response = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(srcFile), DataCryptor.getSHA256(EncodePwd)));
                    LoginEnableHandler LoginEnable = new LoginEnableHandler(this.LoginEnable);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 密碼跳脫轉換
        /// </summary>
        /// <param name="FileData"></param>
        /// <returns></returns>
        public static string UrlEncode(string FileData)
        {

            FileData = FileData.Replace("+", "%2B");
            FileData = FileData.Replace("/", "%2F");
            FileData = FileData.Replace("=", "%3D");

            FileData = FileData.Replace("+", "%2b");
            FileData = FileData.Replace("/", "%2f");
            FileData = FileData.Replace("=", "%3d");

            return FileData;
        }

        /// <summary>
        /// 密碼跳脫轉換
        /// </summary>
        /// <param name="FileData"></param>
        /// <returns></returns>
        public string UrlDecode(string FileData)
        {

            FileData = FileData.Replace("%2B", "+");
            FileData = FileData.Replace("%2F", "/");
            FileData = FileData.Replace("%3D", "=");

            FileData = FileData.Replace("%2b", "+");
            FileData = FileData.Replace("%2f", "/");
            FileData = FileData.Replace("%3d", "=");
            return FileData;
        }

        /// <summary>
        /// 更新狀態
        /// </summary>
        /// <param name="Msg"></param>
        private void UpdateStatus(string Msg)
        {
            lbMsg.Text = Msg;
        }

        /// <summary>
        /// LoginEnable
        /// </summary>
        private void LoginEnable()
        {
            // Re-enables all three online login buttons, whichever one started the login.
            pbLogin.Enabled = true;
            pbLoginFB.Enabled = true;
            pbLoginGG.Enabled = true;
        }
        #endregion

        #region 機器碼

        /// <summary>
        /// 取得機器碼
        /// </summary>
        /// <param name="drive">判斷硬碟序號用的磁碟機代號</param>
        /// <returns></returns>
        public static string getMachineCode(string drive)
        {
            string VolumeSerial;
            string cpuId;
            if (drive == string.Empty)
            {
                //取得Active驅動程式
                foreach (DriveInfo compDrive in DriveInfo.GetDrives())
                {
                    if (compDrive.IsReady)
                    {
                        drive = compDrive.RootDirectory.ToString();
                        break;
                    }
                }
            }

            //去除磁碟機代號後面的":\"
            if (drive.EndsWith(":\\"))
            {
                //C:\ -> C
                drive = drive.Substring(0, drive.Length - 2);
            }

            //取得硬碟使用序號 (無 WMI 的平台同 CPU ID 改用預設值)
            try
            {
                // If the WMI lookup throws, the fixed serial below is used instead, so the result
                // keeps its shape.
                VolumeSerial = getVolumeSerial(drive);
            }
            catch (Exception)
            {
                VolumeSerial = "00000000";
            }

            cpuId = "";
            //取得CPU ID
            try
            {
                // If getCPUID throws, the fixed 16-character fallback below takes its place.
                cpuId = getCPUID();
            }
            catch (Exception)
            {
                cpuId = "ABCDEFGHIJKLMNOP";
            }
            //回傳MachineCode
            return cpuId.Substring(13) + cpuId.Substring(1, 4) + VolumeSerial + cpuId.Substring(4, 4);
        }

        /// <summary>
        /// 回傳硬碟使用序號
        /// </summary>
        /// <param name="drive"></param>
        /// <returns></returns>
        private static string getVolumeSerial(string drive)
        {
            // Binds to the WMI logical disk whose device id is "<drive>:", loads it with Get, and
            // reads VolumeSerialNumber as a string.
            System.Management.ManagementObject disk = new System.Management.ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\"");
            disk.Get();
            string VolumeSerial = disk["VolumeSerialNumber"].ToString();
            disk.Dispose();

            return VolumeSerial;
        }

        /// <summary>
        /// 取得CPUID
        /// </summary>
        /// <returns></returns>
        private static string getCPUID()
        {
            string cpuInfo = "";
            // Only the processorID of the first processor instance is used, because the loop
            // breaks after it.
            System.Management.ManagementClass managClass = new System.Management.ManagementClass("win32_processor");
            System.Management.ManagementObjectCollection managCollec = managClass.GetInstances();
            foreach (System.Management.ManagementObject managObj in managCollec)
            {
                if (cpuInfo == "")
                {
                    cpuInfo = managObj.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }
        #endregion

        #region 螢幕遮蓋
        /// <summary>
        /// 關閉按鈕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_Click(object sender, EventArgs e)
        {
            // Only a Yes answer ends the application. No leaves the login window open.
            DialogResult result = System.Windows.Forms.MessageBox.Show(sCloseApp, sCloseAppTag, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Application.ExitThread();
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// 註冊新帳號
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(sRegisterlink);
        }
        /// <summary>
        /// 忘記密碼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkForget_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(sForgetlink);
        }
        /// <summary>
        /// 登入滑鼠離開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLogin_MouseLeave(object sender, EventArgs e)
        {
            pbLogin.Image = Properties.Resources._02_btn_slogin_nor;
        }

        /// <summary>
        /// 登入滑鼠慢移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLogin_MouseMove(object sender, MouseEventArgs e)
        {
            pbLogin.Image = Properties.Resources._02_btn_slogin_hover;
        }

        /// <summary>
        /// 視窗移動滑鼠按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Records the press point in form coordinates. It is used together with MouseMoveDown
            // to drag the window.
            MouseMoveDown = true;
            MouseDownPoint = e.Location;
        }

        /// <summary>
        /// 視窗移動滑鼠抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseMoveDown = false;
        }

        /// <summary>
        /// 視窗移動滑鼠移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (MouseMoveDown)
            {
                // Moves the window by the distance between the cursor and the press point. For
                // example, pressed at (10,10) and moved to (15,12), the window shifts 5 right and
                // 2 down, so the cursor stays over the same spot.
                Location = new System.Drawing.Point(Location.X + (e.Location.X - MouseDownPoint.X), Location.Y + (e.Location.Y - MouseDownPoint.Y));
            }
        }

        /// <summary>
        /// 官方網頁開啟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            Process.Start(str_glad_world);
        }
        /// <summary>
        /// 學號輸入框進入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbStudentId_Enter(object sender, EventArgs e)
        {
            // Entering the box always clears it, including a student id typed earlier.
            tbStudentId.Text = "";
            tbStudentId.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 學號輸入框離開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbStudentId_Leave(object sender, EventArgs e)
        {
            // Puts the gray placeholder back only when the box was left empty.
            if (tbStudentId.Text.Length == 0)
            {
                tbStudentId.Text = sStuId;
                tbStudentId.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// FB 離開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLoginFB_MouseLeave(object sender, EventArgs e)
        {
            // The third-party buttons swap background images on hover. The login buttons swap
            // their Image or BackgroundImage the same way.
            pbLoginFB.BackgroundImage = Properties.Resources.btn_login_fb;
        }

        /// <summary>
        /// FB 滑鼠移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLoginFB_MouseMove(object sender, MouseEventArgs e)
        {
            pbLoginFB.BackgroundImage = Properties.Resources.btn_login_fb_hover;
        }

        /// <summary>
        /// Google 滑鼠離開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLoginGG_MouseLeave(object sender, EventArgs e)
        {
            pbLoginGG.BackgroundImage = Properties.Resources.btn_login_gg;
        }

        /// <summary>
        /// Google滑鼠移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLoginGG_MouseMove(object sender, MouseEventArgs e)
        {
            pbLoginGG.BackgroundImage = Properties.Resources.btn_login_gg_hover;
        }

        /// <summary>
        /// Matches the UpdateStatus(bool) overload, which InvokeUpdateStatus binds it to.
        /// </summary>
        delegate void CloseHandler(bool open);
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbNewVersion_Click(object sender, EventArgs e)
        {
            // Deletes the new.md marker so the next start checks again, disables the form, and
            // starts UPDATE.exe. It then kills every process named 1TSeries, this one included, so
            // the final re-enable runs only if this process survives.
            DialogResult rst = System.Windows.Forms.MessageBox.Show("發現軟體有新版本！\n請問是否將目前的系統關閉，並且進行軟體的更新？", "新版本更新", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (rst == DialogResult.Yes)
            {
                if (File.Exists(Application.StartupPath + "\\new.md"))
                    File.Delete(Application.StartupPath + "\\new.md");

                InvokeUpdateStatus(false);
                System.Diagnostics.Process.Start(Application.StartupPath + "\\UPDATE.exe");

                Process[] ps = Process.GetProcessesByName("1TSeries");
                for (int i = 0; i < ps.Length; i++)
                {
                    Process p = (Process)ps.GetValue(i);
                    p.Kill();
                }

                InvokeUpdateStatus(true);
            }
        }

        /// <summary>
        /// Invoke Dosplay狀態
        /// </summary>
        /// <param name="open"></param>
        private void InvokeUpdateStatus(bool open)
        {
            // Overload resolution picks UpdateStatus(bool), which matches CloseHandler, not the
            // string version used for lbMsg.
            if (this.InvokeRequired)
            {
                CloseHandler del = new CloseHandler(UpdateStatus);
                this.Invoke(del, new object[] { open });
            }
            else
            {
                UpdateStatus(open);
            }
        }
        /// <summary>
        /// Dosplay狀態
        /// </summary>
        /// <param name="open"></param>
        private void UpdateStatus(bool open)
        {
            // Enables or disables the whole form, and with it every child control.
            Enabled = open;
        }

        /// <summary>
        /// 單機測試
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbOnline_Click(object sender, EventArgs e)
        {
            // Switches to Online mode and rebuilds the layout. The choice is saved to tab.md when
            // the form closes.
            lm = LoginMode.Online;
            RefreshLayout();
        }

        private void pbOnline_MouseLeave(object sender, EventArgs e)
        {
            pbOnline.BackgroundImage = Properties.Resources._01_btn_singletab_nor;
        }

        private void pbOnline_MouseMove(object sender, MouseEventArgs e)
        {
            pbOnline.BackgroundImage = Properties.Resources._01_btn_singletab_hover;
        }

        /// <summary>
        /// 多機測試
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbOffline_Click(object sender, EventArgs e)
        {
            // Switches to Offline mode, which shows the IP, port and credential fields used by
            // pbOfflineLogin_Click.
            lm = LoginMode.Offline;
            RefreshLayout();
        }

        private void pbOffline_MouseLeave(object sender, EventArgs e)
        {
            pbOffline.BackgroundImage = Properties.Resources._01_btn_mutlitab_nor;
        }

        private void pbOffline_MouseMove(object sender, MouseEventArgs e)
        {
            pbOffline.BackgroundImage = Properties.Resources._01_btn_mutlitab_hover;
        }

        private void pbOfflineLogin_MouseLeave(object sender, EventArgs e)
        {
            // The offline login button reuses the pbLogin images but sets them as its
            // BackgroundImage.
            pbOfflineLogin.BackgroundImage = Properties.Resources._02_btn_slogin_nor;
        }

        private void pbOfflineLogin_MouseMove(object sender, MouseEventArgs e)
        {
            pbOfflineLogin.BackgroundImage = Properties.Resources._02_btn_slogin_hover;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the duplicate-instance close in Form1_Load. It writes
            // the lowercased mode name, the IP and the port on three lines, in the format the
            // constructor reads back.
            File.WriteAllText(Application.StartupPath + "\\tab.md", lm.ToString().ToLower() + "\n" + txIPort.Text + "\n" + txPor.Text);
        }
        #endregion
    }
}
