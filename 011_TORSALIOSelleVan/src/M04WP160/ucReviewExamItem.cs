/*
 * Clickable tile for one question group in the review screen. It shows a group label, switches its
 * background between a skilled and an unskilled image, and on a click on the tile or its label
 * raises OnPracticeBtnClicked carrying the position given to the constructor.
 */
using System;
using System.Windows.Forms;
using static TORSALIO.SelleVan.M04WP160.ReviewExam;

namespace TORSALIO.SelleVan.M04WP160
{
    public partial class ucReviewExamItem : UserControl
    {
        /// <summary>
        /// Position reported in the click event; it is set once by the constructor.
        /// </summary>
        private int CurrentPos = -1;

        public ucReviewExamItem(int CurrentPos)
        {
            InitializeComponent();
            this.CurrentPos = CurrentPos;
        }


        private void ucReviewExamItem_Load(object sender, EventArgs e)
        {

        }

        public void SetWell(int wellCount)
        {
            // Three or more counts the group as skilled; anything lower, including negatives, as
            // unskilled.
            if (wellCount >= 3)
                this.BackgroundImage = Properties.Resources._10_btn_skilled_nor;
            else
                this.BackgroundImage = Properties.Resources._10_btn_unskilled_nor;
        }

        public void SetQNum(int num)
        {
            // Folds the number into 0-4 by subtracting 10 or 5. For example, 7 and 12 both show
            // 題組三. Values above 14 or below 0 give an empty label.
            if (num > 9)
            {
                lbQNum.Text = getNum(num - 10);
            }
            else if (num > 4)
                lbQNum.Text = getNum(num - 5);
            else
            {
                lbQNum.Text = getNum(num);
            }
        }

        private string getNum(int qindex)
        {
            switch (qindex)
            {
                case 0:
                    return "題組一";
                case 1:
                    return "題組二";
                case 2:
                    return "題組三";
                case 3:
                    return "題組四";
                case 4:
                    return "題組五";
                default:
                    return "";
            }


        }

        public event ReviewExam.PracticeBtnClickedHandler OnPracticeBtnClicked = null;

        private void ucReviewExamItem_Click(object sender, EventArgs e)
        {
            PracticeBtnClickedArgs s = new PracticeBtnClickedArgs();
            s.CurrentPos = CurrentPos;
            // With no subscriber a click does nothing.
            if (OnPracticeBtnClicked != null)
            {
                OnPracticeBtnClicked(this, s);
            }
        }
    }
}
