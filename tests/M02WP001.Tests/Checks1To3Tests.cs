/*
 * Calls the per-question checks of module M02WP001 directly, without loading any files, on
 * TORSALIONode trees parsed from inline XML. Xml wraps the markup in a root element that declares
 * the chart, drawing, word-processing, shape and picture namespaces. Chart, Doc, Tbl, Ser, Title
 * and TextBox compose that markup. Sheet also writes a sharedStrings.xml under a temporary folder
 * derived from the file name it sets on TORSALIONodeHelper.DocFileName, so it must be called
 * before the check that reads the sheet. Each test then asserts on the ResultInfo list the check
 * returns: which messages appear, how many there are, and their TotalScores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using TORSALIO.SelleVan.Modules.Check1;
using TORSALIO.SelleVan.Modules.Check2;
using TORSALIO.SelleVan.Modules.Check3;
using TORSALIO.SelleVan.Modules.Check4;
using TORSALIO.Security;
using Xunit;

namespace M02WP001.Tests
{
    /// <summary>
    /// 題組一～三的文書（W）與試算表（S）評分：直接以圖表、文件、工作表節點呼叫各題檢查。
    /// </summary>
    public class Checks1To3Tests
    {
        /// <summary>
        /// The inner fragments declare no namespaces, so every prefix they use must be declared on
        /// the root here.
        /// </summary>
        const string NS = "xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\""
            + " xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\""
            + " xmlns:wps=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"";

        /// <summary>
        /// Parses root plus inner as one string. The root name is written literally, so it must use
        /// a prefix from NS or none at all, as worksheet does.
        /// </summary>
        internal static TORSALIONode Xml(string root, string inner)
        {
            TORSALIONode node = new TORSALIONode();
            node.AddNode(root, XmlReader.Create(new StringReader("<" + root + " " + NS + ">" + inner + "</" + root + ">")), 0);
            return node;
        }

        /// <summary>
        /// Charts are rooted at c:chartSpace; chart-level txPr elements are placed in the same
        /// fragment, after c:chart.
        /// </summary>
        internal static TORSALIONode Chart(string inner) => Xml("c:chartSpace", inner);
        /// <summary>
        /// Document content is placed inside w:body under w:document.
        /// </summary>
        internal static TORSALIONode Doc(string body) => Xml("w:document", "<w:body>" + body + "</w:body>");

        /// <summary>
        /// One table row per array and one cell per string, each cell holding one paragraph. Rows
        /// may differ in length, and nothing pads them.
        /// </summary>
        internal static string Tbl(params string[][] rows) => "<w:tbl>" + string.Concat(rows.Select(r => "<w:tr>"
            + string.Concat(r.Select(c => "<w:tc>" + OfficeFiles.P(c) + "</w:tc>")) + "</w:tr>")) + "</w:tbl>";

        /// <summary>
        /// Points are numbered from 0 in order, so the i-th value gets idx i.
        /// </summary>
        static string Pts(string[] v) => string.Concat(v.Select((x, i) => "<c:pt idx=\"" + i + "\"><c:v>" + x + "</c:v></c:pt>"));

        /// <summary>
        /// 數列：名稱、類別（字串或數值快取）與值（General 格式）
        /// </summary>
        static string Ser(string name, string cats, string vals, bool numCat = false) => "<c:ser>"
            + (name == null ? "" : "<c:tx><c:strRef><c:strCache>" + Pts(new[] { name }) + "</c:strCache></c:strRef></c:tx>")
            + (numCat ? "<c:cat><c:numRef><c:numCache>" + Pts(cats.Split(',')) + "</c:numCache></c:numRef></c:cat>"
                      : "<c:cat><c:strRef><c:strCache>" + Pts(cats.Split(',')) + "</c:strCache></c:strRef></c:cat>")
            + "<c:val><c:numRef><c:numCache><c:formatCode>General</c:formatCode>" + Pts(vals.Split(',')) + "</c:numCache></c:numRef></c:val></c:ser>";

        /// <summary>
        /// The title is one rich-text run with an empty bodyPr and no run properties. Size, colour
        /// and font therefore come only from what a test injects, for example by replacing
        /// &lt;a:p&gt;.
        /// </summary>
        internal static string Title(string text) => "<c:title><c:tx><c:rich><a:bodyPr/><a:p><a:r><a:t>" + text + "</a:t></a:r></a:p></c:rich></c:tx></c:title>";

        /// <summary>
        /// inline picks wp:inline and otherwise wp:anchor. Neither variant has position elements,
        /// and the extent is the same in both.
        /// </summary>
        static string TextBox(string text, bool inline) => "<w:p><w:r><w:drawing>" + (inline ? "<wp:inline>" : "<wp:anchor>")
            + "<wp:extent cx=\"5400000\" cy=\"720000\"/><a:graphic><a:graphicData><wps:wsp><wps:txbx><w:txbxContent>" + OfficeFiles.P(text)
            + "</w:txbxContent></wps:txbx></wps:wsp></a:graphicData></a:graphic>" + (inline ? "</wp:inline>" : "</wp:anchor>") + "</w:drawing></w:r></w:p>";

        /// <summary>
        /// 工作表：「A1=文字」存成共用字串、「A1=#5」存成數值、只有「A1」為有格式的空白儲存格。
        /// 共用字串寫到評分時解壓的暫存資料夾。
        /// </summary>
        static TORSALIONode Sheet(params string[] cells)
        {
            // Shared strings in order of first use; a text cell stores its position in this list.
            List<string> strings = new List<string>();
            // A new GUID file name for each call gives each sheet its own MD5-named folder, so two
            // sheets in one test do not share a string table.
            string file = Path.Combine(LoadModeTests.Dir("checks"), Guid.NewGuid() + ".xlsx");
            // The shared-strings folder below is derived from this same file name.
            TORSALIONodeHelper.DocFileName = file;
            // The module temporary directory plus the MD5 of the file path, then an xl subfolder,
            // which is where an unpacked workbook keeps sharedStrings.xml.
            string xl = Path.Combine(new BufferManager().getModuleTmpDirectory() + DataCryptor.getMD5(file), "xl");
            // Groups cell specs by the digits in their reference, so A2 and GH2 land in row 2, and
            // orders the rows by number. A reference with no digits makes int.Parse throw.
            var rows = cells.GroupBy(c => int.Parse(new string(c.Split('=')[0].Where(char.IsDigit).ToArray()))).OrderBy(g => g.Key);
            string data = string.Concat(rows.Select(g => "<row r=\"" + g.Key + "\">" + string.Concat(g.Select(c =>
            {
                // One part means a styled empty cell (s=1). A value starting with # is a number
                // stored without the mark. Anything else becomes a shared string.
                string[] p = c.Split('=');
                if (p.Length == 1) return "<c r=\"" + p[0] + "\" s=\"1\"/>";
                if (p[1].StartsWith("#")) return "<c r=\"" + p[0] + "\"><v>" + p[1].Substring(1) + "</v></c>";
                strings.Add(p[1]);
                // The index is read after adding, so the first text gets 0 and the second 1.
                // Repeated texts get separate entries.
                return "<c r=\"" + p[0] + "\" t=\"s\"><v>" + (strings.Count - 1) + "</v></c>";
            })) + "</row>"));
            // The folder may not exist yet; the sst root is written without a namespace.
            Directory.CreateDirectory(xl);
            File.WriteAllText(Path.Combine(xl, "sharedStrings.xml"), "<sst>" + string.Concat(strings.Select(t => "<si><t>" + t + "</t></si>")) + "</sst>");
            // The cells go into sheetData under a plain worksheet root.
            return Xml("worksheet", "<sheetData>" + data + "</sheetData>");
        }

        /// <summary>
        /// The check only has to return a list. An exception fails the test, and that is what these
        /// cases guard against.
        /// </summary>
        static void Run(Func<List<ResultInfo>> check) => Assert.NotNull(check());

        [Fact]
        public void UnusualButPlainInputIsGradedWithoutAbortingTheCheck()
        {
            // 表格只有第一列欄位名稱
            Run(() => Check_W11.Check("d1101_07", Doc(Tbl(new[] { "科別代號", "學號", "身分證號碼", "出生", "入學資格", "備註" }))));
            // 學號所在列為表格最後一列：其下的科別名稱列不存在
            Assert.Contains(Check_W11.Check("d1101_12", Doc(Tbl(
                new[] { "科別代號", "學號", "身分證號碼", "出生", "入學資格", "備註" },
                new[] { "科別名稱", "姓名", "性別", "年", "月", "日" },
                new[] { "404", "911004", "C100000325", "73", "2", "11" }))), r => r.ErrMsg.EndsWith("科別名稱應為：資料處理科"));
            // 總計金額列整列合併為一格
            Run(() => Check_W32.Check("d3201_07", Doc(Tbl(new[] { "總計金額1403800000" }))));
            // 操行成績留白，段落止於「操行成績為」
            Assert.Contains(Check_W14.Check("d1401_03", Doc(OfficeFiles.P("隆勝工商") + OfficeFiles.P("家長您好") + OfficeFiles.P("台中市")
                + OfficeFiles.P("中正路1號") + OfficeFiles.P("林雅婷") + OfficeFiles.P("貴子弟林雅婷經估算其操行成績為"))),
                r => r.ErrMsg.EndsWith("學生【林雅婷】的操行成績應為：64"));
            // 文字方塊與文字排列（內嵌），沒有位置設定；找不到文件時只扣一次
            Assert.Contains(Check_W35.Check("d3501_09", Doc(TextBox("90年公司業務部門業績報告", true))), r => r.ErrMsg.StartsWith("首頁標題之文字方塊 應設定正確位置"));
            // With a null document the check must return exactly one result.
            Assert.Single(Check_W35.Check("d3501_09", null));
            // 數列沒有名稱
            Run(() => Check_W13.Check("d1301_03", null, Chart(Ser(null, "104", "51")), ""));
            // 圖表標題文字為自訂 RGB 色彩
            Run(() => Check_S24.Check("s2401_06", Chart("<c:chart>" + Title("x").Replace("<a:p>", "<a:p><a:pPr><a:defRPr sz=\"2400\"><a:solidFill><a:srgbClr val=\"FF0000\"/></a:solidFill></a:defRPr></a:pPr>") + "</c:chart>")));
            // 班級列的到課率儲存格空白
            Assert.Contains(Check_S12.Check("s1201_03", Sheet("A1=班級", "B1=到課率", "A2=#101")), r => r.ErrMsg == "101 的 到課率 錯誤，應為：【97.70%】");
            // 兩個字母的欄位有內容
            Assert.Contains(Check_S32.Check("s3201_01", Sheet("A1=x", "GH5=#1")), r => r.ErrMsg == "【GH5】內容應為：空白");
            // The same kind of sheet goes to S31, which must report the cell with the same
            // message.
            Assert.Contains(Check_S31.Check("s3101_01", Sheet("A1=x", "GH5=#1")), r => r.ErrMsg == "【GH5】內容應為：空白");
        }

        [Theory]
        // 少了最後一個部門，或部門齊全
        [InlineData("d2101_06", "業務一課,業務二課,業務三課,業務四課")]
        [InlineData("d2201_02", "研發一課,研發二課,研發三課")]
        [InlineData("d2301_02", "業務一課,業務二課,業務三課,業務四課")]
        [InlineData("d3301_02", "業務一課,業務二課,業務三課,業務四課")]
        public void LastDepartmentMustBePresent(string id, string departments)
        {
            // Each department sits in the first of five cells in its own row. The id prefix picks
            // the check class, and any id outside d21, d22 and d23 goes to W33.
            Func<string[], List<ResultInfo>> grade = deps =>
            {
                TORSALIONode doc = Doc(Tbl(deps.Select(d => new[] { d, "", "", "", "" }).ToArray()));
                return id.StartsWith("d21") ? Check_W21.Check(id, doc) : id.StartsWith("d22") ? Check_W22.Check(id, doc)
                    : id.StartsWith("d23") ? Check_W23.Check(id, doc) : Check_W33.Check(id, doc);
            };
            string[] all = departments.Split(',');
            const string message = "找不到部門名稱或部門名稱重複或是順序錯誤";
            // The full list must raise no department message.
            Assert.DoesNotContain(grade(all), r => r.ErrMsg == message);
            // Take(Length - 1) drops only the last department, and that list must be charged.
            Assert.Contains(grade(all.Take(all.Length - 1).ToArray()), r => r.ErrMsg == message);
        }

        [Fact]
        public void CorrectWorkIsNotPenalised()
        {
            // 表格內有標題、日期、空白列，第四列為置中的欄位名稱
            Assert.DoesNotContain(Check_W23.Check("d2301_18", Doc(Tbl(new[] { "業務部門業績表" }, new[] { "90年12月31日" }, new[] { "" },
                new[] { "部門", "業務姓名", "業績目標", "90年業績", "達成毛利" }))), r => r.ErrMsg.EndsWith("內容應靠右對齊"));

            // 資料標籤沿用數列快取的 General 格式，值已計算到小數點第一位；整數值仍扣分
            string chart = "<c:chart><c:plotArea><c:bar3DChart><c:dLbls><c:showVal val=\"1\"/></c:dLbls>{0}</c:bar3DChart></c:plotArea></c:chart>";
            const string rounding = "資料標記未計算到小數點第一位，並將第二位四捨五入";
            // Both series values carry one decimal, so the rounding message must be absent.
            Assert.DoesNotContain(Check_W34.Check("d3401_02", null, Chart(string.Format(chart, Ser("90年業績", "業務一課,業務二課", "24786.7,21976.9"))), ""), r => r.ErrMsg == rounding);
            // The same values as integers must still be charged.
            Assert.Contains(Check_W34.Check("d3401_02", null, Chart(string.Format(chart, Ser("90年業績", "業務一課,業務二課", "247867390,219769732"))), ""), r => r.ErrMsg == rounding);

            // 數列順序為病假、事假、公假、曠課（順序另題扣分），各班的值都正確
            List<ResultInfo> w13 = Check_W13.Check("d1301_03", null, Chart(Ser("病假", "104,105,106,107", "36,44,45,36") + Ser("事假", "104,105,106,107", "51,35,28,22")
                + Ser("公假", "104,105,106,107", "26,2,21,22") + Ser("曠課", "104,105,106,107", "24,25,20,18")), "");
            // Messages about a class start with 班級 or 找不到班級. None may appear, because every class
            // value sits in its right series.
            Assert.DoesNotContain(w13, r => r.ErrMsg.StartsWith("班級") || r.ErrMsg.StartsWith("找不到班級"));

            // 類別名稱存在數值快取（嵌入的資料表）中
            Assert.DoesNotContain(Check_S24.Check("s2401_03", Chart(Ser("平均月薪資", "人事部", "33248", true) + Ser("平均未休假獎金", "人事部", "8312", true)
                + Ser("平均加班費", "人事部", "493", true))), r => r.ErrMsg.StartsWith("找不到人事部"));

            // 垂直軸標題有自己的文字設定（新細明體），刻度為 Times New Roman
            string valAx = "<c:chart><c:plotArea><c:barChart>" + Ser("x", "a", "1") + "</c:barChart><c:valAx><c:title><c:tx><c:rich><a:bodyPr/><a:p><a:r><a:t>業績</a:t></a:r></a:p></c:rich></c:tx>"
                + "<c:txPr><a:bodyPr/><a:p><a:pPr><a:defRPr><a:latin typeface=\"新細明體\"/><a:ea typeface=\"新細明體\"/></a:defRPr></a:pPr></a:p></c:txPr></c:title>"
                + "<c:txPr><a:bodyPr/><a:p><a:pPr><a:defRPr><a:latin typeface=\"Times New Roman\"/><a:ea typeface=\"新細明體\"/></a:defRPr></a:pPr></a:p></c:txPr></c:valAx></c:plotArea></c:chart>";
            // The same chart goes to four checks. The title has its own txPr with 新細明體 and the
            // axis has Times New Roman, so reading the title settings as the axis settings would
            // raise the tick-font message.
            foreach (List<ResultInfo> fonts in new[] { Check_S24.Check("s2401_99", Chart(valAx)), Check_S34.Check("s3401_99", Chart(valAx)), Check_S13.Check("s1301_99", Chart(valAx)), Check_S43.Check("s4301_99", Chart(valAx)) })
                Assert.DoesNotContain(fonts, r => r.ErrMsg == "垂直軸【刻度】字型設定錯誤");

            // 姓名欄下方有格式但空白的儲存格
            string[] headers = { "A1=姓名", "B1=科別名稱", "C1=學號", "D1=身分證號碼", "E1=出生年月日", "F1=畢業國中", "G1=班級座號", "H1=班級", "I1=住址", "J1=家長", "K1=導師評分" };
            // A bare A2 becomes a styled empty cell under 姓名. No message may name a row-2 cell,
            // which would contain 2】.
            Assert.DoesNotContain(Check_S10.Check("s1001_03", Sheet(headers.Concat(new[] { "A2" }).ToArray())), r => r.ErrMsg.Contains("2】"));
            // Both ids get a name in A2 and a styled blank A3, and neither may report cell A3.
            foreach (string id in new[] { "s3101_06", "s3101_07" })
                Assert.DoesNotContain(Check_S31.Check(id, Sheet("A1=姓名", "A2=董立凱", "A3")), r => r.ErrMsg.StartsWith("【A3"));
        }

        [Fact]
        public void EachErrorIsDeductedOnce()
        {
            // 事假的 104 班一個值錯，其餘數列正確
            List<ResultInfo> s13 = Check_S13.Check("s1301_02", Chart(Ser("事假", "104", "50") + Ser("病假", "104", "36") + Ser("公假", "104", "26") + Ser("曠課", "104", "24")));
            // Several series share category 104, but only one result may mention class 104.
            Assert.Single(s13, r => r.ErrMsg.Contains("班級104"));

            // 人事部的平均月薪資錯，獎金與加班費正確
            List<ResultInfo> s24 = Check_S24.Check("s2401_03", Chart(Ser("平均月薪資", "人事部", "30000") + Ser("平均未休假獎金", "人事部", "8312") + Ser("平均加班費", "人事部", "493")));
            // Only the monthly salary value is wrong, so exactly one not-found result may appear.
            Assert.Single(s24, r => r.ErrMsg.StartsWith("找不到人事部"));

            // 垂直軸沒有文字設定，圖表預設字型不是 12 點
            List<ResultInfo> s34 = Check_S34.Check("s3401_05", Chart("<c:chart><c:plotArea><c:valAx/></c:plotArea></c:chart><c:txPr><a:bodyPr/><a:p><a:pPr><a:defRPr sz=\"1000\"/></a:pPr></a:p></c:txPr>"));
            Assert.Single(s34, r => r.ErrMsg == "縱軸座標數字刻度應為12 點字型");

            // 兩軸都沒有文字設定：刻度大小沿用圖表預設字型，12 點不扣、其他每軸扣一次
            foreach (string sz in new[] { "1200", "1000" })
            {
                // Both axes lack txPr; only the chart-level defRPr size changes between the two
                // runs.
                TORSALIONode axes = Chart("<c:chart><c:plotArea><c:catAx/><c:valAx/></c:plotArea></c:chart><c:txPr><a:bodyPr/><a:p><a:pPr><a:defRPr sz=\"" + sz + "\"/></a:pPr></a:p></c:txPr>");
                // The same node goes to S13 and to W13, which takes a null first argument and an
                // empty last one.
                foreach (List<ResultInfo> r in new[] { Check_S13.Check("s1301_06", axes), Check_W13.Check("d1301_08", null, axes, "") })
                    Assert.Equal(sz == "1200" ? 0 : 2, r.Count(x => x.ErrMsg.EndsWith("座標數字刻度應為12 點字型")));
            }
        }

        [Theory]
        // 標題少一個字，或少一個重複的字
        [InlineData("s1301_00", "三月份各班曠缺課統計")]
        [InlineData("d1301_01", "三月份各班曠缺課統計")]
        [InlineData("s2401_04", "頂新資訊公司各部門人事支出分析")]
        [InlineData("s3401_02", "90年業務部門各課績分析圖")]
        [InlineData("d3501_06", "90年公司業務部門業報告")]
        public void TitleMissingACharacterCosts20(string id, string title)
        {
            // Every title but d3501_06 is a chart title; that one is a text-box title.
            TORSALIONode chart = Chart("<c:chart>" + Title(title) + "</c:chart>");
            // The id picks the check. d3501_06 is passed as an anchored text box inside a
            // document.
            List<ResultInfo> results = id == "s1301_00" ? Check_S13.Check(id, chart) : id == "d1301_01" ? Check_W13.Check(id, null, chart, "")
                : id == "s2401_04" ? Check_S24.Check(id, chart) : id == "s3401_02" ? Check_S34.Check(id, chart) : Check_W35.Check(id, Doc(TextBox(title, false)));
            // Exactly one result must come back, so the missing character is charged once.
            ResultInfo r = Assert.Single(results);
            Assert.Contains("找到1個多餘或缺少的字", r.ErrMsg);
            // One character at -20 each gives -20.
            Assert.Equal(-20, r.TotalScores);
        }

        [Fact]
        public void MissingRequiredSettingIsDeducted()
        {
            // 人事資料欄位（A～H）有「部門名稱」，業務資料欄位（J 起）沒有
            Assert.Contains(Check_S30.Check("s3001_04", Sheet("A1=姓名", "B1=現任職稱", "C1=部門名稱", "D1=年齡", "E1=年資", "F1=歷練", "G1=本職", "H1=專長",
                "J1=業務姓名", "K1=業績目標", "L1=90年業績", "M1=達成毛利", "N1=年薪")), r => r.ErrMsg == "找不到【部門名稱】欄位" && r.TotalScores == -80);

            // 圖表預設英文字型為 Times New Roman、中文字型不是細明體，資料標籤沒有自己的字型
            Assert.Contains(Check_S15.Check("s1501_99", Chart("<c:chart><c:plotArea><c:pie3DChart>" + Ser("x", "a", "1") + "</c:pie3DChart></c:plotArea></c:chart>"
                + "<c:txPr><a:bodyPr/><a:p><a:pPr><a:defRPr><a:latin typeface=\"Times New Roman\"/><a:ea typeface=\"標楷體\"/></a:defRPr></a:pPr></a:p></c:txPr>")),
                r => r.ErrMsg == "資料標籤1 字型設定錯誤");
        }
    }
}
