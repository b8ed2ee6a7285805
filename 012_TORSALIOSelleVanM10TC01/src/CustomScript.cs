/*
 * Scores typed lines against source lines, line by line: the constructor copies the text out of
 * the controls, Compute diffs each line up to the last line that has any input, and CountDiff
 * sorts each diff into correct, typo, lost, extra and swapped characters. The per-line results are
 * kept in LS_CR, and the totals are stored as strings in the public fields. MakeHtml reads both
 * LS_CR and those totals, so it only gives real figures after Compute has run, which is the order
 * the constructor follows.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DiffMatchPatch;

namespace TORSALIO.SelleVan.M10TC01
{
    /// <summary>
    /// 一行的比對結果：原文行與輸入行以 diff_main 逐字比對後的統計。
    /// </summary>
    public class CheckResult
    {
        public int SourceIndex = 0;
        public string StrSource = "";
        public int SourceLength = 0;
        public string StrCheck = "";
        public int CheckLength = 0;

        public int CorrectLength = 0;
        public int ErrorLength = 0;
        public int ErrorTypoLength = 0;     //打錯字(原文字被別的字取代)
        public int ErrorLoseLength = 0;     //漏打
        public int ErrorOverLength = 0;     //多打
        public int ErrorInvertLength = 0;   //前後顛倒
        public double CorrectRate = 0;
        public int ErrorLineLose = 0;       //整行漏打(後面的行有輸入，這一行卻是空的)
        public int ErrorLineOver = 0;       //輸入超出原文行長

        public List<Diff> lsDiff = new List<Diff>();
    }

    /// <summary>
    /// 看打計分：原文各行(lsSource)與輸入各行(lsKey2)逐行比對。
    /// 只計到最後一個有輸入的行；最後一行尚未打到的尾端不算錯。
    /// 錯誤率 = 錯誤數 / (正確數 + 錯誤數)；速度 = 每分鐘正確字數；成績 = 正確數 - 錯誤數(錯一字扣一字，最低 0)。
    /// </summary>
    public class CustomScript
    {
        public string PERCENT = "0";
        public string CORRECT = "0";
        public string ERROR = "0";
        public string SPEED = "0";
        public string USETIME = "00:00:00";
        public string GETSCORE = "0";
        public string MAXLENGTH = "0";
        public string TYPELENGTH = "0";
        public string html = "";

        public List<CheckResult> LS_CR = new List<CheckResult>();

        public CustomScript(List<RichTextBox> lsSource, List<TextBox> lsKey2, int useSeconds, bool isHtml)
        {
            // The texts are copied into plain string lists, so Compute and CountDiff never touch
            // the controls.
            List<string> source = new List<string>();
            lsSource.ForEach(delegate(RichTextBox s) { source.Add(s.Text); });
            List<string> typed = new List<string>();
            lsKey2.ForEach(delegate(TextBox s) { typed.Add(s.Text); });

            Compute(source, typed, useSeconds);
            if (isHtml)
                html = MakeHtml();
        }

        private void Compute(List<string> source, List<string> typed, int useSeconds)
        {
            int maxLength = 0, typeLength = 0;
            // A value of -1 means no line was typed at all: the scoring loop then never runs, and
            // every total stays 0.
            int lastTyped = -1;
            for (int i = 0; i < source.Count; i++)
            {
                maxLength += source[i].Length;
                // typed may hold fewer lines than source, so only indexes below typed.Count are
                // read. Because of this, lastTyped is always a valid index into typed.
                if (i < typed.Count && typed[i].Length > 0)
                {
                    typeLength += typed[i].Length;
                    lastTyped = i;
                }
            }

            diff_match_patch dmp = new diff_match_patch();
            // This caps diff_main at one second per line. On a timeout it returns a valid diff
            // that may not be the smallest one, which can shift counts between categories.
            dmp.Diff_Timeout = (float)1;

            int correct = 0, error = 0;
            for (int i = 0; i <= lastTyped; i++)
            {
                CheckResult cr = new CheckResult();
                cr.SourceIndex = i;
                cr.StrSource = source[i];
                cr.SourceLength = source[i].Length;
                cr.StrCheck = typed[i];
                cr.CheckLength = typed[i].Length;

                cr.lsDiff = dmp.diff_main(cr.StrSource, cr.StrCheck);

                // An empty line that sits before the last typed line is flagged here. Its whole
                // text comes back as one DELETE, and that counts as lost because isLast is false
                // for it.
                if (cr.CheckLength == 0)
                    cr.ErrorLineLose = 1;
                if (cr.CheckLength > cr.SourceLength)
                    cr.ErrorLineOver = 1;

                // 最後一個有輸入的行：原文尚未打到的尾端不算漏打
                CountDiff(cr, i == lastTyped);

                // Example: typo 1, lose 2, over 0 and invert 2 give ErrorLength 5.
                cr.ErrorLength = cr.ErrorTypoLength + cr.ErrorLoseLength + cr.ErrorOverLength + cr.ErrorInvertLength;
                // This is a percentage of the source line length, not of what was typed. For
                // example, 8 correct out of a 10-character line gives 80. An empty source line
                // gives 0, which avoids dividing by zero.
                cr.CorrectRate = cr.SourceLength == 0 ? 0 : Math.Round(cr.CorrectLength * 100.0 / cr.SourceLength, 2);

                correct += cr.CorrectLength;
                error += cr.ErrorLength;
                LS_CR.Add(cr);
            }

            MAXLENGTH = maxLength.ToString();
            TYPELENGTH = typeLength.ToString();
            CORRECT = correct.ToString();
            ERROR = error.ToString();
            // Example: correct 90 and error 10 give 10.
            PERCENT = (correct + error == 0) ? "0" : Math.Round(error * 100.0 / (correct + error), 2).ToString();
            // Example: 90 correct characters in 120 seconds gives 45. The result is cut down to a
            // whole number, not rounded.
            SPEED = (useSeconds <= 0) ? "0" : ((int)(correct * 60.0 / useSeconds)).ToString();
            // Example: correct 5 and error 8 give 0, not -3.
            GETSCORE = Math.Max(0, correct - error).ToString();

            TimeSpan t = TimeSpan.FromSeconds(useSeconds > 0 ? useSeconds : 0);
            // TotalHours is used so that times of 24 hours or more still show the full hour count.
            // Example: 3725 seconds gives 01:02:05.
            USETIME = string.Format("{0:D2}:{1:D2}:{2:D2}", (int)t.TotalHours, t.Minutes, t.Seconds);
        }

        /// <summary>
        /// 相鄰的刪除/插入：同長的部分是打錯字，多出的刪除是漏打，多出的插入是多打。
        /// 「刪 a、同 b、插 a」或「插 a、同 b、刪 a」(a、b 各一字) 是前後顛倒，這兩個字都算顛倒。
        /// isLast 時，結尾那一段多出的刪除是還沒打到的原文，不算漏打。
        /// </summary>
        private void CountDiff(CheckResult cr, bool isLast)
        {
            List<Diff> d = cr.lsDiff;
            int k = 0;
            while (k < d.Count)
            {
                // This swap test runs before the EQUAL check because the pattern starts on a
                // non-equal item. Example: source "ab" and typed "ba" may diff as DELETE "a",
                // EQUAL "b", INSERT "a"; all three are consumed, and 2 is added to the inverted
                // count.
                if (k + 2 < d.Count && d[k].operation != Operation.EQUAL && d[k + 1].operation == Operation.EQUAL
                    && d[k + 2].operation != Operation.EQUAL && d[k + 2].operation != d[k].operation
                    && d[k].text.Length == 1 && d[k + 1].text.Length == 1 && d[k].text == d[k + 2].text)
                {
                    cr.ErrorInvertLength += 2;
                    k += 3;
                    continue;
                }

                if (d[k].operation == Operation.EQUAL)
                {
                    cr.CorrectLength += d[k].text.Length;
                    k++;
                    continue;
                }

                int del = 0, ins = 0;
                // A run of adjacent DELETE and INSERT items is gathered in any order until the
                // next EQUAL item or the end of the list.
                while (k < d.Count && d[k].operation != Operation.EQUAL)
                {
                    if (d[k].operation == Operation.DELETE)
                        del += d[k].text.Length;
                    else
                        ins += d[k].text.Length;
                    k++;
                }
                // Example: del 3 and ins 1 give typo 1 and lose 2. Likewise, del 1 and ins 4 give
                // typo 1 and over 3.
                int typo = Math.Min(del, ins);
                cr.ErrorTypoLength += typo;
                // k == d.Count means this run ends the line. On the last typed line, the extra
                // deleted text is source the user has not reached yet, so it is not counted as
                // lost.
                if (!(isLast && k == d.Count))
                    cr.ErrorLoseLength += del - typo;
                cr.ErrorOverLength += ins - typo;
            }
        }

        private string MakeHtml()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"/><style>")
              .Append("body{font-family:'微軟正黑體',sans-serif;} del{color:red;} ins{color:blue;} td{padding:2px 8px;}")
              .Append("</style></head><body>");
            sb.Append("<table border=\"1\" cellspacing=\"0\">")
              .AppendFormat("<tr><td>使用時間</td><td>{0}</td></tr>", USETIME)
              .AppendFormat("<tr><td>錯誤率</td><td>{0}%</td></tr>", PERCENT)
              .AppendFormat("<tr><td>正確數</td><td>{0}</td></tr>", CORRECT)
              .AppendFormat("<tr><td>錯誤數</td><td>{0}</td></tr>", ERROR)
              .AppendFormat("<tr><td>速度每分約</td><td>{0} 個字</td></tr>", SPEED)
              .AppendFormat("<tr><td>成績</td><td>{0}</td></tr>", GETSCORE)
              .Append("</table><hr/>");
            foreach (CheckResult cr in LS_CR)
            {
                // SourceIndex starts at 0, so 1 is added to show line numbers starting at 1.
                sb.AppendFormat("<p>第 {0} 行　正確 {1}　打錯 {2}　漏打 {3}　多打 {4}　顛倒 {5}<br/>",
                    cr.SourceIndex + 1, cr.CorrectLength, cr.ErrorTypoLength, cr.ErrorLoseLength, cr.ErrorOverLength, cr.ErrorInvertLength);
                foreach (Diff d in cr.lsDiff)
                {
                    // The text is encoded so that characters such as < or & in either string show
                    // as text and do not break the markup.
                    string text = WebUtility.HtmlEncode(d.text);
                    switch (d.operation)
                    {
                        case Operation.DELETE:
                            sb.Append("<del>").Append(text).Append("</del>");
                            break;
                        case Operation.INSERT:
                            sb.Append("<ins>").Append(text).Append("</ins>");
                            break;
                        default:
                            sb.Append(text);
                            break;
                    }
                }
                sb.Append("</p>");
            }
            sb.Append("</body></html>");
            return sb.ToString();
        }
    }
}
