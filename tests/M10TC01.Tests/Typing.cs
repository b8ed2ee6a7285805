using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// 視窗測試共用一個 UI：測試類別不平行執行
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace M10TC01.Tests
{
    /// <summary>
    /// 看打模組測試共用：題庫放到程式資料夾的 QOOS 下，網站替身開在 App.config 指向的 127.0.0.1:18765，
    /// Drive 在模組顯示視窗時每 100 ms 執行一步操作。
    /// </summary>
    static class Typing
    {
        public const string GuidTC = "498e5fec-c73a-4467-9883-dfa2427b3306";
        public const string GuidTE = "535cda65-03fc-40ca-8771-fb87b110774b";
        public const string User = "0912345678*+-1234*+-小明";

        static readonly object gate = new object();
        static Process server;

        /// <summary>The web stand-in runs as its own process (as it does beside the programs); what it receives is kept in its uploads folder.</summary>
        public static string Uploads => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads");

        public static void Setup()
        {
            lock (gate)
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "QOOS"));
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QOOS"), "*.1dtx"))
                    File.Copy(f, Path.Combine(Application.StartupPath, "QOOS", Path.GetFileName(f)), true);
                // Files are copied on every call, before this early return.
                if (server != null)
                    return;
                server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServer.exe") + "\" 18765 18766")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                server.OutputDataReceived += (s, e) => { };
                server.BeginOutputReadLine();
                // Kill errors are swallowed, for example when the process has already exited.
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch { } };
                AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { server.Kill(); } catch { } };
                for (int i = 0; i < 100; i++)
                {
                    try { new System.Net.WebClient { Proxy = null }.DownloadString("http://127.0.0.1:18765/"); return; }
                    catch { System.Threading.Thread.Sleep(100); }
                }
            }
        }

        /// <summary>The newest file the stand-in kept whose name ends with name, written after since.</summary>
        public static string Kept(string name, DateTime since) =>
            Directory.Exists(Uploads) ? Directory.GetFiles(Uploads, "*" + name).Where(f => File.GetLastWriteTime(f) >= since)
                .OrderBy(f => f).Select(f => File.ReadAllText(f)).LastOrDefault() : null;

        /// <summary>
        /// Matches Form.Name, not the type name, and skips hidden forms.
        /// </summary>
        public static Form Open(string name) =>
            Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && f.Visible);

        /// <summary>run 顯示模組的視窗 (ShowDialog)；step 每 100 ms 在 UI 執行緒上跑一次，傳回 true 時停止。逾時則關閉所有視窗。</summary>
        public static T Drive<T>(Func<T> run, Func<bool> step, int timeoutMs = 40000)
        {
            // A WinForms timer ticks on the UI thread inside ShowDialog's message loop. busy drops
            // a tick that arrives while step is still running, and on timeout every open form is
            // closed so ShowDialog returns.
            Timer timer = new Timer { Interval = 100 };
            Stopwatch sw = Stopwatch.StartNew();
            bool busy = false;
            timer.Tick += (s, e) =>
            {
                if (busy) return;
                busy = true;
                try
                {
                    if (sw.ElapsedMilliseconds > timeoutMs)
                    {
                        timer.Stop();
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            f.Close();
                    }
                    else if (step())
                        timer.Stop();
                }
                finally { busy = false; }
            };
            timer.Start();
            try { return run(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Calls a private event handler (the PictureBox buttons have no PerformClick) after the tick returns.</summary>
        public static void Click(Control owner, string handler)
        {
            MethodInfo m = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // BeginInvoke queues the call so it runs after the current tick, with a null sender.
            owner.BeginInvoke(new Action(() => m.Invoke(owner, new object[] { null, EventArgs.Empty })));
        }

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }
}
