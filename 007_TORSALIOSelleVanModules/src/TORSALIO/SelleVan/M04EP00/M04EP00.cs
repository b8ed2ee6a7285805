/*
 * Runs one exam module session and returns its result. Start checks an enable code, parses
 * comma-separated key=value options, loads exam data and shows a mainPanel dialog in one of two
 * modes. It then closes running Excel processes, shows the taskbar again, clears the buffer,
 * updates or deletes saved state, and returns the panel's result XML in Base64. LogSystem writes
 * timestamped entries to text files in the startup folder; Start does not call it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TORSALIO.Buffer;
using TORSALIO.Systems.QCreator.Professional;
using TORSALIO.Tools;
using TORSALIO.SelleVan.Modules;
using TORSALIO.SelleVan.M04EP160;

namespace TORSALIO.SelleVan.M04EP00
{
    class LogSystem
    {
        /// <summary>
        /// Set by EnableLogs and Disablelogs.
        /// </summary>
        public static Boolean bEnablelogs = true;
        /// <summary>
        /// Each call writes two lines, a timestamp and the event text. If the file is missing it is
        /// created, otherwise it is appended to. Exceptions are swallowed, so logging never throws
        /// to the caller.
        /// </summary>
        public static void WriteEvent(string sEvent)
        {
            try
            {
                StreamWriter swEvent;
                string sName = @"\logEventfile.txt";
                if (!File.Exists(Application.StartupPath + sName))
                {
                    swEvent = new StreamWriter(Application.StartupPath + sName);
                }
                else
                {
                    swEvent = File.AppendText(Application.StartupPath + sName);
                }
                swEvent.WriteLine("Data Time:" + DateTime.Now);
                swEvent.WriteLine("Event Name:" + sEvent);
                swEvent.Close();
            }

            catch (Exception)
            { }

        }

        /// <summary>
        /// Uses the same two-line format as WriteEvent, but writes to a separate error file.
        /// </summary>
        public static void WriteError(string SErrText)
        {
            try
            {
                StreamWriter swEvent;
                string sName = @"\logErrfile.txt";
                if (!File.Exists(Application.StartupPath + sName))
                    swEvent = new StreamWriter(Application.StartupPath + sName);
                else
                    swEvent = File.AppendText(Application.StartupPath + sName);
                swEvent.WriteLine("Data Time:" + DateTime.Now);
                swEvent.WriteLine("Error Info:" + SErrText);
                swEvent.Close();
            }
            catch (Exception)
            {

            }
        }

        public static void EnableLogs()
        {
            bEnablelogs = true;
        }
        public static void Disablelogs()
        {
            bEnablelogs = false;
        }



    }
    public class M04EP00
    {
        private String EncodePwd = "ENCODE_PASSWORD_PLACEHOLDER";
        private object _ParentForm = null;
        /// <summary>
        /// Session time. It is passed to the panel in timed mode, and the "time" option overrides
        /// it.
        /// </summary>
        private int time = 3600;
        private string mode = "";
        /// <summary>
        /// Stays null if an exception is thrown before a panel is built, so Start then returns an
        /// error string.
        /// </summary>
        private mainPanel panel = null;
        private String encryptedPasswd = "";

        /// <summary>
        /// Args must hold at least four items: the enable code, a state string, a response value
        /// and the options string. Fewer items throw before the try block and are not caught.
        /// </summary>
        public String Start(System.Windows.Forms.Form ParentForm, params object[] Args)
        {
            String ENABLE_CODE = Convert.ToString(Args[0]);
            string state = Convert.ToString(Args[1]);
            String _Response_ = Convert.ToString(Args[2]);
            string prama = Convert.ToString(Args[3]);
            // A wrong code returns at once, before the buffer or the taskbar is touched.
            if (ENABLE_CODE != "d852aeac-a0ea-4352-99a6-bd261081c02c") return ("ERROR=模組編號錯誤");
            BufferManager Buffm = new BufferManager(ENABLE_CODE);
            Buffm.clearBuffer();              //clear      
            // Hidden for the whole session. It is shown again after the catch, so a caught error
            // still brings it back.
            TORSALIO.Tools.Taskbar.Hide();

            try
            {

                // Example: "mode=test,c=2,q=5,time=600" sets mode to "test", c to 2, q to 5 and
                // time to 600. Unknown keys are ignored. A listed key with no "=" value, or a
                // non-numeric c, q or time, throws; the catch logs it and panel stays null.
                string[] param = prama.Split(',');
                int c = -1;
                int q = -1;

                bool checkvisible = true;
                bool examvisible = true;

                for (int i = 0; i < param.Length; i++)
                {
                    string[] key = param.GetValue(i).ToString().Split('=');
                    switch (key.GetValue(0).ToString().ToLower())
                    {
                        case "mode":
                            mode = key.GetValue(1).ToString().ToLower();
                            break;
                        case "q":
                            q = Convert.ToInt32(key.GetValue(1).ToString().ToLower());
                            break;
                        case "c":
                            c = Convert.ToInt32(key.GetValue(1).ToString().ToLower());
                            break;
                        case "time":
                            time = Convert.ToInt32(key.GetValue(1).ToString().ToLower());
                            break;
                        case "checkyo":
                            if (key.GetValue(1).ToString().ToLower() == "0")
                            {
                                checkvisible = false;
                            }
                            else
                            {
                                checkvisible = true;
                            }
                            break;
                        case "exam":
                            if (key.GetValue(1).ToString().ToLower() == "0")
                            {
                                examvisible = false;
                            }
                            else
                            {
                                examvisible = true;
                            }
                            break;
                        case "company":
                            // Sets the shared ClsPublic.system_type. Entries apply in order, so an
                            // "exam" entry after the company entry decides examvisible.
                            switch (key.GetValue(1).ToString().ToLower())
                            {
                                case "jyic":
                                    ClsPublic.system_type = ClsPublic.Company.JYIC;
                                    break;
                                case "mosme":
                                    ClsPublic.system_type = ClsPublic.Company.MOSME;
                                    examvisible = false;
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

                // Data comes from a fixed file under the startup folder and uses
                // ClsPublic.EncryptedPassword, not the EncodePwd field.
                ExamData data = ProQuestionExtractor.ExtractExamData(Application.StartupPath + @"\QOOS\GTCSF001.1dtx", ClsPublic.EncryptedPassword);
                // Timed mode needs both c and q. For example c=2, q=5, time=600 passes
                // {"2","5","600"}. With time 0 or less the panel is built but never shown, and its
                // result is still returned.
                if (c != -1 && q != -1)
                {
                    panel = new mainPanel(data, mode, new string[] { c.ToString(),q.ToString(), time.ToString() });
                    panel.totaltime = time;
                    if (time > 0)
                    {
                        panel.ShowDialog();
                    }
                }
                else
                {
                    // Without c and q, the panel gets only the state string, plus the visibility
                    // flags from the options.
                    panel = new mainPanel(data, mode, new string[] { state });
                    panel.checkVisible = checkvisible;
                    panel.examVisible = examvisible;
                    panel.ShowDialog();
                }
                
                
            }
            catch (Exception e)
            {
                // Overwrites log.txt in the current working directory with just the message.
                System.IO.File.WriteAllText("log.txt", e.Message);
                
            }

            try
            {
                // The process list is fetched again on every pass. After each kill, i-- makes i
                // return to 0, so the first process of a fresh list is killed until none are left.
                // A failed kill ends the loop through the catch.
                for (int i = 0; i < System.Diagnostics.Process.GetProcessesByName("excel").Length; i++)
                {
                    System.Diagnostics.Process kill = (System.Diagnostics.Process)System.Diagnostics.Process.GetProcessesByName("excel").GetValue(i);
                    kill.Kill();
                    i--;
                }
            }
            catch
            {
            }
            TORSALIO.Tools.Taskbar.Show();
            Buffm.clearBuffer();              //clear
            try
            {
                // The state prefix is the part before the first '*', so "L*..." gives "L". Test
                // mode skips both branches. A null panel makes UpdateState throw, and the catch
                // absorbs it.
                if (mode != "test" && state.Split('*').GetValue(0).ToString().ToUpper() == "L")
                {
                    panel.UpdateState(state);
                }
                // An "LA" prefix removes the saved state.dat file instead of updating it.
                if (mode != "test" && state.Split('*').GetValue(0).ToString().ToUpper() == "LA")
                {
                    if(File.Exists(Application.StartupPath + @"\state.dat"))
                        File.Delete(Application.StartupPath+@"\state.dat");
                }
            }
            catch
            {

            }
            // If the panel was never created, an error string is returned. The result XML is returned
            // as UTF-8 bytes in Base64, so "<r/>" becomes "PHIvPg==".
            if (panel == null) return ("ERROR=模組執行錯誤");
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(panel.getResultXml()));
        }       //end of public String Start(System.Windows.Forms.Form ParentForm, params object[] Args)
    }           //end of public class M04EP00
}
