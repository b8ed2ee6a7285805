/*
 * Drives WinForms windows the way a user would. Run starts the first window on a background STA
 * thread, while a watcher thread polls Application.OpenForms every 150 ms. Each newly visible form
 * is handed to its own thread with BeginInvoke. Message boxes are read through private fields and
 * answered Yes or OK, and file dialogs get Files typed into the name box before Open is pressed.
 * Every other form goes to onForm until it returns true. At the end the watcher closes remaining
 * forms, and Run rethrows the first captured exception or throws a timeout listing messages and
 * thread errors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace _1TSeries.Tests
{
    /// <summary>
    /// 以使用者的方式操作視窗：在 STA 執行緒上跑訊息迴圈，定時看有哪些新視窗出現；
    /// 訊息方塊記下內容並按「是/確定」，開檔對話框填入 Files 的檔案並按開啟，其餘交給 onForm。
    /// </summary>
    class Ui
    {
        /// <summary>
        /// Text of each answered message box, in order. Each Ui instance keeps its own list, unlike
        /// ThreadErrors, which is shared by every run in the process.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>視窗事件中未處理的例外 (WinForms 的 ThreadException)</summary>
        public static readonly List<Exception> ThreadErrors = new List<Exception>();

        /// <summary>
        /// The static constructor registers the handler once per process; additions are made under
        /// a lock because windows may run on different threads.
        /// </summary>
        static Ui()
        {
            // 測試行程沒有進入點組件，Form1_Load 讀版本號 (Assembly.GetEntryAssembly()) 時拋出；
            // 未處理時 Mono 會結束訊息迴圈，這裡記下後繼續，與 Windows 的預設對話框相同。
            Application.ThreadException += (s, e) => { lock (ThreadErrors) ThreadErrors.Add(e.Exception); };
        }
        /// <summary>下一個開檔對話框要選的檔案 (完整路徑)</summary>
        public string[] Files = new string[0];
        /// <summary>
        /// Holds the first exception from start or from a window handler; later exceptions are
        /// dropped by the ?? assignment.
        /// </summary>
        Exception error;

        /// <summary>start 在 STA 執行緒上開啟第一個視窗；onForm 對每個新出現的視窗呼叫一次 (在該視窗的執行緒上)，傳回 true 即結束；
        /// 或 start 返回 (視窗自行關閉) 時 until 成立即結束。</summary>
        public void Run(Action start, Func<Form, bool> onForm, int timeoutMs = 90000, Func<bool> until = null)
        {
            // Set by whichever of the start thread, a window handler or Run itself finishes first.
            // The watcher loop and the closing of forms both key off it.
            bool done = false;
            // 先前的測試留下還開著的視窗不算
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // 監看在自己的執行緒上：程式的 UI 執行緒常以 Join 等候另一個 STA 執行緒上的視窗
            var watcher = new Thread(() =>
            {
                while (!done)
                {
                    Thread.Sleep(150);
                    List<Form> forms;
                    // OpenForms can change while it is copied from this thread; a failed copy is
                    // just retried on the next poll.
                    try { forms = Application.OpenForms.Cast<Form>().ToList(); } catch { continue; }
                    foreach (Form f in forms)
                    {
                        try
                        {
                            // Forms without a handle, or not yet visible, are not added to seen,
                            // so they are looked at again on later polls.
                            if (seen.Contains(f) || !f.IsHandleCreated || !f.Visible) continue;
                            seen.Add(f);
                            f.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    string type = f.GetType().FullName;
                                    // Type names containing MessageBox or CommonDialog select the
                                    // built-in handlers. onForm is skipped once done is set, so it
                                    // never runs after the run has ended.
                                    if (type.Contains("MessageBox"))
                                        Answer(f);
                                    else if (type.Contains("CommonDialog"))
                                        Choose(f);
                                    else if (!done && onForm(f))
                                        done = true;
                                }
                                catch (Exception ex) { error = error ?? ex; done = true; }
                            }));
                        }
                        catch { }
                    }
                }
                // 結束：關閉所有還開著的視窗
                for (int i = 0; i < 50 && Application.OpenForms.Count > 0; i++)
                {
                    // This makes up to 50 rounds 200 ms apart, about 10 seconds in all. Each round
                    // asks every open form to close on its own thread.
                    try { foreach (Form o in Application.OpenForms.Cast<Form>().ToList()) o.BeginInvoke(new Action(o.Close)); } catch { }
                    Thread.Sleep(200);
                }
            }) { IsBackground = true };
            watcher.Start();
            var t = new Thread(() =>
            {
                try { start(); }
                catch (Exception ex) { error = error ?? ex; }
                // until is checked only after start returns. Without it, a window that closes on
                // its own leaves done false, and Run then throws TimeoutException.
                if (until != null && until()) done = true;
            });
            // WinForms needs an STA thread for dialogs such as the file dialog.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            Stopwatch sw = Stopwatch.StartNew();
            while (!done && t.IsAlive && sw.ElapsedMilliseconds < timeoutMs) Thread.Sleep(100);
            // Success is captured before done is forced to true; forcing it stops the watcher loop
            // and starts the closing of leftover forms.
            bool finished = done;
            done = true;
            // The joins are bounded, so a hung window thread cannot block the test forever.
            t.Join(10000);
            watcher.Join(15000);
            // A captured exception is reported ahead of the timeout, even when both happened.
            if (error != null) throw new Exception("UI run failed", error);
            if (!finished) throw new TimeoutException("no expected window; messages: " + string.Join(" | ", Messages) + "; errors: " + string.Join(" | ", ThreadErrors.Select(x => x.Message)));
        }

        void Answer(Form box)
        {
            // The text and the button set are read from the dialog's non-public fields msgbox_text
            // and msgbox_buttons.
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            lock (Messages) Messages.Add(text);
            var buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // YesNo and YesNoCancel get Yes, and every other button set gets OK. Setting
            // DialogResult closes the modal box.
            box.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
        }

        /// <summary>Mono 的開檔對話框：檔名欄填入完整路徑 (多選時各加引號)，按開啟</summary>
        void Choose(Form dlg)
        {
            var all = All(dlg).ToList();
            // The first editable (DropDown) combo box in the dialog is taken to be the file-name
            // box.
            ComboBox name = all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            // One file goes in unquoted. Several files are each quoted and joined by spaces, so a
            // and b become "a" "b".
            name.Text = Files.Length == 1 ? Files[0] : string.Join(" ", Files.Select(f => "\"" + f + "\""));
            all.OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
        }

        /// <summary>
        /// Walks the tree depth-first, each control before its children.
        /// </summary>
        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>使用者點一下控制項 (引發 Click 事件)</summary>
        public static void Click(Control c) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>
        /// Matches public or non-public instance fields by name and casts the value to T. A missing
        /// name throws.
        /// </summary>
        public static T Get<T>(object form, string field) =>
            (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        /// <summary>XVFB 下截圖 (SCREENSHOTS 環境變數指定資料夾時)</summary>
        public static void Shot(string name)
        {
            string dir = Environment.GetEnvironmentVariable("SCREENSHOTS");
            // Without the SCREENSHOTS variable nothing happens.
            if (string.IsNullOrEmpty(dir)) return;
            // DoEvents lets pending paints finish before the screen is captured.
            Application.DoEvents();
            Directory.CreateDirectory(dir);
            // Process.Start can return null, hence the ?. before the wait; the wait is capped at
            // 10 seconds.
            Process.Start(new ProcessStartInfo("import", "-window root \"" + Path.Combine(dir, name + ".png") + "\"") { UseShellExecute = false })?.WaitForExit(10000);
        }
    }
}
