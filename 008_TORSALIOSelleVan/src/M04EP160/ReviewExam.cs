/*
 * Shows a borderless, always-on-top review window that turns per-question correct-answer counts
 * into a single proficiency percentage and lays out one tile per question in three category rows.
 * The constructor stores the counts, avatar and point balance, then builds the tiles before the
 * form is shown. Load decodes the avatar, computes the percentage, sizes and colours the bar, and
 * writes a hint into the embedded browser. The window reports the user's choice only through
 * CategoryIndex and QuestionIndex, set just before it closes: a tile gives a category and
 * question, the exam button gives 999, and the close button leaves both at -1.
 */
using TORSALIO.Buffer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M04EP160
{
    /// <summary>
    /// Every child control also gets the form's mouse-down, mouse-move and mouse-up handlers, so
    /// the window can be dragged by almost any part of it even though it has no title bar.
    /// </summary>
    public class ReviewExam : Form
    {
        //建立圓角區域，用於頭像的圓形裁切
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        #region 事件
        /// <summary>
        /// Signature of the event raised by each question tile; ri_OnPracticeBtnClicked is the only
        /// handler attached here.
        /// </summary>
        public delegate void PracticeBtnClickedHandler(object sender, PracticeBtnClickedArgs e);
        /// <summary>
        /// Carries which tile was clicked as a flat position from 0 to 14 across all three
        /// categories.
        /// </summary>
        public class PracticeBtnClickedArgs
        {
            /// <summary>
            /// Flat tile index: 0–4 is the first category, 5–9 the second, 10–14 the third.
            /// </summary>
            public int CurrentPos = 0;
        }
        #endregion

        #region Designer
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbpercent;
        private System.Windows.Forms.PictureBox pbExam;
        private System.Windows.Forms.Label lbTraning;
        private System.Windows.Forms.Panel pnWhite;
        private System.Windows.Forms.Panel pnPercentBar;
        private System.Windows.Forms.PictureBox pbHead1;
        private System.Windows.Forms.PictureBox pbHead;
        /// <summary>
        /// Shows the hint chosen in ReviewExam_Load as an HTML string, not as a URL.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.PictureBox pbClose;
        private Panel panel1;
        #endregion
        #region 宣告區
        /// <summary>
        /// 選取的類別索引
        /// </summary>
        public int CategoryIndex = -1;
        /// <summary>
        /// 該種類別中的題號
        /// </summary>
        public int QuestionIndex = -1;
        /// <summary>
        /// Correct-answer count per question, in flat tile order; InitData reads indexes 0 to 14,
        /// so the list must hold at least 15 entries or construction throws.
        /// </summary>
        private List<int> QuestionWelldone = null;
        /// <summary>
        /// Base64 image data for the avatar; an empty string is replaced by a built-in default in
        /// ReviewExam_Load.
        /// </summary>
        private string ImgBase = "";
        /// <summary>
        /// Remaining assessment points, checked only in pbExam_Click; the form shows this value but
        /// never changes it.
        /// </summary>
        private int AvaiablePoints = 0;
        #endregion
        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="QuestionWelldone">每題做對的次數</param>
        /// <param name="imgbase">base64來表示的頭像圖</param>
        public ReviewExam(List<int> QuestionWelldone, string imgbase,int avaiablepoints)
        {
            // Must run before InitData, because the tiles are added to panel1, which is created
            // here.
            InitializeComponent();
            this.QuestionWelldone = QuestionWelldone;
            this.ImgBase = imgbase;
            this.AvaiablePoints = avaiablepoints;

            // Null shares GLAD's icon and ITM shares ZENDETRO's. Any other value keeps the default
            // icon.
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
                case ClsPublic.Company.ITM:
                    this.Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
            }

            // The tiles are built in the constructor, not in Load, so they already exist when the
            // form is first shown.
            this.InitData();
        }
        /// <summary>
        /// Runs once when the form is first shown; the percentage label it sets is later parsed
        /// again by pbExam_Click.
        /// </summary>
        private void ReviewExam_Load(object sender, EventArgs e)
        {
            if (this.ImgBase == "")
                this.ImgBase = "iVBORw0KGgoAAAANSUhEUgAAAGQAAABkCAIAAAD/gAIDAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAAyJpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuMy1jMDExIDY2LjE0NTY2MSwgMjAxMi8wMi8wNi0xNDo1NjoyNyAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvIiB4bWxuczp4bXBNTT0iaHR0cDovL25zLmFkb2JlLmNvbS94YXAvMS4wL21tLyIgeG1sbnM6c3RSZWY9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9zVHlwZS9SZXNvdXJjZVJlZiMiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENTNiAoV2luZG93cykiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6M0M1MDhGQTM2OEZFMTFFMkI3MTZBMUQ5OTUzQkVCQjkiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6M0M1MDhGQTQ2OEZFMTFFMkI3MTZBMUQ5OTUzQkVCQjkiPiA8eG1wTU06RGVyaXZlZEZyb20gc3RSZWY6aW5zdGFuY2VJRD0ieG1wLmlpZDozQzUwOEZBMTY4RkUxMUUyQjcxNkExRDk5NTNCRUJCOSIgc3RSZWY6ZG9jdW1lbnRJRD0ieG1wLmRpZDozQzUwOEZBMjY4RkUxMUUyQjcxNkExRDk5NTNCRUJCOSIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pr+NlhYAAAhvSURBVHja7J37cts2FsYFEOD9IsmXuEnTTmff/y32332Hnelsmli2JZGUeAf6gXS8mXW3dW2BIB3DjMcz9oTUj+d85xwQOCT//Ne/F2/jaYPN63Ll/b8FIW+wHtPB6H8g95SGn8mbZX3LqDchQiilvR0RzqjNLXynFmkakealEJKMa2BsYoCU2VAclFgWdTiPAifwucOZZQEcAatWiutNnubVd2pZg6uBDrMo58z3WBw4oe8wIGP4og8G1Am5uT5sdgchBBldt0zCEr0pMUZsxuBiSeTicB0OOFQ5IHnM9HZ3+HSdVXX3+LevE5bsPzZE2rEtz2FR6K5jz3fhYfcK9f9G04rdvgQpQr4PgRe9OXkOxMheLb1l5EGOnvjZ4adR6NylRdOY4cVGJsWYtYzdy3WwjD3rb7oS/v5iHTRt99t1VoMXHRvYSLCGSBeHzruzaL30oFDPvFyL/ngZIzh+2qTZoYZ9jaldbBxSnNOzpX91HoW+/cL/jVr03Xnoe/zX3/bbtHhVlgVSEPIfrxLAerZBPR7Iv375uHKv2ZfbQ9eJcRyS6SYF1/v4Q5KE3p8GuucMRImPPyxtm33eZGXdklnDQn6wSnyQQoap6RSofq7OQ5vT/3zJDodKt4BRLZh6Ukns/fx+qY/Ug+RfrMKf3ieey4e8ZG6wpERm8I+Pq5fL+VMGBOss8X96v3I186I6SLk2+3AZ+e4YpB4GMpLLswDKqI8XPTUpdafXiZ9E3sjptUpZVwHK7/9OYEzfshzHWsWukUIX8fFsFVjWtxOFk4Yl48ANPHthYkC8cGpmWfNwQ3V7Pe7YxmZ+kAAHHl/omXc+MSxKqc2ooSny+8wLOQRMTE4fFmMEic/C3LCsr3dLzsGyKDUJC5wsaNYcoqGkxNQs5oPIq2kJspg8LCmVD5p1Q/WRiK5nsKd2Q2LctOZWG77BehtvsEwW0gv5BuuppVnbChxvsJ40hJRCGjau/gJmMOsg1dIp05lD14kZzGchKYVdLaRx2SJzcEOilgR1wiQsKRdSzmJaWS6MJ+9CiLbr5hENhVCHaR+chRveR0OTtOCF+p7usNPqBWCZ1SxkeVXdqcVyGqLyid3Qc5hjWwZhUaoWFDJGJ21ZMKskdj9cxlFgG4TFmXV1EXFOP2/U0tOJWhbMKg6cdaKWPZqU9966z1e+5/CTpxAng9Urq5ByEoV01/VVF5ksLKFWE0+D1aJuRNOePts6oRBK0UnUZVOA1bZdXQsyYVik6bq67SbhhsjjNSTHJxR4Ajdsms64I8p+4mHSGTzCUN20dd0R07TaRpRVR6YMa4hBzQQ0C4V0pcfATwnra60jTcOCGrRk4msdSD9DYty0kO0hGk5/FQ3Jj3VRNmZhVU3bNNMW+EHj06z8vMlxuaZI7XABN3mrdgRP3bKUXG22+e32aIRUWbefrtM0qzQ9NDk9LOgrnLEx8fQQWR5EYCZz8MOEriTHsqlrA8pVo4boZrVpALRUdjq6ZSFxgVl1OqOxlhnFthVH5Q4jF89in5cQAX1L8DXAIgQ3OT/AEUctqpu2K8tWzmvvDunntqDx7YgzEEhE91kJXlp30elanwWzAq8xS5ztvoAnat1krgUWbi+E9m5/HM0TYcZFhZgyw/2GvSfK7FAfq3ocH7zblQjBlND5wepVnsCstrtihInmomp22REZlu7VTvpgqdUsN7uj7m4CnZDXN3mW1yNs7NB4BuQ7RdGirC0rjXX17e54sy/6EofMGNZgX8hO07zUdwpkDHDDcXYqaIZFCYI6qhBNqaIQQnXAGCtB0Qyrn4jQV9sKnev8xoYle0+0tO3WtKx+C5h8FbDwMSxKbc40SUq//4u8GsuSiIlc66a6VwMLtJD+MK7xLJxRa6wdjiNYFtW6Yks15aR0HJXXfk8s5YYaYdmcMm1dL0aFJe6b2BKdlgU/fBWW5buqa6RWWI6jul70sqhd6XW19lBLTEP33Vm41NyXxrX5h3cxeH3aoAhttE7+MT3eJxlVHRHPV4HuyD70n4HM79KyLBut5qXHDaXaho97PloOhATFtpHO610cpquNncoY+HjpIrIH37Nhzlqjoo7ObMoVPFelP6PBQtET+Q7SFDG3h6wSmOLAtcfdl8K5xVQf1Fk93VE+aJHQt61xO/hA4xF/cWohZ9PzT/XuiQLHc/li3IE8/izxVKcxbZNc7ESM1DeIeug7ceRcrPzxYS36Rtc/v19ttof8UJVVK0/9HhX2QjsaSDFrwOSe95iood2/kPl14sWBkx7Ku32hHlwWFRR/mPN6OTX2EkyDUiSREwbeOnF9E9b0Bx+J0XXiLyMvPVb7tNxnJQytFZLe8xwLlnx4SZBKDjhCHpwOV8bZ5HraoMZahi6OQ9Hs0gJHptaq3O9bex6zvwFLRRm1m5ZARM9Wfhg4kW+b3V34lIGrxQH3zI/1Niu2+7Jp2uch+2tYX18XRJAgh4ENO4r7YEfpnJqK4YJx9G+EqNO8ut0XRVEPOxyeToz9RS6uXhmk3qaUQLzXvucw17Hn23oNfgAt63fcBnlR3dzm+VGtrJT9RyXPgzU8DGecop5fxs469h2HnfA9AablDLGbBj5fRu7hWG33xS6Db4phL82fQGP/wwiMkXkPfWQhTMiJOacWfYU9yYiaC2OOejmSh6RsmxbbXVHWTd2IodPBY2jsa4zrMVmqfSwypvNloGY4rXnp0jNTM9YXZ8h7LlbBLi1B7VDUpUo21JuUvn3lHetj3MK2me/ZSWifLyFMNvn+utvBLlyHXV2El2dBdqhudsc0K9Va8V6SBitDoU6XsbdMPKQk+OvFdz9ADdEM+pMdq92+2OcV0tquU0+LyZebbBV7/LWI98lnUGBcd7vjVhVP1e8CDABxd7p8Wh7b/AAAAABJRU5ErkJggg==";
            // The stream is left open because GDI+ needs the source stream for as long as the
            // image is in use.
            MemoryStream ms = new System.IO.MemoryStream(Convert.FromBase64String(this.ImgBase));
            pbHead1.BackgroundImage = Image.FromStream(ms);
            try
            {
                // A 100-pixel corner ellipse on the 70×70 picture box is wider than the box
                // itself, so the rounded rectangle becomes a full circle.
                pbHead1.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, pbHead1.Width, pbHead1.Height, 100, 100));
            }
            catch (DllNotFoundException)
            {
                //沒有 Gdi32 (非 Windows) 時保留方形頭像
            }

            // A count of 3 or more scores 1.0, 2 scores Math.Round(0.667,1)=0.7 and 1 scores 0.3;
            // each question with no correct answers scores 0 and also adds 1 to the denominator.
            // Example: 10 questions at 3 and 5 at 0 give 10.0 / (15 + 5) × 100 = 50.0%. With all
            // zeros the result is 0.0%, and the top value is 100.0%, reached only when every count
            // is at least 3.
            double AllQuestionNumber = QuestionWelldone.Count;
            double ZeroCorrectNumber = 0;
            double AllActualCorrectNumber = 0;
            // Each entry is the correct-answer count for one question; the loop only sums, so the
            // order of entries does not affect the result.
            foreach (int key in QuestionWelldone)
            {
                //每題做對的次數
                double RightCount = Convert.ToDouble(key);
                // 最高記分為3次
                double NowCountOfDone = RightCount >= 3 ? 3 : RightCount;
                // 實際計算熟練度方法：實際答對總數
                AllActualCorrectNumber += Math.Round(NowCountOfDone / 3.0, 1);
                // 有一題都沒做對，計入分母
                if (NowCountOfDone < 1)
                    ZeroCorrectNumber += 1;
            }
            // 計算方法：X = (答對題數 ÷ (題庫題數 + 沒做過的題數)) × 100
            // X = 個人熟練度
            double DoneAllVsNoChangeOver100 = AllActualCorrectNumber / (AllQuestionNumber + ZeroCorrectNumber)*100.0;
            // Fixed to one decimal; pbExam_Click reads the number back from this text, so the two
            // must stay in step.
            this.lbpercent.Text = DoneAllVsNoChangeOver100.ToString("0.0")+"%";


            // The bar is scaled against the white track's width (525 in the designer): 40% gives
            // 525 / 100 × 40 = 210 pixels. The percentage tops out at 100, so the bar never grows
            // past the track.
            double PercentBarWidth = Convert.ToDouble(this.pnWhite.Width) / 100.0 * DoneAllVsNoChangeOver100;
            // The width is rounded to a whole number through its string form, then converted to
            // Int16 for the Width property.
            this.pnPercentBar.Width = Convert.ToInt16(PercentBarWidth.ToString("0"));

            // The test uses the rounded one-decimal value, so 69.96 shows as 70.0 and falls in the
            // green branch, matching both the label and the check in pbExam_Click.
            if (Convert.ToDouble(DoneAllVsNoChangeOver100.ToString("0.0")) >= 70)
            {
                this.pnPercentBar.BackColor = Color.FromArgb(107, 205, 102);
                // The inline body handlers block dragging, the context menu and text selection in
                // the browser control, so the hint behaves like a static label.
                string hint = "<html style='margin:0px;text-align:center;background-color:rgb(255, 240, 150)'><body onDRAGSTART=\"window.event.returnValue=false\" onCONTEXTMENU=\"window.event.returnValue=false\" onSelectStart=\"event.returnValue=false\" oncontextmenu=\"return false\"  style='color:#222;font-weight:bold;text-align:center;margin:0px;font-family:\"Microsoft JhengHei\";font-size:24px; cursor:default;'>您的熟練度已達<span style='color:red;'>" + this.lbpercent.Text + "</span>，建議您進行【自我診斷】模擬！！</body></html>";
                this.webBrowser1.DocumentText = hint;
            }
            else
            {
                this.pnPercentBar.BackColor = Color.FromArgb(255, 101, 102);
                string hint = "<html style='margin:0px;text-align:center;background-color:rgb(255, 240, 150)'><body onDRAGSTART=\"window.event.returnValue=false\" onCONTEXTMENU=\"window.event.returnValue=false\" onSelectStart=\"event.returnValue=false\" oncontextmenu=\"return false\"  style='color:#222;font-weight:bold;text-align:center;margin:0px;font-family:\"Microsoft JhengHei\";font-size:24px; cursor:default;'>您的熟練度為<span style='color:red;'>" + this.lbpercent.Text + "</span>，建議您再多加【練習】，以提高試題熟練度！！</body></html>";
                this.webBrowser1.DocumentText = hint;
            }
        }
        /// <summary>
        /// Builds three rows of five tiles under grey headers. Headers sit at y = 2, 113 and 224,
        /// and tiles at y = 35, 146 and 257. Each row starts at x = 5, with 6 pixels between tiles.
        /// panel1 scrolls automatically if this layout is larger than it.
        /// </summary>
        private void InitData()
        {
            // x and y are a running layout cursor shared by all three rows, so the rows must be
            // built in order.
            int x = 2;
            int y = 2;

            Label lb_category1 = new Label();
            lb_category1.AutoSize = false;
            lb_category1.Text = "資料編修與格式設定";
            lb_category1.Width = 860;
            lb_category1.Height = 30;
            lb_category1.Location = new Point(x, y);
            lb_category1.TextAlign = ContentAlignment.MiddleCenter;
            lb_category1.BackColor = Color.FromArgb(150, 150, 150);
            lb_category1.ForeColor = Color.White;
            lb_category1.Font = new Font("微軟正黑體", 18f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.panel1.Controls.Add(lb_category1);
            // The tile row starts 3 pixels below the 30-pixel header.
            x = 5; y = y + lb_category1.Height + 3;
            // The loop bounds match the ranges decoded in ri_OnPracticeBtnClicked; changing the
            // number of tiles per row means changing both.
            for (int i = 0; i < 5; i++)
            {
                ucReviewExamItem uc = new ucReviewExamItem(i);
                uc.SetWell(this.QuestionWelldone[i]);
                uc.SetQNum(i);
                uc.Location = new Point(x, y);
                // All tiles share one handler, which tells them apart by CurrentPos in the event
                // args, not by sender.
                uc.OnPracticeBtnClicked += new PracticeBtnClickedHandler(ri_OnPracticeBtnClicked);

                x += uc.Width + 6;
                this.panel1.Controls.Add(uc);
            }

            // Resets to the header x-position and moves down 78 pixels, leaving room for the tile
            // row before the next header.
            x = 2;
            y = y + 78;

            Label lb_category2 = new Label();
            lb_category2.AutoSize = false;
            lb_category2.Text = "基本統計圖表設計";
            lb_category2.Width = 860;
            lb_category2.Height = 30;
            lb_category2.Location = new Point(x, y);
            lb_category2.TextAlign = ContentAlignment.MiddleCenter;
            lb_category2.BackColor = Color.FromArgb(150, 150, 150);
            lb_category2.ForeColor = Color.White;
            lb_category2.Font = new Font("微軟正黑體", 18f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.panel1.Controls.Add(lb_category2);
            x = 5; y = y + lb_category2.Height + 3;
            for (int i = 5; i < 10; i++)
            {
                ucReviewExamItem uc = new ucReviewExamItem(i);
                uc.SetWell(this.QuestionWelldone[i]);
                uc.SetQNum(i);
                uc.Location = new Point(x, y);
                uc.OnPracticeBtnClicked += new PracticeBtnClickedHandler(ri_OnPracticeBtnClicked);
                x += uc.Width + 6;
                this.panel1.Controls.Add(uc);
            }

            x = 2;
            y = y + 78;

            Label lb_category3 = new Label();
            lb_category3.AutoSize = false;
            lb_category3.Text = "基本試算表函數應用";
            lb_category3.Width = 860;
            lb_category3.Height = 30;
            lb_category3.Location = new Point(x, y);
            lb_category3.TextAlign = ContentAlignment.MiddleCenter;
            lb_category3.BackColor = Color.FromArgb(150, 150, 150);
            lb_category3.ForeColor = Color.White;
            lb_category3.Font = new Font("微軟正黑體", 18f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.panel1.Controls.Add(lb_category3);
            x = 5; y = y + lb_category3.Height + 3;
            for (int i = 10; i < 15; i++)
            {
                ucReviewExamItem uc = new ucReviewExamItem(i);
                uc.SetWell(this.QuestionWelldone[i]);
                uc.SetQNum(i);
                uc.Location = new Point(x, y);
                uc.OnPracticeBtnClicked += new PracticeBtnClickedHandler(ri_OnPracticeBtnClicked);
                x += uc.Width + 6;
                this.panel1.Controls.Add(uc);
            }
        }
        /// <summary>
        /// Splits the flat tile position into a category and a question within it, then closes the
        /// form. Example: position 12 gives category 2, question 2; position 7 gives category 1,
        /// question 2; position 3 gives category 0, question 3.
        /// </summary>
        private void ri_OnPracticeBtnClicked(object sender, PracticeBtnClickedArgs e)
        {
            // The ranges are tested from the top down, so each else-if only needs a lower bound.
            if (e.CurrentPos > 9)
            {
                this.CategoryIndex = 2;
                this.QuestionIndex = e.CurrentPos - 10;
            }
            else if (e.CurrentPos > 4)
            {
                this.CategoryIndex = 1;
                this.QuestionIndex = e.CurrentPos - 5;
            }
            else
            {
                this.CategoryIndex = 0;
                this.QuestionIndex = e.CurrentPos;
            }
            // Closing is how the choice reaches whoever opened the form, because the result is
            // held only in the two public index fields.
            this.Close();
        }

        /// <summary>
        /// 開始進行此次測驗
        /// </summary>
        private void pbExam_Click(object sender, EventArgs e)
        {
            // Parses the label text set in ReviewExam_Load; formatting and parsing both use the
            // current culture, so the decimal separator matches.
            double percent = Convert.ToDouble(this.lbpercent.Text.Replace("%", ""));
            string append_text = "";
            if (percent >= 70.0)
                append_text = "目前熟練度為 " + this.lbpercent.Text + "，表示您已熟悉大部份的題型。\n您要開始進行【自我診斷】模擬測驗嗎？";
            else
                append_text = "目前熟練度為 " + this.lbpercent.Text + "，建議您再多加練習，以提高試題熟練度！\n您仍要繼續【自我診斷】模擬測驗嗎？";
            // A new TopMost form is used as the owner so the dialog appears above this window,
            // which is itself TopMost.
            DialogResult result = MessageBox.Show( new Form { TopMost = true }, append_text, "進行自我診斷？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // A zero balance stops the flow with a warning and leaves CategoryIndex untouched,
                // so the form stays open.
                if (AvaiablePoints == 0)
                {
                    System.Windows.Forms.MessageBox.Show(new Form { TopMost = true }, "評量點數：0 點"+"\n"+"目前無剩餘「評量點數」，"+"\n"+"請重新購買點數或登錄學評序號。", "無點數", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // A second confirmation shows the current balance and says one point will be used;
                // answering No leaves the form open with nothing changed.
                DialogResult dr = System.Windows.Forms.MessageBox.Show(new Form { TopMost = true }, "評量點數：" + this.AvaiablePoints.ToString() + " 點" + "\n" + "進行【自我診斷】模擬測驗，將會扣除 1 點評量點數。" + "\n" + "繼續請按「是」。", "確認是否進行？",MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // 999 is outside the tile category range 0–2, which is how this result is told
                    // apart from a tile choice.
                    this.CategoryIndex = 999;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// 離開
        /// </summary>
        private void pbClose_Click(object sender, EventArgs e)
        {
            // Closes without setting either index, so both remain -1.
            this.Close();
        }
        /// <summary>
        /// The four mouse handlers swap each button between its normal and hover images; MouseMove
        /// is used to enter the hover state.
        /// </summary>
        private void pbExam_MouseLeave(object sender, EventArgs e)
        {
            this.pbExam.BackgroundImage = Properties.Resources._11_btn_exam_nor;
        }
        private void pbExam_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbExam.BackgroundImage = Properties.Resources._11_btn_exam_hover;
        }
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
        }
        private void pbClose_MouseMove(object sender, MouseEventArgs e)
        {
            this.pbClose.BackgroundImage = Properties.Resources._06_btn_close_hover;
        }
        /// <summary>
        /// Drag state shared by the three drag handlers; MouseDownPoint is in the client
        /// coordinates of whichever control got the press.
        /// </summary>
        private bool isMouseDown;
        private Point MouseDownPoint;
        /// <summary>
        /// Wired to the form and most child controls, so pressing on any of them starts a drag.
        /// </summary>
        private void ReviewExam_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            MouseDownPoint = e.Location;
        }
        /// <summary>
        /// While the button is held, the control that got the press keeps receiving moves, so
        /// e.Location and MouseDownPoint use the same coordinates.
        /// </summary>
        private void ReviewExam_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Moves the form by the distance the pointer has moved since the press. The
                // control moves with the form, so the pointer stays at the same relative offset
                // and the drag stays anchored.
                this.Location = new Point(this.Location.X + (e.Location.X - MouseDownPoint.X), this.Location.Y + (e.Location.Y - MouseDownPoint.Y));
            }
        }
        private void ReviewExam_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        #region 實現雙緩衝功能 程式碼

        /// <summary>
        /// Adds an extended window style when the native window is created; it has no effect if set
        /// after creation.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this style, Windows paints the form and all its child controls together in
                // one buffered pass, which reduces flicker from the many overlapping panels and
                // tiles.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Container for designer-managed components; Dispose frees it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the fixed controls. Each child that should start a drag is wired to
        /// the three ReviewExam_Mouse handlers here; webBrowser1 and the two buttons are not wired.
        /// The percentage text and bar width set here are overwritten in ReviewExam_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.lbpercent = new Label();
            this.pbExam = new PictureBox();
            this.lbTraning = new Label();
            this.pnWhite = new Panel();
            this.pnPercentBar = new Panel();
            this.pbHead1 = new PictureBox();
            this.pbHead = new PictureBox();
            this.webBrowser1 = new WebBrowser();
            this.pbClose = new PictureBox();
            this.panel1 = new Panel();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pbExam)).BeginInit();
            this.pnWhite.SuspendLayout();
            ((ISupportInitialize)(this.pbHead1)).BeginInit();
            ((ISupportInitialize)(this.pbHead)).BeginInit();
            ((ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            panel2.BackColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(68)))), ((int)(((byte)(89)))));
            panel2.Controls.Add(this.lbpercent);
            panel2.Controls.Add(this.pbExam);
            panel2.Controls.Add(this.lbTraning);
            panel2.Controls.Add(this.pnWhite);
            panel2.Location = new Point(15, 30);
            panel2.Name = "panel2";
            panel2.Size = new Size(870, 70);
            panel2.TabIndex = 30;
            panel2.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            panel2.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            panel2.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            lbpercent.BackColor = Color.Transparent;
            lbpercent.Font = new Font("微軟正黑體", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            lbpercent.ForeColor = Color.White;
            lbpercent.Location = new Point(642, 32);
            lbpercent.Name = "lbpercent";
            lbpercent.Size = new Size(98, 28);
            lbpercent.TabIndex = 14;
            lbpercent.Text = "72.5%";
            lbpercent.TextAlign = ContentAlignment.MiddleCenter;
            lbpercent.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            lbpercent.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            lbpercent.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            pbExam.BackgroundImage = Properties.Resources._11_btn_exam_nor;
            pbExam.Cursor = Cursors.Hand;
            pbExam.Location = new Point(746, 19);
            pbExam.Name = "pbExam";
            pbExam.Size = new Size(115, 45);
            pbExam.TabIndex = 13;
            pbExam.TabStop = false;
            pbExam.Click += new EventHandler(pbExam_Click);
            pbExam.MouseLeave += new EventHandler(pbExam_MouseLeave);
            pbExam.MouseMove += new MouseEventHandler(pbExam_MouseMove);
            lbTraning.AutoSize = true;
            lbTraning.Font = new Font("微軟正黑體", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            lbTraning.ForeColor = Color.White;
            lbTraning.Location = new Point(109, 7);
            lbTraning.Name = "lbTraning";
            lbTraning.Size = new Size(129, 22);
            lbTraning.TabIndex = 12;
            lbTraning.Text = "個人學習熟練度";
            lbTraning.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            lbTraning.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            lbTraning.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            pnWhite.BackColor = Color.White;
            pnWhite.Controls.Add(this.pnPercentBar);
            pnWhite.Location = new Point(112, 32);
            pnWhite.Name = "pnWhite";
            pnWhite.Size = new Size(525, 28);
            pnWhite.TabIndex = 11;
            pnWhite.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            pnWhite.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            pnWhite.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            pnPercentBar.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(101)))), ((int)(((byte)(102)))));
            pnPercentBar.Location = new Point(0, 0);
            pnPercentBar.Name = "pnPercentBar";
            pnPercentBar.Size = new Size(99, 35);
            pnPercentBar.TabIndex = 1;
            pnPercentBar.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            pnPercentBar.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            pnPercentBar.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            pbHead1.BackColor = Color.Transparent;
            pbHead1.BackgroundImageLayout = ImageLayout.Zoom;
            pbHead1.Location = new Point(33, 41);
            pbHead1.Name = "pbHead1";
            pbHead1.Size = new Size(70, 70);
            pbHead1.TabIndex = 32;
            pbHead1.TabStop = false;
            pbHead1.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            pbHead1.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            pbHead1.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            pbHead.BackColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(68)))), ((int)(((byte)(89)))));
            pbHead.BackgroundImage = Properties.Resources._03_picture_login;
            pbHead.BackgroundImageLayout = ImageLayout.Zoom;
            pbHead.Location = new Point(27, 35);
            pbHead.Name = "pbHead";
            pbHead.Size = new Size(82, 82);
            pbHead.TabIndex = 31;
            pbHead.TabStop = false;
            pbHead.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            pbHead.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            pbHead.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            webBrowser1.Location = new Point(18, 479);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.ScrollBarsEnabled = false;
            webBrowser1.Size = new Size(864, 33);
            webBrowser1.TabIndex = 33;
            pbClose.BackColor = Color.Transparent;
            pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
            pbClose.Cursor = Cursors.Arrow;
            pbClose.Location = new Point(854, 1);
            pbClose.Name = "pbClose";
            pbClose.Size = new Size(45, 19);
            pbClose.TabIndex = 28;
            pbClose.TabStop = false;
            pbClose.Click += new EventHandler(pbClose_Click);
            pbClose.MouseLeave += new EventHandler(pbClose_MouseLeave);
            pbClose.MouseMove += new MouseEventHandler(pbClose_MouseMove);
            panel1.AutoScroll = true;
            panel1.BackColor = Color.Transparent;
            panel1.Font = new Font("新細明體", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            panel1.Location = new Point(17, 120);
            panel1.Margin = new Padding(5);
            panel1.Name = "panel1";
            panel1.Size = new Size(866, 338);
            panel1.TabIndex = 29;
            panel1.MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            panel1.MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            panel1.MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources._09_bg_exam;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(900, 530);
            Controls.Add(this.pbHead1);
            Controls.Add(this.pbHead);
            Controls.Add(this.webBrowser1);
            Controls.Add(this.pbClose);
            Controls.Add(panel1);
            Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ReviewExam";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "自我診斷建議";
            TopMost = true;
            Load += new EventHandler(ReviewExam_Load);
            MouseDown += new MouseEventHandler(ReviewExam_MouseDown);
            MouseMove += new MouseEventHandler(ReviewExam_MouseMove);
            MouseUp += new MouseEventHandler(ReviewExam_MouseUp);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)(this.pbExam)).EndInit();
            this.pnWhite.ResumeLayout(false);
            ((ISupportInitialize)(this.pbHead1)).EndInit();
            ((ISupportInitialize)(this.pbHead)).EndInit();
            ((ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
