/*
 * Image button that switches its background between normal, hover and pressed images as the mouse
 * moves over it, presses, releases and leaves. A press flag set on MouseDown stops MouseMove from
 * overwriting the pressed image until MouseUp or MouseLeave clears it.
 */
using System;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    public partial class ucViewQuestion : UserControl
    {
        public ucViewQuestion()
        {
            InitializeComponent();
        }
        bool isMouseDown = false;
        private void ucViewQuestion_MouseMove(object sender, MouseEventArgs e)
        {
            if(!isMouseDown)this.BackgroundImage = Properties.Resources._05_btn_question_hover;
        }

        private void ucViewQuestion_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag here means a press dragged off the control gets hover feedback
            // again when the mouse comes back.
            isMouseDown = false;
            this.BackgroundImage = Properties.Resources._05_btn_question_nor;
        }

        private void ucViewQuestion_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            this.BackgroundImage = Properties.Resources._05_btn_question_act;
        }

        private void ucViewQuestion_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            this.BackgroundImage = Properties.Resources._05_btn_question_hover;
        }
    }
}
