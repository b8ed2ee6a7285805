/*
 * Play-button tile that shows a title and, when the tile or its label is clicked, launches the
 * named file from the VD folder under the startup path through Process.Start with a fixed argument
 * string. Moving the mouse over the tile shows the hover image, and leaving restores the normal
 * one.
 */
using System;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M04WP160
{
    public partial class uscMovie : UserControl
    {
        /// <param name="FileName">Name of video file to open</param>
        /// <param name="Title">Title of the video being displayed</param>
        public uscMovie(string FileName, string Title)
        {
            InitializeComponent();
            this.FileName = FileName;
            this.Title = Title;
            lbTitle.Text = Title;
        }

        private string FileName = "";
        private string Title = "";


        private void uscMovie_Load(object sender, EventArgs e)
        {
        }

        private void uscMovie_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move, so the hover image is set again repeatedly; MouseLeave is
            // what restores the normal image.
            this.BackgroundImage = Properties.Resources.btn_play_hover;
        }

        private void uscMovie_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = Properties.Resources.btn_play_nor;
        }

        private void lbTitle_Click(object sender, EventArgs e)
        {
            OpenMovie();
        }

        public void OpenMovie()
        {
            // A missing file and a failed launch show different messages. Each message box is
            // owned by a new topmost form so it appears above other windows.
            if (System.IO.File.Exists(Application.StartupPath + @"\VD\" + FileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\VD\" + FileName, "-pVIDEO_PASSWORD_PLACEHOLDER");
                }
                catch (Exception)
                {
                    MessageBox.Show(new Form() { TopMost = true }, "找不到影片，無法顯示影片。");
                }
            }
            else
            {
                MessageBox.Show(new Form() { TopMost = true }, "找不到檔案，無法顯示影片。");
            }
        }

        private void uscMovie_Click(object sender, EventArgs e)
        {
            OpenMovie();
        }
    }
}
