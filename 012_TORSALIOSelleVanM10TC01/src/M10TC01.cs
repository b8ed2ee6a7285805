/*
 * Start checks four positional arguments, picks an encrypted question file from the exam code,
 * decrypts and parses it into a TpAssessment, then reads a comma-separated key=value option string
 * into mode, time, company-wide ClsPublic settings, tnum and theme. It then opens mainPanel as a
 * modal dialog. Failures come back as "ERROR=" strings. The mode and time fields belong to the
 * instance, so a later call on the same object keeps values set by an earlier call's options.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TORSALIO.Security;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.M10TC01
{
    public class M10TC01
    {
        /// <summary>
        /// Key handed to DataCryptor.Decrypt when reading the question file.
        /// </summary>
        private string EncryptedPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";
        private mainPanel panel = null;
        /// <summary>
        /// Default of 3600 (60*60), used when no time option is given; it goes to the panel both in
        /// its argument array and as totaltime.
        /// </summary>
        private int time = 60 * 60;
        private string mode = "";

        /// <summary>
        /// Returns the panel's result XML for a timed mode with positive time, "" for other
        /// completed runs, or "ERROR=" plus a message.
        /// </summary>
        public string Start(System.Windows.Forms.Form ParentForm, params object[] Args)
        {
            // Expected order is module code, serial number, exam code, option string.
            if (Args.Length < 4)
                return "ERROR=參數不足";

            //參數 :把模組編號，註冊編號，科目編號，其他參數傳入。
            string ModuleCode = System.Convert.ToString(Args[0]);
            string SerialNum = System.Convert.ToString(Args[1]);
            string ExamCode = System.Convert.ToString(Args[2]);
            string Option = System.Convert.ToString(Args[3]);

            try
            {
                // Exact, case-sensitive comparison against a fixed module identifier.
                if (ModuleCode != "498e5fec-c73a-4467-9883-dfa2427b3306")
                    return "ERROR=模組編號錯誤";

                //---判斷語言科目---//
                string filename = "";
                // Several exam codes share one file, e.g. "ET001" loads GEC101.1dtx; unknown codes
                // return before any file access.
                switch (ExamCode)
                {
                    case "CLTC001":
                    case "CLTL001":
                    case "CT001":
                    case "GTC101":
                        filename = "GTC101";
                        break;
                    case "ELTC001":
                    case "ELTL001":
                    case "ET001":
                    case "GEC101":
                        filename = "GEC101";
                        break;
                    default:
                        return "ERROR=錯誤科目編號";
                }

                if (!File.Exists(Application.StartupPath + @"\QOOS\" + filename + ".1dtx"))
                    return "ERROR=找不到試題檔";

                //---Load Test File---//
                string loadPath = Application.StartupPath + @"\QOOS\" + filename + ".1dtx";
                // The whole file is decrypted in memory and the bytes are decoded as UTF-8 XML
                // text.
                string xml = System.Text.Encoding.UTF8.GetString(DataCryptor.Decrypt(File.ReadAllBytes(loadPath), EncryptedPassword));
                TpAssessment src = new TpAssessment();
                // ExtractExamXML's return value replaces the empty instance and is what the panel
                // receives.
                src = src.ExtractExamXML(xml);

                TORSALIO.Tools.Taskbar.Hide();

                // E.g. "mode=test,time=1800,theme=light". Keys are case-insensitive, values are
                // lowercased, unknown keys are ignored, and a repeated key keeps its last value.
                string[] ArrOptions = Option.Split(',');
                string tnum = "";
                string theme = "";

                for (int i = 0; i < ArrOptions.Length; i++)
                {
                    // An entry without '=' makes GetValue(1) throw, and a non-numeric time makes
                    // ToInt32 throw; the catch below turns either into an ERROR= string.
                    string[] cont = ArrOptions.GetValue(i).ToString().Split('=');

                    switch (cont.GetValue(0).ToString().ToLower())
                    {
                        case "mode":
                            mode = cont.GetValue(1).ToString().ToLower();
                            break;
                        case "time":
                            time = System.Convert.ToInt32(cont.GetValue(1).ToString().ToLower());
                            break;
                        case "company":
                            // Sets static ClsPublic fields shared beyond this call. The third case
                            // leaves rankWeb untouched, and an unrecognized company changes
                            // nothing.
                            switch (cont.GetValue(1).ToString().ToLower())
                            {
                                case "calronex":
                                    ClsPublic.system_type = ClsPublic.Company.CALRONEX;
                                    ClsPublic.serviceWeb = ServerAddress.Of("http://member.partner-a.example/TORSALIOWebService/");
                                    ClsPublic.torsalioWeb = ServerAddress.Of("http://member.partner-a.example/");
                                    ClsPublic.rankWeb = ServerAddress.Of("http://member.partner-a.example/TORSALIOWebService/Typing/TypingRank.aspx?type=ch");
                                    break;
                                case "zendetro":
                                    ClsPublic.system_type = ClsPublic.Company.ZENDETRO;
                                    ClsPublic.serviceWeb = ServerAddress.Of("http://www.partner-b.example/PartnerWebService/");
                                    ClsPublic.torsalioWeb = ServerAddress.Of("http://www.partner-b.example/");
                                    ClsPublic.rankWeb = ServerAddress.Of("http://www.partner-b.example/PartnerWebService/Typing/TypingRank.aspx?type=ch");
                                    break;
                                case "glad":
                                    ClsPublic.system_type = ClsPublic.Company.GLAD;
                                    ClsPublic.serviceWeb = ServerAddress.Of("http://portal.partner-c.example/TORSALIOWebService/");
                                    ClsPublic.torsalioWeb = ServerAddress.Of("http://portal.partner-c.example/");
                                    break;
                            }
                            break;
                        case "tnum":
                            tnum = cont.GetValue(1).ToString().ToLower();
                            break;
                        case "theme":
                            theme = cont.GetValue(1).ToString().ToLower();
                            break;
                    }
                }

                // These four modes pass serial, tnum and time to the panel; any other mode,
                // including none, passes only the serial and always shows the dialog.
                if (mode == "test" || mode == "contest" || mode == "screen" || mode == "paper")
                {
                    panel = new mainPanel(src, mode, new string[] { SerialNum, tnum, time.ToString() });
                    panel.totaltime = time;
                    panel.theme = theme == "light" ? mainPanel.ThemeType.Light : mainPanel.ThemeType.Dark;
                    // With zero or negative time, a timed mode skips the dialog and falls through
                    // to return "".
                    if (time > 0)
                    {
                        panel.ShowDialog();
                        return panel.getResultXml();
                    }
                }
                else
                {
                    panel = new mainPanel(src, mode, new string[] { SerialNum });
                    panel.ShowDialog();
                }
            }
            catch (Exception e)
            {
                // The log file is overwritten with just the message, while the returned string
                // carries the full exception text.
                File.WriteAllText(Application.StartupPath + @"\log.txt", e.Message);

                return "ERROR=" + e;
            }
            return "";
        }
    }
}
