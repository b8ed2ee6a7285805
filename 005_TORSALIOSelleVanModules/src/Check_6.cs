/*
 * Grades test group six by overriding the group-specific members of Check_2. These are the group
 * number, the grading classes for each sheet and attachment, which attachment is landscape, the
 * date placement with a weekday, and the footer layout. The checkAfterClose flow and the shared
 * layout checks are inherited unchanged.
 */
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules.Check6;
using System.Collections.Generic;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 題組六的評分入口：流程同 Check_2，工作表「6-x-OK」交給 Check_S6x，文書附件交給 Check_W6x。
    /// </summary>
    public class Check_6 : Check_2
    {
        /// <summary>
        /// Makes the all-files step D6001, the file names 6-x.docx and the header label 題組六.
        /// </summary>
        protected override int Group { get { return 6; } }

        protected override List<ResultInfo> checkSheet(string id, TORSALIONode workbook)
        {
            switch (id.Substring(0, 3))
            {
                case "s60": return Check_S60.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "6-0-OK"));
                case "s61": return Check_S61.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "6-1-OK"));
                case "s62": return Check_S62.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "6-2-OK"));
                // In this group, s63 is the chart sheet.
                case "s63": return Check_S63.Check(id, TORSALIONodeHelper.SearchChartbyname(workbook, "6-3-OK"));
                case "s64": return Check_S64.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "6-4-OK"));
            }
            return null;
        }

        protected override List<ResultInfo> checkWord(string id, TORSALIONode node, TORSALIONode chart, string chartTarget)
        {
            switch (id.Substring(0, 3))
            {
                case "d61": return Check_W61.Check(id, node);
                case "d62": return Check_W62.Check(id, node);
                // Attachment three receives the chart node.
                case "d63": return Check_W63.Check(id, node, chart, chartTarget);
                case "d64": return Check_W64.Check(id, node);
                case "d65": return Check_W65.Check(id, node);
            }
            return null;
        }

        // 附件三為橫式，其餘直式
        protected override bool isLandscape(int attachment) { return attachment == 3; }

        // 日期及星期都在頁首右側
        protected override bool isHeaderDate(int attachment) { return true; }

        /// <summary>
        /// Makes checkDate append 星期 and the weekday, for example 星期三 on a Wednesday.
        /// </summary>
        protected override bool withWeekday { get { return true; } }

        /// <summary>
        /// 頁尾左側「姓名 准考證號碼」（中間一個空白），右側「第x頁」
        /// </summary>
        protected override List<ResultInfo> checkFooter(int attachment)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            TORSALIONode footer = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
            string text = TORSALIONodeHelper.getNodeText(footer).Replace("　", " ");
            if (footer == null || text.Trim() == "")
            {
                ri.Add(new ResultInfo("找不到頁尾", -10));
                return ri;
            }
            // Name and id must appear together, separated by one ASCII space once full-width
            // spaces have been converted.
            if (!text.Contains(ClsPublic.TesterName + " " + ClsPublic.TesterID))
                ri.Add(new ResultInfo("頁尾左側應輸入【" + ClsPublic.TesterName + " " + ClsPublic.TesterID + "】", -10));
            // The text must contain both 第 and 頁 anywhere, plus a PAGE field; their order is not
            // checked.
            if (!text.Contains("第") || !text.Contains("頁") || !hasPageField(footer))
                ri.Add(new ResultInfo("頁尾右側應為「第x頁」", -10));
            checkRunSize(footer, "頁尾", ri);
            return ri;
        }
    }
}
