/*
 * Static settings shared by the module. system_type holds the company build and selects the
 * member-state service address. A helper splits a URL query string into a name-to-value
 * dictionary.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.M04WP160
{
    class ClsPublic
    {
        //題庫(.1dtx)解密密碼
        public static string EncryptedPassword = "ENCRYPTED_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Null is 0, and the remaining members follow as 1 to 5 in declaration order.
        /// </summary>
        public enum Company
        {
            Null = 0,
            CALRONEX,
            GLAD,
            ZENDETRO,
            QUALEFEN,
            ITM
        }

        /// <summary>
        /// Static and mutable, so a change affects every later call to getMemberStateUrl and every
        /// form that reads it.
        /// </summary>
        public static Company system_type = Company.GLAD;

        /// <summary>
        /// 取得公司對應的會員狀態(點數)服務網址
        /// </summary>
        public static string getMemberStateUrl()
        {
            // There are three groups. One value has its own address, three values share a second,
            // and every other value goes to the default, including Null and the initial
            // system_type.
            switch (system_type)
            {
                case Company.CALRONEX:
                    return ServerAddress.Of("http://member.portal-a.example/TORSALIOWebService/1LMemberState.aspx");
                case Company.ZENDETRO:
                case Company.QUALEFEN:
                case Company.ITM:
                    return ServerAddress.Of("http://www.portal-b.example/ZENDETROWebService/1SLMemberState.aspx");
                default:
                    return ServerAddress.Of("http://portal-c.example/TORSALIOWebService/1LBAPMemberState.aspx");
            }
        }

        /// <summary>
        /// 取得網址上的參數
        /// </summary>
        public static Dictionary<string, string> getParameters(Uri url)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            // Unescaping happens before splitting, and every '?' is removed. For "?a=1&b=2" the
            // result is a→"1", b→"2"; an empty query returns an empty dictionary.
            string param = Uri.UnescapeDataString(url.Query).Replace("?", "");

            if (param.Length == 0) return ret;
            string[] ps = param.Split('&');
            for (int i = 0; i < ps.Length; i++)
            {
                string[] kv = ps.GetValue(i).ToString().Split('=');
                // Dictionary.Add throws on a repeated key, so each name may appear only once in
                // the query.
                ret.Add(kv.GetValue(0).ToString(), kv.GetValue(1).ToString().Replace("%2C", ","));
            }

            return ret;
        }
    }
}
