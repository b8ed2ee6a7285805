/*
 * Maps numeric error codes to XML error responses. The constructor fills a fixed list of code and
 * message pairs. getErrXml scans that list in insertion order and renders the first match through
 * toXMLString, which substitutes the code and message into a template. Codes not in the list get a
 * fixed unknown-error document instead.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.Core
{
    public class ErrorCode
    {
        private List<ErrData> _Errs = new List<ErrData>();
        /// <summary>
        /// Returned for unmatched codes. It has no line breaks, so its text differs from what code
        /// 5000 produces through the list and the template.
        /// </summary>
        private string XMLUnknownError = "<response>"+
        "     <code>5000</code>"+
        "     <msg>未知的錯誤</msg>"+
        "     <result>ERROR</result>"+
        "</response>";
        private string XMLTemplate = "<response>\r\n"+
        "     <code>{{code}}</code>\r\n"+
        "     <msg>{{msg}}</msg>\r\n"+
        "     <result>ERROR</result>\r\n"+
        "</response>";
        public ErrorCode()
        {
            _Errs.Add(new ErrData(0,    "正常"));
            _Errs.Add(new ErrData(2001, "登入帳號或密碼錯誤"));
            _Errs.Add(new ErrData(2002, "找不到考場編號"));
            _Errs.Add(new ErrData(2003, "找不到考生帳號"));
            _Errs.Add(new ErrData(2004, "無效的序號或這個序號已經失效"));
            _Errs.Add(new ErrData(5000, "未知錯誤"));

            _Errs.Add(new ErrData(3001, "參加考試的考生與監評人員不可為同一人"));
            _Errs.Add(new ErrData(3002, "考場內找不到考生的報名資料"));
            _Errs.Add(new ErrData(3003, "序號已經啟用並且登錄成績，無法再使用"));
            _Errs.Add(new ErrData(3004, "考試次數已達5次，無法再參加考試，請重新報名"));
            _Errs.Add(new ErrData(3005, "自第一次考試日起算已超過7天，無法再參加，請重新報名"));

        }

        public string getErrXml(int iErrCode)
        {
            for (int i = 0; i < _Errs.Count; i++)
            {
                // The scan is linear and the first hit wins, so if a duplicate code were added,
                // the earlier entry would be used.
                if (_Errs[i].ErrCode == iErrCode)
                {
                    return toXMLString(_Errs[i]);
                }
            }
            return XMLUnknownError;
        }
        public string toXMLString(ErrData edEntry)
        {
            string sBuf = XMLTemplate.Replace("{{code}}", edEntry.ErrCode.ToString());
            sBuf = sBuf.Replace("{{msg}}", edEntry.ErrMsg);
            return sBuf;
        }
    }
}
