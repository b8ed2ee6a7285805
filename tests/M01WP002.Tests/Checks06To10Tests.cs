/*
 * Grades small generated Word documents for question groups six to ten and checks single items of
 * the result. Each test builds paragraph XML with Docx.P and writes it with Docx.Write into a
 * shared temporary folder. Most tests add style XML through Checks01To05Tests.WithStyles, then run
 * LoadModeTests.Grade and pick one item by id. The first argument of Grade is the group number
 * minus one: 6 grades the a07 items and 9 the a10 items. Each test fills only the file slot its
 * items read and passes empty strings for the rest. The assertions look at the errmsg elements of
 * the item, or at its score.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace M01WP002.Tests
{
    /// <summary>
    /// 題組六至十的評分檢查（Check_06_10）：考生交出的一般文件不應讓檢查中斷，也不應漏扣
    /// </summary>
    public class Checks06To10Tests
    {
        /// <summary>
        /// One output folder under the system temporary path. RuleTests builds the same path, so
        /// both classes write their documents there.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "M01WP002.Tests");

        /// <summary>
        /// Each case is a body of plain numbered paragraphs. Only the paragraph count and the item
        /// id vary, so every case lacks the headings and structure that the item grades.
        /// </summary>
        [Theory]
        // 只有 10 段：目錄標題只在現有段落中找
        [InlineData(10, "a07c01-03")]
        // 沒有頁尾檔
        [InlineData(30, "a07c01-04")]
        // 文字不到 300 段
        [InlineData(30, "a07c01-07")]
        // styles.xml 沒有 heading 1、heading 2 樣式
        [InlineData(30, "a07c01-08")]
        public void ShortTocDocumentIsGradedWithoutError(int paragraphs, string itemId)
        {
            // Enumerable.Range(1, n) numbers the paragraphs from 1, so with 10 the last paragraph
            // reads 第10段. No paragraph holds a table-of-contents title.
            string body = string.Concat(Enumerable.Range(1, paragraphs).Select(i => Docx.P("第" + i + "段")));
            // WithStyles gets no extra style XML here, so nothing supplies heading styles.
            string c = Checks01To05Tests.WithStyles(Docx.Write(Path.Combine(Dir, "12c7.docx"), body), "");

            // Index 6 is group seven, which matches the a07 prefix of every item id in the data.
            XElement item = LoadModeTests.Item(LoadModeTests.Grade(6, "", "", "", c), itemId);

            // At least one message must be present. This shows the check ran to the end and
            // charged the faulty document, rather than reporting nothing.
            Assert.NotEmpty(item.Elements("errmsg"));
            // The message that starts with the unexpected-error text is the one a throwing check
            // leaves (RuleTests.ThrownCheckCostsFifty scores it -50). Its absence means the check
            // finished normally.
            Assert.DoesNotContain(item.Elements("errmsg"), e => ((string)e.Attribute("value")).StartsWith("資料評分過程中發生意外錯誤"));
        }

        /// <summary>
        /// Paragraph 5 carries its own rFonts and no toc 2 style is added, so the font can only be
        /// found by reading the run of that entry.
        /// </summary>
        [Fact]
        public void TocEntryFontIsReadFromTheEntryItself()
        {
            // 題組十：目錄的「一、通訊設備」是標楷體／Times New Roman，前一段不是；樣式 toc 2 未設定
            string body = string.Concat(Enumerable.Range(0, 30).Select(i =>
                i == 1 ? Docx.P("目錄") : i == 2 ? Docx.P("圖目錄")
                : i == 5 ? Docx.P("一、通訊設備", "<w:rFonts w:eastAsia=\"標楷體\" w:cs=\"Times New Roman\"/>")
                : Docx.P("第" + i + "段")));
            string c = Checks01To05Tests.WithStyles(Docx.Write(Path.Combine(Dir, "a10toc.docx"), body), "");

            // Index 9 grades group ten.
            XElement item = LoadModeTests.Item(LoadModeTests.Grade(9, "", "", "", c), "a10c01-07");

            Assert.DoesNotContain(item.Elements("errmsg"), e => ((string)e.Attribute("value")).StartsWith("資料評分過程中發生意外錯誤"));
            // 目錄 at index 1 and 圖目錄 at index 2 are adjacent paragraphs with nothing between them,
            // so the same-page message must not be raised.
            Assert.DoesNotContain(item.Elements("errmsg"), e => ((string)e.Attribute("value")).StartsWith("未將目錄及圖目錄製作於同一頁"));
        }

        /// <summary>
        /// OOXML w:sz is in half-points, so 24 is 12 pt. With that size on af1 the figure entries
        /// inherit 12 pt and no charge is expected. With an empty rPr nothing supplies a size, and
        /// the second-level heading message must appear.
        /// </summary>
        [Theory]
        [InlineData("<w:sz w:val=\"24\"/>", false)]
        [InlineData("", true)]
        public void FigureEntriesNeedSizeOnlyWhenStyleLacksIt(string af1Size, bool charged)
        {
            // 題組八：第二層標題無誤，圖目錄項目（第 21、22 段）本身未設大小；樣式 af1 為 12 點時不扣分，未設大小時扣分
            string body = string.Concat(Enumerable.Range(0, 30).Select(i => Docx.P(
                i == 8 ? "一、網路資金" : i == 9 ? "二、電子商務" : i == 10 ? "一、網路實體層"
                : i == 21 ? "圖 1：IEEE Spectrum ranking [1]" : i == 22 ? "圖 2：TIOBE程式語言熱門趨向 [2]" : "第" + i + "段")));
            // Style 23 sets a 640-twip left indent and size 28 (14 pt). Style af1 gets only the
            // size taken from the theory row. A trailing empty sectPr ends the body.
            string c = Checks01To05Tests.WithStyles(Docx.Write(Path.Combine(Dir, "a08fig.docx"), body + "<w:sectPr/>"),
                "<w:style w:type=\"paragraph\" w:styleId=\"23\"><w:pPr><w:ind w:left=\"640\"/></w:pPr><w:rPr><w:sz w:val=\"28\"/></w:rPr></w:style>"
                + "<w:style w:type=\"paragraph\" w:styleId=\"af1\"><w:rPr>" + af1Size + "</w:rPr></w:style>");

            // Index 7 is group eight; Messages returns the message strings of item a08c01-07.
            string[] msgs = LoadModeTests.Messages(LoadModeTests.Grade(7, "", "", "", c), "a08c01-07");

            // Any message starting with the second-level heading text counts as the charge, and
            // its presence must equal the expected flag.
            Assert.Equal(charged, msgs.Any(m => m.StartsWith("未將第二層標題")));
        }

        /// <summary>
        /// The checked paragraph is the second in the body and opens with a hyperlink run in 標楷體.
        /// Its own text run uses the W properties, 新細明體 at size 24 (12 pt).
        /// </summary>
        [Fact]
        public void LinkBeforeTextDoesNotShiftCheckedRuns()
        {
            // 題組十：第二段前面有一個標楷體的超連結，段落本身是新細明體 12 點
            const string W = "<w:rPr><w:rFonts w:eastAsia=\"新細明體\"/><w:sz w:val=\"24\"/></w:rPr>";
            // The hyperlink run has fonts but no size. A check reading the first run of the
            // paragraph would see 標楷體 and no 12 pt, and would report the paragraph.
            string para = "<w:p><w:hyperlink><w:r><w:rPr><w:rFonts w:eastAsia=\"標楷體\"/></w:rPr><w:t>網路報稅</w:t></w:r></w:hyperlink>"
                + "<w:r>" + W + "<w:t>話說在3月初報稅的時期，接到網路通訊編輯傳來的一篇傳真，希望筆者能提供些意見，該篇文章是另一名作者所寫有關此次網路報稅安全漏洞的探討，該作者提出一個很有趣的題目，假設有駭客以假IP冒用使用者，取得其安全憑證資料，那駭客真的是有如取得銀行金庫鑰匙，可以為所欲為。</w:t></w:r></w:p>";
            // The title paragraph comes first, so the hyperlink paragraph is the second one. The
            // document goes into the fourth argument of Grade.
            string doc = Checks01To05Tests.WithStyles(Docx.Write(Path.Combine(Dir, "w10link.docx"), Docx.P("題組十　參考答案") + para + "<w:sectPr/>"), "");

            XElement item = LoadModeTests.Item(LoadModeTests.Grade(9, "", "", doc, ""), "q10c03-01");

            // 檢查的是比對到的新細明體文字，不是前面的超連結
            Assert.DoesNotContain(item.Elements("errmsg"), e => ((string)e.Attribute("value")).StartsWith("段落【話說在3月初報稅的時期"));
        }

        [Fact]
        public void MailMergeLabelsNeedEmptyLastLabelAndCentredHeader()
        {
            // 題組六：第 9 列第 5 欄沒有資料卻留下欄位名稱；頁首靠右而非置中
            StringBuilder sb = new StringBuilder("<w:tbl>");
            // Nine rows of five cells give 45 label cells. All cells are empty paragraphs except
            // row 9, column 5, which keeps only the field caption.
            for (int r = 1; r <= 9; r++)
            {
                sb.Append("<w:tr>");
                for (int col = 1; col <= 5; col++)
                    sb.Append("<w:tc>" + (r == 9 && col == 5 ? Docx.P("產品代號：") : "<w:p/>") + "</w:tc>");
                sb.Append("</w:tr>");
            }
            sb.Append("</w:tbl>");
            // The header paragraph is right-aligned through jc=right; the header is expected to be
            // centred.
            string header = "<w:p><w:pPr><w:jc w:val=\"right\"/></w:pPr><w:r><w:rPr><w:rFonts w:eastAsia=\"新細明體\"/><w:sz w:val=\"20\"/></w:rPr><w:t>12王小明</w:t></w:r></w:p>";
            // The label table is written as one document, together with that header.
            string a = Docx.Write(Path.Combine(Dir, "12a6.docx"), sb.ToString(), header: header);
            // The second document holds one merge field. Its settings part carries a mailMerge
            // query that keeps rows with 安全存量 >= 1000, ordered by 產品名稱.
            string m = Docx.Write(Path.Combine(Dir, "12m6.docx"), Docx.P("«產品代號»"),
                settings: "<w:mailMerge><w:query w:val=\"SELECT * FROM C:\\920306m.odt WHERE ((安全存量 >= 1000)) ORDER BY 產品名稱\"/></w:mailMerge>");

            // Index 5 is group six. The main document and the label table fill the first two file
            // slots.
            XElement result = LoadModeTests.Grade(5, m, a, "", "");

            // Each of the two items must score -10, one for each fault set up above.
            Assert.Equal(-10, LoadModeTests.ItemScore(result, "q06c01-11"));
            Assert.Equal(-10, LoadModeTests.ItemScore(result, "q06c01-13"));
        }
    }
}
