/*
 * Tracks one examinee: a GUID assigned at construction, name and email, certification, subjects,
 * public key, start and end times, and a status. sStatus derives a display string from the
 * emStatus value.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.Core
{
    [Serializable()]
    public class Tester
    {
        public readonly string UniqueID;
        private emStatus _TesterStatus; 
        public string sName{get;set;}
        public string sEmail { get; set; }
        public string sCertificationID = "";
        public string sCertificationName = "";
        public List<SubjectData> Subjects = new List<SubjectData>();
        

        public string sPublicKey = "";             // 考生的Public Key

        public Tester()
        {
            // Each instance gets a fresh GUID string, which stays fixed because the field is
            // readonly.
            UniqueID = Guid.NewGuid().ToString();
        }

        public string sStatus
        {
            get
            {
                // Each defined emStatus maps to its own display string. Any other numeric value
                // cast to emStatus falls through to the default.
                switch (eStatus)
                {
                    case emStatus.Login: return "登入伺服器中";
                    case emStatus.RequestCert: return "要求考試憑證";
                    case emStatus.Ready: return "準備考試";
                    case emStatus.StartExam: return "開始考試";
                    case emStatus.SendingExam: return "傳送成績";
                    case emStatus.EndExam: return "結束考試";
                    default: return "未知";
                }
            }
        }

        public emStatus eStatus 
        {
            get { return _TesterStatus; }
            set { _TesterStatus = value; } 
        }
        public DateTime dtStartTime { get; set; }
        public DateTime dtEndTime { get; set; }
    }

    /// <summary>
    /// Values run from 0 to 5 in declaration order, so EndExam is 5. A new Tester starts at Login
    /// because the backing field defaults to 0.
    /// </summary>
    public enum emStatus
    {
        Login = 0,// 考試者登入
        RequestCert,// 要求考試憑證
        Ready,// 準備考試
        StartExam,// 開始考試
        SendingExam,// 考試者尚未傳送成績
        EndExam,// 考試結束
    }
}
