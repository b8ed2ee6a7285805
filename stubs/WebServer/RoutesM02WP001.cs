// Stand-in: the route the 乙級 module M02WP001 (005) posts its load-mode result to (CustomScript.PostExamResultTT,
// action 1ttuploadscoreslite). Answers come from data.xml (<groups>, <accounts>) and from what is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using TORSALIO.Security;

namespace StandIns
{
    public static class RoutesM02WP001
    {
        // the placeholder key 005 CustomScript passes for the payload
        const string ServiceKey = "SERVICE_KEY_PLACEHOLDER";

        /// <summary>Every 1ttuploadscoreslite received: (the decrypted list, the result XML).</summary>
        public static readonly List<KeyValuePair<List<string>, string>> ScoreUploads = new List<KeyValuePair<List<string>, string>>();

        /// <summary>{"1ttuploadscoreslite", user, password, groupcode, teacher mail, room, title, B64(Encrypt(xml, SHA256(MD5(user+groupcode)+password))),
        /// "T0011", student id, yyyyMMdd}: the group must exist (data.xml groups) and, when the user is an account there, the password
        /// must match; answered with the result XML it carries (the client takes the echo as success), or ERROR=... .</summary>
        [Route("TORSALIOProductService.aspx")]
        static string ProductService(HttpListenerRequest req, string body)
        {
            List<string> args = Payload.Read(body, ServiceKey);
            if (args.Count < 11 || args[0] != "1ttuploadscoreslite")
                return "ERROR=上傳資料格式錯誤";
            XElement group = StandInData.Root.Element("groups").Elements("group").FirstOrDefault(g => (string)g.Attribute("code") == args[3]);
            if (group == null)
                return "ERROR=批次評分碼不存在";
            XElement acc = StandInData.Root.Element("accounts").Elements("account").FirstOrDefault(a => (string)a.Attribute("user") == args[1]);
            if (acc != null && (string)acc.Attribute("password") != args[2])
                return "ERROR=帳號密碼錯誤";
            string xml;
            try
            {
                xml = Encoding.UTF8.GetString(DataCryptor.Decrypt(Convert.FromBase64String(args[7]),
                    DataCryptor.getSHA256(DataCryptor.getMD5(args[1] + args[3]) + args[2])));
            }
            catch (Exception)
            {
                return "ERROR=成績資料無法解密";
            }
            StandInData.Keep("1ttuploadscoreslite-" + args[1] + ".xml", xml);
            ScoreUploads.Add(new KeyValuePair<List<string>, string>(args, xml));
            return xml;
        }
    }
}
