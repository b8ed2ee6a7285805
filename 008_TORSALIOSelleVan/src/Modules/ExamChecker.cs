/*
 * Grades one spreadsheet package against a numbered set of checks. Construction resolves the file
 * path, unzips the package into a temporary folder named after the MD5 of that path, and loads
 * xl\workbook.xml into a node tree. A failed load leaves RootNode null instead of throwing, so the
 * caller has to detect it later. Compute depends on that load: it gives a CustomScript this
 * instance and RootNode, asks it to check every question id in the selected set, and then adds up
 * the scores of everything stored in lsQR. getNode reads other XML parts from the same temporary
 * folder, and CommandSpliter breaks a command string into tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using TORSALIO.Security;
using TORSALIO.Core;
using TORSALIO.Buffer;
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Scores one submitted workbook. The constructor unpacks it and parses xl\workbook.xml into
    /// RootNode. Compute then appends one QuestionResult per question of the chosen set to lsQR.
    /// The private Search* helpers walk the parsed TORSALIONode tree, where node names are matched
    /// case-sensitively.
    /// </summary>
    public class ExamChecker
    {
        /// <summary> 解壓縮後的文件結構樹根節點 </summary>
        TORSALIONode RootNode = null;
        /// <summary> 解壓縮根目錄 </summary>
        string DecompressedRoot = "";
        /// <summary> 紙張方向類型 </summary>
        public enum PageDirection { Portrait, Landscape }; // 0 1
        /// <summary> 紙張方向 </summary>
        public PageDirection Direction = PageDirection.Portrait;
        /// <summary> 文件檔名 </summary>
        public string DocFile = "";
        /// <summary> 評分規則 </summary>
        string CheckRule = "";
        /// <summary> 文件內容XML檔名 </summary>
        string XMLFile = "";
        string tmpTag = "";
        /// <summary> 測試結果之分數 </summary>
        int TotalScores = 0;
        /// <summary> 題目測試的結果 </summary>
        public List<QuestionResult> lsQR = new List<QuestionResult>();
        public double TopMargin = 0.0, BottomMargin = 0.0, LeftMargin=0.0, RightMargin=0.0;
        public double Width = 0.0, Height = 0.0;
        /// <summary>
        /// Supplies the module temporary directory used by the constructor and SetDocumentRoot. It
        /// is a field initializer, so it is ready before the constructor body runs.
        /// </summary>
        BufferManager bm = new BufferManager();
        /// <summary>
        /// 解壓縮文檔至模組暫存目錄，並以root開頭命名
        /// </summary>
        /// <param name="docFileName">含路徑之檔名</param>
        public ExamChecker(string docFileName)
        {
            // A name that does not exist as given is treated as relative to the module temporary
            // directory. For example, "a.xlsx" with no such file in the working directory becomes
            // tmpdir + "\\a.xlsx". An existing path is used unchanged.
            string docFile = File.Exists(docFileName) ? docFileName : bm.getModuleTmpDirectory() + "\\" + docFileName;
            // The bool result is ignored, so construction never reports a load failure. A missing
            // or unreadable file shows up only as RootNode being null when Compute runs.
            SetDocumentRoot(docFile);
        }
        /// <summary>
        /// 取回試算得到的分數
        /// </summary>
        /// <returns>試算得到的分數</returns>
        public int getTotalScores() { return TotalScores; }
        /// <summary>
        /// 開始試算，取得 this.TotalScores 和 this.lsQR 的內容
        /// </summary>
        /// <param name="scriptId">指定要使用的評分標準ID號，請看 CustomScript的判斷式，限文檔分析階段用</param>
        public void ComputeScores(string scriptId)
        {
            // This is a plain pass-through: it keeps no state of its own and behaves exactly like
            // Compute.
            Compute(scriptId);
        }
        /// <summary>
        /// 開始試算，取得 this.TotalScores 和 this.lsQR 的內容
        /// </summary>
        /// <param name="scriptId">指定要使用的評分標準ID號，請看 CustomScript的判斷式</param>
        public void Compute(string scriptId)
        {
            // The checker receives this instance, so it can reach the public members of
            // ExamChecker, such as Direction, the margins and getNode, while checking.
            CustomScript cs = new CustomScript(this);
            // RootNode may be null here if SetDocumentRoot failed. Compute does not test for that;
            // whatever happens next depends on how CustomScript handles a null root.
            cs.setRootNode(this.RootNode);
            // Only the first three characters, lowercased, choose the set, so "E11xyz" and "e11"
            // select the same questions. A scriptId shorter than three characters makes Substring
            // throw ArgumentOutOfRangeException, and a null scriptId throws as well. An unknown
            // prefix matches no case and adds nothing, but the total below is still recomputed.
            switch (scriptId.ToLower().Substring(0, 3))
            {
                // Each "e" set runs ten checks whose ids are the prefix plus a two-digit number,
                // 01 to 10. Each id is used both as the QuestionResult key and as the rule passed
                // to CheckCustomScript together with the document path. The results are appended
                // in that order.
                case "e11":
                    this.lsQR.Add(new QuestionResult("e1101", cs.CheckCustomScript("e1101", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1102", cs.CheckCustomScript("e1102", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1103", cs.CheckCustomScript("e1103", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1104", cs.CheckCustomScript("e1104", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1105", cs.CheckCustomScript("e1105", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1106", cs.CheckCustomScript("e1106", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1107", cs.CheckCustomScript("e1107", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1108", cs.CheckCustomScript("e1108", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1109", cs.CheckCustomScript("e1109", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1110", cs.CheckCustomScript("e1110", DocFile)));
                    break;
                // Same pattern as the e11 set: ten two-digit ids, e1201 to e1210, each checked
                // against DocFile and appended in order.
                case "e12":
                    this.lsQR.Add(new QuestionResult("e1201", cs.CheckCustomScript("e1201", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1202", cs.CheckCustomScript("e1202", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1203", cs.CheckCustomScript("e1203", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1204", cs.CheckCustomScript("e1204", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1205", cs.CheckCustomScript("e1205", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1206", cs.CheckCustomScript("e1206", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1207", cs.CheckCustomScript("e1207", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1208", cs.CheckCustomScript("e1208", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1209", cs.CheckCustomScript("e1209", DocFile)));
                    this.lsQR.Add(new QuestionResult("e1210", cs.CheckCustomScript("e1210", DocFile)));
                    break;
                case "e21":
                    this.lsQR.Add(new QuestionResult("e2101", cs.CheckCustomScript("e2101", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2102", cs.CheckCustomScript("e2102", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2103", cs.CheckCustomScript("e2103", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2104", cs.CheckCustomScript("e2104", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2105", cs.CheckCustomScript("e2105", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2106", cs.CheckCustomScript("e2106", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2107", cs.CheckCustomScript("e2107", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2108", cs.CheckCustomScript("e2108", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2109", cs.CheckCustomScript("e2109", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2110", cs.CheckCustomScript("e2110", DocFile)));
                    break;
                case "e22":
                    this.lsQR.Add(new QuestionResult("e2201", cs.CheckCustomScript("e2201", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2202", cs.CheckCustomScript("e2202", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2203", cs.CheckCustomScript("e2203", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2204", cs.CheckCustomScript("e2204", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2205", cs.CheckCustomScript("e2205", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2206", cs.CheckCustomScript("e2206", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2207", cs.CheckCustomScript("e2207", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2208", cs.CheckCustomScript("e2208", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2209", cs.CheckCustomScript("e2209", DocFile)));
                    this.lsQR.Add(new QuestionResult("e2210", cs.CheckCustomScript("e2210", DocFile)));
                    break;
                case "e31":
                    this.lsQR.Add(new QuestionResult("e3101", cs.CheckCustomScript("e3101", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3102", cs.CheckCustomScript("e3102", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3103", cs.CheckCustomScript("e3103", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3104", cs.CheckCustomScript("e3104", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3105", cs.CheckCustomScript("e3105", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3106", cs.CheckCustomScript("e3106", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3107", cs.CheckCustomScript("e3107", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3108", cs.CheckCustomScript("e3108", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3109", cs.CheckCustomScript("e3109", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3110", cs.CheckCustomScript("e3110", DocFile)));
                    break;
                case "e32":
                    this.lsQR.Add(new QuestionResult("e3201", cs.CheckCustomScript("e3201", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3202", cs.CheckCustomScript("e3202", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3203", cs.CheckCustomScript("e3203", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3204", cs.CheckCustomScript("e3204", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3205", cs.CheckCustomScript("e3205", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3206", cs.CheckCustomScript("e3206", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3207", cs.CheckCustomScript("e3207", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3208", cs.CheckCustomScript("e3208", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3209", cs.CheckCustomScript("e3209", DocFile)));
                    this.lsQR.Add(new QuestionResult("e3210", cs.CheckCustomScript("e3210", DocFile)));
                    break;
                // Each "q" set runs twelve checks. Their ids use a dash and an unpadded number, so
                // the ids run from "q01-1" to "q01-12" rather than using two digits.
                case "q01":
                    this.lsQR.Add(new QuestionResult("q01-1", cs.CheckCustomScript("q01-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-2", cs.CheckCustomScript("q01-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-3", cs.CheckCustomScript("q01-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-4", cs.CheckCustomScript("q01-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-5", cs.CheckCustomScript("q01-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-6", cs.CheckCustomScript("q01-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-7", cs.CheckCustomScript("q01-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-8", cs.CheckCustomScript("q01-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-9", cs.CheckCustomScript("q01-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-10", cs.CheckCustomScript("q01-10", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-11", cs.CheckCustomScript("q01-11", DocFile)));
                    this.lsQR.Add(new QuestionResult("q01-12", cs.CheckCustomScript("q01-12", DocFile)));
                    break;
                case "q02":
                    this.lsQR.Add(new QuestionResult("q02-1", cs.CheckCustomScript("q02-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-2", cs.CheckCustomScript("q02-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-3", cs.CheckCustomScript("q02-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-4", cs.CheckCustomScript("q02-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-5", cs.CheckCustomScript("q02-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-6", cs.CheckCustomScript("q02-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-7", cs.CheckCustomScript("q02-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-8", cs.CheckCustomScript("q02-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-9", cs.CheckCustomScript("q02-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-10", cs.CheckCustomScript("q02-10", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-11", cs.CheckCustomScript("q02-11", DocFile)));
                    this.lsQR.Add(new QuestionResult("q02-12", cs.CheckCustomScript("q02-12", DocFile)));
                    break;
                case "q03":
                    this.lsQR.Add(new QuestionResult("q03-1", cs.CheckCustomScript("q03-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-2", cs.CheckCustomScript("q03-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-3", cs.CheckCustomScript("q03-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-4", cs.CheckCustomScript("q03-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-5", cs.CheckCustomScript("q03-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-6", cs.CheckCustomScript("q03-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-7", cs.CheckCustomScript("q03-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-8", cs.CheckCustomScript("q03-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-9", cs.CheckCustomScript("q03-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-10", cs.CheckCustomScript("q03-10", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-11", cs.CheckCustomScript("q03-11", DocFile)));
                    this.lsQR.Add(new QuestionResult("q03-12", cs.CheckCustomScript("q03-12", DocFile)));
                    break;
                case "q04":
                    this.lsQR.Add(new QuestionResult("q04-1", cs.CheckCustomScript("q04-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-2", cs.CheckCustomScript("q04-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-3", cs.CheckCustomScript("q04-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-4", cs.CheckCustomScript("q04-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-5", cs.CheckCustomScript("q04-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-6", cs.CheckCustomScript("q04-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-7", cs.CheckCustomScript("q04-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-8", cs.CheckCustomScript("q04-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-9", cs.CheckCustomScript("q04-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-10", cs.CheckCustomScript("q04-10", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-11", cs.CheckCustomScript("q04-11", DocFile)));
                    this.lsQR.Add(new QuestionResult("q04-12", cs.CheckCustomScript("q04-12", DocFile)));
                    break;
                case "q05":
                    this.lsQR.Add(new QuestionResult("q05-1", cs.CheckCustomScript("q05-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-2", cs.CheckCustomScript("q05-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-3", cs.CheckCustomScript("q05-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-4", cs.CheckCustomScript("q05-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-5", cs.CheckCustomScript("q05-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-6", cs.CheckCustomScript("q05-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-7", cs.CheckCustomScript("q05-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-8", cs.CheckCustomScript("q05-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-9", cs.CheckCustomScript("q05-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-10", cs.CheckCustomScript("q05-10", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-11", cs.CheckCustomScript("q05-11", DocFile)));
                    this.lsQR.Add(new QuestionResult("q05-12", cs.CheckCustomScript("q05-12", DocFile)));
                    break;
                // Each "f" set runs ten checks with dash-numbered ids, "-1" to "-10".
                case "f01":
                    this.lsQR.Add(new QuestionResult("f01-1", cs.CheckCustomScript("f01-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-2", cs.CheckCustomScript("f01-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-3", cs.CheckCustomScript("f01-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-4", cs.CheckCustomScript("f01-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-5", cs.CheckCustomScript("f01-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-6", cs.CheckCustomScript("f01-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-7", cs.CheckCustomScript("f01-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-8", cs.CheckCustomScript("f01-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-9", cs.CheckCustomScript("f01-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("f01-10", cs.CheckCustomScript("f01-10", DocFile)));
                    break;
                case "f02":
                    this.lsQR.Add(new QuestionResult("f02-1", cs.CheckCustomScript("f02-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-2", cs.CheckCustomScript("f02-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-3", cs.CheckCustomScript("f02-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-4", cs.CheckCustomScript("f02-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-5", cs.CheckCustomScript("f02-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-6", cs.CheckCustomScript("f02-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-7", cs.CheckCustomScript("f02-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-8", cs.CheckCustomScript("f02-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-9", cs.CheckCustomScript("f02-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("f02-10", cs.CheckCustomScript("f02-10", DocFile)));
                    break;
                case "f03":
                    this.lsQR.Add(new QuestionResult("f03-1", cs.CheckCustomScript("f03-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-2", cs.CheckCustomScript("f03-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-3", cs.CheckCustomScript("f03-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-4", cs.CheckCustomScript("f03-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-5", cs.CheckCustomScript("f03-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-6", cs.CheckCustomScript("f03-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-7", cs.CheckCustomScript("f03-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-8", cs.CheckCustomScript("f03-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-9", cs.CheckCustomScript("f03-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("f03-10", cs.CheckCustomScript("f03-10", DocFile)));
                    break;
                case "f04":
                    this.lsQR.Add(new QuestionResult("f04-1", cs.CheckCustomScript("f04-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-2", cs.CheckCustomScript("f04-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-3", cs.CheckCustomScript("f04-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-4", cs.CheckCustomScript("f04-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-5", cs.CheckCustomScript("f04-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-6", cs.CheckCustomScript("f04-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-7", cs.CheckCustomScript("f04-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-8", cs.CheckCustomScript("f04-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-9", cs.CheckCustomScript("f04-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("f04-10", cs.CheckCustomScript("f04-10", DocFile)));
                    break;
                case "f05":
                    this.lsQR.Add(new QuestionResult("f05-1", cs.CheckCustomScript("f05-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-2", cs.CheckCustomScript("f05-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-3", cs.CheckCustomScript("f05-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-4", cs.CheckCustomScript("f05-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-5", cs.CheckCustomScript("f05-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-6", cs.CheckCustomScript("f05-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-7", cs.CheckCustomScript("f05-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-8", cs.CheckCustomScript("f05-8", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-9", cs.CheckCustomScript("f05-9", DocFile)));
                    this.lsQR.Add(new QuestionResult("f05-10", cs.CheckCustomScript("f05-10", DocFile)));
                    break;
                // Each "c" set runs eight checks with dash-numbered ids, "-1" to "-8".
                case "c01":
                    this.lsQR.Add(new QuestionResult("c01-1", cs.CheckCustomScript("c01-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("c01-2", cs.CheckCustomScript("c01-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("c01-3", cs.CheckCustomScript("c01-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("c01-4", cs.CheckCustomScript("c01-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("c01-5", cs.CheckCustomScript("c01-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("c01-6", cs.CheckCustomScript("c01-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("c01-7", cs.CheckCustomScript("c01-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("c01-8", cs.CheckCustomScript("c01-8", DocFile)));
                    break;
                case "c02":
                    this.lsQR.Add(new QuestionResult("c02-1", cs.CheckCustomScript("c02-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("c02-2", cs.CheckCustomScript("c02-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("c02-3", cs.CheckCustomScript("c02-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("c02-4", cs.CheckCustomScript("c02-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("c02-5", cs.CheckCustomScript("c02-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("c02-6", cs.CheckCustomScript("c02-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("c02-7", cs.CheckCustomScript("c02-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("c02-8", cs.CheckCustomScript("c02-8", DocFile)));
                    break;
                case "c03":
                    this.lsQR.Add(new QuestionResult("c03-1", cs.CheckCustomScript("c03-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("c03-2", cs.CheckCustomScript("c03-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("c03-3", cs.CheckCustomScript("c03-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("c03-4", cs.CheckCustomScript("c03-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("c03-5", cs.CheckCustomScript("c03-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("c03-6", cs.CheckCustomScript("c03-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("c03-7", cs.CheckCustomScript("c03-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("c03-8", cs.CheckCustomScript("c03-8", DocFile)));
                    break;
                case "c04":
                    this.lsQR.Add(new QuestionResult("c04-1", cs.CheckCustomScript("c04-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("c04-2", cs.CheckCustomScript("c04-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("c04-3", cs.CheckCustomScript("c04-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("c04-4", cs.CheckCustomScript("c04-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("c04-5", cs.CheckCustomScript("c04-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("c04-6", cs.CheckCustomScript("c04-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("c04-7", cs.CheckCustomScript("c04-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("c04-8", cs.CheckCustomScript("c04-8", DocFile)));
                    break;
                case "c05":
                    this.lsQR.Add(new QuestionResult("c05-1", cs.CheckCustomScript("c05-1", DocFile)));
                    this.lsQR.Add(new QuestionResult("c05-2", cs.CheckCustomScript("c05-2", DocFile)));
                    this.lsQR.Add(new QuestionResult("c05-3", cs.CheckCustomScript("c05-3", DocFile)));
                    this.lsQR.Add(new QuestionResult("c05-4", cs.CheckCustomScript("c05-4", DocFile)));
                    this.lsQR.Add(new QuestionResult("c05-5", cs.CheckCustomScript("c05-5", DocFile)));
                    this.lsQR.Add(new QuestionResult("c05-6", cs.CheckCustomScript("c05-6", DocFile)));
                    this.lsQR.Add(new QuestionResult("c05-7", cs.CheckCustomScript("c05-7", DocFile)));
                    this.lsQR.Add(new QuestionResult("c05-8", cs.CheckCustomScript("c05-8", DocFile)));
                    break;

            }
            // 總分：目前所有項目結果的扣分合計
            this.TotalScores = 0;
            // lsQR is never cleared in this class. A second call to Compute appends another full
            // set, and this sum then counts both runs. For example, two calls on a ten-question
            // set give twenty results. Each result can hold several ResultInfo entries, and all of
            // them are added.
            foreach (QuestionResult qr in this.lsQR)
                foreach (ResultInfo ri in qr.ri)
                    this.TotalScores += ri.TotalScores;
        }
        /// <summary>
        /// 清除特定目錄檔案全部檔案和子目錄
        /// </summary>
        /// <param name="FolderName">要清空之目錄名</param>
        void CleanFolder(string FolderName)
        {
            // Any exception stops the cleanup silently at whatever point it is reached. Entries
            // already deleted stay deleted, the rest remain, and the caller is not told.
            try
            {
                // The folder passed in is only emptied; it is never deleted itself, so the path
                // remains available for the next extraction.
                DirectoryInfo dirs = new DirectoryInfo(FolderName);
                // The read-only flag is cleared first because FileInfo.Delete throws on a
                // read-only file.
                foreach (FileInfo fileItem in dirs.GetFiles()) { fileItem.IsReadOnly = false; fileItem.Delete(); }
                // Each subfolder is emptied by the recursive call before it is deleted, because
                // DirectoryInfo.Delete() without the recursive flag only removes an empty
                // directory.
                foreach (DirectoryInfo childDirs in dirs.GetDirectories()) { CleanFolder(childDirs.FullName); childDirs.Delete(); }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 解壓縮指定文檔並設定開始檢查的XML文件
        /// </summary>
        /// <param name="DocFile">文檔檔名</param>
        /// <returns>true表示文檔已正確讀入root中，否則表示失敗</returns>
        public bool SetDocumentRoot(string DocFile)
        {
            // The path is stored before the existence check, so even a failed load records the
            // path that Compute later passes to CheckCustomScript.
            this.DocFile = DocFile;
            // The folder name is the MD5 of the path string, not of the file's contents. The same
            // path always maps to the same folder. The same file reached through two different
            // path strings gets two folders.
            this.DecompressedRoot = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFile) + "\\";
            // A missing file returns false before any folder is touched, so a previous extraction
            // under this path's folder is left as it was.
            if (!File.Exists(DocFile))
            {
                this.RootNode = null;
                return false;
            }
            // Old contents are removed first so parts from an earlier extraction of the same path
            // cannot mix with the new ones. Any errors during this cleanup are swallowed inside
            // CleanFolder.
            if (Directory.Exists(this.DecompressedRoot))
            {
                CleanFolder(this.DecompressedRoot);
            }
            try
            {
                // Any exception thrown while unpacking is caught below, and the method then
                // reports false with a null root.
                DataCryptor.ZipDecompress(DocFile, DecompressedRoot);

                // This path is fixed and relative to DecompressedRoot. getNode uses the same
                // convention, a backslash-separated path under the extraction folder.
                this.XMLFile = @"xl\workbook.xml";
                if (File.Exists(this.DecompressedRoot + this.XMLFile))
                {
                    TORSALIONode rootnode = new TORSALIONode();
                    // The whole part is read as UTF-8 text and then parsed from memory, so the
                    // file is not held open while the tree is built.
                    string DataFile = File.ReadAllText(this.DecompressedRoot + this.XMLFile, Encoding.UTF8);
                    XmlReader docnode = XmlReader.Create(new StringReader(DataFile));
                    // The tree is built under the name "workbook" at level 0. RootNode is assigned
                    // only after AddNode returns. If parsing throws, the catch clears RootNode, so
                    // a half-built tree is never published.
                    rootnode.AddNode("workbook", docnode, 0);
                    this.RootNode = rootnode;
                    return true;
                }
                else
                {
                    this.RootNode = null;
                    return false;
                }
            }
            catch (Exception)
            {
                // Every failure path leaves RootNode null and returns false: a missing file, a
                // missing workbook part, or an exception. Callers can test either value.
                this.RootNode = null;
                return false;
            }
        }
        /// <summary>
        /// 取得指檔案的節點，節點文件檔之根目錄已被指定
        /// </summary>
        /// <param name="filePath">檔名(子)路徑</param>
        /// <param name="nodeName">要取出的節點名稱</param>
        /// <returns>回傳節點之內容，並將結果放至指定節點</returns>
        public TORSALIONode getNode(string filePath, string nodeName)
        {
            // The path is joined to DecompressedRoot, so this method only works after
            // SetDocumentRoot has set that folder. It builds a separate tree and leaves RootNode
            // unchanged.
            if (File.Exists(this.DecompressedRoot + filePath))
            {
                TORSALIONode rootnode = new TORSALIONode();
                string DataFile = File.ReadAllText(this.DecompressedRoot + filePath, Encoding.UTF8);
                XmlReader docnode = XmlReader.Create(new StringReader(DataFile));
                rootnode.AddNode(nodeName, docnode, 0);
                return rootnode;
            }
            else
            {
                // A missing part returns null. A part that exists but fails to parse is not caught
                // here, so the exception reaches the caller.
                return null;
            }
        }
        /// <summary>
        /// 找出相鄰指定附級節點
        /// </summary>
        /// <param name="CurrentNode">當下節點</param>
        /// <param name="ParentName">指定附級節點名稱</param>
        /// <returns>指定附級節點</returns>
        TORSALIONode SearchParentNodeByName(TORSALIONode CurrentNode, string ParentName)
        {
            // This walks up the ParentNode chain and never tests CurrentNode itself, so it returns
            // the nearest matching ancestor.
            if (CurrentNode == null) return null;
            // Reaching the top of the tree without a match ends the search with null.
            if (CurrentNode.ParentNode == null)
            {
                return null;
            }
            else
            {
                if (CurrentNode.ParentNode.name == ParentName)
                {
                    return CurrentNode.ParentNode;
                }
                else
                {
                    // Recursion depth equals the distance to the matching ancestor or to the root.
                    return SearchParentNodeByName(CurrentNode.ParentNode, ParentName);
                }
            }
        }
        /// <summary>
        /// 依節點樹狀結構深度優先搜尋特定名稱之節點
        /// </summary>
        /// <param name="StartNode">起始搜尋節點</param>
        /// <param name="NodeName">特定節點名稱</param>
        /// <returns>節點名稱相同的第一個節點</returns>
        TORSALIONode SearchNodeByName(TORSALIONode StartNode, string NodeName)
        {
            // The search is preorder and never tests StartNode itself. StartNode must not be null,
            // because subnodes is read without a check.
            TORSALIONode result = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                // A child's own name is tested before descending into it. For the tree A[B[C1],
                // C2], a search from A for "C" tests B, then finds C1 inside B, and never reaches
                // C2. The result is always the first match in document order.
                if (StartNode.subnodes[i].name == NodeName)
                {
                    result = StartNode.subnodes[i];
                    break;
                }
                // The recursive result overwrites result on every iteration. The loop stops only
                // when that result is non-null, so a miss under one child simply moves on to the
                // next child.
                result = this.SearchNodeByName(StartNode.subnodes[i], NodeName);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 依節點樹狀結構深度優先搜尋特定節點名稱及節點的值之節點
        /// </summary>
        /// <param name="StartNode">起始搜尋節點</param>
        /// <param name="NodeName">特定節點名稱</param>
        /// <param name="NodeValue">特定節點的值</param>
        /// <returns>節點名稱相同，並且值符合的第一個節點</returns>
        TORSALIONode SearchNodeByValue(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode result = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                // The name comparison is exact, while the value comparison ignores case. For
                // example, "TRUE" matches "true". The order of the search matches
                // SearchNodeByName.
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower() == NodeValue.ToLower())
                {
                    result = StartNode.subnodes[i];
                    break;
                }
                // A child whose name matches but whose value does not is still searched below, so
                // a matching descendant of it can be returned.
                result = this.SearchNodeByValue(StartNode.subnodes[i], NodeName, NodeValue);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 依節點樹狀結構深度優先搜尋特定節點名稱及節點的值之節點
        /// </summary> 
        /// <param name="StartNode">起始搜尋節點</param>
        /// <param name="NodeName">特定節點名稱</param>
        /// <param name="NodeValue">特定節點的值</param>
        /// <returns>節點名稱相同，並且值符合的第一個節點</returns>
        TORSALIONode SearchNodeByValueContains(TORSALIONode StartNode, string NodeName, string NodeValue)
        {
            TORSALIONode result = null;
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                // This uses a case-insensitive substring test. An empty NodeValue matches the
                // first node with the given name, because every string contains "".
                if (StartNode.subnodes[i].name == NodeName && StartNode.subnodes[i].value.ToLower().Contains(NodeValue.ToLower()))
                {
                    result = StartNode.subnodes[i];
                    break;
                }
                result = this.SearchNodeByValueContains(StartNode.subnodes[i], NodeName, NodeValue);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 深度優先搜尋指定名稱之所有節點，不管有相同的次節點或姊妹節點
        /// </summary>
        /// <param name="StartNode">起始搜尋節點</param>
        /// <param name="NodeName">節點名稱</param>
        /// <returns>節點名稱相同的各節點</returns>
        List<TORSALIONode> SearchNodesByName(TORSALIONode StartNode, string NodeName)
        {
            List<TORSALIONode> matchlist = new List<TORSALIONode>();
            // The result is a new list, which is empty when nothing matches and never null.
            // Matches appear in document order.
            for (int i = 0; i < StartNode.subnodes.Count; i++)
            {
                // The search does not go into a node that already matches. In the tree r[x1[x2]],
                // a search for "x" returns only x1, and nested nodes with the same name under a
                // match are not collected.
                if (StartNode.subnodes[i].name == NodeName)
                {
                    matchlist.Add(StartNode.subnodes[i]);
                }
                else
                {
                    // The matches found under a non-matching child are appended one by one, which
                    // keeps them in document order after the matches found earlier.
                    List<TORSALIONode> childlist = this.SearchNodesByName
                    (StartNode.subnodes[i], NodeName);
                    for (int j = 0; j < childlist.Count; j++)
                    {
                        matchlist.Add(childlist[j]);
                    }
                }
            }
            return matchlist;
        }
        /// <summary>
        /// 深度優先搜尋同層級的前方節點是否存在
        /// </summary>
        /// <param name="sn">當下節點</param>
        /// <param name="NodeName">指定名稱</param>
        /// <returns>相同名稱的節點，或null表示沒找到</returns>
        TORSALIONode PreviousSibling(TORSALIONode sn, string NodeName)
        {
            // This checks only the earlier nodes on the same level, one at a time through
            // PreviousNode, and does not look at their children. sn itself is never tested.
            if (sn == null) return null;
            if (sn.PreviousNode != null)
            {
                // The nearest earlier sibling is tested first, so the match closest to sn is
                // returned.
                if (sn.PreviousNode.name == NodeName)
                {
                    return sn.PreviousNode;
                }
                else
                {
                    return this.PreviousSibling(sn.PreviousNode, NodeName);
                }
            }
            else return null;
        }
        /// <summary>
        /// 深度優先搜尋同層級的後方節點是否存在
        /// </summary>
        /// <param name="sn">當下節點</param>
        /// <param name="NodeName">指定名稱</param>
        /// <returns>相同名稱的節點，或null表示沒找到</returns>
        TORSALIONode NextSibling(TORSALIONode sn, string NodeName)
        {
            // This is the mirror of PreviousSibling: it walks the NextNode chain on the same level
            // only, nearest first, without looking into children.
            if (sn==null) return null;
            if (sn.NextNode != null)
            {
                // The first later sibling with an exactly matching name wins, and any further
                // matches are not considered.
                if (sn.NextNode.name == NodeName)
                {
                    return sn.NextNode;
                }
                else
                {
                    return this.NextSibling(sn.NextNode, NodeName);
                }
            }
            else return null;
        }
        /// <summary>
        /// 深度優先搜尋同層級的前方節點及其子節點是否存在
        /// </summary>
        /// <param name="sn">當下節點</param>
        /// <param name="NodeName">指定名稱</param>
        /// <returns>相同名稱的節點，或null表示沒找到</returns>
        TORSALIONode PreviousSiblingAndChilds(TORSALIONode sn, string NodeName)
        {
            if (sn == null) return null;
            if (sn.PreviousNode != null)
            {
                // Only the descendants of the previous sibling are searched here, because
                // SearchNodeByName skips its start node. A previous sibling whose own name matches
                // is therefore not returned unless something inside it also matches.
                // NextSiblingAndChilds, by contrast, tests the sibling's own name.
                TORSALIONode ln = SearchNodeByName(sn.PreviousNode, NodeName);
                if (ln != null) return ln;

                // Siblings are visited nearest first. Within each sibling's subtree, though, the
                // first match in document order is taken, not the last one.
                return this.PreviousSiblingAndChilds(sn.PreviousNode, NodeName);
            }
            else return null;
        }
        /// <summary>
        /// 深度優先搜尋同層級的後方節點及其子節點是否存在
        /// </summary>
        /// <param name="sn">當下節點</param>
        /// <param name="NodeName">指定名稱</param>
        /// <returns>相同名稱的節點，或null表示沒找到</returns>
        TORSALIONode NextSiblingAndChilds(TORSALIONode sn, string NodeName)
        {
            if (sn == null) return null;
            if (sn.NextNode != null)
            {
                // For each later sibling, the sibling itself is tested first, then its subtree,
                // and only then the next sibling.
                if (sn.NextNode.name == NodeName)
                {
                    return sn.NextNode;
                }
                else
                {
                    // The subtree search returns the first match in document order inside this
                    // sibling before moving further along the level.
                    TORSALIONode ln = SearchNodeByName(sn.NextNode, NodeName);
                    if (ln != null) return ln;

                    return this.NextSiblingAndChilds(sn.NextNode, NodeName);
                }
            }
            else return null;
        }
        /// <summary>
        /// 深度優先搜尋指定名稱且含指定屬性值之節點
        /// </summary>
        /// <param name="Root">搜尋節點</param>
        /// <param name="NodeName">指定名稱</param>
        /// <param name="AttrName">內含的屬性名稱</param>
        /// <param name="AttrValue">內含的屬性值</param>
        /// <returns>相同名稱的節點，或null表示沒找到</returns>
        TORSALIONode SearchNodeByAttrVal(TORSALIONode Root, string NodeName, string AttrName, string AttrValue)
        {
            // The node name must match exactly, while the attribute name and value comparisons
            // ignore case. Root itself is never tested, and Root must not be null.
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    // Each attribute of a node with the right name is checked. The first attribute
                    // whose name and value both match makes this node the result.
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        // Both sides are lowercased. For example, Name="SHEET1" matches
                        // name="sheet1".
                        if (Root.subnodes[i].attributes[j].name.ToLower() == AttrName.ToLower()
                            && Root.subnodes[i].attributes[j].value.ToLower() == AttrValue.ToLower())
                        {
                            return Root.subnodes[i];
                        }
                    }
                }
                // The search also descends into a node whose name matched but whose attributes did
                // not, so a deeper matching node can still be found.
                TORSALIONode rsn = SearchNodeByAttrVal(Root.subnodes[i], NodeName, AttrName, AttrValue);
                if (rsn != null) return rsn;
            }
            return null;
        }
        /// <summary>
        /// 深度優先搜尋指定節點包含指定屬性名稱之節點
        /// </summary>
        /// <param name="Root">搜尋節點</param>
        /// <param name="NodeName">指定名稱</param>
        /// <param name="AttrName">內含的屬性名稱</param>
        /// <returns>符合條件的屬性</returns>
        TORSALIOAttribute SearchAttrByAttrName(TORSALIONode Root, string NodeName, string AttrName)
        {
            // This returns the attribute object itself, not the node that holds it. Both the node
            // name and the attribute name must match exactly, including case.
            for (int i = 0; i < Root.subnodes.Count; i++)
            {
                if (Root.subnodes[i].name == NodeName)
                {
                    for (int j = 0; j < Root.subnodes[i].attributes.Count; j++)
                    {
                        // Within the first node that has a matching name, the first attribute with
                        // that name is returned.
                        if (Root.subnodes[i].attributes[j].name == AttrName)
                        {
                            return Root.subnodes[i].attributes[j];
                        }
                    }
                }
                // If a node with the right name lacks the attribute, its children are still
                // searched, in preorder, before the next sibling.
                TORSALIOAttribute attr = SearchAttrByAttrName(Root.subnodes[i], NodeName, AttrName);
                if (attr != null) return attr;
            }
            return null;
        }
        /// <summary>
        /// 命令拆分工具
        /// </summary>
        /// <param name="sCommand">完整命令</param>
        /// <returns>命令的各分割項目</returns>
        string[] CommandSpliter(string sCommand)
        {
            // This tokenizes a command string. Spaces outside quotes separate tokens. A "(" starts
            // a group that ends at ")" and is emitted as one token, and characters inside double
            // quotes are kept as they are. An empty string gives an empty array, and a null string
            // throws.
            List<string> ret;
            ret = new List<string>();
            string sTemp = "";
            bool bPrevSpace;
            bool bInFunc;
            bool InDouQuote;
            bPrevSpace = false;
            bInFunc = false;
            InDouQuote = false;
            // Worked example: "f(x y) z" yields ["f(xy)", "z"]. The space inside the parentheses
            // is dropped, the ")" emits "f(xy)", and "z" is added at the end.
            for (int i = 0; i < sCommand.Length; i++)
            {
                // The input is scanned one character at a time as a one-character string, so the
                // cases below compare against strings, not chars.
                string sTempChar = sCommand.Substring(i, 1);
                switch (sTempChar)
                {
                    // Outside quotes, "(" only turns on group mode and is kept in the current
                    // token. It does not start a new token by itself.
                    case "(":
                        if (!InDouQuote)
                        {
                            bInFunc = true;
                            sTemp += sTempChar;
                        }
                        else
                        {
                            sTemp += sTempChar;
                        }
                        break;
                    // Outside quotes, ")" ends group mode and emits the current token with the ")"
                    // attached.
                    case ")":
                        if (!InDouQuote)
                        {
                            bInFunc = false;
                            // A ")" that arrives when no token is in progress is dropped. For
                            // example, the leading ")" of ") x" never appears in the output.
                            if (sTemp != "")
                            {
                                sTemp += sTempChar;
                                ret.Add(sTemp);
                                sTemp = "";
                            }
                        }
                        else
                        {
                            sTemp += sTempChar;
                        }
                        break;
                    // Each double quote flips the quoted state and is kept in the token. An odd
                    // number of quotes leaves the rest of the string in quoted mode.
                    case "\"":
                        InDouQuote = !InDouQuote;
                        sTemp += sTempChar;
                        break;
                    // A space outside quotes is not stored. It only marks that the next ordinary
                    // character may start a new token. Inside quotes, the space is kept.
                    case " ":
                        if (!InDouQuote)
                        {
                            bPrevSpace = true;
                        }
                        else
                        {
                            sTemp += sTempChar;
                        }

                        break;
                    default:
                        // bPrevSpace is cleared only when a new token actually starts. Inside a
                        // group it stays set, so later characters in the group are appended
                        // without the spaces between them.
                        if (bPrevSpace)
                        {
                            // Outside a group, a character that follows a space first emits the
                            // pending token, then becomes the start of a new token.
                            if (!bInFunc)
                            {
                                if (sTemp != "")
                                {
                                    ret.Add(sTemp);
                                    sTemp = "";
                                }

                                sTemp = sTempChar;
                                bPrevSpace = false;
                            }
                            else
                            {
                                // Inside a group, the character is appended directly, so "(a b)"
                                // becomes "(ab)".
                                sTemp += sTempChar;
                            }
                        }
                        else
                        {
                            sTemp += sTempChar;
                        }
                        break;
                }
            }
            // A token still in progress at the end is emitted, including a group whose ")" never
            // came. For example, "f(x" gives ["f(x"].
            if (sTemp != "")
            {
                ret.Add(sTemp);
            }
            string[] astrRet = ret.ToArray();

            // Every token is cleaned in place before the array is returned. The token count does
            // not change, even if cleaning leaves a token empty.
            for (int i = 0; i < astrRet.Length; i++)
            {
                // The token is first trimmed of surrounding whitespace, then of any leading or
                // trailing (char)65279 characters. Each of these trims runs once, in that order.
                string v = astrRet.GetValue(i).ToString().Trim().Trim((char)65279);
                astrRet.SetValue(v, i);
            }
            return astrRet;
        }
    }
}
