/*
 * Grades exam answers by sending each question to one of six checker classes (Check_1 to Check_6)
 * and collecting their ResultInfo lists. CheckExam grades one step from a live EDOffice control,
 * and LoadExam grades a batch of answer files. Both paths run a checker's checkBeforeClose and
 * then its checkAfterClose. CheckExam merges results into the shared static lsRI and raises
 * OnCheckExamFinish, while LoadExam stores each file's list in lsSR as a StepResult. LoadExam then
 * builds the result XML and either keeps it in OfflineResult, shows it, or encrypts it and posts
 * it to a web service. The static events use the progress form set by CheckExam to reach the UI
 * thread, so CheckExam must run before subscribers are notified.
 */
using System;
using System.Net;
using System.Text;
using System.Linq;
using System.Web;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;
using AxEDOfficeLib;
using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
    public class CustomScript
    {
        /// <summary>
        /// Shared result list for the current grading run. CheckExam clears it and merges into it,
        /// while checkAfterLoad replaces the reference with the checker's own list.
        /// </summary>
        static List<ResultInfo> lsRI = new List<ResultInfo>();
        /// <summary>
        /// Control whose thread the static events are marshalled onto. It is assigned only in
        /// CheckExam.
        /// </summary>
        private static frmOnloading m_progressForm = null;
        /// <summary>
        /// Result XML kept by LoadExam when the IP_Port, Eid, Sid and Tid settings are all set.
        /// LoadExam resets it to empty on each call.
        /// </summary>
        public static string OfflineResult = "";
        /// <summary>
        /// One StepResult per non-empty file graded by LoadExam, in file order. The result form is
        /// built from this list.
        /// </summary>
        public static List<StepResult> lsSR = new List<StepResult>();

        /// <summary>
        /// Pairs a step ID such as "T2101" with the ResultInfo list its checker produced.
        /// </summary>
        public class StepResult
        {
            public string StepID = "";
            public List<ResultInfo> lsRI = null;
            public StepResult(string StepID_, List<ResultInfo> lsRI_)
            {
                StepID = StepID_;
                lsRI = lsRI_;
            }
        }

        /// <summary>
        /// The QuestionNum argument is overwritten: the second character of StepId picks the
        /// question. For example, "T3101" gives '3', then QuestionNum 2, and so Check_3. A
        /// non-digit there makes Convert.ToInt16 throw.
        /// </summary>
        public static void CheckExam(frmOnloading progressForm, int QuestionNum, string StepId, AxEDOfficeLib.AxEDOffice EDOffice)
        {
            m_progressForm = progressForm;
            // Clearing first keeps results from an earlier step out of the merge done by
            // checkAfterClose.
            lsRI.Clear();
            string sToAlphabet = StepId.Substring(1, 1);
            QuestionNum = (Convert.ToInt16(sToAlphabet) - 1);

            checkBeforeClose(QuestionNum, StepId, EDOffice);
            checkAfterClose(QuestionNum, StepId);
            // Runs last so that subscribers receive the fully merged list.
            CheckExamFinish(lsRI, StepId);
        }

        /// <summary>
        /// Returns an empty string unless the last LoadExam took the branch that stores its XML.
        /// </summary>
        public static string getOfflineResultXml()
        {
            return OfflineResult;
        }

        /// <summary>
        /// Grades each non-empty path in LoadFiles, asks whether to continue if expected worksheets
        /// are missing, then shows, stores or uploads the result XML. The upload counts as a
        /// success only when the service echoes the XML back.
        /// </summary>
        public static void LoadExam(int QuestionNum, List<string> LoadFiles)
        {
            string sNotice = "";
            lsSR.Clear();
            OfflineResult = "";

            for (int i = 0; i < LoadFiles.Count; i++)
            {
                if (LoadFiles[i] != "")
                {
                    string sStepId = "";
                    // Excel files get an "S" step ID and keep the given question number. Other
                    // files get a "T" step ID, e.g. QuestionNum 1 and the third file give "S2301"
                    // or "T2301".
                    if (Path.GetExtension(LoadFiles[i]).ToUpper().Contains("XLS"))
                    {
                        sStepId = "S" + (QuestionNum + 1) + (i + 1) + "01";
                    }
                    else
                    {
                        //如批次評分碼為""時，以上傳檔名判別題號。
                        if(ClsPublicTT.GroupCode==""){
                            // Takes the eighth character from the end of the path. For a name
                            // ending in "4abc.docx" this is '4', so QuestionNum becomes 3. A
                            // non-digit in that position makes Convert.ToInt16 throw.
                            string sQuestionNum = LoadFiles[i].Substring(LoadFiles[i].Length - 8, 1);
                            // This assignment persists for the later files in the loop, including
                            // any Excel file after it.
                            QuestionNum = (Convert.ToInt16(sQuestionNum) - 1);
                        }
                        sStepId = "T" + (QuestionNum + 1) + (i + 1) + "01";
                    }
                    checkBeforeClose(QuestionNum, sStepId, LoadFiles[i]);
                    checkAfterLoad(QuestionNum, sStepId);
                    // Builds the sheet name that the checkers report as missing, e.g. "2-1-OK" for
                    // question 2, file 1. The Find below matches that name inside the error text.
                    string szFileName = (QuestionNum + 1) + "-" + (i + 1) + "-OK";
                    if (lsRI.Find(delegate(ResultInfo s) { return s.ErrMsg.Contains("找不到【" + szFileName + "】之工作表"); }) != null)
                        sNotice += (sNotice.Length == 0) ? szFileName : "、" + szFileName;
                    // lsRI here is the list that checkAfterLoad just took from the checker, so
                    // each StepResult keeps its own list.
                    lsSR.Add(new StepResult(sStepId, lsRI));
                }
            }
            if (sNotice.Length > 0)
            {
                DialogResult dr = MessageBox.Show("找不到：" + sNotice + "等工作表，請問是否仍要進行評分？", "找不到工作表", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes)
                    return;
            }
            frmShowLoadResult frmShowLoadResult = new frmShowLoadResult(lsSR);

            // With all four connection settings present, nothing is shown or uploaded. The XML,
            // with the subject-name placeholder filled, waits in OfflineResult for
            // getOfflineResultXml.
            if (ClsPublicTT.IP_Port != "" && ClsPublicTT.Eid != "" && ClsPublicTT.Sid != "" && ClsPublicTT.Tid != "")
            {
                OfflineResult = frmShowLoadResult.getResultXml().Replace("%SUBJECTNAME%", "乙級電腦軟體應用");
            }
            else
            {
                // An empty group code means local grading, so the result form is only displayed.
                if (ClsPublicTT.GroupCode == "")
                {
                    frmShowLoadResult.Show();
                    string ResultXml = frmShowLoadResult.getResultXml();
                }
                else
                {
                    string ResultXml = frmShowLoadResult.getResultXml();
                    // The subject name is the second underscore-separated part of TestTitle. For
                    // example, "A_B_C" gives "B", and a title without '_' falls back to the
                    // default name.
                    string[] subjectname = ClsPublicTT.TestTitle.Split('_');
                    string subjectname_1 = (subjectname.Length > 1) ? subjectname[1] : "乙級電腦軟體應用";
                    ResultXml = ResultXml.Replace("%SUBJECTNAME%", subjectname_1);
                    // XML of 250 characters or fewer is treated as invalid and is not uploaded.
                    if (ResultXml.Length > 250)
                    {
                        try
                        {
                            string sTTResult = "";
                            // The service reply is a string. Equality with the sent XML, also
                            // after mapping the full-width ampersand to '&' on both sides, means
                            // success.
                            sTTResult = PostExamResultTT(ResultXml);
                            if (sTTResult != ResultXml&& sTTResult.Replace("＆", "&") != ResultXml.Replace("＆", "&"))
                            {
                                // Replies shorter than 5 characters are reported as a generic
                                // upload failure.
                                if (sTTResult.Length < 5)
                                    MessageBox.Show(new Form { TopMost = true }, "成績上傳失敗");
                                else
                                {
                                    // Error replies show only the text after the first '='. If
                                    // there is no '=', GetValue throws and the catch below shows
                                    // the exception.
                                    if (sTTResult.ToUpper().Contains("ERROR"))
                                        MessageBox.Show(new Form { TopMost = true }, sTTResult.Split('=').GetValue(1).ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    else
                                        MessageBox.Show(new Form { TopMost = true }, sTTResult, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                // The result form opens only after a confirmed upload.
                                frmShowLoadResult.Show();
                            }
                        }
                        catch (Exception ec)
                        {
                            MessageBox.Show(new Form { TopMost = true }, ec.ToString());
                        }
                    }
                    else MessageBox.Show(new Form { TopMost = true }, "評分結果內容錯誤");
                }
            }
        }

        /// <summary>
        /// Encrypts the result XML with a per-user key, packs it with identifying fields into a
        /// list, and encrypts that list with SHA-256 of a fixed key. The Base64 text is then posted
        /// as the form field qstring. It returns the response body, or a fixed message when
        /// CheckInternet fails.
        /// </summary>
        private static string PostExamResultTT(string sEncodedXmlResult)
        {
            if (ClsPublic.system_type == ClsPublic.Company.MOSME && ClsPublicTT.Username.StartsWith("memberid"))
            {
                String pwd = "UPLOAD_KEY_PLACEHOLDER";
                // "memberid" has 8 characters, so Substring(9) also drops the character after it,
                // e.g. "memberid_77" gives "77".
                String _id = ClsPublicTT.Username.Substring(9);
                Random ro = new Random();
                // A fresh random number text serves as a salt. It is part of the key and is also
                // sent in the list so that the key can be derived again from it.
                String _ro = ro.NextDouble().ToString();
                // The XML key is SHA-256 over the MD5 of the id followed by the salt.
                string ePwd = DataCryptor.getSHA256(DataCryptor.getMD5(_id) + _ro);
                string str_encrypt = Convert.ToBase64String(DataCryptor.Encrypt(Encoding.UTF8.GetBytes(sEncodedXmlResult), ePwd));

                // The list is serialized by ObjectToBytes, so the order of these nine entries is
                // part of the request format.
                List<string> data = new List<string>();
                data.Add("UPLOAD_1T");
                data.Add("T0011");
                data.Add(_id);
                data.Add(ClsPublicTT.GroupCode);
                data.Add(_ro);
                data.Add(str_encrypt);
                data.Add(ClsPublicTT.TestTitle);
                data.Add(ClsPublicTT.StudentId);
                data.Add("tw");

                if (ClsPublic.CheckInternet())
                {
                    WebClient webClient = new System.Net.WebClient();
                    webClient.Proxy = ClsPublic.SwebProxy;
                    String pathurl = ClsPublic.web_mosme + "1SUploadExamhistory.aspx";
                    String post = "qstring=@qstring";
                    // UrlEncode escapes the Base64 characters '+', '/' and '=' so they pass
                    // through the form-encoded body unchanged.
                    post = post.Replace("@qstring", UrlEncode(System.Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(data), DataCryptor.getSHA256(pwd)))));

                    webClient.Encoding = System.Text.Encoding.UTF8;
                    byte[] b_post = System.Text.Encoding.GetEncoding("utf-8").GetBytes(post.ToString());
                    webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    // UploadData throws on network or HTTP errors. Those exceptions reach the
                    // catch in LoadExam.
                    byte[] responseData = webClient.UploadData(pathurl, "POST", b_post);
                    String wbres = System.Text.Encoding.UTF8.GetString(responseData);
                    return wbres;
                }
                else
                {
                    return "請檢查您的網路連線!";
                }
            }
            else
            {
                string EncodedXMLResult = sEncodedXmlResult;
                // The key for this branch is SHA-256 over the MD5 of Username plus GroupCode,
                // followed by Password.
                string SyncPassword = DataCryptor.getSHA256(DataCryptor.getMD5(ClsPublicTT.Username + ClsPublicTT.GroupCode) + ClsPublicTT.Password);
                string sEncryptedEncodedXmlResult = Convert.ToBase64String(DataCryptor.Encrypt(Encoding.UTF8.GetBytes(EncodedXMLResult), SyncPassword));
                string aa = ClsPublicTT.TestTitle;
                // Eleven entries, ending with today's date as yyyyMMdd. As above, their order
                // forms the request the service reads.
                List<string> data = new List<string>();
                data.Add("1ttuploadscoreslite");
                data.Add(ClsPublicTT.Username);
                data.Add(ClsPublicTT.Password);
                data.Add(ClsPublicTT.GroupCode);
                data.Add(ClsPublicTT.TeacherEmai);
                data.Add(ClsPublicTT.RoomId);
                data.Add(aa);
                data.Add(sEncryptedEncodedXmlResult);
                data.Add("T0011");
                data.Add(ClsPublicTT.StudentId);
                string strPassword = DateTime.Now.ToString("yyyyMMdd");
                data.Add(DateTime.Now.ToString("yyyyMMdd"));
                string pwd = "SERVICE_KEY_PLACEHOLDER";
                if (ClsPublic.CheckInternet())
                {
                    WebClient webClient = new System.Net.WebClient();
                    webClient.Proxy = ClsPublic.SwebProxy;
                    String pathurl = ClsPublic.BasicUrl + "TORSALIOProductService.aspx";
                    String post = "qstring=@qstring";
                    post = post.Replace("@qstring", UrlEncode(System.Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(data), DataCryptor.getSHA256(pwd)))));

                    webClient.Encoding = System.Text.Encoding.UTF8;
                    byte[] b_post = System.Text.Encoding.GetEncoding("utf-8").GetBytes(post.ToString());
                    webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    byte[] responseData = webClient.UploadData(pathurl, "POST", b_post);
                    String wbres = System.Text.Encoding.UTF8.GetString(responseData);
                    return wbres;
                }
                else
                {
                    return "請檢查您的網路連線!";
                }
            }
        }


        /// <summary>
        /// Percent-encodes only '+', '/' and '='. For example, "a+b/c=" becomes "a%2Bb%2Fc%3D".
        /// Applied to Base64, this makes the text safe as a form value.
        /// </summary>
        private static string UrlEncode(string FileData)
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
        /// Maps the zero-based QuestionNum to a checker class and lets it inspect the live EDOffice
        /// document. Values outside 0 to 5 do nothing.
        /// </summary>
        private static void checkBeforeClose(int QuestionNum, string StepId,AxEDOfficeLib.AxEDOffice EDOffice)
        {
            var sClass = "Check_" + (QuestionNum + 1);
            switch (sClass)
            {
                case "Check_1":
                    // Each dispatcher creates a new checker, so the before and after calls never
                    // share one instance.
                    Check_1 check1 = new Check_1();                    
                    check1.checkBeforeClose(StepId, EDOffice);
                    break;
                case "Check_2":
                    Check_2 check2 = new Check_2();
                    check2.checkBeforeClose(StepId, EDOffice);
                    break;
                case "Check_3":
                    Check_3 check3 = new Check_3();
                    check3.checkBeforeClose(StepId, EDOffice);
                    break;
                case "Check_4":
                    Check_4 check4 = new Check_4();
                    check4.checkBeforeClose(StepId, EDOffice);
                    break;
                case "Check_5":
                    Check_5 check5 = new Check_5();
                    check5.checkBeforeClose(StepId, EDOffice);
                    break;
                case "Check_6":
                    Check_6 check6 = new Check_6();
                    check6.checkBeforeClose(StepId, EDOffice);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// File-path overload used by LoadExam: the checker reads the answer file at FileRoot
        /// instead of a live control.
        /// </summary>
        private static void checkBeforeClose(int QuestionNum, string StepId, string FileRoot)
        {
            var sClass = "Check_" + (QuestionNum + 1);

            switch (sClass)
            {
                case "Check_1":
                    Check_1 check1 = new Check_1();
                    check1.checkBeforeClose(StepId, FileRoot);
                    break;
                case "Check_2":
                    Check_2 check2 = new Check_2();
                    check2.checkBeforeClose(StepId, FileRoot);
                    break;
                case "Check_3":
                    Check_3 check3 = new Check_3();
                    check3.checkBeforeClose(StepId, FileRoot);
                    break;
                case "Check_4":
                    Check_4 check4 = new Check_4();
                    check4.checkBeforeClose(StepId, FileRoot);
                    break;
                case "Check_5":
                    Check_5 check5 = new Check_5();
                    check5.checkBeforeClose(StepId, FileRoot);
                    break;
                case "Check_6":
                    Check_6 check6 = new Check_6();
                    check6.checkBeforeClose(StepId, FileRoot);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the checker's after-close step and appends its results to the shared lsRI, which
        /// CheckExam cleared beforehand.
        /// </summary>
        private static void checkAfterClose(int QuestionNum, string StepId)
        {
            var sClass = "Check_" + (QuestionNum + 1);
            switch (sClass)
            {
                case "Check_1":
                    Check_1 check1 = new Check_1();
                    check1.checkAfterClose(StepId);
                    TORSALIONodeHelper.mergeResultList(lsRI, check1.getResultInfoList());
                    break;
                case "Check_2":
                    Check_2 check2 = new Check_2();
                    check2.checkAfterClose(StepId);
                    TORSALIONodeHelper.mergeResultList(lsRI, check2.getResultInfoList());
                    break;
                case "Check_3":
                    Check_3 check3 = new Check_3();
                    check3.checkAfterClose(StepId);
                    TORSALIONodeHelper.mergeResultList(lsRI, check3.getResultInfoList());
                    break;
                case "Check_4":
                    Check_4 check4 = new Check_4();
                    check4.checkAfterClose(StepId);
                    TORSALIONodeHelper.mergeResultList(lsRI, check4.getResultInfoList());
                    break;
                case "Check_5":
                    Check_5 check5 = new Check_5();
                    check5.checkAfterClose(StepId);
                    TORSALIONodeHelper.mergeResultList(lsRI, check5.getResultInfoList());
                    break;
                case "Check_6":
                    Check_6 check6 = new Check_6();
                    check6.checkAfterClose(StepId);
                    TORSALIONodeHelper.mergeResultList(lsRI, check6.getResultInfoList());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Like checkAfterClose, but the checker's list replaces lsRI rather than being merged into
        /// it. This gives each file in LoadExam a separate list for its StepResult.
        /// </summary>
        private static void checkAfterLoad(int QuestionNum, string StepId)
        {
            var sClass = "Check_" + (QuestionNum + 1);
            switch (sClass)
            {
                case "Check_1":
                    Check_1 check1 = new Check_1();
                    check1.checkAfterClose(StepId);
                    lsRI = check1.getResultInfoList();
                    break;
                case "Check_2":
                    Check_2 check2 = new Check_2();
                    check2.checkAfterClose(StepId);
                    lsRI = check2.getResultInfoList();
                    break;
                case "Check_3":
                    Check_3 check3 = new Check_3();
                    check3.checkAfterClose(StepId);
                    lsRI = check3.getResultInfoList();
                    break;
                case "Check_4":
                    Check_4 check4 = new Check_4();
                    check4.checkAfterClose(StepId);
                    lsRI = check4.getResultInfoList();
                    break;
                case "Check_5":
                    Check_5 check5 = new Check_5();
                    check5.checkAfterClose(StepId);
                    lsRI = check5.getResultInfoList();
                    break;
                case "Check_6":
                    Check_6 check6 = new Check_6();
                    check6.checkAfterClose(StepId);
                    lsRI = check6.getResultInfoList();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Calls a public method by name on a new instance created with the type's parameterless
        /// constructor. If the method takes parameters, parametersArray is passed to it. The return
        /// value is discarded. If the name is not found, nothing happens.
        /// </summary>
        private static void invokeFunction(Type type, string methodName, params object[] parametersArray)
        {
            System.Reflection.MethodInfo mi = type.GetMethod(methodName);
            if (mi != null)
            {
                object retObj = null;
                System.Reflection.ParameterInfo[] pis = mi.GetParameters();
                object typeObj = Activator.CreateInstance(type,null);

                if (pis.Length == 0)
                {
                    retObj = mi.Invoke(typeObj, null);

                }
                else
                {
                    retObj = mi.Invoke(typeObj, parametersArray);
                }
            }
        }

        /// <summary>
        /// Returns the live shared list, not a copy, so later grading calls change what the caller
        /// holds.
        /// </summary>
        public static List<ResultInfo> getResultInfoList()
        {
            return lsRI;
        }
        public delegate void OnProgressReportHandler(int Max, int Min, int Value);
        public delegate void OnTextMessageHandler(string msg);
        public static event OnTextMessageHandler OnTextMessage;

        /// <summary>
        /// If a handler is attached and the call comes from another thread, Invoke runs
        /// OnTextMessage on m_progressForm's thread and blocks until it returns. m_progressForm
        /// must already be set by CheckExam.
        /// </summary>
        public static void SendTextMessage(string msg)
        {
            if (OnTextMessage != null)
            {
                if (m_progressForm.InvokeRequired)
                {
                    OnTextMessageHandler d = new OnTextMessageHandler(OnTextMessage);
                    m_progressForm.Invoke(d, new object[] { msg });
                }
                else
                {
                    OnTextMessage(msg);
                }
            }
        }

        public static event OnProgressReportHandler OnProgressReport;

        /// <summary>
        /// Same marshalling as SendTextMessage: progress values reach handlers on the progress
        /// form's UI thread.
        /// </summary>
        public static void ReportProgress(int Max, int Min, int Value)
        {
            if (OnProgressReport != null)
            {
                if (m_progressForm.InvokeRequired)
                {
                    OnProgressReportHandler d = new OnProgressReportHandler(OnProgressReport);
                    m_progressForm.Invoke(d, new object[] { Max, Min, Value });
                }
                else
                {
                    OnProgressReport(Max, Min, Value);
                }
            }
        }

        public delegate void OnCheckExamFinishHandler(List<ResultInfo> lsRI, string StepId);
        public static event OnCheckExamFinishHandler OnCheckExamFinish;

        /// <summary>
        /// Raises OnCheckExamFinish on the progress form's thread. Passing the event delegate to
        /// Invoke runs every attached handler.
        /// </summary>
        public static void CheckExamFinish(List<ResultInfo> lsRI, string StepId)
        {
            if (OnCheckExamFinish != null)
            {
                if (m_progressForm.InvokeRequired)
                {
                    m_progressForm.Invoke(OnCheckExamFinish, lsRI, StepId);
                }
                else
                {
                    OnCheckExamFinish(lsRI, StepId);
                }
            }
        }

        /// <summary>
        /// Maps 1 to 'A', 2 to 'B' and so on by adding 64 to get the ASCII capital letter.
        /// </summary>
        private static string toAlphabet(int Num)
        {
            return Convert.ToString((char)(64 + Num));
        }
    }

}
