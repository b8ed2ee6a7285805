/*
 * Escapes and unescapes only the three characters +, / and = as percent codes and leaves every
 * other character unchanged; encoding is static, while decoding needs an instance of the class.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using System.Management;
using System .Collections .Specialized ;
using System .Net .NetworkInformation ;
using System .Reflection ;


namespace _1TSeries
{
    class UrlEnCodeDeCode
    {
        public static string s1TLAIDChecker = "http://member.sample.example/TORSALIOWebService/1TLAIDChecker.aspx";   //遠端資訊更新及讀取程式vb或aspx檔

        public static string UrlEncode(string FileData)
        {
            // Each replacement inserts only % and hex digits, so no later step rewrites its
            // output; for example "a+b=" becomes "a%2Bb%3D".
            FileData = FileData.Replace("+", "%2B");
            FileData = FileData.Replace("/", "%2F");
            FileData = FileData.Replace("=", "%3D");

            FileData = FileData.Replace("+", "%2b");
            FileData = FileData.Replace("/", "%2f");
            FileData = FileData.Replace("=", "%3d");

            return FileData;
        }
        public string UrlDecode(string FileData)
        {
            // Upper-case escapes are handled here and lower-case ones below, so "a%2bb%3D" decodes
            // back to "a+b=".
            FileData = FileData.Replace("%2B", "+");
            FileData = FileData.Replace("%2F", "/");
            FileData = FileData.Replace("%3D", "=");

            FileData = FileData.Replace("%2b", "+");
            FileData = FileData.Replace("%2f", "/");
            FileData = FileData.Replace("%3d", "=");

            return FileData;
        }
    }
}
