/*
 * Creates a font whose size is rescaled against the screen's vertical DPI, using a throwaway form
 * to obtain a Graphics.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OLSeries
{
    public class DPIHelper
    {
        // 96 = 100%     , 120 = 125%   , 144 = 150%  , 168=175%  , 192=200%;
        private static float GetNewPixels(float pixelsDPI96, float dpi)
        {
            // Example: size 12 at 120 DPI gives 12 * 96 / 120 = 9.6.
            return pixelsDPI96 * 96 / dpi;
        }

        public static Font getScaledFont(float fontSize) {
            Form oForm = new Form();
            using (Graphics graphics = oForm.CreateGraphics())
            {
                var dpiY = graphics.DpiY; // 96 = 100%     , 120 = 125%   , 144 = 150%  , 168=175%  , 192=200%;
                return new System.Drawing.Font("微軟正黑體", GetNewPixels(fontSize, dpiY));
            }
        }
    }
}
