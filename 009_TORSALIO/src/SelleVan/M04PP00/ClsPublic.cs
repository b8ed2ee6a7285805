/*
 * Works out how the program reaches the internet and keeps a few process-wide settings.
 * CheckInternet probes a fixed check address either directly or through the system default proxy.
 * It picks which probe runs first from a marker file in the startup folder and stores the working
 * route in SwebProxy, which GetWebProxy hands to callers; null there means a direct connection.
 * getParameters turns a URI query string into a key/value dictionary.
 */
using System;
using System.Windows.Forms;
using TORSALIO.Security;
using TORSALIO.Core;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace TORSALIO.SelleVan.M04PP00
{
    /// <summary>
    /// 公共类
    /// </summary>
    class ClsPublic
    {
        /// <summary>
        /// 当前系统使用的单位。
        /// </summary>
        public enum Company
        {
            Null,
            CALRONEX,
            GLAD,
            ZENDETRO
        }
        /// <summary>
        /// Defaults to GLAD; being static, one assignment changes it for the whole process.
        /// </summary>
        public static ClsPublic.Company system_type = ClsPublic.Company.GLAD;

        /// <summary>
        /// 默认的系统管理员登录密钥。
        /// </summary>
        public static string EncryptedPassword = "ENCRYPTED_ADMIN_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Unescapes the whole query, drops '?', then splits pairs on '&amp;' and each pair on '='.
        /// "?a=1&amp;b=2" gives {a:1, b:2}, and an empty query gives an empty dictionary. A pair
        /// without '=' makes the index lookup throw, a repeated key makes Dictionary.Add throw, and
        /// text after a second '=' in a pair is dropped.
        /// </summary>
        public static Dictionary<string, string> getParameters(Uri url)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string url2 = Uri.UnescapeDataString(url.Query).Replace("?", "");
            if (url2.Length == 0) return dic;

            string[] array = url2.Split('&');
            for (int i = 0; i < array.Length; i++)
            {
                string[] array1 = array.GetValue(i).ToString().Split('=');
                dic.Add(array1.GetValue(0).ToString(), array1.GetValue(1).ToString().Replace("%2C", ","));
            }
            return dic;
        }



        #region 检测本机是否通过代理服务器访问互联网

        /// <summary>
        /// GetProxy returns the same URI when the request would bypass the proxy, so equality means
        /// no proxy is used; any exception also counts as no proxy.
        /// </summary>
        public static Boolean IsProxyUsed()
        {
            try
            {
                Uri UrlCheck = new Uri(torsalioWeb);

                WebProxy myWebProxy = WebProxy.GetDefaultProxy();
                myWebProxy.Credentials = CredentialCache.DefaultCredentials;
                myWebProxy.UseDefaultCredentials = true;

                Uri ProxyLook = myWebProxy.GetProxy(UrlCheck);
                if (ProxyLook == UrlCheck) return false;

                return true;
            }
            catch (Exception) { }

            return false;

        }

        #endregion

        #region 获取设置好的出口代理服务器IP地址及其端点
        /// <summary>
        /// 参考IsUsedProxyToconnect()的代码
        /// </summary>
        /// <returns></returns>
        public static WebProxy GetProxyDefault()
        {
            // Rebuilds a proxy from the default proxy's address and port, with default credentials
            // and local addresses bypassed; returns null when there is no default proxy address or
            // any step throws.
            try
            {
                WebClient client = new WebClient();

                client.Credentials = CredentialCache.DefaultNetworkCredentials;
                string p_Address = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port;
                WebProxy myWebProxy = new WebProxy(p_Address, true, new string[0], CredentialCache.DefaultCredentials);

                return myWebProxy;
            }
            catch (Exception) { }

            return null;
        }

        #endregion

        /// <summary>
        /// Route chosen by the last CheckInternet run: a proxy object, or null for a direct
        /// connection, and also null before any check has run.
        /// </summary>
        public static WebProxy SwebProxy = null;

        #region GetWebProxy() 获取当前可用的代理对象
        /// <summary>
        /// 获取当前可用的代理对象
        /// </summary>
        /// <returns>如果为null则可直接连接互联网，如果不为null则为可用代理服务器</returns>
        public static WebProxy GetWebProxy()
        {
            return ClsPublic.SwebProxy;
        }
        #endregion

        #region 检测在已设置默认代理服务器情况下能否通过公司代理来连接互联网
        /// <summary>
        /// True only if the check URL opens through the rebuilt default proxy; the stream is
        /// disposed at once because only reachability counts, and every exception gives false.
        /// </summary>
        public static Boolean IsUsedProxyToconnect()
        {
            try
            {
                WebClient client = new WebClient();

                client.Credentials = CredentialCache.DefaultNetworkCredentials;
                string p_Address = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port;
                WebProxy myWebProxy = new WebProxy(p_Address, true, new string[0], CredentialCache.DefaultCredentials);
                client.Proxy = myWebProxy;
                using (client.OpenRead(torsalioWeb))
                {
                    return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        #endregion

        #region 在不设置代理的情况下可否连接互联网
        public static Boolean IsWithoutProxyToconnect()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Null forces a direct connection instead of the system proxy settings.
                    client.Proxy = null;
                    using (client.OpenRead(torsalioWeb))
                    {
                        return true;
                    }
                }
            }
            catch (Exception) { }

            return false;
        }
        #endregion

        #region 检测本地是否能连接到互联网
        //当程序还第一次启动时，应该是检查自动判断；以后就采用相应的缓存结果来决定用何方法来 进行web Http连接，下面的代码都是在第一次使用是检查
        private static string torsalioWeb = ServerAddress.Of("http://connectivity-check.example/");//用于检测互联网用的URL;
        /// <summary>
        /// A route that works sets SwebProxy before returning true; when both routes fail SwebProxy
        /// keeps its earlier value and the result is false, as it is for any exception.
        /// </summary>
        public static Boolean CheckInternet()
        {
            try
            {

                // The marker's presence means the proxy route worked on an earlier run, so that
                // route is tried first.
                string filename = @"\1proxy.inf";
                if (File.Exists(Application.StartupPath + filename))
                {
                    if (IsUsedProxyToconnect())//判断说明：设置有代理 && 先检测公司代理
                    {
                        SwebProxy = GetProxyDefault();
                        return true;
                    }
                    else
                    {
                        // The proxy route failed, so the marker is removed and later runs start
                        // with the direct probe.
                        File.Delete(System.Windows.Forms.Application.StartupPath + filename);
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
                    else if (IsUsedProxyToconnect())
                    {
                        SwebProxy = GetProxyDefault();
                        // Direct failed but the proxy worked, so the marker is created; Close
                        // releases the handle File.Create returns.
                        File.Create(System.Windows.Forms.Application.StartupPath + filename).Close();
                        return true;
                    }
                    else
                        return false;
                }

            }
            catch (Exception) { }

            return false;

        }
        #endregion

    }
}
