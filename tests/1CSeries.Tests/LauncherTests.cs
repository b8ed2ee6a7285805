/*
 * Tests for the launcher assembly. The first test copies the host's output folder into the program
 * folder, shows the launcher, selects the subject whose entry starts with "SF061" and presses
 * Start. Meanwhile a timer acts as the candidate: it edits the opened workbook and presses CHECK,
 * and the result label must end with the returned score. The second test compiles a tiny assembly
 * whose file version carries a chosen major number and registers it as winword.exe under the
 * current user's App Paths key. It then calls CheckOfficeVersion.CheckVersion through reflection
 * and checks both the result and the YourVersion field.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using M04EP160.Tests;
using TORSALIO.SelleVan.M04EP160;
using Xunit;

namespace _1CSeries.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// CheckOfficeVersion is looked up by its full name in this assembly, so the test needs no
        /// compile-time reference to that type.
        /// </summary>
        private static readonly Assembly Launcher = typeof(CSeries.CSeries).Assembly;

        // 啟動程式從 subjects.xml 的科目記錄載入模組，考生改好附件、按下 CHECK 交卷後顯示模組傳回的成績
        [Fact]
        public void StartsASubjectFromItsRecordAndShowsItsScore()
        {
            // 啟動程式在程式資料夾找 subjects.xml、模組與題庫；測試時程式資料夾是測試主機的資料夾
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Every file under the host folder, recursively, is copied to the same relative path
            // under Application.StartupPath.
            foreach (string f in Directory.GetFiles(bin, "*.*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(Application.StartupPath, f.Substring(bin.Length).TrimStart('/'));
                // The test is a substring test on the whole target path, so any path containing
                // "Tests" or "xunit" anywhere is skipped.
                if (target.Contains("Tests") || target.Contains("xunit")) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // A .dll already present at the target is kept. Any other file, and any .dll still
                // missing, is copied with overwrite.
                if (!File.Exists(target) || Path.GetExtension(f) != ".dll") File.Copy(f, target, true);
            }
            using (CSeries.CSeries launcher = new CSeries.CSeries())
            {
                launcher.Show();
                // This is a WinForms timer, so Tick runs on the UI thread only while messages are
                // pumped. Here that happens during btnStart.PerformClick, which returns only after
                // the subject ends.
                Timer candidate = new Timer { Interval = 300 };
                bool finished = false;
                candidate.Tick += (s, e) =>
                {
                    // 考生作答：附件開啟後以正確的活頁簿取代它 (e1101 通過)，再按下題目列的 CHECK
                    mainPanel panel = Application.OpenForms.OfType<mainPanel>().FirstOrDefault(f => f.Visible);
                    // Ticks before the panel is visible, before Excel has an active workbook, or
                    // while isDoingSize is set are simply retried 300 ms later.
                    if (panel == null || panel.oExcel.ActiveWorkbook == null || panel.isDoingSize || finished) return;
                    // The flag is set before the workbook is written and CHECK is queued, so later
                    // ticks return at once and the answer is given only once.
                    finished = true;
                    Xlsx.Write(panel.oExcel.ActiveWorkbook.FullName, "訂單付款狀態", "FF0070C0", "E1=金額結清");
                    ucQuestionBar1 bar = panel.splitContainer1.Panel2.Controls.OfType<ucQuestionBar1>().First();
                    // BeginInvoke queues doCheckYo to run after this Tick handler returns rather
                    // than nested inside it.
                    bar.BeginInvoke((MethodInvoker)bar.doCheckYo);
                };
                candidate.Start();
                // FindIndex yields -1 when no entry starts with "SF061", which leaves no subject
                // selected.
                launcher.lbSubject.SelectedIndex = launcher.lbSubject.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("SF061"));
                launcher.btnStart.PerformClick();

                candidate.Stop();
                // The suffix contains two spaces before the score label, and the score must be
                // exactly 10.
                Assert.EndsWith("SGA061  成績：10", launcher.lbResult.Text);
            }
        }

        // CheckVersion：科目年份與安裝的 Office 年份都已知且不同時才不通過
        [Theory]
        [InlineData("D031", 14, false, "(2010)")]
        [InlineData("D001", 14, true, "(2010)")]
        [InlineData("D061", 14, true, "(2010)")]
        [InlineData("T101", 14, true, "")]
        public void CheckVersionFailsOnlyWhenBothYearsAreKnownAndDiffer(string subject, int wordMajor, bool expected, string yourVersion)
        {
            // Each major number gets its own file, for example winword14.dll in the temp folder.
            string word = Path.Combine(Path.GetTempPath(), "winword" + wordMajor + ".dll");
            CompilerResults cr = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                new CompilerParameters { OutputAssembly = word },
                "[assembly: System.Reflection.AssemblyFileVersion(\"" + wordMajor + ".0.0.0\")] class W {}");
            // A compile failure stops the test here instead of surfacing later as a confusing
            // version result.
            Assert.Empty(cr.Errors);
            // The default value of this key points at the compiled file; that file is what
            // CheckVersion is expected to find as the installed Word.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe"))
                key.SetValue("", word);
            try
            {
                object check = Activator.CreateInstance(Launcher.GetType("CSeries.CheckOfficeVersion"));
                // With major 14, D031 fails while D001 and D061 pass. T101 passes and leaves
                // YourVersion empty.
                Assert.Equal(expected, (bool)check.GetType().GetMethod("CheckVersion").Invoke(check, new object[] { subject }));
                Assert.Equal(yourVersion, (string)check.GetType().GetField("YourVersion").GetValue(check));
            }
            finally
            {
                // Removing the key in finally keeps a failed assertion from leaving it for later
                // runs.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe");
            }
        }
    }
}
