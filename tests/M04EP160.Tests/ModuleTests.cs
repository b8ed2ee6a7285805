/*
 * Grades generated workbooks directly through ExamChecker, and runs whole modules through
 * ModuleRun.Start to check what Start returns. The grader tests write a temporary .xlsx with
 * Xlsx.Write, let ComputeScores fill lsQR for one series, and look up single units by id; a unit
 * passes when its ResultInfo list is empty. The start tests pass Start an argument array of module
 * id, login, an empty string and a comma-separated option list, then decode and inspect the result
 * XML. Parallel runs are switched off for the whole assembly because the tests share
 * Application.OpenForms and module state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TORSALIO.SelleVan.M04EP160;
using TORSALIO.SelleVan.Modules;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M04EP160.Tests
{
    public class GraderTests
    {
        // ExamChecker 解壓活頁簿後，e 系列交給 008 的評分，q/f/c 系列交給 007 的評分（同一個 CustomScript）。
        [Theory]
        [InlineData("e11", "e1101", "訂單付款狀態", "FF0070C0", "E1=金額結清", true)]
        [InlineData("e11", "e1101", "工作表1", null, "E1=金額結清", false)]
        [InlineData("q01", "q01-1", "員工體檢資料", null, "B1=員工編號", true)]
        [InlineData("q01", "q01-1", "工作表1", null, "B1=員工編號", false)]
        public void GradesUnitOfSeries(string series, string unitId, string sheet, string tabColor, string cell, bool right)
        {
            // Each case writes to a fresh GUID-named file in the temp folder, so no case reads
            // another case's workbook.
            string file = Xlsx.Write(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx"), sheet, tabColor, cell);
            ExamChecker ec = new ExamChecker(file);
            ec.ComputeScores(series);

            QuestionResult unit = ec.lsQR.Find(QuestionResult.byUnitIt(unitId));
            // A unit counts as right exactly when grading added no ResultInfo to it.
            Assert.Equal(right, unit.ri.Count == 0);
            // The wrong cases use the default sheet name, so the deduction expected is the
            // 10-point naming error.
            if (!right) Assert.Contains(unit.ri, r => r.ErrMsg.Contains("命名") && r.TotalScores == -10);
        }

        // e1208 只比對水平對齊(垂直給 "")：欄寬 15，取樣 B3、D50、C79 水平置中才通過
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void E1208ChecksHorizontalCentring(bool centred)
        {
            // Only the centred flag differs between the two cases; the sheet name, column widths
            // and the three cell values stay the same.
            string file = Xlsx.Write(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx"), "血壓量測", null,
                "<cols><col min=\"1\" max=\"6\" width=\"15.7\"/></cols>", centred, "B3=1", "D50=2", "C79=3");
            ExamChecker ec = new ExamChecker(file);
            ec.ComputeScores("e12");

            QuestionResult unit = ec.lsQR.Find(QuestionResult.byUnitIt("e1208"));
            Assert.Equal(centred, unit.ri.Count == 0);
            if (!centred) Assert.Contains(unit.ri, r => r.ErrMsg.Contains("水平置中對齊"));
        }

        // getTotalScores 傳回各單元扣分的合計
        [Fact]
        public void TotalScoresSumsTheDeductions()
        {
            string file = Xlsx.Write(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx"), "工作表1", null, "E1=金額結清");
            ExamChecker ec = new ExamChecker(file);
            ec.ComputeScores("e11");
            // The default sheet name guarantees at least one deduction, so the total is negative.
            // It must also equal the sum of every ResultInfo's TotalScores.
            Assert.True(ec.getTotalScores() < 0);
            Assert.Equal(ec.lsQR.Sum(q => q.ri.Sum(r => r.TotalScores)), ec.getTotalScores());
        }

        [Fact]
        public void UnreachableFormulaSeriesIsGraded()
        {
            // f03-f05 were routed nowhere; a blank workbook now gets their deductions.
            string file = Xlsx.Write(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx"), "工作表1", null, "A1=x");
            ExamChecker ec = new ExamChecker(file);
            ec.ComputeScores("f03");
            // The series yields 10 units, and a workbook holding only A1 must lose points in at
            // least one of them.
            Assert.Equal(10, ec.lsQR.Count);
            Assert.Contains(ec.lsQR, q => q.ri.Count > 0);
        }
    }

    public class StartTests
    {
        /// <summary>
        /// The module ids each module accepts. The start tests pick one of them from the module
        /// name.
        /// </summary>
        const string Guid160 = "3f09e32d-1691-460b-9b52-d56f09ea84a9";
        const string Guid00 = "d852aeac-a0ea-4352-99a6-bd261081c02c";

        // 1CSeries 以反射載入模組組件、建立類別並呼叫 Start(Form, object[])；模組編號不符時拒絕。
        [Theory]
        [InlineData("M04EP160.dll", "TORSALIO.SelleVan.M04EP160.M04EP160")]
        [InlineData("M04EP00.dll", "TORSALIO.SelleVan.M04EP00.M04EP00")]
        public void WrongModuleIdIsRefused(string file, string instance)
        {
            // Loads the module assembly from the test output folder, creates the class by its full
            // name, and finds the Start(Form, object[]) overload by its exact parameter types.
            var asm = System.Reflection.Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
            object module = asm.CreateInstance(instance);
            var start = module.GetType().GetMethod("Start", new[] { typeof(Form), typeof(object[]) });
            // The first argument differs from the module's own id, so Start has to refuse before
            // using the rest.
            object[] args = { "00000000-0000-0000-0000-000000000000", "T*1", "", "mode=test,c=0,q=0" };
            // Invoke passes the null form and the whole args array as the two parameters; the
            // refusal comes back as a return value, not an exception.
            Assert.Equal("ERROR=模組編號錯誤", (string)start.Invoke(module, new object[] { null, args }));
        }

        // 參數錯誤時沒有考試畫面：傳回錯誤訊息，不拋出例外
        [Fact]
        public void BadParameterReturnsError()
        {
            // Here the four arguments are listed one by one after the null form. c=x is not a
            // number, and the run must end in the generic error string rather than an exception.
            Assert.Equal("ERROR=模組執行錯誤", new TORSALIO.SelleVan.M04EP160.M04EP160().Start(null, Guid160, "T*s01", "", "mode=test,c=x,q=0"));
        }

        // 測驗模式：開啟題目與附件，考生完成後按完成，結果 XML 以 base64 傳回。
        // c、q 選擇類別與題組，檢查的單元與 subjectid 隨之改變。
        [Theory]
        [InlineData("M04EP160", 0, 0, "SGA061", "e1101")]
        [InlineData("M04EP160", 1, 1, "SGB061", "e2201")]
        [InlineData("M04EP00", 1, 0, "SGB001", "f01-1")]
        public void TestModeReturnsResultXml(string module, int c, int q, string subject, string firstUnit)
        {
            string opened = null;
            // The module class is chosen from the module name, so the same callback drives both
            // modules.
            Func<Form, object[], string> start = (f, a) => module == "M04EP160" ? new TORSALIO.SelleVan.M04EP160.M04EP160().Start(f, a) : new TORSALIO.SelleVan.M04EP00.M04EP00().Start(f, a);
            string result = ModuleRun.Start(start,
                new object[] { module == "M04EP160" ? Guid160 : Guid00, "T*s01", "", "mode=test,c=" + c + ",q=" + q + ",time=3600" },
                panel =>
                {
                    // Once the attachment is open and no resize is running, the pass records the
                    // file path, grades through doCheckYo and ends the run.
                    if (panel == null || panel.oExcel.ActiveWorkbook == null || panel.isDoingSize) return false;
                    opened = panel.oExcel.ActiveWorkbook.FullName;
                    ModuleRun.Bar(panel).doCheckYo();
                    return true;
                });

            Assert.NotNull(opened);
            Assert.Equal(".xlsx", Path.GetExtension(opened));
            XElement x = XElement.Parse(ModuleRun.Decode(result));
            Assert.Equal(subject, (string)x.Attribute("subjectid"));
            var items = x.Descendants("item").ToList();
            // Each question group grades exactly 10 units.
            Assert.Equal(10, items.Count);
            Assert.Equal(firstUnit, (string)items[0].Attribute("id"));
            // 總分 = 每個沒有錯誤的單元 10 分
            int passed = items.Count(i => !i.Elements("errmsg").Any());
            // The opened attachment is unanswered, so fewer than 10 units can pass; with 7 passing
            // units the total must be 70.
            Assert.Equal(passed * 10, (int)x.Attribute("totalscores"));
            Assert.True(passed < 10);
            Assert.NotEqual("", (string)items[0].Element("textdesc").Attribute("text"));
        }

        // 考生作答後 CHECK：模組依題庫題組的評分單元評分，對的檔案得該單元的分數，錯的扣分
        [Theory]
        [InlineData("M04EP160", "e1101", "訂單付款狀態", "FF0070C0", "E1=金額結清", true)]
        [InlineData("M04EP00", "q01-1", "員工體檢資料", null, "B1=員工編號", true)]
        [InlineData("M04EP00", "q01-1", "工作表1", null, "B1=員工編號", false)]
        public void CheckedWorkbookScoresItsUnit(string module, string unitId, string sheet, string tabColor, string cell, bool right)
        {
            string result = ModuleRun.Start((f, a) => module == "M04EP160" ? new TORSALIO.SelleVan.M04EP160.M04EP160().Start(f, a) : new TORSALIO.SelleVan.M04EP00.M04EP00().Start(f, a),
                new object[] { module == "M04EP160" ? Guid160 : Guid00, "T*s01", "", "mode=test,c=0,q=0,time=3600" },
                panel =>
                {
                    if (panel == null || panel.oExcel.ActiveWorkbook == null || panel.isDoingSize) return false;
                    // 考生作答：以作答的活頁簿取代開啟中的檔案
                    Xlsx.Write(panel.oExcel.ActiveWorkbook.FullName, sheet, tabColor, cell);
                    ModuleRun.Bar(panel).doCheckYo();
                    return true;
                });

            XElement x = XElement.Parse(ModuleRun.Decode(result));
            XElement unit = x.Descendants("item").First(i => (string)i.Attribute("id") == unitId);
            // The total equals this unit's score, so in the replaced file every other unit scores
            // 0. A right answer gives 10 points, OKQty 1 and a total of 10; a wrong one gives 0
            // throughout.
            Assert.Equal(right ? "10" : "0", (string)unit.Attribute("scores"));
            Assert.Equal(right ? "1" : "0", (string)unit.Parent.Attribute("OKQty"));
            Assert.Equal(right ? 10 : 0, (int)x.Attribute("totalscores"));
            if (!right) Assert.Contains(unit.Elements("errmsg"), e => ((string)e.Attribute("value")).Contains("命名"));
        }
    }
}
