/*
 * Exercises CustomScript scoring. Each source line becomes a RichTextBox and each typed line a
 * TextBox. Totals come back as strings, while per-line error counts sit in LS_CR as CheckResult
 * entries. A theory covers each error kind on one line, and a fact traces the totals over three
 * lines with one left empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORSALIO.SelleVan.M10TC01;
using Xunit;

namespace M10TC01.Tests
{
    /// <summary>
    /// 看打計分：題目列以 CustomScript(原文各行, 輸入各行, 已用秒數, 是否產生報告) 計算。
    /// </summary>
    public class ScoreTests
    {
        static CustomScript Score(string[] source, string[] typed, int seconds) =>
            new CustomScript(source.Select(s => new RichTextBox { Text = s }).ToList(),
                             typed.Select(s => new TextBox { Text = s }).ToList(), seconds, true);

        /// <summary>
        /// The columns after the texts are correct, total errors, then typo, lose, over and invert
        /// lengths. Swapping 玄黃 costs two invert errors and leaves 6 correct, while an extra 黃
        /// keeps all 8 correct and adds one over.
        /// </summary>
        [Theory]
        [InlineData("天地玄黃宇宙洪荒", "天地玄黃宇宙洪荒", 8, 0, 0, 0, 0, 0)]      // 全對
        [InlineData("天地玄黃宇宙洪荒", "天地玄X宇宙洪荒", 7, 1, 1, 0, 0, 0)]       // 打錯字
        [InlineData("天地玄黃宇宙洪荒", "天地黃宇宙洪荒", 7, 1, 0, 1, 0, 0)]        // 漏打
        [InlineData("天地玄黃宇宙洪荒", "天地玄黃黃宇宙洪荒", 8, 1, 0, 0, 1, 0)]    // 多打
        [InlineData("天地玄黃宇宙洪荒", "天地黃玄宇宙洪荒", 6, 2, 0, 0, 0, 2)]      // 前後顛倒
        [InlineData("天地玄黃宇宙洪荒", "天地玄黃", 4, 0, 0, 0, 0, 0)]              // 還沒打完的部分不算錯
        [InlineData("天地玄黃宇宙洪荒", "", 0, 0, 0, 0, 0, 0)]                      // 沒有輸入
        public void ScoresALineAgainstItsSource(string source, string typed, int correct, int error, int typo, int lose, int over, int invert)
        {
            CustomScript css = Score(new[] { source }, new[] { typed }, 60);

            Assert.Equal(correct.ToString(), css.CORRECT);
            Assert.Equal(error.ToString(), css.ERROR);
            // One empty line yields no LS_CR entry, though in the three-line fact a skipped middle
            // line still has one.
            Assert.Equal(typed.Length == 0 ? 0 : 1, css.LS_CR.Count);
            if (css.LS_CR.Count > 0)
            {
                CheckResult cr = css.LS_CR[0];
                Assert.Equal(new[] { typo, lose, over, invert }, new[] { cr.ErrorTypoLength, cr.ErrorLoseLength, cr.ErrorOverLength, cr.ErrorInvertLength });
            }
        }

        /// <summary>錯誤率、每分鐘正確字數、成績 (錯一字扣一字)、長度；跳過的行整行算漏打。</summary>
        [Fact]
        public void TotalsOverLinesWithASkippedLine()
        {
            // Traced: source lengths 8+4+4 give MAXLENGTH 16 and typed lengths 8+0+2 give
            // TYPELENGTH 10; the untyped tail 列張 of the last line is not counted as lost.
            CustomScript css = Score(new[] { "天地玄黃宇宙洪荒", "日月盈昃", "辰宿列張" }, new[] { "天地玄X宇宙洪荒", "", "辰宿" }, 30);

            Assert.Equal("9", css.CORRECT);            // 7 + 0 + 2
            Assert.Equal("5", css.ERROR);              // 1 錯字 + 4 漏打
            Assert.Equal(1, css.LS_CR[1].ErrorLineLose);
            // 5 errors over 14 characters, rounded to two places, gives 35.71.
            Assert.Equal(Math.Round(5 * 100.0 / 14, 2), Convert.ToDouble(css.PERCENT));
            Assert.Equal("18", css.SPEED);             // 9 字 / 30 秒
            // The score is correct minus errors: 9 − 5 = 4.
            Assert.Equal("4", css.GETSCORE);
            Assert.Equal("16", css.MAXLENGTH);
            Assert.Equal("10", css.TYPELENGTH);
            Assert.Equal("00:00:30", css.USETIME);
            Assert.Contains("<ins>X</ins>", css.html);
        }
    }
}
