/*
 * A 60x40 image button that shows normal, hover and pressed background images. It has no click
 * handler, so it reacts only visually.
 */
using System;
using System.Windows.Forms;
using TORSALIO.SelleVan.Modules.Properties;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ucPreview : UserControl
    {
        private bool isMouseDown = false;
        public ucPreview()
        {
            InitializeComponent();
        }

        private void ucPreview_MouseMove(object sender, MouseEventArgs e)
        {
            if(!isMouseDown)
            this.BackgroundImage = Resources._03_btn_showpic_hover;
        }

        private void ucPreview_MouseLeave(object sender, EventArgs e)
        {
            // Leaving clears the pressed flag, so a release outside the control does not keep
            // hover suppressed after the mouse returns.
            isMouseDown = false;
            this.BackgroundImage = Resources._03_btn_showpic_nor;
        }

        private void ucPreview_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            this.BackgroundImage = Resources._03_btn_showpic_act;
        }

        private void ucPreview_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            this.BackgroundImage = Resources._03_btn_showpic_hover;
        }
      
    }
}
