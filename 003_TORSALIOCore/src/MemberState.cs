/*
 * Exchanges encrypted string lists with a member-state web service. Post serializes a request list
 * and encrypts it with a SHA-256 of the caller's key. It then base64-encodes and URL-escapes the
 * result as the qstring form field and decrypts the reply the same way. Update reads its record
 * from the local state.dat, which is decrypted with that same key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TORSALIO.Security;

namespace TORSALIO.Core
{
    // 會員狀態服務 (M04EP160、M04EP00、M04PP00、M04WP160 學習模式的 mainPanel.LoadState / UpdateState 共用)：
    // 以模組的金鑰加密 {"load", 會員編號, 科目} 或 {"update", 會員編號, 科目, 學習紀錄}，以 qstring 送出，回應同樣加密。
    public static class MemberState
    {
        /// <summary>
        /// 讀取會員資料：[0]="OK"，[1]=會員編號，[2]=大頭照 (base64)，[3]=學習紀錄 ("userid:…,states:…,lastupdate:yyyyMMddHHmmss,…")，[4]=評量點數。
        /// 連線失敗或服務拒絕時傳回 null。
        /// </summary>
        public static List<string> Load(string url, string key, string subject, string memberId)
        {
            try
            {
                List<string> result = Post(url, key, new List<string> { "load", memberId, subject });
                // The first reply element must be OK in any letter case; an empty reply, another
                // status or any exception in Post all become null.
                if (result.Count > 0 && result[0].ToUpper() == "OK")
                    return result;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 把程式資料夾 state.dat 中此學員 ("L*會員編號") 此科目的學習紀錄送回會員狀態服務。
        /// </summary>
        public static void Update(string url, string key, string subject, string learnerId)
        {
            string stateFile = Application.StartupPath + "\\state.dat";
            // Without a state file nothing is sent.
            if (!File.Exists(stateFile))
                return;
            List<string> lines = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(File.ReadAllText(stateFile)), DataCryptor.getSHA256(key)));
            // Takes the first line starting with userid:<learnerId>, whose subjectid matches
            // ignoring case; the comma after the id keeps L*12 from matching L*123.
            string line = lines.Find(s => s.StartsWith("userid:" + learnerId + ",") && s.ToLower().Contains(",subjectid:" + subject.ToLower()));
            if (line != null)
                Post(url, key, new List<string> { "update", learnerId.Split('*')[1], subject, line });
        }

        static List<string> Post(string url, string key, List<string> request)
        {
            using (WebClient client = new WebClient())
            {
                string content = "qstring=" + Uri.EscapeDataString(Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(request), DataCryptor.getSHA256(key))));
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                string answer = Encoding.UTF8.GetString(client.UploadData(url, "POST", Encoding.UTF8.GetBytes(content)));
                return (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(answer), DataCryptor.getSHA256(key)));
            }
        }
    }
}
