/*
 * Checks whether a newer build of the installed program is published and, when the updater
 * executable is missing or differs from the published one, downloads a fresh updater over FTP.
 * IsNewVersionAvailable scans the startup folder and reads the updater's and main program's file
 * versions. Through getStr_Cmd it takes a command string from the main program's version-info
 * Comments and sets language, Company and, via Content, the connectivity-check address.
 * TKD_ftp_Info then posts that command through GetResponse and decrypts the reply with
 * CryptorEngine to get the FTP server, credentials and updater file name. The version checks and
 * the download read those instance fields, so TKD_ftp_Info must succeed before them.
 */
using System;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.Text;
using System.Security.Cryptography;
using TORSALIO.Security;
using System.Resources;
using TORSALIO.SelleVan.Modules.Properties;

namespace TORSALIO.SelleVan.Modules
{
    public class UPBAP001
    {
        /// <summary>
		/// 檢查網路是否可以上網
		/// </summary>
		private string sCheckDomain = "";
        
        /// <summary>
        /// Both defaults are overwritten in IsNewVersionAvailable by each non-updater executable
        /// found; str_Cmd is the command that TKD_ftp_Info sends.
        /// </summary>
        private string SeriesFullName = "1TTSeriesStd.exe";
        private string str_Cmd = "1TTSeriesStd";

        /// <summary>
        /// Prefix of the progress dialog message; Content replaces it per language.
        /// </summary>
        private string strPleasewait = "檢查軟體版本更新，請稍後…… \u3000";
        private CultureInfo CI = new CultureInfo(CultureInfo.CurrentCulture.Name);

        /// <summary>
        /// Static, so the CompanyName read by getStr_Cmd is shared by all instances and chooses the
        /// dialog background in downloadUpdateSystem.
        /// </summary>
        public static string Company = "";
        public string language = "";
        /// <summary>
        /// Fourth field of the decrypted FTP info, returned by Get_UpdateSystemName.
        /// </summary>
        public string sUpSytemfilename = "";
     
        string sftp_tempDirectory = Application.StartupPath.ToString();
        /// <summary>
        /// Filled by TKD_ftp_Info; CheckNewOld reads 1version.txt under this address.
        /// </summary>
        string sftp_server = "";
        /// <summary>
        /// Its directory listing carries the updater's published version, and the updater file is
        /// downloaded from it.
        /// </summary>
        string sftp_server_newUpdatesytem = TORSALIO.Core.ServerAddress.Of("ftp://ftp.vendor.example/upNew");

        /// <summary>
        /// GetResponse and getAppName hash this passphrase with DataCryptor.getSHA256 to key both
        /// the request and the reply payloads.
        /// </summary>
        string EncodePwd = "<ENCODE_PASSWORD>";
      
        string strwebaddress = TORSALIO.Core.ServerAddress.Of("http://www.vendor.example/UpdateWebService/getUpdateConfig.aspx");

        string sftp_Username = "<FTP_USERNAME>";
        string sftp_Password = "<FTP_PASSWORD>";


        /// <summary>
        /// TKD_ftp_Info appends str_Cmd on each call, so a second call on the same instance sends
        /// two entries.
        /// </summary>
        List<string> lscommand = new List<string>();
        List<string> lsReceived = new List<string>();
        /// <summary>
        /// Shared by GetResponse and getAppName; GetResponse returns it even after a WebException,
        /// so the caller may get null or an earlier reply.
        /// </summary>
        List<string> lsResponse;


     
    

