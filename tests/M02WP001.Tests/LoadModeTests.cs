/*
 * Grades single files through load mode. Grade sets the offline connection values, places one path
 * in a five-slot encrypted Root list and returns Start's XML. Errors asserts that the reply is a
 * subject element and flattens every errmsg into a message and score pair. Each test builds right
 * and wrong spreadsheets or documents with OfficeFiles, grades both, and expects the message to be
 * absent for the right file and present with its score for the wrong one. Dir gives each test its
 * own temp subfolder and also creates the startup tmp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TORSALIO.Security;
using TORSALIO.SelleVan.Modules;
using Xunit;

namespace M02WP001.Tests
{
    /// <summary>
    /// 載入評分（job 5）：與 1TSeries 乙級選單相同的呼叫——Root 為五個檔案路徑的加密清單；
    /// 四個離線連線值都有時，Start 傳回成績 XML（不顯示、不上傳）。
    /// </summary>
    public class LoadModeTests
    {
        const string MID = "7e60b95e-1a2a-4669-90af-f93c46c0a6f9";
        const string ROOT_KEY = "<ROOT_KEY>";

        internal static string Dir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "M02WP001.Tests", name);
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "tmp"));
            return dir;
        }

        internal static string Grade(int q, int slot, string file)
        {
            // These connection values are static and are blanked by UploadTests, so every Grade
            // sets all four again and clears GroupCode.
            ClsPublicTT.IP_Port = "127.0.0.1:5000";
            ClsPublicTT.Eid = "E1";
            ClsPublicTT.Sid = "S1";
            ClsPublicTT.Tid = "T1";
            ClsPublicTT.GroupCode = "";
            // slot picks which of the five positions holds the file. For example, q 4 with slot 1
            // grades the second file of group five.
            List<string> s = new List<string> { "", "", "", "", "" };
            s[slot] = file;
            string root = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(s), DataCryptor.getSHA256(ROOT_KEY)));
            return new TORSALIO.SelleVan.Modules.M02WP001().Start(null, MID, "user*pwd", "T0011", "mode=load",
                "q=" + q + ",tn=王小明,ti=A12345678,Root=" + root + ",company=zendetro");
        }

        /// <summary>
        /// 成績 XML 中所有扣分訊息及其分數
        /// </summary>
        internal static List<Tuple<string, int>> Errors(string xml)
        {
            // A reply that is empty or an error string fails here with the raw text, before any
            // parse.
            Assert.StartsWith("<subject", xml);
            return XDocument.Parse(xml).Descendants("errmsg")
                .Select(e => Tuple.Create((string)e.Attribute("value"), (int)e.Attribute("errscore"))).ToList();
        }

        [Theory]
        // 題組一 1-2：ErrorLevel 扣分（兩字標題 Execrable = -40）
        [InlineData(0, 1, "1-2-OK", "班級,事假,病假,公假,曠課,到課率,名次", "A1", "報表需含「班級」之欄位標題", -40)]
        // 題組二 2-1（Check_2）
        [InlineData(1, 0, "2-1-OK", "員工姓名,職稱,月薪,年假天數,未休天數,未休假獎金,備註", "B1", "報表需含「職稱」之欄位標題", -40)]
        // 題組三 3-1
        [InlineData(2, 0, "3-1-OK", "姓名,現任職稱,部門名稱,年齡,年資", "B1", "報表需含「現任職稱」之欄位標題", -80)]
        // 題組六 6-1（Check_6）
        [InlineData(5, 0, "6-1-OK", "業務姓名,客戶寶號,90年交易,91年交易,92年交易", "C1", "報表需含「90年交易」之欄位標題", -100)]
        public void SpreadsheetHeadersAreReadFromSharedStrings(int q, int slot, string sheet, string headers, string wrongCell, string message, int score)
        {
            string[] h = headers.Split(',');
            // Each title goes into row 1 starting at column A; seven titles fill A1 to G1.
            string[][] cells = h.Select((t, i) => new[] { (char)('A' + i) + "1", t }).ToArray();
            string right = OfficeFiles.Xlsx(Path.Combine(Dir("headers"), sheet + ".xlsx"), sheet, cells);
            Assert.DoesNotContain(Errors(Grade(q, slot, right)), e => e.Item1 == message);

            // Only wrongCell's text is replaced, so exactly one header check should fail.
            string[][] wrong = cells.Select(c => c[0] == wrongCell ? new[] { c[0], "其他" } : c).ToArray();
            string bad = OfficeFiles.Xlsx(Path.Combine(Dir("headers"), sheet + "-bad.xlsx"), sheet, wrong);
            // The expected deduction differs per case, and both the message and its score must
            // match.
            Assert.Contains(Errors(Grade(q, slot, bad)), e => e.Item1 == message && e.Item2 == score);
        }

        [Theory]
        // 自訂格式 "#,##0_ " 符合；內建格式 3（#,##0）不是千分位加空白的自訂格式
        [InlineData("176", false)]
        [InlineData("3", true)]
        public void ThousandsSeparatorFollowsTheCellsNumberFormat(string numFmtId, bool deducted)
        {
            // Each of the four E cells gets 41500 and s=1, pointing it at the second xf, whose
            // number format id comes from the test case.
            string[] cells = { "E5", "E12", "E42", "E73" };
            string file = OfficeFiles.Xlsx(Path.Combine(Dir("numfmt"), "5-2-" + numFmtId + ".xlsx"), "5-2-OK",
                cells.Select(c => new[] { c, "41500" }).ToArray(),
                "<numFmt numFmtId=\"176\" formatCode=\"#,##0_ \"/>",
                "<xf numFmtId=\"0\"/><xf numFmtId=\"" + numFmtId + "\" applyNumberFormat=\"1\"><alignment vertical=\"center\" horizontal=\"right\"/></xf>",
                cells.Select(c => new[] { c, "1" }).ToArray());
            var errors = Errors(Grade(4, 1, file));
            // deducted true requires the thousands-separator message at −10; false requires it to
            // be absent.
            Assert.Equal(deducted, errors.Any(e => e.Item1 == "所有數字，每三位加一逗號，例如：41,500" && e.Item2 == -10));
            // The xf aligns right horizontally, so the alignment message must be absent in both
            // cases.
            Assert.DoesNotContain(errors, e => e.Item1 == "所有數字，靠右對齊");
        }

        [Theory]
        // 題組四（Check_4）與題組一（Check_1）的共同版面：上邊界 3 公分
        [InlineData(3, "4-1.docx")]
        [InlineData(0, "1-1.docx")]
        public void WordMarginsAreGraded(int q, string name)
        {
            // Margins are in twips: 1701/1440 inch is about 3.0 cm, so this is the right margin,
            // while 1440 in the bad file is one inch, about 2.54 cm.
            string right = OfficeFiles.Docx(Path.Combine(Dir("right"), name), OfficeFiles.P("報表"), OfficeFiles.A4 + OfficeFiles.Margins(1701));
            Assert.DoesNotContain(Errors(Grade(q, 0, right)), e => e.Item1 == "上邊界未設定為3公分");

            string bad = OfficeFiles.Docx(Path.Combine(Dir("bad"), name), OfficeFiles.P("報表"), OfficeFiles.A4 + OfficeFiles.Margins(1440));
            // △ 項目每個錯誤以 -5 計
            Assert.Contains(Errors(Grade(q, 0, bad)), e => e.Item1 == "上邊界未設定為3公分" && e.Item2 == -5);
        }

        [Fact]
        public void Group2WordAttachmentOrientation()
        {
            // 題組二附件一（Check_2）應為直式
            string right = OfficeFiles.Docx(Path.Combine(Dir("right"), "2-1.docx"), OfficeFiles.P("報表"), OfficeFiles.A4 + OfficeFiles.Margins(1701));
            Assert.DoesNotContain(Errors(Grade(1, 0, right)), e => e.Item1.StartsWith("版面設定不正確"));

            // Only the orientation differs from the right file; the margins stay the same.
            string bad = OfficeFiles.Docx(Path.Combine(Dir("bad"), "2-1.docx"), OfficeFiles.P("報表"), OfficeFiles.A4Landscape + OfficeFiles.Margins(1701));
            Assert.Contains(Errors(Grade(1, 0, bad)), e => e.Item1 == "版面設定不正確，應為直式" && e.Item2 == -50);
        }
    }
}
