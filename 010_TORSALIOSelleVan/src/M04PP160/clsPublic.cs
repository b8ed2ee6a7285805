/*
 * Chooses the member-state service address from a shared company setting, parses URI query strings
 * into dictionaries, and probes whether a fixed web address can be reached directly or through the
 * system proxy. CheckInternet ties the probes together. A marker file in the application's startup
 * folder decides whether the direct or the proxied probe runs first. CheckInternet stores the
 * chosen proxy in the static SwebProxy, which GetWebProxy returns, so callers should run
 * CheckInternet before GetWebProxy.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M04PP160
{
    class ClsPublic
    {
        /// <summary>
        /// Static selector read on every getMemberStateUrl call, so assigning it at run time
        /// changes the address that later calls return.
        /// </summary>
        public static Company system_type = Company.GLAD;

        /// <summary>
        /// ZENDETRO and ITM share one address. Null and any value outside the enum fall back to the
        /// GLAD address.
        /// </summary>
        public static string getMemberStateUrl()
        {
            switch(system_type)
            {
                case Company.CALRONEX:
                    {
                        return TORSALIO.Core.ServerAddress.Of("http://member.portal-a.example/TORSALIOWebService/1LMemberState.aspx");
                    }
                case Company.ZENDETRO:
                    {
                        return TORSALIO.Core.ServerAddress.Of("http://www.portal-b.example/ZENDETROWebService/1SLMemberState.aspx");
                    }
                case Company.ITM:
                    {
                        return TORSALIO.Core.ServerAddress.Of("http://www.portal-b.example/ZENDETROWebService/1SLMemberState.aspx");
                    }
                case Company.GLAD:
                    {
                        return TORSALIO.Core.ServerAddress.Of("http://portal-c.example/TORSALIOWebService/1LBAPMemberState.aspx");
                    }
                default:
                    {
                        return TORSALIO.Core.ServerAddress.Of("http://portal-c.example/TORSALIOWebService/1LBAPMemberState.aspx");
                    }
            }
        }

        /// <summary>
        /// Keys and values are unescaped after splitting, so an encoded '&amp;' or '=' stays in its
        /// value. A part without '=' gets an empty value, and a repeated key throws on Add. A value
        /// such as "a=b=c" keeps only "b".
        /// </summary>
        public static Dictionary<string, string> getParameters(Uri url)
        {
           Dictionary<string, string> ret = new Dictionary<string, string>();
            // Uri.Query is either empty or starts with '?'. Replace removes every '?', not only
            // the leading one, so a literal '?' inside a value is lost too.
            string param = url.Query.Replace("?", "");

            // Without this early return, splitting the empty string would yield one part and add
            // an entry with an empty key.
            if (param.Length == 0) return ret;
            string[] ps = param.Split('&');
            for (int i = 0; i < ps.Length; i++)
            {
                string[] kv = ps.GetValue(i).ToString().Split('=');
                // The replace runs after unescaping, so only text that still reads "%2C" at that
                // point becomes a comma: "%252C" unescapes to "%2C" and ends as ",". Keys are not
                // affected.
                ret.Add(Uri.UnescapeDataString(kv.GetValue(0).ToString()), kv.Length > 1 ? Uri.UnescapeDataString(kv.GetValue(1).ToString()).Replace("%2C", ",") : "");
            }

            return ret;
        }
        public static string EncryptedPassword = "ENCRYPTED_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Target address for IsProxyUsed and both connection probes.
        /// </summary>
        static string torsalioWeb = TORSALIO.Core.ServerAddress.Of("http://portal-c.example/");
        /// <summary>
        /// Shared result of CheckInternet: null means connect directly, otherwise requests should
        /// go through this proxy.
        /// </summary>
        public static WebProxy SwebProxy = null;

        public enum Company
        {
            Null,
            CALRONEX,
            GLAD,
            ZENDETRO,
            ITM
        }

        /// <summary>
        /// The system proxy returns the destination unchanged when it is bypassed, so a different
        /// URI means traffic to torsalioWeb goes through a proxy. Any error counts as no proxy.
        /// </summary>
        public static bool IsProxyUsed()
        {
            try
            {
                Uri URI = new Uri(torsalioWeb);
                WebProxy myProxy = WebProxy.GetDefaultProxy();
                myProxy.Credentials = CredentialCache.DefaultCredentials;
                myProxy.UseDefaultCredentials = true;
                Uri proxyURI = myProxy.GetProxy(URI);
                return !(proxyURI == URI);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 获取默认的代理设置
        /// </summary>
        /// <returns></returns>
        public static WebProxy GetProxyDefault()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = CredentialCache.DefaultNetworkCredentials;
                // When the default proxy has no address, reading Address.Port throws, and the
                // catch below makes the method return null.
                string proxyAddress = WebProxy.GetDefaultProxy().Address.ToString() + ":" + WebProxy.GetDefaultProxy().Address.Port.ToString();
                 
                // Bypasses the proxy for local addresses, has an empty bypass list and sends the
                // logged-on user's default credentials.
                WebProxy wp = new WebProxy(proxyAddress, true, new string[0], CredentialCache.DefaultCredentials);
                return (wp);
            }
            catch (Exception)
            {
            }
            return (null);
        }

        public static WebProxy GetWebProxy()
        {
            return (ClsPublic.SwebProxy);
        }
        /// <summary>
        /// 判断native_proxy用户是否能正常连接！
        /// </summary>
        /// <returns></returns>
        public static bool IsUsedProxyToconnect()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = CredentialCache.DefaultNetworkCredentials;
                string proxyAddress = WebProxy.GetDefaultProxy().Address.ToString() + ":" + WebProxy.GetDefaultProxy().Address.Port.ToString();
                 
                WebProxy wp = new WebProxy(proxyAddress, true, new string[0], CredentialCache.DefaultCredentials);
                wc.Proxy = wp;
                // Opening the stream is the whole test; it is disposed at once. Any failure, such
                // as no configured proxy or an unreachable host, goes to the catch and gives
                // false.
                using (wc.OpenRead(torsalioWeb)) // result is Stream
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
                    // A null Proxy makes WebClient ignore the system proxy, so this tests a purely
                    // direct connection.
                    wc.Proxy = null;
                    using (wc.OpenRead(torsalioWeb)) // result is Stream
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
        /// The marker file records that the last successful check needed the proxy, so its presence
        /// makes the proxied probe run first. Any exception, including file errors, returns false.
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
                    else
                    {
                        // The marker is deleted before the direct probe, so the next call starts
                        // with a direct attempt even if this one also fails.
                        File.Delete(Application.StartupPath + d_strFilePath);

                        if (IsWithoutProxyToconnect())
                        {
                            SwebProxy = null;
                            return (true);
                        }
                        else
                        {
                            return (false);
                        }
                    }
                }
                else
                {
                    // With no marker, a direct connection is preferred and the proxy is tried only
                    // when it fails.
                    if (IsWithoutProxyToconnect())
                    {
                        SwebProxy = null;
                        return (true);
                    }
                    if (IsUsedProxyToconnect())
                    {
                        SwebProxy = GetProxyDefault();
                        // Creates the marker so that the next call tries the proxy first.
                        File.Create(Application.StartupPath + d_strFilePath);
                        return (true);
                    }
                }
                // Reached only when neither probe succeeded and there was no marker.
                return (false);
            }
            catch (Exception)
            { 
                return (false);
            }
        }
    }
}
