/*
 * Shows a borderless, draggable dialog where an examinee confirms a name and an ID before a
 * grading run or a timed test run is launched for one exam step. The constructor parses
 * comma-separated key=value test data, finds the requested step id in the exam data file and fills
 * the question, category and step lists. Load then fixes those selections, disables the lists, and
 * picks the hint text and button image by the step id's first letter. When the load button is
 * clicked, the same letter picks a branch. Timed runs forward the raw test data. File-grading runs
 * gather document paths into a five-slot list, encrypt it into a Base64 field and pass it on. Each
 * launched run closes the form and empties the tmp folder under the startup directory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using System.Drawing;
using TORSALIO.Utilities;
using TORSALIO.Systems.QCreator.Professional;
using TORSALIO.SelleVan.Modules;
using TORSALIO.Security;

namespace _1TSeries
{
    public partial class frmTestMenu : Form
    {
        /// <summary>
        /// Passed unchanged as the second argument to every M02WP001.Start call.
        /// </summary>
        private string MemberNP = "";
        /// <summary>
        /// Qid, Cid and Sid are zero-based indexes into ed's question, category and step lists, and
        /// they seed the combo box selections.
        /// </summary>
        private int Qid = 0;
        private int Cid = 0;
        private int Sid = 0;
        /// <summary>
        /// Stays null when the test data has no sid key or the exam data file is absent; Load then
        /// skips both the selection step and the list refresh.
        /// </summary>
        private ExamData ed = null;
        /// <summary>
        /// Only its first letter, compared case-insensitively, is used by Load and btnLoad_Click to
        /// choose a mode (a, e, l, t or s); an empty id matches none of them.
        /// </summary>
        private string StepId = "";
        /// <summary>
        /// In seconds. Only time_str is ever shown, and it stays empty unless the test data carries
        /// a time key.
        /// </summary>
        private int time = 3600;
        private string time_str = "";
        /// <summary>
        /// Load sets this to false for the e and s modes, so the hover handlers use the start-exam
        /// images instead of the load-file ones.
        /// </summary>
        private bool IsLoadMode = true;
        /// <summary>
        /// The raw test data string is kept so the timed modes can forward it; the e mode rewrites
        /// it in place before forwarding.
        /// </summary>
        private string getTestData = "";

        /// <summary>
        /// Drag state for the panel mouse handlers: set on press, cleared on release.
        /// </summary>
        bool MouseDown = false;
        Point MouseDownPoint;

        public frmTestMenu(string UserMemberInfo,string TestData)
        {
            getTestData = TestData;
            InitializeComponent();
            
            MemberNP = UserMemberInfo;
            // The name and ID boxes are prefilled from shared static state; btnLoad_Click writes
            // the ID back once validation passes.
            txTester.Text = ClsPublic.sUserName;
            txTestID.Text = ClsPublicTT.StudentId;

            // 拆解 TestData
            string[] td = TestData.Split(',');
            // Each comma-separated entry is split on '=' and its key is matched
            // case-insensitively; for example "time=5400,sid=E2" sets both time and StepId.
            // Unknown keys are ignored. A time or sid entry without '=' throws
            // IndexOutOfRangeException when [1] is read.
            for (int td_count = 0; td_count < td.Length; td_count++)
            {
                string[] tdData = td[td_count].Split('=');
                switch(tdData[0].ToLower())
                {
                    case "time":
                        // Convert.ToInt16 only accepts values up to 32767 seconds; larger values
                        // throw. For example, 5400 gives a TimeSpan of 1 h 30 min, which is
                        // formatted as 01, 30 and 00 in the hour, minute and second slots.
                        time = Convert.ToInt16(tdData[1]);
                        TimeSpan ts = TimeSpan.FromSeconds(time);
                        string formattedTime = string.Format("{0:D2}時{1:D2}分{2:D2}秒", ts.Hours, ts.Minutes, ts.Seconds);
                        time_str = formattedTime;
                        break;
                    case "sid":
                        StepId = tdData[1];

                        // The exam data is extracted only when the file exists; otherwise ed stays
                        // null and the combo boxes stay empty.
                        if (File.Exists(Application.StartupPath + "\\QOOS\\T0012.1dtx"))
                        {
                            string strKeyString = "EXAM_DATA_KEY_PLACEHOLDER";
                            ed = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0012.1dtx", strKeyString);

                            // Walks every question, category and step and compares step ids
                            // case-insensitively. There is no break, so the last match wins. With
                            // no match, Qid, Cid and Sid stay 0.
                            for (int qid = 0; qid < ed.lsQuestion.Count; qid++)
                            {
                                for (int cid = 0; cid < ed.lsQuestion[qid].lsCategory.Count; cid++)
                                {
                                    for (int sid = 0; sid < ed.lsQuestion[qid].lsCategory[cid].lsSteps.Count; sid++)
                                    {
                                        string cur_StepId = ed.lsQuestion[qid].lsCategory[cid].lsSteps[sid].StepId;
                                        if(cur_StepId.ToLower() == StepId.ToLower())
                                        {
                                            Qid = qid;
                                            Cid = cid;
                                            Sid = sid;
                                        }
                                    }
                                }
                                
                            }
                            // The order matters: refreshCategory reads cbQuestion.SelectedIndex,
                            // and refreshStep reads both the question and category selections.
                            this.refreshQuestion();
                            this.refreshCategory();
                            this.refreshStep();

                            //測評指標題庫
                            if (StepId.Contains("E") || StepId.Contains("L"))
                            {
                                // Contains is case-sensitive here, so only an uppercase E or L
                                // triggers this. The second character must be a digit: "E3" gives
                                // Qid 2 and Cid 6. This runs after the refresh calls, so the combo
                                // boxes keep the searched indexes until Load applies these values.
                                Qid = (Convert.ToInt16(StepId.Substring(1, 1)) - 1);
                                Cid = 6;
                            }
                        }
                        break;
                }
                
            }
            // This is the default hint; Load replaces it for every recognised mode letter.
            lbSelectMsg.Text = "載入檔案請依測驗的題組及附件，" + Environment.NewLine + "將進行評分的 Docx 檔進行載入。";
        }

        private void frmTestMenu_Load(object sender, EventArgs e)
        {
            // 修改為自動選取 Step 中
            // Without exam data the lists stay empty and nothing is selected. Cid falls back to 0
            // when past the end of the list the constructor filled, as in refreshCategory.
            if (ed != null)
            {
                // Qid is not range-checked here, so an index past the question list throws. Cid is
                // clamped against the category items currently loaded, which came from the
                // constructor's refresh.
                cbQuestion.SelectedIndex = Qid;
                cbCategory.SelectedIndex = Cid > cbCategory.Items.Count - 1 ? 0 : Cid;
                cbStep.SelectedIndex = Sid;
            }

            // The labels copy the combo texts before the second refresh below. They are the texts
            // that the e-mode confirmation in btnLoad_Click shows.
            lbQName.Text = cbQuestion.Text;
            lbCName.Text = cbCategory.Text;
            lbSName.Text = cbStep.Text;

            if (ed != null)
            {
                // Repopulates the category and step lists for the current Qid, which matters when
                // the E/L override changed Qid after the constructor's refresh.
                refreshQuestion();
                refreshCategory();
                refreshStep();
            }

            if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "a")
            {
                // For Qid 1 the expected names become 2-1.docx through 2-5.docx; the ?
                // placeholders are replaced with the one-based question number.
                lbSelectMsg.Text = "載入評分檔將依題組規定指定檔名進行評分，" + Environment.NewLine + "如欲進行題組" + TransNumber((Qid + 1).ToString()) + "評分，五個附件檔名需分別命名為：" + Environment.NewLine + "?-1.docx、?-2.docx、?-3.docx、?-4.docx、?-5.docx，".Replace("?", (Qid + 1).ToString());
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "e")
            {
                IsLoadMode = false;
                string check_string = "";
                // Every matching if overwrites the previous one, so the highest digit found
                // anywhere in the id wins: "E12" gets the question-2 list. The lists for questions
                // 1, 4 and 5 have five entries and the others have four, which matches how the l
                // branch of btnLoad_Click fills the fifth slot.
                if (StepId.Contains("1")) { check_string = "1-1-OK、1-2-OK、1-3-OK、1-4-OK、1-5-OK"; }
                if (StepId.Contains("2")) { check_string = "2-1-OK、2-2-OK、2-3-OK、2-4-OK"; }
                if (StepId.Contains("3")) { check_string = "3-1-OK、3-2-OK、3-3-OK、3-4-OK"; }
                if (StepId.Contains("4")) { check_string = "4-1-OK、4-2-OK、4-3-OK、4-4-OK、4-5-OK"; }
                if (StepId.Contains("5")) { check_string = "5-1-OK、5-2-OK、5-3-OK、5-4-OK、5-5-OK"; }
                if (StepId.Contains("6")) { check_string = "6-1-OK、6-2-OK、6-3-OK、6-4-OK"; }

                lbSelectMsg.Text = "進行" + cbQuestion.Text + "Excel資料整理時，完成的工作表必須包含：" + Environment.NewLine
                                 + check_string + "。" + Environment.NewLine
                                 + "本次測驗時間為【" + time_str + "】，" + Environment.NewLine
                                 + "若完成該附件即可點選[完成附件]進行評分，" + Environment.NewLine
                                 + "如時間到系統將自動儲存並且送出檔案直接進行評分。";
                // The start-exam image replaces the load-file one to match IsLoadMode being false.
                pbLoad.BackgroundImage = pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_nor;
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "l")
            {
                string check_string = "";
                if (StepId.Contains("1")) { check_string = "1-1-OK、1-2-OK、1-3-OK、1-4-OK、1-5-OK"; }
                if (StepId.Contains("2")) { check_string = "2-1-OK、2-2-OK、2-3-OK、2-4-OK"; }
                if (StepId.Contains("3")) { check_string = "3-1-OK、3-2-OK、3-3-OK、3-4-OK"; }
                if (StepId.Contains("4")) { check_string = "4-1-OK、4-2-OK、4-3-OK、4-4-OK、4-5-OK"; }
                if (StepId.Contains("5")) { check_string = "5-1-OK、5-2-OK、5-3-OK、5-4-OK、5-5-OK"; }
                if (StepId.Contains("6")) { check_string = "6-1-OK、6-2-OK、6-3-OK、6-4-OK"; }

                lbSelectMsg.Text = "進行" + cbQuestion.Text + "Excel資料整理時，完成的工作表必須包含：" + Environment.NewLine
                                 + check_string + "。";
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "t")
            {
                // The expected file name uses the category index as it stands, not index + 1. For
                // example, Qid 1 with category index 3 asks for 2-3.docx, the same name the t
                // branch of btnLoad_Click checks.
                lbSelectMsg.Text = "載入檔案請依測驗的題組及附件，" + Environment.NewLine
                                 + "將進行評分的 Docx 檔進行載入。" + Environment.NewLine
                                 + "目前即將進行評分的題組附件為：題組" + TransNumber((Qid + 1).ToString()) + " " + cbCategory.Text + Environment.NewLine
                                 + "應進行選取載入的檔名應為：" + (Qid + 1) + "-" + cbCategory.SelectedIndex + ".docx";
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "s")
            {
                IsLoadMode = false;
                lbSelectMsg.Text = "進行" + cbStep.Text + "的測驗時間為【" + time_str + "】，" + Environment.NewLine
                                 + "若完成該附件即可點選[完成附件]進行評分，" + Environment.NewLine
                                 + "如時間到系統將自動儲存並且送出檔案直接進行評分。";
                pbLoad.BackgroundImage = pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_nor;
            }

            // The lists are locked because the selection is dictated by the test data's step id.
            cbQuestion.Enabled = false;
            cbCategory.Enabled = false;
            cbStep.Enabled = false;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            DialogResult dr;


            // 防止使用者不輸入資料進入
            if (txTester.Text.Length < 2 && txTestID.Text.Length < 1)
            {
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
                    MessageBox.Show("請勿輸入,符號", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The ID is stored before any dialog opens, so it persists even if the user
                    // cancels later.
                    ClsPublicTT.StudentId = txTestID.Text;

                    string q = "";
                    openFileDialog1.FileName = "";
                    openFileDialog1.Filter = "*.docx|*.docx";
                    // Path.Combine with a single argument returns it unchanged, so the dialog
                    // starts at "C:".
                    openFileDialog1.InitialDirectory = Path.Combine("C:");


                    if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "e") ///如果執行的是 Excel 試題
                    {
                        dr = MessageBox.Show("您將進行【" + lbQName.Text + " " + lbCName.Text + " " + lbSName.Text + "】的測驗，\n按確定後即開始進行測驗，\n測驗時間為【" + time_str + "】，\n如尚未準備好請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.OK)
                        { // 進行 Excel 的化簡
                            string tester = txTester.Text;
                            string testID = txTestID.Text;


                            M02WP001 m02w001 = new M02WP001();
                            DeskTop.Hide();
                            this.WindowState = FormWindowState.Minimized;

                            // Rewrites the stored field itself, so the forwarded test data carries
                            // mode=test instead of mode=load.
                            getTestData = getTestData.Replace("mode=load", "mode=test");

                            // The fourth element is the mode and the fifth is the test data with
                            // the entered name and ID appended as tn and ti.
                            object[] e1 = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=test", getTestData + ",tn=" + tester + ",ti=" + testID };
                            // The desktop is hidden and this form minimised before Start. Once
                            // Start returns, the form is restored, closed, and the desktop is
                            // shown again.
                            m02w001.Start(this, e1[0], e1[1], e1[2], e1[3], e1[4]);

                            this.WindowState = FormWindowState.Normal;
                            this.Close();
                            DeskTop.Show();

                            //刪除tmp目錄內容物
                            string[] dirs = Directory.GetDirectories(Application.StartupPath + @"\tmp");
                            for (int i = 0; i < dirs.Length; i++)
                            {
                                Directory.Delete(dirs.GetValue(i).ToString(), true);
                            }
                            //刪除tmp目錄檔案
                            string[] FileList = Directory.GetFiles(Application.StartupPath + @"\tmp");
                            for (int i = 0; i < FileList.Length; i++)
                            {
                                File.Delete(FileList.GetValue(i).ToString());
                            }
                        }
                    }
                    else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "l")  //測評指標題庫
                    {
                        // 選擇附件
                        openFileDialog1.FileName = "";
                        // FileName was reset to "" just above, so cancelling the dialog leaves it
                        // empty and skips grading.
                        openFileDialog1.Filter = "*.xlsx|*.xlsx";
                        openFileDialog1.Multiselect = false;
                        openFileDialog1.ShowDialog();

                        if (openFileDialog1.FileName != "")
                        {
                            // The slots stand for attachments 1 to 5 of a question; an empty
                            // string marks a slot with no file.
                            List<string> attList = new List<string>(); // 建立一個存放檔案路徑的 List
                            for (int att = 0; att < 5; att++)
                                attList.Add("");

                            q = (cbQuestion.SelectedIndex + 1).ToString();
                            dr = MessageBox.Show("您將進行：【" + cbQuestion.Text + " - " + cbCategory.Text + "】之評分，\n您選取的檔案名稱為：【" + openFileDialog1.SafeFileName + "】\n請確定檔案是否正確，\n按確定後系統將進行附件評分及成績的上傳，\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (dr == DialogResult.OK)
                            { // 開始進行較分作業
                                attList[0] = openFileDialog1.FileName;
                                // The one workbook fills slots 0 to 3, and slot 4 only for
                                // questions 1, 4 and 5, which matches the five-sheet lists Load
                                // shows for those questions.
                                attList[1] = openFileDialog1.FileName;
                                attList[2] = openFileDialog1.FileName;
                                attList[3] = openFileDialog1.FileName;
                                if (q == "1" || q == "4" || q == "5") attList[4] = openFileDialog1.FileName;


                                // q is reused: the dialog above used the one-based number and the
                                // arguments use the zero-based index, so the first question shows
                                // "1" but sends "0".
                                q = cbQuestion.SelectedIndex.ToString();

                                string tester = txTester.Text;
                                string testID = txTestID.Text;


                                M02WP001 m02w001 = new M02WP001();
                                int temp_time = 3600; // 不限時間
                                // The list is serialised, encrypted with a SHA-256 digest of the
                                // key string and Base64-encoded. Base64 output contains no comma,
                                // so it stays one Root field in the comma-separated arguments.
                                string trans = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(attList), DataCryptor.getSHA256("<ROOT_KEY>"))); // 進行加密轉換
                                List<string> attList1 = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(trans), DataCryptor.getSHA256("<ROOT_KEY>"))); // 進行解密轉換
                                // Grading modes send mode=load and carry the attachments only
                                // through the encrypted Root field.
                                object[] e1 = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=load", "q=" + q + ",tn=" + tester + ",ti=" + testID + ",Root=" + trans };

                                m02w001.Start(this, e1[0], e1[1], e1[2], e1[3], e1[4]);
                                this.Close();
                                #region 暫存檔
                                //刪除tmp目錄內容物
                                string[] dirs = Directory.GetDirectories(Application.StartupPath + @"\tmp");
                                for (int i = 0; i < dirs.Length; i++)
                                {
                                    Directory.Delete(dirs.GetValue(i).ToString(), true);
                                }
                                //刪除tmp目錄檔案
                                string[] FileList = Directory.GetFiles(Application.StartupPath + @"\tmp");
                                for (int i = 0; i < FileList.Length; i++)
                                {
                                    File.Delete(FileList.GetValue(i).ToString());
                                }
                                #endregion
                            }
                        }
                    }
                    else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "a") //如果是專業題庫的綜合演練
                    {

                        // 選擇附件
                        openFileDialog1.Multiselect = true;
                        // In this mode all five documents must be chosen together, so multiselect
                        // is on.
                        openFileDialog1.ShowDialog();

                        if (openFileDialog1.FileName != "")
                        {
                            List<string> attList = new List<string>(); // 建立一個存放檔案路徑的 List
                            for (int att = 0; att < 5; att++)
                                attList.Add("");

                            string target = "";
                            // FileName holds the full path of the first selected file. Removing a
                            // selected short name from it leaves the folder, for example
                            // "C:\x\2-1.docx" minus "2-1.docx" gives "C:\x\". All chosen files are
                            // taken to share that folder.
                            for (int sfn_count = 0; sfn_count < openFileDialog1.SafeFileNames.Count(); sfn_count++)
                                if (openFileDialog1.FileName.Contains(openFileDialog1.SafeFileNames[sfn_count]))
                                {
                                    target = openFileDialog1.FileName.Replace(openFileDialog1.SafeFileNames[sfn_count], "");
                                    break;
                                }

                            q = (cbQuestion.SelectedIndex + 1).ToString();
                            // For q "2" the expected names are 2-1.docx to 2-5.docx. Each name
                            // found among the selected files fills its slot with folder + name, so
                            // slot order follows the name and not the selection order.
                            string[] check = { q + "-1.docx", q + "-2.docx", q + "-3.docx", q + "-4.docx", q + "-5.docx" };
                            for (int check_count = 0; check_count < check.Count(); check_count++)
                            {
                                for (int c_count = 0; c_count < openFileDialog1.SafeFileNames.Count(); c_count++)
                                {
                                    if (check[check_count] == openFileDialog1.SafeFileNames[c_count])
                                    {
                                        attList[check_count] = target + check[check_count];
                                        break;
                                    }
                                }
                            }
                            int error = 0;
                            string errorAtt = "";
                            string okAtt = "";
                            // Builds the list of missing names and the list of found attachments.
                            // For example, if only 2-4.docx is missing, errorAtt is "2-4.docx" and
                            // grading stops at the error box.
                            for (int i = 0; i < attList.Count; i++)
                            {
                                if (attList[i] == "") { error++; errorAtt += errorAtt == "" ? q + "-" + (i + 1) + ".docx" : "、" + q + "-" + (i + 1) + ".docx"; }
                                else okAtt += okAtt == "" ? "附件" + (i + 1) : "、附件" + (i + 1);
                            }
                            if (error >= 1)
                            {
                                MessageBox.Show("找不到題組" + TransNumber(q) + "相關附件檔案！\n還缺少選取：" + errorAtt + "\n請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Turns the attachment digits in the summary into Chinese numerals
                                // before the confirmation.
                                okAtt = TransNumber(okAtt);
                                dr = MessageBox.Show("您將進行：\n題組" + TransNumber(q) + " - " + okAtt + " 之評分，\n按確定後系統將進行附件評分，\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (dr == DialogResult.OK)
                                { // 開始進行較分作業
                                    q = cbQuestion.SelectedIndex.ToString();

                                    string tester = txTester.Text;
                                    string testID = txTestID.Text;


                                    M02WP001 m02w001 = new M02WP001();
                                    int temp_time = 3600; // 不限時間
                                    string trans = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(attList), DataCryptor.getSHA256("<ROOT_KEY>"))); // 進行加密轉換
                                    List<string> attList1 = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(trans), DataCryptor.getSHA256("<ROOT_KEY>"))); // 進行解密轉換
                                    object[] e1 = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=load", "q=" + q + ",tn=" + tester + ",ti=" + testID + ",Root=" + trans };

                                    m02w001.Start(this, e1[0], e1[1], e1[2], e1[3], e1[4]);
                                    this.Close();
                                    #region 暫存檔
                                    //刪除tmp目錄內容物
                                    string[] dirs = Directory.GetDirectories(Application.StartupPath + @"\tmp");
                                    for (int i = 0; i < dirs.Length; i++)
                                    {
                                        Directory.Delete(dirs.GetValue(i).ToString(), true);
                                    }
                                    //刪除tmp目錄檔案
                                    string[] FileList = Directory.GetFiles(Application.StartupPath + @"\tmp");
                                    for (int i = 0; i < FileList.Length; i++)
                                    {
                                        File.Delete(FileList.GetValue(i).ToString());
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "t")///如果是專業題庫的單一現場實測
                    {
                        // 選擇附件
                        openFileDialog1.Multiselect = false;
                        openFileDialog1.ShowDialog();
                        if (openFileDialog1.FileName != "")
                        {
                            List<string> attList = new List<string>(); // 建立一個存放檔案路徑的 List
                            for (int att = 0; att < 5; att++)
                                attList.Add("");

                            q = (cbQuestion.SelectedIndex + 1).ToString();
                            // Only the single name built from the question number and the category
                            // index is accepted, for example 2-3.docx.
                            if (openFileDialog1.SafeFileNames.Length>0 &&
                                openFileDialog1.SafeFileNames[0] != q + "-" + cbCategory.SelectedIndex + ".docx")
                            {
                                MessageBox.Show("找不到【題組" + TransNumber(q) + cbCategory.Text + "】指定的附件檔案名稱！\n應選取：" + q + "-" + cbCategory.SelectedIndex + ".docx\n請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {

                                dr = MessageBox.Show("您將進行：【" + cbQuestion.Text + " - " + cbCategory.Text + "】之評分，\n您選取的檔案名稱為：【" + openFileDialog1.SafeFileName + "】\n請確定檔案是否正確，\n按確定後系統將進行附件評分及成績的上傳，\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (dr == DialogResult.OK)
                                { // 開始進行較分作業
                                    // Category index n fills slot n - 1, so index 1 maps to the
                                    // first slot. This needs a category index from 1 to 5; index 0
                                    // would give -1 and throw.
                                    attList[cbCategory.SelectedIndex - 1] = openFileDialog1.FileName;

                                    q = cbQuestion.SelectedIndex.ToString();

                                    string tester = txTester.Text;
                                    string testID = txTestID.Text;


                                    M02WP001 m02w001 = new M02WP001();
                                    int temp_time = 3600; // 不限時間
                                    string trans = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(attList), DataCryptor.getSHA256("<ROOT_KEY>"))); // 進行加密轉換
                                    List<string> attList1 = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(trans), DataCryptor.getSHA256("<ROOT_KEY>"))); // 進行解密轉換
                                    object[] e1 = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=load", "q=" + q + ",tn=" + tester + ",ti=" + testID + ",Root=" + trans };

                                    m02w001.Start(this, e1[0], e1[1], e1[2], e1[3], e1[4]);
                                    this.Close();
                                    #region 暫存檔
                                    //刪除tmp目錄內容物
                                    string[] dirs = Directory.GetDirectories(Application.StartupPath + @"\tmp");
                                    for (int i = 0; i < dirs.Length; i++)
                                    {
                                        Directory.Delete(dirs.GetValue(i).ToString(), true);
                                    }
                                    //刪除tmp目錄檔案
                                    string[] FileList = Directory.GetFiles(Application.StartupPath + @"\tmp");
                                    for (int i = 0; i < FileList.Length; i++)
                                    {
                                        File.Delete(FileList.GetValue(i).ToString());
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "s") // 如果執行的是專業題庫的線上測驗
                    {
                        // Unlike the e mode, this confirmation uses the combo box texts and
                        // forwards getTestData without rewriting its mode.
                        dr = MessageBox.Show("您將進行【" + cbQuestion.Text + " " + cbCategory.Text + " " + cbStep.Text + "】的測驗，\n按確定後即開始進行測驗，\n測驗時間為【" + time_str + "】，\n如尚未準備好請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.OK)
                        {
                            string tester = txTester.Text;
                            string testID = txTestID.Text;


                            M02WP001 m02w001 = new M02WP001();
                            DeskTop.Hide();
                            this.WindowState = FormWindowState.Minimized;
                            object[] e1 = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=test", getTestData + ",tn=" + tester + ",ti=" + testID };
                            m02w001.Start(this, e1[0], e1[1], e1[2], e1[3], e1[4]);
                            this.WindowState = FormWindowState.Normal;
                            this.Close();
                            DeskTop.Show();

                            #region 暫存檔
                            //刪除tmp目錄內容物
                            string[] dirs = Directory.GetDirectories(Application.StartupPath + @"\tmp");
                            for (int i = 0; i < dirs.Length; i++)
                            {
                                Directory.Delete(dirs.GetValue(i).ToString(), true);
                            }

                            //刪除tmp目錄檔案
                            string[] FileList = Directory.GetFiles(Application.StartupPath + @"\tmp");
                            for (int i = 0; i < FileList.Length; i++)
                            {
                                File.Delete(FileList.GetValue(i).ToString());
                            }
                            #endregion
                        }
                    }



                }
            }
        }

        /// <summary>
        /// Replaces each digit from 1 to 9 on its own, with no place value: "12" becomes 一二 rather
        /// than a positional number, and 0 is left unchanged.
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





        /// <summary>
        /// Needs ed to be non-null. Qid is used without a range check, so an index beyond the
        /// question count throws ArgumentOutOfRangeException.
        /// </summary>
        private void refreshQuestion()
        {
            cbQuestion.Items.Clear();
            for (int i = 0; i < ed.lsQuestion.Count; i++)
            {
                cbQuestion.Items.Add(ed.lsQuestion[i].QuestionName);
            }

            if (cbQuestion.Items.Count > 0)
            {
                cbQuestion.Enabled = true;
                cbQuestion.SelectedIndex = Qid;
            }
            else
            {
                cbQuestion.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the categories of the currently selected question. A Cid past the end falls back
        /// to 0: Cid 6 with five categories selects index 0. With no categories the selection stays
        /// -1, and refreshStep would then fail when it indexes with it.
        /// </summary>
        private void refreshCategory()
        {
            cbCategory.Items.Clear();
            for (int i = 0; i < ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory.Count; i++)
            {
                cbCategory.Items.Add(ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory[i].CategoryName);
            }

            if (cbCategory.Items.Count > 0)
            {
                cbCategory.Enabled = true;
                cbCategory.SelectedIndex = Cid > (cbCategory.Items.Count - 1) ? 0 : Cid;
            }
            else
            {
                cbCategory.Enabled = false;
            }
        }

        /// <summary>
        /// The designer sets DisplayMember to Text and ValueMember to Id, so those ListItem
        /// properties decide what the list shows. Sid falls back to 0 the same way Cid does.
        /// </summary>
        private void refreshStep()
        {
            cbStep.Items.Clear();

            for (int i = 0; i < ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory[cbCategory.SelectedIndex].lsSteps.Count; i++)
            {
                cbStep.Items.Add(new ListItem(ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory[cbCategory.SelectedIndex].lsSteps[i].StepId, ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory[cbCategory.SelectedIndex].lsSteps[i].StepName));
            }

            if (cbStep.Items.Count > 0)
            {
                cbStep.Enabled = true;
                cbStep.SelectedIndex = Sid > (cbStep.Items.Count - 1) ? 0 : Sid;
            }
            else
            {
                cbStep.Enabled = false;
            }
        }

        private class ComboBoxItem
        {
            public string Value { get; set; }
            public string Text { get; set; }
            public ComboBoxItem()
            { }
        }

        private void pbLoad_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image for the current mode; pbLoad_MouseMove swaps in the
            // matching hover image.
            if (IsLoadMode)
                pbLoad.BackgroundImage = Properties.Resources._02_btn_loadfile_nor;
            else
                pbLoad.BackgroundImage = pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_nor;
                

        }

        private void pbLoad_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsLoadMode)
                pbLoad.BackgroundImage = Properties.Resources._02_btn_loadfile_hover;
            else
                pbLoad.BackgroundImage = pbLoad.BackgroundImage = _1TSeries.Properties.Resources._03_btn_startexam_hover;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // e.Location is relative to panel1, which sits at the form's origin and covers the
            // whole client area.
            MouseDown = true;
            MouseDownPoint = e.Location;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDown)
            {
                // The form is shifted by the cursor's offset from the press point; moving the form
                // puts that point back under the cursor. For example, a press at (10,10) and a
                // move to (15,12) shift the form by (5,2).
                this.Location = new Point(Location.X + (e.Location.X - MouseDownPoint.X), Location.Y + (e.Location.Y - MouseDownPoint.Y));
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag stops later mouse moves from dragging the form.
            MouseDown = false;
        }
    }
}
