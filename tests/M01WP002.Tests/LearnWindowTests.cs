/*
 * Drives learn mode end to end with a WinForms timer that acts as the user every 300 ms while
 * Start has the panel open. The first tick that finds the panel selects a step node and clicks the
 * check button. When the result form appears, its second-column texts are captured and the form is
 * closed, and a later tick closes the panel so Start returns. The question bank files are copied
 * into the startup folder first so the module can find them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace M01WP002.Tests
{
    /// <summary>
    /// 練習模式：Start(mode=learn) 開啟 frmMainPanel，選步驟、評分，結果顯示在 frmShowResult
    /// </summary>
    public class LearnWindowTests
    {
        [Fact]
        public void LearnModeChecksTheOpenDocument()
        {
            // 題庫隨模組放在程式資料夾的 QOOS 下
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "QOOS"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "tmp"));
            // Copies every .1dtx file from the test output's QOOS folder, overwriting any existing
            // copy, into the startup path's QOOS folder.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QOOS"), "*.1dtx"))
                File.Copy(f, Path.Combine(Application.StartupPath, "QOOS", Path.GetFileName(f)), true);

            string[] shown = null;
            // step keeps the click to one tick. shown stays null until the result form has been
            // read, which stops the closing branch from firing before grading is done.
            int step = 0;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form panel = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "frmMainPanel");
                Form result = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "frmShowResult");
                if (result != null)
                {
                    // Column 1 of each result row holds the texts the assertions search.
                    shown = ((ListView)result.Controls.Find("lvResult", true)[0]).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    result.Close();
                }
                else if (panel != null && step == 0)
                {
                    step = 1;
                    TreeView tv = (TreeView)panel.Controls.Find("tvSteps", true)[0];
                    // 題組一 → 文書處理 → 完整文件（W01C03）
                    tv.SelectedNode = tv.Nodes[0].Nodes[1].Nodes[2];
                    ToolStrip ts = (ToolStrip)panel.Controls.Find("tsMain", true)[0];
                    // BeginInvoke queues the click so this tick handler returns first; the result
                    // form it opens is picked up on a later tick.
                    panel.BeginInvoke(new Action(() => ts.Items["btnCheck"].PerformClick()));
                }
                else if (panel != null && shown != null)
                {
                    timer.Stop();
                    panel.Close();
                }
            };
            timer.Start();

            string ret = new TORSALIO.SelleVan.Modules.M01WP002().Start(null, "4811a593-e59f-456e-80eb-12543229bbac", "user*pwd", "T0001", "mode=learn");

            Assert.Equal("", ret);
            Assert.NotNull(shown);
            // 題庫附件只有一段文字：頁數檢查（Word 統計頁數）與段落數檢查都扣分
            Assert.Contains(shown, t => t.Contains("文件頁數不正確"));
            Assert.Contains(shown, t => t.Contains("段落數不正確"));
        }
    }
}
