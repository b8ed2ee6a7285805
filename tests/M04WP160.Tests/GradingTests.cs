/*
 * Grades generated .docx files with two document checkers from different assemblies. ExamChecker
 * handles unit series such as w21 and w31; the extern-aliased WordChecker's ComputeScores also
 * takes a category. Each test builds document XML from strings with the Docx helpers, writes it
 * under a shared temp subfolder with a name derived from the case data, and lets the checker
 * unpack and grade it; results are read from lsQR by unit id. WordRuleTests skip the checkers and
 * call the node helpers on a tree built from the unpacked word/document.xml, so the static
 * DocFileName must point at the current document first.
 */
extern alias wc;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using Xunit;
using WordChecker = wc::TORSALIO.SelleVan.Modules.ExamChecker;

// 模組的 Start 清除它的暫存區，評分程式也寫在那裡：依序執行，不並行。
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M04WP160.Tests
{
    static class Files
    {
        /// <summary>
        /// Every document goes into one shared temp subfolder. Names built from the case data, such
        /// as w21_TrueTrue.docx, keep the cases apart, and a rerun overwrites the earlier file.
        /// </summary>
        public static string Path(string name)
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "m04wp160tests", name);
        }
    }

    // 011 的 Word 評分：單元 w21 (會員通訊錄表格) 的 10 個項目
    public class M04WP160CheckerTests
    {
        [Theory]
        [InlineData(true, true, new string[0])]
        [InlineData(false, false, new[] { "w2102", "w2104" })]
        public void W21TableIsGraded(bool centered, bool shaded, string[] failing)
        {
            string doc = Docx.Write(Files.Path("w21_" + centered + shaded + ".docx"), Docx.MemberTable(centered, shaded));
            ExamChecker ec = new ExamChecker(doc);
            ec.ComputeScores("w21");

            // Unit ids must come out in order from w2101 to w2110; the 00 format turns 1 into 01.
            Assert.Equal(Enumerable.Range(1, 10).Select(i => "w21" + i.ToString("00")), ec.lsQR.Select(q => q.unitId));
            // Failing units are those with a non-empty ErrMsg, compared as an ordered array. An
            // uncentred, unshaded table fails exactly w2102 and w2104, in that order.
            Assert.Equal(failing, ec.lsQR.Where(q => q.ri.Any(r => r.ErrMsg != "")).Select(q => q.unitId).ToArray());
        }

        [Fact]
        public void MissingTableFailsEveryW21Item()
        {
            ExamChecker ec = new ExamChecker(Docx.Write(Files.Path("w21_none.docx"), Docx.Para("會員通訊錄")));
            ec.ComputeScores("w21");
            // Single requires each unit to hold exactly one ResultInfo, carrying the missing-table
            // message.
            Assert.All(ec.lsQR, q => Assert.Equal("找不到表格", q.ri.Single().ErrMsg));
        }

        // 合併列印的資料來源與查詢條件由 word\settings.xml 讀出 (w3102、w3103 依此判斷)
        [Fact]
        public void MailMergeSourceAndQueryAreReadFromSettings()
        {
            // The settings fragment declares the merge document type, the data type, the query,
            // and a data source pointing at rId1 in the relationships passed alongside.
            string settings = "<w:mailMerge><w:mainDocumentType w:val=\"mailingLabels\"/><w:dataType w:val=\"textFile\"/>"
                + "<w:query w:val=\"SELECT * FROM `運動會報名清單.docx` WHERE ((`田賽` = '跳遠')) ORDER BY `性別` DESC\"/>"
                + "<w:dataSource r:id=\"rId1\"/></w:mailMerge>";
            string rels = "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/mailMergeSource\" Target=\"file:///C:\\Users\\exam\\Documents\\%E9%81%8B%E5%8B%95%E6%9C%83%E5%A0%B1%E5%90%8D%E6%B8%85%E5%96%AE.docx\" TargetMode=\"External\"/>";
            ExamChecker ec = new ExamChecker(Docx.Write(Files.Path("w31_merge.docx"), Docx.Para("標籤"), settings, rels));

            // The Target is URL-escaped, yet the source read back must still end with the plain
            // file name.
            Assert.EndsWith("運動會報名清單.docx", ec.MailMergeFromSource);
            // MailMergeQuery drops the backquotes and spaces. For example, `田賽` = '跳遠' becomes
            // 田賽='跳遠', and ORDER BY `性別` DESC becomes ORDERBY性別DESC.
            Assert.Contains("田賽='跳遠'", ec.MailMergeQuery);
            Assert.Contains("ORDERBY性別DESC", ec.MailMergeQuery);

            ec.ComputeScores("w31");
            // With the source and query read, w3102 must hold no ResultInfo at all.
            Assert.Empty(ec.lsQR.Single(q => q.unitId == "w3102").ri);
        }

        // w3109：留下的欄位名稱「班級：」整段比對；超連結與注音 (ruby) 裡的字和一般文字一樣算進段落
        [Theory]
        [InlineData("<w:hyperlink><w:r><w:t>班級</w:t></w:r></w:hyperlink><w:r><w:t>：</w:t></w:r>", true)]
        [InlineData("<w:r><w:ruby><w:rt><w:r><w:t>ㄅㄢ</w:t></w:r></w:rt><w:rubyBase><w:r><w:t>班</w:t></w:r></w:rubyBase></w:ruby></w:r><w:r><w:t>級：</w:t></w:r>", true)]
        [InlineData("<w:hyperlink><w:r><w:t>一年</w:t></w:r></w:hyperlink><w:r><w:t>班級：</w:t></w:r>", false)]
        public void LeftCaptionWithHyperlinkOrRubyIsFound(string runs, bool reported)
        {
            // A table with one data cell, followed by the paragraph under test. The file name
            // carries runs.Length so each case writes its own file.
            string body = "<w:tbl><w:tblPr/><w:tr>" + Docx.Cell("101", "", "") + "</w:tr></w:tbl><w:p>" + runs + "</w:p>";
            ExamChecker ec = new ExamChecker(Docx.Write(Files.Path("w31_caption" + runs.Length + ".docx"), body));
            ec.ComputeScores("w31");
            // Only paragraphs whose whole text is 班級： are reported. In the ruby case that holds
            // only if the rt annotation text is left out and the base text kept; 一年班級： does not
            // match.
            Assert.Equal(reported, ec.lsQR.Single(q => q.unitId == "w3109").ri.Any(r => r.ErrMsg == "合併列印結果中沒有資料的標籤，其欄位名稱及冒號皆刪除"));
        }

        // w1103：標題每個 run 的中文字型都要判斷，第一個 run 正確而後面的 run 用錯字型仍要扣分
        [Theory]
        [InlineData("標楷體", false)]
        [InlineData("新細明體", true)]
        public void TitleFontOfEveryRunIsChecked(string laterFont, bool reported)
        {
            // w:sz is in half-points, so 48 is 24 pt. The two runs differ only in the East Asian
            // font of the second.
            string body = "<w:p><w:r><w:rPr><w:rFonts w:eastAsia=\"標楷體\"/><w:sz w:val=\"48\"/></w:rPr><w:t>技術問題</w:t></w:r>"
                + "<w:r><w:rPr><w:rFonts w:eastAsia=\"" + laterFont + "\"/><w:sz w:val=\"48\"/></w:rPr><w:t>回應</w:t></w:r></w:p>";
            ExamChecker ec = new ExamChecker(Docx.Write(Files.Path("w11_title" + reported + ".docx"), body));
            ec.ComputeScores("w11");
            Assert.Equal(reported, ec.lsQR.Single(q => q.unitId == "w1103").ri.Any(r => r.ErrMsg.StartsWith("【技術問題回應】中文字型格式不正確")));
        }

        // 表格位置寫在 desc，題目列的錯誤檢視讀 location：兩者須是同一個值
        [Fact]
        public void TablePositionReachesTheErrorView()
        {
            // A one-column table with a single cell. The only ResultInfo for w2202 must carry the
            // table position in location.
            string body = "<w:tbl><w:tblPr/><w:tblGrid><w:gridCol w:w=\"2552\"/></w:tblGrid><w:tr>" + Docx.Cell("甜度", "", "") + "</w:tr></w:tbl>";
            ExamChecker ec = new ExamChecker(Docx.Write(Files.Path("w22_merge.docx"), body));
            ec.ComputeScores("w22");
            ResultInfo ri = ec.lsQR.Single(q => q.unitId == "w2202").ri.Single();
            Assert.Equal("table=1_1_1", ri.location);
        }
    }

    // 011 的段落字型與表格規則 (TORSALIONodeHelper)
    public class WordRuleTests
    {
        /// <summary>
        /// Writes the document and lets ExamChecker unpack it. It then sets the static DocFileName
        /// and loads word/document.xml from the unpacked folder as a w:body root at level 0.
        /// </summary>
        static TORSALIONode Open(string name, string body)
        {
            string doc = Docx.Write(Files.Path(name), body);
            // Only the side effect matters: the constructor unpacks the file that TestZip.Part
            // points into.
            new ExamChecker(doc);
            TORSALIONodeHelper.DocFileName = doc;
            TORSALIONode root = new TORSALIONode();
            root.AddNode("w:body", System.Xml.XmlReader.Create(new StringReader(File.ReadAllText(TestZip.Part(doc, "word/document.xml")))), 0);
            return root;
        }

        /// <summary>
        /// w:sz 25 is 12.5 pt, the required size, while 24 (12 pt) fails. A size of -1 leaves size
        /// unchecked, so 24 then passes.
        /// </summary>
        [Theory]
        [InlineData("<w:rFonts w:eastAsia=\"標楷體\"/><w:sz w:val=\"25\"/>", 12.5, "")]
        [InlineData("<w:rFonts w:eastAsia=\"新細明體\"/><w:sz w:val=\"25\"/>", 12.5, "字型格式不正確")]
        [InlineData("<w:rFonts w:eastAsia=\"標楷體\"/><w:sz w:val=\"24\"/>", 12.5, "字型格式不正確")]
        [InlineData("<w:rFonts w:eastAsia=\"標楷體\"/><w:sz w:val=\"24\"/>", -1, "")]
        public void ParagraphFontIsChecked(string rPr, double size, string error)
        {
            TORSALIONode root = Open("font.docx", Docx.Para("電子商務的威脅", rPr));
            ResultInfo ri = TORSALIONodeHelper.checkParagraphFont(root, "電子商務的威脅", "w:eastAsia", "標楷體", size);
            if (error == "")
                Assert.Equal("", ri.ErrMsg);
            else
            {
                Assert.Contains(error, ri.ErrMsg);
                // A font error costs 10 points and points at the first paragraph.
                Assert.Equal(-10, ri.TotalScores);
                Assert.Equal("para=1", ri.location);
            }
        }

        [Fact]
        public void MissingParagraphIsReported()
        {
            TORSALIONode root = Open("font_none.docx", Docx.Para("其他文字"));
            Assert.StartsWith("檢查字型 - 找不到段落", TORSALIONodeHelper.checkParagraphFont(root, "電子商務的威脅", "w:eastAsia", "標楷體", 12.5).ErrMsg);
        }

        // 段落開頭的注音 (ruby) 字也在檢查範圍內：未設粗體要報出
        [Fact]
        public void RubyRunBeforeTheTextIsChecked()
        {
            // The ruby run has no rPr while the later runs are bold, so exactly one result is
            // expected, flagging the missing bold.
            TORSALIONode root = Open("ruby.docx", "<w:p><w:r><w:ruby><w:rt><w:r><w:t>ㄉㄧㄢˋ</w:t></w:r></w:rt><w:rubyBase><w:r><w:t>電</w:t></w:r></w:rubyBase></w:ruby></w:r>"
                + "<w:r><w:rPr><w:b/></w:rPr><w:t>子商務</w:t></w:r><w:r><w:rPr><w:b/></w:rPr><w:t>的威脅</w:t></w:r></w:p>");
            Assert.Contains("段落應設定粗體", TORSALIONodeHelper.checkSimParagraphFormat(root, "電子商務的威脅", -10, "bold").Single().ErrMsg);
        }

        /// <summary>
        /// Each case pins one row, column and clause to the number of ResultInfo entries
        /// checkTableCell returns; 0 means the cell meets the clause.
        /// </summary>
        [Theory]
        [InlineData(1, 1, "width=1134,20", 0)]
        [InlineData(1, 2, "width=1134,20", 1)]
        [InlineData(1, 1, "valign=center", 0)]
        [InlineData(2, 1, "valign=center", 1)]
        [InlineData(1, 4, "shd", 0)]
        [InlineData(2, 4, "shd", 1)]
        [InlineData(1, 2, "text=姓名", 0)]
        [InlineData(1, 2, "text=電話", 1)]
        [InlineData(7, 1, "shd", 1)]
        public void TableCellRules(int row, int col, string clause, int errors)
        {
            TORSALIONode root = Open("table.docx", Docx.MemberTable());
            // Takes the first w:tbl directly under the body.
            TORSALIONode tbl = root.subnodes.Find(root.ByName("w:tbl"));
            List<ResultInfo> result = TORSALIONodeHelper.checkTableCell(tbl, row, col, -10, clause);
            Assert.Equal(errors, result.Count);
        }
    }

    // 006 的 Word 評分：ComputeScores(題號, 類別)
    public class WordCheckerTests
    {
        /// <summary>
        /// Run fonts with Arial as the ASCII font and 新細明體 as the East Asian font. The passing
        /// table case and the orientation test use them.
        /// </summary>
        const string Ming = "<w:rFonts w:ascii=\"Arial\" w:eastAsia=\"新細明體\"/>";

        /// <summary>
        /// Builds a 4-row table whose header cells read 產品0, 產品1 and so on, with 150 in every other
        /// cell; it is centred through w:jc when asked.
        /// </summary>
        static string Table(int cols, bool centered, string rPr)
        {
            string s = "<w:tbl><w:tblPr>" + (centered ? "<w:jc w:val=\"center\"/>" : "") + "</w:tblPr><w:tblGrid>";
            // Splits 12162 twips over the columns and gives the remainder to the first ones. For
            // example, 5 columns get 2433, 2433, 2432, 2432 and 2432, while 3 columns get 4054
            // each.
            for (int j = 0; j < cols; j++)
                s += "<w:gridCol w:w=\"" + (12162 / cols + (j < 12162 % cols ? 1 : 0)) + "\"/>";
            s += "</w:tblGrid>";
            for (int i = 0; i < 4; i++)
            {
                s += "<w:tr>";
                for (int j = 0; j < cols; j++)
                    s += Docx.Cell(i == 0 ? "產品" + j : "150", "", rPr);
                s += "</w:tr>";
            }
            return s + "</w:tbl>";
        }

        [Theory]
        [InlineData(5, true, Ming, new string[0])]
        [InlineData(3, false, "<w:rFonts w:ascii=\"Times New Roman\" w:eastAsia=\"標楷體\"/>", new[] { "t01-1", "t01-2" })]
        public void TableConversionIsGraded(int cols, bool centered, string rPr, string[] failing)
        {
            string doc = Docx.Write(Files.Path("t01_" + cols + ".docx"), Table(cols, centered, rPr));
            WordChecker ec = new WordChecker(doc);
            ec.ComputeScores("t01", 0);

            Assert.Equal(10, ec.lsQR.Count);
            // Only the first two units are compared with the failing list.
            string[] wrong = ec.lsQR.Take(2).Where(q => q.ri.Any(r => r.ErrMsg != "")).Select(q => q.unitId).ToArray();
            Assert.Equal(failing, wrong);
            // The total must equal the sum of every deduction and stay negative even in the
            // passing case, so some later unit fails there.
            Assert.Equal(ec.lsQR.Sum(q => q.ri.Sum(r => r.TotalScores)), ec.getTotalScores());
            Assert.True(ec.getTotalScores() < 0);
        }

        // m01-1 讀 Word 的版面方向：沒有宿主時由評分程式自行開啟文件
        [Theory]
        [InlineData("<w:pgSz w:w=\"11906\" w:h=\"16838\"/>", false)]
        [InlineData("<w:pgSz w:w=\"16838\" w:h=\"11906\" w:orient=\"landscape\"/>", true)]
        public void LabelOrientationIsReadFromTheDocument(string pgSz, bool reported)
        {
            // pgSz is passed as a named argument. The portrait size is the case that passes.
            string doc = Docx.Write(Files.Path("m01_" + reported + ".docx"), Table(2, true, Ming), pgSz: pgSz);
            WordChecker ec = new WordChecker(doc);
            ec.ComputeScores("m01", 0);

            List<string> messages = ec.lsQR[0].ri.Select(r => r.ErrMsg).ToList();
            // The message 結果錯誤* must be absent in both cases; only the paper-size message depends
            // on pgSz.
            Assert.DoesNotContain("結果錯誤*", messages);
            Assert.Equal(reported, messages.Contains("標籤頁面大小需使用「A4直向尺寸報表紙」列印"));
        }
        // m02-4、m02-5：三欄標籤的每一欄 (含第 2 欄) 都要有「姓名」「准考證號碼」及冒號
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EveryLabelColumnIsChecked(bool secondCaptioned)
        {
            // One table row of three label cells, each holding three paragraphs: an address, a
            // name line and an exam-number line.
            string row = "";
            for (int j = 1; j <= 3; j++)
            {
                // Columns 1 and 3 always carry the captions, but column 2 carries them only when
                // secondCaptioned is true. Both m02-4 and m02-5 must fail when column 2 lacks
                // them.
                bool captioned = j != 2 || secondCaptioned;
                row += "<w:tc><w:tcPr/>" + Docx.Para("範例市測試路" + j + "號") + Docx.Para((captioned ? "姓名：" : "") + "學員" + j)
                    + Docx.Para((captioned ? "准考證號碼：" : "") + "1033100" + j) + "</w:tc>";
            }
            string doc = Docx.Write(Files.Path("m02_" + secondCaptioned + ".docx"), "<w:tbl><w:tblPr/><w:tr>" + row + "</w:tr></w:tbl>");
            WordChecker ec = new WordChecker(doc);
            ec.ComputeScores("m02", 0);

            Assert.Equal(secondCaptioned, ec.lsQR.Single(q => q.unitId == "m02-4").ri.Count == 0);
            Assert.Equal(secondCaptioned, ec.lsQR.Single(q => q.unitId == "m02-5").ri.Count == 0);
        }

        // q01-2：段落之間的空白列須為單行間距；由空白列的行距決定，不看段落總數
        [Theory]
        [InlineData(10, "", false)]
        [InlineData(3, "", false)]
        [InlineData(10, "<w:spacing w:line=\"360\" w:lineRule=\"auto\"/>", true)]
        public void SpacerRowsMustBeSingleSpaced(int paragraphs, string spacing, bool reported)
        {
            string body = Docx.Para("北京紫禁城");
            // Adds paragraphs - 1 pairs of an empty spacer paragraph and a text paragraph after
            // the title. For example, 10 gives 9 spacers and 3 gives 2, and both pass when the
            // spacers carry no spacing.
            for (int i = 1; i < paragraphs; i++)
                body += "<w:p><w:pPr>" + spacing + "</w:pPr></w:p>" + Docx.Para("第" + i + "段");
            WordChecker ec = new WordChecker(Docx.Write(Files.Path("q01_" + paragraphs + reported + ".docx"), body));
            ec.ComputeScores("q01", 0);

            Assert.Equal(reported, ec.lsQR.Single(q => q.unitId == "q01-2").ri.Any(r => r.ErrMsg == "未設定所有段落之間皆以行距為「單行間距」的空白列間隔"));
        }

        // q02-4：標題每個 run 的中文字型都要判斷，第一個 run 正確而後面的 run 用錯字型仍要扣分
        [Theory]
        [InlineData("微軟正黑體", false)]
        [InlineData("新細明體", true)]
        public void TitleFontOfEveryRunIsChecked(string laterFont, bool reported)
        {
            // Size 36 half-points is 18 pt in both runs; only the second run's East Asian font
            // varies.
            string body = "<w:p><w:r><w:rPr><w:rFonts w:eastAsia=\"微軟正黑體\"/><w:sz w:val=\"36\"/></w:rPr><w:t>休閒飲品</w:t></w:r>"
                + "<w:r><w:rPr><w:rFonts w:eastAsia=\"" + laterFont + "\"/><w:sz w:val=\"36\"/></w:rPr><w:t>：咖啡</w:t></w:r></w:p>";
            WordChecker ec = new WordChecker(Docx.Write(Files.Path("q02_title" + reported + ".docx"), body));
            ec.ComputeScores("q02", 0);
            Assert.Equal(reported, ec.lsQR.Single(q => q.unitId == "q02-4").ri.Any(r => r.ErrMsg.StartsWith("【休閒飲品：咖啡】中文字型格式不正確")));
        }

        // m02-9：留下的欄位名稱「姓名：」整段比對；超連結與注音 (ruby) 裡的字和一般文字一樣算進段落
        [Theory]
        [InlineData("<w:hyperlink><w:r><w:t>姓名</w:t></w:r></w:hyperlink><w:r><w:t>：</w:t></w:r>", true)]
        [InlineData("<w:r><w:ruby><w:rt><w:r><w:t>ㄒㄧㄥˋ</w:t></w:r></w:rt><w:rubyBase><w:r><w:t>姓</w:t></w:r></w:rubyBase></w:ruby></w:r><w:r><w:t>名：</w:t></w:r>", true)]
        [InlineData("<w:hyperlink><w:r><w:t>學員</w:t></w:r></w:hyperlink><w:r><w:t>姓名：</w:t></w:r>", false)]
        public void LeftCaptionWithHyperlinkOrRubyIsFound(string runs, bool reported)
        {
            // Uses the same layout as the w3109 test, but this checker's m02-9 reports when the
            // whole paragraph still reads 姓名：.
            string body = "<w:tbl><w:tblPr/><w:tr>" + Docx.Cell("學員1", "", "") + "</w:tr></w:tbl><w:p>" + runs + "</w:p>";
            WordChecker ec = new WordChecker(Docx.Write(Files.Path("m02_caption" + runs.Length + ".docx"), body));
            ec.ComputeScores("m02", 0);
            Assert.Equal(reported, ec.lsQR.Single(q => q.unitId == "m02-9").ri.Any(r => r.ErrMsg == "未刪除合併列印結果中沒有資料的標籤，其欄位名稱及冒號"));
        }

        // t01-5：前三欄總寬合格時，第一欄太窄仍要報出
        [Theory]
        [InlineData(2400, 1000, false)]
        [InlineData(1900, 1500, true)]
        public void FirstColumnWidthIsChecked(int first, int second, bool reported)
        {
            // Both cases share the widths 1575, 2000 and 5646, and their first two columns sum to
            // 3400, so the first three columns total 4975 either way. Only the first column's
            // width, 2400 or 1900, changes the outcome.
            string s = "<w:tbl><w:tblPr/><w:tblGrid>";
            foreach (int w in new[] { first, second, 1575, 2000, 5646 })
                s += "<w:gridCol w:w=\"" + w + "\"/>";
            s += "</w:tblGrid><w:tr>" + Docx.Cell("黃金蛋蜜酥", "", "<w:sz w:val=\"36\"/>") + Docx.Cell("150", "", "<w:sz w:val=\"36\"/>") + "</w:tr></w:tbl>";
            WordChecker ec = new WordChecker(Docx.Write(Files.Path("t01_5_" + first + ".docx"), s));
            ec.ComputeScores("t01", 0);

            Assert.Equal(reported, ec.lsQR.Single(q => q.unitId == "t01-5").ri.Any(r => r.ErrMsg == "第一欄內容須保持為一行"));
        }
    }

    static class TestZip
    {
        // 解壓後的一個零件 (ExamChecker 已解壓到暫存區)
        public static string Part(string doc, string part)
        {
            // Appends the MD5 of the document path to the module temp directory. part is a path
            // inside the unpacked package, such as word/document.xml.
            string dir = new TORSALIO.Buffer.BufferManager().getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(doc);
            return Path.Combine(dir, part);
        }
    }
}
