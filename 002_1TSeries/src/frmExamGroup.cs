/*
 * Lists the exams described in a delimited text record as grid rows and opens the matching test
 * menu form for the row whose enter column is clicked. The constructor parses the text once, fills
 * the visible name, subject and range columns plus the hidden id and rule columns, and copies
 * student and teacher fields into ClsPublic. The click handler reads those hidden columns back,
 * shows the subject's menu form modally while this form is hidden, and stores any non-empty result
 * in ExamResult before closing. The remaining handlers swap the enter image and cursor on hover,
 * outline selected rows, and let the borderless form be dragged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace _1TSeries
{
    public partial class frmExamGroup : Form
    {
        /// <summary>
        /// True between a mouse press and release on the form or the welcome label; MouseMove moves
        /// the window only while it is set.
        /// </summary>
        bool MouseMoveDown = false;
        /// <summary>
        /// Press position in the pressing control's own coordinates, used as the origin for drag
        /// offsets.
        /// </summary>
        Point MouseDownPoint = new Point(0, 0);
        /// <summary>
        /// Stays empty unless a child menu form returned a non-empty result; the caller reads it
        /// after this form closes.
        /// </summary>
        public string ExamResult = "";
        /// <summary>
        /// Subject label of the last row whose enter cell was clicked.
        /// </summary>
        public string Subject = "";

        /// <summary>
        /// 題組名稱
        /// </summary>
        public frmExamGroup(string data)
        {
            InitializeComponent();
            this.Icon = Properties.Resources._1T_Labor;
            ExamResult = "";
            // Strips the prefix, then splits into one record per exam on "$$"; each record is
            // split below on single '$' into key:value fields, e.g.
            // examid:12$examname:Intro$subjectid:T0001$examrule:e=2$stuname:...$teaid:...$stuid:...
            string[] exams = data.Replace("ExamData:", "").Split(new string[] { "$$" }, StringSplitOptions.None);
            //加入測驗群組
            this.GrdCourceList.Rows.Clear();
            foreach (string s in exams)
            {
                // Empty pieces, such as the one after a trailing "$$", add no row.
                if (s.Length == 0) continue;
                List<string> exam = s.Split('$').ToList();
                GrdCourceList.Rows.Add();
                // Index of the row just added, so each record writes only to its own row.
                int rows = GrdCourceList.Rows.Count - 1;
                // Each field value is the text after the first colon, and before a second colon if
                // there is one.
                GrdCourceList.Rows[rows].Cells["ColNo"].Value = exam.Find(n => n.StartsWith("examid:")).Split(':').GetValue(1).ToString();
                GrdCourceList.Rows[rows].Cells["ColCourseName"].Value = exam.Find(n => n.StartsWith("examname:")).Split(':').GetValue(1).ToString();
                string mode = string.Empty;
                // Subject id T0001 gives the first subject label; any other id gives the second.
                string subject = exam.Find(n => n.StartsWith("subjectid:")).Split(':').GetValue(1).ToString() == "T0001" ? "丙軟" : "乙軟";
                string examrule = exam.Find(n => n.StartsWith("examrule:")).Split(':').GetValue(1).ToString();
                GrdCourceList.Rows[rows].Cells["ColRule"].Value = examrule;
                switch (subject)
                {
                    case "丙軟":
                        // For this subject the rule is a comma list of key=number pairs: e=N
                        // appends str[N], q=N appends a group label numbered N+1, so "e=2,q=0"
                        // yields str[2] followed by group one; other keys append nothing.
                        string[] str = { "合併列印", "文書處理 ", "完整題組", "目錄製作" };
                        string[] ary = examrule.Split(',');
                        for (int n = 0; n < ary.Length; n++)
                        {
                            var r1 = ary[n];
                            var type = r1.Split('=');
                            var code = Convert.ToInt16(type[1]);
                            mode += type[0].Equals("e") ? str[code] : type[0].Equals("q") ? " 題組" + transformText(code + 1) : "";
                        }
                        break;
                    case "乙軟":
                        String[] exam_rule = examrule.Split(',');
                        // Rules with fewer than two comma parts leave mode empty.
                        if (exam_rule.Length >= 2)
                        {
                            // Without sid=, the first part packs a type letter, a one-digit group
                            // index and an optional one-digit attachment number; sid=S21 gives
                            // type S, index 2, group 1, while sid=A3 gives group -1.
                            exam_rule[0] = exam_rule[0].Replace("sid=", "");
                            string type = exam_rule[0].Substring(0, 1);
                            int index = Convert.ToInt16(exam_rule[0].Substring(1, 1));
                            int group = -1;
                            if (exam_rule[0].Length > 2) group = Convert.ToInt16(exam_rule[0].Substring(2, 1));
                            string timelimit = string.Empty;
                            // The third part holds seconds and is shown in whole minutes by
                            // integer division: time=1800 gives 30, time=90 gives 1; with only two
                            // parts the minutes text stays empty.
                            if (exam_rule.Length >= 3) timelimit = (Convert.ToInt16(exam_rule[2].Replace("time=", "")) / 60).ToString();
                            // Type S with attachment 0 is the preparatory Excel step; A, L and E
                            // describe whole-attachment work; everything else, including S with a
                            // non-zero attachment, falls to the last branch.
                            if (type.Equals("S") && group == 0)
                            {
                                mode = $"題組{transformText(index)} 前置作業 Excel資料彙整 考試時間{timelimit}分鐘";
                            }
                            else if (type.Equals("A"))
                            {
                                mode = $"題組{transformText(index)} 全部附件 Word附件上傳";
                            }
                            else if (type.Equals("L"))
                            {
                                mode = $"題組{transformText(index)} 全部附件 Excel附件上傳";
                            }
                            else if (type.Equals("E"))
                            {
                                mode = $"題組{transformText(index)} 全部附件 Excel資料整理 考試時間{timelimit}分鐘";
                            }
                            else
                            {
                                // Here S means Excel tidying with a time limit and any other type
                                // means a Word upload; S21 with time=1800 gives group two,
                                // attachment one, 30 minutes.
                                mode = $"題組{transformText(index)} 附件{transformText(group)} {(type.Equals("S") ? "Excel資料整理 考試時間" + timelimit + "分鐘" : "Word附件上傳")}";
                            }
                        }
                        break;
                }
                GrdCourceList.Rows[rows].Cells["ColSubject"].Value = subject;
                GrdCourceList.Rows[rows].Cells["ColRange"].Value = mode;
                // Once the first record replaces the marker text, later records find nothing to
                // replace, so the label keeps the first student name.
                lbWelcome.Text = lbWelcome.Text.Replace("OOO", exam.Find(n => n.StartsWith("stuname:")).Split(':').GetValue(1).ToString());
                // Every record overwrites these shared values, so the last record's student and
                // teacher ids are the ones kept.
                ClsPublic.StudentName = exam.Find(n => n.StartsWith("stuname:")).Split(':').GetValue(1).ToString();
                ClsPublic.TeacherID = exam.Find(n => n.StartsWith("teaid:")).Split(':').GetValue(1).ToString();
                ClsPublic.StudentID = exam.Find(n => n.StartsWith("stuid:")).Split(':').GetValue(1).ToString();
            }
        }

        private void GrdCourceList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header-row and row-header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            string No = GrdCourceList.Rows[e.RowIndex].Cells["ColNo"].Value.ToString();
            string columnHeader = GrdCourceList.Columns[e.ColumnIndex].HeaderText;
            // The match is on header text, not column name; only the enter column acts.
            switch (columnHeader)
            {
                case "進入":
                    GrdCourceList.Rows[e.RowIndex].Selected = true;
                    // Published through ClsPublic for the menu form and later steps.
                    ClsPublic.ExaminationGroupID = GrdCourceList.Rows[e.RowIndex].Cells["ColNo"].Value.ToString();
                    ClsPublic.ExaminationName = GrdCourceList.Rows[e.RowIndex].Cells["ColCourseName"].Value.ToString();
                    Subject = GrdCourceList.Rows[e.RowIndex].Cells["ColSubject"].Value.ToString();
                    string examrule = GrdCourceList.Rows[e.RowIndex].Cells["ColRule"].Value.ToString();
                    switch (Subject)
                    {
                        case "丙軟":
                            // Hide is queued rather than called, so it runs once the modal
                            // dialog's message loop starts; ShowDialog then blocks until the menu
                            // form closes, and the queued Show brings this form back.
                            this.BeginInvoke((Action)(() => this.Hide()));
                            frmTestMenuC_Offline frmTestMenuC = new frmTestMenuC_Offline(examrule, ClsPublic.StudentName);
                            frmTestMenuC.ShowDialog();
                            this.BeginInvoke((Action)(() => this.Show()));
                            // A non-empty result ends the selection: it is copied up and this form
                            // closes; otherwise the list stays open for another choice.
                            if (frmTestMenuC.ExamResult.Length > 0)
                            {
                                ExamResult = frmTestMenuC.ExamResult;
                                this.Close();
                            }
                            break;
                        case "乙軟":
                            this.BeginInvoke((Action)(() => this.Hide()));
                            frmTestMenuB_Offline frmTestMenuB = new frmTestMenuB_Offline(examrule, ClsPublic.StudentName);
                            frmTestMenuB.ShowDialog();
                            this.BeginInvoke((Action)(() => this.Show()));
                            if (frmTestMenuB.ExamResult.Length > 0)
                            {
                                ExamResult = frmTestMenuB.ExamResult;
                                this.Close();
                            }
                            break;

                    }
                    break;
            }
        }

        private void GrdCourceList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            // Hand cursor only over the enter column, arrow elsewhere.
            string columnHeader = GrdCourceList.Columns[e.ColumnIndex].HeaderText;
            DataGridView dg = sender as DataGridView;
            if (columnHeader == "進入")
                dg.Cursor = Cursors.Hand;
            else
                dg.Cursor = Cursors.Arrow;
        }

        private void GrdCourceList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 3-pixel pink border around selected rows after the default painting.
            if (GrdCourceList.Rows[e.RowIndex].Selected)
            {
                using (Pen p = new Pen(Color.Pink))
                {
                    int borderWidth = 3;

                    p.Width = borderWidth;

                    // A pen stroke is centred on its line, so the rectangle is inset by half the
                    // width (3/2 = 1) and shrunk by the full width; a row 772 wide gives a
                    // 769-wide rectangle starting one pixel in.
                    int x = e.RowBounds.Left + (borderWidth / 2);
                    int y = e.RowBounds.Top + (borderWidth / 2);
                    int w = e.RowBounds.Width - borderWidth;
                    int h = e.RowBounds.Height - borderWidth;

                    e.Graphics.DrawRectangle(p, x, y, w, h);
                }
            }
        }

        private void GrdCourceList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The cursor reset comes before the index check so leaving header cells also restores
            // the arrow.
            DataGridView dg = sender as DataGridView;
            dg.Cursor = Cursors.Arrow;

            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            string columnHeader = GrdCourceList.Columns[e.ColumnIndex].HeaderText;
            if (columnHeader == "進入")
            {
                DataGridViewImageCell c = (DataGridViewImageCell)GrdCourceList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Restores the normal image that CellMouseMove replaced with the hover image.
                GrdCourceList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Properties.Resources.offline_a04_btn_enter;
            }
        }

        private void GrdCourceList_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            string columnHeader = GrdCourceList.Columns[e.ColumnIndex].HeaderText;
            if (columnHeader == "進入")
            {
                DataGridViewImageCell c = (DataGridViewImageCell)GrdCourceList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Set on every move inside an enter cell; CellMouseLeave swaps it back.
                GrdCourceList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Properties.Resources.offline_a04_btn_enter_hover;
            }
        }

        /// <summary>
        /// Turns 1 to 15 into Chinese numerals from the table; any other value, such as 0, -1 or
        /// 16, comes back as its decimal digits.
        /// </summary>
        private string transformText(int index)
        {
            string[] chineseDigits = new string[] { "", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二", "十三", "十四", "十五" };
            if ((index >= 1) && (index <= 15))
            {
                return chineseDigits[index];
            }
            else
            {
                return index.ToString();
            }
        }
        private void pbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmExamGroup_MouseDown(object sender, MouseEventArgs e)
        {
            MouseMoveDown = true;
            // e.Location is relative to whichever control raised the event; the form and lbWelcome
            // share these handlers, and a drag's press and moves come from the same control, so
            // the offsets stay consistent.
            MouseDownPoint = e.Location;
        }

        private void frmExamGroup_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMoveDown)
            {
                // Adds the pointer's offset from the press point to the window position; because
                // the window then moves under the pointer, the offset falls back toward zero after
                // each move.
                this.Location = new System.Drawing.Point(Location.X + (e.Location.X - MouseDownPoint.X), Location.Y + (e.Location.Y - MouseDownPoint.Y));
            }
        }

        private void frmExamGroup_MouseUp(object sender, MouseEventArgs e)
        {
            MouseMoveDown = false;
        }
    }
}
