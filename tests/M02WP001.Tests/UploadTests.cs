/*
 * Checks online batch grading against a separate web server process. StartWebServer launches the
 * server and waits for its first output line. Grade leaves only the group code among the
 * connection values, runs load mode, and records which forms and message texts appear while a 200
 * ms timer dismisses them. Uploads lists the score files the server has written, so the test
 * compares counts before and after grading. A known group code must upload one file and show the
 * result form; an unknown one must show only the error and upload nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORSALIO.Security;
using TORSALIO.SelleVan.Modules;
using Xunit;

namespace M02WP001.Tests
{
    /// <summary>
    /// 線上批次評分：有批次評分碼（GroupCode）時，載入評分的成績上傳到成績服務（web 替身），服務回傳同一份成績才顯示結果。
    /// </summary>
    public class UploadTests
    {
        static List<string> Grade(string groupCode, string file)
        {
            // Blanking the four connection values and setting GroupCode sends the result to the
            // service instead of returning XML as in LoadModeTests.
            ClsPublicTT.IP_Port = ClsPublicTT.Eid = ClsPublicTT.Sid = ClsPublicTT.Tid = "";
            ClsPublicTT.GroupCode = groupCode;
            ClsPublicTT.Username = "0912345678";
            ClsPublicTT.Password = "1234";
            ClsPublicTT.TestTitle = "B0011_乙級電腦軟體應用";
            ClsPublicTT.StudentId = "A12345678";
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing one while enumerating
                // Application.OpenForms would change the collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are recognised by their type name; the text is recorded before
                    // the box is answered OK.
                    if (f.Name == "frmShowLoadResult") { shown.Add("frmShowLoadResult"); f.Close(); }
                    else if (f.GetType().Name.Contains("MessageBox")) { shown.Add(MessageText(f)); f.DialogResult = DialogResult.OK; }
                }
            };
            timer.Start();
            List<string> s = new List<string> { file, "", "", "", "" };
            string root = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(s), DataCryptor.getSHA256("<ROOT_KEY>")));
            new TORSALIO.SelleVan.Modules.M02WP001().Start(null, "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", "user*pwd", "T0011", "mode=load",
                "q=1,tn=王小明,ti=A12345678,Root=" + root + ",company=zendetro");
            // After Start returns, events are pumped for up to 3 seconds until the timer has
            // recorded at least one form.
            DateTime until = DateTime.Now.AddSeconds(3);
            while (shown.Count == 0 && DateTime.Now < until) Application.DoEvents();
            timer.Stop();
            return shown;
        }

        /// <summary>
        /// 訊息框的內容（Mono 的 MessageBox 把文字存在欄位中自行繪製）
        /// </summary>
        static string MessageText(Form box)
        {
            // All non-public string fields are joined, so the text is found whatever field holds
            // it; other strings may be included, which is why callers match with Contains.
            return string.Concat(box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Where(fi => fi.FieldType == typeof(string)).Select(fi => (string)fi.GetValue(box)));
        }

        /// <summary>
        /// web 替身另開一個行程（如同實際執行時），上傳的成績由它寫在 uploads 資料夾
        /// </summary>
        static System.Diagnostics.Process StartWebServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The server takes two port arguments and runs in the test output folder, the same
            // base folder that Uploads reads.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(dir, "WebServer.exe") + "\" 28795 28797")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = dir });
            // Reading one line blocks until the server prints, so grading starts only after that.
            p.StandardOutput.ReadLine();
            return p;
        }

        static string[] Uploads()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads");
            // Returns an empty array while no uploads folder exists, so the count before the first
            // upload is 0.
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*-1ttuploadscoreslite-*.xml").OrderBy(f => f).ToArray() : new string[0];
        }

        [Fact]
        public void ResultIsUploadedWithTheGroupCode()
        {
            string file = OfficeFiles.Docx(Path.Combine(LoadModeTests.Dir("upload"), "2-1.docx"), OfficeFiles.P("報表"), OfficeFiles.A4 + OfficeFiles.Margins(1701));
            var server = StartWebServer();
            try
            {
                // Counting first lets the test pass even when uploads from earlier runs are still
                // present.
                int count = Uploads().Length;
                Assert.Equal(new[] { "frmShowLoadResult" }, Grade("B0011", file));
                string[] uploads = Uploads();
                Assert.Equal(count + 1, uploads.Length);
                string xml = File.ReadAllText(uploads.Last());
                Assert.Contains("SubjectName=\"乙級電腦軟體應用\"", xml);
                Assert.Contains("subjectid=\"T2101\"", xml);

                // 服務回報錯誤時只顯示錯誤內容，不顯示結果
                List<string> shown = Grade("NOGROUP", file);
                Assert.Single(shown);
                Assert.Contains("批次評分碼不存在", shown[0]);
                // The count is unchanged after the rejected group code.
                Assert.Equal(count + 1, Uploads().Length);
            }
            finally
            {
                // Killing the server in finally keeps it from outliving a failing test.
                server.Kill();
            }
        }
    }
}
