using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TORSALIO.SelleVan.M10TC01;
using Xunit;

namespace M10TC01.Tests
{
    /// <summary>
    /// 兩個看打模組由 1CSeries 以 Start(Form, 模組編號, 會員資料, 科目編號, 選項) 啟動。
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Any module other than "TC" goes to M10TE01, and the owner form is null.
        /// </summary>
        static string Start(string module, params object[] args) =>
            module == "TC" ? new TORSALIO.SelleVan.M10TC01.M10TC01().Start(null, args)
                           : new TORSALIO.SelleVan.M10TE01.M10TE01().Start(null, args);

        /// <summary>測驗模式：視窗開在題庫第 tnum 題，打一行(一個錯字)，倒數結束後傳回成績 XML。</summary>
        [Theory]
        [InlineData("TC", Typing.GuidTC, "GTC101")]
        [InlineData("TE", Typing.GuidTE, "GEC101")]
        public void TestModeCountdownEndsTheTestAndReturnsTheResult(string module, string guid, string exam)
        {
            Typing.Setup();
            string typed = null;
            bool timeUp = false;
            // time=3 comes back as usetime 3 and tnum=2 as questionnum 2. The step stops Drive
            // once the time-out form appears and closes it.
            string xml = Typing.Drive(() => Start(module, guid, Typing.User, exam, "mode=test,time=3,tnum=2,theme=light"), () =>
            {
                Form timeout = Typing.Open("frmTimeout");
                if (timeout != null)
                {
                    timeUp = true;
                    timeout.Close();
                    return true;
                }
                mainPanel panel = (mainPanel)Typing.Open("mainPanel");
                // Waiting for more than one input box lets the panel finish building its lines,
                // and typed == null makes the edit happen once.
                if (panel != null && typed == null && panel.lsKey2.Count > 1)
                {
                    string src = panel.lsSource[0].Text;
                    // Replacing the fourth character keeps the length, so there is exactly one
                    // typo: counterror 1, and countcorrect one less than the typed length.
                    typed = src.Substring(0, 3) + "X" + src.Substring(4);
                    panel.lsKey2[0].Text = typed;
                }
                return false;
            });

            Assert.True(timeUp);
            XElement sub = XElement.Parse(xml);
            Assert.Equal("test", (string)sub.Attribute("type"));
            Assert.Equal("2", (string)sub.Attribute("questionnum"));
            Assert.Equal("3", (string)sub.Attribute("usetime"));
            Assert.Equal("1", (string)sub.Attribute("counterror"));
            Assert.Equal(typed.Length - 1, (int)sub.Attribute("countcorrect"));
            XElement item = sub.Element("items").Elements("item").Single();
            Assert.Equal("1", (string)item.Attribute("errortypolength"));
        }

        /// <summary>
        /// The rows cover each module given the other's GUID, an unknown subject ID, and a call
        /// with only three arguments. Each returns its ERROR string instead of opening a window.
        /// </summary>
        [Theory]
        [InlineData("TC", Typing.GuidTE, "GTC101", "mode=test", "ERROR=模組編號錯誤")]
        [InlineData("TE", Typing.GuidTC, "GEC101", "mode=test", "ERROR=模組編號錯誤")]
        [InlineData("TC", Typing.GuidTC, "T0001", "mode=test", "ERROR=錯誤科目編號")]
        [InlineData("TC", Typing.GuidTC, "GTC101", null, "ERROR=參數不足")]
        public void StartRejectsWrongArguments(string module, string guid, string exam, string option, string expected)
        {
            Typing.Setup();
            object[] args = option == null ? new object[] { guid, Typing.User, exam } : new object[] { guid, Typing.User, exam, option };
            Assert.Equal(expected, Start(module, args));
        }

