using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04EP160;

namespace M04EP160.Tests
{
    // 以 1CSeries 的方式呼叫模組的 Start，視窗開啟後由 step 扮演考生（每 0.2 秒呼叫一次，傳回 true 表示完成）。
    internal static class ModuleRun
    {
        /// <summary>
        /// Runs once, before the first use of ModuleRun.
        /// </summary>
        static ModuleRun()
        {
            // 題庫隨模組放在程式資料夾的 QOOS 下（測試時程式資料夾是測試主機的資料夾）
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "QOOS"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QOOS"), "*.1dtx"))
                File.Copy(f, Path.Combine(Application.StartupPath, "QOOS", Path.GetFileName(f)), true);
        }

        public static string Start(Func<Form, object[], string> start, object[] args, Func<mainPanel, bool> step)
        {
            // The host form is passed to Start as its owner and disposed once Start returns.
            Form host = new Form();
            Timer timer = new Timer { Interval = 200 };
            int ticks = 0;
            bool done = false;
            timer.Tick += (s, e) =>
            {
                ticks++;
                mainPanel panel = Application.OpenForms.OfType<mainPanel>().FirstOrDefault();
                // 300 ticks × 200 ms = 60 s timeout, after which every window except host is
                // closed so Start returns and the asserts fail.
                if (ticks > 300)
                {
                    // 逾時：關閉所有視窗，讓 Start 結束
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList()) f.Close();
                    return;
                }
                // After step reports done it is not called again while windows close.
                if (done) return;
                done = step(panel);
            };
            timer.Start();
            try
            {
                return start(host, args);
            }
            finally
            {
                timer.Stop();
                host.Dispose();
            }
        }

        public static ucQuestionBar1 Bar(mainPanel panel)
        {
            // First throws if the panel has no ucQuestionBar1 in Panel2.
            return panel.splitContainer1.Panel2.Controls.OfType<ucQuestionBar1>().First();
        }

        public static string Decode(string result)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(result));
        }
    }
}
