/*
 * Builds a font whose size is scaled by the screen's vertical DPI, read from a temporary form's
 * graphics.
 */
using System.Windows.Forms;
using System.Drawing;

namespace OLSeries
{
    public class DPIHelper
    {
        /// <summary>
        /// Scales against 96 DPI: 12 at 120 DPI gives 12 * 96 / 120 = 9.6, and at 96 DPI the size
        /// is unchanged.
        /// </summary>
        static float GetNewPixels(float pixelsDPI96, float dpi)
        {
            return pixelsDPI96 * 96 / dpi;
        }

        /// <summary>
        /// 根據目前的螢幕解析度DPI取得調整後的文字大小
        /// </summary>
        /// <param name="fontSize">標準新細明體12點字</param>
        /// <returns>傳回依據螢幕解析度DPI調整後的文字大小</returns>
        public static System.Drawing.Font getScaledFont(float fontSize)
        {
            using (Form frm = new Form())
            using (Graphics graphics = frm.CreateGraphics())
            {
                float dpiy = graphics.DpiY;

                return new Font("微軟正黑體", GetNewPixels(fontSize, dpiy));
            }
        }
    }
}
