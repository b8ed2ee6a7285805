/*
 * Builds a font whose size is the given value scaled by 96 over the screen's vertical DPI, using a
 * temporary form only to read that DPI.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace OLSeries
{
    public class DPIHelper
    {
        private static float GetNewPixels(float pixelsDPI96, float dpi)
        {
            // Example: a size of 12 at 120 DPI gives 12 * 96 / 120 = 9.6.
            return (pixelsDPI96 * 96f) / dpi;
        }

        public static Font getScaledFont(float fontSize)
        {
            Form frm = new Form();

            using (Graphics g = frm.CreateGraphics())
            {
                float dpiY = g.DpiY;



                float fontPixels = GetNewPixels(fontSize, dpiY);
                return new Font("微軟正黑體", fontPixels);


            }


        }

    }
}
