/*
 * Collects a bug report (email, description, the location label and a Base64 file string from the
 * caller), encrypts it and posts it to a web service on a worker thread. The button click
 * validates the input, disables the button and starts ReportBugs with a BugReportInfo. ReportBugs
 * encrypts a string list, posts it and decrypts the reply with the same key. It then hands the
 * reply's first entry to SendMailFinish on the UI thread, which re-enables the button on an error
 * or closes the form.
 */
using TORSALIO.SelleVan.M04EP160.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.M04EP160
{
    public partial class frmBugReport : Form
    {
        /// <summary>
        /// Hashed with SHA-256 through DataCryptor.getSHA256 to form the key for encrypting the
        /// request and for decrypting the reply, so the reply is expected to use the same derived
        /// key.
        /// </summary>
        string EncodePwd = "ENCODE_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Set only by the constructor and sent unchanged as the fifth and sixth list entries in
        /// ReportBugs.
        /// </summary>
        string BaseFileString = "";
        string FileExt = "";

        /// <summary>
        /// questionNum is shown in lbLocation and later read back as the report's location. Null
        /// and GLAD share one icon, QUALEFEN reuses the ZENDETRO icon, and any other value keeps
        /// the icon set by the designer.
        /// </summary>
        public frmBugReport(string questionNum,string BaseFileString,string FileExt)
        {
            InitializeComponent();
            this.BaseFileString = BaseFileString;
            this.FileExt = FileExt;
            lbLocation.Text = questionNum;
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    this.Icon = Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    this.Icon = Resources.Ico_Model_GLAD;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    this.Icon = Resources.Ico_Model_ZENDETRO;
                    break;
                default:
                    break;
            }
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            if (!tbEmail.Text.Contains("@") || tbEmail.Text.Length < 7)
            {
                MessageBox.Show(new Form() { TopMost = true }, "請提供正確的電子信箱以方便我們可以回覆處理情形給您");
                return;
            }
            else if (tbDesc.Text.Length < 5)
            {
                // The description needs at least 5 characters; the form stays open so the user can
                // correct it.
                MessageBox.Show(new Form() { TopMost = true }, "請簡單提供問題描述，至少5個字");
                return;
            }

            // Disabling the button before the thread starts prevents a second upload while one is
            // running. Only SendMailFinish enables it again, and only on an error reply.
            btnReport.Enabled = false;
            btnReport.Text = "資料上傳中...";
            // The control values are copied into a plain object on the UI thread, so the worker
            // thread gets them from this object instead of reading the controls.
            BugReportInfo bugreportInfo = new BugReportInfo();
            bugreportInfo.Email = tbEmail.Text;
            bugreportInfo.Desc = tbDesc.Text;
            bugreportInfo.Location = lbLocation.Text;
            bugreportInfo.Base64File = BaseFileString;

            // ReportBugs runs on its own thread so the network call does not block the form.
            ParameterizedThreadStart start = new ParameterizedThreadStart(ReportBugs);
            Thread thr = new Thread(start);
            thr.Start(bugreportInfo);
        }

        public class BugReportInfo
        {
           public string Base64File = "";
           public string Location = "";
           public string Email = "";
           public string Desc = "";
        }

        public void ReportBugs(object obj)
        {
            BugReportInfo bugreportInfo = (BugReportInfo)obj;

             //上傳紀錄檔
            WebClient client = new WebClient();

            // The request body is a single form field whose value is the escaped Base64
            // ciphertext.
            string qString = "qstring=";
            // The entry order is the payload layout: a fixed code, email, description, location,
            // file data, file extension.
            List<string> lsinfo = new List<string>();
            lsinfo.Add("GTCSF061");
            lsinfo.Add(bugreportInfo.Email);
            lsinfo.Add(bugreportInfo.Desc);
            lsinfo.Add(bugreportInfo.Location);
            lsinfo.Add(bugreportInfo.Base64File);
            lsinfo.Add(FileExt);

            // The list is serialized to bytes, encrypted with the SHA-256 of EncodePwd, then
            // Base64 encoded.
            string EncodeStr = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(lsinfo), DataCryptor.getSHA256(EncodePwd)));
            qString += UrlEncode(EncodeStr);

            client.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; " + "rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
            client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            // UploadData blocks this worker thread until the service answers. The reply body is
            // read as UTF-8 text and treated as Base64.
            string strResult = Encoding.UTF8.GetString(client.UploadData(TORSALIO.Core.ServerAddress.Of("http://bugreport.example/WebService/BugReport.aspx"), "POST", Encoding.UTF8.GetBytes(qString)));

            // The reply is decoded in the reverse order of the request: Base64, decrypt with the
            // same key, then deserialize to a list of strings.
            List<string> lsRetInfo = DataCryptor.BytesToObject<List<string>>(DataCryptor.Decrypt(Convert.FromBase64String(strResult), DataCryptor.getSHA256(EncodePwd)));

            // Only the first entry is checked. If it contains ERROR, that entry itself is shown to
            // the user.
            if (lsRetInfo[0].Contains("ERROR"))
            {
                // Invoke runs the call on the UI thread, because SendMailFinish changes controls
                // and closes the form.
                if (InvokeRequired)
                {
                    Invoke(new SendMailFinishHandler(SendMailFinish), lsRetInfo[0]);
                }
                else
                {
                    SendMailFinish(lsRetInfo[0]);
                }
            }
            else
            {
                if (InvokeRequired)
                {
                    Invoke(new SendMailFinishHandler(SendMailFinish), "錯誤相關資訊已經回報，感謝您");
                }
                else
                {
                    SendMailFinish("錯誤相關資訊已經回報，感謝您");
                }
            }
        }

        delegate void SendMailFinishHandler(string msg);
        /// <summary>
        /// Uses the same ERROR test as ReportBugs, so a failure keeps the form open for another try
        /// and a success closes it.
        /// </summary>
        public void SendMailFinish(string msg)
        {
            MessageBox.Show(new Form() { TopMost = true}, msg);
            if (msg.Contains("ERROR"))
            {
                btnReport.Enabled = true;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escapes the three Base64 characters that have meaning in form-encoded data. For example,
        /// ab+/= becomes ab%2B%2F%3D, and all other characters pass through unchanged.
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
        /// <summary>
        /// Reverses UrlEncode and accepts both upper- and lower-case hex escapes.
        /// </summary>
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

        private void frmBugReport_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Only Escape is handled; all other keys are ignored.
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Together with pbClose_MouseMove, this switches the close picture between its normal and
        /// hover images.
        /// </summary>
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
        }

        private void pbClose_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources._06_btn_close_hover;
        }

        //記錄按下的起點
        Point MouseDownPoint = new Point();
        /// <summary>
        /// This flag and MouseDownPoint are shared by the three mouse handlers below so the user
        /// can drag the form.
        /// </summary>
        bool MouseDownn = false;
        private void frmBugReport_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownn = true;
            MouseDownPoint = e.Location;
        }

        private void frmBugReport_MouseMove(object sender, MouseEventArgs e)
        {
            // e.Location is relative to the form, so its offset from the press point is how far
            // the cursor moved. For example, pressed at (10,10) and now at (15,12), the form moves
            // 5 right and 2 down.
            if (MouseDownn)
                this.Location = new Point(this.Location.X + (e.Location.X - MouseDownPoint.X), this.Location.Y + (e.Location.Y - MouseDownPoint.Y));
        }

        private void frmBugReport_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDownn = false;
        }
        
        private void frmBugReport_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Has the same effect as pressing Escape.
        /// </summary>
        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
