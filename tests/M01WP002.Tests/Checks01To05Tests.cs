/*
 * Checks the M01WP002 grading rules for question sets one to five by building small .docx files
 * with Docx.Write, grading them with LoadModeTests.Grade and reading the messages
 * LoadModeTests.Messages returns for one item id. Grade takes the set index (0 for set one) and
 * four file paths; each test fills only the slot its check reads and passes empty strings for the
 * rest. Item ids are built from the set number, for example a01c01-02 for set one, so one theory
 * body serves several sets. Toc grades its five documents once, when the class is first used, and
 * the theories index into it.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace M01WP002.Tests
{
    /// <summary>
    /// 題組一至五：目錄製作（Check_A01～A05）、合併列印頁首（Check_M03）、圖片外框（Check_W02）
    /// </summary>
    public class Checks01To05Tests
    {
        /// <summary>
        /// Every generated file goes under this temp folder; the file names carry the set index, so
        /// theory cases do not overwrite each other's files.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "M01WP002.Tests");

        // 目錄製作檔：90 段內文與一個兩格的表格，本文節的頁碼未設格式（阿拉伯數字），沒有 w:lastRenderedPageBreak
        static readonly XElement[] Toc = Enumerable.Range(0, 5).Select(q =>
        {
            StringBuilder sb = new StringBuilder();
            // Ninety plain paragraphs make the document long, and none of them contains a rendered
            // page break.
            for (int i = 0; i < 90; i++) sb.Append(Docx.P("段落" + i));
            // The two paragraphs inside table cells sit under w:tbl rather than directly under
            // w:body, which makes paragraph positions and body-child positions differ.
            sb.Append("<w:tbl><w:tblPr/><w:tr><w:tc>" + Docx.P("甲") + "</w:tc><w:tc>" + Docx.P("乙") + "</w:tc></w:tr></w:tbl>");
            // The final sectPr sets A4 portrait size and no page-number format.
            sb.Append("<w:sectPr><w:pgSz w:w=\"11906\" w:h=\"16838\"/></w:sectPr>");
            // Only the fourth slot is filled, the one holding the table-of-contents document.
            return LoadModeTests.Grade(q, "", "", "", Docx.Write(Path.Combine(Dir, "toc" + q + ".docx"), sb.ToString()));
        }).ToArray();

        /// <summary>
        /// For every set, item c01-02 must still report the missing cover page.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void LongDocumentWithoutRenderedPageBreakLosesCoverPage(int q)
        {
            // 搜尋結果是空的清單而不是 null：沒有分頁的長文件仍要扣封面頁
            Assert.Contains(LoadModeTests.Messages(Toc[q], "a0" + (q + 1) + "c01-02"), m => m.Contains("製作封面頁"));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void BodyPageNumberIsReadFromBodySection(int q)
        {
            // 表格內的段落讓段落數超過 w:body 的子節點數：本文頁碼仍由最後的 w:sectPr 判定，不丟例外也不扣分
            string[] msgs = LoadModeTests.Messages(Toc[q], "a0" + (q + 1) + "c01-04");
            // A message with this prefix marks an exception during grading, so its absence shows
            // the check ran to the end.
            Assert.DoesNotContain(msgs, m => m.StartsWith("資料評分過程中發生意外錯誤"));
            Assert.DoesNotContain(msgs, m => m.Contains("阿拉伯數字"));
        }

        [Fact]
        public void CentredMergeHeaderIsNotRightAligned()
        {
            // The main document has a merge field and mailingLabels merge settings with a
            // data-source query.
            string m = Docx.Write(Path.Combine(Dir, "m03m.docx"), Docx.P("«產品代號»"),
                settings: "<w:mailMerge><w:mainDocumentType w:val=\"mailingLabels\"/><w:query w:val=\"SELECT * FROM C:\\920303m.odt\"/></w:mailMerge>");
            // The merged result has a centred header whose run is 10 pt (sz 20 counts
            // half-points).
            string a = Docx.Write(Path.Combine(Dir, "m03a.docx"), Docx.P("產品代號：P1"),
                header: "<w:p><w:pPr><w:jc w:val=\"center\"/></w:pPr><w:r><w:rPr><w:rFonts w:eastAsia=\"新細明體\"/><w:sz w:val=\"20\"/></w:rPr><w:t>12王小明</w:t></w:r></w:p>");

            // This is set index 2, with only the first two slots used: the main document and the
            // merged result.
            XElement result = LoadModeTests.Grade(2, m, a, "", "");

            // A centred header must produce the message about right alignment for item q03c01-13.
            Assert.Contains(LoadModeTests.Messages(result, "q03c01-13"), s => s.Contains("靠右對齊"));
        }

        /// <summary>
        /// 在 .docx 加上 word/styles.xml
        /// </summary>
        internal static string WithStyles(string path, string styles)
        {
            // The zip is opened in update mode and a new styles part is added; UTF8Encoding(false)
            // writes no byte-order mark ahead of the XML declaration.
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Update))
            using (StreamWriter sw = new StreamWriter(zip.CreateEntry("word/styles.xml").Open(), new UTF8Encoding(false)))
                sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><w:styles xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\">" + styles + "</w:styles>");
            return path;
        }

        [Fact]
        public void RightAlignedEmptyMergeHeaderHasNoSeatAndName()
        {
            // 題組一：頁首靠右，但沒有輸入座號及姓名
            string m = Docx.Write(Path.Combine(Dir, "m01m.docx"), Docx.P("«產品代號»"),
                settings: "<w:mailMerge><w:mainDocumentType w:val=\"mailingLabels\"/><w:query w:val=\"SELECT * FROM C:\\920301m.odt\"/></w:mailMerge>");
            // An empty styles string still adds a styles part, with an empty w:styles root.
            string a = WithStyles(Docx.Write(Path.Combine(Dir, "m01a.docx"), Docx.P("產品代號：P1"),
                header: "<w:p><w:pPr><w:jc w:val=\"right\"/></w:pPr></w:p>"), "");

            XElement result = LoadModeTests.Grade(0, m, a, "", "");

            // There must be exactly one message, about the missing seat number and name, and no
            // alignment message, since the header is right-aligned.
            Assert.Equal(new[] { "找不到「您的座號」及「您的姓名」" }, LoadModeTests.Messages(result, "q01c01-13"));
        }

        /// <summary>
        /// 目錄製作檔：70 段，第 55、60 段為「圖 1：」「圖 2：」的圖片標號；標號樣式 a4 為標楷體
        /// </summary>
        internal static string CaptionDoc(int q)
        {
            // Sets 0, 1, 10 and 11 get one wording of the second caption; every other set gets the
            // other.
            string fig2 = new[] { 0, 1, 10, 11 }.Contains(q) ? "圖 2：TIOBE月報程式語言熱門程度 [2]" : "圖 2：TIOBE程式語言熱門趨向 [2]";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 70; i++)
                sb.Append(Docx.P(i == 55 ? "圖 1：IEEE Spectrum ranking [1]" : i == 60 ? fig2 : "段落" + i));
            sb.Append("<w:sectPr/>");
            return WithStyles(Docx.Write(Path.Combine(Dir, "cap" + q + ".docx"), sb.ToString()),
                "<w:style w:type=\"paragraph\" w:styleId=\"a4\"><w:name w:val=\"caption\"/><w:rPr><w:rFonts w:eastAsia=\"標楷體\"/></w:rPr></w:style>");
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(4)]
        public void SpacedFigureCaptionsAreFound(int q)
        {
            // 圖目錄與題目都要求「圖 1：」（圖與數字間有空格）的標號
            string[] msgs = LoadModeTests.Messages(LoadModeTests.Grade(q, "", "", "", CaptionDoc(q)), "a0" + (q + 1) + "c01-06");
            // The case passes only if c01-06 reports neither an error nor a missing figure-caption
            // deduction.
            Assert.DoesNotContain(msgs, m => m.StartsWith("資料評分過程中發生意外錯誤") || m.Contains("未在每張圖片加「圖 x」的標號"));
        }

        [Fact]
        public void FigureListWithoutKaiFontIsCharged()
        {
            // 題組三：目錄與圖目錄在同一頁，圖目錄的段落沒有標楷體，styles.xml 也沒有圖目錄樣式
            StringBuilder sb = new StringBuilder();
            // The headings sit at paragraphs 1 and 15, and paragraph 21 is a figure-list entry
            // ending in page number 3.
            for (int i = 0; i < 40; i++)
                sb.Append(Docx.P(i == 1 ? "目錄" : i == 15 ? "圖目錄" : i == 21 ? "圖 1：IEEE Spectrum ranking [1]3" : "段落" + i));
            // With an empty styles part there is no table-of-figures style, so the required East
            // Asian font appears nowhere.
            string c = WithStyles(Docx.Write(Path.Combine(Dir, "a03c.docx"), sb.Append("<w:sectPr/>").ToString()), "");

            // This is set index 2, item a03c01-07.
            Assert.Contains(LoadModeTests.Messages(LoadModeTests.Grade(2, "", "", "", c), "a03c01-07"), m => m.StartsWith("未將目錄及圖目錄製作於同一頁"));
        }

        /// <summary>
        /// 目錄製作檔：40 段，第 1、15 段為「目錄」「圖目錄」標題，沒有目錄項目及各層標題；圖目錄樣式 af1 為標楷體
        /// </summary>
        static string TocTitlesDoc(int q) =>
            WithStyles(Docx.Write(Path.Combine(Dir, "toctitles" + q + ".docx"), string.Concat(Enumerable.Range(0, 40).Select(i =>
                Docx.P(i == 1 ? "目錄" : i == 15 ? "圖目錄" : "段落" + i))) + "<w:sectPr/>"),
                "<w:style w:type=\"paragraph\" w:styleId=\"af1\"><w:name w:val=\"table of figures\"/><w:rPr><w:rFonts w:eastAsia=\"標楷體\"/></w:rPr></w:style>");

        /// <summary>
        /// Sets 10 to 14 are covered too; the item id uses two digits, so q = 10 looks up
        /// a11c01-07.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(10)]
        [InlineData(11)]
        [InlineData(12)]
        [InlineData(13)]
        [InlineData(14)]
        public void TocOnOnePageStillChargesHeadingLevels(int q)
        {
            // 目錄與圖目錄在同一頁且字型無誤，但沒有「壹、」「一、」標題：第一層與第二層標題格式仍要扣分
            string[] msgs = LoadModeTests.Messages(LoadModeTests.Grade(q, "", "", "", TocTitlesDoc(q)), "a" + (q + 1).ToString("00") + "c01-07");
            Assert.DoesNotContain(msgs, m => m.StartsWith("資料評分過程中發生意外錯誤") || m.StartsWith("未將目錄及圖目錄製作於同一頁"));
            Assert.Contains(msgs, m => m.StartsWith("未將目錄第一層標題"));
            Assert.Contains(msgs, m => m.StartsWith("未將第二層標題"));
        }

        [Theory]
        [InlineData(3, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路")]
        [InlineData(4, "此外，最近有一種新型的過濾技術檢查動態的資料封包狀態（state）")]
        public void WrongFontInLastBodyParagraphIsChargedOnce(int q, string text)
        {
            // 題組四、五：本文最後一段的中文字為標楷體，這一段只扣一次
            string doc = WithStyles(Docx.Write(Path.Combine(Dir, "w0" + (q + 1) + "last.docx"), Docx.P(text, "<w:rFonts w:eastAsia=\"標楷體\"/>") + "<w:sectPr/>"), "");

            // The document goes in the third slot, and set q's item c03-01 is read.
            string[] msgs = LoadModeTests.Messages(LoadModeTests.Grade(q, "", "", doc, ""), "q0" + (q + 1) + "c03-01");

            // Exactly one message may start with the paragraph marker plus the first 10 characters
            // of the text.
            Assert.Single(msgs, m => m.StartsWith("段落【" + text.Substring(0, 10)));
        }

        [Fact]
        public void PictureWithoutOutlineHasNoBorder()
        {
            // 圖片一定有 a:fillRect（圖片填滿）；只有陰影、沒有外框線
            string pic = "<w:p><w:r><w:drawing><wp:inline xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\">"
                + "<a:graphic xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"><a:graphicData><pic:pic xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">"
                + "<pic:blipFill><a:blip/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>"
                + "<pic:spPr><a:prstGeom prst=\"rect\"/><a:effectLst><a:outerShdw algn=\"tl\"/></a:effectLst></pic:spPr>"
                + "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p>";
            // The file holds a heading paragraph and one inline picture with fillRect and a shadow
            // but no outline element.
            string doc = Docx.Write(Path.Combine(Dir, "w02pic.docx"), Docx.P("題組二　參考答案") + pic);

            XElement result = LoadModeTests.Grade(1, "", "", doc, "");

            // There must be exactly one message for q02c04-02: no border was set on the picture.
            Assert.Equal(new[] { "圖片未設定框線" }, LoadModeTests.Messages(result, "q02c04-02"));
        }
    }
}
