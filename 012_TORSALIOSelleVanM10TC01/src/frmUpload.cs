/*
 * Shows a borderless dialog that uploads a test result to a leaderboard under a nickname the user
 * can edit. The constructor splits the packed user-info string into account fields and turns the
 * question number into a title. pbSure_Click then condenses the raw result XML to its best attempt
 * with getNewTypeXml, encrypts it, packs it with the account data into an encrypted, URL-escaped
 * form body and posts it to one of two service endpoints chosen by ClsPublic.system_type. The
 * dialog closes with OK only when the service echoes the summary XML back; pbCancel closes it with
 * Cancel.
 */
using System;
using System.Xml;
using System.Linq;
using System.IO;
using System.Text;
using System.Net;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.M10TC01
{
    public partial class frmUpload : Form
    {
        #region 圓形設定
        /// <summary>
        /// Native GDI call that returns a region handle, which the constructor wraps with
        /// Region.FromHrgn to clip the avatar box.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect, //x-coordinate of upper-left corner
            int nTopRect, // y-coordinate of upper-left corner
            int nRightRect, // x-coordinate of lower-right corner
            int nBottomRect, // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );
        #endregion

        #region 變數設定
        /// <summary>
        /// Base64 image data decoded into the avatar picture; if it were emptied,
        /// Convert.FromBase64String would yield no bytes and Image.FromStream would throw inside
        /// the constructor.
        /// </summary>
        private string ImgBase = "";

        /// <summary>
        /// Username, Password and NickName are filled from userinfo and stay empty when it has
        /// fewer than three fields.
        /// </summary>
        private string Username = "";
        private string Password = "";
        private string NickName = "";
        /// <summary>
        /// Title is the result identifier, such as GTCTC001_CT103. It is uploaded, and it is also
        /// mixed into the encryption key in pbSure_Click.
        /// </summary>
        private string Title = "";
        /// <summary>
        /// XmlResult holds the raw result fragment that getNewTypeXml wraps and condenses.
        /// </summary>
        private string XmlResult = "";
        #endregion

        public frmUpload(string userinfo, string xml, string qnum)
        {            
            InitializeComponent();
            TopMost = false;
            #region 圖片設定
            if (ImgBase == "") ImgBase = "iVBORw0KGgoAAAANSUhEUgAAAGQAAABkCAIAAAD/gAIDAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAAyJpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuMy1jMDExIDY2LjE0NTY2MSwgMjAxMi8wMi8wNi0xNDo1NjoyNyAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvIiB4bWxuczp4bXBNTT0iaHR0cDovL25zLmFkb2JlLmNvbS94YXAvMS4wL21tLyIgeG1sbnM6c3RSZWY9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9zVHlwZS9SZXNvdXJjZVJlZiMiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENTNiAoV2luZG93cykiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6M0M1MDhGQTM2OEZFMTFFMkI3MTZBMUQ5OTUzQkVCQjkiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6M0M1MDhGQTQ2OEZFMTFFMkI3MTZBMUQ5OTUzQkVCQjkiPiA8eG1wTU06RGVyaXZlZEZyb20gc3RSZWY6aW5zdGFuY2VJRD0ieG1wLmlpZDozQzUwOEZBMTY4RkUxMUUyQjcxNkExRDk5NTNCRUJCOSIgc3RSZWY6ZG9jdW1lbnRJRD0ieG1wLmRpZDozQzUwOEZBMjY4RkUxMUUyQjcxNkExRDk5NTNCRUJCOSIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pr+NlhYAAAhvSURBVHja7J37cts2FsYFEOD9IsmXuEnTTmff/y32332Hnelsmli2JZGUeAf6gXS8mXW3dW2BIB3DjMcz9oTUj+d85xwQOCT//Ne/F2/jaYPN63Ll/b8FIW+wHtPB6H8g95SGn8mbZX3LqDchQiilvR0RzqjNLXynFmkakealEJKMa2BsYoCU2VAclFgWdTiPAifwucOZZQEcAatWiutNnubVd2pZg6uBDrMo58z3WBw4oe8wIGP4og8G1Am5uT5sdgchBBldt0zCEr0pMUZsxuBiSeTicB0OOFQ5IHnM9HZ3+HSdVXX3+LevE5bsPzZE2rEtz2FR6K5jz3fhYfcK9f9G04rdvgQpQr4PgRe9OXkOxMheLb1l5EGOnvjZ4adR6NylRdOY4cVGJsWYtYzdy3WwjD3rb7oS/v5iHTRt99t1VoMXHRvYSLCGSBeHzruzaL30oFDPvFyL/ngZIzh+2qTZoYZ9jaldbBxSnNOzpX91HoW+/cL/jVr03Xnoe/zX3/bbtHhVlgVSEPIfrxLAerZBPR7Iv375uHKv2ZfbQ9eJcRyS6SYF1/v4Q5KE3p8GuucMRImPPyxtm33eZGXdklnDQn6wSnyQQoap6RSofq7OQ5vT/3zJDodKt4BRLZh6Ukns/fx+qY/Ug+RfrMKf3ieey4e8ZG6wpERm8I+Pq5fL+VMGBOss8X96v3I186I6SLk2+3AZ+e4YpB4GMpLLswDKqI8XPTUpdafXiZ9E3sjptUpZVwHK7/9OYEzfshzHWsWukUIX8fFsFVjWtxOFk4Yl48ANPHthYkC8cGpmWfNwQ3V7Pe7YxmZ+kAAHHl/omXc+MSxKqc2ooSny+8wLOQRMTE4fFmMEic/C3LCsr3dLzsGyKDUJC5wsaNYcoqGkxNQs5oPIq2kJspg8LCmVD5p1Q/WRiK5nsKd2Q2LctOZWG77BehtvsEwW0gv5BuuppVnbChxvsJ40hJRCGjau/gJmMOsg1dIp05lD14kZzGchKYVdLaRx2SJzcEOilgR1wiQsKRdSzmJaWS6MJ+9CiLbr5hENhVCHaR+chRveR0OTtOCF+p7usNPqBWCZ1SxkeVXdqcVyGqLyid3Qc5hjWwZhUaoWFDJGJ21ZMKskdj9cxlFgG4TFmXV1EXFOP2/U0tOJWhbMKg6cdaKWPZqU9966z1e+5/CTpxAng9Urq5ByEoV01/VVF5ksLKFWE0+D1aJuRNOePts6oRBK0UnUZVOA1bZdXQsyYVik6bq67SbhhsjjNSTHJxR4Ajdsms64I8p+4mHSGTzCUN20dd0R07TaRpRVR6YMa4hBzQQ0C4V0pcfATwnra60jTcOCGrRk4msdSD9DYty0kO0hGk5/FQ3Jj3VRNmZhVU3bNNMW+EHj06z8vMlxuaZI7XABN3mrdgRP3bKUXG22+e32aIRUWbefrtM0qzQ9NDk9LOgrnLEx8fQQWR5EYCZz8MOEriTHsqlrA8pVo4boZrVpALRUdjq6ZSFxgVl1OqOxlhnFthVH5Q4jF89in5cQAX1L8DXAIgQ3OT/AEUctqpu2K8tWzmvvDunntqDx7YgzEEhE91kJXlp30elanwWzAq8xS5ztvoAnat1krgUWbi+E9m5/HM0TYcZFhZgyw/2GvSfK7FAfq3ocH7zblQjBlND5wepVnsCstrtihInmomp22REZlu7VTvpgqdUsN7uj7m4CnZDXN3mW1yNs7NB4BuQ7RdGirC0rjXX17e54sy/6EofMGNZgX8hO07zUdwpkDHDDcXYqaIZFCYI6qhBNqaIQQnXAGCtB0Qyrn4jQV9sKnev8xoYle0+0tO3WtKx+C5h8FbDwMSxKbc40SUq//4u8GsuSiIlc66a6VwMLtJD+MK7xLJxRa6wdjiNYFtW6Yks15aR0HJXXfk8s5YYaYdmcMm1dL0aFJe6b2BKdlgU/fBWW5buqa6RWWI6jul70sqhd6XW19lBLTEP33Vm41NyXxrX5h3cxeH3aoAhttE7+MT3eJxlVHRHPV4HuyD70n4HM79KyLBut5qXHDaXaho97PloOhATFtpHO610cpquNncoY+HjpIrIH37Nhzlqjoo7ObMoVPFelP6PBQtET+Q7SFDG3h6wSmOLAtcfdl8K5xVQf1Fk93VE+aJHQt61xO/hA4xF/cWohZ9PzT/XuiQLHc/li3IE8/izxVKcxbZNc7ESM1DeIeug7ceRcrPzxYS36Rtc/v19ttof8UJVVK0/9HhX2QjsaSDFrwOSe95iood2/kPl14sWBkx7Ku32hHlwWFRR/mPN6OTX2EkyDUiSREwbeOnF9E9b0Bx+J0XXiLyMvPVb7tNxnJQytFZLe8xwLlnx4SZBKDjhCHpwOV8bZ5HraoMZahi6OQ9Hs0gJHptaq3O9bex6zvwFLRRm1m5ZARM9Wfhg4kW+b3V34lIGrxQH3zI/1Niu2+7Jp2uch+2tYX18XRJAgh4ENO4r7YEfpnJqK4YJx9G+EqNO8ut0XRVEPOxyeToz9RS6uXhmk3qaUQLzXvucw17Hn23oNfgAt63fcBnlR3dzm+VGtrJT9RyXPgzU8DGecop5fxs469h2HnfA9AablDLGbBj5fRu7hWG33xS6Db4phL82fQGP/wwiMkXkPfWQhTMiJOacWfYU9yYiaC2OOejmSh6RsmxbbXVHWTd2IodPBY2jsa4zrMVmqfSwypvNloGY4rXnp0jNTM9YXZ8h7LlbBLi1B7VDUpUo21JuUvn3lHetj3MK2me/ZSWifLyFMNvn+utvBLlyHXV2El2dBdqhudsc0K9Va8V6SBitDoU6XsbdMPKQk+OvFdz9ADdEM+pMdq92+2OcV0tquU0+LyZebbBV7/LWI98lnUGBcd7vjVhVP1e8CDABxd7p8Wh7b/AAAAABJRU5ErkJggg==";
            System.IO.MemoryStream MS = new MemoryStream(Convert.FromBase64String(ImgBase));
            this.pbHead1.BackgroundImage = Image.FromStream(MS);
            // An ellipse of 100 by 100 on a 55 by 55 box rounds the corners all the way, so the
            // avatar is clipped to a circle.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) //Gdi32 只在 Windows 上有
                pbHead1.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, pbHead1.Width, pbHead1.Height, 100, 100));//圓形Region ;
            #endregion

            XmlResult = xml;
            // The fields are separated by "*+-", and empty entries are dropped, so an empty field
            // shifts the later ones forward. For example, "u1*+-p1*+-n1" gives Username u1,
            // Password p1 and NickName n1.
            List<string> UserInfoList = userinfo.Split(new string[] {"*+-"}, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (UserInfoList.Count >= 3)
            {
                Username = UserInfoList[0];
                Password = UserInfoList[1];
                NickName = UserInfoList[2];
                // Values "1" to "5" become CT101 to CT105, and "6" to "10" become CT201 to CT205.
                // Any other value is kept as it is, so "3" gives the Title GTCTC001_CT103.
                switch (qnum)
                {
                    case "1":
                        qnum = "CT101";
                        break;
                    case "2":
                        qnum = "CT102";
                        break;
                    case "3":
                        qnum = "CT103";
                        break;
                    case "4":
                        qnum = "CT104";
                        break;
                    case "5":
                        qnum = "CT105";
                        break;
                    case "6":
                        qnum = "CT201";
                        break;
                    case "7":
                        qnum = "CT202";
                        break;
                    case "8":
                        qnum = "CT203";
                        break;
                    case "9":
                        qnum = "CT204";
                        break;
                    case "10":
                        qnum = "CT205";
                        break;
                }
                Title = "GTCTC001_" + qnum;

                txNickName.Text = NickName;
                label1.Text = "上傳排行榜成績（題目：" + qnum + ")";
            }
            else
            {
                MessageBox.Show("無法取得會員資料","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error box appears while the form is still being built, and the form closes
                // as soon as it loads, so a caller using ShowDialog gets a closed dialog back.
                Load += delegate { Close(); };
            }
        }

        private void pbSure_Click(object sender, EventArgs e)
        {
            try
            {
                // Both ASCII spaces and full-width spaces (U+3000) are stripped before the length
                // check, so a nickname made only of either kind is rejected.
                if(txNickName.Text.Replace(" ","").Replace("　","").Length == 0)
                {
                    MessageBox.Show("請輸入暱稱！", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The summary is built before the connection check, so malformed result XML, or a
                // result with no subsubject entries, throws here and reaches the catch below.
                string XMLx = getNewTypeXml(XmlResult);
                if (!ClsPublic.CheckInternet())
                {
                    MessageBox.Show("請檢查您的網路連線！", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The encryption key for the result depends on Username, Title and Password, so
                // changing any of them changes the ciphertext that is sent.
                string codestr = DataCryptor.getSHA256(DataCryptor.getMD5(Username + Title) + Password);
                string xmlxx = Convert.ToBase64String(DataCryptor.Encrypt(Encoding.UTF8.GetBytes(XMLx), codestr));

                WebClient web = new WebClient();
                web.Proxy = ClsPublic.SwebProxy;
                // If system_type matches neither case, nothing is posted and the dialog stays
                // open.
                switch (ClsPublic.system_type)
                {
                    case ClsPublic.Company.ZENDETRO:
                        // The body is a single form field, qstring. Its value is the serialized
                        // list, encrypted with a key derived from a fixed string, Base64-encoded
                        // and then escaped.
                        string reqUri = "qstring=";
                        // The items are serialized in list order, so adding or reordering entries
                        // changes the request the endpoint receives. This branch sends the
                        // nickname and "tw" but not the password.
                        List<string> obj = new List<string>();
                        obj.Add("UPLOAD_1P");
                        obj.Add(Username);
                        obj.Add(Title);
                        obj.Add(xmlxx);
                        obj.Add(txNickName.Text);
                        obj.Add("tw");

                        string Key1 = "<UPLOAD_KEY>";
                        string b = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(obj), DataCryptor.getSHA256(Key1)));
                        reqUri += UrlEncode(b);

                        web.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                        web.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                        string xmlxxx = Encoding.UTF8.GetString(web.UploadData(ClsPublic.serviceWeb + "1SUploadExamhistory.aspx", "POST", Encoding.UTF8.GetBytes(reqUri)));
                        // Success means the service returned exactly the summary XML that was
                        // sent. Any other reply that does not start with ERROR leaves the dialog
                        // open without a message.
                        if (xmlxxx == XMLx)
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else if (xmlxxx.StartsWith("ERROR"))
                        {
                            // The first six characters of the reply are dropped before the rest is
                            // shown.
                            MessageBox.Show(xmlxxx.Substring(6), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case ClsPublic.Company.CALRONEX:
                        // This branch uses a different command string, key string and endpoint. It
                        // sends the password in place of the locale item.
                        string reqUri1 = "qstring=";
                        List<string> obj1 = new List<string>();
                        obj1.Add("practiceupload");
                        obj1.Add(Username);
                        obj1.Add(Password);
                        obj1.Add(Title);
                        obj1.Add(xmlxx);
                        obj1.Add(txNickName.Text);

                        string Key2 = "<PRACTICE_UPLOAD_KEY>";
                        string b1 = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(obj1), DataCryptor.getSHA256(Key2)));
                        reqUri1 += UrlEncode(b1);

                        web.Headers.Add("User-Agent", "Mozilla/5.0 (Windows; U; Windows NT 5.2; zh-TW; rv:1.9.1.5) Gecko/20091102 Firefox/3.5.5");
                        web.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                        string xmlxxx1 = Encoding.UTF8.GetString(web.UploadData(ClsPublic.serviceWeb + "TORSALIOProductServiceV2.aspx", "POST", Encoding.UTF8.GetBytes(reqUri1)));
                        if (xmlxxx1 == XMLx)
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else if (xmlxxx1.StartsWith("ERROR"))
                        {
                            MessageBox.Show(xmlxxx1.Substring(6), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }                
            }
            catch (Exception ex)
            {
                // Any failure, including network, XML parsing and conversion errors, is shown as
                // full exception text, and the dialog stays open.
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
            }
        }

        /// <summary>
        /// Wraps the result fragment in a subject element and reads the speed, usetime and
        /// errorpercent attributes of each subsubject element. It then picks the attempt with the
        /// highest speed and writes that attempt's values into the placeholders of the wrapper.
        /// </summary>
        private string getNewTypeXml(string xmlResult)// 將資料改成最佳成績的格式
        {
            List<int> usetime = new List<int>();
            List<double> speed = new List<double>();
            List<double> errorpercent = new List<double>();

            // Wrapping the fragment gives XmlReader a single root element, even when the fragment
            // holds several subsubject elements side by side.
            string newXml = "<subject totaltime=\"%TOTALTIME%\" subjectid=\"GTCTC001\" speed=\"%SPEED%\" errorpercent=\"%ERRORPERCENT%\" subjectname=\"GTC中文看打輸入\">%EXAMRESULTS%</subject>";
            newXml = newXml.Replace("%EXAMRESULTS%", xmlResult);
            XmlReader sr = XmlReader.Create(new StringReader(newXml));
            while (sr.Read())
            {
                // sr.Name is checked on every node, so the attributes are read when the reader is
                // on a subsubject start element. Each attribute adds to its own list in document
                // order.
                switch (sr.Name)
                {
                    case "subsubject":
                        for (int i = 0; i < sr.AttributeCount; i++)
                        {
                            sr.MoveToAttribute(i);
                            switch (sr.Name)
                            {
                                case "speed":
                                    speed.Add(Convert.ToDouble(sr.Value));
                                    break;
                                case "usetime":
                                    usetime.Add(Convert.ToInt32(sr.Value));
                                    break;
                                case "errorpercent":
                                    errorpercent.Add(Convert.ToDouble(sr.Value));
                                    break;
                            }
                        }
                        break;
                }
            }
            // Entries with errorpercent of 10 or more are removed only when some, but not all,
            // entries are below 10. For example, errorpercent [5, 12, 8] with speed [40, 60, 50]
            // gives a count of 2, so index 1 is removed and the speeds become [40, 50].
            int minspeed = errorpercent.FindAll(delegate(double s) { return s < 10; }).Count;
            if (minspeed != speed.Count && minspeed > 0)
            {
                while (errorpercent.FindAll(delegate(double s) { return s >= 10; }).Count > 0)
                {
                    int i = errorpercent.FindIndex(delegate(double s) { return s >= 10; });
                    usetime.RemoveAt(i);
                    speed.RemoveAt(i);
                    errorpercent.RemoveAt(i);
                }
            }
            // When the lists are empty, Max throws InvalidOperationException. With ties, FindIndex
            // returns the first attempt with the top speed, and its usetime and errorpercent go
            // into the wrapper.
            double MaxSpeed = speed.Max(s => s);
            int msrec = speed.FindIndex(delegate(double s) { return s == MaxSpeed; });
            newXml = newXml.Replace("%TOTALTIME%", usetime[msrec].ToString());
            newXml = newXml.Replace("%SPEED%", speed[msrec].ToString());
            newXml = newXml.Replace("%ERRORPERCENT%", errorpercent[msrec].ToString());
            return newXml;
        }
        /// <summary>
        /// Base64 output can contain +, / and =, which would be altered by form decoding, so they
        /// are percent-escaped. For example, "a+b=" becomes "a%2Bb%3D".
        /// </summary>
        private string UrlEncode(string FileData)
        {
            FileData = FileData.Replace("+", "%2B");
            FileData = FileData.Replace("/", "%2F");
            FileData = FileData.Replace("=", "%3D");
            FileData = FileData.Replace("+", "%2b");
            FileData = FileData.Replace("/", "%2f");
            FileData = FileData.Replace("=", "%3d");
            return FileData;
        }
        private void pbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it with Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void pbSure_MouseLeave(object sender, EventArgs e)
        {
            pbSure.BackgroundImage = Properties.Resources._10_btn_upload_nor;
        }

        /// <summary>
        /// The hover image is set on every mouse move over the button, and MouseLeave restores the
        /// normal image.
        /// </summary>
        private void pbSure_MouseMove(object sender, MouseEventArgs e)
        {
            pbSure.BackgroundImage = Properties.Resources._10_btn_upload_hover;
        }

        private void pbCancel_MouseLeave(object sender, EventArgs e)
        {
            pbCancel.BackgroundImage = Properties.Resources._11_btn_cancel_nor;
        }

        private void pbCancel_MouseMove(object sender, MouseEventArgs e)
        {
            pbCancel.BackgroundImage = Properties.Resources._11_btn_cancel_hover;
        }


    }
}