        /// <summary>
        /// Sends the command, decrypts the first reply string with CryptorEngine using the hashed
        /// key, and splits it on commas as server, user, password, updater file name; for example
        /// "a,b,c,d" sets sftp_server to "a" and sUpSytemfilename to "d". A null reply, bad Base64
        /// or fewer than four fields throws inside the try and yields false.
        /// </summary>
        private Boolean TKD_ftp_Info()
        {
            try
            {
                lscommand.Add(str_Cmd);
                lsReceived = GetResponse(lscommand);
                string sDependFileXML = CryptorEngine.Decrypt(lsReceived[0].ToString(), true);
                string[] sTemp = sDependFileXML.Split(',');

                sftp_server = sTemp[0].ToString();
                sftp_Username = sTemp[1].ToString();
                sftp_Password = sTemp[2].ToString();

                sUpSytemfilename = sTemp[3].ToString();

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }


        /// <summary>
        /// Returns true only when every step succeeds and the first line of the published
        /// 1version.txt differs from the main program's file version; any exception gives false.
        /// </summary>
        public bool IsNewVersionAvailable()
        {
            try
            {
                
                string version = "",ExeVersion="";
                string[] files = null;
                files = Directory.GetFiles(Application.StartupPath, "*.exe");

                for (int i = 0; i < files.Count(); i++)
                {
                    // Strips the startup folder prefix to get the bare file name.
                    string File = files[i].Replace(Application.StartupPath + "\\", "");
                    // Skips names containing SAMPLE or uninstall in any case, or vshost.exe or
                    // ReleaseMe exactly.
                    if (File.ToUpper().Contains("SAMPLE") || File.Contains("vshost.exe") || File.Contains("ReleaseMe") || File.ToLower().Contains("uninstall"))
                    {

                    }
                    else
                    {
                        // Any remaining name containing "UP" in any case is taken as the updater.
                        // If several match, the last one enumerated sets ExeVersion.
                        if (File.ToUpper().Contains("UP"))
                        {
                           
                            ExeVersion = FileVersionInfo.GetVersionInfo(files[i]).FileVersion.ToString();
                        }
                        else
                        {

                            // Every other executable counts as the main program, so with several
                            // the last one processed decides version and str_Cmd.
                            SeriesFullName = File;

                            string df = SeriesFullName.Replace(".exe", "");
                            string Frame = FileVersionInfo.GetVersionInfo(files[i]).FileVersion.ToString();
                            version = Frame;

                            // getStr_Cmd returns "" when the version info cannot be read, which
                            // ends the check just below.
                            str_Cmd = getStr_Cmd(df);
                        }
                    }
                }


                if (str_Cmd == "" || version == "")
                    return false;
                if (ClsPublic.CheckInternet(sCheckDomain) == false) return false;//要能檢查到的網站

                if (TKD_ftp_Info() == false) return false; //連到FTP要能連到
               
                //判斷是否非新版本
                if (ExeVersion == "" || !CheckUpNewOld(ExeVersion))
                {
                    // Runs when no updater was found or CheckUpNewOld reports a different
                    // published version. Its result is not checked, and the main-version test runs
                    // either way.
                    downloadUpdateSystem();
                }
               
                // CheckNewOld returns true when the versions match or cannot be compared, so only
                // a confirmed difference reports an update.
                Boolean ChkNret = CheckNewOld(version);
                if (ChkNret)
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        private Boolean CheckNewOld(string OldSeriesVersion)
        {


            WebClient client = new WebClient();
            if (!ClsPublic.CheckInternet(sCheckDomain)) return true; //要能檢查到的網站

            string subversion = OldSeriesVersion;
            try
            {
                WebClient request = new WebClient();
                
                string url = sftp_server + "/1version.txt";
                request.Credentials = new NetworkCredential(sftp_Username, sftp_Password);

                byte[] newFileData = request.DownloadData(url);

                string newFile = Encoding.UTF8.GetString(newFileData);

                // Splitting on both CRLF and LF handles either line ending, and RemoveEmptyEntries
                // skips blank lines.
                string[] newsubversion = newFile.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                string vervison = "";
                if (newsubversion.Count() > 0)
                {
                    vervison = newsubversion[0];
                }
                if (vervison != "" && vervison != subversion)
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                return true;

            }

            return true;
        }

        private Boolean CheckUpNewOld(string OldUpVersion)
        {

            WebClient client = new WebClient();
            if (!ClsPublic.CheckInternet(sCheckDomain)) return true; //要能檢查到的網站

            try
            {
                StreamReader reader = null;

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(sftp_server_newUpdatesytem);
                NetworkCredential credentials = new NetworkCredential(sftp_Username, sftp_Password);

                request.Credentials = credentials;
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                reader = new StreamReader(response.GetResponseStream());

                Hashtable htblVersion = new Hashtable();
                int i = 0;
                string vervison = "";
                // Peek returns -1 at end of stream, so the whole listing is read unless a match
                // breaks out early.
                while (reader.Peek() >= 0)
                {
                    htblVersion[i] = reader.ReadLine();

                    if (htblVersion[i].ToString().Substring(htblVersion[i].ToString().Length - 7, 7).ToLower() == "version")
                    {
                        vervison = htblVersion[i].ToString().Substring(0, htblVersion[i].ToString().Length - 8);
                        break;
                    }
                    i++;
                }

             
                if (vervison != "" && vervison != OldUpVersion)
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                return true;
            }

            return true;
        }


        /// <summary>
        /// Splits the executable's version-info Comments on commas: the first field is returned as
        /// the command, the optional second becomes language. For example "ABC,zh-cn" returns "ABC"
        /// with language "zh-cn". language is cleared first so a failed read leaves it empty; null
        /// Comments throws and returns "".
        /// </summary>
        private string getStr_Cmd(string SeriesName)
        {
            string commentsINF = "";
            language = "";
            try
            {
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, SeriesName + ".exe"));

                string[] commScommentsINF = version.Comments.Split(new char[] { ',' });

                commentsINF = commScommentsINF[0];

                if (commScommentsINF.Count() > 1)
                    language = commScommentsINF[1];
                Company = version.CompanyName;
            }
            catch (Exception ex)
            {
                return "";
            }



            //用語言判斷提醒方法內容
            switch (language)
            {
                case "zh-tw":
                    Content("zh-tw");
                    break;
                case "zh-cn":
                    Content("zh-cn");
                    break;
                default:
                    Content("zh-tw");
                    break;
            }

            return commentsINF;
        }




        /// <summary>
        /// Returns the first line of config.dat in the startup folder, or "" when the file is
        /// missing, unreadable or empty.
        /// </summary>
        private string getLanguageConfig()
        {
            List<string> datestr = new List<string>();
            string line;

            try
            {
                using (StreamReader file = new StreamReader(Application.StartupPath + "\\config.dat"))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        datestr.Add(line);

                    }
                }

            }
            catch (Exception)
            {
                return "";
            }
            if (datestr.Count > 0)
                return datestr[0];
            else return "";

        }


