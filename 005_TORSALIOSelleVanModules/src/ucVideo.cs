/*
 * Image button that swaps its background between normal, hover and pressed images as mouse events
 * arrive. A press flag stops mouse movement from replacing the pressed image with the hover image.
 */
using System;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ucVideo: UserControl
    {
        public ucVideo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set on MouseDown, and read by MouseMove to decide whether the hover image may be shown.
        /// </summary>
        private bool isMouseDown = false;
        private void ucVideo_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isMouseDown) this.BackgroundImage = Properties.Resources._04_btn_movie_hover;
        }

        private void ucVideo_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = Properties.Resources._04_btn_movie_nor;
        }

        private void ucVideo_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
             this.BackgroundImage = Properties.Resources._04_btn_movie_act;
        }

        private void ucVideo_Load(object sender, EventArgs e)
        {

        }
    }
}
