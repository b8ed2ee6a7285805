/*
 * Keeps process-wide state and helpers for the 1TSeries program, all static. The service addresses
 * are resolved once through ServerAddress.Of when the type is first used. The login fields are
 * plain strings that other screens fill and read. CheckInternet chooses between a direct
 * connection and the system default proxy, records the outcome in SwebProxy and in a marker file,
 * and relies on the probe methods below it. The remaining members are string, folder and
 * borderless-window helpers.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using TORSALIO.Core;

namespace _1TSeries
{
    /// <summary>
    /// 1TSeries 共用：服務網址、網路檢查(代理伺服器)、登入與測驗狀態、字串小工具。
    /// </summary>
    class ClsPublic
    {
        #region 服務網址 (程式 .config 的 appSettings 可改指其他主機)
        /// <summary>
        /// 單點登入服務 (IDChecker.aspx、EnterLoginPage.aspx)
        /// </summary>
        public static string web_sso = ServerAddress.Of("https://sso.member-center.example/");
        /// <summary>
        /// 測評碼登入服務 (1SIDChecker.aspx)
        /// </summary>
        public static string web_zendetro = ServerAddress.Of("http://member.sample.example/TORSALIOWebService/");
        /// <summary>
        /// 成績上傳服務 (1SUploadExamhistory.aspx)
        /// </summary>
        public static string web_mosme = ServerAddress.Of("http://member.sample.example/TORSALIOWebService/");
        #endregion

        public static string str_Internet_problem = "網路連線異常，請確認網路狀況後再試一次！";

        #region 登入與測驗狀態
        /// <summary>
        /// 受測者姓名、座號、准考證號碼 (成績單顯示)
        /// </summary>
        public static string TesterName = "";
        public static string TesterNum = "";
        public static string TesterID = "";

        /// <summary>
        /// 線上登入會員資料
        /// </summary>
        public static string sMemberID = "";
        public static string sMemberFullName = "";
        public static string sMemberPicture = "";
        public static string sStudentId = "";
        public static string sUserName = "";

        /// <summary>
        /// 多機(教師端)登入資料
        /// </summary>
        public static string UserName = "";
        public static string IP_Port = "";
        public static string ExaminationGroupID = "";
        public static string ExaminationName = "";
        public static string StudentID = "";
        public static string StudentName = "";
        public static string TeacherID = "";
        #endregion

        #region 網路檢查
        /// <summary>
        /// Set by CheckInternet: null when the direct route works, otherwise the proxy from
        /// GetProxyDefault; it stays null until CheckInternet has run.
        /// </summary>
        public static WebProxy SwebProxy = null;

        /// <summary>
        /// GetProxy returns the target URI itself when the proxy is bypassed, so an equal URI means
        /// no proxy; any exception, such as a malformed address, also yields false.
        /// </summary>
        public static bool IsProxyUsed()
        {
            try
            {
                Uri uri = new Uri(web_zendetro);

                WebProxy wp = WebProxy.GetDefaultProxy();
                wp.Credentials = CredentialCache.DefaultCredentials;
                wp.UseDefaultCredentials = true;

                Uri uriProxy = wp.GetProxy(uri);

                if (uriProxy == uri)
                    return false;
                else
                    return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Builds a proxy from the default proxy's address with local bypass on, an empty bypass
        /// list and the current user's credentials; when the default proxy has no address, reading
        /// its Port throws and null comes back.
        /// </summary>
        public static WebProxy GetProxyDefault()
        {
            try
            {
                string sProxyServerInfo = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port;
                WebProxy wp = new WebProxy(sProxyServerInfo, true, new string[] { }, CredentialCache.DefaultCredentials);
                return wp;
            }
            catch (System.Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Opening web_zendetro through that default-proxy setup proves the route; any exception,
        /// including a missing proxy address, gives false.
        /// </summary>
        public static bool IsUsedProxyToconnect()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                string sProxyServerInfo = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port;
                WebProxy wp = new WebProxy(sProxyServerInfo, true, new string[] { }, CredentialCache.DefaultCredentials);
                wc.Proxy = wp;
                using (wc.OpenRead(web_zendetro))
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Same probe with Proxy set to null, which forces a direct connection.
        /// </summary>
        public static bool IsWithoutProxyToconnect()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Proxy = null;
                    using (wc.OpenRead(web_zendetro))
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 檢查網路：1proxy.inf 記錄上次經代理伺服器連線成功，先試代理；否則先試直接連線。
        /// </summary>
        public static bool CheckInternet()
        {
            try
            {
                // 1proxy.inf is only a marker: its presence, not its contents, records that the
                // last successful check needed the proxy.
                string sFilePath = "\\1proxy.inf";
                if (File.Exists(Application.StartupPath + sFilePath))
                {
                    if (IsUsedProxyToconnect())
                    {
                        SwebProxy = GetProxyDefault();
                        return true;
                    }
                    else
                    {
                        // The proxy route failed, so the marker is removed before trying a direct
                        // connection; if that also fails, false is returned with no marker left.
                        File.Delete(Application.StartupPath + sFilePath);
                        if (IsWithoutProxyToconnect())
                        {
                            SwebProxy = null;
                            return true;
                        }
                        else
                            return false;
                    }
                }
                else
                {
                    if (IsWithoutProxyToconnect())
                    {
                        SwebProxy = null;
                        return true;
                    }
                    else
                    {
                        if (IsUsedProxyToconnect())
                        {
                            SwebProxy = GetProxyDefault();
                            // The empty marker is created and its handle closed at once, so the
                            // next check starts with the proxy; an exception here reaches the
                            // catch and returns false.
                            File.Create(Application.StartupPath + sFilePath).Close();
                            return true;
                        }
                        else
                            return false;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        #endregion

        #region 字串工具
        /// <summary>
        /// 取第一個 = 之後的值 ("subjectid=T0011" → "T0011")；沒有 = 時傳回原字串
        /// </summary>
        public static string getSplitVal(string str)
        {
            // Only the first '=' splits: "a=b=c" gives "b=c" and "abc=" gives an empty string; a
            // null str throws.
            int idx = str.IndexOf('=');
            return idx < 0 ? str : str.Substring(idx + 1);
        }

        /// <summary>
        /// 全形轉半形並轉大寫 (輸入的 IP、埠號、帳號、密碼)
        /// </summary>
        public static string TransformUpper(string str)
        {
            char[] c = str.ToCharArray();
            // Full-width forms U+FF01–U+FF5E map to ASCII by subtracting 0xFEE0 (U+FF21 becomes
            // 0x41, 'A'), the ideographic space U+3000 becomes a plain space, and other characters
            // pass through before the final upper-casing.
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '\u3000')
                    c[i] = ' ';
                else if (c[i] >= '\uFF01' && c[i] <= '\uFF5E')
                    c[i] = (char)(c[i] - 0xFEE0);
            }
            return new string(c).ToUpper();
        }

        /// <summary>
        /// 數字轉中文 (1 → 一)，範圍外傳回數字本身
        /// </summary>
        public static string TransformText(int index)
        {
            // Slot 0 is an empty placeholder so a number indexes its own text; the range check
            // keeps 0 out, so 0 returns "0".
            string[] chineseDigits = new string[] { "", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二", "十三", "十四", "十五" };
            if ((index >= 1) && (index <= 15))
                return chineseDigits[index];
            else
                return index.ToString();
        }

        /// <summary>
        /// 清空資料夾 (子資料夾與檔案)
        /// </summary>
        public static void CleanFolder(string path)
        {
            // Only the contents are removed and the folder itself stays; subfolders go recursively
            // first, then top-level files, and any failing delete throws and stops the rest.
            foreach (string dir in Directory.GetDirectories(path))
                Directory.Delete(dir, true);
            foreach (string file in Directory.GetFiles(path))
                File.Delete(file);
        }
        #endregion

        #region 無邊框視窗移動
        [DllImport("user32.dll")]
        static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// 滑鼠按下時拖曳視窗 (WM_NCLBUTTONDOWN / HTCAPTION)
        /// </summary>
        public static void Move_Form(Form form, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            try
            {
                // Capture is released first so the window can take the following message as a
                // fresh press; 0xA1 with 0x2 is the caption press named in the summary, which
                // starts the system's normal drag.
                ReleaseCapture();
                SendMessage(form.Handle, 0xA1, 0x2, 0);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
