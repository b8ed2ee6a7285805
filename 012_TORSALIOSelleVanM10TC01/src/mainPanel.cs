/*
 * Runs a full-screen typing test. The constructor sizes the borderless window to the primary
 * screen and puts a ucQuestionBar1 in the lower pane, handing it the mode, this form and the
 * parameters. CreateTypePanel wraps a source text into lines that fit the width, builds a
 * read-only RichTextBox above a TextBox for each line, and then enables the bar's timer. The key
 * handlers move focus from line to line and call bar.DoFinish once the last line is full. Closing
 * the window stops the timer and calls Taskbar.Show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.M10TC01
{
    /// <summary>
    /// 全螢幕看打視窗：上方 (splitContainer1.Panel1) 是一行原文 (lsSource) 配一行輸入框 (lsKey2)，
    /// 下方 (Panel2) 是題目列 ucQuestionBar1。題目排好後開始倒數；最後一行打滿時結束作答。
    /// </summary>
    public class mainPanel : Form
    {
        public enum UseMode
        {
            learn,
            practice,
            test,
            contest,
            slideshow
        }

        public enum ThemeType
        {
            Light,
            Dark
        }

        public int totaltime = 60 * 60;
        /// <summary>
        /// theme is read only when CreateTypePanel builds the lines, so a change takes effect at
        /// the next rebuild.
        /// </summary>
        public ThemeType theme = ThemeType.Dark;

        /// <summary>
        /// lsSource and lsKey2 run in parallel: index i in both lists is the same line, and the key
        /// handlers rely on this to find a box's source text.
        /// </summary>
        public List<RichTextBox> lsSource = new List<RichTextBox>();
        public List<TextBox> lsKey2 = new List<TextBox>();

        public SplitContainer splitContainer1;
        public Panel TypeFrame;
        public Panel pnLock;
        public PictureBox pbWaitLogo;
        public Label lbWait;

        private ucQuestionBar1 bar = null;
        /// <summary>
        /// The same font sets the boxes and measures text in SplitLines, so the wrap width matches
        /// what is drawn.
        /// </summary>
        private Font TypeFont = new Font("微軟正黑體", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));

        /// <summary>
        /// mode 為 Start 的模式字串：screen、paper 與 test 相同；不認得的模式當作 learn。
        /// parameters 原樣交給題目列 (userid、tnum、time)。
        /// </summary>
        public mainPanel(TpAssessment tpa, string mode, string[] parameters)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Keyboard;
            // A borderless form given the primary screen's full bounds covers the whole screen,
            // taskbar area included.
            this.Bounds = Screen.PrimaryScreen.Bounds;

            bar = new ucQuestionBar1(tpa, GetUseMode(mode), this, parameters);
            splitContainer1.Panel2.Controls.Add(bar);
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Practice" or a null mode falls through to
        /// learn.
        /// </summary>
        public static UseMode GetUseMode(string mode)
        {
            switch (mode)
            {
                case "practice":
                    return UseMode.practice;
                case "test":
                case "screen":
                case "paper":
                    return UseMode.test;
                case "contest":
                    return UseMode.contest;
                case "slideshow":
                    return UseMode.slideshow;
                default:
                    return UseMode.learn;
            }
        }

        public string getResultXml()
        {
            return bar.getResultXml();
        }

        /// <summary>
        /// 依目前的 theme 重建原文行與輸入行 (舊的輸入清掉)，再開始題目列的倒數。
        /// </summary>
        public void CreateTypePanel(string source)
        {
            Color back = (theme == ThemeType.Dark) ? Color.FromArgb(16, 16, 16) : Color.White;
            Color fore = (theme == ThemeType.Dark) ? Color.White : Color.Black;

            TypeFrame.SuspendLayout();
            // Old controls are removed and disposed, and both lists are emptied first. A rebuild
            // therefore leaves no stale boxes, and indexes start again at 0.
            TypeFrame.Controls.Clear();
            lsSource.ForEach(delegate(RichTextBox s) { s.Dispose(); });
            lsKey2.ForEach(delegate(TextBox s) { s.Dispose(); });
            lsSource.Clear();
            lsKey2.Clear();
            TypeFrame.BackColor = back;
            splitContainer1.Panel1.BackColor = back;

            // The width leaves a 20-pixel left margin and room on the right. A frame under 200
            // wide, such as before layout, falls back to the screen width, so a 1024-wide screen
            // gives 964.
            int width = TypeFrame.ClientSize.Width - 60;
            if (width < 200)
                width = Screen.PrimaryScreen.Bounds.Width - 60;

            int y = 20;
            foreach (string line in SplitLines(source, width))
            {
                TextBox key = new TextBox();
                key.Font = TypeFont;
                key.BackColor = back;
                key.ForeColor = fore;
                key.Location = new Point(20, 0);
                key.Width = width;

                RichTextBox src = new RichTextBox();
                src.Font = TypeFont;
                src.Text = line;
                src.ReadOnly = true;
                src.TabStop = false;
                src.BorderStyle = BorderStyle.None;
                src.ScrollBars = RichTextBoxScrollBars.None;
                src.BackColor = back;
                src.ForeColor = (theme == ThemeType.Dark) ? Color.Gold : Color.DarkBlue;
                // Each pair puts the source at y and its box key.Height + 2 below it. With a box
                // height of 40, the first source is at 20 and its box at 62, and the next pair
                // starts at 20 + 80 + 20 = 120.
                src.Location = new Point(20, y);
                // Sizing the source to the TextBox's font-driven height keeps both rows the same
                // height.
                src.Size = new Size(width, key.Height);

                key.Top = y + key.Height + 2;
                key.TextChanged += new EventHandler(key_TextChanged);
                key.KeyDown += new KeyEventHandler(key_KeyDown);

                lsSource.Add(src);
                lsKey2.Add(key);
                TypeFrame.Controls.Add(src);
                TypeFrame.Controls.Add(key);

                y += key.Height * 2 + 20;
            }
            TypeFrame.ResumeLayout();

            // An empty or all-blank source gives no lines, so nothing takes focus, but the timer
            // below still starts.
            if (lsKey2.Count > 0)
                lsKey2[0].Focus();

            bar.timer1.Enabled = true;
        }

        /// <summary>
        /// 原文依換行分段 (空行略過)，每段再依 width 切成一行行。
        /// </summary>
        private List<string> SplitLines(string source, int width)
        {
            List<string> lines = new List<string>();
            // Removing \r lets both CRLF and LF text split on \n. Empty or whitespace-only
            // paragraphs are dropped; leading spaces of the others stay.
            foreach (string para in source.Replace("\r", "").Split('\n'))
            {
                if (para.Trim().Length == 0)
                    continue;

                string line = "";
                foreach (char ch in para)
                {
                    // This is a greedy wrap: a character starts a new line when adding it would
                    // pass width, but no line is ever started empty. A character wider than width
                    // therefore still gets a line of its own, and the loop keeps moving. If every
                    // character measured the same and 30 fit, a 70-character paragraph would give
                    // lines of 30, 30 and 10.
                    if (line.Length > 0 && TextRenderer.MeasureText(line + ch, TypeFont).Width > width)
                    {
                        lines.Add(line);
                        line = "";
                    }
                    line += ch;
                }
                if (line.Length > 0)
                    lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// 一行打滿原文的長度就跳到下一行；最後一行打滿即完成作答。
        /// </summary>
        private void key_TextChanged(object sender, EventArgs e)
        {
            TextBox key = (TextBox)sender;
            int i = lsKey2.IndexOf(key);
            // Only the length is compared, not the text. Once a box holds as many characters as
            // its source line, right or wrong, it moves on; a 10-character line, for example,
            // moves on at the 10th character. Boxes not in the list and read-only boxes are
            // ignored.
            if (i < 0 || key.ReadOnly || key.Text.Length < lsSource[i].Text.Length)
                return;

            if (i < lsKey2.Count - 1)
                lsKey2[i + 1].Focus();
            else
                bar.DoFinish();
        }

        private void key_KeyDown(object sender, KeyEventArgs e)
        {
            int i = lsKey2.IndexOf((TextBox)sender);
            // Enter moves to the next line from every box but the last. SuppressKeyPress keeps the
            // key from reaching the single-line box. Enter on the last box is left alone.
            if (e.KeyCode == Keys.Enter && i >= 0 && i < lsKey2.Count - 1)
            {
                lsKey2[i + 1].Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void mainPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer on close keeps the bar from ticking for a window that is gone.
            bar.timer1.Enabled = false;
            TORSALIO.Tools.Taskbar.Show();
        }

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
        /// Panel2 is fixed and the splitter locked, so when the form resizes only Panel1, the
        /// typing area, changes height. pnLock, its wait logo and its label all start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TypeFrame = new System.Windows.Forms.Panel();
            this.pnLock = new System.Windows.Forms.Panel();
            this.pbWaitLogo = new System.Windows.Forms.PictureBox();
            this.lbWait = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.TypeFrame);
            this.splitContainer1.Panel1.Controls.Add(this.pnLock);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.splitContainer1.Size = new System.Drawing.Size(1024, 768);
            this.splitContainer1.SplitterDistance = 734;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // TypeFrame
            // 
            this.TypeFrame.AutoScroll = true;
            this.TypeFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeFrame.Location = new System.Drawing.Point(0, 0);
            this.TypeFrame.Name = "TypeFrame";
            this.TypeFrame.TabIndex = 0;
            // 
            // pnLock
            // 
            this.pnLock.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources._00_bg;
            this.pnLock.Controls.Add(this.pbWaitLogo);
            this.pnLock.Controls.Add(this.lbWait);
            this.pnLock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLock.Name = "pnLock";
            this.pnLock.TabIndex = 1;
            this.pnLock.Visible = false;
            // 
            // pbWaitLogo
            // 
            this.pbWaitLogo.BackgroundImage = global::TORSALIO.SelleVan.M10TC01.Properties.Resources.wait_logo;
            this.pbWaitLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbWaitLogo.Location = new System.Drawing.Point(440, 260);
            this.pbWaitLogo.Name = "pbWaitLogo";
            this.pbWaitLogo.Size = new System.Drawing.Size(144, 144);
            this.pbWaitLogo.TabStop = false;
            this.pbWaitLogo.Visible = false;
            // 
            // lbWait
            // 
            this.lbWait.AutoSize = true;
            this.lbWait.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbWait.ForeColor = System.Drawing.Color.White;
            this.lbWait.BackColor = System.Drawing.Color.Transparent;
            this.lbWait.Location = new System.Drawing.Point(440, 420);
            this.lbWait.Name = "lbWait";
            this.lbWait.Text = "請稍候...";
            this.lbWait.Visible = false;
            // 
            // mainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "mainPanel";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "看打測驗";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mainPanel_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnLock.ResumeLayout(false);
            this.pnLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
