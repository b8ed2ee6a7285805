/*
 * Drives the 1TSeries client through each job the way a user would: a test launches Form1 or a
 * menu form through Ui.Run, and its callback reacts to each form that appears by filling text
 * boxes and clicking picture-box buttons found by control name. Results are read back from message
 * boxes captured in Ui.Messages, from values read with Env.Get, and from what the local WebServer
 * and TeacherServer logged. WebServer.Log and TeacherServer.Uploads are process-wide and keep
 * earlier tests' requests, so tests count entries before a run and compare afterwards. Where a
 * test changes web_sso or StandInData.DataFile, it puts the old value back in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using StandIns;
using TORSALIO.SelleVan.Modules;
using Xunit;

namespace _1TSeries.Tests
{
    /// <summary>
    /// 1TSeries 的工作，一項一個測試：由 Form1 或選單開始，像使用者一樣點按 (Xvfb 下)。
    /// </summary>
    [Collection("ui")]
    public class JobsTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so Env.Start runs before each
        /// one.
        /// </summary>
        public JobsTests() { Env.Start(); }

        /// <summary>
        /// Shorthand for Ui.Get on a named member of the form, cast to T; every control lookup in
        /// these tests goes through it.
        /// </summary>
        static T C<T>(Form f, string name) => Ui.Get<T>(f, name);

        /// <summary>線上登入：帳號、密碼、測評碼填好後按登入</summary>
        static void SignIn(Form f, string group)
        {
            // Every online test signs in with the same account, and only the group code changes:
            // C0001 leads to frmTestMenuC and B0011 to frmTestMenuB in
            // OnlineLogin_OpensTheSubjectsMenu.
            C<TextBox>(f, "tbUsername").Text = "0912345678";
            C<TextBox>(f, "tbPassword").Text = "1234";
            C<TextBox>(f, "tbGroupCode").Text = group;
            Ui.Click(C<PictureBox>(f, "pbLogin"));
        }

        /// <summary>工作 1：登入視窗開啟，單機/多機頁籤切換兩種版面</summary>
        [Fact]
        public void Start_TabsSwitchLayouts()
        {
            // The flags are set inside the UI callback and asserted only after Run returns.
            bool offline = false, online = false;
            new Ui().Run(() => Application.Run(new Form1()), f =>
            {
                Ui.Shot("job1-login");
                Ui.Click(C<PictureBox>(f, "pbOffline"));
                // The offline tab must show the address box and hide the account box; the check is
                // taken right after the click, so it reflects what pbOffline's handler did.
                offline = C<TextBox>(f, "txIPort").Visible && !C<TextBox>(f, "tbUsername").Visible;
                Ui.Shot("job1-offline-tab");
                Ui.Click(C<PictureBox>(f, "pbOnline"));
                online = C<TextBox>(f, "tbUsername").Visible && !C<TextBox>(f, "txIPort").Visible;
                return true;
            });
            Assert.True(offline);
            Assert.True(online);
        }

        /// <summary>工作 2：線上登入 (空白欄位先警告) → 單一登入 → 測評碼登入 → 依科目開啟丙級或乙級選單</summary>
        [Theory]
        [InlineData("C0001", typeof(frmTestMenuC))]
        [InlineData("B0011", typeof(frmTestMenuB))]
        public void OnlineLogin_OpensTheSubjectsMenu(string group, Type menu)
        {
            var ui = new Ui();
            Form opened = null;
            ui.Run(() => Application.Run(new Form1()), f =>
            {
                if (f is Form1)
                {
                    // Clicking login while every field is blank must raise the warning that is
                    // later checked as the first captured message.
                    Ui.Click(C<PictureBox>(f, "pbLogin"));   // 欄位空白
                    // 學號欄留著提示文字 (測試行程中 Form1_Load 在填入它之前中斷)
                    C<TextBox>(f, "tbStudentId").Text = Ui.Get<string>(f, "sStuId");
                    SignIn(f, group);
                    // Returning false keeps the run going until the next form, which must be the
                    // subject menu.
                    return false;
                }
                opened = f;
                Ui.Shot("job2-menu-" + group);
                return true;
            });
            // First() is used because the blank-field warning comes before anything the real
            // sign-in shows.
            Assert.Equal("請輸入使用者帳號與密碼!", ui.Messages.First());
            Assert.IsType(menu, opened);
            // After login, ClsPublicTT keeps the user and group as static state; Username holds
            // the "memberid=..." form, not the typed account.
            Assert.Equal("memberid=M0001", ClsPublicTT.Username);
            Assert.Equal(group, ClsPublicTT.GroupCode);
            Assert.Equal("", Env.Get("sStudentId"));   // 提示文字不當作學號送出
        }

        /// <summary>工作 2 的單一登入網址不回應：顯示網路連線異常的訊息，登入鈕恢復可按</summary>
        [Fact]
        public void OnlineLogin_SignInUnanswered_ShowsConnectionMessage()
        {
            var ui = new Ui();
            bool enabled = false;
            // The current web_sso value is read first, so the finally block can restore it even if
            // the run throws.
            string sso = (string)Env.Get("web_sso");
            try
            {
                Env.Set("web_sso", "http://127.0.0.1:1/");   // 沒有服務的連接埠
                ui.Run(() => Application.Run(new Form1()), f =>
                {
                    SignIn(f, "C0001");
                    // This is read inside the callback, after the failed attempt, to show that
                    // pbLogin was enabled again.
                    enabled = C<PictureBox>(f, "pbLogin").Enabled;
                    return true;
                });
            }
            finally { Env.Set("web_sso", sso); }
            // Single() requires the connection-problem text to be the only message, so no
            // blank-field warning or second error may appear.
            Assert.Equal(Env.Get("str_Internet_problem"), ui.Messages.Single());
            Assert.True(enabled);
        }

        /// <summary>工作 2 時 Word 開著：考生同意關閉後，Word 行程關一次 (關閉後還列著的不再關)，登入照常開啟選單</summary>
        [Fact]
        public void OnlineLogin_ClosesOpenWordOnce()
        {
            // 名為 winword 的行程；它的父行程 (sh 的 read) 放行前不收回它，被關掉後仍列在行程中
            string word = Path.Combine(Env.Dir, "winword");
            // A copy of /bin/sleep named winword puts a process with that name in the process
            // list.
            File.Copy("/bin/sleep", word, true);
            // The shell starts the copy in the background with a 60-second sleep and then blocks
            // on read; it reaches wait only after a line arrives on its stdin.
            Process sh = Process.Start(new ProcessStartInfo("sh", "-c '\"" + word + "\" 60 & read x; wait'") { UseShellExecute = false, RedirectStandardInput = true });
            // This polls up to 50 × 100 ms = 5 s until the process is visible by name, so that the
            // login can find it.
            for (int i = 0; i < 50 && Process.GetProcessesByName("winword").Length == 0; i++) Thread.Sleep(100);
            var ui = new Ui();
            Form opened = null;
            bool killed;
            try
            {
                ui.Run(() => Application.Run(new Form1()), f =>
                {
                    if (f is Form1)
                    {
                        SignIn(f, "C0001");
                        return false;
                    }
                    opened = f;
                    return true;
                });
            }
            finally
            {
                // Writing a line releases read; wait then returns at once only if winword was
                // already killed, otherwise it waits out the 60-second sleep, longer than the
                // 10-second WaitForExit, so killed ends up false.
                sh.StandardInput.WriteLine();
                killed = sh.WaitForExit(10000);   // sh 的 wait 立即返回，只在 winword 已被關掉時
            }
            // Contains is used because other messages may be captured around the prompt about
            // closing open documents.
            Assert.Contains("是否需要直接替您關閉所有office文件？", ui.Messages);
            Assert.IsType<frmTestMenuC>(opened);
            Assert.True(killed);
        }

        /// <summary>工作 2 的乙級選單：測驗規則沒有 sid (沒有題庫資料) 時仍載入完成，各清單空白</summary>
        [Fact]
        public void MenuB_OpensWithoutStep()
        {
            Form opened = null;
            // The error count is sampled before the run; an equal count afterwards means loading
            // the B menu raised no error on another thread.
            int errors = Ui.ThreadErrors.Count;
            // The rule string "time=5400" has no sid, which is the case under test; the callback
            // ends the run on the first form it sees.
            new Ui().Run(() => new frmTestMenuB("0912345678*1234", "time=5400").ShowDialog(), f => (opened = f) != null);
            Assert.IsType<frmTestMenuB>(opened);
            Assert.Equal(errors, Ui.ThreadErrors.Count);
            Assert.False(C<ComboBox>(opened, "cbQuestion").Enabled);   // 載入做完：清單鎖定
        }

        /// <summary>工作 3：多機登入 → 教師端列出開放的術科測驗 (其他科目不列) → 進入開啟丙級選單</summary>
        [Fact]
        public void OfflineLogin_ListsTeachersExams_AndOpensMenu()
        {
            string[] subjects = null;
            Form menu = null;
            var ui = new Ui();
            ui.Run(() => Application.Run(new Form1()), f =>
            {
                if (f is Form1)
                {
                    Ui.Click(C<PictureBox>(f, "pbOffline"));
                    C<TextBox>(f, "txIPort").Text = "127.0.0.1";
                    C<TextBox>(f, "txPor").Text = Env.TeacherPort.ToString();
                    C<TextBox>(f, "txUserName").Text = "s01";
                    C<TextBox>(f, "txPassWord").Text = "1234";
                    Ui.Click(C<PictureBox>(f, "pbOfflineLogin"));
                    return false;
                }
                if (f is frmExamGroup g)
                {
                    Ui.Shot("job3-exam-group");
                    // This reads the ColSubject cell of every grid row; the expected list has two
                    // C-level and two B-level software entries, and any other subject must be
                    // absent.
                    subjects = g.GrdCourceList.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ColSubject"].Value).ToArray();
                    // Entering row 0 must lead to frmTestMenuC_Offline, which the assertions
                    // check.
                    EnterRow(g, 0);
                    return false;
                }
                menu = f;
                Ui.Shot("job3-menu");
                return true;
            });
            // The failure message names the form that was reached and the captured messages, so a
            // login that never got to frmExamGroup can be diagnosed.
            Assert.True(subjects != null, menu?.GetType() + " " + string.Join("|", ui.Messages));
            Assert.Equal(new[] { "丙軟", "丙軟", "乙軟", "乙軟" }, subjects);
            Assert.IsType<frmTestMenuC_Offline>(menu);
            Assert.Equal("王小明", Env.Get("StudentName"));
        }

        /// <summary>點「進入」欄</summary>
        static void EnterRow(frmExamGroup g, int row)
        {
            // The column is found by its header text rather than by index, so reordering the
            // columns does not break the lookup.
            int col = g.GrdCourceList.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "進入").Index;
            // This calls DataGridView's protected OnCellMouseClick by reflection, so
            // CellMouseClick handlers run for that cell as for a real left click; selecting a row
            // in code would not raise that event.
            typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(g.GrdCourceList, new object[] { new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        /// <summary>
        /// 工作 4 (與 7 的線上上傳)：丙級選單載入考生的 .docx → M01WP002 評分 → 上傳 1SUploadExamhistory.aspx →
        /// frmShowFinalResultC 顯示扣分、總分與合格與否
        /// </summary>
        [Fact]
        public void GradingC_ShowsDeductionsTotalAndPassMark()
        {
            // The file name ends in seat number 12, the same number typed into txTestNum below.
            string doc = Env.Docx("王小明12.docx", "文書處理", "內容");
            var ui = new Ui { Files = new[] { doc } };
            frmShowFinalResultC report = null;
            string total = null, pass = null, sum = null;
            // Uploads are counted before the run; the run must add exactly one.
            int uploads = WebServer.ReceivedOn("1SUploadExamhistory.aspx").Count;
            ui.Run(() => Application.Run(new Form1()), f =>
            {
                if (f is Form1)
                {
                    SignIn(f, "C0001");
                    return false;
                }
                if (f is frmTestMenuC m)
                {
                    C<TextBox>(m, "txTester").Text = "王小明";
                    C<TextBox>(m, "txTestNum").Text = "12";
                    C<TextBox>(m, "txTestID").Text = "A123456789";
                    Ui.Click(C<PictureBox>(m, "pbLoad"));
                    return false;
                }
                report = (frmShowFinalResultC)f;
                Ui.Shot("job4-result-C");
                total = report.lbTotalScores.Text;
                pass = C<Label>(report, "lbPassText").Text;
                sum = C<Label>(report, "lbSum4").Text;
                return true;
            });
            Assert.NotNull(report);
            Assert.Equal(uploads + 1, WebServer.ReceivedOn("1SUploadExamhistory.aspx").Count);
            // Total = 100 + lbSum4 (a negative deduction sum), floored at 0: a sum of -45 gives
            // 55, and -130 gives 0.
            Assert.Equal(Math.Max(0, 100 + int.Parse(sum)).ToString(), total);
            // The pass mark is 60: a total of 59 must show the fail text, and 60 the pass text.
            Assert.Equal(int.Parse(total) < 60 ? "不合格" : "合格", pass);
        }

        /// <summary>橫式 A4、邊界 2.54 公分的附件：版面項目扣上、下、左右三處 (△ 各 -5)，內容全缺，總分 0</summary>
        const string Landscape254 = "<w:sectPr><w:pgSz w:w=\"16838\" w:h=\"11906\" w:orient=\"landscape\"/><w:pgMar w:top=\"1440\" w:right=\"1440\" w:bottom=\"1440\" w:left=\"1440\"/></w:sectPr>";

        /// <summary>工作 5：乙級 (多機) 選單載入附件 1-1.docx → M02WP001 評分 → frmShowFinalResultB 計分</summary>
        [Fact]
        public void GradingB_ScoredByFinalResultB()
        {
            // Landscape254 sets landscape A4 with 1440-twip margins on every side; 1440 twips is
            // one inch, or 2.54 cm.
            string doc = Env.Docx("1-1.docx", "附件一", Landscape254);
            // This test opens the menu directly, so the values frmExamGroup would have set are
            // filled in first.
            OfflineExam();
            var menu = (frmTestMenuB_Offline)null;
            // menu is assigned inside the launcher so that the wait condition can read its
            // ExamResult.
            new Ui { Files = new[] { doc } }.Run(() => (menu = new frmTestMenuB_Offline("sid=T11,0,time=5400", "王小明")).ShowDialog(), f =>
            {
                C<TextBox>(f, "txTester").Text = "王小明";
                C<TextBox>(f, "txTestID").Text = "12";
                Ui.Click(C<PictureBox>(f, "pbLoad"));
                return false;
            }, 90000, () => menu.ExamResult != "");
            string xml = menu.ExamResult;
            // Three margin deductions of -5 each make -15 on item t1001_01.
            Assert.Equal("-15", XElement.Parse(xml).Descendants("item").Single(i => (string)i.Attribute("id") == "t1001_01").Attribute("scores").Value);
            // getScores on the same XML must give 0, because all the content is missing.
            Assert.Equal(0, new frmShowFinalResultB(xml).getScores(xml));
        }

        /// <summary>工作 6：乙級測驗模式 (前置作業 S1001) 由 M02WP001 開啟測驗視窗；考生改作文書 1-1 後按完成，評分結果視窗顯示該檔的分數</summary>
        [Fact]
        public void TestModeB_OpensModuleWindow()
        {
            string doc = Env.Docx("test-1-1.docx", "附件一", Landscape254);
            OfflineExam();
            string score = null;
            string[] margins = null;
            // Step S1001 selects test mode, with a 60-unit time setting.
            new Ui().Run(() => new frmTestMenuB_Offline("sid=S1001,0,time=60", "王小明").ShowDialog(), f =>
            {
                if (f is frmTestMenuB_Offline)
                {
                    C<TextBox>(f, "txTester").Text = "王小明";
                    C<TextBox>(f, "txTestID").Text = "12";
                    Ui.Click(C<PictureBox>(f, "pbLoad"));
                    return false;
                }
                if (f is frmMainPanel)
                {
                    Ui.Shot("job6-test-window");
                    TreeView tv = C<TreeView>(f, "tvSteps");
                    // The node for step T1101 is picked from the children of the first root's
                    // second child; each node's Tag holds a Step.
                    tv.SelectedNode = tv.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Single(n => ((TORSALIO.Systems.QCreator.Professional.Step)n.Tag).StepId == "T1101");
                    // The visible editor in the left panel is located, and the file it has open is
                    // overwritten with the prepared document, so finishing grades that file.
                    var editor = Ui.All(((frmMainPanel)f).splitContainer2.Panel1).OfType<AxEDOfficeLib.AxEDOffice>().Single(x => x.Visible);
                    File.Copy(doc, editor.GetDocumentFullName(), true);
                    Ui.Click(C<PictureBox>(f, "btnFinish"));
                    return false;
                }
                // Returning false on any other form waits past the grading screens until
                // frmShowLoadResult appears.
                if (!(f is frmShowLoadResult)) return false;   // 評分中的等待畫面
                Ui.Shot("job6-result");
                score = C<Label>(f, "lbScore").Text;
                // The first three result rows hold the top, bottom and left-right margin items,
                // with the deduction in the second column.
                margins = C<ListView>(f, "lvResult").Items.Cast<ListViewItem>().Take(3).Select(i => i.SubItems[1].Text).ToArray();
                return true;
            });
            // The score label uses full-width spaces, and the score must be 0.
            Assert.Equal("分　　數：0", score);
            Assert.Equal(new[] { "-5", "-5", "-5" }, margins);
        }

        /// <summary>多機測驗時 frmExamGroup 設定的資料</summary>
        static void OfflineExam()
        {
            // These are the values frmExamGroup stores for an offline exam; they stay set after
            // the test.
            Env.Set("IP_Port", "127.0.0.1:" + Env.TeacherPort);
            Env.Set("ExaminationGroupID", "3");
            Env.Set("ExaminationName", "乙級附件上傳");
            Env.Set("StudentID", "S01");
            Env.Set("TeacherID", "T01");
        }

        /// <summary>
        /// 工作 7：多機丙級測驗從登入到評分，成績 (分數與結果 XML) 上傳到教師端，教師端回 ExamData:OK 後顯示成績單
        /// </summary>
        [Fact]
        public void ResultUpload_ToTeachersServer()
        {
            string doc = Env.Docx("王小明12.docx", "文書處理");
            // The teacher uploads are counted first, so Skip(before).Single() isolates the one
            // upload made by this run.
            int before = TeacherServer.Uploads.Count;
            Form shown = null;
            new Ui { Files = new[] { doc } }.Run(() => Application.Run(new Form1()), f =>
            {
                if (f is Form1)
                {
                    Ui.Click(C<PictureBox>(f, "pbOffline"));
                    C<TextBox>(f, "txIPort").Text = "127.0.0.1";
                    C<TextBox>(f, "txPor").Text = Env.TeacherPort.ToString();
                    C<TextBox>(f, "txUserName").Text = "S01";
                    C<TextBox>(f, "txPassWord").Text = "1234";
                    Ui.Click(C<PictureBox>(f, "pbOfflineLogin"));
                    return false;
                }
                if (f is frmExamGroup g) { EnterRow(g, 0); return false; }   // 丙級文書處理 e=1,q=0
                if (f is frmTestMenuC_Offline m)
                {
                    C<TextBox>(m, "txTester").Text = "王小明";
                    C<TextBox>(m, "txTestNum").Text = "12";
                    C<TextBox>(m, "txTestID").Text = "A123456789";
                    Ui.Click(C<PictureBox>(m, "pbLoad"));
                    return false;
                }
                shown = f;
                Ui.Shot("job7-after-upload");
                return true;
            });
            Assert.IsType<frmShowFinalResultC>(shown);
            TeacherUpload up = TeacherServer.Uploads.Skip(before).Single();
            Assert.Equal("S01", up.User);
            Assert.Equal(((frmShowFinalResultC)shown).lbTotalScores.Text, up.Fields["Scores"]);
            // Group ID 1 is the exam behind grid row 0, which is the row entered above.
            Assert.Equal("1", up.Fields["ExaminationGroupID"]);
            // Parse throws if XmlResult is not well-formed XML, which fails the test.
            XElement.Parse(up.XmlResult);
        }

        /// <summary>
        /// 工作 8：執行 1TSeries.exe，背景的更新檢查向替身取得更新設定、下載更新程式、讀版本檔 (Windows 換行)，
        /// 替身提供較新版本時寫下 new.md 並亮起新版本按鈕；與程式的檔案版本相同時都不做
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UpdateCheck_NewerVersionLightsButton(bool newer)
        {
            // 程式資料夾的複本，設定檔指向測試用的替身連接埠
            string src = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // This builds a fresh copy of the test output folder, skipping every .exe except
            // 1TSeries.exe, so UPDATE.exe can only appear there by being downloaded.
            string app = Path.Combine(Env.Dir, "app");
            if (Directory.Exists(app)) Directory.Delete(app, true);
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string name = f.Substring(src.Length + 1);
                if (name.EndsWith(".exe") && name != "1TSeries.exe") continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(app, name)));
                File.Copy(f, Path.Combine(app, name));
            }
            // The test host's config file is written as 1TSeries.exe.config, overwriting any copy
            // already there.
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(app, "1TSeries.exe.config"), true);

            // 替身的版本：data.xml 的 (較新)，或 1TSeries.exe 自己的檔案版本
            XElement data = StandInData.Root;
            // When no newer version is wanted, the update element's version is set to the exe's
            // own FileVersion; the change lives only in this in-memory copy until it is saved
            // below.
            if (!newer) data.Element("update").SetAttributeValue("version", FileVersionInfo.GetVersionInfo(Path.Combine(app, "1TSeries.exe")).FileVersion);
            string dataFile = StandInData.DataFile;
            // Version-file requests are counted before the client starts; both the wait loop and
            // the last assert compare against this count.
            int versionReads = WebServer.ReceivedOn("1version.txt").Count;
            var psi = new ProcessStartInfo("mono", "1TSeries.exe") { WorkingDirectory = app, UseShellExecute = false };
            // MONO_IOMAP=all makes mono resolve file paths case-insensitively and accept either
            // slash.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            try
            {
                // DataFile points at a copy under Env.Dir for this run and is restored in finally,
                // so the data.xml beside the assembly is never modified.
                StandInData.DataFile = Path.Combine(Env.Dir, "data.xml");
                data.Save(StandInData.DataFile);
                using (Process p = Process.Start(psi))
                {
                    // 等到 new.md 寫下，或 (版本相同時) 替身送出版本檔後再等比對結果
                    Stopwatch sw = Stopwatch.StartNew();
                    while (!File.Exists(Path.Combine(app, "new.md")) && (newer || WebServer.ReceivedOn("1version.txt").Count == versionReads) && sw.ElapsedMilliseconds < 60000) Thread.Sleep(200);
                    // The loop above stops when new.md appears, when (in the not-newer case) the
                    // version file has been requested, or after 60 s; this pause then gives the
                    // client 1 s more, or 3 s when not newer, so a wrongly written new.md would
                    // have time to show up.
                    Thread.Sleep(newer ? 1000 : 3000);
                    Ui.Shot("job8-new-version-" + newer);
                    // The client may already have exited, so a failing Kill is ignored.
                    try { p.Kill(); } catch { }
                }
            }
            finally { StandInData.DataFile = dataFile; }
            // new.md must exist exactly when a newer version was offered.
            Assert.Equal(newer, File.Exists(Path.Combine(app, "new.md")));
            Assert.True(File.Exists(Path.Combine(app, "UPDATE.exe")));
            Assert.NotEmpty(WebServer.ReceivedOn("getUpdateConfig.aspx"));
            Assert.True(WebServer.ReceivedOn("1version.txt").Count > versionReads);
        }
    }
}
