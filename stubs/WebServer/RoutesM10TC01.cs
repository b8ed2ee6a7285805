// Stand-in: the routes the typing modules M10TC01/M10TE01 (012/013) call — the ranking upload (frmUpload) and the
// bug report (uploadErrorBug, and the frmBugReport of 008/009/011, which post to the same page name).
// Answers come from data.xml (<accounts>) and from what is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using TORSALIO.Security;

namespace StandIns
{
    public static class RoutesM10TC01
    {
        // the placeholder keys the client passes (012 frmUpload Key1/Key2, uploadErrorBug.EncodePwd, 008/009/011 frmBugReport.EncodePwd)
        const string UploadKey = "<UPLOAD_KEY>";
        const string PracticeUploadKey = "<PRACTICE_UPLOAD_KEY>";
        const string TypingBugKey = "<ENCODE_PASSWORD>";
        const string ExamBugKey = "ENCODE_PASSWORD_PLACEHOLDER";

        /// <summary>Every typing upload received: (the decrypted list, the result XML).</summary>
        public static readonly List<KeyValuePair<List<string>, string>> TypingUploads = new List<KeyValuePair<List<string>, string>>();

        /// <summary>Every bug report received (the decrypted list).</summary>
        public static readonly List<List<string>> BugReports = new List<List<string>>();

        /// <summary>CALRONEX ranking upload {"practiceupload", user, password, title, B64(Encrypt(xml, SHA256(MD5(user+title)+password))), nickname}
        /// with key &lt;PRACTICE_UPLOAD_KEY&gt;: answered with the result XML it carries, or ERROR=... .</summary>
        [Route("TORSALIOProductServiceV2.aspx")]
        static string ProductServiceV2(HttpListenerRequest req, string body)
        {
            List<string> args = Payload.Read(body, PracticeUploadKey);
            if (args.Count < 6 || args[0] != "practiceupload")
                return "ERROR=上傳資料格式錯誤";
            return TypingUpload(args, args[1], args[2], args[3], args[4]);
        }

        /// <summary>ZENDETRO ranking upload {"UPLOAD_1P", user, title, B64(Encrypt(xml, ...)), nickname, "tw"} with key &lt;UPLOAD_KEY&gt;.
        /// It posts to 1SUploadExamhistory.aspx, the page 1TSeries' UPLOAD_1T uses: that route hands UPLOAD_1P bodies here.</summary>
        public static string Upload1P(string body)
        {
            List<string> args = Payload.Read(body, UploadKey);
            if (args.Count < 6 || args[0] != "UPLOAD_1P")
                return "ERROR=上傳資料格式錯誤";
            XElement acc = Account(args[1]);
            if (acc == null)
                return "ERROR=帳號不存在";
            return TypingUpload(args, args[1], (string)acc.Attribute("password"), args[2], args[3]);
        }

        static XElement Account(string user) =>
            StandInData.Root.Element("accounts").Elements("account").FirstOrDefault(a => (string)a.Attribute("user") == user);

        static string TypingUpload(List<string> args, string user, string password, string title, string xmlB64)
        {
            XElement acc = Account(user);
            if (acc == null)
                return "ERROR=帳號不存在";
            if ((string)acc.Attribute("password") != password)
                return "ERROR=密碼錯誤";
            string xml = Encoding.UTF8.GetString(DataCryptor.Decrypt(Convert.FromBase64String(xmlB64),
                DataCryptor.getSHA256(DataCryptor.getMD5(user + title) + password)));
            StandInData.Keep("TYPING-" + title + ".xml", xml);
            lock (TypingUploads)
                TypingUploads.Add(new KeyValuePair<List<string>, string>(args, xml));
            return xml;
        }

        /// <summary>Bug report: typing modules send {"TYPE_BUG_CATCH", mail, error, "Q"+n+"_Ver_ ...", text, ".txt"} with key
        /// &lt;ENCODE_PASSWORD&gt; (the reply is not read); the exam modules send {subject, mail, desc, location, base64file, ext}
        /// with key ENCODE_PASSWORD_PLACEHOLDER and read back an encrypted {"OK"}.</summary>
        [Route("BugReport.aspx")]
        static string BugReport(HttpListenerRequest req, string body)
        {
            List<string> args;
            string key = TypingBugKey;
            try { args = Payload.Read(body, TypingBugKey); }
            catch { key = ExamBugKey; args = Payload.Read(body, ExamBugKey); }
            StandInData.Keep("BUG-" + args[0] + ".txt", string.Join("\r\n", args));
            lock (BugReports)
                BugReports.Add(args);
            return Payload.Write(key, "OK");
        }
    }
}
