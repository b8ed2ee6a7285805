/*
 * Runs a learning or testing session: the constructor reads "key=value" options and fills a
 * three-level tree of questions, categories and steps, and selecting a step opens that step's
 * document in a Word, Excel or PowerPoint control. At most one document is shown at a time;
 * switchApplication saves and closes all the others. The tree selection handler keeps lsOffice,
 * dicStep and current in step with each other, and the check, load, video and report buttons all
 * act on current. Grading results come back through the static CustomScript.OnCheckExamFinish
 * event, which the form subscribes to on construction and unsubscribes from on close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TORSALIO.Systems.QCreator.Professional;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 測驗／學習視窗：左邊為題組、附件與步驟，上方為開啟中的 Office 文件（ucWord、ucExcel、ucPowerPoint），
    /// 文件編輯器放在 splitContainer2.Panel1，說明放在 Panel2。「檢查」以 CustomScript.CheckExam 評分並顯示結果。
    /// 參數 btnfinish、btnvideo、btnload、btnbug 為 1 時顯示該按鈕、為 0 時隱藏（未指定時只有測驗模式顯示「完成」）；sid 指定一開始開啟的步驟。
    /// </summary>
    public partial class frmMainPanel : Form
    {
        private ExamData ED = null;
        private ModuleMode mode = ModuleMode.Learning;
        /// <summary>
        /// Open documents in the order they were opened; flpOffice shows the same controls.
        /// </summary>
        private List<OfficeApplication> lsOffice = new List<OfficeApplication>();
        /// <summary>
        /// Maps each open document to the step it was opened for; lookups by step scan the values.
        /// </summary>
        private Dictionary<OfficeApplication, Step> dicStep = new Dictionary<OfficeApplication, Step>();
        /// <summary>
        /// Document currently shown, or null when none is shown or it was removed.
        /// </summary>
        private OfficeApplication current = null;

        public frmMainPanel(ExamData ED, ModuleMode mode, string[] Parms)
        {
            InitializeComponent();
            this.ED = ED;
            this.mode = mode;
            Icon = Properties.Resources.LaborPro_icon;
            Text = ED.ExamName;

            // 測驗模式只能按完成交卷，不能逐題檢查
            btnCheck.Visible = mode != ModuleMode.Testing;
            btnFinish.Visible = mode == ModuleMode.Testing;
            btnVideo.Visible = btnLoad.Visible = btnBug.Visible = false;
            string sid = "";
            // Each option is split on '=': lines without '=' are skipped, keys ignore case and
            // values must be exactly "1", so "BTNVIDEO=1" shows the video button but
            // "btnvideo=true" hides it. A later option overrides an earlier one for the same key.
            foreach (string Parm in Parms)
            {
                string[] kv = Parm.Split('=');
                if (kv.Length < 2) continue;
                switch (kv[0].ToLower())
                {
                    case "btnfinish": btnFinish.Visible = kv[1] == "1"; break;
                    case "btnvideo": btnVideo.Visible = kv[1] == "1"; break;
                    case "btnload": btnLoad.Visible = kv[1] == "1"; break;
                    case "btnbug": btnBug.Visible = kv[1] == "1"; break;
                    case "sid": sid = kv[1]; break;
                }
            }

            // Only step nodes carry a Tag; question and category nodes have none. If several steps
            // match sid, the last one wins.
            TreeNode selected = null;
            foreach (Question q in ED.lsQuestion)
            {
                TreeNode qNode = tvSteps.Nodes.Add(q.QuestionName);
                foreach (Category c in q.lsCategory)
                {
                    TreeNode cNode = qNode.Nodes.Add(c.CategoryName);
                    foreach (Step s in c.lsSteps)
                    {
                        TreeNode sNode = cNode.Nodes.Add(s.StepName);
                        sNode.Tag = s;
                        if (sid != "" && s.StepId.ToLower() == sid.ToLower()) selected = sNode;
                    }
                }
            }
            // The event is static, so the handler is removed again in frmMainPanel_FormClosed;
            // otherwise a closed form would keep receiving results.
            CustomScript.OnCheckExamFinish += CustomScript_OnCheckExamFinish;
            FormClosed += frmMainPanel_FormClosed;
            // 選取時展開上層節點：BeginUpdate 中展開不捲動已畫出的節點（Mono 的捲動要等 X 伺服器回應，
            // 多機時由另一執行緒開啟本視窗，回應被主視窗的訊息迴圈取走，本視窗就停在開啟中）
            if (selected != null)
                Shown += delegate { tvSteps.BeginUpdate(); tvSteps.SelectedNode = selected; tvSteps.EndUpdate(); };
        }

        private void tvSteps_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Question and category nodes have no Step tag, so selecting them changes nothing.
            Step step = e.Node.Tag as Step;
            if (step == null) return;
            // br and closing p tags become line breaks, all other tags are removed, and entities
            // are decoded last. Example: "a<br/>b &amp; c" becomes "a", a new line, then "b & c".
            tbDesc.Text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(step.HTMLDesc, @"<br\s*/?>|</p>", Environment.NewLine, RegexOptions.IgnoreCase), "<[^>]+>", ""));
            // With no match, FirstOrDefault returns a default pair whose Key is null, so a new
            // document is created; otherwise the step's existing document is reused.
            OfficeApplication app = dicStep.FirstOrDefault(x => x.Value == step).Key;
            if (app == null)
            {
                // 試算表步驟（S、E）以 Excel 開啟，文書步驟（T、D）以 Word 開啟，其他以 PowerPoint 開啟
                switch (step.StepId.ToUpper().Substring(0, 1))
                {
                    case "S":
                    case "E":
                        app = new ucExcel(this);
                        break;
                    case "T":
                    case "D":
                        app = new ucWord(this);
                        break;
                    default:
                        app = new ucPowerPoint(this);
                        break;
                }
                // The new document is registered in all three places before it is opened, so
                // switchApplication can hide it later and dicStep[current] resolves.
                flpOffice.Controls.Add((Control)app);
                lsOffice.Add(app);
                dicStep.Add(app, step);
                // Only the first file name of the step is used, matched exactly against the exam
                // attachments; with no name or no match, an empty document of the chosen type is
                // opened.
                StepFile file = step.lsFileName.Count > 0 ? ED.lsAttachment.Find(f => f.FileName == step.lsFileName[0]) : null;
                if (file != null)
                    app.Open(file.Base64Data);
                else if (app is ucExcel)
                    ((ucExcel)app).OpenNew();
                else if (app is ucWord)
                    ((ucWord)app).OpenNew();
                else
                    ((ucPowerPoint)app).OpenNew();
            }
            switchApplication(app);
        }

        /// <summary>
        /// 切換到指定的文件：其他文件的編輯器收起來，這份文件的編輯器顯示出來。
        /// </summary>
        public void switchApplication(OfficeApplication app)
        {
            // Hides and saves every other document, so at most one editor stays visible;
            // getActiveEditor relies on this.
            foreach (OfficeApplication oa in lsOffice)
            {
                if (oa == app) continue;
                oa.Deactive();
                oa.SaveAndClose();
            }
            app.Active();
            app.Open();
            current = app;
        }

        /// <summary>
        /// 關閉文件頁籤（以 OfficeApplication 的 HashCode 識別）。
        /// </summary>
        public void RemoveOfficeCtrl(int HashCode)
        {
            // Matches the first open document whose GetHashCode equals the given value.
            OfficeApplication app = lsOffice.Find(x => x.GetHashCode() == HashCode);
            if (app == null) return;
            app.SaveAndClose();
            flpOffice.Controls.Remove((Control)app);
            lsOffice.Remove(app);
            dicStep.Remove(app);
            // Clearing current makes check, load, video and report act as if nothing is selected.
            if (current == app) current = null;
        }

        /// <summary>
        /// 目前顯示中的文件編輯器
        /// </summary>
        private AxEDOfficeLib.AxEDOffice getActiveEditor()
        {
            // Picks the first visible AxEDOffice in the editor area.
            return splitContainer2.Panel1.Controls.OfType<AxEDOfficeLib.AxEDOffice>().FirstOrDefault(x => x.Visible);
        }

        /// <summary>
        /// 評分目前的文件：存檔後由 CustomScript.CheckExam 評分（評分會關閉文件），評分後再開啟原檔繼續作答。
        /// </summary>
        private bool doCheck()
        {
            AxEDOfficeLib.AxEDOffice EDOffice = getActiveEditor();
            // Both a selected document and a visible editor are needed before grading.
            if (current == null || EDOffice == null)
            {
                MessageBox.Show(new Form() { TopMost = true }, "請先選擇要評分的題目。");
                return false;
            }
            Step step = dicStep[current];
            // The path is read before grading, because the document has to be reopened from it
            // afterwards.
            string path = EDOffice.GetDocumentFullName();
            frmOnloading progressForm = new frmOnloading();
            progressForm.Show();
            try
            {
                CustomScript.CheckExam(progressForm, 0, step.StepId, EDOffice);
            }
            catch (Exception ex)
            {
                // A grading error is only appended to LOG_Error.TXT with a time stamp and its
                // message; the method still continues and returns true.
                File.AppendAllLines(Application.StartupPath + "\\LOG_Error.TXT", new[]{
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "：" + Environment.NewLine + ex.Message + Environment.NewLine});
            }
            finally
            {
                // 測驗模式評分後本視窗隨即關閉（多機時連同執行緒，一秒後隱藏的計時器不會再跑），等待畫面立即關閉
                if (mode == ModuleMode.Testing) progressForm.Close();
                else progressForm.doHide();
            }
            // Reloads the saved file as Base64, the same form that attachments use.
            if (File.Exists(path))
                current.Open(Convert.ToBase64String(File.ReadAllBytes(path)));
            return true;
        }

        private void CustomScript_OnCheckExamFinish(List<ResultInfo> lsRI, string StepId)
        {
            // Wraps the results as a single step result, passing a copy of the list.
            frmShowLoadResult result = new frmShowLoadResult(new List<CustomScript.StepResult>() { new CustomScript.StepResult(StepId, new List<ResultInfo>(lsRI)) });
            // 測驗模式由「完成」評分，本視窗隨即關閉（多機時連同執行它的執行緒）：結果以對話框顯示到考生關閉為止
            if (mode == ModuleMode.Testing) result.ShowDialog(this);
            else result.Show(this);
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            doCheck();
        }

        /// <summary>
        /// 完成：評分目前的文件後結束。
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Finish grades only when a document is open, then always closes the form.
            if (current != null)
                doCheck();
            Close();
        }

        private void btnPower_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 載入已作答的檔案到目前的文件
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (current == null) return;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // The file filter follows the current document's type: xlsx for Excel, docx for
                // Word, pptx otherwise.
                ofd.Filter = current.getOfficeType() == OfficeType.Excel ? "*.xlsx|*.xlsx" : current.getOfficeType() == OfficeType.Word ? "*.docx|*.docx" : "*.pptx|*.pptx";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    current.Open(Convert.ToBase64String(File.ReadAllBytes(ofd.FileName)));
            }
        }

        /// <summary>
        /// 教學影片：VD 資料夾中以步驟代碼開頭的影片
        /// </summary>
        private void btnVideo_Click(object sender, EventArgs e)
        {
            // With no current step StepId is empty, and the message is shown even though "*" alone
            // would match every file.
            string StepId = current != null ? dicStep[current].StepId : "";
            string dir = Application.StartupPath + "\\VD\\";
            // Prefix match: step "S01" finds "S01.mp4" and also "S01b.avi".
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, StepId + "*") : new string[0];
            if (StepId == "" || files.Length == 0)
            {
                MessageBox.Show(new Form() { TopMost = true }, "找不到檔案，無法顯示影片。");
                return;
            }
            Form frmMovie = new Form() { Text = StepId, TopMost = true, Icon = Properties.Resources.LaborPro_icon, StartPosition = FormStartPosition.CenterScreen };
            FlowLayoutPanel flp = new FlowLayoutPanel() { Dock = DockStyle.Fill };
            foreach (string f in files)
                flp.Controls.Add(new uscMovie(Path.GetFileName(f), Path.GetFileNameWithoutExtension(f)));
            frmMovie.Controls.Add(flp);
            frmMovie.Show(this);
        }

        /// <summary>
        /// 問題回報：把目前的步驟與時間記在 LOG_Error.TXT
        /// </summary>
        private void btnBug_Click(object sender, EventArgs e)
        {
            // Logs the current step code, or an empty code when no document is open.
            string StepId = current != null ? dicStep[current].StepId : "";
            File.AppendAllLines(Application.StartupPath + "\\LOG_Error.TXT", new[]{
                DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "：問題回報 " + StepId + Environment.NewLine});
            MessageBox.Show(new Form() { TopMost = true }, "已記錄問題回報。");
        }

        private void frmMainPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            CustomScript.OnCheckExamFinish -= CustomScript_OnCheckExamFinish;
            // Saves and closes every open document when the window closes.
            foreach (OfficeApplication oa in lsOffice)
                oa.SaveAndClose();
        }
    }
}
