/*
 * Grades test group two; group six reuses the same flow through the virtual members.
 * checkAfterClose loads the scoring items for a step and routes them. Spreadsheet steps go item by
 * item to checkSheet. The combined D?001 step extracts the five finished documents and grades them
 * in checkAllFiles. Any other document step goes to checkOneFile, which handles shared layout,
 * orientation, date and footer itself and passes the remaining items to checkWord. Every result is
 * collected in lsRI and stamped with its item id by insertQid. checkAllFiles moves between
 * documents by setting TORSALIONodeHelper.DocFileName before reading parts.
 */
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules.Check2;
using TORSALIO.Security;
using TORSALIO.Systems.QCreator.Professional;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 題組二的評分入口（同 Check_3、Check_4 的作法）：試算表步驟依工作表「2-x-OK」交給 Check_S2x，
    /// 文書步驟先評共同版面（紙張邊界、字型、頁首頁尾、方向、日期），其餘交給 Check_W2x。
    /// 題組六（Check_6）沿用本類別，只換掉各題組不同的表格。
    /// </summary>
    public class Check_2 : TORSALIOObject, ICheckEntry
    {
        protected BufferManager bm = new BufferManager();
        /// <summary>
        /// Results build up across every check call on this instance; nothing in this class clears
        /// them.
        /// </summary>
        protected List<ResultInfo> lsRI = new List<ResultInfo>();

        #region 各題組不同之處
        /// <summary>
        /// The group number used in file names, in the D?001 step id and in the header label;
        /// Check_6 returns 6.
        /// </summary>
        protected virtual int Group { get { return 2; } }

        /// <summary>
        /// 評一個試算表評分項目；id 前三碼為工作表（s21 → 2-1-OK）。回傳 null 表示此項目不在本題組。
        /// </summary>
        protected virtual List<ResultInfo> checkSheet(string id, TORSALIONode workbook)
        {
            // Substring(0, 3) needs an id of at least three characters. A shorter id throws, and
            // the caller's per-item catch records it as -50.
            switch (id.Substring(0, 3))
            {
                case "s20": return Check_S20.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "2-0-OK"));
                case "s21": return Check_S21.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "2-1-OK"));
                case "s22": return Check_S22.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "2-2-OK"));
                case "s23": return Check_S23.Check(id, TORSALIONodeHelper.SearchSheetbyname(workbook, "2-3-OK"));
                // s24 is a chart sheet, so it is looked up with SearchChartbyname.
                case "s24": return Check_S24.Check(id, TORSALIONodeHelper.SearchChartbyname(workbook, "2-4-OK"));
            }
            return null;
        }

        /// <summary>
        /// 評一個文書附件的評分項目（共同版面以外）；回傳 null 表示沒有對應的評分程式。
        /// </summary>
        protected virtual List<ResultInfo> checkWord(string id, TORSALIONode node, TORSALIONode chart, string chartTarget)
        {
            switch (id.Substring(0, 3))
            {
                case "d21": return Check_W21.Check(id, node);
                case "d22": return Check_W22.Check(id, node);
                case "d23": return Check_W23.Check(id, node);
                // Only attachment four receives the chart node and its part path.
                case "d24": return Check_W24.Check(id, node, chart, chartTarget);
                case "d25": return Check_W25.Check(id, node);
            }
            return null;
        }

        /// <summary>
        /// 附件 1~5 的紙張方向是否為橫式
        /// </summary>
        protected virtual bool isLandscape(int attachment) { return attachment == 3 || attachment == 4; }

        /// <summary>
        /// 附件 1~5 的日期位置：頁首右上方（true），或標題的下一行（false）
        /// </summary>
        protected virtual bool isHeaderDate(int attachment) { return attachment == 4; }

        /// <summary>
        /// 日期格式：題組二為「民國Ｘ年Ｘ月Ｘ日」，題組六另加星期
        /// </summary>
        protected virtual bool withWeekday { get { return false; } }

        /// <summary>
        /// 頁尾：題組二左下方准考證號碼、右下方姓名（附件四為「製作人：」及姓名）、中間頁碼；
        /// 題組六左側「姓名 准考證號碼」、右側「第x頁」
        /// </summary>
        protected virtual List<ResultInfo> checkFooter(int attachment)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            TORSALIONode footer = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
            // Full-width spaces become ASCII spaces first, so the name comparison below can strip
            // both kinds.
            string text = TORSALIONodeHelper.getNodeText(footer).Replace("　", " ");
            if (footer == null || text.Trim() == "")
            {
                ri.Add(new ResultInfo("找不到頁尾", -10));
                return ri;
            }
            // Only presence anywhere in the footer text is checked, not whether it is on the left
            // or right.
            if (!text.Contains(ClsPublic.TesterID))
                ri.Add(new ResultInfo("頁面左下方應輸入准考證號碼【" + ClsPublic.TesterID + "】", -10));
            // Attachment four expects 製作人： before the name. Spaces are removed on both sides
            // before comparing, so a name typed with spaces between its characters still matches.
            string name = (attachment == 4 ? "製作人：" : "") + ClsPublic.TesterName;
            if (!text.Replace(" ", "").Contains(name.Replace(" ", "")))
                ri.Add(new ResultInfo("頁面右下方應輸入【" + name + "】", -10));
            if (!hasPageField(footer))
                ri.Add(new ResultInfo("頁面下方中間未加上頁碼", -10));
            // Adds a deduction to ri when any footer run is not 10 pt.
            checkRunSize(footer, "頁尾", ri);
            return ri;
        }
        #endregion

        #region 檔案關閉前與關閉後檢查
        /// <summary>
        /// 解壓縮與 Check_3 相同，各題組共用。
        /// </summary>
        public void checkBeforeClose(string StepId, string Filename)
        {
            // Each call hands extraction to a new Check_3 instance.
            new Check_3().checkBeforeClose(StepId, Filename);
        }

        public void checkBeforeClose(string StepId, AxEDOfficeLib.AxEDOffice EDOffice)
        {
            new Check_3().checkBeforeClose(StepId, EDOffice);
        }

        /// <summary>
        /// 將還沒有題號的結果標上題號。
        /// </summary>
        protected List<ResultInfo> insertQid(string id, List<ResultInfo> ri)
        {
            // Results that already have an id keep it, so running this after each item labels only
            // that item's new entries. For example, if item A added two results and item B then
            // adds one, only B's one gets B's id.
            for (int i = 0; i < ri.Count; i++)
            {
                if (ri[i].QuestionId == "")
                    ri[i].QuestionId = id;
            }
            return ri;
        }

        /// <summary>
        /// 依 StepId 的評分項目逐項評分；每一項各自 try，發生例外扣 50 分後繼續。
        /// </summary>
        public void checkAfterClose(string StepId)
        {
            try
            {
                // The returned list holds the scoring items for this step, each with an Id and a
                // Text.
                var script = ProQuestionExtractor.getfullScriptId(StepId);
                // The step type is decided by letters in the id. Any s or e means a workbook;
                // otherwise any d or t means documents. An id containing both kinds of letter
                // takes the workbook branch.
                if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))
                {
                    TORSALIONode node = TORSALIONodeHelper.getNode("xl\\workbook.xml", "workbook");
                    for (int i = 0; i < script.Count; i++)
                    {
                        try
                        {
                            List<ResultInfo> tt = checkSheet(script[i].Id, node);
                            if (tt != null)
                                foreach (ResultInfo item in tt)
                                    lsRI.Add(item);
                        }
                        catch (Exception ex)
                        {
                            // ex.ToString() puts the stack trace into the message, and the loop
                            // then continues with the next item.
                            lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                        }
                        lsRI = insertQid(script[i].Id, lsRI);
                    }
                }
                else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))
                {
                    // D, the group number and 001 (D2001 here, D6001 in Check_6) is the step that
                    // grades all five files.
                    if (StepId.ToUpper() == "D" + Group + "001")
                        checkAllFiles(script);
                    else
                        checkOneFile(StepId, script);
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-item try blocks, such as failing to load the item list or
                // parse the attachment number, are shown in a topmost dialog and add no result.
                MessageBox.Show(new Form { TopMost = true }, ex.Message);
            }
        }

        /// <summary>
        /// 單一文書附件：共同版面項目（t?001_01~03）、紙張方向（_01）、日期與頁尾，其餘交給評分程式。
        /// </summary>
        private void checkOneFile(string StepId, List<ListItem> script)
        {
            TORSALIONode node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
            // The character at index 2 is the attachment number; for example, D24… gives 4.
            int attachment = Convert.ToInt32(StepId.Substring(2, 1));
            TORSALIONode chart = null;
            string chartTarget = "";
            // The chart part is found by following the r:id of the c:chart reference through
            // document.xml.rels. The target is relative to the word folder, which is why the path
            // is prefixed and its slashes converted.
            TORSALIONode cnode = SearchNodeByName(node, "c:chart");
            if (cnode != null)
            {
                string rId = cnode.attributes.Find(cnode.ByAttrName("r:id")).value;
                chartTarget = TORSALIONodeHelper.getRelationshipTarget("word\\_rels\\document.xml.rels", rId);
                chart = TORSALIONodeHelper.getNode("word\\" + chartTarget.Replace("/", "\\"), "c:chartSpace");
            }
            for (int i = 0; i < script.Count; i++)
            {
                try
                {
                    string id = script[i].Id;
                    // item is the text after the underscore; for example, t2001_03 gives 03.
                    string item = id.Substring(id.IndexOf('_') + 1);
                    List<ResultInfo> tt = null;
                    // An empty or unread document gives -20 for every item instead of stopping.
                    if (node == null || node.subnodes.Count == 0)
                        tt = new List<ResultInfo> { new ResultInfo("找不到文件進行評分", -20) };
                    else if (id.StartsWith("t"))
                        tt = checkCommon(item, node, chart, attachment);
                    else if (item == "01" && script[i].Text.Contains("紙張設定"))
                        tt = checkOrient(node, attachment, -50);
                    else if (script[i].Text.Contains("測驗當天"))
                        tt = checkDate(node, attachment);
                    else if (script[i].Text.Contains("准考證號碼"))
                        tt = checkFooter(attachment);
                    else
                        tt = checkWord(id, node, chart, chartTarget);
                    if (tt != null)
                        foreach (ResultInfo r in tt)
                            lsRI.Add(r);
                }
                catch (Exception ex)
                {
                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                }
                // Stamping after the catch also labels the exception entry.
                lsRI = insertQid(script[i].Id, lsRI);
            }
        }

        /// <summary>
        /// D?001：評 C:\完成檔案\ 下的五個附件 ?-1.docx ~ ?-5.docx（檔案存在、版面、字型、頁首頁尾、日期、方向）。
        /// </summary>
        private void checkAllFiles(List<ListItem> script)
        {
            // tmp holds one extracted copy name per attachment, empty when the file does not
            // exist, so index j corresponds to attachment j+1.
            List<string> tmp = new List<string>();
            for (int j = 1; j <= 5; j++)
            {
                string file = "C:\\完成檔案\\" + Group + "-" + j + ".docx";
                string copy = "";
                if (File.Exists(file))
                {
                    // DocFileName is read right after each extraction and saved for later use.
                    checkBeforeClose("D" + Group + "001", file);
                    copy = TORSALIONodeHelper.DocFileName;
                }
                tmp.Add(copy);
            }
            for (int i = 0; i < script.Count; i++)
            {
                try
                {
                    for (int j = 0; j < tmp.Count; j++)
                    {
                        string filename = Group + "-" + (j + 1) + ".docx";
                        // The existence item only reports absent files, at -100 each, and grades
                        // nothing else.
                        if (script[i].Text.Contains("檔案是否存在"))
                        {
                            if (tmp[j] == "")
                                lsRI.Add(new ResultInfo("找不到" + filename, -100));
                            continue;
                        }
                        // 題目只說某些附件者，只評那些附件
                        if (script[i].Text.Contains("【附件") && !script[i].Text.Contains("【附件" + num[j + 1] + "】"))
                            continue;
                        // For every other item, absent files are skipped without a deduction.
                        if (tmp[j] == "")
                            continue;
                        // Setting DocFileName makes the getNode calls that follow, including those
                        // inside the checks, read this attachment.
                        TORSALIONodeHelper.DocFileName = tmp[j];
                        TORSALIONode node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                        List<ResultInfo> tt;
                        // The check is chosen by words in the item text and the first match wins.
                        // Text that matches none of them is graded as a footer item.
                        if (script[i].Text.Contains("紙張設定為 A4"))
                            tt = TORSALIONodeHelper.checkWordMarginAndSize(node);
                        else if (script[i].Text.Contains("Times New Roman"))
                            tt = TORSALIONodeHelper.checkWordFontStyle(node);
                        else if (script[i].Text.Contains("橫線"))
                            tt = checkCommon("03", node, null, j + 1);
                        else if (script[i].Text.Contains("直式"))
                            tt = checkOrient(node, j + 1, -20);
                        else if (script[i].Text.Contains("日期"))
                            tt = checkDate(node, j + 1);
                        else
                            tt = checkFooter(j + 1);
                        // Each message gets the file name as a prefix (for example 2-3.docx：…) so
                        // deductions from the five files can be told apart.
                        foreach (ResultInfo r in tt)
                        {
                            r.ErrMsg = filename + "：" + r.ErrMsg;
                            lsRI.Add(r);
                        }
                    }
                }
                catch (Exception ex)
                {
                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                }
                lsRI = insertQid(script[i].Id, lsRI);
            }
        }

        public List<ResultInfo> getResultInfoList()
        {
            return lsRI;
        }
        #endregion

        #region 共同版面
        /// <summary>
        /// Chinese digits indexed by their value from 0 to 9. num[Group] and num[attachment]
        /// therefore need single-digit values.
        /// </summary>
        protected static readonly string[] num = { "○", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        /// <summary>
        /// t?001_01 紙張與邊界、_02 字型（含圖表字型）、_03 頁首頁尾橫線與頁首左邊的題組附件編號
        /// </summary>
        private List<ResultInfo> checkCommon(string item, TORSALIONode node, TORSALIONode chart, int attachment)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            switch (item)
            {
                case "01":
                    return TORSALIONodeHelper.checkWordMarginAndSize(node);
                case "02":
                    ri = TORSALIONodeHelper.checkWordFontStyle(node);
                    if (chart != null)
                    {
                        List<bool> a = TORSALIONodeHelper.getChartDefaultFont(chart);
                        TORSALIONodeHelper.mergeResultList(ri, TORSALIONodeHelper.checkChartTitleFont(chart, a[0], a[1], a[2], "ch"));
                    }
                    return ri;
                case "03":
                    ri = checkHeaderRule(node);
                    TORSALIONode header = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                    // For example, group 2 and attachment 4 give 題組二附件四, which must begin the
                    // header text once spaces are removed.
                    string label = "題組" + num[Group] + "附件" + num[attachment];
                    if (header == null || !TORSALIONodeHelper.getNodeText(header).Replace(" ", "").StartsWith(label))
                        ri.Add(new ResultInfo("頁首左邊之題組及附件編號不正確，應為：" + label, -20));
                    else
                    {
                        // A border counts if the header has any single w:bdr or any w:pBdr.
                        if (SearchNodeByAttrVal(header, "w:bdr", "w:val", "single") == null && SearchNodeByName(header, "w:pBdr") == null)
                            ri.Add(new ResultInfo("頁首左邊未加上框線", -20));
                        // Gray shading is accepted as a 15% pattern, a light gray highlight or a
                        // D9D9D9 fill.
                        if (SearchNodeByAttrVal(header, "w:shd", "w:val", "pct15") == null && SearchNodeByAttrVal(header, "w:highlight", "w:val", "lightGray") == null
                            && SearchNodeByAttrVal(header, "w:shd", "w:fill", "D9D9D9") == null)
                            ri.Add(new ResultInfo("頁首左邊未加上灰色網底", -20));
                        checkRunSize(header, "頁首", ri);
                    }
                    return ri;
            }
            return ri;
        }

        /// <summary>
        /// 頁首之下與頁尾之上的 1 點橫線（頁面框線上、下，w:sz = 8）
        /// </summary>
        private List<ResultInfo> checkHeaderRule(TORSALIONode node)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            TORSALIONode borders = SearchNodeByName(node, "w:pgBorders");
            // Border w:sz is in eighths of a point, so 8 is 1 pt. The top and bottom page borders
            // are what is checked for the header and footer lines, and each one that is missing
            // costs -20.
            if (borders == null || SearchNodeByAttrVal(borders, "w:top", "w:val", "single") == null || SearchNodeByAttrVal(borders, "w:top", "w:sz", "8") == null)
                ri.Add(new ResultInfo("未於頁首設定一條1點之橫線與本文間相隔", -20));
            if (borders == null || SearchNodeByAttrVal(borders, "w:bottom", "w:val", "single") == null || SearchNodeByAttrVal(borders, "w:bottom", "w:sz", "8") == null)
                ri.Add(new ResultInfo("未於頁尾設定一條1點之橫線與本文間相隔", -20));
            return ri;
        }

        /// <summary>
        /// 紙張方向：附件依題組規定為直式或橫式
        /// </summary>
        private List<ResultInfo> checkOrient(TORSALIONode node, int attachment, int scores)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            // Accepts either the document root or the body node.
            TORSALIONode body = node.name == "w:body" ? node : SearchNodeByName(node, "w:body");
            // Compares whether the document is landscape with what this attachment requires, so a
            // landscape document fails on a portrait attachment and the reverse.
            if (TORSALIONodeHelper.CheckDocumentSetting(body, "Orient", "landscape") != isLandscape(attachment))
                ri.Add(new ResultInfo("版面設定不正確，應為" + (isLandscape(attachment) ? "橫式" : "直式"), scores));
            return ri;
        }

        /// <summary>
        /// 測驗當天的日期：民國年月日（中文數字或阿拉伯數字皆可），題組六另加星期
        /// </summary>
        private List<ResultInfo> checkDate(TORSALIONode node, int attachment)
        {
            List<ResultInfo> ri = new List<ResultInfo>();
            DateTime today = DateTime.Now;
            string[] week = { "日", "一", "二", "三", "四", "五", "六" };
            // DayOfWeek counts from Sunday as 0, which matches the order of week.
            string suffix = withWeekday ? "星期" + week[(int)today.DayOfWeek] : "";
            // The ROC year is the Gregorian year minus 1911, and month and day are written without
            // leading zeros.
            string digits = "民國" + (today.Year - 1911) + "年" + today.Month + "月" + today.Day + "日" + suffix;
            // The year is spelled digit by digit (100 becomes 一○○), while month and day use
            // chineseNumber (25 becomes 二十五).
            string chinese = "民國" + string.Concat((today.Year - 1911).ToString().Select(c => num[c - '0'])) + "年" + chineseNumber(today.Month) + "月" + chineseNumber(today.Day) + "日" + suffix;
            string text;
            // The date is read from the header, or from the second non-blank paragraph when it
            // should follow the title.
            if (isHeaderDate(attachment))
                text = TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr"));
            else
            {
                // 標題的下一行
                List<TORSALIONode> paras = SearchNodesByName(node, "w:p").FindAll(p => TORSALIONodeHelper.getNodeText(p).Trim() != "");
                text = paras.Count > 1 ? TORSALIONodeHelper.getNodeText(paras[1]) : "";
            }
            // Both ASCII and full-width spaces are removed, so spacing inside the date does not
            // matter.
            text = text.Replace(" ", "").Replace("　", "");
            if (!text.Contains(digits) && !text.Contains(chinese))
                ri.Add(new ResultInfo("日期不正確，應為：" + chinese, -10));
            return ri;
        }

        /// <summary>
        /// Examples: 7 gives 七, 10 gives 十, 12 gives 十二, 20 gives 二十 and 31 gives 三十一.
        /// </summary>
        private static string chineseNumber(int n)
        {
            if (n < 10) return num[n];
            return (n >= 20 ? num[n / 10] : "") + "十" + (n % 10 > 0 ? num[n % 10] : "");
        }

        /// <summary>
        /// 頁碼：PAGE 功能變數
        /// </summary>
        protected bool hasPageField(TORSALIONode part)
        {
            // Accepts either a complex field whose instruction text contains PAGE or a simple
            // field whose w:instr contains PAGE.
            return SearchNodeByValueContains(part, "w:instrText", "PAGE") != null
                || TORSALIONodeHelper.SearchNodesByName(part, "w:fldSimple").Exists(f => f.attributes.Exists(a => a.name == "w:instr" && a.value.Contains("PAGE")));
        }

        /// <summary>
        /// 頁首頁尾的文字須為 10 點字型（w:sz = 20）
        /// </summary>
        protected void checkRunSize(TORSALIONode part, string name, List<ResultInfo> ri)
        {
            // Counts every w:sz whose value is not 20 (half-points, so 10 pt). The deduction grows
            // with the count; for example, three wrong runs give one entry of -30.
            int cSixerr = 0;
            foreach (TORSALIONode sz in SearchNodesByName(part, "w:sz"))
            {
                TORSALIOAttribute val = sz.attributes.Find(sz.ByAttrName("w:val"));
                if (val != null && val.value != "20") cSixerr++;
            }
            if (cSixerr > 0)
                ri.Add(new ResultInfo(name + "共找到 " + cSixerr + " 筆文字大小錯誤內容", -10 * cSixerr));
        }
        #endregion
    }
}
