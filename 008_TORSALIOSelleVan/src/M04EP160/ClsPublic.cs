/*
 * Holds process-wide static settings and helpers. A company selector picks a member-billing page
 * address, and a query-string parser turns a Uri into a key/value map. A set of probes decides
 * whether the portal is reachable directly or through the system default proxy. CheckInternet runs
 * these probes and stores the route that worked in SwebProxy, which GetWebProxy hands to later
 * callers. It also keeps a marker file beside the executable so the next run tries the proxy route
 * first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace TORSALIO.SelleVan.M04EP160
{
    class ClsPublic
    {
        //default passsword
        public static string EncryptedPassword = @"ENCRYPTED_DEFAULT_PASSWORD_PLACEHOLDER";
        
        public enum Company
        {
            Null = 0,
            CALRONEX,
            GLAD,
            ZENDETRO,
            QUALEFEN,
            /// <summary>
            /// Shares the previous member's value, so the switch in getMemberStateUrl treats both
            /// names as the same case.
            /// </summary>
            ITM = QUALEFEN,
            JYIC,
            MOSME,
        }
        /// <summary>
        /// The initial value matches none of the switch cases, so getMemberStateUrl returns the
        /// portal page unless this field is reassigned.
        /// </summary>
        public static Company system_type = Company.GLAD;

        /// <summary>
        /// The address that IsProxyUsed resolves and that both connection probes open.
        /// </summary>
        private static string torsalioWeb = TORSALIO.Core.ServerAddress.Of("http://portal.example/");


        /// <summary>
        /// 获取相应的会员结算页面
        /// </summary>
        /// <returns>
        /// 返回公司对应的会员结算页面
        /// </returns>
        public static string getMemberStateUrl()
        {
            // ZENDETRO and QUALEFEN share one billing page. Null and every unlisted value share the
            // portal page.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    return TORSALIO.Core.ServerAddress.Of("http://member.customer-one.example/TORSALIOWebService/1LMemberState.aspx");
                    
                case ClsPublic.Company.ZENDETRO:
                    return TORSALIO.Core.ServerAddress.Of("http://www.customer-two.example/ZENDETROWebService/1SLMemberState.aspx");
                    
                case ClsPublic.Company.QUALEFEN:
                    return TORSALIO.Core.ServerAddress.Of("http://www.customer-two.example/ZENDETROWebService/1SLMemberState.aspx");
                   
                case ClsPublic.Company.Null:
                    return TORSALIO.Core.ServerAddress.Of("http://portal.example/TORSALIOWebService/1LBAPMemberState.aspx");
                    
                default:
                    return TORSALIO.Core.ServerAddress.Of("http://portal.example/TORSALIOWebService/1LBAPMemberState.aspx");
                    
            }
        }

        
        /// <summary>
        /// Parses the query part of the Uri into a dictionary. For example, "?a=1&amp;b=2" becomes
        /// {a: "1", b: "2"}, and an empty query gives an empty dictionary. Every pair must contain
        /// '=', and a key may appear only once, because Dictionary.Add throws on a repeated key.
        /// </summary>
        public static Dictionary<string, string> getParameters(Uri url)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            // Percent-decoding happens before the split on '&' and '='.
            string paraStr = Uri.UnescapeDataString(url.Query).Replace("?", "");
            if (paraStr.Length == 0) return ret;
            string[] paras = paraStr.Split('&');
            for (int i = 0; i < paras.Length; i++)
            {
                string[] kv = paras.GetValue(i).ToString().Split('=');
                ret.Add(kv.GetValue(0).ToString(), kv.GetValue(1).ToString().Replace("%2C", ","));
            }
            return ret;
        }

        /// <summary>
        /// is Proxy used valid??.
        /// added on 2012-4-25
        /// </summary>
        /// <returns></returns>
        public static bool IsProxyUsed()
        {
            // Any exception, including one from a malformed address, makes the method report that
            // no proxy is used.
            try
            {
                Uri uri = new Uri(torsalioWeb);
                WebProxy ie = System.Net.WebProxy.GetDefaultProxy();
                ie.Credentials = System.Net.CredentialCache.DefaultCredentials;
                ie.UseDefaultCredentials = true;
                Uri proxyUri = ie.GetProxy(uri);
                // GetProxy returns the destination itself when the default proxy is bypassed for
                // it, so equal URIs mean a direct connection.
                if (proxyUri == uri)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
               
            }
            return false;
        }

        /// <summary>
        /// get webproxy with default IE proxyserver address .
        /// added on 2012-4-25
        /// </summary>
        /// <returns></returns>
        public static WebProxy GetProxyDefault()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                // Builds a "host:port" string from the default proxy's address and port.
                String _ProxyAdmin = System.Net.WebProxy.GetDefaultProxy().Address.ToString() + ":" + System.Net.WebProxy.GetDefaultProxy().Address.Port;
                // Bypasses local addresses, has an empty bypass list and sends the logged-on
                // user's credentials.
                System.Net.WebProxy proxy = new System.Net.WebProxy(_ProxyAdmin, true, new String[] { }, System.Net.CredentialCache.DefaultCredentials);
                return proxy;
            }
            catch (Exception)
            {
            }
            // Reached only when building the proxy threw.
            return null;
        }

        /// <summary>
        /// The route chosen by CheckInternet: a proxy object when the portal was reachable only
        /// through a proxy, and null for a direct route or before any check.
        /// </summary>
        public static WebProxy SwebProxy = null;
        
        /// <summary>
        /// Get web proxy
        /// added on 2012-4-26.
        /// </summary>
        /// <returns></returns>
        public static WebProxy GetWebProxy()
        {
           return SwebProxy;
        }

        /// <summary>
        /// is connected to internet with proxy 
        /// added on 2012-4-25.
        /// </summary>
        /// <returns></returns>
        public static bool IsUsedProxyToconnect()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                // The proxy is built the same way as in GetProxyDefault, so a success here means
                // that GetProxyDefault's proxy reaches the portal.
                String _ProxyAdmin = System.Net.WebProxy.GetDefaultProxy().Address.ToString() + ":" + System.Net.WebProxy.GetDefaultProxy().Address.Port;
                System.Net.WebProxy proxyobject = new System.Net.WebProxy(_ProxyAdmin, true, new String[] { }, System.Net.CredentialCache.DefaultCredentials);
                wc.Proxy = proxyobject;
                // Opening the stream is the whole test. It is disposed at once, and any failure
                // falls through to false.
                using (wc.OpenRead(torsalioWeb))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// is connected to internet no proxy
        /// added on 2012-4-25.
        /// </summary>
        /// <returns></returns>
        public static bool IsWithoutProxyToconnect()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Setting Proxy to null forces a direct connection, ignoring the system proxy
                    // settings.
                    wc.Proxy = null;
                    using (wc.OpenRead(torsalioWeb))
                    {
                        return true;
                    }
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// check internet state.
        /// added on 2012-4-25
        /// </summary>
        /// <returns></returns>
        public static bool CheckInternet() 
        {
            
            try
            {
                // The marker file's presence means the proxy route worked on an earlier run, so
                // the order of the two probes is reversed.
                string filename = "\\1proxy.inf";
                if (File.Exists(Application.StartupPath + filename))
                {
                    //proxy
                    if (IsUsedProxyToconnect())
                    {
                        SwebProxy = GetProxyDefault();
                        return true;
                    }
                    else
                    {
                        // The proxy route failed, so the marker is removed before the direct
                        // probe. The next run then starts with the direct route.
                        File.Delete(Application.StartupPath + filename);
                        //go to next step
                        if(IsWithoutProxyToconnect())
                        {
                            SwebProxy = null;
                            return true;
                        }
                        else
                        {
                            // On this path and at 230, SwebProxy keeps whatever value it had
                            // before the call.
                            return false;
                        }
                    }
                }
                else
                {
                    // Without the marker file, the direct route is tried first. The proxy is
                    // probed only if the direct route fails.
                    if (IsWithoutProxyToconnect())
                    {
                        SwebProxy = null;
                        return true;
                    }
                    else if (IsUsedProxyToconnect())
                    {
                        SwebProxy = GetProxyDefault();
                        // Create returns an open stream, which is closed at once so only the empty
                        // marker file remains and no handle is held.
                        File.Create(Application.StartupPath + filename).Close();
                        return true;
                    }
                    return false;
                }               
            }
            catch (Exception)
            {
            }
            return false;
        }
        
    }
}
