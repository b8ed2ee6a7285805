/*
 * Reads one page margin of the Word document that is active in _wp and compares it with an
 * expected value in centimetres. _wp must be set before checkMargin is called.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace TORSALIO.Applications
{
    /// <summary>
    /// Word 文件的版面檢查（經由 EDOffice 取得的 Word.Application）
    /// </summary>
    internal class WP10
    {
        public Word.Application _wp = null;

        /// <summary>
        /// 檢查使用中文件的邊界；side 為 top、bottom、left、right，cm 為應有的公分數。
        /// 相符時傳回 0，不相符時傳回實際的公分數。
        /// </summary>
        public double checkMargin(string side, float cm)
        {
            Word.PageSetup ps = _wp.ActiveDocument.PageSetup;
            float points = 0;
            switch (side)
            {
                case "top": points = ps.TopMargin; break;
                case "bottom": points = ps.BottomMargin; break;
                case "left": points = ps.LeftMargin; break;
                case "right": points = ps.RightMargin; break;
            }
            // 1 公分 = 72 / 2.54 點，取到小數一位比較
            double actual = Math.Round(points * 2.54 / 72, 2);
            if (Math.Round(actual, 1) == Math.Round(cm, 1))
                return 0;
            return actual;
        }
    }
}
