/*
 * Runs full load-mode grading for groups four to six on small generated Word and Excel files. It
 * also calls some chart, sheet and document checks directly, on nodes built with Checks1To3Tests
 * helpers. Grade passes a zero-based group index, a file slot and a path to LoadModeTests.Grade,
 * and turns the result into (message, score) pairs through LoadModeTests.Errors. Files are built
 * with OfficeFiles.Zip, Docx or Xlsx in per-topic folders from LoadModeTests.Dir. Tests assert
 * that correct work draws no deduction, that grading reports no unexpected error, and that each
 * planted fault is charged with the expected message and score.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using TORSALIO.SelleVan.Modules.Check3;
using TORSALIO.SelleVan.Modules.Check4;
using TORSALIO.SelleVan.Modules.Check5;
using TORSALIO.SelleVan.Modules.Check6;
using Xunit;

namespace M02WP001.Tests
{
    /// <summary>
    /// 題組四～六的載入評分：考生可能交出的正確檔案不應被扣分，評分也不應中途出錯。
    /// </summary>
    public class Checks4To6Tests
    {
        /// <summary>
        /// q is the group number minus one, and slot is the file number within the group minus one.
        /// For example, 5 and 1 grade file 6-2, and 3 and 4 grade file 4-5.
        /// </summary>
        static List<Tuple<string, int>> Grade(int q, int slot, string file) => LoadModeTests.Errors(LoadModeTests.Grade(q, slot, file));

        [Fact]
        public void Group5FooterIdInTheLastRunIsRead()
        {
            // 頁尾：置中定位點後的最後一段文字即為准考證號碼，其後沒有靠右定位點
            string path = OfficeFiles.Zip(Path.Combine(LoadModeTests.Dir("footer"), "5-1.docx"),
                "word/document.xml", "<w:document " + OfficeFiles.W + "><w:body>" + OfficeFiles.P("報表") + "<w:sectPr>" + OfficeFiles.A4 + OfficeFiles.Margins(1701) + "</w:sectPr></w:body></w:document>",
                "word/footer1.xml", "<w:ftr " + OfficeFiles.W + "><w:p><w:r><w:ptab w:relativeTo=\"margin\" w:alignment=\"center\" w:leader=\"none\"/></w:r><w:r><w:t>A12345678</w:t></w:r></w:p></w:ftr>");
            // Group five, slot 0: the 5-1 document.
            var errors = Grade(4, 0, path);
            Assert.DoesNotContain(errors, e => e.Item1.Contains("准考證號碼"));
        }

        [Fact]
        public void Group6GrowthRatesAreGradedWithoutAbort()
        {
            // 成長率以文字「20.88%」列出（正確）；91-92年成長欄位（F2）沒有儲存格
            string file = OfficeFiles.Xlsx(Path.Combine(LoadModeTests.Dir("growth"), "6-2.xlsx"), "6-2-OK",
                new[] { new[] { "A1", "業務姓名" }, new[] { "E1", "90-91年成長" }, new[] { "F1", "91-92年成長" }, new[] { "A2", "向大鵬" }, new[] { "E2", "20.88%" } });
            // Group six, slot 1: the 6-2 workbook.
            var errors = Grade(5, 1, file);
            Assert.DoesNotContain(errors, e => e.Item1.StartsWith("資料評分過程中發生意外錯誤"));
            // The text value in E2 is correct and must not be reported.
            Assert.DoesNotContain(errors, e => e.Item1.StartsWith("【E2】"));
            // The absent F2 is still charged at -50, and the message carries the expected rate.
            Assert.Contains(errors, e => e.Item1 == "向大鵬 的 91-92年成長 錯誤，應為：【96.12%】" && e.Item2 == -50);
        }

        [Fact]
        public void Group4TotalRowUnderTheLastRecordIsNotASpacingError()
        {
            // 部門主管獎金總計置於年薪欄、金額與獎金欄對齊，緊接在最後一筆資料之下
            string file = OfficeFiles.Xlsx(Path.Combine(LoadModeTests.Dir("total"), "4-4.xlsx"), "4-4-OK",
                new[] { new[] { "A1", "部門名稱" }, new[] { "F1", "獎金" }, new[] { "A2", "業務一課" }, new[] { "F2", "1000" },
                        new[] { "A4", "業務二課" }, new[] { "F4", "2000" }, new[] { "E5", "部門主管獎金總計" }, new[] { "F5", "3000" } });
            var errors = Grade(3, 3, file);
            // No message starting with 每一筆資料記錄 may appear for the total row.
            Assert.DoesNotContain(errors, e => e.Item1.StartsWith("每一筆資料記錄"));
        }

        [Theory]
        // 5-1 保留全部 94 列、以自動篩選留下「總額」≥ 10,000,000：門檻或運算子其一錯即扣分
        [InlineData("10000000", "greaterThanOrEqual", false)]
        [InlineData("1000000", "greaterThanOrEqual", true)]
        [InlineData("10000000", "greaterThan", true)]
        public void Group5AutoFilterNeedsBothThresholdAndOperator(string val, string op, bool deducted)
        {
            // Rows 1 to 94 each hold only an E cell, whose value is the row number.
            string rows = string.Concat(Enumerable.Range(1, 94).Select(r => "<row r=\"" + r + "\"><c r=\"E" + r + "\"><v>" + r + "</v></c></row>"));
            // colId is zero-based within A1:E94, so 4 filters column E.
            TORSALIONode sheet = Checks1To3Tests.Xml("worksheet", "<sheetData>" + rows + "</sheetData><autoFilter ref=\"A1:E94\"><filterColumn colId=\"4\"><customFilters>"
                + "<customFilter operator=\"" + op + "\" val=\"" + val + "\"/></customFilters></filterColumn></autoFilter>");
            // A deduction counts only when both the message and -50 match.
            Assert.Equal(deducted, Check_S51.Check("s5101_03", sheet).Any(r => r.ErrMsg == "資料內容僅需「總額」大於10,000,000（含）的所有交易" && r.TotalScores == -50));
        }

        [Fact]
        public void Group4And5ListsMissingTheirLastEntryAreDeducted()
        {
            // 4-1 附件只列出前三個部門
            string[][] depts = { new[] { "業務一課", "", "", "" }, new[] { "業務二課", "", "", "" }, new[] { "業務三課", "", "", "" } };
            string doc = OfficeFiles.Docx(Path.Combine(LoadModeTests.Dir("lists"), "4-1.docx"), Checks1To3Tests.Tbl(depts), OfficeFiles.A4 + OfficeFiles.Margins(1701));
            // Group four, slot 0: an incomplete department list must be charged -50.
            Assert.Contains(Grade(3, 0, doc), e => e.Item1 == "找不到部門名稱或部門名稱重複或是順序錯誤" && e.Item2 == -50);

            // 4-2 附件只有八筆資料，表格最後是一列合併的空白列
            string[][] records = {
                new[] { "客戶名稱", "交易額", "佔公司營業額", "姓名" },
                new[] { "九華營造工程股份有限公司", "6357.87", "5.96%", "林鵬翔" }, new[] { "天源義記機械股份公司", "5724.93", "5.37%", "吳國信" },
                new[] { "大喬機械公司", "5198.79", "4.88%", "吳美成" }, new[] { "台灣勝家實業股份有限公司", "4397.89", "4.12%", "謝穎青" },
                new[] { "台灣航空電子股份公司", "4280.85", "4.01%", "謝穎青" }, new[] { "現代農牧股份有限公司", "4000.12", "3.75%", "朱金倉" },
                new[] { "周家合板股份有限公司", "3860.58", "3.62%", "朱金倉" }, new[] { "鐶琪塑膠股份有限公司", "3498.77", "3.28%", "莊國雄" } };
            // Replace appends a one-cell empty row before the table closes, so the last row is
            // blank.
            string doc2 = OfficeFiles.Docx(Path.Combine(LoadModeTests.Dir("lists"), "4-2.docx"), Checks1To3Tests.Tbl(records).Replace("</w:tbl>", "<w:tr><w:tc><w:p/></w:tc></w:tr></w:tbl>"), OfficeFiles.A4 + OfficeFiles.Margins(1701));
            // Group four, slot 1: the 4-2 document.
            var errors = Grade(3, 1, doc2);
            Assert.DoesNotContain(errors, e => e.Item1.StartsWith("資料評分過程中發生意外錯誤"));
            // The blank row must not stop grading, and the shortage of one record must be charged
            // -50.
            Assert.Contains(errors, e => e.Item1 == "表格內容不足，還缺少1筆資料" && e.Item2 == -50);

            // 5-3 只列出前十八項產品，缺最後一項
            string[] products = { "486主機板PCI slot *3 16MB RAM", "486主機板PCI slot *3 32MB RAM", "486主機板VL slot *3 16MB RAM", "486主機板VL slot *3 32MB RAM",
                "586主機板EISA slot *3 16MB RAM", "586主機板EISA slot *3 32MB RAM", "586主機板EISA slot *7 16MB RAM", "586主機板EISA slot *7 32MB RAM",
                "586主機板PCI slot *3 16MB RAM", "586主機板VL slot *3 16MB RAM", "586主機板VL slot *3 32MB RAM", "EnhanceIDE PCI BUS", "EnhanceIDE VL BUS",
                "SCSIcard PCI BUS", "SCSIcard VL BUS", "SuperVGA 1280*1024 PCI BUS 1MB", "SuperVGA 1280*1024 PCI BUS 2MB", "SuperVGA 1280*1024 VL BUS 1MB" };
            // The header is in A1 and each product i goes to row i + 2, so the 18 products fill A2
            // to A19.
            string sheet = OfficeFiles.Xlsx(Path.Combine(LoadModeTests.Dir("lists"), "5-3.xlsx"), "5-3-OK",
                new[] { new[] { "A1", "產品名稱" } }.Concat(products.Select((p, i) => new[] { "A" + (i + 2), p })).ToArray());
            // Group five, slot 2: the product list without its last entry must be charged.
            Assert.Contains(Grade(4, 2, sheet), e => e.Item1 == "產品名稱錯誤或產品名稱順序錯誤" && e.Item2 == -50);
        }

        [Fact]
        public void Group4TitleWithOneWrongCharacterCountsTwo()
        {
            // 「告」打成「吿」：多一字、少一字；「業」在標題中出現兩次，不應另算缺字
            string doc = OfficeFiles.Docx(Path.Combine(LoadModeTests.Dir("title"), "4-5.docx"),
                OfficeFiles.P("90年公司業務狀況及部門業績報吿") + OfficeFiles.P("本文") + OfficeFiles.P("本文"), OfficeFiles.A4 + OfficeFiles.Margins(1701));
            // Group four, slot 4: the 4-5 document.
            var errors = Grade(3, 4, doc);
            // The wrong character counts as one extra and one missing, 2 × -20 = -40.
            Assert.Contains(errors, e => e.Item1 == "第一段內容應為：90年公司業務狀況及部門業績報告 - 共找到2個多餘或缺少的字" && e.Item2 == -40);
        }

        [Theory]
        // 圖表標題最後一字打錯（多一字、少一字）；正確標題不扣分，空白標題每字都扣
        [InlineData("s4301_03", "90年公司營業部門之業績目標、達成業績、毛利比較表")]
        [InlineData("d4301_04", "90年公司營業部門之業績目標、達成業績、毛利比較表")]
        [InlineData("s4501_02", "營業部門達成業績比例表")]
        [InlineData("d4501_06", "營業部門達成業績比例表")]
        [InlineData("s5401_02", "民國90年SuperVGA產品數量統計表")]
        [InlineData("d5401_03", "民國90年SuperVGA產品數量統計表")]
        [InlineData("d3401_03", "90年業務部門各課業績分析表")]
        [InlineData("s6301_06", "頂新資訊公司近三年業績比例表")]
        [InlineData("d6301_07", "頂新資訊公司近三年業績比例表")]
        public void ChartTitleWithOneWrongCharacterCosts40(string id, string title)
        {
            Func<string, List<ResultInfo>> grade = t =>
            {
                // Each title becomes a chart node; d-prefixed ids go to the W checks with a null
                // first argument.
                TORSALIONode c = Checks1To3Tests.Chart("<c:chart>" + Checks1To3Tests.Title(t) + "</c:chart>");
                switch (id)
                {
                    case "s4301_03": return Check_S43.Check(id, c);
                    case "d4301_04": return Check_W43.Check(id, null, c, "");
                    case "s4501_02": return Check_S45.Check(id, c);
                    case "d4501_06": return Check_W45.Check(id, null, c);
                    case "s5401_02": return Check_S54.Check(id, c);
                    case "d5401_03": return Check_W54.Check(id, null, c, "");
                    case "d3401_03": return Check_W34.Check(id, null, c, "");
                    case "s6301_06": return Check_S63.Check(id, c);
                    default: return Check_W63.Check(id, null, c, "");
                }
            };
            // The correct title swaps the last character for 圖. For example, 營業部門達成業績比例表 becomes
            // 營業部門達成業績比例圖.
            string correct = title.Substring(0, title.Length - 1) + "圖";
            // The wrong last character counts as one extra and one missing, so a single -40 result
            // is expected.
            ResultInfo r = Assert.Single(grade(title));
            Assert.Equal("標題錯誤，找到2個多餘或缺少的字", r.ErrMsg);
            Assert.Equal(-40, r.TotalScores);
            // The correct title must draw no result at all.
            Assert.Empty(grade(correct));
            // An empty title misses every character. For 營業部門達成業績比例圖 (11 characters) that is 11 ×
            // -20 = -220.
            Assert.Equal(correct.Length * -20, Assert.Single(grade("")).TotalScores);
        }

        [Theory]
        // 4-3 顯示單位標籤「單位：萬元」以手動配置置於圖表頂端，或移到圖表中段
        [InlineData("0.02", false)]
        [InlineData("0.5", true)]
        public void Group4UnitLabelMustSitAboveTheValueAxis(string y, bool deducted)
        {
            // In edge mode, x and y are fractions of the chart size measured from its top-left
            // corner. So y 0.02 places the label at the top and 0.5 at mid-height.
            TORSALIONode chart = Checks1To3Tests.Chart("<c:chart><c:plotArea><c:valAx><c:dispUnits><c:builtInUnit val=\"tenThousands\"/><c:dispUnitsLbl><c:layout><c:manualLayout>"
                + "<c:xMode val=\"edge\"/><c:yMode val=\"edge\"/><c:x val=\"0.02\"/><c:y val=\"" + y + "\"/></c:manualLayout></c:layout><c:tx><c:rich><a:bodyPr rot=\"0\" vert=\"horz\"/>"
                + "<a:p><a:pPr><a:defRPr sz=\"1400\"/></a:pPr><a:r><a:t>單位：萬元</a:t></a:r></a:p></c:rich></c:tx></c:dispUnitsLbl></c:dispUnits></c:valAx></c:plotArea></c:chart>");
            // The 0.5 case must be charged; the 0.02 case must not.
            Assert.Equal(deducted, Check_W43.Check("d4301_08", null, chart, "").Any(r => r.ErrMsg == "縱軸上方的「單位：萬元」應置於縱軸上方"));
        }

        [Fact]
        public void Group6PicturePositionIsGraded()
        {
            // layout is the opening drawing element. Its closing tag is built from the text up to
            // the first '>' with '<' turned into '</', so <wp:inline> gives </wp:inline>. The
            // picture extent is the same for every call.
            Func<string, List<ResultInfo>> grade = layout => Check_W65.Check("d6501_03", Checks1To3Tests.Doc("<w:p><w:r><w:drawing>" + layout
                + "<wp:extent cx=\"1800000\" cy=\"2520000\"/><a:graphic><a:graphicData><pic:pic/></a:graphicData></a:graphic>" + layout.Substring(0, layout.IndexOf('>') + 1).Replace("<", "</") + "</w:drawing></w:r></w:p>"));
            // 圖片置於邊界中央
            Assert.Empty(grade("<wp:anchor><wp:positionH relativeFrom=\"margin\"><wp:align>center</wp:align></wp:positionH><wp:positionV relativeFrom=\"margin\"><wp:align>center</wp:align></wp:positionV>"));
            // 圖片與文字排列（內嵌），沒有位置設定：以前後文字判斷位置
            ResultInfo r = Assert.Single(grade("<wp:inline>"));
            // The inline picture has no position element and no surrounding text, so exactly this
            // one position message is expected.
            Assert.Equal("圖片位置於第二欄中央，對齊欄高，且左右各有七行資料", r.ErrMsg);
        }
    }
}
