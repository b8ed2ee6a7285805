/*
 * Shows per-attachment grading results and builds the score XML from the same data. Both the
 * constructor and getResultXml start from the stored step list. For each step they ask
 * getQuestionResults for every scoring item with its matched errors, then use getItemScore for the
 * item's deduction. The form shows one total over all steps. The XML instead scores each step on
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using TORSALIO.Systems.QCreator.Professional;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 載入評分的結果：列出每個附件的評分項目與扣分，並產生成績 XML（格式同 M01WP002 的 getResultXml）。
    /// </summary>
    public partial class frmShowLoadResult : Form
    {
        /// <summary>
        /// Copy of the list given to the constructor; getResultXml reads it again later, so changes
        /// to the caller's list afterwards do not show up.
        /// </summary>
        private List<CustomScript.StepResult> lsSR = null;

        /// <summary>
        /// One scoring item of a step: ID and text come from the script list, and lsRI holds the
        /// errors matched to that ID (empty when nothing went wrong).
        /// </summary>
        public class QuestionResult
        {
            public string QuestionID = "";
            public string QuestionText = "";
            public List<ResultInfo> lsRI = null;
            public QuestionResult(string QuestionID_, string QuestionText_, List<ResultInfo> lsRI_)
            {
                QuestionID = QuestionID_;
                QuestionText = QuestionText_;
                lsRI = lsRI_;
            }
        }

        public frmShowLoadResult(List<CustomScript.StepResult> lsSR_)
        {
            InitializeComponent();
            Icon = Properties.Resources.LaborPro_icon;
            // Each step becomes a list-view group; an item with no errors gets one "0/正確" row,
            // otherwise one row per error with the item text only on the first.
            lsSR = new List<CustomScript.StepResult>(lsSR_);

            int total = 0;
            for (int x = 0; x < lsSR.Count; x++)
            {
                ListViewGroup group = new ListViewGroup(getStepName(lsSR[x].StepID));
                lvResult.Groups.Add(group);
                foreach (QuestionResult qr in getQuestionResults(lsSR[x]))
                {
                    int score = getItemScore(qr);
                    total += score;
                    if (qr.lsRI.Count == 0)
                        lvResult.Items.Add(new ListViewItem(new string[] { qr.QuestionText, "0", "正確" }, group));
                    for (int i = 0; i < qr.lsRI.Count; i++)
                        lvResult.Items.Add(new ListViewItem(new string[] { i == 0 ? qr.QuestionText : "", qr.lsRI[i].TotalScores.ToString(), qr.lsRI[i].ErrMsg }, group));
                }
            }
            // Deductions are negative, so 100 is added once for all steps; e.g. -5 and -10 give
            // 85, and anything at or below -100 shows as 0.
            total += 100;
            lbScore.Text = "分　　數：" + (total < 0 ? 0 : total);
        }

        /// <summary>
        /// 附件名稱：S1201 → 題組一附件二（試算表），T1201 → 題組一附件二（文書）
        /// </summary>
        private static string getStepName(string StepID)
        {
            string[] num = { "○", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
            // IDs shorter than three characters or without digits at positions 1 and 2 come back
            // unchanged; a null StepID throws.
            if (StepID.Length < 3 || !char.IsDigit(StepID[1]) || !char.IsDigit(StepID[2]))
                return StepID;
            // Digits index the numeral table; e.g. "T3401" gives 題組三附件四（文書）, and any first letter
            // other than S counts as 文書.
            return "題組" + num[StepID[1] - '0'] + "附件" + num[StepID[2] - '0'] + (StepID.ToUpper().StartsWith("S") ? "（試算表）" : "（文書）");
        }

        /// <summary>
        /// 每個評分項目都列出（沒有錯誤者為 0 分），結果依 QuestionId 歸到所屬項目。
        /// </summary>
        private static List<QuestionResult> getQuestionResults(CustomScript.StepResult sr)
        {
            List<QuestionResult> lsSRST = new List<QuestionResult>();
            List<ListItem> lsScriptId = ProQuestionExtractor.getfullScriptId(sr.StepID.ToUpper());
            for (int j = 0; j < lsScriptId.Count; j++)
                lsSRST.Add(new QuestionResult(lsScriptId[j].Id, lsScriptId[j].Text, new List<ResultInfo>()));
            for (int j = 0; j < sr.lsRI.Count; j++)
                for (int i = 0; i < lsSRST.Count; i++)
                    if (sr.lsRI[j].QuestionId == lsSRST[i].QuestionID)
                    {
                        // A new ResultInfo is built so the △ override below does not change the
                        // step's own result list.
                        ResultInfo ri = new ResultInfo(sr.lsRI[j].ErrMsg, sr.lsRI[j].TotalScores, sr.lsRI[j].location);
                        ri.QuestionId = lsSRST[i].QuestionID;
                        // △ 項目每個錯誤扣 5 分
                        if (lsSRST[i].QuestionText.StartsWith("△"))
                            ri.TotalScores = -5;
                        lsSRST[i].lsRI.Add(ri);
                    }
            return lsSRST;
        }

        /// <summary>
        /// 項目分數為扣分總和；★、◎ 項目只計第一個錯誤的扣分。
        /// </summary>
        private static int getItemScore(QuestionResult qr)
        {
            // E.g. a ★ item with errors -10 and -3 scores -10; a plain item with the same errors
            // scores -13.
            if (qr.lsRI.Count > 0 && (qr.QuestionText.StartsWith("★") || qr.QuestionText.StartsWith("◎")))
                return qr.lsRI[0].TotalScores;
            int score = 0;
            foreach (ResultInfo ri in qr.lsRI)
                score += ri.TotalScores;
            return score;
        }

        private static string encode(string text)
        {
            // Markup characters become full-width look-alikes before HtmlEncode, so the text
            // cannot end the double-quoted attributes it is inserted into.
            return System.Net.WebUtility.HtmlEncode(text.Replace("&", "＆").Replace("<", "＜").Replace(">", "＞").Replace("\"", "＂").Replace("'", "’"));
        }

        /// <summary>
        /// 成績 XML：subject（科目名稱留 %SUBJECTNAME% 由呼叫端替換）→ 每個附件一個 subsubject → category/item/errmsg。
        /// 每個 item 最多列 10 個錯誤，其餘合併為一筆。
        /// </summary>
        public string getResultXml()
        {
            string version = new AssemblyName(Assembly.GetExecutingAssembly().FullName).Version.ToString().Replace(".", "");
            string tStringTMP1 = @"<subject TotalTime=""0"" SubjectID=""T0011"" SubjectName=""%SUBJECTNAME%"" version=""" + version + @""">%SUBJECT%</subject>";
            string Result = "";
            for (int x = 0; x < lsSR.Count; x++)
            {
                string tStringTMP2 = @"<subsubject totaltime=""0"" subjectid=""%SUBJECTID%"" subjectname=""%SUBJECTNAME%"" totalscores=""%SCORES%"">%EXAMRESULTS%</subsubject>";
                string tStringTMP3_1 = @"<category categoryId=""%CATEGORYID%"" OKQty=""%OK%"" NGQty=""%NG%"">%QUESTION%</category>";
                string tStringTMP4 = @"<item id=""%ID%"" scores=""%SCORES%""><textdesc text=""%TEXTDESC%""></textdesc>%ERRMSG%</item>";
                string tStringTMP4_1 = @"<errmsg value=""%ERRMSG%"" errscore=""%ERRSCORE%""/>";
                string tStringTMP3_TMP = "";
                int tScores_1 = 0;
                // Each scoring item becomes its own category holding a single item element.
                foreach (QuestionResult qr in getQuestionResults(lsSR[x]))
                {
                    string errs = "";
                    int tScore_2 = 0, n = 0;
                    // Only the first ten errors are written out; e.g. 13 errors give ten errmsg
                    // elements plus one summary saying 3 more, whose errscore is the sum of those
                    // three.
                    for (int i = 0; i < qr.lsRI.Count; i++)
                    {
                        if (i < 10)
                            errs += tStringTMP4_1.Replace("%ERRMSG%", encode(qr.lsRI[i].ErrMsg)).Replace("%ERRSCORE%", qr.lsRI[i].TotalScores.ToString());
                        else
                        {
                            n++;
                            tScore_2 += qr.lsRI[i].TotalScores;
                        }
                    }
                    if (n > 0)
                        errs += tStringTMP4_1.Replace("%ERRMSG%", "....... 等，還有 " + n.ToString() + " 項錯誤").Replace("%ERRSCORE%", tScore_2.ToString());
                    int tScore_1 = getItemScore(qr);
                    // A nonzero deduction marks the category NG=1, OK=0; zero marks it OK=1, NG=0.
                    bool m_pass = tScore_1 != 0;
                    string item = tStringTMP4.Replace("%ID%", qr.QuestionID).Replace("%TEXTDESC%", encode(qr.QuestionText)).Replace("%ERRMSG%", errs).Replace("%SCORES%", tScore_1.ToString());
                    tStringTMP3_TMP += tStringTMP3_1.Replace("%CATEGORYID%", qr.QuestionID).Replace("%OK%", m_pass ? "0" : "1").Replace("%NG%", m_pass ? "1" : "0").Replace("%QUESTION%", item);
                    tScores_1 += tScore_1;
                }
                // Per step: -30 gives 70, while -100 or lower gives 0.
                int scores = tScores_1 > -100 ? 100 + tScores_1 : 0;
                Result += tStringTMP2.Replace("%SUBJECTID%", lsSR[x].StepID).Replace("%SUBJECTNAME%", getStepName(lsSR[x].StepID))
                    .Replace("%SCORES%", scores.ToString()).Replace("%EXAMRESULTS%", tStringTMP3_TMP);
            }
            return tStringTMP1.Replace("%SUBJECT%", Result);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
