/*
 * Runs learn mode with a step id so that the panel opens the candidate's workbook as a tile, then
 * plays the candidate with a 300 ms timer. Once a tile exists, the timer overwrites the tile's
 * file with a prepared workbook and invokes the panel's private check handler by reflection. The
 * result form's third-column texts are captured and that form is closed, after which the panel is
 * closed so Start can return. The prepared workbook gets every header right except F1, so only
 * that header's message is expected.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace M02WP001.Tests
{
    /// <summary>
    /// 學習模式（job 6）：Start(mode=learn) 開啟 frmMainPanel，sid 指定的步驟以 Excel 頁籤開啟；
    /// 考生的檔案存檔後按「檢查」，結果顯示在 frmShowLoadResult。
    /// </summary>
    public class LearnWindowTests
    {
        [Fact]
        public void LearnModeChecksTheCandidatesFile()
        {
            // 題庫隨模組放在程式資料夾的 QOOS 下
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "QOOS"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "tmp"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QOOS"), "*.1dtx"))
                File.Copy(f, Path.Combine(Application.StartupPath, "QOOS", Path.GetFileName(f)), true);

            string[] headers = { "班級", "事假", "病假", "公假", "曠課", "到課率", "名次" };
            // Titles go into row 1 starting at A; index 5 (F1) gets a different title, so that
            // header check fails while A1 still passes.
            string answer = OfficeFiles.Xlsx(Path.Combine(LoadModeTests.Dir("learn"), "answer.xlsx"), "1-2-OK",
                headers.Select((t, i) => new[] { (char)('A' + i) + "1", i == 5 ? "出席率" : t }).ToArray());

            string[] shown = null;
            // checkedOnce keeps the file swap and the check to a single tick.
            bool checkedOnce = false;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form panel = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "frmMainPanel");
                Form result = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "frmShowLoadResult");
                if (result != null)
                {
                    // Column 2 of each result row holds the message texts matched by the
                    // assertions below.
                    shown = ((ListView)result.Controls.Find("lvResult", true)[0]).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
                    result.Close();
                }
                else if (panel != null && !checkedOnce)
                {
                    FlowLayoutPanel tiles = (FlowLayoutPanel)panel.Controls.Find("flpOffice", true)[0];
                    // The tile appears some time after the panel opens, so ticks return early and
                    // retry until it exists.
                    if (tiles.Controls.Count == 0) return;
                    checkedOnce = true;
                    // 考生作答：編輯器中的檔案換成作答的活頁簿
                    string doc = (string)tiles.Controls[0].GetType().GetField("Filename").GetValue(tiles.Controls[0]);
                    // Backslashes in the stored path are replaced with forward slashes before
                    // copying, so the path resolves where / is the separator.
                    File.Copy(answer, doc.Replace('\\', '/'), true);
                    // btnCheck_Click is non-public, so it is looked up with NonPublic | Instance
                    // and called with the panel as sender.
                    MethodInfo check = panel.GetType().GetMethod("btnCheck_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                    // BeginInvoke runs the check after this tick returns; the result form it opens
                    // is read on a later tick.
                    panel.BeginInvoke(new Action(() => check.Invoke(panel, new object[] { panel, EventArgs.Empty })));
                }
                else if (panel != null && shown != null)
                {
                    timer.Stop();
                    panel.Close();
                }
            };
            timer.Start();

            string ret = new TORSALIO.SelleVan.Modules.M02WP001().Start(null, "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", "user*pwd", "T0011", "mode=learn",
                "sid=S1201,tn=王小明,ti=A12345678,btnfinish=0,btnvideo=0,btnload=0,btnbug=0,company=zendetro");

            Assert.Equal("", ret);
            Assert.NotNull(shown);
            Assert.Contains("報表需含「到課率」之欄位標題", shown);
            Assert.DoesNotContain("報表需含「班級」之欄位標題", shown);
        }
    }
}
