/*
 * Reads an exam result XML string, lists each graded description and its error messages in the
 * scrolling panel, and totals the deductions into the per-mark counts, section sums, final score
 * and pass text on this borderless form. The constructor stores the XML and fills the tester
 * labels from ClsPublic. The Load handler does nothing, so the result labels keep their designer
 * text until showResult runs. showResult reads the XML once, building panel labels and two
 * ReportItem lists, one for 合併列印 and one for 文書處理, and then tallies those lists into the labels.
 * getEtype2 reads the same string separately, looking only at examresult elements.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace _1TSeries
{
    public partial class showFinalResult : Form
    {
        /// <summary>
        /// Raw result XML shared by getEtype2 and showResult; an empty string makes both skip
        /// parsing, so every count and sum comes out zero.
        /// </summary>
        string XmlResult = "";

        /// <summary>
        /// InitializeComponent has to run before the label assignments below, because it is what
        /// creates lbName, lbStudentNum and lbStudentID.
        /// </summary>
        public showFinalResult(string XmlResult)
        {
            InitializeComponent();

            this.XmlResult = XmlResult;
            lbName.Text = ClsPublic.TesterName;
            lbStudentNum.Text = ClsPublic.TesterNum;
            lbStudentID.Text = ClsPublic.TesterID;
        }

        private void showFinalResult_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns 2 when two examresult subjectid attributes match T0001 or T0002, 0 or 1 from the
        /// last match when only one matches, and -1 when none match. For example, T0001 followed by
        /// T0002 gives a count of 2 and returns 2, while a lone T0002 returns 1. It reads the
        /// XmlResult field, not its argument.
        /// </summary>
        private int getEtype2(string gXmlResult)
        {
            int WpItemCount = 0;
            int getEtypeNum = -1;
            if (XmlResult != "")
            {
                XmlReader Reader = XmlReader.Create(new System.IO.StringReader(XmlResult));
                string tags = "";
                while (Reader.Read())
                {
                    XmlNodeType nType = Reader.NodeType;
                    if (nType == XmlNodeType.Element)
                    {
                        tags = Reader.Name.ToLower();
                        switch (tags)
                        {
                            case "examresult":
                                for (int i = 0; i < Reader.AttributeCount; i++)
                                {
                                    Reader.MoveToAttribute(i);

                                    switch (Reader.Name.ToLower())
                                    {
                                        case "subjectid":
                                            switch (Reader.Value)
                                            {
                                                case "T0001":
                                                    WpItemCount++;
                                                    getEtypeNum = 0;
                                                    break;
                                                case "T0002":
                                                    WpItemCount++;
                                                    getEtypeNum = 1;
                                                    break;
                                            }
                                            break;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // A count of three or more returns the last match's index rather than 2, because only
            // exactly two is tested.
            if (WpItemCount == 2) return 2;
            else return getEtypeNum;
        }

        /// <summary>
        /// Parses XmlResult and lists every description and error in vqContainer. It then fills the
        /// per-mark counts, section sums, total and pass text. Any exception clears those labels and
        /// shows its message, so no designer text such as "100" and "合格" stays as a result.
        /// </summary>
        public void showResult()
        {
            try
            {
                // This starting value is replaced at the end of parsing by one based on the
                // subsubject headings actually read.
                int getEtype = getEtype2(XmlResult);

                // subjectID routes each description and deduction to WpInfo/WpSubSum for T0001 or
                // TpInfo/TpSubSum for T0002; while it is still empty, nothing is recorded in
                // either.
                string subjectID = "";
                // Scores holds the most recent item's scores attribute and is reused for every
                // error until the next item element replaces it.
                string Scores = "";
                string textDesc = "";
                string ErrMsg = "";
                // errCount counts the errors seen since the last description, so only the first
                // error under most marks deducts.
                int errCount = 0;
                int WpSubSum = 0;
                int TpSubSum = 0;
                // vq_X is the y position of the next row in the panel; each added row moves it
                // down.
                int vq_X = 10;
                int subsCounts = 0;
                // subTestCounts is 0 after a 合併列印 heading, 1 after 文書處理, and -1 if neither
                // appears; subsCounts counts those headings.
                int subTestCounts = -1;
                List<ReportItem> WpInfo = new List<ReportItem>();
                List<ReportItem> TpInfo = new List<ReportItem>();

                // Clearing first keeps a second call from stacking new rows on top of the old
                // ones.
                vqContainer.Controls.Clear();

                if (XmlResult != "")
                {
                    XmlReader Reader = XmlReader.Create(new System.IO.StringReader(XmlResult));
                    string tags = "";
                    while (Reader.Read())
                    {
                        XmlNodeType nType = Reader.NodeType;
                        if (nType == XmlNodeType.Element)
                        {
                            tags = Reader.Name.ToLower();
                            switch (tags)
                            {
                                case "subject":
                                    for (int i = 0; i < Reader.AttributeCount; i++)
                                    {
                                        Reader.MoveToAttribute(i);

                                        switch (Reader.Name.ToLower())
                                        {
                                            case "totaltime":
                                                break;

                                            // Replaces the designer heading in label2 with the
                                            // subject name from the XML.
                                            case "subjectname":
                                                label2.Text = Reader.Value;
                                                break;

                                        }
                                    }
                                    break;

                                case "subsubject":
                                    for (int i = 0; i < Reader.AttributeCount; i++)
                                    {
                                        Reader.MoveToAttribute(i);

                                        switch (Reader.Name.ToLower())
                                        {
                                            case "subjectname":
                                                switch (Reader.Value)
                                                {
                                                    case "合併列印":
                                                        Label TitleWord = new Label();
                                                        TitleWord.AutoSize = true;
                                                        TitleWord.Text = "【合併列印】";
                                                        TitleWord.Font = new Font("微軟正黑體", 15, FontStyle.Bold);
                                                        // This heading is placed at a fixed y of 10, while
                                                        // the 文書處理 heading uses the running vq_X.
                                                        TitleWord.Location = new Point(10, 10);
                                                        vqContainer.Controls.Add(TitleWord);
                                                        vq_X += 30;
                                                        subTestCounts = 0;
                                                        subjectID = "T0001";
                                                        subsCounts++;
                                                        break;

                                                    case "文書處理":
                                                        Label TitleWord2 = new Label();
                                                        TitleWord2.AutoSize = true;
                                                        TitleWord2.Text = "【文書處理】";
                                                        TitleWord2.Font = new Font("微軟正黑體", 15, FontStyle.Bold);
                                                        TitleWord2.Location = new Point(10, vq_X);
                                                        vqContainer.Controls.Add(TitleWord2);
                                                        vq_X += 30;
                                                        subjectID = "T0002";
                                                        subsCounts++;
                                                        subTestCounts = 1;
                                                        break;
                                                }
                                                break;
                                        }
                                    }
                                    break;

                                case "category":
                                    for (int i = 0; i < Reader.AttributeCount; i++)
                                    {
                                        Reader.MoveToAttribute(i);

                                        switch (Reader.Name.ToLower())
                                        {
                                            case "categoryid":
                                                // Finds the index just after the last 'q' and the
                                                // index of the last 'c', then takes the digits
                                                // between them starting at index 1. For example,
                                                // "q3c1" gives qPos 1 and cPos 2, so it reads "3"
                                                // and shows 題組三; "q12c3" reads "12" and shows 題組十二.
                                                int qPos = 0, cPos = 0, numLen = 0, idx = 0;
                                                for (idx = 0; idx < Reader.Value.Length; idx++)
                                                {
                                                    if (Reader.Value.Substring(idx, 1) == "q") qPos = idx + 1;
                                                    if (Reader.Value.Substring(idx, 1) == "c") cPos = idx;
                                                }
                                                numLen = cPos - qPos;
                                                // If there is no 'c' the length goes negative, and
                                                // non-digits fail to convert; both throw into the
                                                // catch below.
                                                int groupNum = Convert.ToInt16(Reader.Value.Substring(1, numLen));
                                                questionNum.Text = "題組" + toChineseNum(Convert.ToInt16(groupNum));
                                                break;
                                        }
                                    }
                                    break;

                                case "item":
                                    for (int i = 0; i < Reader.AttributeCount; i++)
                                    {
                                        Reader.MoveToAttribute(i);

                                        switch (Reader.Name.ToLower())
                                        {
                                            // Scores is overwritten per item, and an item without
                                            // a scores attribute leaves the previous value in
                                            // place.
                                            case "scores":
                                                Scores = "";
                                                Scores = Reader.Value;
                                                break;
                                        }
                                    }
                                    break;

                                case "textdesc":
                                    for (int i = 0; i < Reader.AttributeCount; i++)
                                    {
                                        Reader.MoveToAttribute(i);

                                        switch (Reader.Name.ToLower())
                                        {
                                            case "text":
                                                // Each description becomes a bold row in the panel
                                                // and starts a new ReportItem in the current
                                                // section's list. Its first character is the mark
                                                // that decides how the following errors are scored
                                                // and counted.
                                                Label descText = new Label();
                                                descText.Font = new Font("微軟正黑體", 12, FontStyle.Bold);
                                                descText.AutoSize = true;
                                                descText.Text = Reader.Value;
                                                descText.Location = new Point(10, vq_X);
                                                vqContainer.Controls.Add(descText);
                                                vq_X += descText.Height + 5;
                                                // Resetting here makes the next error the first one
                                                // under this description, so it always takes a
                                                // deduction.
                                                errCount = 0;

                                                switch (subjectID)
                                                {
                                                    case "T0001":
                                                        WpInfo.Add(new ReportItem());
                                                        WpInfo[WpInfo.Count - 1].DescText = descText.Text;
                                                        break;
                                                    case "T0002":
                                                        TpInfo.Add(new ReportItem());
                                                        TpInfo[TpInfo.Count - 1].DescText = descText.Text;
                                                        break;
                                                }

                                                if (Reader.Value.Length > 0) textDesc = Reader.Value.Substring(0, 1);
                                                break;
                                        }
                                    }
                                    break;

                                case "errmsg":
                                    for (int i = 0; i < Reader.AttributeCount; i++)
                                    {
                                        Reader.MoveToAttribute(i);

                                        switch (Reader.Name.ToLower())
                                        {
                                            // Each error shows as a red row under its description
                                            // and is appended to the newest ReportItem of the
                                            // current section. An error before any description in
                                            // that section finds an empty list and throws into the
                                            // catch.
                                            case "value":
                                                Label errMsg = new Label();
                                                errMsg.Font = new Font("微軟正黑體", 11);
                                                errMsg.ForeColor = Color.FromArgb(243, 40, 54);
                                                errMsg.AutoSize = true;
                                                errMsg.Text = Reader.Value;
                                                errMsg.Location = new Point(10, vq_X);
                                                vqContainer.Controls.Add(errMsg);
                                                // Index 0 puts the error label at the front of the
                                                // panel's z-order.
                                                vqContainer.Controls.SetChildIndex(errMsg, 0);
                                                ErrMsg = Reader.Value;

                                                switch (subjectID)
                                                {
                                                    case "T0001":
                                                        WpInfo[WpInfo.Count - 1].ErrMsg.Add(Reader.Value);
                                                        break;
                                                    case "T0002":
                                                        TpInfo[TpInfo.Count - 1].ErrMsg.Add(Reader.Value);
                                                        break;
                                                }

                                                // This reduces to: errCount is 0, or the mark is △
                                                // or ●. △ always deducts 5 and ● always deducts 10
                                                // per error; other marks deduct the item's Scores
                                                // once, on the first error. For example, ● with two
                                                // errors gives -20, and ★ with three errors and
                                                // scores "-20" gives -20.
                                                if (!(errCount != 0 && !(textDesc == "△")) || textDesc == "●")
                                                {
                                                    if (textDesc == "△") Scores = "-5";
                                                    else if (textDesc == "●") Scores = "-10";

                                                    Label scoreText = new Label();
                                                    scoreText.Font = new Font("微軟正黑體", 15);
                                                    scoreText.ForeColor = Color.FromArgb(255, 0, 0);
                                                    scoreText.AutoSize = true;
                                                    scoreText.Text = Scores;
                                                    // The score is drawn on the same row as the error, 5
                                                    // pixels to the right of the error text's measured
                                                    // width.
                                                    scoreText.Location = new Point(10 + TextRenderer.MeasureText(errMsg.Text, errMsg.Font).Width + 5, vq_X);
                                                    vqContainer.Controls.Add(scoreText);

                                                    switch (subjectID)
                                                    {
                                                        case "T0001":
                                                            // An empty or non-numeric Scores throws
                                                            // FormatException here, which the catch turns into
                                                            // cleared labels and a message box.
                                                            WpSubSum += Convert.ToInt32(Scores);
                                                            break;
                                                        case "T0002":
                                                            TpSubSum += Convert.ToInt32(Scores);
                                                            break;
                                                    }
                                                }
                                                // vq_X moves down only after the score label is
                                                // placed, so the error and its score share one row.
                                                vq_X += errMsg.Height + 5;
                                                errCount++;
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }


                // Two recognized headings, even the same name twice, mean the combined exam (2);
                // otherwise the single section's 0 or 1 is used, or -1 when there was none.
                if (subsCounts == 2) getEtype = 2;
                else getEtype = subTestCounts;

                int iStar3 = 0;
                int iDCircle3 = 0;
                int iCircle3 = 0;
                int iSharp3 = 0;
                int subCounts3 = 0;
                // Only descriptions that received at least one error are tallied. ★, ●, ◎ and ※
                // count once per description, while △ adds every error. For example, a △ with
                // three errors adds 3 to lbTriangle3, but a ● with three errors adds 1 to
                // lbCircle3.
                for (int i = 0; i < WpInfo.Count; i++)
                {
                    if (WpInfo[i].ErrMsg.Count > 0 && WpInfo[i].DescText.Length > 0)
                    {
                        switch (WpInfo[i].DescText.Substring(0, 1))
                        {
                            case "★": iStar3++; break;
                            case "●": iCircle3++; break;
                            case "◎": iDCircle3++; break;
                            case "※": iSharp3++; break;
                            case "△":
                                subCounts3 += WpInfo[i].ErrMsg.Count;
                                break;
                        }
                    }
                }
                // The ● count goes to lbCircle3 and the ◎ count to lbDCircle3.
                lbStar3.Text = iStar3.ToString();
                lbDCircle3.Text = iDCircle3.ToString();
                lbCircle3.Text = iCircle3.ToString();
                lbTriangle3.Text = subCounts3.ToString();
                lbSharp3.Text = iSharp3.ToString();

                int iStar4 = 0;
                int iDCircle4 = 0;
                int iCircle4 = 0;
                int iSharp4 = 0;
                int subCounts4 = 0;
                // Same tally as above, for the 文書處理 list and its row of labels.
                for (int i = 0; i < TpInfo.Count; i++)
                {
                    if (TpInfo[i].ErrMsg.Count > 0 && TpInfo[i].DescText.Length > 0)
                    {
                        switch (TpInfo[i].DescText.Substring(0, 1))
                        {
                            case "★": iStar4++; break;
                            case "●": iCircle4++; break;
                            case "◎": iDCircle4++; break;
                            case "※": iSharp4++; break;
                            case "△":
                                subCounts4 += TpInfo[i].ErrMsg.Count;
                                break;
                        }
                    }
                }
                lbStar4.Text = iStar4.ToString();
                lbDCircle4.Text = iDCircle4.ToString();
                lbCircle4.Text = iCircle4.ToString();
                lbTriangle4.Text = subCounts4.ToString();
                lbSharp4.Text = iSharp4.ToString();

                // The 合併列印 sum is capped at -30 unless the type is 0 or 1, so it is also capped
                // for -1. For example, -45 shows "-30" and -20 shows "-20".
                if(getEtype == 0 || getEtype == 1) lbSum3.Text = WpSubSum.ToString();
                else lbSum3.Text = WpSubSum > -30 ? WpSubSum.ToString() : "-30";

                // The 文書處理 sum is never capped.
                lbSum4.Text = TpSubSum.ToString();
                // The two sums are read back from their label text, so the -30 cap carries into
                // the total.
                lbTotalSubs.Text = (Convert.ToInt32(lbSum3.Text) + Convert.ToInt32(lbSum4.Text)).ToString();
                // The score is 100 plus the (negative) deductions, floored at 0. For example, -30
                // and -50 give -80, so the score is 20; deductions of -130 give 0.
                int ScoresSum = (100 + Convert.ToInt32(lbTotalSubs.Text));
                if (ScoresSum < 0) lbTotalScores.Text = "0";
                else lbTotalScores.Text = ScoresSum.ToString();
                lbDate.Text = DateTime.Now.ToShortDateString();

                // Only the failing text is set here; a passing score keeps the designer's 合格.
                if (Convert.ToInt32(lbTotalScores.Text) < 60) lbPassText.Text = "不合格";                        

                // A type of -1 matches no case, so lbMerge and lbWord keep their designer text.
                switch (getEtype)
                {
                    case 0:  lbMerge.Text = "單一測驗扣分無上限";  lbWord.Text = "";           break;
                    case 1:  lbMerge.Text = "";           lbWord.Text = "無扣分上限";  break;
                    case 2:  lbMerge.Text = "扣分上限30分";  lbWord.Text = "無扣分上限";  break;
                }
            }
            catch (Exception ex)
            {
                // The name, date and panel rows are left as they are; only the computed labels and
                // the pass text are blanked before the message is shown.
                foreach (Label lb in new Label[] { lbStar3, lbStar4, lbDCircle3, lbDCircle4, lbCircle3, lbCircle4, lbTriangle3, lbTriangle4, lbSharp3, lbSharp4, lbSum3, lbSum4, lbTotalSubs, lbTotalScores, lbPassText })
                    lb.Text = "";
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Covers 1 to 15; any other number returns an empty string, so the heading reads just 題組.
        /// </summary>
        string toChineseNum(int i)
        {
            switch (i)
            {
                case 1: return "一";
                case 2: return "二";
                case 3: return "三";
                case 4: return "四";
                case 5: return "五";
                case 6: return "六";
                case 7: return "七";
                case 8: return "八";
                case 9: return "九";
                case 10: return "十";
                case 11: return "十一";
                case 12: return "十二";
                case 13: return "十三";
                case 14: return "十四";
                case 15: return "十五";
                default: return "";
            }
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void showFinalResult_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border or title bar, so a mouse-down on its body is passed to
            // ClsPublic.Move_Form with this form and the event arguments.
            ClsPublic.Move_Form(this, e);
        }

        /// <summary>
        /// One graded description together with the error messages recorded under it. The tally
        /// loops use DescText's first character to pick the mark and ErrMsg.Count to count △
        /// errors.
        /// </summary>
        public class ReportItem
        {
            int Index = 0;
            public string DescText = "";
            public List<string> ErrMsg = new List<string>();
        }
    }
}
