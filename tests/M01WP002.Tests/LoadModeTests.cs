/*
 * Grades candidate documents through load mode. Grade encrypts the four file paths into the Root
 * option, calls Start and parses the returned XML, while Item, ItemScore and Messages pick graded
 * items out by id. MainDoc and LabelDoc build a mail-merge main document and a merged label table
 * whose query, header alignment and italics are right or wrong for the question group. The theory
 * checks that a correct merge scores 100 with no messages and that a wrong one loses points per
 * item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using TORSALIO.Security;
using TORSALIO.SelleVan.Modules;
using Xunit;

// CustomScript 與 TORSALIONodeHelper 的評分狀態是靜態的，一次只評一份文件
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M01WP002.Tests
{
    /// <summary>
    /// 工作 4：1TSeries 的丙級選單以 mode=load 呼叫 M01WP002.Start 評分考生的 .docx
    /// </summary>
    public class LoadModeTests
    {
        const string ModuleId = "4811a593-e59f-456e-80eb-12543229bbac";
        const string RootKey = "YOUR_DECRYPTION_KEY";
        /// <summary>
        /// Every test writes fixed names such as 12m.docx into this one folder, which works because
        /// the tests run one at a time.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "M01WP002.Tests");

        /// <summary>
        /// Runs once before the class is first used, so the startup tmp folder exists before any
        /// Start call.
        /// </summary>
        static LoadModeTests()
        {
            // 1TSeries 的輸出資料夾帶有 tmp，評分時複製的檔案放在這裡
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "tmp"));
            Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// 與 frmTestMenuC 相同的呼叫：{模組編號, MD5(日期), "T0001", "mode=load,q=..,tna=,tnu=,tid=,Root=..."}，
        /// 檔案清單依序為合併列印主文件 m、合併結果 a、文書處理、目錄 c
        /// </summary>
        internal static XElement Grade(int q, string m, string a, string doc, string c, string moduleId = ModuleId)
        {
            // The list is positional, so an empty string leaves that slot unfilled, as the
            // mail-merge theory does for doc and c.
            List<string> files = new List<string> { m, a, doc, c };
            // The list is serialized, encrypted with the SHA-256 of RootKey and Base64-encoded, so
            // it carries no commas inside the comma-separated option string.
            string root = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(files), DataCryptor.getSHA256(RootKey)));
            string xml = new TORSALIO.SelleVan.Modules.M01WP002().Start(null, new object[] { moduleId, DataCryptor.getMD5(DateTime.Now.ToString("yyyy/MM/dd")), "T0001",
                "mode=load,q=" + q + ",tna=王小明,tnu=12,tid=A123456789,Root=" + root });
            // An empty reply or one starting with errormsg= is wrapped in a none element holding
            // that text, so callers always get an XElement and the later item lookups fail instead
            // of the parse.
            return xml == "" || xml.StartsWith("errormsg=") ? new XElement("none", xml) : XElement.Parse(xml);
        }

        internal static XElement Item(XElement result, string itemId) =>
            result.Descendants("item").Single(i => (string)i.Attribute("id") == itemId);

        /// <summary>
        /// The explicit int cast throws if the item has no scores attribute.
        /// </summary>
        internal static int ItemScore(XElement result, string itemId) => (int)Item(result, itemId).Attribute("scores");

        internal static string[] Messages(XElement result, string itemId) =>
            Item(result, itemId).Elements("errmsg").Select(e => (string)e.Attribute("value")).ToArray();

        // 題組六 合併列印（Check_M06）：3 行 5 列的產品標籤，安全存量（底線）與庫存量（斜體）
        static readonly string[][] M06Labels = {
            new[] { "1200", "1522" }, new[] { "1050", "15566" }, new[] { "1000", "2000" },
            new[] { "1500", "2556" }, new[] { "1300", "3251" }, new[] { "1400", "8466" },
            new[] { "1000", "1475" }, new[] { "1000", "5466" }, new[] { "1080", "5000" },
            new[] { "1800", "43250" }, new[] { "1500", "2665" }, new[] { "1800", "1005" },
            new[] { "1000", "1112" }, new[] { "1000", "4666" } };

        // 題組一 合併列印（Check_M01）：同一產品資料，庫存量大於等於 2000、依庫存量遞減
        static readonly string[][] M01Labels = {
            new[] { "1800", "43250" }, new[] { "1050", "15566" }, new[] { "1400", "8466" },
            new[] { "1000", "5466" }, new[] { "1080", "5000" }, new[] { "1000", "4666" },
            new[] { "1300", "3251" }, new[] { "1500", "2665" }, new[] { "600", "2586" },
            new[] { "1500", "2556" }, new[] { "600", "2145" }, new[] { "1000", "2000" } };

        /// <summary>
        /// Every label run carries this font and size; w:sz is in half-points, so 24 is 12 pt.
        /// </summary>
        const string Font = "<w:rFonts w:ascii=\"Arial\" w:hAnsi=\"Arial\" w:eastAsia=\"新細明體\"/><w:sz w:val=\"24\"/>";

        /// <summary>
        /// extra is placed inside rPr after the font, which is how italic and underline are added
        /// to single values.
        /// </summary>
        static string Run(string text, string extra = "") =>
            "<w:r><w:rPr>" + Font + extra + "</w:rPr><w:t xml:space=\"preserve\">" + text + "</w:t></w:r>";

        /// <summary>
        /// An empty paras string becomes an empty paragraph, because a table cell must hold at
        /// least one paragraph.
        /// </summary>
        static string Cell(int width, string paras) =>
            "<w:tc><w:tcPr><w:tcW w:w=\"" + width + "\" w:type=\"dxa\"/></w:tcPr>" + (paras == "" ? "<w:p/>" : paras) + "</w:tc>";

        /// <summary>
        /// 合併結果 a.docx：9 列 5 欄的標籤表格；italic 為 false 時庫存量不設斜體
        /// </summary>
        static string LabelDoc(string path, string[][] labels, string align, bool italic)
        {
            // k walks the label records in order and also numbers the products.
            StringBuilder sb = new StringBuilder("<w:tbl><w:tblPr/>");
            int k = 0;
            for (int r = 1; r <= 9; r++)
            {
                // Odd rows are the tall label rows; even rows are 283-high spacers between them.
                sb.Append("<w:tr><w:trPr><w:trHeight w:val=\"" + (r % 2 == 1 ? 1701 : 283) + "\"/></w:trPr>");
                for (int c = 1; c <= 5; c++)
                {
                    string paras = "";
                    // Only odd rows and odd columns take labels, giving 5 × 3 = 15 slots. With the
                    // 14 group-six records only the last slot (row 9, column 5) stays empty; with
                    // the 12 group-one records all three slots of row 9 do.
                    if (r % 2 == 1 && c % 2 == 1 && k < labels.Length)
                    {
                        // k is incremented before it is used in the text below, so the first
                        // record becomes P1 and 產品1.
                        string[] rec = labels[k++];
                        // The stock value (rec[1]) is italic only when italic is true, while the
                        // safety stock (rec[0]) is always underlined.
                        paras = "<w:p>" + Run("產品代號：") + Run("P" + k) + "</w:p>"
                              + "<w:p>" + Run("產品" + k) + "</w:p>"
                              + "<w:p>" + Run("庫存量：") + Run(rec[1], italic ? "<w:i/>" : "") + "</w:p>"
                              + "<w:p>" + Run("安全存量：") + Run(rec[0], "<w:u w:val=\"single\"/>") + "</w:p>";
                    }
                    // Odd columns are 4252-wide label columns and even ones are 283-wide gutters.
                    sb.Append(Cell(c % 2 == 1 ? 4252 : 283, paras));
                }
                sb.Append("</w:tr>");
            }
            // Width and height are swapped relative to portrait A4, and w:orient marks the section
            // as landscape.
            sb.Append("</w:tbl><w:p/><w:sectPr><w:pgSz w:w=\"16838\" w:h=\"11906\" w:orient=\"landscape\"/></w:sectPr>");
            // The header's alignment comes from align: right for group one and center for group
            // six in the theory.
            string header = "<w:p><w:pPr><w:jc w:val=\"" + align + "\"/></w:pPr><w:r><w:rPr><w:rFonts w:eastAsia=\"新細明體\"/><w:sz w:val=\"20\"/></w:rPr><w:t>12王小明</w:t></w:r></w:p>";
            return Docx.Write(path, sb.ToString(), header: header);
        }

        /// <summary>
        /// 合併列印主文件 m.docx：settings.xml 的 w:mailMerge 記錄資料檔、篩選與排序
        /// </summary>
        static string MainDoc(string path, string query) =>
            Docx.Write(path, Docx.P("«產品代號»"),
                settings: "<w:mailMerge><w:mainDocumentType w:val=\"mailingLabels\"/><w:query w:val=\"SELECT * FROM C:\\" + query + "\"/></w:mailMerge>");

        /// <summary>
        /// Three cases: group six correct, group six with a wrong query and no italics, and group
        /// one correct. q 0 selects the group-one query, records and right-aligned header.
        /// </summary>
        [Theory]
        [InlineData(5, true)]
        [InlineData(5, false)]
        [InlineData(0, true)]
        public void GradesMailMergeLabels(int q, bool correct)
        {
            // The wrong query changes both the filter threshold (100 instead of 1000) and the sort
            // direction, which yields the two messages counted in the else branch.
            string m = MainDoc(Path.Combine(Dir, "12m.docx"), q == 0 ? "920301m.odt WHERE ((庫存量 >= 2000)) ORDER BY 庫存量 DESC"
                : correct ? "920306m.odt WHERE ((安全存量 >= 1000)) ORDER BY 產品名稱" : "920306m.odt WHERE ((安全存量 >= 100)) ORDER BY 產品名稱 DESC");
            string a = LabelDoc(Path.Combine(Dir, "12a.docx"), q == 0 ? M01Labels : M06Labels, q == 0 ? "right" : "center", correct);

            // Only m and a are given, so the result is expected to hold just the mail-merge
            // subsubject that Single relies on below.
            XElement result = Grade(q, m, a, "", "");

            XElement merge = result.Elements("subsubject").Single();
            Assert.Equal("合併列印", (string)merge.Attribute("subjectname"));
            if (correct)
            {
                Assert.Equal(100, (int)merge.Attribute("totalscores"));
                Assert.Empty(merge.Descendants("errmsg"));
            }
            else
            {
                // ◎ 篩選與排序都錯：兩則訊息，只計第一則 -20；● 14 格庫存量未設斜體，各扣 10
                Assert.Equal(2, merge.Descendants("item").Single(i => (string)i.Attribute("id") == "q06c01-04").Elements("errmsg").Count());
                Assert.Equal(-20, ItemScore(result, "q06c01-04"));
                Assert.Equal(-140, ItemScore(result, "q06c01-12"));
                // 100 − 20 − 140 would be −60, yet the reported total is 0.
                Assert.Equal(0, (int)merge.Attribute("totalscores"));
            }
        }
    }
}
