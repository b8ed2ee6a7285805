/*
 * Holds static settings shared by the grading modules: login and examinee fields, the key for the
 * question bank files and the flag that controls closing the Office control. It also provides the
 * upload service address, which system_type selects. CheckInternet tries that address directly and
 * then through the system proxy, and stores whichever proxy worked in SwebProxy.
 */
using System;
using System.Net;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// M02WP001 的共用設定：登入者、考生、題庫密碼、網路服務位址與 Office 視窗關閉控制
    /// </summary>
    internal class ClsPublic
    {
        public static string UserName = "";
        public static string UserPassWord = "";
        /// <summary>
        /// The examinee name and id that the footer checks compare against literally.
        /// </summary>
        public static string TesterName = "";
        public static string TesterID = "";
        /// <summary>
        /// 題庫檔 QOOS\T0011.1dtx、T0012.1dtx 的解密密碼（1TSeries 讀 T0012 用同一把）
        /// </summary>
        public static string EncryptedPassword = "EXAM_DATA_KEY_PLACEHOLDER";

        /// <summary>
        /// Office 控制項的文件可否關閉；開啟文件時設為 false，存檔關閉時設為 true
        /// </summary>
        public static bool canClose = false;

        public enum Company
        {
            CALRONEX,
            ZENDETRO,
            MOSME
        }
        /// <summary>
        /// Selects which address BasicUrl returns; only one member picks the first address, and
        /// every other value gets the default.
        /// </summary>
        public static Company system_type = Company.ZENDETRO;

        /// <summary>
        /// 成績上傳服務位址，依 system_type 而定
        /// </summary>
        public static string BasicUrl
        {
            get
            {
                switch (system_type)
                {
                    case Company.CALRONEX:
                        return ServerAddress.Of("http://member.portal-a.example/TORSALIOWebService/");
                    default:
                        return ServerAddress.Of("http://member.sample.example/TORSALIOWebService/");
                }
            }
        }
        public static string web_mosme = ServerAddress.Of("http://member.sample.example/TORSALIOWebService/");

        /// <summary>
        /// Null means a direct connection; CheckInternet sets it.
        /// </summary>
        public static WebProxy SwebProxy = null;

        /// <summary>
        /// 以 BasicUrl 測試連線：先直接連線，不通時改用系統代理伺服器（成功者存入 SwebProxy）。
        /// 伺服器有回應（即使是錯誤狀態）即視為連線正常。
        /// </summary>
        public static bool CheckInternet()
        {
            // The direct connection is tried first. A success resets SwebProxy to null, so a proxy
            // kept from an earlier call is dropped.
            if (canConnect(null))
            {
                SwebProxy = null;
                return true;
            }
            WebProxy proxy = GetProxyDefault();
            if (proxy != null && canConnect(proxy))
            {
                SwebProxy = proxy;
                return true;
            }
            return false;
        }

        static bool canConnect(WebProxy proxy)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Proxy = proxy;
                    // Opening the stream and disposing of it at once is enough, and no data is
                    // read.
                    using (wc.OpenRead(BasicUrl))
                        return true;
                }
            }
            catch (WebException ex)
            {
                // A WebException with a response means the server answered with an error status,
                // which still proves it can be reached. Without a response the connection failed.
                return ex.Response != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 取得系統預設的代理伺服器；沒有設定時為 null
        /// </summary>
        public static WebProxy GetProxyDefault()
        {
            try
            {
                Uri address = WebRequest.GetSystemWebProxy().GetProxy(new Uri(BasicUrl));
                // GetProxy returns the destination itself when no proxy applies, so equality with
                // BasicUrl means there is no proxy.
                if (address == null || address == new Uri(BasicUrl)) return null;
                // Bypasses the proxy for local addresses, uses an empty bypass list and sends the
                // current user's default credentials.
                return new WebProxy(address, true, new string[0], CredentialCache.DefaultCredentials);
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
