/*
 * Checks that load mode asks before grading a workbook that lacks the expected sheet. Grade starts
 * a 200 ms timer that finds the box by its title, records the box's control texts into asked and
 * answers with the given result, then runs Start with the file in the first slot. The test grades
 * the same file twice, answering yes and then no. It checks that the box appears each time and
 * that a no answer yields an empty reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TORSALIO.Security;
using TORSALIO.SelleVan.Modules;
using Xunit;

namespace M02WP001.Tests
{
    /// <summary>
    /// 找不到「n-m-OK」工作表時，載入評分先詢問是否仍要評分；答「是」才產生成績。
    /// </summary>
    public class MissingSheetTests
    {
        static string Grade(string file, DialogResult answer, List<string> asked)
        {
            ClsPublicTT.IP_Port = "127.0.0.1:5000";
            ClsPublicTT.Eid = "E1";
            ClsPublicTT.Sid = "S1";
            ClsPublicTT.Tid = "T1";
            ClsPublicTT.GroupCode = "";
            // The timer starts before Start because the box has to be answered while Start is
            // still running.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "找不到工作表");
                if (box != null)
                {
                    // Joining every control's Text gives one entry per tick that sees the box,
                    // which the Single and Count checks below rely on.
                    asked.Add(string.Concat(box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            List<string> s = new List<string> { file, "", "", "", "" };
            string root = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(s), DataCryptor.getSHA256("<ROOT_KEY>")));
            try
            {
                return new TORSALIO.SelleVan.Modules.M02WP001().Start(null, "7e60b95e-1a2a-4669-90af-f93c46c0a6f9", "user*pwd", "T0011", "mode=load",
                    "q=0,tn=王小明,ti=A12345678,Root=" + root + ",company=zendetro");
            }
            finally
            {
                // finally stops the timer even if Start throws, so it cannot answer a box raised
                // by a later test.
                timer.Stop();
            }
        }

        [Fact]
        public void MissingSheetAsksBeforeGrading()
        {
            // 1-1 的工作表名稱打錯
            string file = OfficeFiles.Xlsx(Path.Combine(LoadModeTests.Dir("missing"), "1-1.xlsx"), "1-1", new[] { new[] { "A1", "姓名" } });
            List<string> asked = new List<string>();
            string xml = Grade(file, DialogResult.Yes, asked);
            Assert.Single(asked);
            Assert.Contains(XDocument.Parse(xml).Descendants("errmsg"), e => (string)e.Attribute("value") == "找不到【1-1-OK】之工作表");

            // 答「否」時不產生成績，也不沿用上一次的成績
            Assert.Equal("", Grade(file, DialogResult.No, asked));
            // asked is shared by both calls, so a count of 2 shows the no run asked as well.
            Assert.Equal(2, asked.Count);
        }
    }
}
