/*
 * Shows a review window for an exam. A header holds an avatar and a mastery bar, and an embedded
 * browser page lists one card per question category with its result colour, star count and tag
 * marker. The constructor stores the caller's exam data and per-slot lists. The Load handler draws
 * the avatar and the score, and InitData renders the whole HTML page into the browser. The page
 * reports back through hybrid: URLs, which webBrowser1_Navigating intercepts to update tag marks
 * in place or to record the chosen question and close.
 */
using TORSALIO.Core;
using TORSALIO.Systems.QCreator.Professional;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M04EP160
{
    public partial class Review : Form
    {
        /// <summary>
        /// Declares the Win32 GDI call that returns a handle to a rounded-rectangle region.
        /// Review_Load uses it once, wrapped by Region.FromHrgn, to clip the avatar picture box.
        /// The first four arguments are the corners of the box in its own client coordinates, and
        /// the last two are the width and height of the ellipse that rounds each corner.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        /// <summary>
        /// Starts as an empty instance, and the constructor replaces it with the caller's exam
        /// data. InitData and the Navigating handler walk it as lsQuestion, then lsCategory, then
        /// lsSteps[0]. Both need every rendered category to have at least one step.
        /// </summary>
        Systems.QCreator.Professional.ExamData ed = new Systems.QCreator.Professional.ExamData();

        /// <summary>
        /// These are results the caller reads after the form closes. Both stay -1 unless the page
        /// asks to load a question. CategoryIndex then receives the index into ed.lsQuestion, and
        /// QuestionIndex the index into that question's lsCategory. The names are crossed relative
        /// to the lists they index.
        /// </summary>
        public int CategoryIndex = -1;
        public int QuestionIndex = -1;


        /// <summary>
        /// Holds per-slot result states, indexed by question * 5 + category, as computed in
        /// InitData. Only Status.Correct and Status.Error are told apart when rendering. Every
        /// other value is shown as not done, with gray colouring.
        /// </summary>
        List<Status> QuestionStatus = new List<Status>();
        /// <summary>
        /// 標記資訊
        /// </summary>
        public List<int> QuestionMark = null;
        /// <summary>
        /// Holds per-slot counts of successful attempts, in the same question * 5 + category
        /// layout. Values of 3 or more count as 3, both for the stars on each card and for the
        /// score in Review_Load. Values below 1 count as missing, which doubles their weight in the
        /// score.
        /// </summary>
        List<int> QuestionWelldone = null;

        /// <summary>
        /// Base64 text of the avatar image. When it is empty, Review_Load substitutes its built-in
        /// encoded image, so the avatar box is never blank.
        /// </summary>
        string ImgBase = "";
        /// <summary>
        /// Index into ed.lsQuestion whose cards are visible when the page opens. It also becomes
        /// the initial selectedIndex of the question drop-down. This matches only because the
        /// drop-down lists the questions in the same order as ed.lsQuestion.
        /// </summary>
        int defaultCindex = 0;
        /// <summary>
        /// When true, InitData renders only the first category of each question. The Navigating
        /// handler still searches every category.
        /// </summary>
        bool isDemo = false;

        /// <summary>
        /// Stores references to the caller's objects rather than copies. Tag changes made through
        /// the page are therefore written straight into the caller's QuestionMark list. The three
        /// lists must have an entry for every question * 5 + category slot that InitData renders,
        /// or the indexing there throws.
        /// </summary>
        public Review(ExamData ed,
                      List<Status> QuestionStatus,
                      List<int> QuestionMark,
                      List<int> QuestionWelldone,
                      string imgbase,
                      int Cindex,
                      bool demo)
        {
            // Must run before any control is touched. It also wires Load, the three browser
            // events, the close button and the drag handlers shared by the header controls.
            InitializeComponent();

            this.ed = ed;
            this.QuestionStatus = QuestionStatus;
            this.QuestionMark = QuestionMark;
            this.QuestionWelldone = QuestionWelldone;
            this.ImgBase = imgbase;
            this.defaultCindex = Cindex;
            this.isDemo = demo;

            // Picks the window icon from the global system type. Two branches load one icon
            // resource and the other two branches share the second resource. A system type not
            // listed keeps the form's default icon.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    this.Icon = Properties.Resources.Ico_Model_CALRONEX;
                    break;
                case ClsPublic.Company.ZENDETRO:
                    this.Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
                // The Null label falls through to the next case label, so an unset system type
                // gets the same icon as that case.
                case ClsPublic.Company.Null:
                case ClsPublic.Company.GLAD:
                    this.Icon = Properties.Resources.Ico_Model_GLAD;
                    break;
                case ClsPublic.Company.ITM:
                    this.Icon = Properties.Resources.Ico_Model_ZENDETRO;
                    break;
            }

            
        }

        /// <summary>
        /// Runs once when the form first loads. It decodes and clips the avatar, renders the page,
        /// computes the mastery percentage and sizes the bar, then moves focus into the browser. It
        /// relies on the constructor having already stored ed and the three lists.
        /// </summary>
        private void Review_Load(object sender, EventArgs e)
        {
            if(ImgBase == "")
                ImgBase = "iVBORw0KGgoAAAANSUhEUgAAAGQAAABkCAIAAAD/gAIDAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAAyJpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuMy1jMDExIDY2LjE0NTY2MSwgMjAxMi8wMi8wNi0xNDo1NjoyNyAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvIiB4bWxuczp4bXBNTT0iaHR0cDovL25zLmFkb2JlLmNvbS94YXAvMS4wL21tLyIgeG1sbnM6c3RSZWY9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9zVHlwZS9SZXNvdXJjZVJlZiMiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENTNiAoV2luZG93cykiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6M0M1MDhGQTM2OEZFMTFFMkI3MTZBMUQ5OTUzQkVCQjkiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6M0M1MDhGQTQ2OEZFMTFFMkI3MTZBMUQ5OTUzQkVCQjkiPiA8eG1wTU06RGVyaXZlZEZyb20gc3RSZWY6aW5zdGFuY2VJRD0ieG1wLmlpZDozQzUwOEZBMTY4RkUxMUUyQjcxNkExRDk5NTNCRUJCOSIgc3RSZWY6ZG9jdW1lbnRJRD0ieG1wLmRpZDozQzUwOEZBMjY4RkUxMUUyQjcxNkExRDk5NTNCRUJCOSIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pr+NlhYAAAhvSURBVHja7J37cts2FsYFEOD9IsmXuEnTTmff/y32332Hnelsmli2JZGUeAf6gXS8mXW3dW2BIB3DjMcz9oTUj+d85xwQOCT//Ne/F2/jaYPN63Ll/b8FIW+wHtPB6H8g95SGn8mbZX3LqDchQiilvR0RzqjNLXynFmkakealEJKMa2BsYoCU2VAclFgWdTiPAifwucOZZQEcAatWiutNnubVd2pZg6uBDrMo58z3WBw4oe8wIGP4og8G1Am5uT5sdgchBBldt0zCEr0pMUZsxuBiSeTicB0OOFQ5IHnM9HZ3+HSdVXX3+LevE5bsPzZE2rEtz2FR6K5jz3fhYfcK9f9G04rdvgQpQr4PgRe9OXkOxMheLb1l5EGOnvjZ4adR6NylRdOY4cVGJsWYtYzdy3WwjD3rb7oS/v5iHTRt99t1VoMXHRvYSLCGSBeHzruzaL30oFDPvFyL/ngZIzh+2qTZoYZ9jaldbBxSnNOzpX91HoW+/cL/jVr03Xnoe/zX3/bbtHhVlgVSEPIfrxLAerZBPR7Iv375uHKv2ZfbQ9eJcRyS6SYF1/v4Q5KE3p8GuucMRImPPyxtm33eZGXdklnDQn6wSnyQQoap6RSofq7OQ5vT/3zJDodKt4BRLZh6Ukns/fx+qY/Ug+RfrMKf3ieey4e8ZG6wpERm8I+Pq5fL+VMGBOss8X96v3I186I6SLk2+3AZ+e4YpB4GMpLLswDKqI8XPTUpdafXiZ9E3sjptUpZVwHK7/9OYEzfshzHWsWukUIX8fFsFVjWtxOFk4Yl48ANPHthYkC8cGpmWfNwQ3V7Pe7YxmZ+kAAHHl/omXc+MSxKqc2ooSny+8wLOQRMTE4fFmMEic/C3LCsr3dLzsGyKDUJC5wsaNYcoqGkxNQs5oPIq2kJspg8LCmVD5p1Q/WRiK5nsKd2Q2LctOZWG77BehtvsEwW0gv5BuuppVnbChxvsJ40hJRCGjau/gJmMOsg1dIp05lD14kZzGchKYVdLaRx2SJzcEOilgR1wiQsKRdSzmJaWS6MJ+9CiLbr5hENhVCHaR+chRveR0OTtOCF+p7usNPqBWCZ1SxkeVXdqcVyGqLyid3Qc5hjWwZhUaoWFDJGJ21ZMKskdj9cxlFgG4TFmXV1EXFOP2/U0tOJWhbMKg6cdaKWPZqU9966z1e+5/CTpxAng9Urq5ByEoV01/VVF5ksLKFWE0+D1aJuRNOePts6oRBK0UnUZVOA1bZdXQsyYVik6bq67SbhhsjjNSTHJxR4Ajdsms64I8p+4mHSGTzCUN20dd0R07TaRpRVR6YMa4hBzQQ0C4V0pcfATwnra60jTcOCGrRk4msdSD9DYty0kO0hGk5/FQ3Jj3VRNmZhVU3bNNMW+EHj06z8vMlxuaZI7XABN3mrdgRP3bKUXG22+e32aIRUWbefrtM0qzQ9NDk9LOgrnLEx8fQQWR5EYCZz8MOEriTHsqlrA8pVo4boZrVpALRUdjq6ZSFxgVl1OqOxlhnFthVH5Q4jF89in5cQAX1L8DXAIgQ3OT/AEUctqpu2K8tWzmvvDunntqDx7YgzEEhE91kJXlp30elanwWzAq8xS5ztvoAnat1krgUWbi+E9m5/HM0TYcZFhZgyw/2GvSfK7FAfq3ocH7zblQjBlND5wepVnsCstrtihInmomp22REZlu7VTvpgqdUsN7uj7m4CnZDXN3mW1yNs7NB4BuQ7RdGirC0rjXX17e54sy/6EofMGNZgX8hO07zUdwpkDHDDcXYqaIZFCYI6qhBNqaIQQnXAGCtB0Qyrn4jQV9sKnev8xoYle0+0tO3WtKx+C5h8FbDwMSxKbc40SUq//4u8GsuSiIlc66a6VwMLtJD+MK7xLJxRa6wdjiNYFtW6Yks15aR0HJXXfk8s5YYaYdmcMm1dL0aFJe6b2BKdlgU/fBWW5buqa6RWWI6jul70sqhd6XW19lBLTEP33Vm41NyXxrX5h3cxeH3aoAhttE7+MT3eJxlVHRHPV4HuyD70n4HM79KyLBut5qXHDaXaho97PloOhATFtpHO610cpquNncoY+HjpIrIH37Nhzlqjoo7ObMoVPFelP6PBQtET+Q7SFDG3h6wSmOLAtcfdl8K5xVQf1Fk93VE+aJHQt61xO/hA4xF/cWohZ9PzT/XuiQLHc/li3IE8/izxVKcxbZNc7ESM1DeIeug7ceRcrPzxYS36Rtc/v19ttof8UJVVK0/9HhX2QjsaSDFrwOSe95iood2/kPl14sWBkx7Ku32hHlwWFRR/mPN6OTX2EkyDUiSREwbeOnF9E9b0Bx+J0XXiLyMvPVb7tNxnJQytFZLe8xwLlnx4SZBKDjhCHpwOV8bZ5HraoMZahi6OQ9Hs0gJHptaq3O9bex6zvwFLRRm1m5ZARM9Wfhg4kW+b3V34lIGrxQH3zI/1Niu2+7Jp2uch+2tYX18XRJAgh4ENO4r7YEfpnJqK4YJx9G+EqNO8ut0XRVEPOxyeToz9RS6uXhmk3qaUQLzXvucw17Hn23oNfgAt63fcBnlR3dzm+VGtrJT9RyXPgzU8DGecop5fxs469h2HnfA9AablDLGbBj5fRu7hWG33xS6Db4phL82fQGP/wwiMkXkPfWQhTMiJOacWfYU9yYiaC2OOejmSh6RsmxbbXVHWTd2IodPBY2jsa4zrMVmqfSwypvNloGY4rXnp0jNTM9YXZ8h7LlbBLi1B7VDUpUo21JuUvn3lHetj3MK2me/ZSWifLyFMNvn+utvBLlyHXV2El2dBdqhudsc0K9Va8V6SBitDoU6XsbdMPKQk+OvFdz9ADdEM+pMdq92+2OcV0tquU0+LyZebbBV7/LWI98lnUGBcd7vjVhVP1e8CDABxd7p8Wh7b/AAAAABJRU5ErkJggg==";
            
            // Convert.FromBase64String throws FormatException on text that is not valid Base64,
            // which would stop the rest of Load, including InitData. The stream is left open
            // because an Image created by Image.FromStream keeps reading from its stream for as
            // long as the image is used.
            MemoryStream ms = new MemoryStream(Convert.FromBase64String(ImgBase));
            pbHead1.BackgroundImage = Image.FromStream(ms);

            // When Gdi32 cannot be loaded, the avatar keeps its square shape and the rest of Load
            // still runs.
            try
            {
                // The corner ellipse is 100 by 100, while the avatar box is 70 by 70. The rounded
                // corners therefore meet and the clip comes out round rather than a rounded
                // square. pbHead, 82 by 82 and centred behind it, is not clipped.
                pbHead1.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, pbHead1.Width, pbHead1.Height, 100, 100));
            }
            catch (DllNotFoundException)
            {
                //沒有 Gdi32 (非 Windows) 時保留方形頭像
            }


            // Renders the review page from ed and the three lists. It reads none of the values
            // computed below, so its position relative to the score code does not matter. The
            // browser finishes loading the document after this method returns.
            InitData();

            //---
            double total = QuestionWelldone.Count;
            // Counts slots whose capped value is below 1. Each one adds an extra unit to the
            // denominator on top of its share in total. A missing slot thus costs twice as much as
            // a scored one.
            double mincut = 0;

            // Sum of per-slot credits, each between 0 and 1 for non-negative counts.
            double point = 0;
            // Walks every entry in the list, including slots that InitData does not render in demo
            // mode.
            foreach (int i in this.QuestionWelldone)
            {
                double v = i;
                // Caps the count at 3, so 5 attempts earn the same credit as 3.
                double xv = v >= 3 ? 3 : v;

                // Each slot earns xv / 3 rounded to one decimal place: 0 gives 0, 1 gives 0.3, 2
                // gives 0.7, and 3 gives 1. None of these quotients lies on a rounding midpoint,
                // so the default round-half-to-even mode of Math.Round does not affect them.
                point += Math.Round(xv / 3, 1);

                if (xv < 1)
                {
                    // A slot with a capped count of 0 earns no credit and is counted again here,
                    // enlarging the denominator.
                    mincut++;
                }
            }

            // Worked example with counts [3, 1, 0, 5]. The credits are 1 + 0.3 + 0 + 1 = 2.3,
            // total is 4 and mincut is 1, so PScore = 2.3 / 5 * 100, shown as 46.0. When every
            // count is 3 or more, mincut is 0 and the result is 100. An empty list makes the
            // division 0 / 0, which is NaN in double arithmetic.
            double PScore = (point / (total + mincut)) * 100;
            // The "0.0" format keeps exactly one decimal place, so 46 shows as "46.0%" and 100 as
            // "100.0%".
            lbpercent.Text = PScore.ToString("0.0") + "%";

            // Scales the score to the 652-pixel white track from the designer. For 46 that is 652
            // / 100 * 46, about 299.9 pixels.
            double mScale = pnWhite.Width / 100.0 * PScore;

            // Rounds by formatting with "0", then parses the text to a 16-bit integer, so 299.9
            // becomes 300. A score of 100 gives the full 652 pixels, which fills the track
            // exactly.
            pnPercentBar.Width = Convert.ToInt16(mScale.ToString("0"));

            // Compares the one-decimal value that the label shows, so colour and text agree. A
            // score of 69.96 displays as 70.0% and turns green. The threshold is 70: green at or
            // above it, red below it.
            if (Convert.ToDouble(PScore.ToString("0.0")) >= 70)
            {
                // Green marks a mastery of 70.0% or more.
                pnPercentBar.BackColor = Color.FromArgb(107, 205, 102);
            }
            else
            {
                // This is the same red the designer sets. It is assigned explicitly so the bar
                // colour always follows the computed score.
                pnPercentBar.BackColor = Color.FromArgb(255, 101, 102);
            }



              // Moves keyboard focus into the page, so key presses go to the browser and pass
              // through webBrowser1_PreviewKeyDown.
              webBrowser1.Focus();
        }

        /// <summary>
        /// Builds the entire review page as one string: a style sheet, two drop-downs, one table
        /// card per rendered category and a script. The result is then handed to the browser. The
        /// C# side decides each card's colour, initial visibility, stars and tag state. The script
        /// only filters and toggles what is already rendered, and reports clicks back through
        /// hybrid: URLs that webBrowser1_Navigating handles.
        /// </summary>
        void InitData()
        {
            // The page is assembled by repeated concatenation. Each line ends in a newline so the
            // markup keeps one element or rule per line.
            string strhtml = "";
            strhtml += "<!DOCTYPE html>                                                                 \n";
            strhtml += "<html>                                                                          \n";
            strhtml += "<head>                                                                          \n";
            strhtml += "    <meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />   \n";
            strhtml += "    <title></title>                                                             \n";
            strhtml += "    <meta charset=\"utf-8\" />                                                  \n";
            strhtml += "</head>                                                                         \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "<body>                                                                          \n";
            strhtml += "                                                                                \n";
            // The style block sits inside body rather than head. The browser still applies it to
            // the whole document.
            strhtml += "    <style type=\"text/css\">                                                   \n";
            // The scrollbar-* properties are colour extensions understood by the engine that the
            // WebBrowser control hosts, and other engines ignore them. Cursor default keeps the
            // text cursor from showing over static text.
            strhtml += "        html {                                                                  \n";
            strhtml += "            scrollbar-face-color: #fff;                                         \n";
            strhtml += "            scrollbar-shadow-color: #aaa;                                       \n";
            strhtml += "            scrollbar-highlight-color: #aaa;                                    \n";
            strhtml += "            scrollbar-track-color: #f4f4f4;                                     \n";
            strhtml += "            scrollbar-arrow-color: #000;                                        \n";
            strhtml += "            font-family: 'Microsoft JhengHei';                                  \n";
            strhtml += "            cursor: default;                                                    \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "        body {                                                                  \n";
            strhtml += "            font-family: 'Microsoft JhengHei';                                  \n";
            strhtml += "            margin: 10px;                                                       \n";
            strhtml += "            padding: 1px;                                                       \n";
            strhtml += "            cursor: default;                                                    \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            // Styles the "…" toggle span appended to each card's description. Its click handler is
            // attached in window.onload, and the pointer cursor and hover border mark it as
            // clickable.
            strhtml += "        .detail {                                                               \n";
            strhtml += "            border: 1px solid #bbb;                                             \n";
            strhtml += "            margin-left: 40px;                                                  \n";
            strhtml += "            display: inline-table;                                              \n";
            strhtml += "            padding: 0px 10px;                                                  \n";
            strhtml += "            cursor: pointer;                                                    \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "            .detail:hover {                                                     \n";
            strhtml += "                border: 1px solid #999;                                         \n";
            strhtml += "                background: #eee;                                               \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            // Zero borders with collapse remove the default table gaps. The coloured frame of each
            // card then comes only from the status classes.
            strhtml += "        table, tr, td {                                                         \n";
            strhtml += "            border: 0px;                                                        \n";
            strhtml += "            border-collapse: collapse;                                          \n";
            strhtml += "            font-family: 'Microsoft JhengHei';                                  \n";
            strhtml += "            cursor: default;                                                    \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "        /***********************************************/                       \n";
            // tbQ is the class on every card table. The rules below address cells by row position:
            // the first row holds the title header, the second the description, and the third the
            // stars cell and the load button. Changing the row order in the card markup that
            // InitData writes breaks these selectors and the colour rules of the status classes.
            strhtml += "        .tbQ {                                                                  \n";
            strhtml += "            width: 820px;                                                       \n";
            strhtml += "            border-top: 0px;                                                    \n";
            strhtml += "            margin-bottom:10px;                                                 \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            // The header cell of the first row holds the category title. Its background colour
            // comes from the status class on the table.
            strhtml += "            .tbQ th {                                                           \n";
            strhtml += "                /*第一列*/                                                      \n";
            strhtml += "                height: 32px;                                                   \n";
            strhtml += "                color: white;                                                   \n";
            strhtml += "                padding-left: 6px;                                              \n";
            strhtml += "                font-weight: bold;                                              \n";
            strhtml += "                font-size: 20px;                                                \n";
            strhtml += "                text-align: left;                                               \n";
            strhtml += "                vertical-align: top;                                            \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            // The adjacent-sibling selector tr:first-child + tr picks the second row, the
            // description, without needing a class on the row itself.
            strhtml += "            .tbQ tr:first-child + tr td {                                       \n";
            strhtml += "                /*第二列-中~試題*/                                              \n";
            strhtml += "                padding-top: 5px;                                               \n";
            strhtml += "                padding-right: 40px;                                            \n";
            strhtml += "                padding-left:15px;                                              \n";
            strhtml += "                margin-right: 30px;                                             \n";
            strhtml += "                margin-left:35px;                                               \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            // Picks the first cell of the third row, the stars cell. It is right-aligned and wide
            // so the stars sit directly left of the load button.
            strhtml += "            .tbQ tr:first-child + tr + tr td:first-child {                      \n";
            strhtml += "                /*讚讚讚*/                                                      \n";
            strhtml += "                text-align: right;                                              \n";
            strhtml += "                width: 740px;                                                   \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            // Picks the second cell of the third row, the clickable load button whose onclick
            // calls LoadQuestion. Its background colour comes from the status class.
            strhtml += "                .tbQ tr:first-child + tr + tr td:first-child + td {             \n";
            strhtml += "                    /*載入試題*/                                                \n";
            strhtml += "                    height: 32px;                                               \n";
            strhtml += "                    cursor: pointer;                                            \n";
            strhtml += "                    width: 83px;                                                \n";
            strhtml += "                    text-align: right;                                          \n";
            strhtml += "                    color: white;                                               \n";
            strhtml += "                    font-weight: bold;                                          \n";
            strhtml += "                    font-size: 18px;                                            \n";
            strhtml += "                    padding-right: 4px;                                         \n";
            strhtml += "                }                                                               \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "        /*****************************************************/                 \n";
            strhtml += "                                                                                \n";
            // InitData adds one of green, red or gray to each table. Each class paints the border,
            // the header cell and the load button in one colour. SelectVisibleTable searches
            // className for these same words, so renaming a class here requires changing the
            // filter too.
            strhtml += "        .green {                                                                \n";
            strhtml += "            border: 5px solid #43aa7d;                                          \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            // The header background matches the 5-pixel border so the card reads as one coloured
            // frame.
            strhtml += "            .green th {                                                         \n";
            strhtml += "                /*第一列*/                                                      \n";
            strhtml += "                background: #43aa7d;                                            \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            strhtml += "            .green tr:first-child + tr + tr td:first-child + td {               \n";
            strhtml += "                /*載入試題*/                                                    \n";
            strhtml += "                background: #43aa7d;                                            \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            strhtml += "        /***********************************************/                       \n";
            strhtml += "        .red {                                                                  \n";
            strhtml += "            border: 5px solid #ef4649;                                          \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "            .red th {                                                           \n";
            strhtml += "                /*第一列*/                                                      \n";
            strhtml += "                background: #ef4649;                                            \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            strhtml += "            .red tr:first-child + tr + tr td:first-child + td {                 \n";
            strhtml += "                /*載入試題*/                                                    \n";
            strhtml += "                background: #ef4649;                                            \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            strhtml += "        /***********************************************/                       \n";
            strhtml += "        .gray {                                                                 \n";
            strhtml += "            border: 5px solid #969a9a;                                          \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "            .gray th {                                                          \n";
            strhtml += "                /*第一列*/                                                      \n";
            strhtml += "                background: #969a9a;                                            \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            strhtml += "            .gray tr:first-child + tr + tr td:first-child + td {                \n";
            strhtml += "                /*載入試題*/                                                    \n";
            strhtml += "                background: #969a9a;                                            \n";
            strhtml += "            }                                                                   \n";
            strhtml += "                                                                                \n";
            strhtml += "        /***********************************************/                       \n";
            strhtml += "                                                                                \n";
            // unTag and isTag are the two states of the tag marker, each with its own embedded
            // image. SetTag swaps the class name to switch images. Both SetTag and the Navigating
            // handler compare against these exact strings.
            strhtml += "        .unTag {                                                                \n";
            strhtml += "            background: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABcAAAAgCAYAAAD5VeO1AAAA9klEQVRIiWPcunXrfwYaASZaGTxq+Kjho4aPGj5q+Kjho4aPGj4QhjMzM3/R1NQsMTU19ebg4HhMrOEshBSIiYlt1tbWzuXk5HzIwMDAYGdnp3P9+vXex48fJzMwMDDi08uIqznHwcHxVEtLK09CQmIdNvk3b964Xb58efb379/lcBmOESyMjIz/FBQUJtnZ2WnhMpiBgYFBRERkl62tra6srOxsBgYGrA5EcTk/P/85HR2ddH5+/jO4DMXji1nfv3+Xx3A5NMIKrayszEk1GMkXenJycrNQfHHmzJkN379/l/3//z8DNfDr169d9u3b92Dr1q3/AUpdg5dDh1HSAAAAAElFTkSuQmCC'); \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "        .isTag {                                                                \n";
            strhtml += "            background: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABcAAAAgCAYAAAD5VeO1AAAA/UlEQVRIiWP8GRb5n4FGgIlWBo8aPmr4qOGjho8aPmr4qOGjhg+E4X+Ymb+8dHEqeZ+c6P2Nk/MxsYazEFLwRk52M19OVq6svPxDBgYGhl/mZjovJ0zqFb92PZmBgYERn15GXM257xwcT7+FBudJ+nivwyb/cu8+N/bFS2dzff8uR7Th/xkZ/73S15sinpVRy8bP/wmfy359/Mj3cuLkHvGr11Kw+QLF8I+CgueYU5PShYyNz+AzFKsvliydxfXtuzyG4X+Ymb+8c3aslYqLncLEyvqHFIPRfNEtfvVaKtwXT0vLN3x59Ej2////DNTAL/ftd3mfkPTgZ1jkfwB2BJX9oawVBgAAAABJRU5ErkJggg=='); \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            // Absolute positioning takes the marker out of the text flow and places it at a fixed
            // 795 pixels from the left, near the right edge of the 820-pixel card. The negative
            // top margin lifts it slightly.
            strhtml += "        .unTag, .isTag {                                                        \n";
            strhtml += "            background-repeat: no-repeat;                                       \n";
            strhtml += "            width: 23px;                                                        \n";
            strhtml += "            height: 32px;                                                       \n";
            strhtml += "            position: absolute;                                                 \n";
            strhtml += "            left: 795px;                                                        \n";
            strhtml += "            margin-top: -5px;                                                   \n";
            strhtml += "            cursor: pointer;                                                    \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            strhtml += "                                                                                \n";
            // good and ungood are the filled and empty star images. Every rendered card shows
            // three of them in total, and the filled ones equal the capped count.
            strhtml += "        .ungood {                                                               \n";
            strhtml += "            background: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAB8AAAAhCAYAAAAh3nDkAAAETElEQVRYhbWXTWxbRRDHf/v8/NHK8YvboLppDlGrKIlMAg0oIlVFlSNKL6DCoeJEbyhUoErP10iASiw+BIILQpwRB04IIW4pQuWQCFWK2rSHOK3cuFRKYqdxTfz8djg0a15TO3Ec8j/Nzszuf3Z2Zz+UiGBw4cIFAESEgYEBHMehGbq6uhgdHTX+7wLnZ2Zm/picnPy4aadtsJoZSqUSwcC2o7OzExFBRBzgG+C1RCLxUTab/Wpf5EopCoUCxWKxacdjx44ZcXSb6b1sNtu3L3KlFHfu3KFarT5jdxyHRCJhmq8Ywfd9Iw61TS4iKKUAyOVyz9iHhobqAQJvGH2tVjNiqG3yYABra2tPpT+dTgdn/RLwovHf3Nw0+nIr5HYrTiaQ3t5eent70Vob07dGePz4MZVKxTTXWxm36cyDCIVCdHd3k06ng+ovgRHTWFlZMdXhA/f/N3LHcTh9+nRQ9QFwOagoFApGzAH3Whn3qbRb1tOxaK2JRqMMDw/Xa15E3gQ+3z5QICu/jY2N+dvtu5IPDAzUZc/zWF5e5sSJEyil8H0fpdQZ4MdGA8XjcQCUUg3tjaCmpqYiNCmNrboNnT17diOVSg0qpf4EEo18A5hnh41cLpc3r1279oPrup/YwHfA+UaOoVAIrfU9pdTk1ox2IwZ4fiej53kAL0xPT4sNpIBkI0cRwbbtZEdHx89A81umBYgI1WqV27dvA6CUumQBGzt1siyLcDi8L2JDfvPmTVZXV41qdddSE5HgodIWtiZAOp3myJEjGrgvIpmW6rxdmPuhUqlQKpXwPI+TJ0/6wPuZTGampeN1P+S+77O+vo5lWRw+fJhYLBYGvpienv77QMlFBMuySCaT2LaNZVksLCwA9CilsgdODhCJRCgWi+Tzee7evWvMXQe65vDfuvu+HyRGRL4/8A2ntcbzPOLxOCMjIwBzwOVMJnP1wNJuiNfW1qjVasRiMTo7O1FKrWutv4YWr9T9IBqN4jgOjuPgeR4iMg78CoELwERaq9WwLItQKFRfr3ZgXj8dHR1ordnY2ODGjRuG69VsNmvbQeJ4PM7g4CDLy8vk8/l9kRuY1M/OzgYfmAuAbxkH27YZHx/n3LlzTExMkEqlgk/htqCUqtd5X18fwD/AvIi847quWFC/vTh69CiPHj0iHo+TTCZ3/LHsRqqUolwus7KyQqlU4vjx48RisVngTCaT+Qu2NpxlWVQqFebm5qhWq8zPz5PL5Rp+GPaCrQ3GoUOHiEQiiMiYiHxYD/LKlSs/Aa+bDESjUarVKrVajQcPHtDT08PFixcJh8N7nr3ZdEopFhcXuXXrljF3u65bsJeWllJB52AHEWFpaYnr16/Pnjp16uVIJLLnAODJs3pxcTFo8uFJqf0CFM36mg6mrbV+mM/n3XK5/Bnw9p7YG+NT13UfAqhG//MgtNb09/eTTCYB3gImgOfaJP7ddd2rpvEvSKLRthiObTUAAAAASUVORK5CYII='); \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "        .good {                                                                 \n";
            strhtml += "            background: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAB8AAAAhCAYAAAAh3nDkAAAEy0lEQVRYhbWXXWxURRTHfzP37mdLd/tBKbVAaQAp0kCgEIHYQHwwCi8iklR9kieNEHzBhJL4IBY0fscPYoxvWlNAX4gx8uAHMUICAQ1CpSBQSqmFtrbd7nb37p3jw+2WBRa6bdN/Msm5d86Z35nZmTN3lYiQkdr2nGekYHuVy5pSF5KKXKooLWRD/fzRQHkZ2HTk2IXfNu386s2cATmkc75VcHJYgQgoAe5tZdFQxo4AnwBPRmcE97Y0b/loanAbfh/Q/NprgZ2TTVV5kWfD6rGcvUXa3tK8ZeHk4cprB27Y9A4pD+LcbiWhEMW+ECQAl0czo6Rd4xmGusnDASxA4INeGywFPj3WVi+fAwENQQ0WmxllOulRI401NTiADy4NKU4MKfAbwLByyWyKI0HQAlpWolgOICIkRhxwgUqGpw4HMNApGkIWD9dWsGhRubcRvc34ecYtlkgxPOJ4D8JgPnB7XA8FYQvmzilhxZI5kDZgAMWHwIqMW/etGCICFi49XM8HPv7MgYJIAetWzfM2IgIWr2KxI9uno3sgY15G0ZHPuHfOXKk7bWMgGGBBXTU4LjgK0uZZ4L27B6pfUony4n8samh2Jw5f9sht20nB1etQWY0lAsNJiFtr0bSSo+hFCoPekfRZrfmAARSf7vfDfY6G60LStt5anIrtqnFqievjQNE4Y569Z1JZGoonk0eOtX/TuPvgfhv4AtiU09OyQNNRoHkFUa15gAGWPqgz5biALGtpfkZsoAIozunpgh2U4qci5ggOkTzA95WIMJJKc+bv7tE3epsGYg8KsjXM0FMDe3A4df4GPf2Z+iN94x41EUjJeF4PCAbw+9HhICuWzWNmaaFBuI4xr41fZKYircEYUt09uPEEWimWVs5wf7oV39m459Av0wu3LEwyReLKNZTPJlBRTigQ8qF4v6V587/TC3ddtM+msHYhVigIAT9tf3UCpgqst6cXLgJKYRUV0tc3zOXzXVzo6M30luVV26cky0M4Ilzo7M9KzHw5vXClkFQaMzRMqXZpqJ0FcAqjdzQ2Hd43fctuWUg6TaztIm4igb+0mLLSEpTWg2LcjyHPK3VSMgaF4CuJEK6ZR3hBNXFfADGyAc0PkH0BKAWpJCQS4PNBKEyu2ytviYDSBOdW4RrDwGCcE39cw7v6dENL81ZbZ4PLiqK8tGY9K+fWeIlMtrJlK+3Q1zvI0eOX6B9KZDJrQ4yrMw4B28feVY/xev06Pmt4grpZD3mrMBXZFtg2ZcWF1NWUA4wg+ixGXmxsOiQe3HXxB4IsjpbQNRyjMlzA/GgJpJ3JTV4p0JpkZzdDf54nfvEKNVGbUNB/EpG1jXsOn4bMhvP5GYoNcuDcGWKOw9ft5/i54xIYNbmfffRzLB2LgQj+shLsaAQR1qDNG2Nu7Gv6FtTTiIF0inC4gPjICDgOdN0kUF1J9+NhogED7gRSyXwD2jZYmrb2bk63dY126srG3a03bNr/qRgLECHuut5tpDUYSLV38F2k4OT6moL6oJ5gWdAaROjpjXHu8s2sDnHBO2rfA/+NZWtnATRIkp6jVwd2BRP975LihYnR75YCkXcamw72AKic/8+zlYLnZ6fZWG4gyVYUG4GZk2Ibdaxxz8F9mcf/AWIt1j05iwMdAAAAAElFTkSuQmCC'); \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            // inline-block keeps the three stars on one line. The *display and zoom rules give the
            // same inline layout in older engine versions that lack inline-block.
            strhtml += "        .good, .ungood {                                                        \n";
            strhtml += "            background-repeat: no-repeat;                                       \n";
            strhtml += "            width: 31px;                                                        \n";
            strhtml += "            height: 33px;                                                       \n";
            strhtml += "            display: inline-block;                                              \n";
            strhtml += "            *display: inline;                                                   \n";
            strhtml += "            zoom: 1;                                                            \n";
            strhtml += "            margin: 0px 5px;                                                    \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            // Fixes the drop-down bar to the top of the view, so it stays visible while the cards
            // scroll. The two br tags after it push the first card below the bar.
            strhtml += "        .div_select {                                                           \n";
            strhtml += "            background: white;                                                  \n";
            strhtml += "            position: fixed;                                                    \n";
            strhtml += "            top: 0px;                                                           \n";
            strhtml += "            left: 0px;                                                          \n";
            strhtml += "            width: 100%;                                                        \n";
            strhtml += "        }                                                                       \n";
            strhtml += "                                                                                \n";
            strhtml += "        select {                                                                \n";
            strhtml += "            font-family: 'Microsoft JhengHei';                                  \n";
            strhtml += "            font-size: 18px;                                                    \n";
            strhtml += "            font-weight: bold;                                                  \n";
            strhtml += "            padding: 5px 10px;                                                  \n";
            strhtml += "            margin: 5px 5px 7px 12px;                                         \n";
            strhtml += "            color: #222;                                                        \n";
            strhtml += "            width: 240px;                                                       \n";
            strhtml += "        }                                                                       \n";
            strhtml += "    </style>                                                                    \n";

            // The first drop-down lists one option per question, in ed.lsQuestion order. That
            // order is why defaultCindex can serve as its selectedIndex.
            strhtml += "    <div class='div_select'>                                \n";
            strhtml += "        <select id='select_cc'>                             \n";
            foreach (var exam_q in this.ed.lsQuestion)
            {
                // The option value is the part of the first step id of the question's first
                // category before the first underscore. For example, "ab_12" gives "ab", and an id
                // without an underscore is used whole. Each card carries a value derived the same
                // way in its cgroup attribute, which is how SelectVisibleTable matches cards to
                // the selected question. A question with no categories or a category with no steps
                // throws here.
                strhtml += "            <option value='" + (exam_q.lsCategory[0].lsSteps[0].StepId.Split('_').GetValue(0).ToString()) + "'>" + exam_q.QuestionName + "</option>        \n";
            }
            strhtml += "        </select>                                           \n";


            strhtml += "                                                            \n";
            strhtml += "                                                            \n";
            // The second drop-down narrows the cards already matched to the question. It filters
            // by result, by tag or by star count, and its values are the case labels in
            // SelectVisibleTable.
            strhtml += "        <select id='select_qq'>                             \n";
            // qq_all is the first option, so the result filter starts at "all" and the initial
            // visibility depends on the question alone.
            strhtml += "            <option value='qq_all'>全部題組</option>        \n";
            strhtml += "            <option value='qq_correct'>正確題組</option>    \n";
            strhtml += "            <option value='qq_error'>錯誤題組</option>      \n";
            strhtml += "            <option value='qq_undo'>未做題組</option>       \n";
            strhtml += "            <option value='qq_tag'>標註題組</option>        \n";
            // The four star options correspond to okcount values 3, 2, 1 and 0, from top to
            // bottom.
            strhtml += "            <option value='qq_ok3'>★★★</option>          \n";
            strhtml += "            <option value='qq_ok2'>★★☆</option>          \n";
            strhtml += "            <option value='qq_ok1'>★☆☆</option>          \n";
            strhtml += "            <option value='qq_ok0'>☆☆☆</option>          \n";
            strhtml += "        </select>                                           \n";
            strhtml += "    </div>                                                  \n";
            strhtml += "    <br />                                                  \n";
            strhtml += "    <br />                                                  \n";

            // Renders one card per category. i indexes ed.lsQuestion and l indexes its lsCategory,
            // matching the indices the Navigating handler later reports back.
            for (int i = 0; i < ed.lsQuestion.Count; i++)
            {
                Question q = ed.lsQuestion[i];

                for (int l = 0; l < q.lsCategory.Count; l++)
                {
                    // In demo mode only category 0 of each question gets a card. The skipped slots
                    // still exist in the lists and still count in the score.
                    if ((this.isDemo == true) && (l > 0))
                        continue;

                    // Flat slot index into QuestionStatus, QuestionMark and QuestionWelldone, with
                    // five slots reserved per question. For example, question 2, category 3 is
                    // slot 13. The set_tag branch of webBrowser1_Navigating uses the same formula,
                    // so both must change together.
                    int qnum = i * 5 + l;

                    Category c = q.lsCategory[l];
                    // The status class drives both the border and header colours in the style
                    // sheet and the result filter. The filter looks for 'green', 'red' and 'gray'
                    // inside the class attribute. Any status other than Correct or Error is shown
                    // as not done.
                    string clsstr = QuestionStatus[qnum] == Status.Correct ? "green" : QuestionStatus[qnum] == Status.Error ? "red" : "gray";
                    // cgroup comes from this category's own first step id. For the question filter
                    // to show this card, its prefix must equal the one taken from category 0 for
                    // the drop-down option.
                    string cgroup = c.lsSteps[0].StepId.Split('_').GetValue(0).ToString();
                    // The full first step id identifies the card. It is passed to LoadQuestion and
                    // SetTag, and webBrowser1_Navigating compares it against each category's first
                    // step id.
                    string qnumstr = c.lsSteps[0].StepId;
                    // The title is the category name followed by the first step's name in corner
                    // brackets.
                    string titlestr = c.CategoryName + "【" + c.lsSteps[0].StepName + "】";
                    // Any non-zero mark renders as tagged. Only 0 renders as untagged.
                    string tagstr = this.QuestionMark[qnum] == 0 ? "unTag" : "isTag";

                    // Caps the star count at 3, so a count of 5 becomes 3. This number is also
                    // written to the okcount attribute, so the star filters compare against 0 to
                    // 3.
                    int current_ok = QuestionWelldone[qnum] >= 3 ? 3 : QuestionWelldone[qnum];

                    string ok_str = "";
                    // A negative count matches no case. The stars cell is then left empty while
                    // okcount still holds the negative number, which no star filter matches.
                    switch (current_ok)
                    {
                        // Each case writes three star divs, filled ones first, so the number of
                        // good divs equals current_ok.
                        case 0: ok_str = "<div class=\"ungood\"></div><div class=\"ungood\"></div><div class=\"ungood\"></div>"; break;
                        case 1: ok_str = "<div class=\"good\"></div><div class=\"ungood\"></div><div class=\"ungood\"></div>"; break;
                        case 2: ok_str = "<div class=\"good\"></div><div class=\"good\"></div><div class=\"ungood\"></div>"; break;
                        case 3: ok_str = "<div class=\"good\"></div><div class=\"good\"></div><div class=\"good\"></div>"; break;
                    }

                    // Only the cards of the question at defaultCindex start visible. The inline
                    // style is used instead of a class because SelectVisibleTable tests
                    // tbQ.style.display == 'block', and that property reads only inline styles.
                    string show_type = defaultCindex == i ? " style='display:block'" : " style='display:none'";

                    // Writes the opening table tag with the class "tbQ" plus the status class, the
                    // cgroup and okcount attributes read by the script, and the inline display
                    // style. For example, a correct card of the starting question with two stars
                    // gets class "tbQ green", okcount "2" and display:block.
                    strhtml += string.Format(
                    "    <table class=\"tbQ {0}\" cgroup=\"{1}\" okcount=\"{2}\"{3}>\n",
                    clsstr,
                    cgroup,
                    current_ok,
                    show_type);
                    // The first row holds the title. Its colspan of 2 matches the two cells of the
                    // third row.
                    strhtml += "        <tr><th colspan=\"2\">" + titlestr + "</th></tr>\n";
                    strhtml += "        <tr>                                                                                                     \n";
                    strhtml += "            <td colspan=\"2\">                                                                                   \n";
                    // The marker div calls SetTag with the card's step id. SetTag flips the class
                    // at once and then reports the new state to the form.
                    strhtml += "                <div class=\"" + tagstr + "\" onclick=\"SetTag(this, '" + qnumstr + "');\"></div>                                \n";
                    // The step's HTML description is inserted as it is. The onload script hides
                    // its li items beyond the second, and the "…" span after it reveals them
                    // again.
                    strhtml += c.lsSteps[0].HTMLDesc;
                    // The click handler on this span looks for li elements under the span's
                    // parent, which is this td. That is how it reaches this card's description
                    // only.
                    strhtml += "                <span class=\"detail\">…</span>                                                                 \n";
                    strhtml += "            </td>                                                                                                \n";
                    strhtml += "        </tr>                                                                                                    \n";
                    // Stars go on the left and the load button on the right. Clicking the button
                    // calls LoadQuestion with the step id, and the form then closes with the
                    // card's indices.
                    strhtml += "        <tr><td>" + ok_str + "</td><td onclick=\"LoadQuestion('" + qnumstr + "');\">載入試題</td></tr>    \n";
                    strhtml += "    </table>                                                                                                     \n";
                }
            }


            // Script section. LoadQuestion and SetTag talk to the form by navigating to hybrid:
            // URLs. The form cancels those navigations, so the page, its filters and its expanded
            // lists stay as they are.
            strhtml += "    <script type='text/javascript'>                                                                                                    \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "        function LoadQuestion(Qnum) {                                                                                                  \n";
            // The form reads qnum from this URL and looks up the category whose first step id
            // matches, then records its indices and closes.
            strhtml += "            var str_href = 'hybrid:load_question?qnum=' + Qnum;                                                                        \n";
            strhtml += "            //alert(str_href);                                                                                                         \n";
            strhtml += "            location.href = str_href;                                                                                                  \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "        }                                                                                                                              \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "        function SetTag(Tagdiv, Qnum) {                                                                                                \n";
            strhtml += "                                                                                                                                       \n";
            // Flips the marker first, so the new image shows immediately without the form
            // re-rendering the page.
            strhtml += "            if (Tagdiv.className == 'unTag')                                                                                           \n";
            strhtml += "                Tagdiv.className = 'isTag';                                                                                            \n";
            strhtml += "            else                                                                                                                       \n";
            strhtml += "                Tagdiv.className = 'unTag';                                                                                            \n";
            strhtml += "                                                                                                                                       \n";
            // Sends the class name after the flip as state. The form stores 1 for isTag and 0 for
            // anything else, in the same slot the card was rendered from.
            strhtml += "            var str_href = 'hybrid:set_tag?qnum=' + Qnum + '&state=' + Tagdiv.className;                                               \n";
            strhtml += "            //alert(str_href);                                                                                                         \n";
            strhtml += "            location.href = str_href;                                                                                                  \n";
            strhtml += "        }                                                                                                                              \n";
            strhtml += "                                                                                                                                       \n";
            // Runs once the page has loaded. It installs an addEventListener shim, blocks the
            // context menu, selection and dragging, collapses long lists, and wires the toggle
            // spans and both drop-downs. Finally it selects the starting question.
            strhtml += "        window.onload = function (e) {                                                                                                 \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            var show_type = 'a';                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            //建立 getElementsByTagName                                                                                                \n";
            // On engines without addEventListener, maps addEventListener onto attachEvent for the
            // document, the window and elements. It also adds preventDefault and stopPropagation
            // to the event object. The rest of the script calls addEventListener only, so it
            // depends on this mapping there. Where addEventListener already exists, the function
            // returns at once.
            strhtml += "            (function (win, doc) {                                                                                                     \n";
            strhtml += "                if (win.addEventListener) return;\t\t//No need to polyfill                                                           \n";
            strhtml += "                                                                                                                                       \n";
            // Wraps the document lookup methods so that elements they return also get the mapped
            // addEventListener. This applies to engines with no Element prototype to patch.
            strhtml += "                function docHijack(p) { var old = doc[p]; doc[p] = function (v) { return addListen(old(v)) } }                         \n";
            strhtml += "                function addEvent(on, fn, self) {                                                                                      \n";
            strhtml += "                    return (self = this).attachEvent('on' + on, function (e) {                                                         \n";
            strhtml += "                        var e = e || win.event;                                                                                        \n";
            strhtml += "                        e.preventDefault = e.preventDefault || function () { e.returnValue = false }                                   \n";
            strhtml += "                        e.stopPropagation = e.stopPropagation || function () { e.cancelBubble = true }                                 \n";
            strhtml += "                        fn.call(self, e);                                                                                              \n";
            strhtml += "                    });                                                                                                                \n";
            strhtml += "                }                                                                                                                      \n";
            strhtml += "                function addListen(obj, i) {                                                                                           \n";
            strhtml += "                    if (i = obj.length) while (i--) obj[i].addEventListener = addEvent;                                                \n";
            strhtml += "                    else obj.addEventListener = addEvent;                                                                              \n";
            strhtml += "                    return obj;                                                                                                        \n";
            strhtml += "                }                                                                                                                      \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                addListen([doc, win]);                                                                                                 \n";
            // Where an Element prototype exists, patching it once covers every element. Otherwise
            // each element is patched as it is found or created.
            strhtml += "                if ('Element' in win) win.Element.prototype.addEventListener = addEvent;\t\t\t//IE8                               \n";
            strhtml += "                else {\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t    //IE < 8                            \n";
            strhtml += "                    doc.attachEvent('onreadystatechange', function () { addListen(doc.all) });\t\t//Make sure we also init at domReady\n";
            strhtml += "                    docHijack('getElementsByTagName');                                                                                 \n";
            strhtml += "                    docHijack('getElementById');                                                                                       \n";
            strhtml += "                    docHijack('createElement');                                                                                        \n";
            strhtml += "                    addListen(doc.all);                                                                                                \n";
            strhtml += "                }                                                                                                                      \n";
            strhtml += "            })(window, document);                                                                                                      \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            //鎖住右鍵                                                                                                                 \n";
            // Blocks the context menu, text selection and drag start across the whole page, so the
            // cards behave like buttons rather than selectable text.
            strhtml += "            if (document.addEventListener) {                                                                                           \n";
            strhtml += "                document.addEventListener('contextmenu', function (e) {                                                                \n";
            strhtml += "                    e.preventDefault();                                                                                                \n";
            strhtml += "                }, false);                                                                                                             \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                document.addEventListener('selectstart', function (e) {                                                                \n";
            strhtml += "                    e.preventDefault();                                                                                                \n";
            strhtml += "                }, false);                                                                                                             \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                document.addEventListener('dragstart', function (e) {                                                                  \n";
            strhtml += "                    e.preventDefault();                                                                                                \n";
            strhtml += "                }, false);                                                                                                             \n";
            strhtml += "            }                                                                                                                          \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            //將li第二筆以後隱藏                                                                                                       \n";
            // Hides every li after the second in each card, so long descriptions start collapsed.
            // Indices 0 and 1 stay visible.
            strhtml += "            var lsTbQ = document.getElementsByTagName('table');                                                                        \n";
            strhtml += "            for (var b = 0; b < lsTbQ.length; b++) {                                                                                   \n";
            strhtml += "                var tbQ = lsTbQ[b];                                                                                                    \n";
            strhtml += "                var lsli = tbQ.getElementsByTagName('li');                                                                             \n";
            strhtml += "                for (var i = 0; i < lsli.length; i++) {                                                                                \n";
            strhtml += "                    var li_b = lsli[i];                                                                                                \n";
            strhtml += "                    if (i >= 2)                                                                                                        \n";
            strhtml += "                        li_b.style.display = 'none'                                                                                    \n";
            strhtml += "                }                                                                                                                      \n";
            strhtml += "            }                                                                                                                          \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            //建立點選展開收合事件                                                                                                     \n";
            // Attaches the expand and collapse handler to every span in the document. Clicking a
            // span showing "…" shows all li under its parent and changes the text to ▲. Clicking
            // with any other text collapses back to two items and restores "…".
            strhtml += "            var lsSpan = document.getElementsByTagName('span');                                                                        \n";
            strhtml += "            for (var dd = 0; dd < lsSpan.length; dd++) {                                                                               \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                lsSpan[dd].addEventListener('click', function (e) {                                                                    \n";
            strhtml += "                                                                                                                                       \n";
            // The span's own text doubles as its state, so no separate flag is kept per card.
            strhtml += "                    if (this.innerText == '…') {                                                                                      \n";
            strhtml += "                        this.innerText = '▲';                                                                                         \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                        var lsli = this.parentElement.getElementsByTagName('li');                                                      \n";
            strhtml += "                        for (var i = 0; i < lsli.length; i++) {                                                                        \n";
            strhtml += "                            var li_b = lsli[i];                                                                                        \n";
            strhtml += "                            if (i >= 2)                                                                                                \n";
            strhtml += "                                li_b.style.display = '';                                                                               \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                    }                                                                                                                  \n";
            strhtml += "                    else {                                                                                                             \n";
            strhtml += "                        this.innerText = '…';                                                                                         \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                        var lsli = this.parentElement.getElementsByTagName('li');                                                      \n";
            strhtml += "                        for (var i = 0; i < lsli.length; i++) {                                                                        \n";
            strhtml += "                            var li_b = lsli[i];                                                                                        \n";
            strhtml += "                            if (i >= 2)                                                                                                \n";
            strhtml += "                                li_b.style.display = 'none';                                                                           \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    }                                                                                                                  \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                }, false);                                                                                                             \n";
            strhtml += "            }                                                                                                                          \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            // Both drop-downs run the same filter on change. The filter always starts again from
            // the question selection and then applies the result filter, so the order in which the
            // two are changed does not matter.
            strhtml += "            var select_cc = document.getElementById('select_cc');                                                                      \n";
            strhtml += "            select_cc.addEventListener(\"change\", function () {                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                SelectVisibleTable();                                                                                                  \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            });                                                                                                                        \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            var select_qq = document.getElementById('select_qq');                                                                      \n";
            strhtml += "            select_qq.addEventListener(\"change\", function () {                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                SelectVisibleTable();                                                                                                  \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            });                                                                                                                        \n";
            strhtml += "                                                                                                                                       \n";
            // Sets the question drop-down to the starting question. Setting selectedIndex from
            // script does not fire change, so the initial visibility comes from the inline styles
            // that InitData wrote, and they agree with this selection.
            strhtml += "            select_cc.selectedIndex = " + defaultCindex.ToString() + ";                                                                            \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "        }                                                                                                                              \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            // Recomputes visibility from scratch each time. It first shows only the cards whose
            // cgroup equals the question drop-down value, then among those keeps only the ones
            // matching the result filter. Cards hidden in the first pass are never reconsidered in
            // the second.
            strhtml += "        function SelectVisibleTable() {                                                                                                \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            var select_cc = document.getElementById('select_cc');                                                                      \n";
            strhtml += "            var select_qq = document.getElementById('select_qq');                                                                      \n";
            // cval holds the cgroup prefix of the chosen question, and qval the filter key from
            // the second drop-down.
            strhtml += "            var cval = select_cc.value;                                                                                                \n";
            strhtml += "            var qval = select_qq.value;                                                                                                \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            var lsTbQ = document.getElementsByTagName('table');                                                                        \n";
            strhtml += "            for (var b = 0; b < lsTbQ.length; b++) {                                                                                   \n";
            strhtml += "                var tbQ = lsTbQ[b];                                                                                                    \n";
            strhtml += "                                                                                                                                       \n";
            // The cgroup attribute is compared with the option value as text, so the two must be
            // derived from step ids in the same way.
            strhtml += "                if (tbQ.getAttribute('cgroup') == cval) {                                                                              \n";
            strhtml += "                    tbQ.style.display = 'block';                                                                                       \n";
            strhtml += "                } else                                                                                                                 \n";
            strhtml += "                    tbQ.style.display = 'none';                                                                                        \n";
            strhtml += "            }                                                                                                                          \n";
            strhtml += "            switch (qval)                                                                                                              \n";
            strhtml += "            {                                                                                                                          \n";
            // qq_all leaves the question selection unchanged.
            strhtml += "                case 'qq_all':                                                                                                         \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_correct':                                                                                                     \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            // Substring test on className. A card with class "tbQ green" matches 'green', while
            // red and gray cards are hidden.
            strhtml += "                                if (tbQ.className.indexOf('green') != -1) {                                                            \n";
            strhtml += "                                    tbQ.style.display = 'block';                                                                       \n";
            strhtml += "                                } else                                                                                                 \n";
            strhtml += "                                    tbQ.style.display = 'none';                                                                        \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_error':                                                                                                       \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            // Keeps only the cards rendered with Status.Error.
            strhtml += "                                if (tbQ.className.indexOf('red') != -1) {                                                              \n";
            strhtml += "                                    tbQ.style.display = 'block';                                                                       \n";
            strhtml += "                                } else                                                                                                 \n";
            strhtml += "                                    tbQ.style.display = 'none';                                                                        \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_undo':                                                                                                        \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            // Keeps the gray cards, which covers every status other than Correct and Error.
            strhtml += "                                if (tbQ.className.indexOf('gray') != -1) {                                                             \n";
            strhtml += "                                    tbQ.style.display = 'block';                                                                       \n";
            strhtml += "                                } else                                                                                                 \n";
            strhtml += "                                    tbQ.style.display = 'none';                                                                        \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_tag':                                                                                                         \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                var lsDiv = tbQ.getElementsByTagName('div');                                                           \n";
            strhtml += "                                for (var d = 0; d < lsDiv.length; c++)                                                                 \n";
            strhtml += "                                {                                                                                                      \n";
            strhtml += "                                    if (lsDiv[d].className.indexOf('Tag') != -1)                                                       \n";
            strhtml += "                                    {                                                                                                  \n";
            strhtml += "                                        if (lsDiv[d].className.indexOf('isTag') != -1) {                                               \n";
            strhtml += "                                            tbQ.style.display = 'block';                                                               \n";
            strhtml += "                                        } else                                                                                         \n";
            strhtml += "                                            tbQ.style.display = 'none';                                                                \n";
            strhtml += "                                        break;                                                                                         \n";
            strhtml += "                                    }                                                                                                  \n";
            strhtml += "                                }                                                                                                      \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_ok3':                                                                                                         \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            // okcount is compared as text, so a card written with okcount "3" stays visible only
            // under ★★★. Counts above 3 were already capped to 3 in InitData.
            strhtml += "                                if (tbQ.getAttribute('okcount') == '3') {                                                              \n";
            strhtml += "                                    tbQ.style.display = 'block';                                                                       \n";
            strhtml += "                                } else                                                                                                 \n";
            strhtml += "                                    tbQ.style.display = 'none';                                                                        \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_ok2':                                                                                                         \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            strhtml += "                                if (tbQ.getAttribute('okcount') == '2') {                                                              \n";
            strhtml += "                                    tbQ.style.display = 'block';                                                                       \n";
            strhtml += "                                } else                                                                                                 \n";
            strhtml += "                                    tbQ.style.display = 'none';                                                                        \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_ok1':                                                                                                         \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            strhtml += "                                if (tbQ.getAttribute('okcount') == '1') {                                                              \n";
            strhtml += "                                    tbQ.style.display = 'block';                                                                       \n";
            strhtml += "                                } else                                                                                                 \n";
            strhtml += "                                    tbQ.style.display = 'none';                                                                        \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                case 'qq_ok0':                                                                                                         \n";
            strhtml += "                    {                                                                                                                  \n";
            strhtml += "                        for (var b = 0; b < lsTbQ.length; b++) {                                                                       \n";
            strhtml += "                            var tbQ = lsTbQ[b];                                                                                        \n";
            strhtml += "                            if (tbQ.style.display == 'block') {                                                                        \n";
            // Zero stars means the capped count was 0. These are the same slots that add to mincut
            // in the score.
            strhtml += "                                if (tbQ.getAttribute('okcount') == '0') {                                                              \n";
            strhtml += "                                    tbQ.style.display = 'block';                                                                       \n";
            strhtml += "                                } else                                                                                                 \n";
            strhtml += "                                    tbQ.style.display = 'none';                                                                        \n";
            strhtml += "                            }                                                                                                          \n";
            strhtml += "                        }                                                                                                              \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                    } break;                                                                                                           \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "            }                                                                                                                          \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "        }                                                                                                                              \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "                                                                                                                                       \n";
            strhtml += "    </script>                                                                                                                          \n";
            strhtml += "                                                                                                                                       \n";
            // The page ends here. The whole string is handed to the browser in one assignment
            // below.
            strhtml += "</body>                                                                                                                                \n";
            strhtml += "</html>                                                                                                                                \n";

            // Setting DocumentText loads the page through an ordinary navigation. That navigation
            // has no hybrid: prefix, so webBrowser1_Navigating lets it proceed.
            webBrowser1.DocumentText = strhtml;
        }

        /// <summary>
        /// Bridge from the page to the form. Any URL containing "hybrid:" is handled here and
        /// cancelled, and every other navigation proceeds untouched.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // The test is a substring match on the whole URL text, not only on the scheme.
            if (e.Url.ToString().Contains("hybrid:"))
            { 
                // kv is read by the names the page script puts in the query: qnum for both
                // actions, and state for set_tag.
                var kv = ClsPublic.getParameters(e.Url);

                // The action is the path part of the hybrid: URL, compared in lower case. An
                // unknown action matches no case but is still cancelled below.
                switch (e.Url.LocalPath.ToLower())
                {
                    // Finds the card whose first step id equals qnum, stores its two indices in
                    // the public fields and closes the form. The break ends only the inner loop,
                    // and the outer loop keeps scanning. A later category with the same id would
                    // therefore overwrite the indices.
                    case "load_question":
                        for (int c_index = 0; c_index < this.ed.lsQuestion.Count; c_index++)
                        {
                            Question q = this.ed.lsQuestion[c_index];

                            for (int q_index = 0; q_index < q.lsCategory.Count; q_index++)
                            {
                                Category c = q.lsCategory[q_index];

                                if (c.lsSteps[0].StepId == kv["qnum"])
                                {
                                    // The outer index goes to CategoryIndex and the inner index to
                                    // QuestionIndex. Once a card is found, these values differ
                                    // from the initial -1.
                                    CategoryIndex = c_index;
                                    QuestionIndex = q_index;
                                    // Unlike pbClose_Click, this path does not set DialogResult.
                                    // The caller can tell a load request by CategoryIndex no
                                    // longer being -1.
                                    Close();
                                    break;
                                }
                            }
                        }
                        break;
                    // Updates the mark of the card whose first step id equals qnum. The page has
                    // already flipped the marker, so nothing is re-rendered here. The change goes
                    // only into the caller's list.
                    case "set_tag":
                        for (int c_index = 0; c_index < this.ed.lsQuestion.Count; c_index++)
                        {
                            Question q = this.ed.lsQuestion[c_index];

                            for (int q_index = 0; q_index < q.lsCategory.Count; q_index++)
                            {
                                Category c = q.lsCategory[q_index];

                                if (c.lsSteps[0].StepId == kv["qnum"])
                                {
                                    // Uses the same question * 5 + category formula as InitData.
                                    // For example, outer index 1 and inner index 2 give slot 7.
                                    int qnum = c_index * 5 + q_index;
                                    // Only the exact text "isTag" stores 1. Any other state,
                                    // including a missing or misspelled one, stores 0.
                                    this.QuestionMark[qnum] = kv["state"] == "isTag" ? 1 : 0;
                                    break;
                                }
                            }
                        }
                        break;
                }
                // Cancelling keeps the browser from trying to open the custom scheme. The loaded
                // page stays in place with its current filter, toggled lists and flipped markers.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Wired in the designer but does nothing.
        /// </summary>
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            
        }

        /// <summary>
        /// An F5 press turns the browser's shortcuts off, so the refresh key is not acted on. Any
        /// other key turns them back on. Shortcuts are therefore off only while F5 was the last key
        /// seen.
        /// </summary>
        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Switching shortcuts off in PreviewKeyDown takes effect before the browser
                // processes the same key press.
                webBrowser1.WebBrowserShortcutsEnabled = false;
            }
            else if (e.KeyCode != Keys.F5)
            {
                // Re-enables the other browser shortcuts as soon as any non-F5 key arrives.
                webBrowser1.WebBrowserShortcutsEnabled = true;
            }
        }
        #region 關閉視窗端

        /// <summary>
        /// Handles the close button. It leaves CategoryIndex and QuestionIndex as they are, which
        /// is -1 unless a load request ran first.
        /// </summary>
        private void pbClose_Click(object sender, EventArgs e)
        {
            // No marks a close without a question choice. Tag changes made on the page stay in
            // QuestionMark either way.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        #region 移動視窗端
        /// <summary>
        /// True between a press and its release on the form or on any header control wired to these
        /// handlers. Only while it is true does MouseMove drag the window.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Cursor position at the moment of the press, in the coordinates of the control that
        /// received it.
        /// </summary>
        private Point MouseDownPoint = new Point();

        /// <summary>
        /// Several header controls share this handler, and each reports e.Location in its own
        /// coordinates. This still works because the pressed control keeps the mouse capture until
        /// release. Its MouseMove events are therefore measured in the same coordinates as this
        /// point.
        /// </summary>
        private void Review_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            this.MouseDownPoint = e.Location;
        }

        private void Review_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse moves without a held button are ignored, so hovering never moves the window.
            if (isMouseDown)
            {
                // Moves the form by the cursor's offset from the press point. The control moves
                // with the form, so the cursor returns to the press point in control coordinates.
                // For example, with a press at (10, 10) and a move to (15, 12), the form shifts by
                // (5, 2), and the next offset is again measured from (10, 10).
                this.Location = new Point(this.Location.X + (e.Location.X - this.MouseDownPoint.X), this.Location.Y + (e.Location.Y - this.MouseDownPoint.Y));
            }
        }

        private void Review_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag. The stored press point is replaced at the next MouseDown.
            isMouseDown = false;
        }

        #endregion

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal close image once the pointer leaves the button.
            pbClose.BackgroundImage = Properties.Resources._06_btn_close_nor;
        }

        private void pbClose_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hover image while the pointer is over the button. It is reassigned on
            // every move, and MouseLeave undoes it.
            pbClose.BackgroundImage = Properties.Resources._06_btn_close_hover;
        }
        #endregion

    }
}
