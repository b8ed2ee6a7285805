/*
 * Checks whether the program can reach a web address directly or only through the system's default
 * proxy, and stores the chosen route in the shared static SwebProxy, which GetWebProxy returns.
 * CheckInternet first replaces the target address, then uses a marker file in the startup folder
 * to decide which route to try first. With the marker present it tries the proxy first and deletes
 * the marker if that fails. Without the marker it tries the direct route first and creates the
 * marker when only the proxy works. Until CheckInternet succeeds through the proxy, GetWebProxy
 * returns null.
 */
using System;
using System.IO;

using System.Windows.Forms;
using System.Net;
namespace TORSALIO.SelleVan.Modules
{
    class ClsPublic
    {
        /// <summary>
        /// Every probe reads this address, and CheckInternet overwrites it, so probes called before
        /// CheckInternet test the initial value.
        /// </summary>
        private static string torsalioWeb = "http://www.vendor.example/";

        /// <summary>
        /// Null means a direct connection; only CheckInternet assigns it.
        /// </summary>
        public static WebProxy SwebProxy = null;
        public ClsPublic()
        {

        }
        /// <summary>
        /// GetProxy returns the target Uri unchanged when the default proxy would bypass it, so
        /// equal Uris mean no proxy is in use; any exception also gives false.
        /// </summary>
        public static Boolean IsProxyUsed()
        {

            try
            {
                Uri urlToTest = new Uri(torsalioWeb);
                WebProxy proxy = WebProxy.GetDefaultProxy();
                proxy.Credentials = CredentialCache.DefaultCredentials;
                proxy.UseDefaultCredentials = true;
                Uri betaProx = proxy.GetProxy(urlToTest);

                if (betaProx == urlToTest)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;


        }
        public static WebProxy GetProxyDefault()
        {
            try
            {
                WebClient req = new WebClient();
                req.Credentials = CredentialCache.DefaultNetworkCredentials;
                // When no default proxy is set, Address is null, reading Port throws, and the
                // catch makes the method return null.
                string proxyURI = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port.ToString();
                // True bypasses the proxy for local addresses, and the empty array adds no other
                // bypass entries.
                WebProxy px = new WebProxy(proxyURI, true, new string[0], CredentialCache.DefaultCredentials);
                return px;
            }
            catch (Exception)
            {

            }
            return null;
        }

        public static WebProxy GetWebProxy()
        {
            return SwebProxy;
        }

        public static bool IsUsedProxyToconnect()
        {
            try
            {
                WebClient req = new WebClient();
                req.Credentials = CredentialCache.DefaultNetworkCredentials;
                string proxyURI = WebProxy.GetDefaultProxy().Address + ":" + WebProxy.GetDefaultProxy().Address.Port.ToString();
                WebProxy px = new WebProxy(proxyURI, true, new string[0], CredentialCache.DefaultCredentials);
                req.Proxy = px;
                // Opening the stream is the whole test; nothing is read, and disposing it closes
                // the response.
                using (System.IO.Stream s = req.OpenRead(torsalioWeb))
                {

                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
        public static bool IsWithoutProxyToconnect()
        {
            try
            {
                using (WebClient req = new WebClient())
                {

                    // Setting Proxy to null makes the client skip every proxy, so success proves
                    // that a direct route exists.
                    req.Proxy = null;
                    using (System.IO.Stream s = req.OpenRead(torsalioWeb))
                    {

                        return true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return false;
        }



        public static Boolean CheckInternet(string CheckDomain)
        {
            // Every later probe in this call and afterwards targets this address.
            torsalioWeb = CheckDomain;
        
            try
            {

                
                // The marker's presence only records that the proxy route worked last time and
                // chooses which route is tried first.
                string datFilename = "\\1proxy.inf";
                if (File.Exists(Application.StartupPath + datFilename))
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
                        File.Delete(Application.StartupPath + datFilename);
            
                        if (IsWithoutProxyToconnect())
                        {
                            SwebProxy = null;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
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
                            // The file is closed at once because only its existence matters.
                            File.Create(Application.StartupPath + datFilename).Close();

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

            }

            catch (Exception)
            {

            }
            // Reached when a marker-file operation throws, so the method reports no connection.
            return false;
        }
    }
}
