/*
 * Runs one module session. Start checks the module ID in Args[0] and parses a comma-separated
 * key=value settings string from Args[3]. It then loads exam data from a file under the startup
 * directory and shows a modal mainPanel. While the dialog is open, the taskbar is hidden and the
 * module buffer is cleared; afterwards, processes named "powerpnt" are ended, the taskbar is
 * restored and the buffer is cleared again. Finally it records or removes state according to the
 * student ID prefix and returns the panel's result XML as Base64 text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04PP00;
using TORSALIO.Buffer;
namespace TORSALIO.SelleVan.M04PP00
{
    public class M04PP00
    {
        string EncodePwd = "ENCODE_PASSWORD_PLACEHOLDER";

        object _ParentForm = null;
        /// <summary>
        /// Default limit used when the settings give no "time=" entry; it reaches the panel only on
        /// the path where both c and q are set.
        /// </summary>
        private int time = 3600;
        string mode = "";
        mainPanel panel = null;

        string encryptedPasswd = "";
        /// <summary>
        /// Args must hold at least four entries: module ID, student ID, a date string and the
        /// settings string.
        /// </summary>
        public string Start(Form ParentForm, params object[] Args)
        {
            string stModuleID = Convert.ToString(Args[0]);
            // A mismatched ID returns an "ERROR=" message before the buffer, taskbar or dialog are
            // touched.
            if (stModuleID != "436c056b-4a8e-4e1f-842d-56e8bc8e4333")
                return "ERROR=模組編號錯誤";
           

            string AP_stStudentID;
            AP_stStudentID = Convert.ToString(Args[1]);
            string v_Date=Convert.ToString(Args[2]);
            string states = Convert.ToString(Args[3]);

            // The buffer is cleared here and again after the dialog, so each run starts and ends
            // with an empty buffer for this module ID.
            BufferManager mybuff = new BufferManager(stModuleID);
            mybuff.clearBuffer();

            // The taskbar stays hidden while the dialog runs and is shown again after cleanup,
            // even when an exception was caught.
            TORSALIO.Tools.Taskbar.Hide();

            try
            {
                string[] states_ht = states.Split(',');
                int cc = -1;
                int qq = -1;
                bool checkYO = true;
                bool examVisible = true;
                string msg = "";

                TORSALIO.Systems.QCreator.Professional.ExamData ed;

                // Keys are matched case-insensitively and unknown keys are skipped; for example
                // "mode=Test,c=2,q=5,time=600" sets mode to "test", cc to 2, qq to 5 and time to
                // 600.
                for (int i = 0; i < states_ht.Length; i++)
                {
                    string[] temp = states_ht.GetValue(i).ToString().Split('=');
                    switch (temp.GetValue(0).ToString().ToLower())
                    {
                        case "mode":
                            mode = temp.GetValue(1).ToString().ToLower();
                            break;
                        case "c":
                            cc = Convert.ToInt32(temp.GetValue(1).ToString().ToLower());
                            break;
                        case "q":
                            qq = Convert.ToInt32(temp.GetValue(1).ToString().ToLower());
                            break;
                        case "time":

                            time = Convert.ToInt32(temp.GetValue(1).ToString().ToLower());

                            break;
                        case "checkyo":
                         

                            // Only the value "0" turns the flag off; any other value turns it on,
                            // and the same rule applies to "exam".
                            if (temp.GetValue(1).ToString().ToLower() == "0")
                            {
                                checkYO = false;
                            }
                            else
                            {
                                checkYO = true;
                            }
                            break;
                        case "exam":
                            if (temp.GetValue(1).ToString().ToLower() == "0")
                            {
                                examVisible = false;
                            }
                            else
                            {
                                examVisible = true;
                            }
                            break;
                        case "company":
                            // An unrecognised company name leaves ClsPublic.system_type as it was.
                            switch (temp.GetValue(1).ToString().ToLower())
                            {
                                case "calronex":
                                    ClsPublic.system_type = ClsPublic.Company.CALRONEX;
                                    break;
                                case "zendetro":
                                    ClsPublic.system_type = ClsPublic.Company.ZENDETRO;
                                    break;
                                case "glad":
                                    ClsPublic.system_type = ClsPublic.Company.GLAD;
                                    break;
                            }
                          
                            break;
                    }
                }

                 ed = TORSALIO.SelleVan.Modules.ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\GTCPF001.1dtx", ClsPublic.EncryptedPassword);

                // With both c and q given, the timed form is chosen; with the example above, the
                // panel gets {"2","5","600"} and totaltime 600, while a time of zero or less
                // builds the panel but never shows it.
                if (cc != -1 && qq != -1)
                {
                    panel = new mainPanel(ed, mode, new string[] { cc.ToString(), qq.ToString(), time.ToString() });
                    panel.totaltime = time;
                    if (time > 0)
                    {
                        panel.ShowDialog();
                    }
                }
                else
                {
                    panel = new mainPanel(ed, mode, new string[] { AP_stStudentID });
                    panel.checkVisible = checkYO;
                    panel.examVisible = examVisible;
                    panel.ShowDialog();
                }
            }
            catch (Exception e)
            {
                // Any failure in parsing, loading or the dialog lands here; only the message is
                // written, replacing log.txt in the current directory, and the cleanup below still
                // runs.
                System.IO.File.WriteAllText("log.txt", e.Message);
            }
            try
            {
                // The process list is fetched anew on each pass, so after killing entry i, the i--
                // returns the loop to the same index and it keeps killing the first listed process
                // until none is returned.
                for (int i = 0; i < System.Diagnostics.Process.GetProcessesByName("powerpnt").Length; i++)
                {
                    System.Diagnostics.Process p = (System.Diagnostics.Process)System.Diagnostics.Process.GetProcessesByName("powerpnt").GetValue(i);
                    p.Kill();
                    i--;
                }
            }
            catch
            {
            }
            TORSALIO.Tools.Taskbar.Show();
            mybuff.clearBuffer();
            try
            {
                // Outside test mode, the first '*'-separated part of the student ID decides the
                // follow-up: "L" saves state through the panel and "LA" deletes state.dat from the
                // startup directory; errors here are ignored.
                if (mode != "test" && AP_stStudentID.Split('*').GetValue(0).ToString().ToUpper()== "L")
                {
                    panel.UpdateState(AP_stStudentID);
                }
                if (mode != "test" && AP_stStudentID.Split('*').GetValue(0).ToString().ToUpper() == "LA")
                {
                    if (System.IO.File.Exists(Application.StartupPath + "\\state.dat")) System.IO.File.Delete(Application.StartupPath + "\\state.dat");
                }
            }
            catch
            {
            }
            // If the panel was never created, there is no result XML and an empty string is
            // returned.
            if (panel == null) return "";
            // The result XML is encoded as UTF-8 and then as Base64, so it is returned as plain
            // ASCII text.
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(panel.getResultXml()));
        }


    }
}
