using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using TORSALIO.SelleVan.Modules;
using Xunit;

namespace M04EP160.Tests
{
    // 007 的 q/f/c 評分規則 (編入 M04EP160) 與 M04EP00 的 Start
    public class GraderRuleTests
    {
        /// <summary>
        /// For example series "q01" and unitId "q01-3". List.Find gives null when the unit is
        /// missing, and callers then fail on .ri.
        /// </summary>
        static QuestionResult Grade(string file, string series, string unitId)
        {
            ExamChecker ec = new ExamChecker(file);
            ec.ComputeScores(series);
            return ec.lsQR.Find(QuestionResult.byUnitIt(unitId));
        }

        // 欄位順序正確時，該單元沒有任何結果 (不加空訊息的扣分)
        [Theory]
        [InlineData("q01", "q01-3", "員工體檢資料", "A1=部門", "B1=員工編號", "C1=生日", "D1=體重(KG)", "E1=身高(cm)")]
        [InlineData("q02", "q02-2", "銷售訂單", "A1=訂單編號", "B1=訂單日期", "C1=客戶名稱", "D1=類別", "E1=產品", "F1=訂購金額")]
        public void CorrectColumnOrderGetsNoResult(string series, string unitId, string sheet, params string[] cells)
        {
            // A Guid file name keeps parallel or repeated runs from sharing a file.
            string file = Xlsx.Write(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx"), sheet, null, cells);
            // Empty ri means not even an empty message with a zero deduction was added.
            Assert.Empty(Grade(file, series, unitId).ri);
        }

        // c01-9：旋轉透視圖 10° 存成 perspective 20；圖表沒有「薪資費用」類別時只報分裂區塊
        [Theory]
        [InlineData(true, new string[0])]
        [InlineData(false, new[] { "未設定 分裂圖表中最大比例區塊\n" })]
        public void PieRotationAndExplosionAreGraded(bool hasCategory, string[] messages)
        {
            string file = Xlsx.Write(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx"), "旅行社損益表", null, "B13=薪資費用");
            // The category point idx 3 matches the exploded dPt idx 3.
            string cat = hasCategory ? "<c:cat><c:strRef><c:strCache><c:pt idx=\"3\"><c:v>薪資費用</c:v></c:pt></c:strCache></c:strRef></c:cat>" : "";
            AddPart(file, "xl/charts/chart2.xml", "<c:chartSpace xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\"><c:chart>"
                + "<c:view3D><c:rotX val=\"30\"/><c:perspective val=\"20\"/></c:view3D><c:plotArea><c:pie3DChart><c:ser><c:idx val=\"0\"/>"
                + "<c:dPt><c:idx val=\"3\"/><c:explosion val=\"25\"/></c:dPt>" + cat + "</c:ser></c:pie3DChart></c:plotArea></c:chart></c:chartSpace>");

            // ExamChecker 的 c01 只列到 c01-8：直接執行評分程式
            ExamChecker ec = new ExamChecker(file);
            // Each message ends with "\n", and the expected arrays include it.
            Assert.Equal(messages, new CustomScript(ec).CheckCustomScript("c01-9", ec.DocFile).Select(r => r.ErrMsg).ToArray());
        }

        // 選項值無法解析時，Start 傳回錯誤字串而不是丟出例外
        [Fact]
        public void BadOptionReturnsError()
        {
            // time= has an empty value, which the option parser cannot read.
            object[] args = { "d852aeac-a0ea-4352-99a6-bd261081c02c", "T*s01", "", "mode=test,c=0,q=0,time=" };
            Assert.StartsWith("ERROR=", new TORSALIO.SelleVan.M04EP00.M04EP00().Start(null, args));
        }

        static void AddPart(string file, string name, string xml)
        {
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Update))
                Xlsx.Add(zip, name, xml);
        }
    }
}
