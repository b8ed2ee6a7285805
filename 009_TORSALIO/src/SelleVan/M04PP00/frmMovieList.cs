/*
 * Lists the video lessons for one question. The constructor stores the exam name and the
 * zero-based question index and picks the icon. Load then fills the title, maps the exam name to a
 * digit, and counts the matching launchers in the VD folder. It adds one uscMovie tile per match
 * to a scrolling panel, four per row. The close picture swaps its image on hover and closes the
 * form on click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace TORSALIO.SelleVan.M04PP00
{
    public partial class frmMovieList : Form
    {

        /// <summary>
        /// Zero-based, while the title and the launcher names use QuestionIndex + 1.
        /// </summary>
        private int QuestionIndex = 0;
        private string ExamName = "";
        public frmMovieList(string ExamName, int QuestionIndex)
        {
            InitializeComponent();
            this.QuestionIndex = QuestionIndex;
            this.ExamName = ExamName;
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
            }
        }
        private void pbClose_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources.btn_viewmovie_close_hover;
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources.btn_viewmovie_close_nor;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMovieList_Load(object sender, EventArgs e)
        {
            // The form is raised above other windows while it loads and is released at the end, so
            // it comes to the front without staying pinned there.
            this.TopMost = true;
            this.Focus();

            // For QuestionIndex 0 the title shows "一". Indexes above 14 put an empty string in
            // place of the numeral.
            lbTitle.Text = lbTitle.Text.Replace("%NUM%", transformText(QuestionIndex + 1));

            string ShortVersionNameC="";
            string ShorrVersionNumC="";
            // Each of the three exams is accepted either as "0"–"2" or as its full code. The digit
            // ShorrVersionNumC becomes the n in the launcher prefix.
            switch (ExamName)
            {
                case "0":
                case "GTCPFA001":
                    ShortVersionNameC = "投影片編修與母片設計";
                    ShorrVersionNumC = "1";
                    break;
                case "1":
                case "GTCPFB001":
                    ShortVersionNameC = "多媒體簡報設計與應用";
                    ShorrVersionNumC = "2";
                    break;
                case "2":
                case "GTCPFC001":
                    ShortVersionNameC = "投影片放映與輸出";
                    ShorrVersionNumC = "3";
                    break;
            }

            // Only the number of matches is used: each launcher is named PF<n>-<q>-<i>.exe from
            // the loop counter, not from the file that was found. For ExamName "GTCPFB001" and
            // QuestionIndex 0 the pattern is "PF2-1-*.exe". An unrecognised ExamName leaves <n>
            // empty. GetFiles throws if the VD folder is absent.
            string[] cFiles = Directory.GetFiles((Application.StartupPath + @"\VD\"), "PF" +ShorrVersionNumC+"-"+(QuestionIndex+1).ToString()+"-*.exe");
            int XX = 0; int YY = 0;
            for (int i = 0; i < cFiles.Length; i++)
            {
                // The caption number is zero-padded to two digits through Right: i = 0 gives "01"
                // and i = 9 gives "10".
                uscMovie uscM = new uscMovie("PF" +ShorrVersionNumC+"-"+ (QuestionIndex + 1).ToString() + "-" + (i + 1).ToString() + ".exe", "第 "+Right("0"+(i+1).ToString(),2) + " 題講解");
                // Tiles are spaced 10 px apart horizontally and 5 px vertically, plus the tile
                // size. For example, XX = 2 and YY = 1 place a tile at (30 + 2·Width, 10 +
                // Height).
                uscM.Location = new Point((10*(XX+1))+(uscM.Width * XX), (5 * (YY + 1)) + (uscM.Height * YY));
                movieContainer.Controls.Add(uscM);
                // XX cycles through 0–3, so the fifth tile starts a new row.
                if (XX < 3)
                {
                    XX++;
                }
                else
                {
                    XX=0;
                    YY++;
                }
            }

            this.TopMost = false;

        }

        /// <summary>
        /// Maps 1–15 to Chinese numerals; any other value returns an empty string.
        /// </summary>
        public string transformText(int index)
        {
            switch (index)
            {
                case 1:
                    return "一";
                case 2:
                    return "二" ;
                case 3:
                    return "三";
                case 4:
                    return "四";
                case 5:
                    return "五";
                case 6:
                    return "六";
                case 7:
                    return "七";
                case 8:
                    return "八";
                case 9:
                    return "九";
                case 10:
                    return "十";
                case 11:
                    return "十一";
                case 12:
                    return "十二";
                case 13:
                    return "十三";
                case 14:
                    return "十四";
                case 15:
                    return "十五";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the last len characters. It throws if str is shorter than len.
        /// </summary>
        private string Right(string str, int len)
        {
            return str.Substring(str.Length-len, len );
        }
    }
}
