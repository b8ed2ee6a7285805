/*
 * Drives the module's demo and learning modes end to end through ModuleRun.Start, which runs the
 * module and calls back with the current panel, possibly null. The callback returns false to wait
 * for another pass and true once it has closed the panel. Each pass first answers whichever dialog
 * is open (the Review picker, then ResultForm) and only then inspects the panel, so a pending
 * dialog is handled even while the workbook is still loading. Flags declared outside the callback
 * record what happened across passes, and the assertions read them together with the decoded
 * result XML.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using TORSALIO.SelleVan.M04EP160;
using TORSALIO.SelleVan.Modules;
using Xunit;

namespace M04EP160.Tests
{
    public class LearnTests
    {
        /// <summary>
        /// Invokes an event handler by name through reflection, passing the form itself as sender
        /// and EventArgs.Empty, so the name must match an instance handler taking (object,
        /// EventArgs).
        /// </summary>
        static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        // 學習模式：先開題目總覽(Review)選題組，開啟附件；CHECK唷 後列出錯誤(可跳至儲存格)並顯示結果視窗(ResultForm)。
        [Fact]
        public void LearnModeChecksAndShowsResult()
        {
            // These flags sit outside the lambda so their values survive between passes and can
            // still be asserted after Start returns.
            bool reviewShown = false, resultShown = false, checkedOnce = false;
            int errorRows = 0, indicators = 0;
            string result = ModuleRun.Start((f, a) => new TORSALIO.SelleVan.M04EP160.M04EP160().Start(f, a),
                new object[] { "3f09e32d-1691-460b-9b52-d56f09ea84a9", "DEMO*s01", "", "mode=demo" },
                panel =>
                {
                    Review review = Application.OpenForms.OfType<Review>().FirstOrDefault();
                    if (review != null)
                    {
                        // 選第一類別的第二題組
                        reviewShown = true;
                        // With category 0, the starting tests show that index 0 grades series e11
                        // (first unit e1101); index 1 moves grading to e12, which is why the first
                        // result item is expected to be e1201.
                        review.CategoryIndex = 0;
                        review.QuestionIndex = 1;
                        review.Close();
                        return false;
                    }
                    ResultForm rf = Application.OpenForms.OfType<ResultForm>().FirstOrDefault();
                    if (rf != null)
                    {
                        resultShown = true;
                        ucQuestionBar1 bar = ModuleRun.Bar(panel);
                        Control vq = bar.Controls.Find("vqContainer", true)[0];
                        // Error rows are recognised only by this exact foreground colour, so if
                        // the question bar uses a different colour this count drops to zero and
                        // the errorRows assertion fails.
                        errorRows = vq.Controls.OfType<Label>().Count(l => l.ForeColor == Color.FromArgb(243, 40, 54));
                        PictureBox indicator = vq.Controls.OfType<PictureBox>().FirstOrDefault();
                        indicators = vq.Controls.OfType<PictureBox>().Count();
                        // Clicking the first indicator exercises the jump-to-cell path before the
                        // result window is closed; if there is no indicator, the indicators > 0
                        // assertion fails later.
                        if (indicator != null) bar.Indicator_Click(indicator, EventArgs.Empty);
                        Click(rf, "pbClose_Click");
                        return false;
                    }
                    // Until the workbook is open and no resize is in progress, the pass does
                    // nothing and waits.
                    if (panel == null || panel.oExcel.ActiveWorkbook == null || panel.isDoingSize) return false;
                    // checkedOnce makes the CHECK click happen exactly once; without it every
                    // later pass would click CHECK again.
                    if (!checkedOnce)
                    {
                        checkedOnce = true;
                        Click(ModuleRun.Bar(panel), "pbCheckYo_Click");
                        return false;
                    }
                    // The workbook and panel are closed only after the result window has been seen
                    // and closed, so resultShown reaches the assertions as true.
                    if (!resultShown) return false;
                    panel.ExcelClose();
                    panel.Close();
                    return true;
                });

            Assert.True(reviewShown);
            Assert.True(resultShown);
            // Closing through pbClose_Click must leave the static ResultForm.status at
            // Status.None.
            Assert.Equal(Status.None, ResultForm.status);
            Assert.True(errorRows > 0);
            Assert.True(indicators > 0);
            XElement x = XElement.Parse(ModuleRun.Decode(result));
            Assert.Equal("e1201", (string)x.Descendants("item").First().Attribute("id"));
        }

        // 載入畫面先以一般 Show 顯示過再隱藏(Shown 已觸發)，之後按 CHECK唷 仍會評分並顯示結果視窗。
        [Fact]
        public void CheckRunsAfterLoadingScreenWasShownAndHidden()
        {
            bool resultShown = false;
            int stage = 0;
            ModuleRun.Start((f, a) => new TORSALIO.SelleVan.M04EP160.M04EP160().Start(f, a),
                new object[] { "3f09e32d-1691-460b-9b52-d56f09ea84a9", "DEMO*s01", "", "mode=demo" },
                panel =>
                {
                    Review review = Application.OpenForms.OfType<Review>().FirstOrDefault();
                    if (review != null) { review.CategoryIndex = 0; review.QuestionIndex = 1; review.Close(); return false; }
                    ResultForm rf = Application.OpenForms.OfType<ResultForm>().FirstOrDefault();
                    if (rf != null) { resultShown = true; Click(rf, "pbClose_Click"); return false; }
                    if (panel == null || panel.oExcel.ActiveWorkbook == null || panel.isDoingSize) return false;
                    ucQuestionBar1 bar = ModuleRun.Bar(panel);
                    // Reads the bar's private field fO by name and casts it to Form, so renaming
                    // the field breaks the test here.
                    Form loading = (Form)typeof(ucQuestionBar1).GetField("fO", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
                    // stage advances only on passes where the panel is ready. Pass 0 shows the
                    // form, pass 1 hides it and clicks CHECK, and later passes fall through to
                    // wait for the result window.
                    switch (stage++)
                    {
                        case 0: loading.Show(); return false;
                        case 1: loading.Hide(); Click(bar, "pbCheckYo_Click"); return false;
                    }
                    if (!resultShown) return false;
                    panel.ExcelClose();
                    panel.Close();
                    return true;
                });

            Assert.True(resultShown);
        }
    

        // 會員學習模式：開啟時向會員狀態服務取回點數與紀錄，結束時把本機紀錄送回。
        [Fact]
        public void MemberStateIsLoadedAndSentBack()
        {
            // Starts at -1 so the assertion fails if the callback never reads the points.
            int points = -1;
            string line;
            // 本機紀錄 (程式資料夾的 state.dat) 不留上次的作答
            System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "state.dat"));
            // The local service has to answer on port 8795 for the whole run, and the state line
            // is read before the using block disposes it.
            using (WebHost web = WebHost.Start(8795))
            {
                // The bar must report this value as AvaiablePoints once the panel exists, giving
                // 3.
                web.SetPoints("3");
                ModuleRun.Start((f, a) => new TORSALIO.SelleVan.M04EP160.M04EP160().Start(f, a),
                    new object[] { "3f09e32d-1691-460b-9b52-d56f09ea84a9", "L*M0001", "", "mode=learn" },
                    panel =>
                    {
                        Review review = Application.OpenForms.OfType<Review>().FirstOrDefault();
                        if (review != null)
                        {
                            review.Close();
                            return false;
                        }
                        // The panel is closed as soon as it exists, without waiting for the
                        // workbook, so closing alone has to send the local record back.
                        if (panel == null) return false;
                        points = ModuleRun.Bar(panel).AvaiablePoints;
                        panel.Close();
                        return true;
                    });
                // M0001 is the login argument without its L* prefix. The stored line must begin
                // with the full login and the states list.
                line = web.State("M0001|GTCSF061");
            }

            Assert.Equal(3, points);
            Assert.StartsWith("userid:L*M0001,states:2-2-2", line);
        }
    }
}
