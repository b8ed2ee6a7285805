using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace _1CSeries.Tests
{
    public class LauncherTests
    {
        private static readonly Assembly Launcher = typeof(CSeries.CSeries).Assembly;

        // 啟動程式從 subjects.xml 的科目記錄載入模組，考生按下 CHECK 交卷後顯示模組傳回的成績
        [Theory]
        [InlineData("PF001", "GTCPFA001  成績：0")]
        [InlineData("SF061", "SGA061  成績：0")]
        [InlineData("SF001", "  成績：0")]
        [InlineData("DF061", "DGA061  成績：0")]
        [InlineData("GTC101", "GTCTC001  成績：0", "DoFinish")]
        [InlineData("GEC101", "GTCTC001  成績：0", "DoFinish")]
        public void StartsAModuleFromItsSubjectRecordAndShowsItsResult(string subject, string shown, string finish = "doCheckYo")
        {
            // 啟動程式在程式資料夾找 subjects.xml、模組與題庫；測試時程式資料夾是測試主機的資料夾
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string f in Directory.GetFiles(bin, "*.*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(Application.StartupPath, f.Substring(bin.Length).TrimStart('/'));
                if (target.Contains("Tests") || target.Contains("xunit")) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (!File.Exists(target) || Path.GetExtension(f) != ".dll") File.Copy(f, target, true);
            }
            using (CSeries.CSeries launcher = new CSeries.CSeries())
            {
                launcher.Show();
                Assert.Contains(launcher.lbSubject.Items.Cast<string>(), s => s.StartsWith(subject));

                Timer candidate = new Timer { Interval = 300 };
                bool finished = false;
                candidate.Tick += (s, e) =>
                {
                    // 打字測驗結束時的時間到視窗，考生按下確定
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "frmTimeout").ToList()) f.Close();
                    // 考生直接交卷：找到模組的測驗視窗，按下題目列的 CHECK (打字測驗為結束)
                    Form panel = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "mainPanel" && f.Visible);
                    Control bar = panel == null ? null : Find(panel, "ucQuestionBar1");
                    if (bar == null || finished) return;
                    finished = true;
                    bar.BeginInvoke((MethodInvoker)(() => bar.GetType().GetMethod(finish).Invoke(bar, null)));
                };
                candidate.Start();
                launcher.lbSubject.SelectedIndex = launcher.lbSubject.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(subject));
                launcher.btnStart.PerformClick();

                candidate.Stop();
                Assert.EndsWith(shown, launcher.lbResult.Text);
            }
        }

        private static Control Find(Control parent, string typeName)
        {
            foreach (Control c in parent.Controls)
            {
                Control found = c.GetType().Name == typeName ? c : Find(c, typeName);
                if (found != null) return found;
            }
            return null;
        }

        // CheckVersion：科目年份與安裝的 Office 年份都已知且不同時才不通過
        [Theory]
        [InlineData("D031", 14, false, "(2010)")]
        [InlineData("D001", 14, true, "(2010)")]
        [InlineData("D061", 14, true, "(2010)")]
        [InlineData("T101", 14, true, "")]
        public void CheckVersionFailsOnlyWhenBothYearsAreKnownAndDiffer(string subject, int wordMajor, bool expected, string yourVersion)
        {
            string word = Path.Combine(Path.GetTempPath(), "winword" + wordMajor + ".dll");
            CompilerResults cr = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                new CompilerParameters { OutputAssembly = word },
                "[assembly: System.Reflection.AssemblyFileVersion(\"" + wordMajor + ".0.0.0\")] class W {}");
            Assert.Empty(cr.Errors);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe"))
                key.SetValue("", word);
            try
            {
                object check = Activator.CreateInstance(Launcher.GetType("CSeries.CheckOfficeVersion"));
                Assert.Equal(expected, (bool)check.GetType().GetMethod("CheckVersion").Invoke(check, new object[] { subject }));
                Assert.Equal(yourVersion, (string)check.GetType().GetField("YourVersion").GetValue(check));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe");
            }
        }
    }
}
