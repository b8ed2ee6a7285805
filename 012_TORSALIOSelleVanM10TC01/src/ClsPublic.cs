/*
 * Holds module-wide static settings: the selected company, the service URLs and the proxy chosen
 * for network access. CheckInternet probes torsalioWeb both directly and through the system
 * default proxy, trying first the route remembered by a marker file beside the executable. It
 * stores the route that worked in SwebProxy and creates or deletes the marker to match.
 * torsalioWeb must be set before CheckInternet runs, because both probes open it.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M10TC01
{
    /// <summary>
    /// 模組共用設定：公司別與其服務網址(由 Start 的 company 參數決定)、連線檢查與代理伺服器。
    /// </summary>
    public class ClsPublic
    {
        /// <summary>
        /// Stays GLAD unless something assigns another company.
        /// </summary>
        public static Company system_type = Company.GLAD;

        public static string serviceWeb = "";
        public static string torsalioWeb = "";
        /// <summary>
        /// Empty until assigned; while empty, Review hides its ranking button.
        /// </summary>
        public static string rankWeb = "";
        /// <summary>
        /// Null means a direct connection; CheckInternet sets it to whichever route succeeded.
        /// </summary>
        public static WebProxy SwebProxy = null;

        public enum Company
        {
            CALRONEX,
            ZENDETRO,
            GLAD
        }

        /// <summary>
        /// 获取默认的代理设置
        /// </summary>
        public static WebProxy GetProxyDefault()
        {
            // Any exception while reading the default proxy makes this return null instead of
            // throwing.
            try
            {
                string proxyAddress = WebProxy.GetDefaultProxy().Address.ToString() + ":" + WebProxy.GetDefaultProxy().Address.Port.ToString();
                // The true argument bypasses the proxy for local addresses; the bypass list is
                // empty and default credentials are sent.
                WebProxy wp = new WebProxy(proxyAddress, true, new string[0], CredentialCache.DefaultCredentials);
                return (wp);
            }
            catch (Exception)
            {
            }
            return (null);
        }

        /// <summary>
        /// 判断native_proxy用户是否能正常连接！
        /// </summary>
        public static bool IsUsedProxyToconnect()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = CredentialCache.DefaultNetworkCredentials;
                string proxyAddress = WebProxy.GetDefaultProxy().Address.ToString() + ":" + WebProxy.GetDefaultProxy().Address.Port.ToString();
                WebProxy wp = new WebProxy(proxyAddress, true, new string[0], CredentialCache.DefaultCredentials);
                wc.Proxy = wp;
                // Success only means the stream could be opened; it is disposed at once without
                // reading anything.
                using (wc.OpenRead(torsalioWeb))
                {
                    return (true);
                }
            }
            catch (Exception)
            {
            }
            return (false);
        }

        public static bool IsWithoutProxyToconnect()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // A null Proxy forces a direct connection and ignores the system proxy.
                    wc.Proxy = null;
                    using (wc.OpenRead(torsalioWeb))
                    {
                        return (true);
                    }
                }
            }
            catch (Exception)
            {
            }
            return (false);
        }

        /// <summary>
        /// 有 1proxy.inf 標記時先試代理伺服器，否則先試直接連線；SwebProxy 設為成功的那一種。
        /// </summary>
        public static bool CheckInternet()
        {
            try
            {
                string d_strFilePath = "\\1proxy.inf";
                if (File.Exists(Application.StartupPath + d_strFilePath))
                {
                    if (IsUsedProxyToconnect())
                    {
                        SwebProxy = GetProxyDefault();
                        return (true);
                    }
                    // Removing the marker after the proxy fails makes the next call try a direct
                    // connection first.
                    File.Delete(Application.StartupPath + d_strFilePath);
                    if (IsWithoutProxyToconnect())
                    {
                        SwebProxy = null;
                        return (true);
                    }
                    return (false);
                }
                if (IsWithoutProxyToconnect())
                {
                    SwebProxy = null;
                    return (true);
                }
                if (IsUsedProxyToconnect())
                {
                    SwebProxy = GetProxyDefault();
                    // Creating the marker makes later calls try the proxy first; Close releases
                    // the file handle at once.
                    File.Create(Application.StartupPath + d_strFilePath).Close();
                    return (true);
                }
                return (false);
            }
            catch (Exception)
            {
                // Exceptions such as file access errors are reported as no connection.
                return (false);
            }
        }
    }
}
