/*
 * Full-screen, borderless, topmost host that lets a separately started PowerPoint application show
 * through its upper area while a question bar (ucQuestionBar1) fills the lower strip. The upper
 * panel is painted in the form's transparency colour, so the PowerPoint window placed behind it
 * shows through. The constructor parses the parameters, starts PowerPoint through COM, sizes its
 * window, and only then creates the bar and hands it this form, which the bar reaches back
 * through. A one-second timer can keep re-placing the PowerPoint window unless isDoingSize or
 * CanDel is set. The form also supplies the grading item texts for each chapter and passes learner
 * state to and from the member state service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using TORSALIO.Systems.QCreator.Professional;
using Application = Microsoft.Office.Interop.PowerPoint.Application;

namespace TORSALIO.SelleVan.M04PP00
{
    /// <summary>
    /// 測驗主畫面：全螢幕，上方 (splitContainer1.Panel1) 留給 PowerPoint 視窗，下方 (Panel2) 放題目列。
    /// parameters 為 {章節, 題號, 秒數}（練習/測驗）或 {學員編號}（學習模式）。
    /// </summary>
    public class mainPanel : Form
    {
        /// <summary>
        /// COM automation object for the PowerPoint instance created by NewPPT; doUpDown, PPTClose
        /// and TopMostOffice all work on it.
        /// </summary>
        public Application oPowerPoint = null;
        public SplitContainer splitContainer1;
        public System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public int CategoryIndex = 0;
        public int QuestionIndex = 0;
        public int totaltime = 0;
        public string ExamName = "";
        public string userid = "";
        public bool examVisible = true;
        /// <summary>
        /// True when the bar is expanded (230 pixels high) and false when collapsed (64 pixels);
        /// doUpDown reads it to size the PowerPoint window.
        /// </summary>
        public bool isNormal = true;
        /// <summary>
        /// Set by PPTClose; while true, timer ticks stop moving the PowerPoint window.
        /// </summary>
        public bool isDoingSize = false;
        /// <summary>
        /// Also stops timer ticks from moving the PowerPoint window while true.
        /// </summary>
        public bool CanDel = false;
        public bool StartLearnModeExam = false;

        ucQuestionBar1 qb = null;
        /// <summary>
        /// Key and subject id passed unchanged to every member state load and update call.
        /// </summary>
        string stateskey = "<STATES_LEARN_KEY>";
        string state_subjectid_ = "GTCPFA001";

        public mainPanel(ExamData ed, string mode, string[] parameters)
        {
            InitializeComponent();

            // Three or more entries mean chapter, question and seconds; Convert.ToInt32 throws on
            // a value that is not a whole number.
            if (parameters.Length >= 3)
            {
                CategoryIndex = Convert.ToInt32(parameters[0]);
                QuestionIndex = Convert.ToInt32(parameters[1]);
                totaltime = Convert.ToInt32(parameters[2]);
            }
            else
            {
                // 學員編號為 "L*會員編號"、"LA*..." 或 "DEMO*..."
                string[] uid = parameters[0].Split('*');
                // "L*12345" gives "12345"; a value with no '*' is used whole. An empty parameters
                // array throws here.
                userid = (uid.Length > 1) ? uid[1] : uid[0];
            }
            // In learning mode CategoryIndex stays 0, so the name comes from the first entry of
            // lsQuestion.
            ExamName = ed.lsQuestion[CategoryIndex].QuestionName;

            // PowerPoint is started and positioned before the bar exists, with isNormal still
            // true, so the window first leaves room for the 230-pixel bar.
            NewPPT();

            // The bar is created last, after every field it might read from this form has been
            // set.
            qb = new ucQuestionBar1(ed, mode, this, parameters);
            qb.Location = new Point(0, 0);
            splitContainer1.Panel2.Controls.Add(qb);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Panel1.BackColor = Color.Fuchsia;
            this.splitContainer1.Panel2.BackColor = Color.Black;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // timer1：每秒把 PowerPoint 視窗擺回上方區域
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // mainPanel
            // 
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.TransparencyKey = Color.Fuchsia;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Controls.Add(this.splitContainer1);
            this.Name = "mainPanel";
            this.Text = "BAP Presentations 基礎能力";
            this.FormClosed += new FormClosedEventHandler(this.mainPanel_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.splitContainer1.SplitterDistance = Screen.PrimaryScreen.Bounds.Height - 230;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 學習模式的「CHECK唷」按鈕是否顯示 (checkyo=0 時隱藏)。
        /// </summary>
        public bool checkVisible
        {
            get { return _checkVisible; }
            // The setter forwards to the bar, which only exists once the constructor has finished.
            set { _checkVisible = value; qb.setCheckYoisible(value); }
        }
        bool _checkVisible = true;

        /// <summary>
        /// The result XML is built entirely by the question bar.
        /// </summary>
        public string getResultXml()
        {
            return qb.getResultXml();
        }

        #region PowerPoint

        public void NewPPT()
        {
            // Starts a new PowerPoint instance each time it is called and replaces the previous
            // reference.
            oPowerPoint = new Application();
            oPowerPoint.Visible = MsoTriState.msoTrue;
            oPowerPoint.WindowState = PpWindowState.ppWindowNormal;
            doUpDown();
        }

        public void PPTClose()
        {
            // Set before closing so a timer tick cannot try to move the window while presentations
            // are closing; nothing shown here clears it again.
            isDoingSize = true;
            try
            {
                // Presentations is 1-based and each Close removes the first item, so closing item
                // 1 until the count reaches 0 empties it; an exception ends the loop and is
                // ignored.
                while (oPowerPoint.Presentations.Count > 0)
                {
                    oPowerPoint.Presentations[1].Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 題目列展開 (isNormal) 或收合後，把 PowerPoint 視窗擺在題目列上方。
        /// </summary>
        public void doUpDown()
        {
            // 230 matches the lower panel height given by SplitterDistance = screen height - 230,
            // so the PowerPoint window ends where the bar begins.
            int barHeight = isNormal ? 230 : 64;
            Rectangle rc = Screen.PrimaryScreen.Bounds;
            // PowerPoint's window position and size are in points (72 per inch), while screen
            // bounds are in pixels, so the screen's horizontal DPI is needed to convert; 96 is the
            // fallback value.
            float dpi = 96f;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpi = g.DpiX;
            }
            try
            {
                oPowerPoint.WindowState = PpWindowState.ppWindowNormal;
                // Pixels × 72 / dpi gives points, e.g. 1920 pixels at 96 DPI is 1440 points, and
                // at 144 DPI it is 960 points.
                oPowerPoint.Left = rc.Left * 72f / dpi;
                oPowerPoint.Top = rc.Top * 72f / dpi;
                oPowerPoint.Width = rc.Width * 72f / dpi;
                // Expanded bar on a 1080-pixel screen at 96 DPI: (1080 - 230) × 72 / 96 = 637.5
                // points; collapsed: (1080 - 64) × 0.75 = 762 points.
                oPowerPoint.Height = (rc.Height - barHeight) * 72f / dpi;
            }
            catch
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // 開題或存檔評分時不搬動視窗
            if (isDoingSize || CanDel)
                return;
            // Re-placing the window every tick undoes any move or resize the user makes to the
            // PowerPoint window.
            doUpDown();
        }

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Standard Win32 z-order values for SetWindowPos: -1 puts a window in the topmost band, -2
        /// takes it out.
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
        /// <summary>
        /// With both flags set, SetWindowPos ignores the position and size arguments and changes
        /// only the z-order.
        /// </summary>
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;

        /// <summary>
        /// 讓 PowerPoint 視窗浮在主畫面之上 (選取投影片、開母片檢視時)，或回到主畫面之下 (顯示訊息前)。
        /// 沒有 user32 的系統上不做任何事。
        /// </summary>
        public void TopMostOffice(bool bTopMost)
        {
            // Any platform other than Win32NT returns before the user32 calls.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            // Finds the first top-level window of PowerPoint's frame class; if none exists, only
            // the Activate step below can still run.
            IntPtr hwnd = FindWindow("PPTFrameClass", null);
            if (hwnd != IntPtr.Zero)
                SetWindowPos(hwnd, bTopMost ? HWND_TOPMOST : HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
            // Bringing PowerPoint into the topmost band lets it appear above this form, which is
            // itself TopMost; Activate then gives it focus.
            if (bTopMost)
                oPowerPoint.Activate();
        }

        private void mainPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer so no tick tries to move the PowerPoint window once this form is
            // closed.
            timer1.Enabled = false;
        }

        #endregion

        /// <summary>
        /// 各章節評分項目 (小寫) 與說明文字，供題目列標題與結果 XML 的 textdesc 使用。
        /// </summary>
        public Dictionary<string, string> getCategoryMap(int categoryIndex)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            // Any other index falls through and returns an empty map.
            switch (categoryIndex)
            {
                case 0:
                    map.Add("q01-1", "使用從大綱插入投影片，以「文件」資料夾中的「長灘島旅遊.docx」內容新增簡報檔，並清除Word預設格式");
                    map.Add("q01-2", "調整最後一張標題為「關於長灘島」投影片的順序，使其成為第2張投影片");
                    map.Add("q01-3", "編輯「投影片母片」，設定「母片標題樣式」字型為「微軟正黑體」、大小44pt、套用「填滿 - 紅色, 輔色 2, 霧面質感浮凸」文字藝術師樣式，文字填滿「藍色」，字元間距加寬8pt");
                    map.Add("q01-4", "編輯「投影片母片」，設定「母片文字樣式」字體為「新細明體」，固定行高48pt；第二層項目符號使用「圖片」資料夾中的「hotel.gif」圖檔");
                    map.Add("q01-5", "使用「圖片」資料夾中的「beach.jpg」圖檔做為「標題投影片」版面配置母片背景圖案。並以「霧」漸層填滿、透明度「90%」做為「標題及物件」版面配置母片背景");
                    map.Add("q01-6", "將圖片大小調整為寬高皆為8公分，對齊投影片右下方");
                    map.Add("q01-7", "將簡報檔第1張投影片套用「標題投影片」版面配置；第2～7張投影片皆套用「標題及物件」版面配置；除標題投影片外，每張投影片加上自動更新的日期");
                    map.Add("q01-8", "變更第1張投影片副標題文字框圖案為「雲朵形」，高度為4公分、寬度為12.4公分，文字垂直置中對齊，套用「輕微效果 - 青色, 輔色 5」圖案樣式。輸入文字「～SUMMER～」，套用「填滿 - 藍色, 輔色 1, 金屬質感浮凸, 反射」文字藝術師樣式，圖案對齊投影片左上方");
                    map.Add("q01-9", "將第2張投影片插入「plain.png」圖檔，圖片旋轉330°，位置距離投影片左上方水平4.8公分、垂直12公分，套用「飛入」進入動畫，效果選項「自右」，期間2.5秒");
                    map.Add("q01-10", "第2～7張投影片項目文字套用「鑽入」進入動畫，開始為「按一下」，期間為1.25秒，效果選項為「同時」顯示");
                    map.Add("q02-1", "從第2張投影片開始，使用從大綱插入投影片，以「文件」資料夾中的「資訊安全.txt」內容新增簡報檔");
                    map.Add("q02-2", "使用重複使用投影片的功能，在第3張投影片後方插入「文件」資料夾中「電腦病毒.pptx」的所有投影片。（注意：不使用來源格式）");
                    map.Add("q02-3", "編輯「投影片母片」，變更「母片標題樣式」圖案為圓角矩形，套用「鮮明效果 - 橙色, 輔色 6」圖案樣式及「填滿 - 藍色, 文字 1, 內陰影」文字藝術師樣式；字體為「微軟正黑體」、大小48pt");
                    map.Add("q02-4", "編輯「投影片母片」，設定「母片文字樣式」字體為「標楷體」，行距1.5倍行高；第一層項目符號使用「webdings」字型中字元代碼「105」的符號，色彩為「深紅色」");
                    map.Add("q02-5", "使用「圖片」資料夾中的「bg1.jpg」圖檔做為「標題投影片」版面配置母片背景圖案，並以「紙草」材質做為「標題及物件」版面配置母片背景");
                    map.Add("q02-6", "設定圖片色彩重新著色「深黃褐, 背景色彩 2 淺色」");
                    map.Add("q02-7", "將簡報檔第1張投影片套用「標題投影片」版面配置；其餘投影片皆套用「標題及物件」版面配置；除標題投影片外，新增投影片編號");
                    map.Add("q02-8", "變更第1張投影片標題圖案為「綵帶 (向上)」，圖案填滿「紅色, 輔色 2, 較深 25%」，圖案外框為「白色,背景 1」，相對於投影片垂直置中對齊。");
                    map.Add("q02-9", "將第3張投影片插入「Careful.png」圖檔，位置距左上角水平17公分、垂直8公分，套用「向下漂浮」進入動畫效果，接續前動畫，期間1.25秒");
                    map.Add("q02-10", "項目文字套用「字型色彩」強調動畫，期間為1.5秒，效果選項為「紅色」、「依段落」顯示");
                    break;
                case 1:
                    map.Add("m01-1", "在第1張投影片插入「文件」資料夾中的「sofa.wav」音效檔，設定「跨投影片播放」，並勾選「放映時隱藏」、「循環播放，直到停止」");
                    map.Add("m01-2", "變更第1張投影片的標題文字，使用「填滿 - 深黃褐, 輔色 2, 雙外框 - 輔色 2」文字藝術師樣式");
                    map.Add("m01-3", "轉換第3張投影片項目文字Smart版面配置為「圓形箭號流程圖」，並且變更色彩為「彩色範圍 - 輔色 2 至 3」，套用「光澤」SmartArt樣式");
                    map.Add("m01-4", "將第4張投影片中的圖片移除背景，調整色調為「色溫: 11200K」");
                    map.Add("m01-5", "將圖片套用「拓印」美術效果");
                    map.Add("m01-6", "在第5張投影片中插入「文件」資料夾中的「train.wmv」視訊，大小設寬為16公分、高為9公分，水平位置置中對齊，垂直位置相對於左上角9.6公分");
                    map.Add("m01-7", "剪裁第5張投影片中的視訊結束時間為「06.646」秒，並設定按一下開始全螢幕播放，音量為「中」");
                    map.Add("m01-8", "將第5張投影片視訊套用「反射浮凸」視訊樣式，並以「stamp.jpg」圖檔做為海報圖文框");
                    map.Add("m01-9", "在第5張投影片下方正中央插入「資訊」動作按鈕，大小寬高皆為2公分，按一下滑鼠連結至「http://www.jungfrau.ch」；播放聲音「吸住」");
                    map.Add("m01-10", "將簡報命名為「Jungfrau.ppsx」，以「PowerPoint播放檔」格式儲存至「文件」資料夾");
                    map.Add("m02-1", "在第3張投影片插入「文件」資料夾中的「Cirque.wma」音效檔，設定「自動」播放，勾選「放映時隱藏」、音量為「低」");
                    map.Add("m02-2", "變更第1張投影片的標題文字，使用「鮮明效果 - 深黃褐, 輔色 6」圖案樣式，「漸層填滿 - 黑色, 外框 - 白色, 外陰影」文字藝術師樣式，文字填滿「深褐黃, 輔色 4, 較深 50%」，套用文字效果為轉換項目中的「停止」效果");
                    map.Add("m02-3", "將第2張投影片中的圖片套用「麥克筆」美術效果及「浮凸透視圖」圖片樣式");
                    map.Add("m02-4", "將第2張投影片中的圖片調整色調為「色溫: 5900 K」");
                    map.Add("m02-5", "將第2張投影片中的圖片套用「清晰度: 50%」及「亮度: +20% 對比: +20%」校正效果");
                    map.Add("m02-6", "在第3張投影片中以連結檔案的方式連結「野生動物.wmv」視訊，大小設寬高皆為90%，水平位置置中對齊，垂直位置距左上角2.4公分");
                    map.Add("m02-7", "設定第3張投影片中的視訊剪裁視訊開始始時間為「08.646」秒、結束時間為「12.342」秒，音量為「靜音」");
                    map.Add("m02-8", "將第3張投影片視訊的影像圖形設為「圓角矩形」，並套用「預設格式 1」視訊效果，並以「COVER.wmf」圖檔做為海報圖文框");
                    map.Add("m02-9", "在第3張投影片插入「終點」動作按鈕，大小寬高皆為1.2公分，按鈕貼齊投影片右下角，設定按一下滑鼠則結束放映、播放聲音「爆炸」");
                    map.Add("m02-10", "將簡報以「PDF」格式儲存至「文件」資料夾，命名為「Koala.pdf」");
                    break;
                case 2:
                    map.Add("p01-1", "將簡報套用「格線」佈景主題，並使用「沉穩」佈景主題色彩，「壁窗」佈景主題效果");
                    map.Add("p01-2", "設定所有投影片切換特效為「時鐘」，選擇「扇形擴展」效果選項，並有「微風」音效效果，每隔4秒自動換頁。");
                    map.Add("p01-3", "將除標題投影片外，將所有投影片插入編號，並在頁尾加入文字「全民響應節能減碳」");
                    map.Add("p01-4", "取消投影片10～15按滑鼠換頁及自動換頁功能，並分別設定按下「食」、「衣」、「住」、「行」及「其他」按鈕時，連結至對應的投影片(投影片11～15)，並播放「雷射」音效，模擬按一下按鈕的效果");
                    map.Add("p01-5", "分別在投影片11～15下方繪製一寬高皆為2公分的「返回」動作按鈕，僅滑鼠移過時跳到檢視過的最後一張投影片，並有「打字機」音效。位置距離左上方垂直15公分，水平22.5公分");
                    map.Add("p01-6", "隱藏第11～15張投影片");
                    map.Add("p01-7", "設定投影片放映類型為「在資訊站瀏覽 (全螢幕)」");
                    map.Add("p01-8", "以「重點簡報」名稱自訂投影片放映，其中包括投影片1,3,4,6,7,8及9");
                    map.Add("p01-9", "將簡報封裝成光碟，儲存路徑設於「文件」資料夾中，新建資料夾名稱為「環保意識」。(注意：接受其他預設設定)");
                    map.Add("p01-10", "使用「Microsoft XPS Document Writer」印表機，以「大綱」版面配置列印「重點簡報」自訂放映投影片，色彩模式為「純粹黑白」，檔名名稱為「重點大綱」，儲存於「文件」資料夾。(注意：接受其他預設設定)");
                    map.Add("p02-1", "使用位於「文件」資料夾中的「Factory.thmx」做為簡報檔的佈景主題。並以「我的色彩」名稱建立新的佈景主題色彩，使得「超連結」色彩為「橄欖綠，輔色1，較深50%」");
                    map.Add("p02-2", "設定所有投影片切換效為「圖庫」，方向「自左」，並有「雷射」音效效果");
                    map.Add("p02-3", "除標題投影片外，將所有投影片頁尾插入文字「冒險工廠」，並加上投影片編號，自第2張投影片起投影片編號依序為1、2、3…");
                    map.Add("p02-4", "自第3張投影片「今天討論內容」起，取消投影片按滑鼠換頁的功能");
                    map.Add("p02-5", "分別在第4～10張投影片右上方繪製一寬高皆為2公分的「返回」動作按鈕，位置距離左上角水平22公分、垂直1公分，並設定動作，使得滑鼠按一下圖案可跳到「檢視過的最後一張投影片」");
                    map.Add("p02-6", "隱藏第4～10張投影片");
                    map.Add("p02-7", "設定投影片放映類型為「由演講者簡報 (全螢幕)」，放映投影片從「0」至「2」");
                    map.Add("p02-8", "以「主題」名稱自訂投影片放映，其中包括前3張投影片");
                    map.Add("p02-9", "使用「Microsoft XPS Document Writer」印表機，以「大綱」版面配置列印簡報，色彩模式為「純粹黑白」，檔名名稱為「銷售提案」，儲存於「文件」資料夾。(注意：接受其他預設設定)");
                    map.Add("p02-10", "儲存並傳送「建立PDF/XPS文件」，發佈內容為「講義」，將PDF文件儲存於「文件」資料夾，檔名為「提案講義.pdf」。(注意：接受其他預設設定)");
                    break;
            }
            // Dictionary.Add throws on a repeated key, so every key within one category must be
            // unique.
            return map;
        }

        #region 學習狀態 (會員狀態服務)

        string getMemberStateUrl()
        {
            // Null, GLAD and any other Company value all fall to the default service address.
            switch (ClsPublic.system_type)
            {
                case ClsPublic.Company.CALRONEX:
                    return TORSALIO.Core.ServerAddress.Of("http://member.publisher-one.example/WebService/1LMemberState.aspx");
                case ClsPublic.Company.ZENDETRO:
                    return TORSALIO.Core.ServerAddress.Of("http://www.publisher-two.example/WebService/1SLMemberState.aspx");
                default:
                    return TORSALIO.Core.ServerAddress.Of("http://learn.vendor.example/WebService/1LBAPMemberState.aspx");
            }
        }

        /// <summary>
        /// 向會員狀態服務讀取學員資料：[0]="OK"，[1]=學員編號，[2]=大頭照 (base64)，[3]=學習狀態字串，[4]=剩餘評量點數。
        /// 連線失敗或服務拒絕時傳回 null。
        /// </summary>
        public List<string> LoadState(string memberId)
        {
            // The service address is chosen from ClsPublic.system_type on every call.
            return TORSALIO.Core.MemberState.Load(getMemberStateUrl(), stateskey, state_subjectid_, memberId);
        }

        /// <summary>
        /// 把 state.dat 中此學員 ("L*會員編號") 的學習狀態送回會員狀態服務。
        /// </summary>
        public void UpdateState(string learnerId)
        {
            // Uses the same service address, key and subject id as LoadState.
            TORSALIO.Core.MemberState.Update(getMemberStateUrl(), stateskey, state_subjectid_, learnerId);
        }

        #endregion
    }
}
