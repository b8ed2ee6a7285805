/*
 * A 130-pixel tile that starts a video file from the VD folder under the application's startup
 * directory when the tile or its title label is clicked. The constructor stores the file name and
 * shows the title; mouse movement swaps in the hover background and mouse leave restores the
 * normal one.
 */
using System;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    public partial class uscMovie : UserControl
    {
        string FileName = "";
        string Title = "";
        bool isHover = false;
        public uscMovie(string FileName, string Title)
        {
            InitializeComponent();
            this.FileName = FileName;
            this.Title = Title;
            lbTitle.Text = Title;
        }

        private void uscMovie_Load(object sender, EventArgs e)
        {

        }

        private void uscMovie_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the first move after a leave assigns the hover image, so repeated MouseMove
            // events don't reassign BackgroundImage.
            if (!isHover) this.BackgroundImage = Properties.Resources._13_btn_play_hover;
            isHover = true;
        }

        private void uscMovie_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = Properties.Resources._13_btn_play_nor;
            isHover = false;
        }

        private void lbTitle_Click(object sender, EventArgs e)
        {
            OpenMovie();
        }

        public void OpenMovie()
        {
            // For FileName "clip" the path is StartupPath + "\VD\clip"; a missing file shows a
            // message instead.
            if (System.IO.File.Exists(Application.StartupPath + "\\VD\\" + FileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\VD\\" + FileName, "-p<PASSWORD>");
                }
                catch (Exception)
                {
                    // A new TopMost form owns the message box so it shows above other windows.
                    MessageBox.Show(new Form() { TopMost=true},"找不到影片，無法顯示影片。");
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

        /// <summary>
        /// Wired to MouseHover; it sets the hover image without changing isHover.
        /// </summary>
        private void uscMovie_MouseMove(object sender, EventArgs e)
        {
            this.BackgroundImage = Properties.Resources._13_btn_play_hover;
        }

    }
}
