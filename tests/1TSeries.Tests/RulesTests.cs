/*
 * Tests of 1TSeries scoring rules on hand-built result XML. They cover getScores for the upper
 * level, and showResult of the lower-level form for the merge deduction cap, the pass mark and an
 * item with no scores. They also cover frmExamGroup parsing the teacher's ExamData records.
 * Section and It assemble the XML, and the unreadable case runs the form through Ui so its message
 * box is answered and recorded.
 */
using System.Windows.Forms;
using Xunit;

namespace _1TSeries.Tests
{
    /// <summary>工作所依的規則：乙級計分、丙級扣分上限與及格線、多機測驗資料的解析。</summary>
    [Collection("ui")]
    public class RulesTests
    {
        /// <summary>
        /// Worked cases: 100 + 30 - 10 + 20 = 140, and 100 - 100 - 50 = -50 clamps to 0. For the S
        /// case the two subsubject totals give 60 + 35 = 95 and the -40 item is ignored. In the
        /// last case -7.5 rounds to -8, so 100 - 8 - 10 = 82.
        /// </summary>
        [Theory]
        // 100 加各項分數，最低 0；聽力類 (categoryid 含 S) 有兩個以上小科時改為各小科總分相加
        [InlineData("<subject><subsubject totalscores=\"0\"><category categoryid=\"T1\"><item scores=\"30\"/><item scores=\"-10\"/><item scores=\"20\"/></category></subsubject></subject>", 140)]
        [InlineData("<subject><subsubject totalscores=\"0\"><category categoryid=\"T1\"><item scores=\"-100\"/><item scores=\"-50\"/></category></subsubject></subject>", 0)]
        [InlineData("<subject><subsubject totalscores=\"60\"><category categoryid=\"S1\"><item scores=\"-40\"/></category></subsubject><subsubject totalscores=\"35\"/></subject>", 95)]
        // 分數帶小數的項目四捨五入後計入
        [InlineData("<subject><subsubject totalscores=\"0\"><category categoryid=\"T1\"><item scores=\"-7.5\"/><item scores=\"-10\"/></category></subsubject></subject>", 82)]
        public void GetScores(string xml, int expected) =>
            Assert.Equal(expected, new frmShowFinalResultB("").getScores(xml));

        /// <summary>
        /// One subsubject named name, holding a single q1c1 category that wraps the given items.
        /// </summary>
        static string Section(string name, params string[] items) =>
            "<subsubject subjectname=\"" + name + "\"><category categoryid=\"q1c1\">" + string.Concat(items) + "</category></subsubject>";

        /// <summary>
        /// The description text is the mark followed by a fixed suffix. The item gets `messages`
        /// errmsg children, numbered from 0, with one by default.
        /// </summary>
        static string It(string mark, int scores, int messages = 1)
        {
            string m = "";
            for (int i = 0; i < messages; i++) m += "<errmsg value=\"錯誤" + i + "\"/>";
            return "<item scores=\"" + scores + "\"><textdesc text=\"" + mark + "說明\"/>" + m + "</item>";
        }

        /// <summary>
        /// Alone, merge items -20 and -25 give -45, so the total is 100 - 45 = 55. With the word
        /// section added, merge is capped at -30 and the total is still 55. Either way 55 fails,
        /// while ShowResult_SixtyPasses shows that 60 passes.
        /// </summary>
        [Theory]
        // 單一合併列印：扣分無上限
        [InlineData(false, "-45", "55", "不合格")]
        // 合併列印與文書處理：合併列印扣分上限 30
        [InlineData(true, "-30", "55", "不合格")]
        public void ShowResult_MergeCapAndPassMark(bool withWord, string merge, string total, string pass)
        {
            string xml = "<examresult subjectid=\"T0001\"><subject subjectname=\"丙級\">"
                + Section("合併列印", It("★", -20), It("◎", -25))
                + (withWord ? Section("文書處理", It("△", 0, 3)) : "")
                + "</subject></examresult>";
            // lbTotalScores is read directly, while lbSum3 and lbPassText are read by name through
            // Ui.Get.
            var f = new frmShowFinalResultC(xml);
            f.showResult();
            Assert.Equal(merge, Ui.Get<Label>(f, "lbSum3").Text);
            Assert.Equal(total, f.lbTotalScores.Text);
            Assert.Equal(pass, Ui.Get<Label>(f, "lbPassText").Text);
        }

        [Fact]
        public void ShowResult_SixtyPasses()
        {
            // A single word-processing section with one ● item carrying four messages must leave
            // exactly 60, the lowest passing total.
            var f = new frmShowFinalResultC("<subject>" + Section("文書處理", It("●", 0, 4)) + "</subject>");
            f.showResult();
            Assert.Equal("60", f.lbTotalScores.Text);
            Assert.Equal("合格", Ui.Get<Label>(f, "lbPassText").Text);
        }

        /// <summary>結果資料讀不下去 (項目缺分數) 時，不留下設計時的 100 分與「合格」</summary>
        [Fact]
        public void ShowResult_UnreadableResultShowsNoScore()
        {
            string total = null, pass = null;
            // The form is shown modally, so it runs through Ui.Run on an STA thread. onForm reads
            // both labels when the form appears and returns true, which ends the run and closes
            // the windows.
            var ui = new Ui();
            ui.Run(() =>
            {
                // The item has no scores attribute, which is what makes the result unreadable.
                var f = new frmShowFinalResultC("<subject>" + Section("文書處理", "<item><textdesc text=\"★說明\"/><errmsg value=\"錯誤\"/></item>") + "</subject>");
                f.showResult();
                f.ShowDialog();
            }, f =>
            {
                total = ((frmShowFinalResultC)f).lbTotalScores.Text;
                pass = Ui.Get<Label>(f, "lbPassText").Text;
                return true;
            });
            Assert.Equal("", total);
            Assert.Equal("", pass);
            // Exactly one message box is expected during the run; Ui answers it and records its
            // text.
            Assert.Single(ui.Messages);
        }

        /// <summary>教師端 ExamData 記錄：每筆一列，科目、範圍文字，及考生/教師資料</summary>
        [Fact]
        public void ExamGroup_ParsesTeachersRecords()
        {
            // Records end with "$$", fields are split by "$", and each key and value by ":". By
            // the expected values, q=1 appears as 題組二 and time=600 as 10 minutes.
            var g = new frmExamGroup("ExamData:examid:1$examname:丙級$subjectid:T0001$examrule:e=3,q=1$stuname:王小明$teaid:T01$stuid:S01$$"
                + "examid:2$examname:乙級$subjectid:T0011$examrule:sid=S20,0,time=600$stuname:王小明$teaid:T01$stuid:S01$$");
            Assert.Equal(2, g.GrdCourceList.Rows.Count);
            Assert.Equal("丙軟", g.GrdCourceList.Rows[0].Cells["ColSubject"].Value);
            Assert.Equal("目錄製作 題組二", g.GrdCourceList.Rows[0].Cells["ColRange"].Value);
            Assert.Equal("題組二 前置作業 Excel資料彙整 考試時間10分鐘", g.GrdCourceList.Rows[1].Cells["ColRange"].Value);
            // Parsing also stores the teacher and student IDs in ClsPublic's static fields.
            Assert.Equal("T01", Env.Get("TeacherID"));
            Assert.Equal("S01", Env.Get("StudentID"));
        }
    }
}
