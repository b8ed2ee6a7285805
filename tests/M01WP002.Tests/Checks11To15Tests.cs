/*
 * Grading tests for question sets 11 to 15, which use q from 10 to 14, with item ids built from q
 * + 1. Each test writes a .docx with Docx.Write and grades it through LoadModeTests.Grade. It then
 * checks one item's score with ItemScore, or its texts with Messages. In these calls the four file
 * arguments after q are the merge main document, the merge result, the word-processing document
 * and the table-of-contents file, with empty strings for unused slots. Several checks assert the
 * absence of the grader's unexpected-error message.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace M01WP002.Tests
{
    /// <summary>
    /// 題組十一至十五的目錄製作、文書處理與合併列印檢查
    /// </summary>
    public class Checks11To15Tests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "M01WP002.Tests");

        /// <summary>
        /// Each paragraph gets the text plus its index, so Paragraphs(3, "本文") gives 本文0, 本文1 and
        /// 本文2.
        /// </summary>
        static string Paragraphs(int count, string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++) sb.Append(Docx.P(text + i));
            return sb.ToString();
        }

        [Theory]
        [InlineData(10)]
        [InlineData(11)]
        [InlineData(12)]
        [InlineData(13)]
        [InlineData(14)]
        public void TocFileIsGradedWithoutThrowing(int q)
        {
            // For q = 10, n is "11" and the items become a11c01-02 and so on.
            string n = (q + 1).ToString();
            // 一個含段落的表格加上 60 段，沒有任何換頁：段落數多於 body 的子節點數
            string table = "<w:tbl><w:tr><w:tc>" + Docx.P("表格一") + "</w:tc><w:tc>" + Docx.P("表格二") + "</w:tc></w:tr>"
                         + "<w:tr><w:tc>" + Docx.P("表格三") + "</w:tc><w:tc>" + Docx.P("表格四") + "</w:tc></w:tr></w:tbl>";
            string c = Docx.Write(Path.Combine(Dir, "1115c.docx"), table + Paragraphs(60, "本文") + "<w:sectPr/>");
            // The file is passed in the table-of-contents slot.
            XElement result = LoadModeTests.Grade(q, "", "", "", c);

            // ● 沒有換頁就沒有單一頁的封面
            Assert.Equal(-10, LoadModeTests.ItemScore(result, "a" + n + "c01-02"));
            // ● 本文的 w:sectPr 沒有設定 w:fmt：不扣本文頁碼格式，也不因取節點超出範圍而記 -50
            Assert.DoesNotContain(LoadModeTests.Messages(result, "a" + n + "c01-04"), m => m.StartsWith("資料評分過程中發生意外錯誤") || m.Contains("本文內容之頁碼格式"));

            // 不到 25 段的目錄製作檔：找不到「目錄」及「圖目錄」標題扣 10，不記 -50
            c = Docx.Write(Path.Combine(Dir, "1115c.docx"), Paragraphs(3, "本文"));
            // Only three paragraphs and no sectPr this time, so there are far too few paragraphs
            // to hold the two headings.
            result = LoadModeTests.Grade(q, "", "", "", c);
            Assert.Equal(-10, LoadModeTests.ItemScore(result, "a" + n + "c01-03"));
        }

        [Theory]
        [InlineData(10)]
        [InlineData(11)]
        [InlineData(12)]
        [InlineData(13)]
        [InlineData(14)]
        public void SpacedFigureCaptionsAreFound(int q)
        {
            // 圖目錄與題目都要求「圖 1：」（圖與數字間有空格）的標號
            string[] msgs = LoadModeTests.Messages(LoadModeTests.Grade(q, "", "", "", Checks01To05Tests.CaptionDoc(q)), "a" + (q + 1) + "c01-06");
            Assert.DoesNotContain(msgs, m => m.StartsWith("資料評分過程中發生意外錯誤") || m.Contains("未在每張圖片加「圖 x」的標號"));
        }

        [Fact]
        public void HalfWidthCommaIsChargedOnce()
        {
            // 題組十一：表格後第一段有一個半形逗號，後面兩段沒有：只扣這一個的 -10
            string table = "<w:tbl><w:tr><w:tc>" + Docx.P("表格") + "</w:tc></w:tr></w:tbl>";
            // Only the first paragraph after the table, 網路,通訊, has a half-width comma. It is
            // graded as set 11 (q = 10).
            string doc = Docx.Write(Path.Combine(Dir, "1115w.docx"), table + Docx.P("網路,通訊") + Docx.P("第二段") + Docx.P("第三段"));
            XElement result = LoadModeTests.Grade(10, "", "", doc, "");

            Assert.Equal(-10, LoadModeTests.ItemScore(result, "q11c03-10"));
        }

        const string JavaPara = "在企業級用戶MIS主管心中最關心的一件事，莫過於無時無刻必須考量軟、硬體升級的成本，Java技術可以解決企業日益上昇的應用程式開發、維護、版本更新的成本；就硬體面而言，昇陽在1996年底推出首部名為Java Station的網路電腦，其中主要元件包括8 MB記憶體以及85-MHz Micro-SPARC晶片，售價自742美元起跳，已於去年十二月份正式與用戶見面，在國內的上市時間，因牽涉到中文化的軟、硬體環境及應用程式的修正，將等到今年下半年問世。同時，昇陽亦推出命名為Netra J、以Unix為主的Netra伺服器系列產品。該產品係專門設計執行Java Station網路功能，昇陽並計畫增強Solaris作業系統與Solstics網路管理軟體的效率。";

        [Theory]
        [InlineData(" w:sep=\"1\"", 0)]
        [InlineData("", -10)]
        public void TwoColumnSectionNeedsSeparatorLine(string sep, int score)
        {
            // 題組十四第五段分成二欄、欄間距 1 公分（567），分隔線由 w:sep 設定
            string para = "<w:p><w:pPr><w:sectPr><w:cols w:num=\"2\" w:space=\"567\"" + sep + "/></w:sectPr></w:pPr><w:r><w:t>" + JavaPara + "</w:t></w:r></w:p>";
            // A sectPr inside a paragraph's pPr ends a section at that paragraph, making it the
            // two-column part. Item q14c03-12 scores 0 with w:sep="1" and -10 without it.
            string doc = Docx.Write(Path.Combine(Dir, "1115s.docx"), Docx.P("題組十四　參考答案") + para + "<w:sectPr/>");
            XElement result = LoadModeTests.Grade(13, "", "", doc, "");

            Assert.Equal(score, LoadModeTests.ItemScore(result, "q14c03-12"));
        }

        [Fact]
        public void InlinePictureIsChargedForPosition()
        {
            // 題組一：圖片以「與文字排列」插入，沒有 wp:positionH / wp:positionV
            string pic = "<w:p><w:r><w:drawing><wp:inline xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\"><wp:extent cx=\"1800000\" cy=\"1080000\"/></wp:inline></w:drawing></w:r></w:p>";
            // The inline drawing is 1800000 by 1080000 EMU, which is 5 cm by 3 cm at 360000 EMU
            // per cm, and has no position elements.
            string doc = Docx.Write(Path.Combine(Dir, "1115p.docx"), Docx.P("題組一　參考答案") + pic + "<w:sectPr/>");
            XElement result = LoadModeTests.Grade(0, "", "", doc, "");

            // Item q01c04-01 must carry both "not set" messages and no unexpected-error message.
            string[] msgs = LoadModeTests.Messages(result, "q01c04-01");
            Assert.DoesNotContain(msgs, m => m.StartsWith("資料評分過程中發生意外錯誤"));
            Assert.Contains("水平位置設定錯誤：未設定水平位置", msgs);
            Assert.Contains("垂直位置設定錯誤：未設定垂直位置", msgs);
        }

        /// <summary>
        /// 合併結果：rows 列 cols 欄的空白標籤表格，只有 (row, col) 一格留下「姓名：」
        /// </summary>
        static string LeftoverLabelDoc(int rows, int cols, int row, int col)
        {
            // Rows and columns count from 1, and every other cell holds an empty paragraph. For
            // example, (15, 3, 15, 1) builds a 15 by 3 table where only row 15, column 1 keeps
            // 姓名：.
            StringBuilder sb = new StringBuilder("<w:tbl>");
            for (int r = 1; r <= rows; r++)
            {
                sb.Append("<w:tr>");
                for (int k = 1; k <= cols; k++)
                    sb.Append("<w:tc>" + (r == row && k == col ? Docx.P("姓名：") : "<w:p/>") + "</w:tc>");
                sb.Append("</w:tr>");
            }
            return Docx.Write(Path.Combine(Dir, "1115a.docx"), sb.Append("</w:tbl><w:sectPr/>").ToString());
        }

        [Theory]
        // 題組十二：2 行 8 列，14 筆資料，第 15 列兩格都沒有資料
        [InlineData(11, 15, 3, 15, 1)]
        // 題組十三：第 7 列只有前兩格有資料
        [InlineData(12, 9, 7, 7, 5)]
        // 題組十四：15 筆資料，第 15 列第 3 欄沒有資料
        [InlineData(13, 15, 3, 15, 3)]
        public void LeftoverTextInUnusedLabelIsCharged(int q, int rows, int cols, int row, int col)
        {
            // The main document holds the merge field text. Its settings declare a mailing-labels
            // merge with a data query.
            string m = Docx.Write(Path.Combine(Dir, "1115m.docx"), Docx.P("«姓名»"),
                settings: "<w:mailMerge><w:mainDocumentType w:val=\"mailingLabels\"/><w:query w:val=\"SELECT * FROM C:\\data.odt\"/></w:mailMerge>");
            // The main document and the label table go in the first two file slots. The item
            // checked is q + 1 based, so q = 11 checks q12c01-11.
            XElement result = LoadModeTests.Grade(q, m, LeftoverLabelDoc(rows, cols, row, col), "", "");

            // ● 未有資料之標籤仍留有欄位名稱及冒號，該格扣 10
            Assert.Equal(-10, LoadModeTests.ItemScore(result, "q" + (q + 1) + "c01-11"));
        }
    }
}
