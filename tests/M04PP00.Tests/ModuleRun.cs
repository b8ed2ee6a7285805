using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TORSALIO.SelleVan.M04PP00;

namespace M04PP00.Tests
{
    // 以 1CSeries 的方式呼叫 M04PP00.Start；視窗開啟後 step 每 0.2 秒扮演一次考生，傳回 true 表示做完。
    internal static class ModuleRun
    {
        public const string Guid = "436c056b-4a8e-4e1f-842d-56e8bc8e4333";

        // 視窗事件中的例外（例如 Linux 上沒有的 Windows API）記在這裡，流程繼續
        public static readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();

        static ModuleRun()
        {
            Application.ThreadException += (s, e) => Errors.Add(e.Exception);
            // 題庫放在程式資料夾的 QOOS 下（測試時程式資料夾是測試主機的資料夾）
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "QOOS"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QOOS"), "*.1dtx"))
                File.Copy(f, Path.Combine(Application.StartupPath, "QOOS", Path.GetFileName(f)), true);
        }

        public static string Start(string args, Func<mainPanel, bool> step, string learner = "T*s01")
        {
            Form host = new Form();
            Timer timer = new Timer { Interval = 200 };
            int ticks = 0;
            bool done = false;
            timer.Tick += (s, e) =>
            {
                if (++ticks > 300)
                {
                    timer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList()) f.Close();
                    return;
                }
                if (!done) done = step(Application.OpenForms.OfType<mainPanel>().FirstOrDefault());
            };
            timer.Start();
            try
            {
                return new TORSALIO.SelleVan.M04PP00.M04PP00().Start(host, Guid, learner, "", args);
            }
            finally
            {
                timer.Stop();
                host.Dispose();
            }
        }

        public static ucQuestionBar1 Bar(mainPanel panel)
        {
            return panel.splitContainer1.Panel2.Controls.OfType<ucQuestionBar1>().First();
        }

        public static string Decode(string result)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(result));
        }
    }
}
