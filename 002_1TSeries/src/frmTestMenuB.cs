/*
 * Shows a borderless dialog that takes a name and an ID in two text boxes and, from a step id
 * parsed out of the comma-separated test data, either loads answer files for grading or starts a
 * timed test. The constructor parses TestData into time and step fields. When the .1dtx file under
 * QOOS exists, it finds the question, category and step indices of that step and fills the three
 * combo boxes through refreshQuestion, refreshCategory and refreshStep. The Load handler selects
 * those indices, mirrors them into labels, writes instructions for the step's first letter (a, e,
 * l, t or s) and locks the combos. The click handler validates input, builds a parameter array for
 * that letter, calls M02WP001.Start, then closes the form and empties the tmp folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using TORSALIO.SelleVan.Modules;

namespace _1TSeries
{
    public partial class frmTestMenuB : Form
    {
        /// <summary>
        /// Plain value/text pair for combo box entries; the step combo is filled with ListItem
        /// objects instead.
        /// </summary>
        private class ComboBoxItem
        {
            public string Value { get; set; }
            public string Text { get; set; }
        }
        /// <summary>
        /// User info from the caller, forwarded unchanged as the second element of every parameter
        /// array passed to Start.
        /// </summary>
        private string MemberNP = "";
        /// <summary>
        /// Zero-based indices into ed.lsQuestion, its lsCategory and that category's lsSteps. They
        /// stay 0 unless a matching step id is found in the constructor.
        /// </summary>
        private int Qid = 0;
        private int Cid = 0;
        private int Sid = 0;
        /// <summary>
        /// Parsed exam data. It stays null when there is no "sid" entry or the .1dtx file is
        /// missing, and every use of the combo lists in Load is guarded on it.
        /// </summary>
        private TORSALIO.Systems.QCreator.Professional.ExamData ed = null;
        /// <summary>
        /// Step id from the "sid" entry. Its first character, compared case-insensitively, picks
        /// the branch in both the Load and click handlers; an empty id matches none of them.
        /// </summary>
        private string StepId = "";
        /// <summary>
        /// Test length in seconds, 3600 unless the "time" entry overrides it; time_str stays empty
        /// without that entry.
        /// </summary>
        private int time = 3600;
        private string time_str = "";
        /// <summary>
        /// True while the button shows the load-file images. The e and s branches of Load set it to
        /// false so the hover handlers switch to the start-exam image pair instead.
        /// </summary>
        private bool IsLoadMode = true;
        /// <summary>
        /// Raw comma-separated key=value string. The e and s branches send it on to Start with name
        /// and ID fields appended.
        /// </summary>
        private string getTestData = "";

        /// <summary>
        /// Drag state for moving the borderless form: set on panel mouse-down, cleared on mouse-up,
        /// with the grab point in panel coordinates.
        /// </summary>
        private bool MouseDown = false;
        private Point MouseDownPoint;

        public frmTestMenuB(string UserMemberInfo,string TestData)
        {
            getTestData = TestData;

            // Must come before any access to txTester, txTestID or the combo boxes, which are only
            // created here.
            InitializeComponent();

            this.Icon = Properties.Resources._1T_Labor;

            MemberNP = UserMemberInfo;
            // Pre-fills the text boxes from shared state; the click handler writes the ID back to
            // ClsPublicTT.StudentId so it reappears the next time.
            txTester.Text = ClsPublic.sMemberFullName;
            txTestID.Text = ClsPublicTT.StudentId;

            // Each comma-separated entry is split on '=' and its key compared case-insensitively;
            // keys other than time and sid are ignored.
            string[] Data = TestData.Split(',');
            for (var j = 0; j < Data.Length; j++)
            {
                //DataDecode
                string[] EachData = Data[j].Split('=');
                switch (EachData[0].ToLower())
                {
                    case "time":
                        // Example: "time=5400" gives a span of 1 h 30 min 0 s, formatted as
                        // two-digit hours, minutes and seconds with a unit character after each.
                        time = Convert.ToInt16(EachData[1]);
                        TimeSpan ts = TimeSpan.FromSeconds(time);
                        String newFormat = String.Format("{0:D2}時{1:D2}分{2:D2}秒", ts.Hours, ts.Minutes, ts.Seconds);
                        time_str = newFormat;
                        break;
                    case "sid":
                        StepId = EachData[1];
                        // The step lookup and the combo filling only happen when this file is
                        // present, otherwise ed stays null.
                        if (File.Exists(Application.StartupPath + "\\QOOS\\T0012.1dtx"))
                        {
                            string key = "EXAM_DATA_KEY_PLACEHOLDER";
                            ed = TORSALIO.SelleVan.Modules.ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0012.1dtx", key);
                            // Scans every step of every category of every question without
                            // breaking. When several step ids match, the last match sets Qid, Cid
                            // and Sid.
                            for (int i = 0; i < ed.lsQuestion.Count; i++)
                            {
                                for (int ii = 0; ii < ed.lsQuestion[i].lsCategory.Count; ii++)
                                {
                                    for (int iii = 0; iii < ed.lsQuestion[i].lsCategory[ii].lsSteps.Count; iii++)
                                    {
                                        string getStepId = ed.lsQuestion[i].lsCategory[ii].lsSteps[iii].StepId;
                                        if (getStepId.ToLower() == StepId.ToLower())
                                        {
                                            Qid = i;
                                            Cid = ii;
                                            Sid = iii;
                                        }
                                    }
                                }
                            }
                            // Order matters: refreshCategory reads cbQuestion.SelectedIndex and
                            // refreshStep reads both earlier selections.
                            refreshQuestion();
                            refreshCategory();
                            refreshStep();
                            // This runs after the combos are filled, so the new Qid and Cid only
                            // take effect when Load selects and refreshes again. Example: step id
                            // "L3" gives Qid 2 (second character minus one) and Cid 6.
                            if (StepId.Contains("E") || StepId.Contains("L"))
                            {
                                Qid = Convert.ToInt16(StepId.Substring(1, 1)) - 1;
                                Cid = 6;
                            }
                        }

                        break;
                }
            }

            // Default instruction text; Load replaces it when the step id starts with a, e, l, t
            // or s.
            lbSelectMsg.Text = "載入檔案請依測驗的題組及附件，" + Environment.NewLine + "將進行評分的 Docx 檔進行載入。";
        }

        private void frmTestMenu_Load(object sender, EventArgs e)
        {
            // Selects the parsed indices in the lists the constructor built. A Cid past the last
            // category, such as the 6 set for E/L steps, falls back to 0.
            if (ed != null)
            {
                cbQuestion.SelectedIndex = Qid;
                cbCategory.SelectedIndex = Cid > cbCategory.Items.Count - 1 ? 0 : Cid;
                cbStep.SelectedIndex = Sid;
            }

            // The labels are drawn over the combos at the same positions, so they show the current
            // selection as read-only text. They are copied here, before the refresh below rebuilds
            // the lists.
            lbQName.Text = cbQuestion.Text;
            lbCName.Text = cbCategory.Text;
            lbSName.Text = cbStep.Text;

            // Rebuilds all three lists so the category and step lists match the final Qid, which
            // can differ from the one used in the constructor.
            if (ed != null)
            {
                refreshQuestion();
                refreshCategory();
                refreshStep();
            }

            if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "a")
            {
                // The '?' placeholders are replaced with the one-based question number. Example:
                // Qid 1 lists 2-1.docx through 2-5.docx, and TransNumber writes the group number
                // as a numeral character.
                lbSelectMsg.Text = "載入評分檔將依題組規定指定檔名進行評分，" +
                    Environment.NewLine +
                    "如欲進行題組" + (TransNumber((Qid + 1).ToString())) + "評分，五個附件檔名需分別命名為：" +
                    Environment.NewLine + "?-1.docx、?-2.docx、?-3.docx、?-4.docx、?-5.docx，".Replace("?", (Qid + 1).ToString());
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "e")
            {
                // From here on the button starts a test instead of loading a file, so the hover
                // images must follow.
                IsLoadMode = false;

                string okText = "";
                // The checks are not exclusive and later ones override earlier ones. Example: a
                // step id containing both "1" and "6" gets the 6-x sheet list.
                if (StepId.Contains("1"))
                    okText = "1-1-OK、1-2-OK、1-3-OK、1-4-OK、1-5-OK";
                if (StepId.Contains("2"))
                    okText = "2-1-OK、2-2-OK、2-3-OK、2-4-OK";
                if (StepId.Contains("3"))
                    okText = "3-1-OK、3-2-OK、3-3-OK、3-4-OK";
                if (StepId.Contains("4"))
                    okText = "4-1-OK、4-2-OK、4-3-OK、4-4-OK、4-5-OK";
                if (StepId.Contains("5"))
                    okText = "5-1-OK、5-2-OK、5-3-OK、5-4-OK、5-5-OK";
                if (StepId.Contains("6"))
                    okText = "6-1-OK、6-2-OK、6-3-OK、6-4-OK";

                lbSelectMsg.Text = "進行" + cbQuestion.Text + "Excel資料整理時，完成的工作表必須包含：" +
                    Environment.NewLine + okText + "。" +
                    Environment.NewLine + "本次測驗時間為【" + time_str + "】，" +
                    Environment.NewLine + "若完成該附件即可點選[完成附件]進行評分，" +
                    Environment.NewLine + "如時間到系統將自動儲存並且送出檔案直接進行評分。";

                // Swaps the idle image at once, because the hover handlers only change it on mouse
                // movement.
                pbLoad.BackgroundImage = Properties.Resources._03_btn_startexam_nor;
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "l")
            {
                // Same sheet-list rule as the e branch, but IsLoadMode stays true, since the l
                // branch of the click handler still opens a file dialog.
                string okText = "";
                if (StepId.Contains("1"))
                    okText = "1-1-OK、1-2-OK、1-3-OK、1-4-OK、1-5-OK";
                if (StepId.Contains("2"))
                    okText = "2-1-OK、2-2-OK、2-3-OK、2-4-OK";
                if (StepId.Contains("3"))
                    okText = "3-1-OK、3-2-OK、3-3-OK、3-4-OK";
                if (StepId.Contains("4"))
                    okText = "4-1-OK、4-2-OK、4-3-OK、4-4-OK、4-5-OK";
                if (StepId.Contains("5"))
                    okText = "5-1-OK、5-2-OK、5-3-OK、5-4-OK、5-5-OK";
                if (StepId.Contains("6"))
                    okText = "6-1-OK、6-2-OK、6-3-OK、6-4-OK";

                lbSelectMsg.Text = "進行" + cbQuestion.Text + "Excel資料整理時，完成的工作表必須包含：" +
                    Environment.NewLine + okText + "。";
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "t")
            {
                // The expected file name uses the zero-based category index as the second number.
                // Example: Qid 0 with category index 2 asks for 1-2.docx.
                lbSelectMsg.Text = "載入檔案請依測驗的題組及附件，" +
                    Environment.NewLine + "將進行評分的 Docx 檔進行載入。" +
                    Environment.NewLine + "目前即將進行評分的題組附件為：" +
                    "題組" + (TransNumber((Qid + 1).ToString())) + " " + cbCategory.Text +
                    Environment.NewLine + "應進行選取載入的檔名應為：" +
                    (Qid + 1).ToString() + "-" + cbCategory.SelectedIndex.ToString() + ".docx";
            }
            else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "s")
            {
                // Timed-test mode: same button swap as the e branch, with the step name from
                // cbStep and the time text.
                IsLoadMode = false;
                lbSelectMsg.Text = "進行" + cbStep.Text + "的測驗時間為【" + time_str + "】，" +
                    Environment.NewLine + "若完成該附件即可點選[完成附件]進行評分，" +
                    Environment.NewLine + "如時間到系統將自動儲存並且送出檔案直接進行評分。";

                pbLoad.BackgroundImage = Properties.Resources._03_btn_startexam_nor;
            }

            // The selection is fixed by the test data, so the user can only enter name and ID and
            // press the button.
            cbQuestion.Enabled = false;
            cbCategory.Enabled = false;
            cbStep.Enabled = false;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Both fields empty or too short gives one combined message; otherwise the checks
            // below report the first failing field.
            if (txTester.Text.Length < 2 && txTestID.Text.Length < 1) { 
                MessageBox.Show("請輸入您的姓名及准考證號碼！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }


            // A name needs at least 2 characters and an ID at least 1. Commas are refused because
            // name and ID are appended as comma-separated key=value pairs, the same format the
            // constructor splits on ','.
            if (txTester.Text.Length < 2) MessageBox.Show("請輸入您的姓名！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (txTestID.Text.Length < 1) MessageBox.Show("請輸入您的准考證號碼！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (txTester.Text.Contains(",") || txTestID.Text.Contains(",")) MessageBox.Show("請勿輸入,符號", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // Stored before any branch runs, so the ID is kept even if the user then cancels a
                // confirmation.
                ClsPublicTT.StudentId = txTestID.Text;

                string question = "";
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "*.docx|*.docx";
                // Only a file name filter and start folder are set here; each branch below sets
                // its own filter and selection mode before showing the dialog.
                openFileDialog1.InitialDirectory = Path.Combine("C:");

                if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "e")
                {
                    // Confirmation lists the three label texts and the time; choosing Cancel
                    // leaves the form open.
                    DialogResult dialogResult = MessageBox.Show("您將進行【" + lbQName.Text + " " + lbCName.Text + " " + lbSName.Text + "】的測驗，" +
                        "\n按確定後即開始進行測驗，" +
                        "\n測驗時間為【" + time_str + "】，" +
                        "\n如尚未準備好請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.OK)
                    {
                        string pt_name = txTester.Text;
                        string pt_id = txTestID.Text;
                        M02WP001 try_exam = new M02WP001();

                        //隱藏工作列
                        TORSALIO.Utilities.DeskTop.Hide();

                        WindowState = FormWindowState.Minimized;
                        // Rewrites the mode key inside the stored test data itself, so the field
                        // keeps the "mode=test" form afterwards.
                        getTestData = getTestData.Replace("mode=load", "mode=test");//進入測驗模式。
                        // Parameters are the fixed identifier, MemberNP, the code T0011, the mode,
                        // and the test data with tn (name) and ti (ID) appended.
                        object[] parms = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=test", getTestData + ",tn=" + pt_name + ",ti=" + pt_id + ",company=zendetro" };
                        // Start receives this form as its first argument; the form is restored and
                        // closed only after the call returns.
                        try_exam.Start(this, parms);
                        WindowState = FormWindowState.Normal;
                        this.Close();

                        //解除隱藏工作列
                        TORSALIO.Utilities.DeskTop.Show();

                        // Empties the tmp folder under the startup path: subfolders are deleted
                        // recursively first, then the remaining files.
                        string[] dirs = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                        foreach (string dir in dirs)
                        {
                            Directory.Delete(dir.ToString(), true);
                        }
                        string[] files = Directory.GetFiles(Application.StartupPath + "\\tmp");
                        foreach (string file in files)
                        {
                            File.Delete(file.ToString());
                        }
                    }
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "l")
                {
                    openFileDialog1.FileName = "";
                    // Takes one .xlsx file, which is used for every attachment slot below.
                    openFileDialog1.Filter = "*.xlsx|*.xlsx";
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.ShowDialog();                // <-- 然後就 show 出來了
                    if (openFileDialog1.FileName != "")
                    {
                        // The file list always has five slots; unused slots hold "" in the
                        // encrypted payload.
                        List<string> s = new List<string>();
                        for (int i = 0; i < 5; i++)
                            s.Add("");
                        question = (cbQuestion.SelectedIndex + 1).ToString();
                        DialogResult dialogResult = MessageBox.Show("您將進行：【" + cbQuestion.Text + " - " + cbCategory.Text + "】之評分，" +
                            "\n您選取的檔案名稱為：【" + openFileDialog1.SafeFileName + "】" +
                            "\n請確定檔案是否正確，" +
                            "\n按確定後系統將進行附件評分及成績的上傳，" +
                            "\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dialogResult == DialogResult.OK)
                        {
                            // The same workbook fills slots 0 to 3, and slot 4 only for questions
                            // 1, 4 and 5. Example: question 2 leaves slot 4 as "".
                            s[0] = openFileDialog1.FileName;
                            s[1] = openFileDialog1.FileName;
                            s[2] = openFileDialog1.FileName;
                            s[3] = openFileDialog1.FileName;
                            if ((question == "1" || question == "4") || question == "5")
                                s[4] = openFileDialog1.FileName;

                            // The displayed number is one-based but q= is sent zero-based.
                            // Example: the first question shows as 1 and is sent as q=0.
                            question = cbQuestion.SelectedIndex.ToString();
                            string pt_name = txTester.Text;
                            string pt_id = txTestID.Text;
                            M02WP001 try_exam = new M02WP001();
                            int time = 60 * 60;
                            // The list is serialized, encrypted with a SHA-256 hash of the key
                            // string, and Base64-encoded into the Root parameter.
                            string test_data = Convert.ToBase64String(TORSALIO.Security.DataCryptor.Encrypt(TORSALIO.Security.DataCryptor.ObjectToBytes(s), TORSALIO.Security.DataCryptor.getSHA256("<ROOT_KEY>")));
                            List<string> itest_data = (List<string>)(object)TORSALIO.Security.DataCryptor.BytesToObject(TORSALIO.Security.DataCryptor.Decrypt(Convert.FromBase64String(test_data), TORSALIO.Security.DataCryptor.getSHA256("<ROOT_KEY>")));

                            object[] parms = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=load", "q=" + question + ",tn=" + pt_name + ",ti=" + pt_id + ",Root=" + test_data + ",company=zendetro" };
                            try_exam.Start(this, parms);
                            this.Close();

                            string[] dirs = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                            foreach (string dir in dirs)
                            {
                                Directory.Delete(dir.ToString(), true);
                            }
                            string[] files = Directory.GetFiles(Application.StartupPath + "\\tmp");
                            foreach (string file in files)
                            {
                                File.Delete(file.ToString());
                            }
                        }
                    }
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "a")
                {
                    // Several .docx files can be chosen at once; each must match one of the five
                    // expected names.
                    openFileDialog1.Multiselect = true;
                    openFileDialog1.ShowDialog();                // <-- 然後就 show 出來了
                    if (openFileDialog1.FileName != "")
                    {
                        List<string> s = new List<string>();
                        for (int i = 0; i < 5; i++)
                            s.Add("");
                        string filePath = "";
                        // FileName holds the full path of a selected file. Removing a matching
                        // safe name leaves its folder path with the trailing separator, which is
                        // then prefixed to each expected name.
                        for (int i = 0; i < openFileDialog1.SafeFileNames.Count(); i++)
                        {
                            if (openFileDialog1.FileName.Contains(openFileDialog1.SafeFileNames[i]))
                            {
                                filePath = openFileDialog1.FileName.Replace(openFileDialog1.SafeFileNames[i], "");
                                break;
                            }
                        }

                        question = (cbQuestion.SelectedIndex + 1).ToString();
                        string[] filenames = { question + "-1.docx", question + "-2.docx", question + "-3.docx", question + "-4.docx", question + "-5.docx" };
                        // Expected names are question-1.docx to question-5.docx. A selected file
                        // whose name matches exactly goes into the slot of the same number; any
                        // other selected file is ignored.
                        for (int i = 0; i < filenames.Count(); i++)
                            for (int ii = 0; ii < openFileDialog1.SafeFileNames.Count(); ii++)
                                if (filenames[i] == openFileDialog1.SafeFileNames[ii])
                                {
                                    s[i] = filePath + filenames[i];
                                    break;
                                }

                        int err = 0;
                        string errFileName = "";
                        string errName = "";
                        // Empty slots are gathered into errFileName and filled ones into errName,
                        // each joined by a separator. err only goes from 0 to 1 and serves as a
                        // flag. Example: question 2 with 2-1 and 2-3 selected reports 2-2, 2-4 and
                        // 2-5 as missing.
                        for (int i = 0; i < s.Count; i++)
                        {
                            if (s[i] == "")
                            {
                                err += err == 0 ? 1 : 0;
                                errFileName += errFileName == "" ? question + "-" + (i + 1).ToString() + ".docx" : "、" + question + "-" + (i + 1).ToString() + ".docx";
                            }
                            else
                                errName += errName == "" ? "附件" + (i + 1).ToString() : "、附件" + (i + 1).ToString();
                        }

                        // All five files are needed; with any missing, only an error is shown and
                        // the form stays open for another try.
                        if (err >= 1)
                        {
                            MessageBox.Show("找不到題組" + TransNumber(question) + "相關附件檔案！" +
                                "\n還缺少選取：" + errFileName + "" +
                                "\n請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Converts the attachment numbers in the list to numeral characters
                            // for the confirmation text.
                            errName = TransNumber(errName);
                            DialogResult dialogResult = MessageBox.Show("您將進行：" +
                            "\n題組" + TransNumber(question) + " - " + errName + " 之評分，" +
                            "\n按確定後系統將進行附件評分，" +
                            "\n如欲重新選取附件請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            if (dialogResult == DialogResult.OK)
                            {
                                // Same payload, parameters and cleanup as the l branch, with all
                                // five slots holding separate files.
                                question = cbQuestion.SelectedIndex.ToString();
                                string pt_name = txTester.Text;
                                string pt_id = txTestID.Text;
                                M02WP001 try_exam = new M02WP001();
                                int time = 60 * 60;
                                string test_data = Convert.ToBase64String(TORSALIO.Security.DataCryptor.Encrypt(TORSALIO.Security.DataCryptor.ObjectToBytes(s), TORSALIO.Security.DataCryptor.getSHA256("<ROOT_KEY>")));
                                List<string> itest_data = (List<string>)(object)TORSALIO.Security.DataCryptor.BytesToObject(TORSALIO.Security.DataCryptor.Decrypt(Convert.FromBase64String(test_data), TORSALIO.Security.DataCryptor.getSHA256("<ROOT_KEY>")));
                                object[] parms = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=load", "q=" + question + ",tn=" + pt_name + ",ti=" + pt_id + ",Root=" + test_data + ",company=zendetro" };
                                try_exam.Start(this, parms);
                                this.Close();

                                string[] dirs = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                                foreach (string dir in dirs)
                                {
                                    Directory.Delete(dir.ToString(), true);
                                }
                                string[] files = Directory.GetFiles(Application.StartupPath + "\\tmp");
                                foreach (string file in files)
                                {
                                    File.Delete(file.ToString());
                                }
                            }
                        }
                    }
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "t")
                {
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.ShowDialog();                // <-- 然後就 show 出來了
                    if (openFileDialog1.FileName != "")
                    {
                        List<string> s = new List<string>();
                        for (int i = 0; i < 5; i++)
                            s.Add("");

                        question = (cbQuestion.SelectedIndex + 1).ToString();

                        // The single chosen file must be named question-categoryIndex.docx, the
                        // same name the Load instructions gave. Example: question 1 and category
                        // index 3 need 1-3.docx.
                        if (openFileDialog1.SafeFileNames.Length != 0 && openFileDialog1.SafeFileNames[0] != question + "-" + cbCategory.SelectedIndex.ToString() + ".docx")
                        {
                            MessageBox.Show("找不到【題組" + TransNumber(question) + cbCategory.Text + "】指定的附件檔案名稱！" +
                                "\n應選取：" + question + "-" + cbCategory.SelectedIndex.ToString() + ".docx" +
                                "\n請重新載入！",
                                "檔案不正確",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            DialogResult dialogResult =
                                MessageBox.Show("您將進行：【" + cbQuestion.Text + " - " + cbCategory.Text + "】之評分，" +
                                                "\n您選取的檔案名稱為：【" + openFileDialog1.SafeFileName + "】" +
                                                "\n請確定檔案是否正確，" +
                                                "\n按確定後系統將進行附件評分及成績的上傳，" +
                                                "\n如欲重新選取附件請按取消。", "即將進行評分",
                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            if (dialogResult == DialogResult.OK)
                            {
                                // Category index n fills slot n-1. Example: index 3 puts the file
                                // in slot 2 and leaves the other four slots as "".
                                s[cbCategory.SelectedIndex - 1] = openFileDialog1.FileName;

                                question = cbQuestion.SelectedIndex.ToString();
                                string pt_name = txTester.Text;
                                string pt_id = txTestID.Text;
                                M02WP001 try_exam = new M02WP001();
                                int time = 60 * 60;

                                string test_data = Convert.ToBase64String(TORSALIO.Security.DataCryptor.Encrypt(TORSALIO.Security.DataCryptor.ObjectToBytes(s), TORSALIO.Security.DataCryptor.getSHA256("<ROOT_KEY>")));
                                List<string> itest_data = (List<string>)(object)TORSALIO.Security.DataCryptor.BytesToObject(TORSALIO.Security.DataCryptor.Decrypt(Convert.FromBase64String(test_data), TORSALIO.Security.DataCryptor.getSHA256("<ROOT_KEY>")));

                                object[] parms = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=load",
                                                                    "q=" + question + ",tn=" + pt_name + ",ti=" + pt_id + ",Root=" + test_data + ",company=zendetro" };
                                try_exam.Start(this, parms);
                                this.Close();

                                string[] dirs = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                                foreach (string dir in dirs)
                                {
                                    Directory.Delete(dir.ToString(), true);
                                }
                                string[] files = Directory.GetFiles(Application.StartupPath + "\\tmp");
                                foreach (string file in files)
                                {
                                    File.Delete(file.ToString());
                                }
                            }
                        }
                    }
                }
                else if (StepId.Length > 0 && StepId.Substring(0, 1).ToLower() == "s")
                {
                    // Like the e branch, but the stored test data is sent without rewriting its
                    // mode key, and the confirmation uses the combo texts.
                    DialogResult dialogResult = MessageBox.Show("您將進行【" + cbQuestion.Text + " " + cbCategory.Text + " " + cbStep.Text + "】的測驗，" +
                        "\n按確定後即開始進行測驗，" +
                        "\n測驗時間為【" + time_str + "】，" +
                        "\n如尚未準備好請按取消。", "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.OK)
                    {
                        string pt_name = txTester.Text;
                        string pt_id = txTestID.Text;
                        M02WP001 try_exam = new M02WP001();

                        //隱藏工作列
                        TORSALIO.Utilities.DeskTop.Hide();

                        WindowState = FormWindowState.Minimized;
                        object[] parms = new object[] { "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", MemberNP, "T0011", "mode=test", getTestData + ",tn=" + pt_name + ",ti=" + pt_id + ",company=zendetro" };
                        try_exam.Start(this, parms);
                        WindowState = FormWindowState.Normal;
                        this.Close();

                        //解除隱藏工作列
                        TORSALIO.Utilities.DeskTop.Show();

                        string[] dirs = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                        foreach (string dir in dirs)
                        {
                            Directory.Delete(dir.ToString(), true);
                        }
                        string[] files = Directory.GetFiles(Application.StartupPath + "\\tmp");
                        foreach (string file in files)
                        {
                            File.Delete(file.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces each digit 1 to 9 with its numeral character one by one; 0 and other characters
        /// stay. A multi-digit value such as "12" becomes two separate characters, not a compound
        /// number.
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
        /// Fills the question list from ed and selects Qid; with no questions the combo is
        /// disabled. ed must not be null.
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
        /// Uses the current question selection, so refreshQuestion must run first. Cid past the end
        /// of the list falls back to 0.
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
                cbCategory.SelectedIndex = Cid > cbCategory.Items.Count - 1 ? 0 : Cid;
            }
            else
            {
                cbCategory.Enabled = false;
            }
        }
        /// <summary>
        /// Depends on both earlier selections. Each entry pairs the step id with its name, shown
        /// through the combo's Text and Id members; Sid past the end falls back to 0.
        /// </summary>
        private void refreshStep()
        {
            cbStep.Items.Clear();
            for (int i = 0; i < ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory[cbCategory.SelectedIndex].lsSteps.Count; i++)
            {
                cbStep.Items.Add(new TORSALIO.Systems.QCreator.Professional.ListItem(
                    ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory[cbCategory.SelectedIndex].lsSteps[i].StepId,
                    ed.lsQuestion[cbQuestion.SelectedIndex].lsCategory[cbCategory.SelectedIndex].lsSteps[i].StepName));
            }
            if (cbStep.Items.Count > 0)
            {
                cbStep.Enabled = true;
                cbStep.SelectedIndex = Sid > cbStep.Items.Count - 1 ? 0 : Sid;
            }
            else
            {
                cbStep.Enabled = false;
            }
        }

        /// <summary>
        /// Restores the idle image for the current mode; the pair of images depends on IsLoadMode.
        /// </summary>
        private void pbLoad_MouseLeave(object sender, EventArgs e)
        {
            if (IsLoadMode)
                pbLoad.BackgroundImage = Properties.Resources._02_btn_loadfile_nor;
            else
                pbLoad.BackgroundImage = Properties.Resources._03_btn_startexam_nor;
        }

        /// <summary>
        /// Shows the hover image for the current mode on every mouse move over the button.
        /// </summary>
        private void pbLoad_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsLoadMode)
                pbLoad.BackgroundImage = Properties.Resources._02_btn_loadfile_hover;
            else
                pbLoad.BackgroundImage = Properties.Resources._03_btn_startexam_hover;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The panel covers the whole client area of the borderless form, so it acts as the drag
        /// handle.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown = true;
            MouseDownPoint = e.Location;
        }

        /// <summary>
        /// The panel moves with the form, so e.Location stays relative to the grab point. Example:
        /// grabbed at (10,10) and moved to (15,12), the form shifts by (5,2).
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDown)
            {
                this.Location = new Point((this.Location.X + (e.Location.X - MouseDownPoint.X)), (this.Location.Y + (e.Location.Y - MouseDownPoint.Y)));
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDown = false;
        }
    }
}
