/*
 * Runs an exam session from an argument array. It checks the module id, clears a buffer, hides the
 * taskbar, reads comma-separated key=value settings, loads exam data from a file under the startup
 * folder and shows a mainPanel dialog. After the dialog closes, it ends winword processes, shows
 * the taskbar, clears the buffer again and, outside test mode, updates or deletes saved state. The
 * panel field links the dialog to these later steps, and its result XML is returned as Base64, or
 * an "ERROR=" text on failure.
 */
using System;
using System.Text;
using TORSALIO.Core;
using System.IO;
using System.Windows.Forms;
using TORSALIO.Systems.QCreator.Professional;
using TORSALIO.SelleVan.Modules;
using System.Diagnostics;

namespace TORSALIO.SelleVan.M04WP160
{
    public class M04WP160
    {
       private String EncodePwd = "ENCODE_PASSWORD_PLACEHOLDER";
       private object _ParentForm = null;
       private int time = 3600;
       private string mode = "";
       private mainPanel panel = null;
       private string encryptedPasswd = "";
       /// <summary>
       /// Args needs at least four entries: module id, q, origin and the settings string. With
       /// fewer, an exception is thrown before any try block is reached.
       /// </summary>
       public string Start(Form ParentForm, params object[] Args)
        {
            string modID = Convert.ToString(Args[0]);
            string q = Convert.ToString(Args[1]);
            string orgin = Convert.ToString(Args[2]);
            string parameters = Convert.ToString(Args[3]);
            // A wrong id returns before the buffer or the taskbar is touched.
            if (modID != "13a04609-6add-4423-ac6e-3232115ce10b")
                return "ERROR=模組編號錯誤";
            TORSALIO.Buffer.BufferManager bm = new TORSALIO.Buffer.BufferManager(modID);
            bm.clearBuffer();
            //Disable task bar
            TORSALIO.Tools.Taskbar.Hide();

            try
            {
                // For example "c=2,q=5,time=600" gives three entries. Unknown keys are ignored. An
                // entry with no '=' makes GetValue(1) throw, so the dialog is never shown and
                // panel stays null.
                string[] Para = parameters.Split(',');
                // Both stay -1 unless both "c" and "q" are given, and both are needed to take the
                // first branch below.
                int i = -1, j = -1;
                bool checkVisible = true, examVisible = true;
                for (int temp = 0; temp < Para.Length; temp++)
                {
                    string[] temp2 = Para.GetValue(temp).ToString().Split('=');
                    switch (temp2.GetValue(0).ToString().ToLower())
                    {
                        case "mode":
                            mode = temp2.GetValue(1).ToString().ToLower();
                            break;
                        case "q":
                            j = Convert.ToInt32(temp2.GetValue(1).ToString().ToLower());
                            break;
                        case "c":
                            i = Convert.ToInt32(temp2.GetValue(1).ToString().ToLower());
                            break;
                        case "time":
                            // A non-numeric value throws a FormatException, which the outer catch
                            // handles.
                            time = Convert.ToInt32(temp2.GetValue(1).ToString().ToLower());//default is 3600 seconds
                            break;
                        case "checkyo":
                            // Only the exact value "0" hides this; any other value shows it.
                            if (temp2.GetValue(1).ToString().ToLower() == "0")
                            {
                                checkVisible = false;
                            }
                            else
                            {
                                checkVisible = true;
                            }
                            break;
                        case "exam":
                            if (temp2.GetValue(1).ToString().ToLower() == "0")
                            {
                                examVisible = false;
                            }
                            else
                            {
                                examVisible = true;
                            }
                            break;
                        case "company":
                            // This sets the static ClsPublic.system_type, which outlives this
                            // call. Entries are read in order, so an "exam" entry after "company"
                            // can undo the examVisible=false set for one company.
                            switch (temp2.GetValue(1).ToString().ToLower())
                            {
                                case "calronex":
                                    ClsPublic.system_type = ClsPublic.Company.CALRONEX;
                                    break;
                                case "zendetro":
                                    ClsPublic.system_type = ClsPublic.Company.ZENDETRO;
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

                //以下是讀入DTX檔(考試內容定義檔)
                ExamData data = ProQuestionExtractor.ExtractExamData(System.Windows.Forms.Application.StartupPath + @"\QOOS\GTCDF061.1dtx", ClsPublic.EncryptedPassword);
                // With c=2,q=5,time=600 the panel gets {"2","5","600"}. If time is 0 or less, the
                // panel is built but never shown, yet a result is still returned.
                if (i != -1 && j != -1)
                {
                    panel = new mainPanel(data, mode, new string[] { i.ToString(), j.ToString(), time.ToString() });
                    panel.totaltime = time;
                    if (time > 0)
                    {
                        panel.ShowDialog();
                    }
                }
                else
                {
                    // This branch passes the raw q text, and the two visibility flags apply only
                    // here.
                    panel = new mainPanel(data, mode, new string[] { q });
                    panel.checkVisible = checkVisible;
                    panel.examVisible = examVisible;
                    panel.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Each failure overwrites the log, so only the last message is kept.
                File.WriteAllText(System.Windows.Forms.Application.StartupPath + @"\log.txt", ex.Message);
            }
            //End , turn on exist programs
            try
            {
                // The process list is fetched again on every pass, and i is stepped back after
                // each kill. Index 0 is read again until no winword process is listed, and any
                // error ends the loop silently.
                for (int i = 0; i < Process.GetProcessesByName("winword").Length; i++)
                {
                    Process P = (Process)Process.GetProcessesByName("winword").GetValue(i);
                    P.Kill();
                    i--;
                }
            }
            catch
            {
            }
            TORSALIO.Tools.Taskbar.Show();
            bm.clearBuffer();
            try
            {
                // The part of q before the first '*' picks the action: "L" updates the panel state
                // and "LA" deletes state.dat. Errors are swallowed so the result is still
                // returned.
                if (mode != "test")
                {
                    if (q.Split('*').GetValue(0).ToString().ToUpper() == "L")
                    {
                        panel.UpdateState(q);
                    }
                    else if (q.Split('*').GetValue(0).ToString().ToUpper() == "LA")
                    {
                        if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\state.dat"))
                            File.Delete(System.Windows.Forms.Application.StartupPath + @"\state.dat");
                    }
                }
            }
            catch { }
            // Panel is null only when an exception came before the panel was built.
            if (panel == null)
                return "ERROR=考試模組載入失敗";
            // The result XML is encoded as UTF-8 and then as Base64.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(panel.getResultXml()));

        }
    }
}