        /// <summary>練習模式：選題開始、打字、檢查後顯示成績，上傳排行榜到網站替身；關閉後 Start 傳回空字串。</summary>
        [Fact]
        public void LearnModeScoresAndUploadsToTheRanking()
        {
            Typing.Setup();
            DateTime since = DateTime.Now.AddSeconds(-1);
            int stage = 0;
            bool uploadHidden = false;
            // Stages: open a question from the review form, type the first line exactly and check
            // it, upload from the result form, confirm in the upload form, then close the result
            // form and the panel.
            string ret = Typing.Drive(() => Start("TC", Typing.GuidTC, Typing.User, "GTC101", "mode=learn,company=calronex"), () =>
            {
                Form review = Typing.Open("Review");
                Form result = Typing.Open("frmShowResult");
                Form upload = Typing.Open("frmUpload");
                mainPanel panel = (mainPanel)Typing.Open("mainPanel");
                if (stage == 0 && review != null)
                {
                    stage = 1;
                    Typing.Click(review, "pbStart_Click");
                }
                else if (stage == 1 && review == null && panel != null && panel.lsKey2.Count > 1)
                {
                    stage = 2;
                    panel.lsKey2[0].Text = panel.lsSource[0].Text;
                    // The check handler lives on the single question bar in the panel's second
                    // split. The line is typed exactly as its source, which is why counterror is
                    // expected to be 0.
                    Typing.Click(panel.splitContainer1.Panel2.Controls.OfType<ucQuestionBar1>().Single(), "pbCheckYo_Click");
                }
                else if (stage == 2 && result != null)
                {
                    stage = 3;
                    Typing.Click(result, "pbUpload_Click");
                }
                else if (stage == 3 && upload != null)
                {
                    stage = 4;
                    Typing.Click(upload, "pbSure_Click");
                }
                else if (stage == 4 && upload == null && result != null && !((frmShowResult)result).ShowUpload)
                {
                    // 上傳成功後不再提供上傳
                    stage = 5;
                    uploadHidden = true;
                    result.Close();
                }
                else if (stage == 5 && result == null && panel != null)
                {
                    panel.Close();
                    return true;
                }
                return false;
            });

            Assert.Equal("", ret);
            Assert.True(uploadHidden);
            // 替身解開上傳內容 (題目 GTCTC001_CT101) 並保留成績 XML
            XElement subject = XElement.Parse(Typing.Kept("TYPING-GTCTC001_CT101.xml", since));
            XElement sub = subject.Element("subsubject");
            Assert.Equal("learn", (string)sub.Attribute("type"));
            Assert.Equal("0", (string)sub.Attribute("counterror"));
            Assert.Equal((string)sub.Attribute("speed"), (string)subject.Attribute("speed"));
        }

        /// <summary>問題回報：回報視窗把原文與輸入送到網站替身；關閉後倒數繼續。</summary>
        [Fact]
        public void BugReportReachesTheStandInAndTheClockRunsOn()
        {
            Typing.Setup();
            int stage = 0;
            bool clockAfter = false;
            DateTime since = DateTime.Now.AddSeconds(-1);
            Typing.Drive(() => Start("TC", Typing.GuidTC, Typing.User, "GTC101", "mode=learn"), () =>
            {
                Form review = Typing.Open("Review");
                Form bug = Typing.Open("frmBugReport");
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                mainPanel panel = (mainPanel)Typing.Open("mainPanel");
                ucQuestionBar1 bar = panel?.splitContainer1.Panel2.Controls.OfType<ucQuestionBar1>().Single();
                if (stage == 0 && review != null)
                {
                    stage = 1;
                    Typing.Click(review, "pbStart_Click");
                }
                else if (stage == 1 && review == null && panel != null && bar.timer1.Enabled)
                {
                    stage = 2;
                    panel.lsKey2[0].Text = "天地";
                    // Posted with BeginInvoke so the report form can show after this tick returns;
                    // the handler is called directly with null arguments.
                    bar.BeginInvoke(new Action(() => bar.lbBugReport_Click(null, null)));
                }
                else if (stage == 2 && bug != null)
                {
                    stage = 3;
                    bug.Controls["tbEmail"].Text = "user@mail.example";
                    bug.Controls["tbDesc"].Text = "題目文字有錯字";
                    Typing.Click(bug, "btnReport_Click");
                }
                else if (stage == 3 && box != null)
                {
                    // The confirmation box is closed without changing stage, so a later tick can
                    // see that the report form is gone.
                    box.Close();
                }
                else if (stage == 3 && bug == null && panel != null)
                {
                    // Recorded before closing the panel, since the assertion needs the timer state
                    // after the report closed.
                    clockAfter = bar.timer1.Enabled;
                    panel.Close();
                    return true;
                }
                return false;
            });

            Assert.True(clockAfter);
            string text = Typing.Kept("BUG-TYPE_BUG_CATCH.txt", since);
            // Report lines are CRLF-separated: tag, e-mail, description, then a line starting with
            // Q1_Ver_.
            string[] rep = text.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("TYPE_BUG_CATCH", rep[0]);
            Assert.Equal("user@mail.example", rep[1]);
            Assert.Equal("題目文字有錯字", rep[2]);
            Assert.StartsWith("Q1_Ver_", rep[3]);
            // 原文與輸入內容都在回報裡
            Assert.Contains("春天來了", text);
            Assert.Contains("輸入內容=", text);
            Assert.Contains("\r\n天地\r\n", text);
        }
    }
}
