/*
 * Reads the subject list from subjects.xml beside the executable into lsSubject and the list box
 * in the same order, so a selected row index is also the index of its SubjectData. StartSubject
 * runs the version check and then loads the subject's module assembly by reflection. It hands the
 * module this window and an argument array, then routes the string the module returns to a message
 * box or to ShowResult. CSeries_Load must run before a start click can find any subjects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TORSALIO.Core;
using _1CSeries.Properties;

namespace CSeries
{
    // 認證系統主畫面：列出 subjects.xml 中的科目，檢查 Office 版本後載入該科目的模組，
    // 以 Start(Form, params object[]) 開始測驗，再顯示模組傳回的成績。
    public class CSeries : Form
    {
        private readonly List<SubjectData> lsSubject = new List<SubjectData>();
        public ListBox lbSubject = new ListBox();
        public Button btnStart = new Button();
        public Label lbResult = new Label();

        public CSeries()
        {
            Text = "認證系統";
            Icon = Resources._1C_IMT_GTC;
            BackgroundImage = Resources._02_bg;
            ClientSize = new Size(640, 420);
            lbSubject.SetBounds(20, 20, 380, 300);
            btnStart.SetBounds(420, 20, 180, 40);
            btnStart.Text = "開始測驗";
            // Does nothing while no row is selected (SelectedIndex is -1); the returned string is
            // dropped because StartSubject already displays it.
            btnStart.Click += (s, e) => { if (lbSubject.SelectedIndex >= 0) StartSubject(lbSubject.SelectedIndex); };
            lbResult.SetBounds(20, 330, 600, 80);
            Controls.AddRange(new Control[] { lbSubject, btnStart, lbResult });
            Load += CSeries_Load;
        }

        private void CSeries_Load(object sender, EventArgs e)
        {
            // The returned value is not checked, so loading continues whether or not the check
            // succeeds.
            ClsPublic.CheckInternet();
            XmlDocument xd = new XmlDocument();
            // The path comes from Application.StartupPath, so the file is read from the
            // executable's folder whatever the current directory is; a missing file makes Load
            // throw.
            xd.Load(Path.Combine(Application.StartupPath, "subjects.xml"));
            // Each <subject> element at any depth becomes one entry; absent attributes come back
            // from GetAttribute as empty strings, not null.
            foreach (XmlElement s in xd.SelectNodes("//subject"))
            {
                lsSubject.Add(new SubjectData(s.GetAttribute("id"), s.GetAttribute("name"), s.GetAttribute("args"),
                    s.GetAttribute("module"), s.GetAttribute("instance"), s.GetAttribute("guid")));
                lbSubject.Items.Add(s.GetAttribute("id") + "  " + s.GetAttribute("name"));
            }
        }

        // 開始指定科目的測驗，傳回模組的結果
        internal string StartSubject(int index)
        {
            SubjectData sd = lsSubject[index];
            CheckOfficeVersion cov = new CheckOfficeVersion();
            if (!cov.CheckVersion(sd.getSubjectID()))
            {
                MessageBox.Show("您的 Office 版本" + cov.YourVersion + "與本科目的版本" + cov.SubjectVersion + "不符，無法進行測驗。");
                return "";
            }
            // The assembly is loaded from the executable's folder by file name, and CreateInstance
            // builds the type named by the subject through its parameterless constructor.
            Assembly asm = Assembly.LoadFrom(Path.Combine(Application.StartupPath, sd.getModuleFileName()));
            object module = asm.CreateInstance(sd.getInstanceName());
            // The GUID always comes first, then each '|'-separated piece of the sample data: "a|b"
            // gives {guid, "a", "b"}, and an empty sample string still adds one empty piece.
            List<object> args = new List<object> { sd.getGUID() };
            args.AddRange(sd.getSampleData().Split('|'));
            // Start is looked up by its exact (Form, object[]) signature, so every argument
            // travels inside the single object[] parameter.
            MethodInfo start = module.GetType().GetMethod("Start", new Type[] { typeof(Form), typeof(object[]) });
            string result = (string)start.Invoke(module, new object[] { this, args.ToArray() });
            // Results starting with ERROR or errormsg are shown raw, an empty string shows
            // nothing, and anything else is parsed as a score report.
            if (result.StartsWith("ERROR") || result.StartsWith("errormsg"))
                MessageBox.Show(result);
            else if (result != "")
                ShowResult(result);
            return result;
        }

        // 顯示模組傳回的結果 XML (可能以 base64 傳回)：科目與成績
        private void ShowResult(string result)
        {
            // Text that does not start with '<' after leading whitespace is treated as base64 of
            // UTF-8 XML and is decoded first.
            if (!result.TrimStart().StartsWith("<"))
                result = Encoding.UTF8.GetString(Convert.FromBase64String(result));
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(result);
            XmlElement root = xd.DocumentElement;
            lbResult.Image = Resources.rpt_01_bg_ScoreReport;
            // Prefers the root's totalscores attribute and falls back to score when it is absent.
            lbResult.Text = root.GetAttribute("subjectname") + " " + root.GetAttribute("subjectid") + "  成績：" + (root.HasAttribute("totalscores") ? root.GetAttribute("totalscores") : root.GetAttribute("score"));
        }
    }
}
