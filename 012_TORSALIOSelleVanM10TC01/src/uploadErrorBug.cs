/*
 * Builds a bug report from a question's source lines and the user's typed lines, then posts it,
 * encrypted, to a report service. doUpload joins both lists under separator headers and packs them
 * into a list with the mail, error text, question tag and file extension. It serializes, encrypts
 * and Base64-encodes that list, then escapes it through UrlEncode into the qstring form field. Any
 * failure is swallowed, so callers get no signal.
 */
using System;
using System.Net;
using System.Text;
using System.Reflection;
using TORSALIO.Security;
using System.Collections.Generic;
namespace TORSALIO.SelleVan.M10TC01 {
    public class uploadErrorBug {
        private String EncodePwd = "<ENCODE_PASSWORD>";

        public void doUpload(String Mail, String ErrorCatch, String QNum, List<String> Source, List<String> TypingContent) {
            AssemblyName assemblyName = new AssemblyName(Assembly.GetExecutingAssembly().FullName);
            Version ver = assemblyName.Version;
            String verCode = "Ver_ " + ver.ToString().Replace(".", "");
            try {
                String newCont = "===============原試題===================================\r\n";
                foreach (String cont in Source) {
                    newCont = newCont + cont + "\r\n";
                }
                newCont = newCont + "===============輸入內容===================================\r\n";
                foreach (String cont in TypingContent) {
                    newCont = newCont + cont + "\r\n";
                }
                WebClient wc = new WebClient();
                String body = "qstring=";
                List<String> strAryToEncrypt = new List<string>();
                strAryToEncrypt.Add("TYPE_BUG_CATCH");
                // Only an empty string gets the placeholder address; a null Mail is added as is.
                strAryToEncrypt.Add(Mail == "" ? "test@mail.example" : Mail);
                strAryToEncrypt.Add(ErrorCatch);
                strAryToEncrypt.Add("Q" + QNum + "_" + verCode);
                strAryToEncrypt.Add(newCont);
                strAryToEncrypt.Add(".txt");
                byte[] byteToEncrypt = DataCryptor.ObjectToBytes(strAryToEncrypt);
                byte[] byteEncrypted = DataCryptor.Encrypt(byteToEncrypt, DataCryptor.getSHA256(EncodePwd));
                String strToPost = Convert.ToBase64String(byteEncrypted);
                body += UrlEncode(strToPost);
                wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20141205 Firefox/3.5.5");
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                Byte[] UploadBytes = Encoding.UTF8.GetBytes(body);
                byte[] responseBytes = wc.UploadData(TORSALIO.Core.ServerAddress.Of("http://reports.example/ReportWebService/BugReport.aspx"), "POST", UploadBytes);
                String temp = Encoding.UTF8.GetString(responseBytes);


            } catch {

            }

        }

        /// <summary>
        /// Base64 text can hold only letters, digits, '+', '/' and '=', so escaping those three
        /// makes it safe as a form value. For example, "ab+/=" becomes "ab%2B%2F%3D".
        /// </summary>
        private string UrlEncode(string FileData) {
            FileData = FileData.Replace("+", "%2B");
            FileData = FileData.Replace("/", "%2F");
            FileData = FileData.Replace("=", "%3D");
            FileData = FileData.Replace("+", "%2b");
            FileData = FileData.Replace("/", "%2f");
            FileData = FileData.Replace("=", "%3d");
            return FileData;
        }
    }
}
