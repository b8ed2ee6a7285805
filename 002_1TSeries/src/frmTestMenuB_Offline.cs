/*
 * Shows the offline grading or test-start form and routes the examinee's choice to the grading
 * module. The constructor parses the comma-separated test string into a mode letter, group number
 * and attachment number, fills the labels and instructions, and copies session values into
 * ClsPublicTT. pbLoad_Click checks the name and ID, then starts the matching routine on a separate
 * STA thread and waits for it. That routine either picks files, encrypts the list of paths and
 * calls M02WP001.Start in load mode, or starts a timed Excel test. ExamResult carries the outcome
 * back to the caller.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TORSALIO.SelleVan.Modules;
using TORSALIO.Utilities;
using System.Collections.Generic;
using TORSALIO.Security;


namespace _1TSeries
{
    public partial class frmTestMenuB_Offline : Form
    {
        #region Variables
        /// <summary>
        /// 測試的結果(也可用以記錄是考生自行關閉未完成測試或測試準備等)
        /// 空白：表示考生自行關閉未完成測驗
        /// finish：表示完成前置作業測驗
        /// 其餘為評分模組回傳的結果
        /// </summary>
        public string ExamResult = "";
        /// <summary>
        /// Raw test string from the constructor. InvokeMethod_E_Test rewrites its mode=load to
        /// mode=test and forwards the whole string to the module.
        /// </summary>
        private string getTestData = "";
        /// <summary>
        /// True shows the load-file button images and false shows the start-exam images. The
        /// constructor sets it to false for the E and S modes, and the two pbLoad mouse handlers
        /// read it.
        /// </summary>
        private bool IsLoadMode = true;

        /// <summary>
        /// Group number taken from the second character of StepId. The upload routines send it to
        /// the module as a zero-based q value and use it to build the expected file names.
        /// </summary>
        private int Qid = 0;
        /// <summary>
        /// Attachment number taken from the third character of StepId, or -1 when StepId has only
        /// two characters. InvokeMethod_Upload_W1 uses it both for the expected file name and as a
        /// one-based slot in the five-entry path list.
        /// </summary>
        private int Cid = 0;
        /// <summary>
        /// Step code with the sid= prefix removed. Its first letter chooses the mode (A, L, E, T or
        /// S) in both the constructor and pbLoad_Click. When it is empty, the click handler does
        /// nothing after validation.
        /// </summary>
        private string StepId = "";
        /// <summary>
        /// Formatted test duration shown in the instructions and in the confirmation box. It stays
        /// empty when the test string has no third field.
        /// </summary>
        private string time_str = "";

        /// <summary>
        /// Copied from ClsPublic.UserName and passed as the second start argument on every call to
        /// the module.
        /// </summary>
        private string MemberNP = "";
        /// <summary>
        /// QName and CName are snapshots of the label texts, taken in pbLoad_Click. The
        /// worker-thread routines build their messages from these fields instead of reading the
        /// labels.
        /// </summary>
        private string QName = "";
        private string CName = "";
        private string TesterName = "";
        private string TesterID = "";
        #endregion
        #region Events
        // 拖曳視窗用
        bool MouseMoveDown = false;
        /// <summary>
        /// Mouse position, in the pressed control's own coordinates, recorded on mouse-down.
        /// panel1_MouseMove adds the offset from this point to the form location.
        /// </summary>
        Point MouseDownPoint;

        /// <summary>
        /// 評分參考用
        /// </summary>
        /// <param name="TestData">題組號碼-附件號碼,時間,環境</param>
        /// <param name="RealName">測試使用者姓名</param>
        public frmTestMenuB_Offline(string TestData, string RealName)
        {
            // InitializeComponent must run first because every later line writes to
            // designer-created controls.
            InitializeComponent();
            this.Icon = _1TSeries.Properties.Resources._1T_Labor;

            // Empty means the form was closed without a result. The other values are written later
            // by the test and upload routines.
            ExamResult = "";
            getTestData = TestData;

            txTester.Text = RealName;
            MemberNP = ClsPublic.UserName;

            // Expected input looks like "sid=T12,…,time=1800". The second field is not read here,
            // and the third holds the duration in seconds.
            string[] STDATA = TestData.Split(',');
            // With fewer than two fields nothing is parsed. The labels keep their designer text,
            // and StepId stays empty.
            if (STDATA.Length >= 2)
            {
                // For "sid=T12" this gives StepId "T12", then Qid 1 from index 1 and Cid 2 from
                // index 2. StepId must have at least two characters, and those characters must be
                // digits, or these conversions throw.
                StepId = STDATA[0].Replace("sid=", "");
                Qid = Convert.ToInt16(StepId.Substring(1, 1));
                lbQName.Text = "題組" + ClsPublic.TransformText(Qid);
                // -1 marks "no attachment digit", for example StepId "A3". The S branch below
                // checks Cid == 0 to recognise the preparation step.
                Cid = -1;
                if (StepId.Length > 2)
                    Cid = Convert.ToInt16(StepId.Substring(2, 1));

                if (STDATA.Length >= 3)
                {
                    // "time=1800" gives 1800 seconds, formatted as 00時30分00秒. Convert.ToInt16
                    // limits the value to 32767 seconds, and the Hours field wraps at 24.
                    TimeSpan tspan = TimeSpan.FromSeconds(Convert.ToInt16(STDATA[2].Replace("time=", "")));
                    string str = string.Format("{0:D2}時{1:D2}分{2:D2}秒", tspan.Hours, tspan.Minutes, tspan.Seconds);
                    time_str = str;
                }
                // These label comparisons are case-sensitive, while the instruction branches below
                // compare a lower-cased letter.
                string sType = StepId.Substring(0, 1);
                if (sType.Equals("S") && Cid == 0)
                {
                    lbCName.Text = "前置作業";
                    lbSName.Text = "Excel資料彙整";
                }
                else if (sType.Equals("A"))
                {
                    lbCName.Text = "全部附件";
                    lbSName.Text = "Word附件上傳";
                }
                else if (sType.Equals("L"))
                {
                    lbCName.Text = "全部附件";
                    lbSName.Text = "Excel附件上傳";
                }
                else if (sType.Equals("E"))
                {
                    lbCName.Text = "全部附件";
                    lbSName.Text = "Excel資料整理";
                }
                else
                {
                    // Any other letter, T included, lands here: S shows the Excel label and
                    // everything else shows the Word label. For Cid 2 the attachment label reads
                    // 附件 followed by the converted number.
                    lbCName.Text = "附件" + ClsPublic.TransformText(Cid);
                    lbSName.Text = sType.Equals("S") ? "Excel資料整理" : "Word附件上傳";
                }

                // 模式[A:word、L:Excel、E:ExcelTest、T:Word、S:Excel]
                if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "a")
                {
                    // Multi-file Word mode. For Qid 3 the required names become 3-1.docx through
                    // 3-5.docx, matching what InvokeMethod_Upload_WA looks for.
                    lbSelectMsg.Text = "載入評分檔將依題組規定指定檔名進行評分，" + Environment.NewLine +
                                       "如欲進行" + lbQName.Text + "評分，五個附件檔名需分別命名為：" + Environment.NewLine +
                                       "?-1.docx、?-2.docx、?-3.docx、?-4.docx、?-5.docx".Replace("?", Qid.ToString());
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "e") // 如果是EXCEL教學測驗模式
                {
                    // Timed Excel test. The button switches to start-exam images and the click
                    // starts InvokeMethod_E_Test instead of a file picker.
                    IsLoadMode = false;
                    string excel_sheet_str = "";

                    // Each later match overwrites the earlier ones, so the highest digit found
                    // anywhere in StepId decides the list. "E12" contains both 1 and 2 and ends up
                    // with the group-2 list. Groups 1, 4 and 5 list five sheets and the others
                    // list four.
                    if (StepId.Contains("1"))
                        excel_sheet_str = "1-1-OK、1-2-OK、1-3-OK、1-4-OK、1-5-OK";
                    if (StepId.Contains("2"))
                        excel_sheet_str = "2-1-OK、2-2-OK、2-3-OK、2-4-OK";
                    if (StepId.Contains("3"))
                        excel_sheet_str = "3-1-OK、3-2-OK、3-3-OK、3-4-OK";
                    if (StepId.Contains("4"))
                        excel_sheet_str = "4-1-OK、4-2-OK、4-3-OK、4-4-OK、4-5-OK";
                    if (StepId.Contains("5"))
                        excel_sheet_str = "5-1-OK、5-2-OK、5-3-OK、5-4-OK、5-5-OK";
                    if (StepId.Contains("6"))
                        excel_sheet_str = "6-1-OK、6-2-OK、6-3-OK、6-4-OK";

                    lbSelectMsg.Text = "進行" + lbQName.Text + " Excel資料整理時，完成的工作表必須包含：" + Environment.NewLine +
                                       excel_sheet_str + "。" + Environment.NewLine +
                                       "本次測驗時間為【" + time_str + "】，" + Environment.NewLine +
                                       "若完成該附件即可點選[完成附件]進行評分，" + Environment.NewLine +
                                       "如時間到系統將自動儲存並且送出檔案直接進行評分。";
                    pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_nor;
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "l")
                {
                    // Excel upload mode keeps the load button and only lists the required sheets,
                    // using the same overwrite rule as the E branch.
                    string excel_sheet_str = "";

                    if (StepId.Contains("1"))
                        excel_sheet_str = "1-1-OK、1-2-OK、1-3-OK、1-4-OK、1-5-OK";
                    if (StepId.Contains("2"))
                        excel_sheet_str = "2-1-OK、2-2-OK、2-3-OK、2-4-OK";
                    if (StepId.Contains("3"))
                        excel_sheet_str = "3-1-OK、3-2-OK、3-3-OK、3-4-OK";
                    if (StepId.Contains("4"))
                        excel_sheet_str = "4-1-OK、4-2-OK、4-3-OK、4-4-OK、4-5-OK";
                    if (StepId.Contains("5"))
                        excel_sheet_str = "5-1-OK、5-2-OK、5-3-OK、5-4-OK、5-5-OK";
                    if (StepId.Contains("6"))
                        excel_sheet_str = "6-1-OK、6-2-OK、6-3-OK、6-4-OK";

                    lbSelectMsg.Text = "進行" + lbQName.Text + " Excel資料整理時，完成的工作表必須包含：" + Environment.NewLine +
                                       excel_sheet_str + "。";
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "t")
                {
                    // Single Word attachment mode. The file name shown here, such as 1-2.docx, is
                    // the exact name InvokeMethod_Upload_W1 compares against.
                    lbSelectMsg.Text = "載入檔案請依測驗的題組及附件，" + Environment.NewLine +
                                       "將進行評分的 Docx 檔進行載入。" + Environment.NewLine +
                                       "目前即將進行評分的題組附件為：" + lbQName.Text + " " + lbCName.Text + Environment.NewLine +
                                       "應進行選取載入的檔名應為：" + Qid.ToString() + "-" + Cid.ToString() + ".docx";
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "s")
                {
                    // Excel preparation mode also starts a timed test, so the load button is
                    // replaced by the start-exam images.
                    IsLoadMode = false;
                    lbSelectMsg.Text = "進行" + lbSName.Text + "的測驗時間為【" + time_str + "】，" + Environment.NewLine +
                                       "若完成該附件即可點選[完成附件]進行評分，" + Environment.NewLine +
                                       "如時間到系統將自動儲存並且送出檔案直接進行評分。";
                    pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_nor;
                }
            }

            // 設置測試啟動參數
            ClsPublicTT.IP_Port = ClsPublic.IP_Port;
            // Copies the session values into ClsPublicTT on every construction, whatever the test
            // string contained.
            ClsPublicTT.Username = ClsPublic.UserName;
            ClsPublicTT.TestTitle = ClsPublic.ExaminationName;
            ClsPublicTT.Eid = ClsPublic.ExaminationGroupID;
            ClsPublicTT.Sid = ClsPublic.StudentID;
            ClsPublicTT.Tid = ClsPublic.TeacherID;
        }

        /// <summary>
        /// 執行 Excel 前置作業 - 只限前置作業時使用
        /// </summary>
        private void InvokeMethod_E_Test()
        {
            // Office processes are closed before the test starts and closed again once it returns.
            KillOffice();
            M02WP001 testSystem = new M02WP001();
            DeskTop.Hide(); // 工作列隱藏
            // Only getTestData is rewritten. The separate "mode=test" entry below is passed as a
            // literal.
            getTestData = getTestData.Replace("mode=load", "mode=test");
            object[] myStartInfo = new object[]
            {
                "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", // 系統識別號碼
                MemberNP,										// 為驗證識別碼
                "T0011",	// 題庫檔號碼
                "mode=test",
                getTestData + ",tn=" + ClsPublic.TesterName + ",ti=" + ClsPublic.TesterNum + ",btnfinish=1,btnvideo=0,btnload=0,btnbug=0,company=zendetro"
            };

            try
            {
                // Runs on the STA worker thread while the UI thread waits in Join. Any exception
                // is shown, and the cleanup below still runs.
                testSystem.Start(this, myStartInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // The close is posted to the form's thread, so it runs only after the click handler's
            // Join returns and the handler exits.
            this.BeginInvoke(new Action(() => this.Close()));
            DeskTop.Show();	// 工作列恢復顯示
            KillOffice();

            ClsPublic.CleanFolder(Application.StartupPath + "\\tmp");// 清除tmp資料夾
            // Set even when Start threw, because the catch above does not return.
            ExamResult = "finish";
        }

        /// <summary>
        /// 執行 上傳檔案 - 評分 - Word
        /// </summary>
        private void InvokeMethod_Upload_W1()
        {
            // pbLoad_Click cleared FileName before starting this thread. A cancelled dialog
            // therefore leaves it empty, and the method ends without a message.
            openFileDialog1.Multiselect = false;
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "")
            {
                List<string> FileRoot = new List<string>();
                // The module expects five path slots, one per attachment, and unused slots stay
                // empty strings.
                for (int i = 0; i < 5; i++) FileRoot.Add("");

                // The file name must match exactly. For Qid 1 and Cid 2 only "1-2.docx" passes,
                // and any other name only shows an error.
                if (openFileDialog1.SafeFileNames.Length > 0 && openFileDialog1.SafeFileNames[0] != Qid.ToString() + "-" + Cid.ToString() + ".docx")
                {
                    this.BeginInvoke(new Action(() => System.Windows.Forms.MessageBox.Show("找不到" + "【" + QName + " " + CName + "】指定的附件檔案名稱！" + "\n應選取：" + Qid.ToString() + "-" + Cid.ToString() + ".docx" + "\n請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                }
                else
                {
                    // The confirmation and the grading call are posted to the form's thread. They
                    // run after the waiting click handler has returned, and they still read
                    // openFileDialog1 at that point.
                    this.BeginInvoke(new Action(
                        () =>
                        {
                            DialogResult dResult = System.Windows.Forms.MessageBox.Show("您將進行：" + "【" + QName + " " + CName + "】" + "之評分，" + "\n您選取的檔案名稱為：" + "【" + openFileDialog1.SafeFileName + "】" + "\n請確定檔案是否正確，" + "\n按確定後系統將進行附件評分及成績的上傳，" + "\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            if (dResult == DialogResult.OK)
                            {
                                // For Cid 2 the path goes into FileRoot[1], and the other four
                                // slots stay empty.
                                FileRoot[Cid - 1] = openFileDialog1.FileName;

                                M02WP001 testSystem = new M02WP001();

                                // The path list is serialised, encrypted with a key derived from a
                                // fixed string, and Base64-encoded. This lets it travel inside the
                                // comma-separated argument.
                                string encrypt_value = Convert.ToBase64String(
                                    DataCryptor.Encrypt(
                                        DataCryptor.ObjectToBytes(FileRoot),
                                        DataCryptor.getSHA256("<ROOT_KEY>")
                                    )
                                );

                                object[] myStartInfo = new object[]
                                {
                                    "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", // 系統識別號碼
                                    MemberNP,										// 為驗證識別碼
                                    "T0011",	// 題庫檔號碼
                                    "mode=load",
                                    "q=" + (Qid - 1).ToString()
                                        + ",tn=" + TesterName
                                        + ",ti=" + TesterID
                                        + ",Root=" + encrypt_value
                                        + ",company=zendetro"
                                };
                                // The module's return value becomes ExamResult. The form then
                                // closes and clears the tmp folder under the startup path.
                                ExamResult = testSystem.Start(this, myStartInfo);

                                this.BeginInvoke(new Action(() => this.Close()));
                                ClsPublic.CleanFolder(Application.StartupPath + "\\tmp");
                            }
                        })
                    );
                }
            }
        }

        /// <summary>
        /// 執行 上傳檔案 - 評分 - Word
        /// </summary>
        private void InvokeMethod_Upload_WA()
        {
            // Several files may be chosen at once, and all five attachments of the group are
            // expected together.
            openFileDialog1.Multiselect = true;
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "")
            {
                List<string> FileRoot = new List<string>();
                for (int i = 0; i < 5; i++) FileRoot.Add("");

                string fPath = "";
                // Finds the folder by removing the first selected name, found inside FileName,
                // from that full path. Every selected file is assumed to be in this one folder.
                for (int i = 0; i < openFileDialog1.SafeFileNames.Count(); i++)
                {
                    if (openFileDialog1.FileName.Contains(openFileDialog1.SafeFileNames[i]))
                    {
                        fPath = openFileDialog1.FileName.Replace(openFileDialog1.SafeFileNames[i], "");
                        break;
                    }
                }

                string[] sAtt = new string[5] { Qid.ToString() + "-1.docx", Qid.ToString() + "-2.docx", Qid.ToString() + "-3.docx", Qid.ToString() + "-4.docx", Qid.ToString() + "-5.docx" };

                // For each required name Qid-1 to Qid-5.docx, fills the matching slot if that name
                // was selected. Extra selected files are ignored.
                for (int i = 0; i < sAtt.Count(); i++)
                {
                    for (int j = 0; j < openFileDialog1.SafeFileNames.Count(); j++)
                    {
                        if (sAtt[i] == openFileDialog1.SafeFileNames[j])
                        {
                            FileRoot[i] = fPath + sAtt[i];
                            break;
                        }
                    }
                }

                int error_count = 0;
                string error_name = "";
                string select_name = "";
                // Each empty slot adds its expected name to the error list. With Qid 3 and
                // attachments 2 and 5 missing, the list reads 3-2.docx、3-5.docx.
                for (int i = 0; i < FileRoot.Count; i++)
                {
                    if (FileRoot[i] == "")
                    {
                        error_count++;
                        error_name += (error_name == "") ? Qid.ToString() + "-" + (i + 1).ToString() + ".docx" : "、" + Qid.ToString() + "-" + (i + 1).ToString() + ".docx";
                    }
                    else
                    {
                        select_name += (select_name == "") ? "附件" + (i + 1).ToString() : "、附件" + (i + 1).ToString();
                    }
                }

                // Grading goes ahead only when all five slots are filled.
                if (error_count >= 1)
                {
                    this.BeginInvoke(new Action(() => System.Windows.Forms.MessageBox.Show("找不到" + QName + "相關附件檔案！" + "\n還缺少選取：" + error_name + "\n請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                }
                else
                {
                    // Turns "附件1、附件2…" into Chinese numerals for the confirmation text.
                    select_name = TransNumber(select_name);
                    this.BeginInvoke(new Action(
                            () =>
                            {
                                // Reads lbQName on the form's thread, which is safe here because
                                // the code runs inside BeginInvoke.
                                DialogResult dResult = System.Windows.Forms.MessageBox.Show("您將進行：" + "\n" + lbQName.Text + " - " + select_name + " 之評分，" + "\n按確定後系統將進行附件評分，" + "\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (dResult == DialogResult.OK)
                                {
                                    M02WP001 testSystem = new M02WP001();

                                    string encrypt_value = Convert.ToBase64String(
                                        DataCryptor.Encrypt(
                                            DataCryptor.ObjectToBytes(FileRoot),
                                            DataCryptor.getSHA256("<ROOT_KEY>")
                                        )
                                    );

                                    object[] myStartInfo = new object[]
                                    {
                                        "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", // 系統識別號碼
                                        MemberNP,										// 為驗證識別碼
                                        "T0011",	// 題庫檔號碼
                                        "mode=load",
                                        "q=" + (Qid - 1).ToString()
                                            + ",tn=" + TesterName
                                            + ",ti=" + TesterID
                                            + ",Root=" + encrypt_value
                                            + ",company=zendetro"
                                    };
                                    ExamResult = testSystem.Start(this, myStartInfo);

                                    this.BeginInvoke(new Action(() => this.Close()));
                                    ClsPublic.CleanFolder(Application.StartupPath + "\\tmp");
                                }
                            })
                        );
                }
            }
        }

        /// <summary>
        /// 執行 上傳檔案 - 評分 - Excel
        /// </summary>
        private void InvokeMethod_Upload_EA()
        {
            // Overrides the docx filter set by pbLoad_Click, so only .xlsx workbooks can be
            // picked.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "*.xlsx|*.xlsx";
            openFileDialog1.Multiselect = false;
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "")
            {
                List<string> FileRoot = new List<string>();
                for (int i = 0; i < 5; i++) FileRoot.Add("");

                this.BeginInvoke(new Action(() =>
                {
                    DialogResult dResult = System.Windows.Forms.MessageBox.Show("您將進行：" + "【" + QName + " - " + CName + "】" + "之評分，" + "\n您選取的檔案名稱為：" + "【" + openFileDialog1.SafeFileName + "】" + "\n請確定檔案是否正確，" + "\n按確定後系統將進行附件評分及成績的上傳，" + "\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dResult == DialogResult.OK)
                    {
                        // One workbook serves every attachment, so its path fills each used slot.
                        FileRoot[0] = openFileDialog1.FileName;
                        FileRoot[1] = openFileDialog1.FileName;
                        FileRoot[2] = openFileDialog1.FileName;
                        FileRoot[3] = openFileDialog1.FileName;
                        // Groups 1, 4 and 5 have five required sheets and the others four,
                        // matching the constructor's lists. The fifth slot stays empty for groups
                        // 2, 3 and 6.
                        if (Qid == 1 || Qid == 4 || Qid == 5)
                            FileRoot[4] = openFileDialog1.FileName;
                        M02WP001 testSystem = new M02WP001();

                        string encrypt_value = Convert.ToBase64String(
                            DataCryptor.Encrypt(
                                DataCryptor.ObjectToBytes(FileRoot),
                                DataCryptor.getSHA256("<ROOT_KEY>")
                            )
                        );

                        object[] myStartInfo = new object[]
                        {
                            "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", // 系統識別號碼
                            MemberNP,										// 為驗證識別碼
                            "T0011",	// 題庫檔號碼
                            "mode=load",
                            "q=" + (Qid - 1).ToString()
                                    + ",tn=" + TesterName
                                    + ",ti=" + TesterID
                                + ",Root=" + encrypt_value
                                + ",company=zendetro"
                        };
                        // Same grading call as the Word uploads. The module's return value is
                        // stored, then the form closes and the tmp folder is cleared.
                        ExamResult = testSystem.Start(this, myStartInfo);

                        this.BeginInvoke(new Action(() => this.Close()));
                        ClsPublic.CleanFolder(Application.StartupPath + "\\tmp");
                    }
                })
                    );
            }
        }

        private void pbLoad_Click(object sender, EventArgs e)
        {
            // Snapshots the labels and text boxes before any worker thread starts, so the routines
            // read fields rather than controls.
            QName = lbQName.Text;
            CName = lbCName.Text;
            TesterName = txTester.Text;
            TesterID = txTestID.Text;
            // 模式[A:word、L:Excel、E:ExcelTest、T:Word、S:Excel]
            if (txTester.Text.Length < 2 && txTestID.Text.Length < 1)
            {
                // This message covers the case where both fields are short. The branches below
                // report each field separately.
                MessageBox.Show("請輸入您的姓名及准考證號碼！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (txTester.Text.Length < 2)
                {
                    MessageBox.Show("請輸入您的姓名！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (txTestID.Text.Length < 1)
                {
                    MessageBox.Show("請輸入您的准考證號碼！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (txTester.Text.Contains(",") || txTestID.Text.Contains(","))
                {
                    // Commas are rejected because the name and ID are joined into comma-separated
                    // tn= and ti= arguments.
                    MessageBox.Show("請勿輸入,符號", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // These values are read by InvokeMethod_E_Test, so they must be set before its
                    // thread starts.
                    ClsPublic.TesterName = txTester.Text;
                    ClsPublic.TesterNum = txTestID.Text;

                    // Clearing FileName is what lets the upload routines detect a cancelled
                    // dialog.
                    openFileDialog1.FileName = "";
                    openFileDialog1.Filter = "*.docx|*.docx";

                    // Combining a single element gives just "C:".
                    openFileDialog1.InitialDirectory = Path.Combine((new string[] { @"C:" }));

                    if (StepId.Length > 0)
                    {
                        switch (StepId.Substring(0, 1).ToLower())
                        {
                            case "e": // EXCEL教學測驗模式 - 執行前置作業引導區 azListPrepSub
                                {
                                    DialogResult dResult = System.Windows.Forms.MessageBox.Show("您將進行【" + lbQName.Text + " " + lbCName.Text + " " + lbSName.Text + "】" + "的測驗，" + "\n按確定後即開始進行測驗，" + "\n測驗時間為【" + time_str + "】，" + "\n如尚未準備好請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                                    if (dResult == DialogResult.OK)
                                    {
                                        // The test runs on a new STA thread, which file dialogs
                                        // and similar COM-based calls require. Join blocks the UI
                                        // thread until the routine returns, and anything it posted
                                        // with BeginInvoke runs after this handler exits.
                                        var EStatTest = new System.Threading.Thread(() =>
                                        {
                                            InvokeMethod_E_Test();
                                        });
                                        EStatTest.SetApartmentState(ApartmentState.STA);
                                        EStatTest.Start();
                                        EStatTest.Join();
                                    }
                                    break;
                                }
                            case "s": // Excel教學前置作業 - 執行原題組作業
                                {
                                    DialogResult dResult = System.Windows.Forms.MessageBox.Show("您將進行【" + lbQName.Text + " " + lbCName.Text + " " + lbSName.Text + "】" + "的測驗，" + "\n按確定後即開始進行測驗，" + "\n測驗時間為【" + time_str + "】，" + "\n如尚未準備好請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                                    if (dResult == DialogResult.OK)
                                    {
                                        var EStatTest = new System.Threading.Thread(() =>
                                        {
                                            InvokeMethod_E_Test();
                                        });
                                        EStatTest.SetApartmentState(ApartmentState.STA);
                                        EStatTest.Start();
                                        EStatTest.Join();
                                    }
                                    break;
                                }
                            case "l": // 執行 上傳檔案 - 評分 - Excel
                                // Each upload routine shows its file dialog on this STA thread.
                                // Its grading step is posted back to the form, so the Join returns
                                // as soon as the dialog closes.
                                var thltn1 = new System.Threading.Thread(() =>
                                {
                                    InvokeMethod_Upload_EA();
                                });
                                thltn1.SetApartmentState(ApartmentState.STA);
                                thltn1.Start();
                                thltn1.Join();
                                break;
                            case "a": // 執行 上傳檔案 - 評分 - Word
                                var thltn2 = new System.Threading.Thread(() =>
                                {
                                    InvokeMethod_Upload_WA();
                                });
                                thltn2.SetApartmentState(ApartmentState.STA);
                                thltn2.Start();
                                thltn2.Join();
                                break;

                            case "t": // 執行 上傳檔案 - 評分 - Word
                                var thltn3 = new System.Threading.Thread(() =>
                                {
                                    InvokeMethod_Upload_W1();
                                });
                                thltn3.SetApartmentState(ApartmentState.STA);
                                thltn3.Start();
                                thltn3.Join();
                                break;
                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 關閉 Word、Excel、PowerPoint 程序
        /// </summary>
        private void KillOffice()
        {
            try
            {
                // Runs only when at least one Word, PowerPoint or Excel process exists.
                if (Process.GetProcessesByName("winword").Length > 0 || Process.GetProcessesByName("powerpnt").Length > 0 || Process.GetProcessesByName("excel").Length > 0)
                {
                    // The process list is fetched again on every pass. Because i-- cancels the
                    // i++, index 0 is killed each time until no process of that name remains.
                    for (int i = 0; i < Process.GetProcessesByName("winword").Length; i++)
                    {
                        Process p = (Process)Process.GetProcessesByName("winword").GetValue(i);
                        p.Kill();
                        i--;
                    }
                    for (int i = 0; i < Process.GetProcessesByName("excel").Length; i++)
                    {
                        Process p = (Process)Process.GetProcessesByName("excel").GetValue(i);
                        p.Kill();
                        i--;
                    }
                    for (int i = 0; i < Process.GetProcessesByName("powerpnt").Length; i++)
                    {
                        Process p = (Process)Process.GetProcessesByName("powerpnt").GetValue(i);
                        p.Kill();
                        i--;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces each digit 1 to 9 with its Chinese numeral. 0 is not mapped, so "10" becomes
        /// 一0.
        /// </summary>
        private string TransNumber(string Content)
        {
            Content = Content.Replace("1", "一");
            Content = Content.Replace("2", "二");
            Content = Content.Replace("3", "三");
            Content = Content.Replace("4", "四");
            Content = Content.Replace("5", "五");
            Content = Content.Replace("6", "六");
            Content = Content.Replace("7", "七");
            Content = Content.Replace("8", "八");
            Content = Content.Replace("9", "九");

            return Content;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The labels and the panel share these three handlers, so the form can be dragged from any
        /// of them.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseMoveDown = true;
            MouseDownPoint = e.Location;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMoveDown)
            {
                // Pressing at (10,10) and moving to (15,12) shifts the form by 5 and 2. The press
                // point is not reset, because the control moves with the form.
                Location = new Point(Location.X + (e.Location.X - MouseDownPoint.X), Location.Y + (e.Location.Y - MouseDownPoint.Y));
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            MouseMoveDown = false;
        }

        private void pbLoad_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image for whichever mode the constructor chose.
            if (IsLoadMode)
                pbLoad.BackgroundImage = _1TSeries.Properties.Resources._02_btn_loadfile_nor;
            else
                pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_nor;
        }

        private void pbLoad_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hover image for the current mode while the pointer is over the button.
            if (IsLoadMode)
                pbLoad.BackgroundImage = _1TSeries.Properties.Resources._02_btn_loadfile_hover;
            else
                pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_hover;
        }
        #endregion
    }
}
