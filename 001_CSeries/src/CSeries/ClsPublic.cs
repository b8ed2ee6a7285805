/*
 * Shared networking helpers: the server base URL, a random source, and logic that decides whether
 * the server is reachable directly or through the system default proxy. CheckInternet probes both
 * routes in an order set by a marker file next to the executable. It stores the working proxy in
 * SwebProxy, where null means a direct connection. It then creates or deletes the marker, so the
 * next run tries the last working route first. GetWebProxy returns that stored choice, so it means
 * something only after CheckInternet has run.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

using System.Xml.XPath;

namespace CSeries
{
    class ClsPublic
    {
        /// <summary>
        /// Base address of the server API and the target that every connectivity probe opens.
        /// </summary>
        public static string globalServerUrl = TORSALIO.Core.ServerAddress.Of("http://exam-server.example/Api/");

        /// <summary>
        /// One shared instance, so successive calls draw from a single sequence.
        /// </summary>
        static Random rnd = new Random();
        /// <summary>
        /// max is exclusive: GetRandomInt(1, 4) returns 1, 2 or 3.
        /// </summary>
        public static int GetRandomInt(int min, int max)
        {
            return rnd.Next(min, max);
        }
        /// <summary>
        /// GetProxy returns the same URI when the server address bypasses the proxy, so equality
        /// means direct access; any error gives false.
        /// </summary>
        public static bool IsProxyUsed()
        {
            try
            {
                Uri uri = new Uri(globalServerUrl);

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
        /// Reads the whole resource into memory; download errors pass to the caller.
        /// </summary>
        public static byte[] getPersonalImage(string url)
        {

            using (WebClient wc = new WebClient())
            {
                return wc.DownloadData(url);
            }
        }
        /// <summary>
        /// Builds a proxy from the default proxy's address and port that bypasses local addresses
        /// and sends the current user's credentials. If there is no default proxy address, reading
        /// its Port throws, and null is returned.
        /// </summary>
        public static WebProxy GetProxyDefault()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                string sProxyServerInfo = "";
                sProxyServerInfo = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port;
                WebProxy wp = new WebProxy(sProxyServerInfo, true, new string[] { }, CredentialCache.DefaultCredentials);
                return wp;
            }
            catch (System.Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Proxy chosen by the last CheckInternet call; null means either direct access or that no
        /// check has set it yet.
        /// </summary>
        public static WebProxy SwebProxy = null;
        public static WebProxy GetWebProxy()
        {
            return SwebProxy;
        }
        /// <summary>
        /// True if the server URL opens through the default proxy; any failure, including no
        /// default proxy, gives false. The stream is disposed at once, because only reachability
        /// matters.
        /// </summary>
        public static bool IsUsedProxyToconnect()
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                string sProxyServerInfo = "";
                sProxyServerInfo = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port;
                WebProxy wp = new WebProxy(sProxyServerInfo, true, new string[] { }, CredentialCache.DefaultCredentials);
                wc.Proxy = wp;
                using (wc.OpenRead(globalServerUrl))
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
        /// The same probe with Proxy set to null, which forces a direct connection.
        /// </summary>
        public static bool IsWithoutProxyToconnect()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Proxy = null;
                    using (wc.OpenRead(globalServerUrl))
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
        public static bool CheckInternet()
        {
            try
            {
                // Marker in the application folder; when present, the proxy route is tried first.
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
                        // The proxy route failed, so the marker is removed before falling back to
                        // a direct connection.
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
                            // Direct access failed but the proxy worked, so the marker is written
                            // for the next run; Close releases the handle that File.Create opens.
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
            // Reached only when a step above throws, which counts as no connection.
            return false;
        }
    }
}
