/*
 * Borderless viewer that pages through a list of base64-encoded images. On Load, the first image
 * decides between a portrait 1200x1698 box and a landscape 1698x1200 box. The box is scaled to fit
 * the screen, the form shrinks to that size and is centred, and the first image is drawn. Next and
 * Previous decode the image at _Index and letterbox it into the same box through resizeImage. The
 * arrows are shown only when there is a page in that direction. A right-click on the form or the
 * picture, or the Esc key, closes the viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M04WP160
{
    public partial class pbPicture : System.Windows.Forms.Form
    {


        /// <summary>
        /// Holds the caller's list by reference; the constructor assigns it and does not copy it.
        /// </summary>
        List<string> lsImgBase64s = new List<string>();
        /// <summary>
        /// Position of the image currently shown; Load always starts at 0.
        /// </summary>
        int _Index = 0;
        public pbPicture(System.Collections.Generic.List<string> lsImgs)
        {

            InitializeComponent();

            lsImgBase64s = lsImgs;

            // Null falls back to the GLAD icon and QUALEFEN shares the ZENDETRO icon. Any other
            // value keeps the designer icon.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    this.Icon = Properties.Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    this.Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    this.Icon = Properties.Resources.Ico_Model_GLAD;
                    break;
                case ClsPublic.Company.QUALEFEN:
                    this.Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
            }
        }
        /// <summary>
        /// Fits imgPhoto inside newWidth x newHeight, keeping its aspect ratio, and centres it on
        /// black bars. Example: a 2000x1000 image into 800x800 gives ratios 0.4 (width) and 0.8
        /// (height). The smaller one, 0.4, is used, so the image is drawn at 800x400 with destY =
        /// (800 - 400) / 2 = 200.
        /// </summary>
        public System.Drawing.Image resizeImage(int newWidth, int newHeight, System.Drawing.Image imgPhoto)
        {

            int sourceWidth = imgPhoto.Width;

            int sourceHeight = imgPhoto.Height;

            //Consider vertical pics

            int sourceX = 0;

            int sourceY = 0;

            int destX = 0;

            int destY = 0;

            float nPercent = 0;

            float nPercentW = 0;

            float nPercentH = 0;



            nPercentW = ((float)newWidth / (float)sourceWidth);

            nPercentH = ((float)newHeight / (float)sourceHeight);

            // The smaller ratio is used so the whole image fits; the leftover space on the other
            // axis is split evenly as padding.
            if (nPercentH < nPercentW)
            {

                nPercent = nPercentH;

                destX = System.Convert.ToInt16((newWidth - (sourceWidth * nPercent)) / 2);
            }
            else
            {

                nPercent = nPercentW;

                destY = System.Convert.ToInt16((newHeight - (sourceHeight * nPercent)) / 2);
            }



            int destWidth = (int)(sourceWidth * nPercent);

            int destHeight = (int)(sourceHeight * nPercent);



            // The canvas is always the full target size in 24-bit RGB, with no alpha, so the Clear
            // below paints the padding black.
            System.Drawing.Bitmap bmPhoto = new System.Drawing.Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);



            System.Drawing.Graphics grPhoto = System.Drawing.Graphics.FromImage(bmPhoto);

            grPhoto.Clear(System.Drawing.Color.Black);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;



            grPhoto.DrawImage(imgPhoto,

                new System.Drawing.Rectangle(destX, destY, destWidth, destHeight),

                new System.Drawing.Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),

                System.Drawing.GraphicsUnit.Pixel);



            grPhoto.Dispose();
            // The input image is disposed here, so callers must not use it after the call.
            imgPhoto.Dispose();

            return bmPhoto;

        }



        private void pbPicture_Load(object sender, EventArgs e)
        {
            try
            {
                // Scales a reference 1200x1698 canvas by the smaller of the two screen ratios. On
                // a 1920x1080 screen the height ratio is about 0.636 and the width ratio is 1.6,
                // so a portrait image gets about 763x1080 and a landscape one about 1080x763.
                var ZoomHeight = ((double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1698);
                var ZoomWidth = ((double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 1200);
                var ZoomSize = ZoomWidth > ZoomHeight ? ZoomHeight : ZoomWidth;
                // Only the first image sets the box shape; later pages are letterboxed into it. An
                // empty list or bad base64 throws into the catch below.
                var img = BufferToImage(Convert.FromBase64String(lsImgBase64s[0]));


                pbPreview.Width = img.Width > img.Height ? System.Convert.ToInt32(ZoomSize * 1698) : System.Convert.ToInt32(ZoomSize * 1200);
                pbPreview.Height = img.Width > img.Height ? System.Convert.ToInt32(ZoomSize * 1200) : System.Convert.ToInt32(ZoomSize * 1698);


                this.Width = pbPreview.Width;
                this.Height = pbPreview.Height;



                pbPreview.Image = resizeImage(pbPreview.Width, pbPreview.Height, img);
                pbPreview.Location = new System.Drawing.Point(0, 0);
                this.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2) - (pbPreview.Width / 2), (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2) - (pbPreview.Height / 2));
                // Puts the arrows 2 pixels inside the left and right edges of the preview, at half
                // the screen height.
                pbPrevious.Location = new System.Drawing.Point(pbPreview.Location.X + 2, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2));
                pbNext.Location = new System.Drawing.Point(pbPreview.Location.X - 2 + pbPreview.Width - pbNext.Width, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2));
                // Next is offered only when there is more than one image; Previous starts hidden
                // because page 0 is shown.
                if (lsImgBase64s.Count > 1) pbNext.Visible = true;
                else pbNext.Visible = false;
                pbPrevious.Visible = false;
            }
            catch
            {

            }
        }
        /// <summary>
        /// 將陣列轉換為圖檔
        /// </summary>
        /// <param name="Buffer">圖檔陣列</param>
        /// <returns>圖檔</returns>
        public static System.Drawing.Image BufferToImage(byte[] Buffer)
        {
            // 若未傳入圖檔則回傳空值
            if (Buffer == null || Buffer.Length == 0) { return null; }
            else
            {


                System.Drawing.Image sImg = null;
                System.Drawing.Bitmap bImg = null;
                byte[] data = (byte[])Buffer.Clone();
                try       // 將圖檔Byte陣列轉換為影像物件
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(Buffer);
                    ms.Position = 0;
                    sImg = System.Drawing.Image.FromStream(ms);
                    // Copies the decoded image into a new Bitmap, which is the object returned.
                    bImg = new System.Drawing.Bitmap(sImg);
                }
                catch { throw; }
                finally { }
                return bImg;            // 返回影像物件
            }
        }
        private string Right(string str, int len)
        {
            return str.Substring(str.Length - len, len);
        }

        private void pbPicture_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button closes the form; every other button is ignored.
            switch (e.Button)
            {
                case MouseButtons.Right:

                    this.Close();
                    break;
            }
        }

        private void pbPreview_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:

                    this.Close();
                    break;
            }
        }

        private void pbNext_Click(object sender, EventArgs e)
        {
            // Example: with 3 images at index 1, the index becomes 2 and Next hides because 3 is
            // not less than 3.
            if (_Index + 1 < lsImgBase64s.Count)
            {

                _Index = _Index + 1;
                var img = BufferToImage(Convert.FromBase64String(lsImgBase64s[_Index]));
                pbPreview.Image = resizeImage(pbPreview.Width, pbPreview.Height, img);
                pbPrevious.Visible = true;
                if (_Index + 1 < lsImgBase64s.Count) pbNext.Visible = true;
                else pbNext.Visible = false;

            }
        }

        private void pbPrevious_Click(object sender, EventArgs e)
        {
            // Mirror of pbNext_Click: at index 1, going back to 0 hides Previous, and Next is
            // always shown again.
            if (_Index - 1 >= 0)
            {
                _Index = _Index - 1;
                var img = BufferToImage(Convert.FromBase64String(lsImgBase64s[_Index]));
                pbPreview.Image = resizeImage(pbPreview.Width, pbPreview.Height, img);
                if (_Index > 0) pbPrevious.Visible = true;
                else pbPrevious.Visible = false;
                pbNext.Visible = true;
            }
        }

        private void pbPicture_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }
    }
}
