/*
 * Runs one module session as a modal dialog. It checks the caller's module ID, clears the module
 * buffer and hides the taskbar. It then parses a comma-separated key=value parameter string and
 * loads exam data from a file under the startup folder. A mainPanel is shown either in timed
 * practice form, when both c and q are given, or in the certification form driven by the url
 * argument. Afterwards it kills running Excel processes, restores the taskbar, clears the buffer
 * again and may save or delete state depending on the url prefix, then returns the panel's result
 * XML as UTF-8 Base64 or an "ERROR=" string.
 */
using System;
using System.Windows.Forms;
using TORSALIO.Buffer;
using TORSALIO.Security;
using TORSALIO.Tools;
using TORSALIO.SelleVan.Modules;
using TORSALIO.Systems.QCreator.Professional;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace TORSALIO.SelleVan.M04EP160
{
    /// <summary>
    /// 模組主程式
    /// </summary>
    public class M04EP160
    {
        private string EncodePwd = "ENCODE_PASSWORD_PLACEHOLDER";
        private object _ParentForm = null;
        /// <summary>
        /// Defaults to 3600 and is replaced by a "time" parameter; in practice form a value of zero
        /// or below skips showing the panel.
        /// </summary>
        private int time = 3600;
        /// <summary>
        /// Holds the lowercased "mode" parameter; after the session the value "test" suppresses the
        /// state update and state file deletion.
        /// </summary>
        private string mode = "";
        private mainPanel panel = null;
        private string encryptedPasswd = "";

        /// <summary>
        /// 程式進入點
        /// </summary>
        public string Start(Form ParentForm, params object[] Args)
        {
            // Args must hold at least four entries in the order module ID, url, key, param; fewer
            // throws here, before any try block.
            string classID = Convert.ToString(Args[0]);
            string url = Convert.ToString(Args[1]);
            string key = Convert.ToString(Args[2]);
            string param = Convert.ToString(Args[3]);

            //模組編碼檢查
            if (classID != "3f09e32d-1691-460b-9b52-d56f09ea84a9") return "ERROR=模組編號錯誤";
            //讀取緩衝區設定
            BufferManager _BufferManager = new BufferManager(classID);
            _BufferManager.clearBuffer();
            //隱藏工作列
            Taskbar.Hide();

            //執行模組內容
            try
            {
                // Example: "mode=exam,c=2,q=5,time=1800" gives four entries, each split on '='. A
                // recognised key with no '=' or a non-numeric number throws, which lands in the
                // catch below.
                string[] paramInfo = param.Split(',');
                // C and q stay -1 unless supplied, and both must be set for practice form to be
                // chosen.
                int C = -1;
                int q = -1;
                bool checkVisible = true;
                bool examVisible = true;
                string company = "";
                for (int i = 0; i < paramInfo.Length; i++)
                {
                    string[] tmp = paramInfo.GetValue(i).ToString().Split('=');
                    // Keys match case-insensitively, unknown keys are ignored, and a repeated key
                    // overwrites the earlier value because entries apply in order.
                    switch (tmp.GetValue(0).ToString().ToLower())
                    {
                        case "mode": mode = tmp.GetValue(1).ToString().ToLower(); break;
                        case "q": q = Convert.ToInt32(tmp.GetValue(1).ToString().ToLower()); break;
                        case "c": C = Convert.ToInt32(tmp.GetValue(1).ToString().ToLower()); break;
                        case "time": time = Convert.ToInt32(tmp.GetValue(1).ToString().ToLower()); break;
                        case "checkyo":
                            if (tmp.GetValue(1).ToString().ToLower() == "0")
                            {
                                checkVisible = false;
                            }
                            else
                            {
                                checkVisible = true;
                            }
                            break;
                        case "exam":
                            if (tmp.GetValue(1).ToString().ToLower() == "0")
                            {
                                examVisible = false;
                            }
                            else
                            {
                                examVisible = true;
                            }
                            break;
                        case "company":
                            switch (tmp.GetValue(1).ToString().ToLower())
                            {
                                case "jyic":
                                    ClsPublic.system_type = ClsPublic.Company.JYIC;
                                    break;
                                case "mosme":
                                    ClsPublic.system_type = ClsPublic.Company.MOSME;
                                    // A later "exam" entry in the same string can set examVisible
                                    // back to true, since entries are applied left to right.
                                    examVisible = false;
                                    break;
                                case "glad":
                                    ClsPublic.system_type = ClsPublic.Company.GLAD;
                                    break;
                                case "itm":
                                    ClsPublic.system_type = ClsPublic.Company.ITM;
                                    break;
                            }
                            break;

                    }

                }
                ExamData newExam = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\GTCSF061.1dtx", ClsPublic.EncryptedPassword);
                if (C != -1 && q != -1)
                {
                    //練習模式
                    //封閉模式                    
                    panel = new mainPanel(newExam, mode, new string[] { C.ToString(), q.ToString(), time.ToString() });
                    panel.totaltime = time;
                    if (time > 0)
                    {
                        panel.ShowDialog();
                    }
                }
                else
                {
                    //乙級
                    //檢定模式
                    panel = new mainPanel(newExam, mode, new string[] { url });
                    panel.checkVisible = checkVisible;
                    panel.examVisible = examVisible;
                    panel.ShowDialog();
                }


            }
            catch (Exception e)
            {
                // Any failure in parsing, loading or the dialog only overwrites log.txt in the
                // current directory with the message; cleanup below still runs.
                File.WriteAllText("log.txt", e.Message);
            }
            //remove process's excel
            try
            {
                // The list is fetched again on each pass and i-- keeps the index at zero, so the
                // first Excel process is killed each time until none remain; any exception ends
                // the loop silently.
                for (int i = 0; i < Process.GetProcessesByName("excel").Length; i++)
                {
                    Process p = (Process)Process.GetProcessesByName("excel").GetValue(i);
                    p.Kill();
                    i--;
                }
            }
            catch
            {
            }
            //顯示工作列
            Taskbar.Show();

            _BufferManager.clearBuffer();
            try
            {
                // The url's first '*'-separated field picks the follow-up: "L" saves state through
                // the panel, "LA" deletes state.dat. A null panel here throws into the empty
                // catch.
                if (mode != "test" && url.Split('*').GetValue(0).ToString().ToUpper() == "L")
                {
                    panel.UpdateState(url);
                }
                if (mode != "test" && url.Split('*').GetValue(0).ToString().ToUpper() == "LA")
                {
                    if (File.Exists(Application.StartupPath + "\\state.dat")) File.Delete(Application.StartupPath + "\\state.dat");
                }
            }
            catch
            {
            }
            // panel is null only when an exception occurred before any panel was constructed.
            if (panel == null) return "ERROR=模組執行錯誤";
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(panel.getResultXml()));

        }




    }
}