        /// <summary>
        /// Replaces CI and switches on its lower-cased IETF tag; only the three listed tags change
        /// sCheckDomain and strPleasewait, any other leaves them as they were.
        /// </summary>
        private void Content(string language)
        {
            CI = new CultureInfo(language);
            string lowname = CI.IetfLanguageTag.ToLower();
            switch (lowname)
            {
                case "zh-tw":
                    sCheckDomain = TORSALIO.Core.ServerAddress.Of("http://www.vendor.example");
                    strPleasewait = "檢查軟體版本更新，請稍後…";
                    break;
                case "zh-cn":
                    sCheckDomain = TORSALIO.Core.ServerAddress.Of("http://www.baidu.com");
                    strPleasewait = "检查软件版本更新，请稍后…";
                    break;
                case "en":
                    sCheckDomain = TORSALIO.Core.ServerAddress.Of("http://www.google.com");
                    strPleasewait = "檢查軟體版本更新，請稍後…";
                    break;
                default:
                    break;

            }
        }


        /// <summary>
        /// Uses the same encrypted form post as GetResponse against a different endpoint. It
        /// returns null with no connection, on an empty reply, or when the reply list does not hold
        /// exactly two entries. Unlike GetResponse it catches nothing, so web and decryption errors
        /// reach the caller.
        /// </summary>
        private List<String> getAppName(List<string> dateList)
        {

            WebClient client = new WebClient();
            if (ClsPublic.CheckInternet(sCheckDomain) == false) return null;
            client.Proxy = ClsPublic.SwebProxy;

            string qstring = "qstring=";
            // Serialises the list, encrypts it with the SHA-256 of EncodePwd, Base64-encodes it,
            // then escapes + / = so the form body keeps those characters.
            string reportContent = System.Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(dateList), DataCryptor.getSHA256(EncodePwd)));
            qstring += UrlEncode(reportContent);




            client.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5)"
                                     + " Gecko/20091102 Firefox/3.5.5");

            client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            string ret = Encoding.UTF8.GetString(client.UploadData(TORSALIO.Core.ServerAddress.Of("http://www.vendor.example/UpdateWebService/getUpdateAppName.aspx"), "POST", Encoding.UTF8.GetBytes(qstring)));

            if (ret == "") return null;

            lsResponse = DataCryptor.BytesToObject<List<string>>(DataCryptor.Decrypt(System.Convert.FromBase64String(ret), DataCryptor.getSHA256(EncodePwd)));

            if (lsResponse.Count != 2) return null;
            return lsResponse;
        }


     

        public frmAlertUpdate _pleaseWaitDlg;

        /// <summary>
        /// Shows the dialog, picks a background from Company, sets 100% before downloading, fetches
        /// the updater into the startup folder, waits and closes. Companies not listed keep the
        /// form's own background. TKD_DownloadFile's result is not consulted, so true means the
        /// sequence ran without an exception.
        /// </summary>
        public bool downloadUpdateSystem()
        {
            try
            {
                _pleaseWaitDlg = new frmAlertUpdate();
                _pleaseWaitDlg.Show();

                switch (Company.ToUpper())
                {
                    case "CALRONEX":
                        _pleaseWaitDlg.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_calronex_bg;
                        break;
                    case "QUALEFEN":
                        _pleaseWaitDlg.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_QUALEFEN_BG;
                        break;
                    case "SYDEDEX":
                        _pleaseWaitDlg.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_SYDEDEX_1C_TW_BG;
                        break;
                    case "GS1":
                        _pleaseWaitDlg.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_GS1_1C_TW_BG;
                        break;
                    case "GLAD":
                        // For this company the background also depends on the language read by
                        // getStr_Cmd.
                        switch (language)
                        {
                            case "zh-tw":
                                _pleaseWaitDlg.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_bg;
                                break;
                            case "zh-cn":
                                _pleaseWaitDlg.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_bg_cn;
                                break;
                            default:
                                _pleaseWaitDlg.BackgroundImage = global::TORSALIO.SelleVan.Modules.Properties.Resources._01_bg;
                                break;
                        }
                        break;
                }

                 string Updatesystemname = Get_UpdateSystemName();

                _pleaseWaitDlg.Message = strPleasewait + Convert.ToInt32(100).ToString() + "%";
                _pleaseWaitDlg.ProgressValue = 100;

                TKD_DownloadFile(Updatesystemname, sftp_tempDirectory, sftp_server_newUpdatesytem, sftp_Username, sftp_Password);
                // Keeps the finished dialog visible for two seconds before closing it.
                System.Threading.Thread.Sleep(2000);
                _pleaseWaitDlg.Close();
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        
        /// <summary>
        /// Empty until TKD_ftp_Info has succeeded.
        /// </summary>
        string Get_UpdateSystemName()
        {
           
            return sUpSytemfilename;
        }



        /// <summary>
        /// Holds the bytes of the latest download; TKD_DownloadFile resets it at each call.
        /// </summary>
        byte[] downloadedData;


        /// <summary>
        /// 下載FTP中指定的檔案
        /// </summary>
        private Boolean TKD_DownloadFile(string FileNameToDownload, string ftp_tempDirectory, string ftp_server, string ftp_Username, string ftp_Password)
        {

            // Asks the file size, then downloads the whole file into memory and writes it to the
            // startup folder. Returns false when there is no connection or the download throws.
            downloadedData = new byte[0];
            
            try
            {
              
                // Only the bare name is used for the local file, while the value as passed forms
                // the URL.
                string fileName = new FileInfo(FileNameToDownload).Name;

                Application.DoEvents();
                // The URL is the server address, a slash, then the name, e.g. ".../upNew" and
                // "Setup.exe" give ".../upNew/Setup.exe".
                string url = string.Format("{0}/{1}", ftp_server, FileNameToDownload);
                var sizeRequest = (FtpWebRequest)WebRequest.Create(url);

                var request = WebRequest.Create(url) as FtpWebRequest;
                Application.DoEvents();

                if (ClsPublic.CheckInternet(sCheckDomain) == false) return false;
                request.Proxy = ClsPublic.SwebProxy;
                // This first request only asks for the size; if it fails Total_Size stays 0 and
                // the download still proceeds.
                request.Method = WebRequestMethods.Ftp.GetFileSize;
                request.Credentials = new NetworkCredential(ftp_Username, ftp_Password);
                request.UsePassive = true;
                request.UseBinary = true;
                request.KeepAlive = true;

                int Total_Size = 0;

                try
                {
                    Total_Size = (int)((FtpWebResponse)request.GetResponse()).ContentLength;
                }
                catch (Exception)
                {
                }

                Application.DoEvents();



                // A WebRequest serves only one GetResponse, so the download needs a new request
                // object; KeepAlive false closes the control connection afterward.
                request = WebRequest.Create(url) as FtpWebRequest;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(ftp_Username, ftp_Password);
                request.UsePassive = true;
                request.UseBinary = true;
                request.KeepAlive = false;
                var response = request.GetResponse() as FtpWebResponse;
                Stream reader = response.GetResponseStream();



                MemoryStream memStream = new MemoryStream();

                // Reads 1024-byte chunks and calls DoEvents between reads so the dialog keeps
                // repainting on the UI thread.
                byte[] buffer = new byte[1024];
                int bytesRead = 0;


                while (true)
                {
                    Application.DoEvents();
                    bytesRead = reader.Read(buffer, 0, buffer.Length);


                    // Read returns 0 only at end of stream.
                    if (bytesRead == 0)
                    {
                        Application.DoEvents();
                        break;
                    }


                    memStream.Write(buffer, 0, bytesRead);
                }

                downloadedData = memStream.ToArray();

                reader.Close();
                memStream.Close();
                response.Close();

                // An empty download writes nothing yet still returns true. FileMode.Create
                // overwrites an existing file of the same name.
                if (downloadedData != null && downloadedData.Length != 0)
                {
                    Application.DoEvents();
                    FileStream file = new FileStream(Application.StartupPath.ToString() + "/" + fileName, FileMode.Create);
                    file.Write(downloadedData, 0, downloadedData.Length);
                    file.Close();
                }


                return true;


            }
            catch (Exception)
            {
                return false;
            }
        }





      

        /// <summary>
        /// Posts the encrypted command list as the form field qstring and decrypts the Base64 reply
        /// back into a list of strings. It returns null with no connection. Only WebException is
        /// caught, so a malformed reply throws to the caller, which TKD_ftp_Info catches.
        /// </summary>
        public List<string> GetResponse(List<string> lsCmds)
        {
            try
            {
                WebClient client = new WebClient();
                if (!ClsPublic.CheckInternet(sCheckDomain)) return null;
                client.Proxy = ClsPublic.SwebProxy;

                string qstring = "qstring=";
                string reportContent = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(lsCmds), DataCryptor.getSHA256(EncodePwd)));
                qstring += UrlEncode(reportContent);

                client.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5)"
                                         + " Gecko/20091102 Firefox/3.5.5");
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                string ret = Encoding.UTF8.GetString(client.UploadData(strwebaddress, "POST", Encoding.UTF8.GetBytes(qstring)));
                lsResponse = DataCryptor.BytesToObject<List<string>>(DataCryptor.Decrypt(Convert.FromBase64String(ret), DataCryptor.getSHA256(EncodePwd)));
            }
            catch (WebException)
            {
            }
            return lsResponse;
        }

        /// <summary>
        /// Escapes the three Base64 characters that clash with form encoding, e.g. "ab+/=" becomes
        /// "ab%2B%2F%3D"; all other characters pass unchanged.
        /// </summary>
        public string UrlEncode(string FileData)
        {
            FileData = FileData.Replace("+", "%2B");
            FileData = FileData.Replace("/", "%2F");
            FileData = FileData.Replace("=", "%3D");
            FileData = FileData.Replace("+", "%2b");
            FileData = FileData.Replace("/", "%2f");
            FileData = FileData.Replace("=", "%3d");
            return FileData;
        }
        /// <summary>
        /// Reverses UrlEncode, accepting the hex digits in either case.
        /// </summary>
        public string UrlDecode(string FileData)
        {
            FileData = FileData.Replace("%2B", "+");
            FileData = FileData.Replace("%2F", "/");
            FileData = FileData.Replace("%3D", "=");
            FileData = FileData.Replace("%2b", "+");
            FileData = FileData.Replace("%2f", "/");
            FileData = FileData.Replace("%3d", "=");
            return FileData;
        }

        /// <summary>
        /// Triple DES in ECB mode with PKCS7 padding over UTF-8 text, with Base64 on the cipher
        /// side. With useHashing the key is the 16-byte MD5 of strKey. Without it the raw UTF-8
        /// bytes of strKey are the key, so they must be a valid Triple DES key length.
        /// </summary>
        public class CryptorEngine
        {

            private static string strKey = "<CRYPTOR_KEY>";
            public static string Encrypt(string toEncrypt, bool useHashing)
            {

                byte[] keyArray;
                byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);
                if (useHashing)
                {
                    MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                    keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(strKey));
                    hashmd5.Clear();
                }
                else
                    keyArray = UTF8Encoding.UTF8.GetBytes(strKey);

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateEncryptor();
                // Encrypt and Decrypt round-trip only when called with the same useHashing value;
                // TKD_ftp_Info decrypts with true.
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();

                return Convert.ToBase64String(resultArray, 0, resultArray.Length);

            }
            public static string Decrypt(string cipherString, bool useHashing)
            {
                byte[] keyArray;
                // Invalid Base64 throws here; a wrong key usually throws on the padding check in
                // TransformFinalBlock.
                byte[] toEncryptArray = Convert.FromBase64String(cipherString);


                if (useHashing)
                {
                    MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                    keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(strKey));
                    hashmd5.Clear();
                }
                else
                    keyArray = UTF8Encoding.UTF8.GetBytes(strKey);

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

                tdes.Clear();
                return UTF8Encoding.UTF8.GetString(resultArray);
            }
        }

    }


}
