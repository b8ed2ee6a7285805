// Stand-in: the routes 1TSeries (002) and its update check (014) call — sign-in, group login, 丙級 result upload,
// update config and version file. Answers come from data.xml (<accounts>, <groups>, <update>) and from what is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using TORSALIO.Security;

namespace StandIns
{
    static class Routes1TSeries
    {
        // the placeholder keys the client passes (002 Form1.EncodePwd / EncodePwd_SSO, 014 UPBAP001.EncodePwd)
        const string EncodePwd = "ENCODE_KEY_PLACEHOLDER";
        const string EncodePwd_SSO = "SSO_ENCODE_KEY_PLACEHOLDER";
        const string UpdatePwd = "<ENCODE_PASSWORD>";
        // upload keys: 002 frmTestMenuC.PostExamResult (authorx = "") and 005 CustomScript.PostExamResultTT
        static readonly string[] UploadKeys = { "", "UPLOAD_KEY_PLACEHOLDER" };

        /// <summary>Connectivity probe (ClsPublic.CheckInternet opens the site's root).</summary>
        [Route("")]
        static string Root(HttpListenerRequest req, string body) => "OK";

        /// <summary>Sign-in: {"userpass", user, pwd} -> "RESULT=" + {"OK", memberid=, name=, picture=} or {"ERROR=..."}.</summary>
        [Route("IDChecker.aspx")]
        static string IDChecker(HttpListenerRequest req, string body)
        {
            List<string> args = Payload.Read(body, EncodePwd_SSO);
            XElement acc = StandInData.Root.Element("accounts").Elements("account")
                .FirstOrDefault(a => (string)a.Attribute("user") == args[1] && (string)a.Attribute("password") == args[2]);
            if (acc == null)
                return "RESULT=" + Payload.Write(EncodePwd_SSO, "ERROR=帳號或密碼錯誤");
            return "RESULT=" + Payload.Write(EncodePwd_SSO, "OK", "memberid=" + (string)acc.Attribute("memberid"),
                "name=" + (string)acc.Attribute("name"), "picture=" + (string)acc.Attribute("picture"));
        }

        /// <summary>Group login: {"LOGIN_T", groupCode, machineCode, memberId, lang} -> {"OK", subjectid=, examrule=, ...};
        /// {"LOGOUT_LA", groupCode, machineCode} -> {"OK"}.</summary>
        [Route("1SIDChecker.aspx")]
        static string IDChecker1S(HttpListenerRequest req, string body)
        {
            List<string> args = Payload.Read(body, EncodePwd);
            if (args[0] == "LOGOUT_LA")
                return Payload.Write(EncodePwd, "OK");
            if (args[0] != "LOGIN_T")
                return Payload.Write(EncodePwd, "ERROR=不支援的指令");
            XElement g = StandInData.Root.Element("groups").Elements("group")
                .FirstOrDefault(x => string.Equals((string)x.Attribute("code"), args[1], StringComparison.OrdinalIgnoreCase));
            if (g == null)
                return Payload.Write(EncodePwd, "ERROR=測評碼不存在");
            var reply = new List<string> { "OK" };
            reply.AddRange(g.Attributes().Where(a => a.Name != "code").Select(a => a.Name + "=" + a.Value));
            return Payload.Write(reply, EncodePwd);
        }

        /// <summary>Result upload {"UPLOAD_1T", subject, memberid, group, rand, B64(Encrypt(xml, SHA256(MD5(memberid)+rand))), title, studentid, lang}:
        /// kept, and answered with the result XML it carries.</summary>
        [Route("1SUploadExamhistory.aspx")]
        static string UploadExamhistory(HttpListenerRequest req, string body)
        {
            List<string> args = null;
            foreach (string key in UploadKeys)
            {
                try { args = Payload.Read(body, key); break; } catch { }
            }
            if (args == null)
                return RoutesM10TC01.Upload1P(body);      // 打字測驗 (M10TC01, ZENDETRO) 的上傳也送到這一頁
            if (args.Count < 6 || args[0] != "UPLOAD_1T")
                return "ERROR=上傳資料格式錯誤";
            string xml = Encoding.UTF8.GetString(DataCryptor.Decrypt(Convert.FromBase64String(args[5]),
                DataCryptor.getSHA256(DataCryptor.getMD5(args[2]) + args[4])));
            StandInData.Keep("UPLOAD_1T-" + args[1] + ".xml", xml);
            Uploads.Add(new KeyValuePair<List<string>, string>(args, xml));
            return xml;
        }

        /// <summary>Every UPLOAD_1T received: (the decrypted list, the result XML).</summary>
        public static readonly List<KeyValuePair<List<string>, string>> Uploads = new List<KeyValuePair<List<string>, string>>();

        /// <summary>014 update config: {str_Cmd} -> {CryptorEngine("ftpServer,ftpUser,ftpPassword,updaterFile")}.</summary>
        [Route("getUpdateConfig.aspx")]
        static string GetUpdateConfig(HttpListenerRequest req, string body)
        {
            List<string> args = Payload.Read(body, UpdatePwd);
            XElement u = StandInData.Root.Element("update");
            string server = (string)u.Attribute("server");
            if (string.IsNullOrEmpty(server)) server = "http://" + req.Url.Authority; // 空白：版本檔也由本服務提供
            string cfg = server + "," + (string)u.Attribute("user") + "," + (string)u.Attribute("password") + "," + (string)u.Attribute("updaterfile");
            return Payload.Write(UpdatePwd, TORSALIO.SelleVan.Modules.UPBAP001.CryptorEngine.Encrypt(cfg, true));
        }

        /// <summary>The latest product version, first line of the version file (written on Windows: lines end with CR LF).</summary>
        [Route("1version.txt")]
        static string VersionFile(HttpListenerRequest req, string body) => (string)StandInData.Root.Element("update").Attribute("version") + "\r\n";
    }
}
