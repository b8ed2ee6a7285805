/*
 * Covers the item-bank parser and the upload form. ExtractExamXML turns exam XML into a
 * TpAssessment with its question list. frmUpload is built from member data, a result element and a
 * question number, then checked for the title it shows, or for closing itself when the member data
 * is incomplete.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TORSALIO.SelleVan.M10TC01;
using Xunit;

namespace M10TC01.Tests
{
    public class ParseAndUploadTests
    {
        /// <summary>
        /// Encodes text as UTF-8 before Base64, so fixtures can hold CJK text and newlines that the
        /// parser must decode back exactly.
        /// </summary>
        static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        /// <summary>題庫 XML：名稱不分大小寫，題號依出現順序，內容由 Base64 解出。</summary>
        [Fact]
        public void ParsesTheItemBank()
        {
            // The two questions differ in letter case and attribute order, and an unrelated
            // element sits between them; a count of 2 shows names match regardless of case and the
            // other element is skipped.
            string xml = "<EXAM ExamName=\"GTC中文看打輸入\" EXAMID=\"GTC101\"><Question FileName=\"CT101\" FileBase64=\"" + B64("天地玄黃") + "\"/>"
                       + "<other/><question filebase64=\"" + B64("宇宙洪荒\n日月") + "\" filename=\"CT102\"/></EXAM>";
            TpAssessment a = new TpAssessment().ExtractExamXML(xml);

            Assert.Equal("GTC中文看打輸入", a.SubjectName);
            Assert.Equal("GTC101", a.SubjectID);
            Assert.Equal(2, a.lsQuestions.Count);
            Assert.Equal("CT102", a.lsQuestions[1].SourceName);
            // Indices count from zero in order of appearance, so the second question gets 1.
            Assert.Equal(1, a.lsQuestions[1].SourceIndex);
            Assert.Equal("宇宙洪荒\n日月", a.lsQuestions[1].SourceContent);
        }

        [Fact]
        public void BadBase64StopsTheParse()
        {
            Assert.Throws<FormatException>(() => new TpAssessment().ExtractExamXML("<exam><question filebase64=\"not base64!\"/></exam>"));
        }

        /// <summary>上傳的題目名稱：第 n 題對應 CT101..CT105、CT201..CT205。</summary>
        [Theory]
        [InlineData("1", "CT101")]
        [InlineData("4", "CT104")]
        [InlineData("10", "CT205")]
        public void UploadNamesTheQuestion(string qnum, string title)
        {
            using (frmUpload f = new frmUpload(Typing.User, "<subsubject/>", qnum))
                Assert.Contains("題目：" + title + ")", f.Controls.Cast<Control>().OfType<Label>().Single().Text);
        }

        /// <summary>會員資料不足：告知後視窗自行關閉，ShowDialog 傳回 Cancel。</summary>
        [Fact]
        public void UploadWithoutMemberDataClosesItself()
        {
            // Unlike Typing.User, "guest" has no "*+-"-separated fields. The step closes any
            // visible message box each tick and never returns true, so Drive ends only when
            // ShowDialog returns or the 10-second timeout closes every form.
            DialogResult r = Typing.Drive(() => new frmUpload("guest", "<subsubject/>", "1").ShowDialog(), () =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                box?.Close();
                return false;
            }, 10000);
            Assert.Equal(DialogResult.Cancel, r);
        }
    }
}
