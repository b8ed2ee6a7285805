/*
 * Start checks a fixed module code and reads credentials and a mode from its arguments. It then
 * either loads an exam without a window, or shows the main exam form. Settings are comma-separated
 * key=value pairs, and the mode key picks Learning, Testing, Loading or Teaching. In Loading mode
 * the load string supplies an encrypted question list, a time, tester fields and a company, and
 * CustomScript's result XML is returned. Otherwise the question file is chosen by mode, optionally
 * cut down for a demo, and shown modally; exceptions are logged and the taskbar is restored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Web;
using TORSALIO;
using TORSALIO.Tools;
using TORSALIO.Buffer;
using TORSALIO.Systems.QCreator.Professional;
using TORSALIO.Security;
namespace TORSALIO.SelleVan.Modules
{
    public class M01WP002
    {
        /// <summary>
        /// This is only assigned when a recognised mode value is parsed, so a later Start call on
        /// the same instance without a mode key keeps the previous call's mode.
        /// </summary>
        ModuleMode mode = ModuleMode.Learning;
        int TotalTime = 3600;
        public string Start(Form parent, params object[] Args)
        {
            // Credentials are cleared first, so a call whose industry argument has no "*" leaves
            // them empty rather than keeping earlier values.
            ClsPublic.UserName = "";
            ClsPublic.UserPassWord = "";
            // These reads sit outside the try, so fewer than four arguments throws to the caller
            // without being logged.
            string strCode = Convert.ToString(Args[0]);

            string strIndustry = Convert.ToString(Args[1]);

            string strFunnelCode = Convert.ToString(Args[2]);


            string strSettings = Convert.ToString(Args[3]);
            // This returns before the try, so the taskbar and the buffer are untouched.
            if(strFunnelCode == "T0011")
                return "errormsg=發生錯誤，本系統不支援【乙級電腦軟體應用】科目。";
            // With exactly four arguments the load string is the settings string itself, e.g.
            // "mode=load,q=30" is parsed both for the mode and for the load values.
            string strLoad = (Args.Count() == 4) ? Convert.ToString(Args[3]) : Convert.ToString(Args[4]);

            List<String> qList = null;
            try
            {
                //--先判斷編號是否正確
                if (strCode != "4811a593-e59f-456e-80eb-12543229bbac")
                {
                    return "errormsg=發生錯誤，模組編號不正確。";
                }
                // Example: "amy*pw1" sets UserName to "amy" and UserPassWord to "pw1"; any parts
                // after the second are ignored.
                if (strIndustry.Contains("*"))
                {
                    string[] strinfo = strIndustry.Split('*');
                    if (strinfo.Count() > 1)
                    {
                        ClsPublic.UserName = strinfo[0];
                        ClsPublic.UserPassWord = strinfo[1];
                    }
                }
                string[] strSetting = strSettings.Split(',');
                for (int i = 0; i < strSetting.Length; i++)
                {
                    // Keys are matched in lower case and unknown keys are skipped. A bare "mode"
                    // with no "=" throws on GetValue(1), which is logged by the catch below.
                    string[] key = strSetting.GetValue(i).ToString().Split('=');
                    string Key = key.GetValue(0).ToString().ToLower();

                    switch (Key)
                    {
                        case "mode":
                            string value = key.GetValue(1).ToString().ToLower();
                            switch (value)
                            {
                                case "learn":
                                    mode = ModuleMode.Learning;
                                    break;
                                case "test":
                                    mode = ModuleMode.Testing;
                                    break;
                                case "load":
                                    mode = ModuleMode.Loading;
                                    break;
                                case "teach":
                                    mode = ModuleMode.Teaching;
                                    break;
                            }
                            break;
                    }
                }


                //--設定出題名單
                ClsPublic.TesterName = "";
                ClsPublic.TesterID = "";

                // This path returns before Taskbar.Hide, yet the finally block still calls
                // Taskbar.Show.
                if (mode == ModuleMode.Loading)
                {
                    int time = 0;

                    string[] strLoads = strLoad.Split(',');
                    for (int j = 0; j < strLoads.Length; j++)
                    {
                        // The entry is Base64 text that is decrypted with a key from a SHA-256
                        // hash and deserialized into the question list. If no Root entry is
                        // present, qList stays null when passed to LoadExam.
                        if (strLoads[j].Contains("Root="))
                        {
                            string strBase64 = strLoads[j].Replace("Root=", "");
                            qList = (List<String>)DataCryptor.BytesToObject(DataCryptor.Decrypt(
                  Convert.FromBase64String(strBase64), DataCryptor.getSHA256("YOUR_DECRYPTION_KEY")));

                        }

                        else
                        {
                            string[] paramValue = strLoads.GetValue(j).ToString().Split('=');

                            string Param1 = paramValue.GetValue(0).ToString().ToLower();

                            switch (Param1)
                            {
                                case "q":
                                    // A non-numeric q value throws here, so the error is logged
                                    // and "" is returned instead of result XML.
                                    time =
                                        Convert.ToInt32(paramValue.GetValue(1).ToString().ToLower());
                                    break;
                                case "tna":
                                    // These tester values go to ClsPublicT0001, while the fields
                                    // cleared above belong to ClsPublic.
                                    ClsPublicT0001.TesterName = paramValue.GetValue(1).ToString();

                                    break;
                                case "tnu":
                                    ClsPublicT0001.TesterNum = paramValue.GetValue(1).ToString();
                                    break;
                                case "tid":
                                    ClsPublicT0001.TesterID = paramValue.GetValue(1).ToString();

                                    break;
                                case "company":
                                    string myValue = paramValue.GetValue(1).ToString().ToLower();
                                    switch (myValue)
                                    {
                                        case "jyic":
                                            ClsPublic.system_type = ClsPublic.Company.JYIC;
                                            break;
                                        case "mosme":
                                            ClsPublic.system_type = ClsPublic.Company.MOSME;
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    // The buffer is constructed with the module code before the exam is loaded;
                    // the instance is not used again here.
                    BufferManager bm = new BufferManager(strCode);
                    CustomScript.LoadExam(time, qList);
                    string str = CustomScript.getResultXml();
                    return str;
                }

                // The taskbar stays hidden while the modal form is open, and the finally block
                // restores it on every path.
                Taskbar.Hide();
                BufferManager buffer = new BufferManager(strCode);

                buffer.clearBuffer();



                //--開始出題
                ExamData lsQuestion = null;
                // Learning and Teaching read T0001.1dtx. Both remaining branches read T0002.1dtx
                // with the same password, whatever GroupCode holds.
                if (mode == ModuleMode.Learning || mode==ModuleMode.Teaching)
                    lsQuestion = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0001.1dtx", ClsPublic.EncryptedPassword);
                else if (mode == ModuleMode.Testing && ClsPublicTT.GroupCode != "")
                {
                    lsQuestion = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0002.1dtx", ClsPublic.EncryptedPassword);
                }
                else
                    lsQuestion = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0002.1dtx",
                                                                      ClsPublic.EncryptedPassword);
                // "demo=1" is matched case-insensitively anywhere in the load string, and only
                // questions with that one group name are kept.
                if (strLoad.ToLower().Contains("demo=1"))
                {
                    for (int i = 0; i < lsQuestion.lsQuestion.Count; i++)
                    {
                        if (lsQuestion.lsQuestion[i].QuestionName != "題組一")
                        {
                            lsQuestion.lsQuestion.RemoveAt(i);
                            // Stepping back keeps i on the element that shifted into the removed
                            // slot. For [A, group, B], removing A at i=0 re-checks index 0, which
                            // now holds the group.
                            i--;
                        }
                    }
                }






                // The whole load string, split on commas, is handed to the form.
                frmMainPanel main = new frmMainPanel(lsQuestion, mode, strLoad.Split(','));
                main.ShowDialog();
            }
            catch (Exception MyEx)
            {
                // Only a minute-resolution timestamp and the exception message are appended to
                // LOG_Error.TXT in the startup folder.
                System.IO.File.AppendAllLines(Application.StartupPath + "\\LOG_Error.TXT", new string[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "：" + Environment.NewLine+MyEx.Message + Environment.NewLine });
            }
            finally
            {
                Taskbar.Show();
            }
            // This is reached after the dialog closes or after a logged exception.
            return "";


        }
    }
}
