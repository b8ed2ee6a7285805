/*
 * Collects a candidate's name, seat number and admission ticket number, lets them pick the .docx
 * files for one preset question set and exam part, and hands those files to a grader before
 * uploading its result. The constructor reads the question-set and part indexes from a
 * comma-separated string, and frmTestMenu_Load turns them into fixed, read-only selections with
 * matching filename hints. btnLoad_Click validates the inputs and checks the chosen files against
 * names built from name plus seat number. It then packs the paths into an encrypted four-slot list
 * and calls M01WP002.Start. The returned XML goes to PostExamResult, which encrypts and posts it,
 * and OnResultFetched shows the reply; the mouse handlers let the borderless window be dragged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TORSALIO.SelleVan.Modules;
using TORSALIO.Security;
using System.Xml;

namespace _1TSeries
{
    public partial class frmTestMenuC : Form
    {
        /// <summary>
        /// Zero-based question-set index taken from the "q" entry of TestData. It is later used
        /// directly as cbQuestion.SelectedIndex, so it must fall in 0..15.
        /// </summary>
        int Qid = 0;
        /// <summary>
        /// Zero-based exam part taken from the "e" entry: 0 mail merge, 1 word processing, 2 full
        /// question set, 3 table of contents. It picks the hint text, decides whether the ticket
        /// number is required, and selects which branch of btnLoad_Click runs.
        /// </summary>
        int Etype = 0;

        String UserName = "";
        String PassWord = "";
        String GroupCode = "";
        String StudentID = "";

        /// <summary>
        /// Subject code passed as the third argument to M01WP002.Start.
        /// </summary>
        String sSubjectId = "T0001";

        #region <Move Form using Panel>
        /// <summary>
        /// True between a mouse press and the release on panel1; panel1_MouseMove moves the form
        /// only while it is set.
        /// </summary>
        private bool MouseDown = false;  
        /// <summary>
        /// Cursor position at the press, in panel1 coordinates. Because panel1 sits at (0,0) and
        /// fills the client area, this equals the grab offset from the form's top-left corner.
        /// </summary>
        private Point MouseDownPoint = new Point();
        #endregion

        /// <summary>
        /// TestData is a comma-separated list of key=value pairs. For example, "q=2,e=1" gives Qid
        /// 2 and Etype 1; keys other than q and e are ignored.
        /// </summary>
        public frmTestMenuC(string TestData, string Username, string Password, string Groupcode, string Studentid)
        {
            UserName = Username;
            PassWord = Password;
            GroupCode = Groupcode;
            StudentID = Studentid;

            // InitializeComponent creates the text boxes, so it must run before the lines below
            // touch them.
            InitializeComponent();

            this.Icon = Properties.Resources._1T_Labor;
            // The name box is prefilled from the shared member name and the seat box from the
            // Studentid argument; both remain editable.
            txTester.Text = ClsPublic.sMemberFullName;
            txTestNum.Text = StudentID;

            string[] TDData = TestData.Split(',');
            for (int i = 0; i < TDData.Length; i++)
            {
                // Only the first two parts of the split are read. A "q" or "e" entry with no '='
                // throws on CType[1], and a non-numeric value makes Convert.ToInt32 throw.
                string[] CType = TDData[i].Split('=');
                switch (CType[0].ToString())
                {
                    case "q":
                        Qid = Convert.ToInt32(CType[1]);
                        break;
                    case "e":
                        Etype = Convert.ToInt32(CType[1]);
                        break;
                }
            }

            // Interim hint text; frmTestMenu_Load replaces it with the part-specific filename
            // rules for Etype 0 to 3.
            lbSelectMsg.Text = "載入檔案請依測驗的題組及附件，" + System.Environment.NewLine
                + "將進行評分的 Docx 檔進行載入。";
        }

        /// <summary>
        /// Fills both combo boxes, selects the entries given by Qid and Etype, then locks them.
        /// Setting SelectedIndex outside the item range throws ArgumentOutOfRangeException, so Qid
        /// must be 0..15 and Etype 0..3.
        /// </summary>
        private void frmTestMenu_Load(object sender, EventArgs e)
        {
            // ValueMember and DisplayMember name the ComboBoxItem properties. btnLoad_Click later
            // reads Value from SelectedItem to build the q= field.
            cbEtype.ValueMember = "Value";
            cbEtype.DisplayMember = "Text";
            cbEtype.Items.AddRange(new ComboBoxItem[] {
                        new ComboBoxItem { Text = "合併列印",  Value = "0" },
                        new ComboBoxItem { Text = "文書處理",  Value = "1" },
                        new ComboBoxItem { Text = "完整題組",  Value = "2" },
                        new ComboBoxItem { Text = "目錄製作",  Value = "3" }
            });

            cbQuestion.ValueMember = "Value";
            cbQuestion.DisplayMember = "Text";
            // Each Value is the zero-based index as text; for example, 題組三 has Value "2". That
            // value, not the one-based number, goes into the grader's parameter string.
            cbQuestion.Items.AddRange(new ComboBoxItem[] {
                        new ComboBoxItem { Text = "題組一",  Value = "0" },
                        new ComboBoxItem { Text = "題組二",  Value = "1" },
                        new ComboBoxItem { Text = "題組三",  Value = "2" },
                        new ComboBoxItem { Text = "題組四",  Value = "3" },
                        new ComboBoxItem { Text = "題組五",  Value = "4" },
                        new ComboBoxItem { Text = "題組六",  Value = "5" },
                        new ComboBoxItem { Text = "題組七",  Value = "6" },
                        new ComboBoxItem { Text = "題組八",  Value = "7" },
                        new ComboBoxItem { Text = "題組九",  Value = "8" },
                        new ComboBoxItem { Text = "題組十",  Value = "9" },
                        new ComboBoxItem { Text = "題組十一",  Value = "10" },
                        new ComboBoxItem { Text = "題組十二",  Value = "11" },
                        new ComboBoxItem { Text = "題組十三",  Value = "12" },
                        new ComboBoxItem { Text = "題組十四",  Value = "13" },
                        new ComboBoxItem { Text = "題組十五",  Value = "14" },
                        new ComboBoxItem { Text = "題組十六",  Value = "15" }
            });

            cbQuestion.SelectedIndex = Qid;
            cbEtype.SelectedIndex = Etype;
            // Each case writes the filename rules for that part. A file name is the candidate's
            // name plus seat number, an optional suffix (m, a or c), then .docx, exactly as
            // btnLoad_Click later checks.
            switch (Etype)
            {
                case 0:
                    lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：" + System.Environment.NewLine +
                        "【合併列印】" + System.Environment.NewLine +
                        "　> 原始設定檔案：姓名+座號+m (例如：趙自強99m.docx)" + System.Environment.NewLine +
                        "　> 結果檔案：姓名+座號+a (例如：趙自強99a.docx)"
                        ;
                    // Parts 0 and 3 do not need the ticket number, matching btnLoad_Click, which
                    // demands it only when Etype is 1 or 2.
                    txTestID.Enabled = false;
                    label4.Enabled = false;
                    break;
                case 1:
                    lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：" + System.Environment.NewLine +
                        "【文書處理】" + System.Environment.NewLine +
                        "　> 結果檔案：姓名+座號 (例如：趙自強99.docx)"
                        ;
                    break;
                case 2:
                    lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：" + System.Environment.NewLine +
                        "【合併列印】" + System.Environment.NewLine +
                        "　> 原始設定檔案：姓名+座號+m (例如：趙自強99m.docx)" + System.Environment.NewLine +
                        "　> 結果檔案：姓名+座號+a (例如：趙自強99a.docx)" + System.Environment.NewLine +
                        "【文書處理】> 結果檔案：姓名+座號 (例如：趙自強99.docx)" + System.Environment.NewLine +
                        "【目錄製作】> 結果檔案：姓名+座號+c (例如：趙自強99c.docx)"
                        ;
                    break;
                case 3:
                    lbSelectMsg.Text = "載入評分檔將依測驗項目中題目所規定的檔名進行評分：" + System.Environment.NewLine +
                        "【目錄製作】" + System.Environment.NewLine +
                        "　> 結果檔案：姓名+座號+c (例如：趙自強99c.docx)"
                        ;
                    txTestID.Enabled = false;
                    label4.Enabled = false;
                    break;
            }

            // The selections come from TestData and cannot be changed here. lbQName and lbSName
            // occupy the same rectangles as the locked combo boxes and display their chosen texts.
            cbQuestion.Enabled = false;
            cbEtype.Enabled = false;
            lbQName.Text = cbQuestion.Text;
            lbSName.Text = cbEtype.Text;
        }

        /// <summary>
        /// Runs the whole grading flow: it stores the identity in ClsPublic, validates the input,
        /// picks files according to Etype, asks for confirmation, calls the grader, posts the
        /// result and clears the tmp folder. Each failed check shows one error message and returns
        /// to the form without opening a file dialog.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // These values are stored before validation, so ClsPublic holds the typed values even
            // when the checks below reject them.
            ClsPublic.TesterName = txTester.Text;
            ClsPublic.TesterNum = txTestNum.Text;
            ClsPublic.TesterID = txTestID.Text;

            // A name shorter than two characters together with an empty seat number gets one
            // combined message. Otherwise the checks below run in order and stop at the first
            // failure.
            if (txTester.Text.Length < 2 && txTestNum.Text.Length < 1)
                MessageBox.Show("請輸入您的姓名及座號！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                if (txTester.Text.Length < 2)
                    MessageBox.Show("請輸入您的姓名！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (txTestNum.Text.Length < 1)
                    MessageBox.Show("請輸入您的座號！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (txTester.Text.Contains(",") || txTestNum.Text.Contains(",") || txTestID.Text.Contains(","))
                    MessageBox.Show("請勿輸入,符號", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (Etype != 0 && Etype != 3 && txTestID.Text.Length < 1)
                    MessageBox.Show("請輸入您的准考證號碼！", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    String ItmQuestion = "";

                    // Clearing FileName before ShowDialog means a cancelled dialog leaves it
                    // empty, which the != "" checks below treat as nothing chosen.
                    openFileDialog1.FileName = "";
                    openFileDialog1.Filter = "*.docx|*.docx";
                    openFileDialog1.InitialDirectory = Path.Combine("C:");

                    // The password is the MD5 of today's local date formatted yyyy/MM/dd. In .NET
                    // custom formats, the '/' is replaced by the current culture's date separator.
                    string sPassword = DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/dd"));

                    // Parts 0 and 2 need several files at once, so the dialog allows multiple
                    // selection.
                    if (Etype == 0 || Etype == 2)
                    {
                        openFileDialog1.Multiselect = true;
                        openFileDialog1.ShowDialog();

                        if (openFileDialog1.FileName != "")
                        {
                            // The four slots, in order, hold name+seat+"m.docx", +"a.docx",
                            // +".docx" and +"c.docx". An empty string marks a file that was not
                            // supplied, and every branch uses this same layout.
                            List<string> ServerStrPath = new List<string>();

                            for (int i = 0; i < 4; i++)
                                ServerStrPath.Add("");

                            String TestPath = "";

                            // FileName holds the full path of the first selected file, so removing
                            // its short name leaves the folder with a trailing separator. For
                            // example, "C:\work\Lin7m.docx" minus "Lin7m.docx" gives "C:\work\".
                            // The dialog selects from one folder, so this prefix serves every
                            // slot.
                            for (int i = 0; i < openFileDialog1.SafeFileNames.Count(); i++)
                            {
                                if (openFileDialog1.FileName.Contains(openFileDialog1.SafeFileNames[i]))
                                {
                                    TestPath = openFileDialog1.FileName.Replace(openFileDialog1.SafeFileNames[i], "");
                                    break;
                                }
                            }
                            // This one-based number is for messages only; for example,
                            // SelectedIndex 2 gives "3", which TransNumber shows as 三.
                            ItmQuestion = (cbQuestion.SelectedIndex + 1).ToString();

                            string[] ServerNanes = new string[4] {
                                txTester.Text + txTestNum.Text + "m.docx",
                                txTester.Text + txTestNum.Text + "a.docx",
                                txTester.Text + txTestNum.Text + ".docx",
                                txTester.Text + txTestNum.Text + "c.docx"
                            };

                            // A slot is filled only when a selected file has exactly the expected
                            // name. The == comparison is ordinal and case-sensitive, so
                            // "lin7m.docx" does not match "Lin7m.docx". Selected files with other
                            // names are ignored.
                            for (int i = 0; i < ServerNanes.Count(); i++)
                            {
                                for (int j = 0; j < openFileDialog1.SafeFileNames.Count(); j++)
                                {
                                    if (ServerNanes[i] == openFileDialog1.SafeFileNames[j])
                                    {
                                        ServerStrPath[i] = TestPath + ServerNanes[i];
                                        break;
                                    }
                                }
                            }

                            // shift counts the missing required files and df lists their names
                            // joined by 、. Part 0 requires slots 0 and 1; part 2 requires all
                            // four. For example, part 0 with only Lin7a.docx chosen gives shift 1
                            // and df "Lin7m.docx".
                            int shift = 0;
                            string df = "";
                            // This branch runs only for parts 0 and 2, so any Etype other than 0
                            // gets the full-question-set label.
                            string eType = Etype == 0 ? "合併列印" : "完整題組";

                            for (int i = 0; i < ServerStrPath.Count; i++)
                            {
                                if ((Etype == 0 || Etype == 2) && ServerStrPath[i] == "" && i == 0)
                                {
                                    shift++;
                                    df += df == "" ? txTester.Text + txTestNum.Text + "m.docx" : "、" + txTester.Text + txTestNum.Text + "m.docx";
                                }
                                else if ((Etype == 0 || Etype == 2) && ServerStrPath[i] == "" && i == 1)
                                {
                                    shift++;
                                    df += df == "" ? txTester.Text + txTestNum.Text + "a.docx" : "、" + txTester.Text + txTestNum.Text + "a.docx";
                                }
                                else if (Etype == 2 && ServerStrPath[i] == "" && i == 2)
                                {
                                    shift++;
                                    df += df == "" ? txTester.Text + txTestNum.Text + ".docx" : "、" + txTester.Text + txTestNum.Text + ".docx";
                                }
                                else if (Etype == 2 && ServerStrPath[i] == "" && i == 3)
                                {
                                    shift++;
                                    df += df == "" ? txTester.Text + txTestNum.Text + "c.docx" : "、" + txTester.Text + txTestNum.Text + "c.docx";
                                }
                            }

                            // For part 0, the last two slots are cleared, so word-processing or
                            // contents files chosen in the same dialog are not passed to the
                            // grader.
                            if (Etype == 0)
                            {
                                ServerStrPath[2] = "";
                                ServerStrPath[3] = "";
                            }

                            // Any missing file stops the flow with one message listing all the
                            // missing names; the user must click load again.
                            if (shift >= 1)
                                MessageBox.Show("找不到題組" + TransNumber(ItmQuestion) + "相關附件檔案！" + "\n" + "還缺少選取：" + df + "\n" + "請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                // TransNumber leaves these labels unchanged because they contain
                                // no digits. The comparison below then picks the confirmation
                                // text.
                                eType = TransNumber(eType);
                                if (eType == "合併列印")
                                {
                                    // Cancel returns to the form without grading, so the user can
                                    // pick files again.
                                    DialogResult res = MessageBox.Show("您將進行：【題組" + TransNumber(ItmQuestion) + " - " + eType + "】之評分，" + "\n"
                                                                    + "您選取的檔案名稱為：【" + txTester.Text + txTestNum.Text + "a.docx】、" + "\n"
                                                                    + "【" + txTester.Text + txTestNum.Text + "m.docx】，請確定檔案是否正確，" + "\n"
                                                                    + "按確定後系統將進行附件評分及成績的上傳，" + "\n"
                                                                    + "如欲重新選取附件請按取消。"
                                        , "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                                    if (res == DialogResult.OK)
                                    {
                                        // Switches to the zero-based Value for the payload; for
                                        // example, 題組三 sends q=2.
                                        ItmQuestion = ((ComboBoxItem)cbQuestion.SelectedItem).Value;                                  
                                        string tName = txTester.Text;
                                        string tNum = txTestNum.Text;
                                        string tID = txTestID.Text;
                                        M01WP002 mywp002 = new M01WP002();
                                        int nframew = 3600;

                                        // The slot list is serialized, encrypted with a
                                        // SHA-256-derived key and Base64-encoded, and the result
                                        // becomes the Root= value. The next line reverses these
                                        // steps with the same key.
                                        var cbBase64Array = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(ServerStrPath), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));
                                        List<string> LisX = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(cbBase64Array), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));
                                        try
                                        {
                                            // The fourth argument is the comma-separated parameter
                                            // string, such as
                                            // "mode=load,q=2,tna=Lin,tnu=7,tid=A1,Root=...".
                                            // Base64 contains no commas, so Root stays a single
                                            // entry.
                                            string ResultXml = mywp002.Start(this, new object[] {
                                            "4811a593-e59f-456e-80eb-12543229bbac",
                                            sPassword,
                                            sSubjectId,
                                            "mode=load,q="+ ItmQuestion +",tna="+ tName +",tnu="+ tNum +",tid="+ tID +",Root=" + cbBase64Array }
                                            );
                                            // The form closes before the upload, yet
                                            // PostExamResult still reads txTestNum.Text and shows
                                            // its own dialogs.
                                            this.Close();

                                            PostExamResult(ResultXml);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure in Start or in the path after it is shown
                                            // as the full exception text. The tmp cleanup below
                                            // runs in both cases.
                                            MessageBox.Show(ex.ToString());
                                        }
                                        // Clears Application.StartupPath\tmp: subfolders are
                                        // deleted recursively, then the remaining files, leaving
                                        // the folder itself in place.
                                        string[] tmpDir = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                                        for (int i = 0; i < tmpDir.Length; i++)
                                        {
                                            Directory.Delete(tmpDir.GetValue(i).ToString(), true);
                                        }
                                        string[] tmpFile = Directory.GetFiles(Application.StartupPath + "\\tmp");
                                        for (int i = 0; i < tmpFile.Length; i++)
                                        {
                                            File.Delete(tmpFile.GetValue(i).ToString());
                                        }
                                    }
                                }
                                else if (eType == "完整題組")
                                {
                                    // The full-set message names no files, because all four names
                                    // were already checked above.
                                    DialogResult res = MessageBox.Show("您將進行：" + "\n"
                                                                    + eType + " - 題組" + TransNumber(ItmQuestion) + " 之評分，" + "\n"
                                                                    + "按確定後系統將進行附件評分，" + "\n"
                                                                    + "如欲重新選取附件請按取消。"
                                        , "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                                    if (res == DialogResult.OK)
                                    {
                                        // Same payload, grader call and cleanup as the mail-merge
                                        // branch; only the confirmation text differed.
                                        ItmQuestion = ((ComboBoxItem)cbQuestion.SelectedItem).Value;                                  
                                        string tName = txTester.Text;
                                        string tNum = txTestNum.Text;
                                        string tID = txTestID.Text;
                                        M01WP002 mywp002 = new M01WP002();
                                        int nframew = 3600;

                                        var cbBase64Array = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(ServerStrPath), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));
                                        List<string> LisX = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(cbBase64Array), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));

                                        try
                                        {
                                            string ResultXml = mywp002.Start(this, new object[] {
                                            "4811a593-e59f-456e-80eb-12543229bbac",
                                            sPassword,
                                            sSubjectId,
                                            "mode=load,q="+ ItmQuestion +",tna="+ tName +",tnu="+ tNum +",tid="+ tID +",Root=" + cbBase64Array }
                                            );
                                            this.Close();

                                            PostExamResult(ResultXml);
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(ex.ToString());
                                        }
                                        string[] tmpDir = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                                        for (int i = 0; i < tmpDir.Length; i++)
                                        {
                                            Directory.Delete(tmpDir.GetValue(i).ToString(), true);
                                        }
                                        string[] tmpFile = Directory.GetFiles(Application.StartupPath + "\\tmp");
                                        for (int i = 0; i < tmpFile.Length; i++)
                                        {
                                            File.Delete(tmpFile.GetValue(i).ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (Etype == 1)
                    {
                        // Single-file part: one file is chosen, and it must be named
                        // name+seat+".docx".
                        openFileDialog1.Multiselect = false;
                        openFileDialog1.ShowDialog();

                        if (openFileDialog1.FileName != "")
                        {
                            List<string> ServerStrPath = new List<string>();
                            for (int i = 0; i < 4; i++)
                                ServerStrPath.Add("");

                            ItmQuestion = (cbQuestion.SelectedIndex + 1).ToString();

                            // Only the exact name is accepted. For example, with name Lin and seat
                            // 7, Lin7.docx passes, while Lin7a.docx is rejected and the expected
                            // name is shown.
                            if (openFileDialog1.SafeFileNames.Length > 0 && openFileDialog1.SafeFileNames[0] != txTester.Text + txTestNum.Text + ".docx")
                                MessageBox.Show("找不到【題組" + TransNumber(ItmQuestion) + cbEtype.Text + "】指定的附件檔案名稱！" + "\n" + "應選取：" + txTester.Text + txTestNum.Text + ".docx" + "\n" + "請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                DialogResult res = MessageBox.Show("您將進行：【" + cbQuestion.Text + " - " + cbEtype.Text + "】之評分，" + "\n"
                                                                                            + "您選取的檔案名稱為：【" + openFileDialog1.SafeFileName + "】" + "\n"
                                                                                            + "請確定檔案是否正確，" + "\n"
                                                                                            + "按確定後系統將進行附件評分及成績的上傳，" + "\n"
                                                                                            + "如欲重新選取附件請按取消。"
                                                                                , "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (res == DialogResult.OK)
                                {
                                    // The file goes into slot 2, the word-processing slot, and the
                                    // other three slots stay empty.
                                    ServerStrPath[2] = openFileDialog1.FileName;
                                    ItmQuestion = ((ComboBoxItem)cbQuestion.SelectedItem).Value;                                 
                                    string tName = txTester.Text;
                                    string tNum = txTestNum.Text;
                                    string tID = txTestID.Text;
                                    M01WP002 mywp002 = new M01WP002();
                                    int nframew = 3600;

                                    var cbBase64Array = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(ServerStrPath), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));
                                    List<string> LisX = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(cbBase64Array), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));

                                    try
                                    {
                                        string ResultXml = mywp002.Start(this, new object[] {
                                        "4811a593-e59f-456e-80eb-12543229bbac",
                                        sPassword,
                                        sSubjectId,
                                        "mode=load,q="+ ItmQuestion +",tna="+ tName +",tnu="+ tNum +",tid="+ tID +",Root=" + cbBase64Array }
                                        );
                                        this.Close();

                                        PostExamResult(ResultXml);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.ToString());
                                    }
                                    string[] tmpDir = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                                    for (int i = 0; i < tmpDir.Length; i++)
                                    {
                                        Directory.Delete(tmpDir.GetValue(i).ToString(), true);
                                    }
                                    string[] tmpFile = Directory.GetFiles(Application.StartupPath + "\\tmp");
                                    for (int i = 0; i < tmpFile.Length; i++)
                                    {
                                        File.Delete(tmpFile.GetValue(i).ToString());
                                    }
                                }
                            }
                        }
                    }
                    else if (Etype == 3)
                    {
                        // Single-file part for the table of contents: the one file must be named
                        // name+seat+"c.docx".
                        openFileDialog1.Multiselect = false;
                        openFileDialog1.ShowDialog();

                        if (openFileDialog1.FileName != "")
                        {
                            List<string> ServerStrPath = new List<string>();
                            for (int i = 0; i < 4; i++)
                                ServerStrPath.Add("");

                            ItmQuestion = (cbQuestion.SelectedIndex + 1).ToString();

                            if (openFileDialog1.SafeFileNames.Length > 0 && openFileDialog1.SafeFileNames[0] != txTester.Text + txTestNum.Text + "c.docx")
                                MessageBox.Show("找不到【題組" + TransNumber(ItmQuestion) + cbEtype.Text + "】指定的附件檔案名稱！" + "\n" + "應選取：" + txTester.Text + txTestNum.Text + "c.docx" + "\n" + "請重新載入！", "檔案不正確", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                DialogResult res = MessageBox.Show("您將進行：【" + cbQuestion.Text + " - " + cbEtype.Text + "】之評分，" + "\n"
                                                                                            + "您選取的檔案名稱為：【" + openFileDialog1.SafeFileName + "】" + "\n"
                                                                                            + "請確定檔案是否正確，" + "\n"
                                                                                            + "按確定後系統將進行附件評分及成績的上傳，" + "\n"
                                                                                            + "如欲重新選取附件請按取消。"
                                                                                , "即將進行評分", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                if (res == DialogResult.OK)
                                {
                                    // The file goes into slot 3, the contents slot, and slots 0 to
                                    // 2 stay empty.
                                    ServerStrPath[3] = openFileDialog1.FileName;
                                    ItmQuestion = ((ComboBoxItem)cbQuestion.SelectedItem).Value;                                  
                                    string tName = txTester.Text;
                                    string tNum = txTestNum.Text;
                                    string tID = txTestID.Text;
                                    M01WP002 mywp002 = new M01WP002();
                                    int nframew = 3600;

                                    var cbBase64Array = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(ServerStrPath), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));
                                    List<string> LisX = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(cbBase64Array), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));

                                    try
                                    {
                                        string ResultXml = mywp002.Start(this, new object[] {
                                        "4811a593-e59f-456e-80eb-12543229bbac",
                                        sPassword,
                                        sSubjectId,
                                        "mode=load,q="+ ItmQuestion +",tna="+ tName +",tnu="+ tNum +",tid="+ tID +",Root=" + cbBase64Array }
                                        );
                                        this.Close();

                                        PostExamResult(ResultXml);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.ToString());
                                    }
                                    string[] tmpDir = Directory.GetDirectories(Application.StartupPath + "\\tmp");
                                    for (int i = 0; i < tmpDir.Length; i++)
                                    {
                                        Directory.Delete(tmpDir.GetValue(i).ToString(), true);
                                    }
                                    string[] tmpFile = Directory.GetFiles(Application.StartupPath + "\\tmp");
                                    for (int i = 0; i < tmpFile.Length; i++)
                                    {
                                        File.Delete(tmpFile.GetValue(i).ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Encrypts the grader's XML with a per-call key, packs it with identity fields into a
        /// nine-entry list, then encrypts that list and posts it as a form field. On success the
        /// server reply goes to OnResultFetched. Any exception is shown as text and is not
        /// rethrown.
        /// </summary>
        private void PostExamResult(String sEncodedXmlResult)
        {
            try
            {
                // The seat number is copied into shared state before the list below reads
                // ClsPublicTT.StudentId.
                ClsPublicTT.StudentId = txTestNum.Text;
                string authorx = string.Empty;
                string sPassword = ClsPublicTT.Userpwd;

                string str_get_server_key = ClsPublic.getSplitVal(ClsPublicTT.Username);
                Random rrd = new Random();
                // NextDouble returns a value in [0,1), and its text (for example "0.7251...")
                // varies between calls, so the derived key changes with each upload.
                string randNumber = rrd.NextDouble().ToString();
                // The per-call key is the SHA-256 of (the MD5 of the server key followed by the
                // random-number text). Both inputs to this key are also placed in the posted list.
                string sstr = DataCryptor.getSHA256(DataCryptor.getMD5(str_get_server_key) + randNumber);
                string ccxx = Convert.ToBase64String(DataCryptor.Encrypt(Encoding.UTF8.GetBytes(sEncodedXmlResult), sstr));
                int randNumberLen = randNumber.Length;

                // Entries are positional: command, subject code, server key, group code, random
                // number, encrypted result, test title, student ID, language tag. Reordering them
                // changes what each position carries.
                List<string> parm_PostToMe = new List<string>();
                parm_PostToMe.Add(@"UPLOAD_1T");
                parm_PostToMe.Add(@"T0001");
                parm_PostToMe.Add(str_get_server_key);
                parm_PostToMe.Add(ClsPublicTT.GroupCode);
                parm_PostToMe.Add(randNumber);
                parm_PostToMe.Add(ccxx);
                parm_PostToMe.Add(ClsPublicTT.TestTitle);
                parm_PostToMe.Add(ClsPublicTT.StudentId);
                parm_PostToMe.Add(@"tw");

                // Connectivity is checked after the payload is built but before any request. On
                // failure, a message is shown and nothing is sent.
                if (ClsPublic.CheckInternet() == false)
                {
                    MessageBox.Show(ClsPublic.str_Internet_problem);
                    return;
                }

                WebClient client = new WebClient();
                client.Proxy = ClsPublic.SwebProxy;

                string url = ClsPublic.web_mosme + "1SUploadExamhistory.aspx";
                string sPostData = "qstring=@qstring";

                // The whole list is serialized, encrypted, Base64-encoded and escaped, then
                // substituted for @qstring, giving "qstring=<escaped Base64>".
                sPostData = sPostData.Replace("@qstring", UrlEncode(Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(parm_PostToMe), DataCryptor.getSHA256(authorx)))));
                client.Encoding = Encoding.UTF8;
                byte[] postArray = Encoding.GetEncoding("utf-8").GetBytes(sPostData.ToString());

                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // UploadData blocks until the server answers; the response bytes are then read as
                // UTF-8 text.
                byte[] responseArray = client.UploadData(url, "POST", postArray);
                string XmlResult = Encoding.UTF8.GetString(responseArray);

                // A reply starting with ERROR is shown through getSplitVal; any other reply is
                // treated as a result to display.
                if (XmlResult.StartsWith("ERROR"))
                    MessageBox.Show(ClsPublic.getSplitVal(XmlResult));
                else
                {
                    this.OnResultFetched(XmlResult);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Fills frmShowFinalResultC through showResult and shows it modally. If that throws and
        /// the reply contains ERROR, the reply is shown with "ERROR=" removed; other exceptions end
        /// without a message.
        /// </summary>
        private void OnResultFetched(String XmlResult)
        {
            try
            {                
                frmShowFinalResultC result = new frmShowFinalResultC(XmlResult);
                result.showResult();
                result.ShowDialog();

            }
            catch (Exception)
            {
                if (XmlResult.Contains("ERROR"))
                {
                    MessageBox.Show(XmlResult.Replace(@"ERROR=", ""));
                }
            }
        }

        /// <summary>
        /// Escapes the three Base64 characters that form decoding would alter: + (otherwise read as
        /// a space), / and =. For example, "ab+/=" becomes "ab%2B%2F%3D". All other characters pass
        /// through unchanged.
        /// </summary>
        public String UrlEncode(String FileData)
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
        /// Returns the totalscores attribute of a subject element as text, or "0" when the input is
        /// empty or no such attribute appears. Element and attribute names are lower-cased before
        /// matching. A non-numeric totalscores makes Convert.ToInt32 throw, whereas the other
        /// numbers use TryParse and fall back to 0.
        /// </summary>
        public string GetScore(string XmlResult)
        {
            int ItmScore = 0;
            if (XmlResult != "")
            {
                #region ＜Show Score=""/＞

                    // Malformed XML makes Read throw, and this method does not catch it.
                    using (XmlReader reader = XmlReader.Create(new StringReader(XmlResult)))
                    {
                        string nodeName = "";

                        while (reader.Read())
                        {
                            // Only start tags are examined; text, end tags and declarations are
                            // skipped.
                            if (reader.NodeType != XmlNodeType.Element)
                                continue;

                            nodeName = reader.Name.ToLower();
                            switch (nodeName)
                            {
                                case "subject":
                                    // MoveToAttribute positions the reader on each attribute in
                                    // turn. The next Read continues from the element to the node
                                    // after it.
                                    for (int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        reader.MoveToAttribute(i);

                                        switch (reader.Name.ToLower())
                                        {
                                            // Seconds are formatted as hh:mm:ss; for example, 3725
                                            // gives "01:02:05". TimeSpan.Hours excludes whole
                                            // days, so 90000 seconds gives "01:00:00".
                                            case "totaltime":
                                                int iTimespan = 0;
                                                int.TryParse(reader.Value, out iTimespan);
                                                TimeSpan tt = TimeSpan.FromSeconds(iTimespan);
                                                string TotalTime = string.Format("{0:D2}:{1:D2}:{2:D2}", tt.Hours, tt.Minutes, tt.Seconds);
                                                break;
                                            case "subjectname":
                                                break;
                                            case "totalscores":
                                                // A later subject element overwrites an earlier
                                                // value, so the last totalscores read wins.
                                                ItmScore = Convert.ToInt32(reader.Value);
                                                break;
                                        }
                                    }
                                    continue;
                                case "category":
                                    continue;
                                case "item":
                                    for (int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        reader.MoveToAttribute(i);

                                        switch (reader.Name.ToLower())
                                        {
                                            case "scores":
                                                int iScore = 0;
                                                int.TryParse(reader.Value, out iScore);
                                                // Any nonzero item score becomes 20; for example, 7
                                                // becomes 20 and 0 stays 0.
                                                if (iScore != 0)
                                                    iScore = 20;
                                                break;
                                        }
                                    }
                                    continue;
                                case "textdesc":
                                    for (int i = 0; i < reader.AttributeCount; i++)
                                    {
                                        reader.MoveToAttribute(i);

                                        switch (reader.Name.ToLower())
                                        {
                                            case "text":
                                                break;
                                        }
                                    }
                                    break;
                                case "errmsg":
                                    continue;
                            }
                        }
                    }

                #endregion
                return ItmScore.ToString();
            }
            else return ItmScore.ToString();
        }

        /// <summary>
        /// Turns the numbers 1..16 into Chinese numerals by text replacement. Two-digit numbers are
        /// replaced first, because replacing "1" first would turn "12" into 一二 instead of 十二. For
        /// example, "13" gives "十三" and "7" gives "七"; text without digits is returned unchanged.
        /// </summary>
        private string TransNumber(string Content)
        {
            Content = Content.Replace("10", "十");
            Content = Content.Replace("11", "十一");
            Content = Content.Replace("12", "十二");
            Content = Content.Replace("13", "十三");
            Content = Content.Replace("14", "十四");
            Content = Content.Replace("15", "十五");
            Content = Content.Replace("16", "十六");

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
        /// Restores the normal button image when the pointer leaves.
        /// </summary>
        private void pbLoad_MouseLeave(object sender, EventArgs e)
        {
            pbLoad.BackgroundImage = Properties.Resources._02_btn_loadfile_nor;
        }

        /// <summary>
        /// Shows the hover image while the pointer is over the button.
        /// </summary>
        private void pbLoad_MouseMove(object sender, MouseEventArgs e)
        {
            pbLoad.BackgroundImage = Properties.Resources._02_btn_loadfile_hover;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts a drag and records where inside the panel the press happened.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown = true;
            MouseDownPoint = e.Location;
        }

        /// <summary>
        /// Shifts the form by the cursor's movement since the press. For example, a press at
        /// (10,10) and a move to (15,12) moves the form by (5,2). Because the form moves with the
        /// cursor, later positions stay near the press point.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDown)
            {
                this.Location = new Point((this.Location.X - MouseDownPoint.X) + e.Location.X, (this.Location.Y - MouseDownPoint.Y) + e.Location.Y);
            }
        }

        /// <summary>
        /// Ends the drag, so further moves leave the form in place.
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDown = false;
        }

        /// <summary>
        /// Item type for both combo boxes; its property names match the ValueMember and
        /// DisplayMember strings set in frmTestMenu_Load.
        /// </summary>
        private class ComboBoxItem
        {
            public string Value { get; set; }
            public string Text { get; set; }
        }
    }
}
