/*
 * A 60x40 image button that swaps between normal, hover and pressed background images as the mouse
 * moves over it, presses and leaves, and shows a topmost message box when clicked.
 */
using System;
using System.Windows.Forms;
using TORSALIO.SelleVan.Modules.Properties;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ucCheckYo : UserControl
    {
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp; while it is set, moving the mouse keeps the
        /// pressed image instead of hover.
        /// </summary>
        private bool isMouseDown = false;
        public ucCheckYo()
        {
            InitializeComponent();
        }

        private void ucCheckYo_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isMouseDown)
                this.BackgroundImage = Resources._02_btn_check_hover;
        }

        private void ucCheckYo_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = Resources._02_btn_check_nor;
        }

        private void ucCheckYo_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            this.BackgroundImage = Resources._02_btn_check_act;
        }

        private void ucCheckYo_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            this.BackgroundImage = Resources._02_btn_check_hover;
        }

        private void ucCheckYo_MouseClick(object sender, MouseEventArgs e)
        {
            // A new topmost Form owns the box so it appears above other windows.
            MessageBox.Show(new Form() { TopMost=true }, "開始Check");
        }
    }
}
