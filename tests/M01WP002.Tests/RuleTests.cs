/*
 * Checks the scoring rules of the M01WP002 grading module through whole grading runs and through
 * its Start entry point. The scoring-mark theory shares one lazily built group-one result, so that
 * document is graded only once, on first use. The other tests grade small generated documents.
 * They check the per-character title charge, the -50 score and message left by a check that
 * throws, and the empty result and log growth when the input file is absent. They also check the
 * refusal strings Start returns for a wrong module id or subject.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace M01WP002.Tests
{
    /// <summary>
    /// 評分所依的規則：getResultXml 的計分符號、找不到檔案、拋出例外的檢查、模組編號
    /// </summary>
    public class RuleTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "M01WP002.Tests");

        // 題組一 文書處理：橫向、沒有表格與圖片的一段文字
        static readonly Lazy<XElement> Word = new Lazy<XElement>(() => LoadModeTests.Grade(0, "", "",
            Docx.Write(Path.Combine(Dir, "12.docx"), Docx.P("題組一　參考答案(Amazon)") + "<w:sectPr><w:pgSz w:w=\"16838\" w:h=\"11906\" w:orient=\"landscape\"/></w:sectPr>"), ""));

        /// <summary>
        /// Each row gives an item id, its expected scores attribute, and the errscore that every
        /// errmsg of the item must carry. Assert.All also passes when the item has no messages at
        /// all.
        /// </summary>
        [Theory]
        // ★ 直向列印：橫向一則 -50
        [InlineData("q01c01-01", -50, -50)]
        // △ 每則一律以 -5 計（評分程式給的是 -10）
        [InlineData("q01c03-02", -5, -5)]
        // ● 加總：沒有表格時一則 -10
        [InlineData("q01c03-09", -10, -10)]
        public void ScoringMarkDecidesItemScore(string itemId, int itemScore, int errScore)
        {
            // Single fails the test when the id is absent or appears twice.
            XElement item = Word.Value.Descendants("item").Single(i => (string)i.Attribute("id") == itemId);
            Assert.Equal(itemScore, (int)item.Attribute("scores"));
            Assert.All(item.Elements("errmsg"), e => Assert.Equal(errScore, (int)e.Attribute("errscore")));
        }

        [Theory]
        [InlineData(0, "一")]
        [InlineData(1, "二")]
        [InlineData(2, "三")]
        [InlineData(4, "五")]
        [InlineData(5, "六")]
        [InlineData(6, "七")]
        [InlineData(7, "八")]
        [InlineData(8, "九")]
        [InlineData(9, "十")]
        [InlineData(10, "十一")]
        [InlineData(11, "十二")]
        [InlineData(12, "十三")]
        [InlineData(13, "十四")]
        [InlineData(14, "十五")]
        public void TitleIsChargedPerWrongCharacter(int q, string group)
        {
            // ※ 標題少打最後一個「案」字：只扣這一字的 -3，不是整個標題字數乘 3
            string doc = Docx.Write(Path.Combine(Dir, "12t.docx"), Docx.P("題組" + group + "　參考答") + "<w:sectPr/>");
            // The item id comes from the index: q 0 gives q01c03-05 and q 14 gives q15c03-05. One
            // missing character at -3 each gives -3.
            Assert.Equal(-3, LoadModeTests.ItemScore(LoadModeTests.Grade(q, "", "", doc, ""), "q" + (q + 1).ToString("00") + "c03-05"));
        }

        [Fact]
        public void ThrownCheckCostsFifty()
        {
            // 目錄製作檔只有一段：a01c0103 取段落時超出範圍，該項記 -50 並寫入例外
            string c = Docx.Write(Path.Combine(Dir, "12c.docx"), Docx.P("目錄"));
            // The document goes into the table-of-contents slot, the last argument.
            XElement result = LoadModeTests.Grade(0, "", "", "", c);

            XElement item = result.Descendants("item").Single(i => (string)i.Attribute("id") == "a01c01-03");
            Assert.Equal(-50, (int)item.Attribute("scores"));
            // Element takes the first errmsg of the item, and that message must hold the exception
            // text.
            Assert.StartsWith("資料評分過程中發生意外錯誤", (string)item.Element("errmsg").Attribute("value"));
        }

        [Fact]
        public void MissingFileEndsGradingWithLog()
        {
            // The log lies in the startup folder of the process running the tests. Its length
            // before grading is the baseline, or 0 if the file does not exist yet.
            string log = Path.Combine(Application.StartupPath, "LOG_Error.TXT");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;

            XElement result = LoadModeTests.Grade(0, "", "", Path.Combine(Dir, "nothere.docx"), "");

            // An absent input file yields a result element with no text content.
            Assert.Equal("", result.Value);
            // FileInfo.Length throws if the file does not exist, so this line also requires
            // grading to have created the log.
            Assert.True(new FileInfo(log).Length > before);
        }

        [Theory]
        [InlineData("YOUR_MODULE_ID", "T0001", "errormsg=發生錯誤，模組編號不正確。")]
        [InlineData("4811a593-e59f-456e-80eb-12543229bbac", "T0011", "errormsg=發生錯誤，本系統不支援【乙級電腦軟體應用】科目。")]
        public void RefusesWrongModuleOrSubject(string moduleId, string subject, string expected)
        {
            // Start returns an errormsg= string for the bad module id or subject code instead of
            // grading. The option string asks for load mode on group 0.
            string ret = new TORSALIO.SelleVan.Modules.M01WP002().Start(null, moduleId, "", subject, "mode=load,q=0,Root=");
            Assert.Equal(expected, ret);
        }
    }
}
