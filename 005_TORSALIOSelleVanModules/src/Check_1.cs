/*
 * Grades one exam step by reading the XML parts inside a candidate's Office files and collecting
 * penalty entries. checkBeforeClose copies the submitted file, or first saves it out of the
 * embedded editor, then unzips the copy into its own temp folder and points
 * TORSALIONodeHelper.DocFileName at it. checkAfterClose must run afterwards, because every
 * TORSALIONodeHelper.getNode call reads parts from whatever file DocFileName names at that moment.
 * checkAfterClose picks the workbook or document route from the step id and sends each question id
 * either to a Check_S1x/Check_W1x helper or to inline checks, appending ResultInfo entries to lsRI
 * and stamping each with its question id through insertQid. Step D1001 instead gathers five fixed
 * files from C:\完成檔案 and repoints DocFileName at each in turn; getResultInfoList hands back the
 * accumulated list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using TORSALIO.Systems.QCreator.Professional;
using System.Windows.Forms;
using TORSALIO.Core;
using TORSALIO.Security;
using TORSALIO.Buffer;
using System.IO;
using TORSALIO.SelleVan.Modules.Check1;
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Apart from lsRI, the instance keeps no grading state between calls; the file being graded is
    /// chosen through TORSALIONodeHelper.DocFileName, which is reached through the type name and
    /// not through this instance. lsRI only ever grows: nothing in this class empties it, so a
    /// second checkAfterClose on the same object returns the earlier entries followed by the new
    /// ones.
    /// </summary>
    public class Check_1 : TORSALIOObject, ICheckEntry
    {
        /// <summary>
        /// Supplies the module temp directory. Each unpacked copy gets its own subfolder under it,
        /// named from DataCryptor.getMD5 of the copy's path.
        /// </summary>
        BufferManager bm = new BufferManager();
        /// <summary>
        /// Entries carry a negative score for a penalty, or zero for the table-width advice in
        /// t1001_01. Each entry's QuestionId is filled in by insertQid right after the question
        /// that produced it, so the list reads as a flat log of all questions in call order.
        /// </summary>
        private List<ResultInfo> lsRI = new List<ResultInfo>(); //從這邊回傳檢查結果
        public TORSALIO.Core.TORSALIONode RootNode = null;

        /// <summary>
        /// Prepares a submitted file for grading. The file is copied to a GUID-named file under
        /// StartupPath\tmp, the copy is unzipped, and DocFileName is set. The tmp folder must
        /// already exist, because File.Copy does not create missing directories. If unzipping
        /// fails, a message box is shown and DocFileName is set to the original, unchanged path, so
        /// later reads go to a file that did not unpack. StepId is not read here.
        /// </summary>
        public void checkBeforeClose(string StepId, string Filename)
        {
            // A fresh GUID per call gives every copy a unique name. Path.GetExtension keeps the
            // original suffix, so "x.xlsx" becomes "<guid>.xlsx"; grading then works only on this
            // copy.
            string guid = Guid.NewGuid().ToString();
            string uploadedfn = Application.StartupPath + "\\tmp\\" + guid + Path.GetExtension(Filename);
            File.Copy(Filename, uploadedfn, true);
            // Only the module temp directory is created on demand. The StartupPath\tmp folder used
            // just above is expected to exist already.
            if (!Directory.Exists(bm.getModuleTmpDirectory()))
                Directory.CreateDirectory(bm.getModuleTmpDirectory());
            // The unpack target is the module temp directory, plus the getMD5 value for the copy's
            // path, plus a trailing backslash. Separate copies therefore unpack into separate
            // folders instead of mixing extracted parts.
            string TargetDir = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(uploadedfn) + "\\";
            //檢查是否有上傳正確的檔案格式
            try
            {
                // Office Open XML workbooks and documents are zip packages. A file that is not one
                // throws here and lands in the catch below.
                DataCryptor.ZipDecompress(uploadedfn, TargetDir);
                // DocFileName switches to the copy only after a successful unzip. After a failure,
                // Filename still holds the caller's original path when it is assigned below.
                Filename = uploadedfn;
            }
            catch (Exception ex)
            {
                // A TopMost owner form keeps the message box in front of other windows. The form
                // is never shown itself; it only serves as the owner.
                System.Windows.Forms.Form frm = new System.Windows.Forms.Form();
                frm.TopMost = true;
                MessageBox.Show(frm, "zip解壓失敗!!");
            }
            // Every later TORSALIONodeHelper.getNode call reads its XML parts from this file. This
            // is why checkAfterClose depends on this method having run first.
            TORSALIONodeHelper.DocFileName = Filename;



        }
        /// <summary>
        /// 線上檢查：先存檔，另存一份到 tmp 後關閉編輯器中的文件，再以那份檔案解壓（同上）。
        /// 試算表步驟（含 s 或 e）存成 .xlsx，其餘存成 .docx。
        /// </summary>
        public void checkBeforeClose(string StepId, AxEDOfficeLib.AxEDOffice EDOffice)
        {
            EDOffice.Save();
            // The extension test ignores case and looks for the letter anywhere in the id. "E1"
            // and "S1101" give .xlsx, while "D1001" and "T1101" give .docx. It is the same letter
            // test checkAfterClose uses to pick its route, so the saved format matches the route
            // that reads it later.
            string path = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ((StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e")) ? ".xlsx" : ".docx");
            EDOffice.SaveAs(path);
            EDOffice.CloseDoc();
            // The saved file then goes through the path-based overload. It is copied once more to
            // a GUID name and unzipped, and that copy becomes DocFileName.
            checkBeforeClose(StepId, path);
        }
        /// <summary>
        /// Stamps id onto every entry whose QuestionId is still the empty string, and returns the
        /// same list object, not a copy. lsRI accumulates across questions, so calling this right
        /// after a question's entries are appended tags exactly those new entries; earlier ones
        /// already carry an id. An entry left untagged would take the id of the next question that
        /// calls this. Entries whose QuestionId is null are not matched and stay null.
        /// </summary>
        List<ResultInfo> insertQid(string id, List<ResultInfo> ri)
        {
            for (int i = 0; i < ri.Count; i++)
            {
                // Example: with id "s1101_02", the list [A("s1101_01"), B("")] becomes
                // [A("s1101_01"), B("s1101_02")]; A is left alone because it already has a value.
                if (ri[i].QuestionId == "") ri[i].QuestionId = id;
            }
            return ri;
        }

        /// <summary>
        /// Grades the file named by TORSALIONodeHelper.DocFileName for every question id of the
        /// step, appending results to lsRI. A step id with s or e takes the workbook route;
        /// otherwise, one with d or t takes the document route; any other id adds nothing. Within
        /// each route, only the exact, case-sensitive step ids in the switches do anything. An
        /// exception inside one question becomes a −50 entry for it and the loop continues. An
        /// exception outside the question loops ends grading and shows its text in a message box.
        /// </summary>
        public void checkAfterClose(string StepId)
        {
            List<ListItem> listItems;
            try
            {
                //取得完整傳入的ID
                listItems = ProQuestionExtractor.getfullScriptId(StepId);
                // This letter test works on the lowered id, but the switch below compares the id
                // as given. "S1101" enters this branch and matches a case, while "s1101" enters it
                // and matches none. An id containing both e and d still comes here, because this
                // test runs before the document test.
                if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))
                {
                    // This is the workbook part of the unpacked file. Each worksheet or chart
                    // sheet is found by name starting from it, and a file without xl\workbook.xml
                    // leaves nothing to search.
                    TORSALIONode bookNode = TORSALIONodeHelper.getNode("xl\\workbook.xml", "workbook");
                    switch (StepId)
                    {
                        // Combined step covering sheets 1-1 to 1-5 in one pass. Each question
                        // looks up its own sheet inside the loop, so one sheet may be searched
                        // several times, once per question that uses it.
                        case "E1":
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                // A failure while grading one question becomes a −50 entry holding
                                // ex.ToString(), tagged with that question's id. The loop then
                                // moves on to the next question, so one broken sheet does not stop
                                // the rest.
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    // This switch has no default. An id outside the listed groups
                                    // falls through without adding anything, and insertQid is not
                                    // called for it.
                                    switch (filtern)
                                    {
                                        case "s1101_01":
                                        case "s1101_02":
                                        case "s1101_03":
                                        case "s1101_04":
                                        case "s1101_05":
                                        case "s1101_06":
                                        case "s1101_07":
                                        case "s1101_08":
                                        case "s1101_09":
                                            // Sheets are found by their exact tab name, here
                                            // "1-1-OK". What happens when that sheet is absent is
                                            // up to SearchSheetbyname and Check_S11.
                                            TORSALIONode sheetNode_1_1 = TORSALIONodeHelper.SearchSheetbyname(bookNode, "1-1-OK");
                                            List<ResultInfo> ri_1_1 = Check_S11.Check(listItems[i].Id, sheetNode_1_1);
                                            foreach (ResultInfo item in ri_1_1) lsRI.Add(item);
                                            // The reassignment keeps lsRI as the same list,
                                            // because insertQid returns its argument. It only
                                            // stamps the entries just copied in from ri_1_1.
                                            lsRI = insertQid(listItems[i].Id, lsRI);
                                            break;
                                        case "s1201_01":
                                        case "s1201_02":
                                        case "s1201_03":
                                        case "s1201_04":
                                        case "s1201_05":
                                        case "s1201_06":
                                            TORSALIONode sheetNode_1_2 = TORSALIONodeHelper.SearchSheetbyname(bookNode, "1-2-OK");
                                            List<ResultInfo> ri_1_2 = Check_S12.Check(listItems[i].Id, sheetNode_1_2);
                                            foreach (ResultInfo item in ri_1_2) lsRI.Add(item);
                                            lsRI = insertQid(listItems[i].Id, lsRI);
                                            break;
                                        case "s1301_99":
                                        case "s1301_00":
                                        case "s1301_01":
                                        case "s1301_02":
                                        case "s1301_03":
                                        case "s1301_04":
                                        case "s1301_05":
                                        case "s1301_06":
                                        case "s1301_07":
                                        case "s1301_08":
                                            // Questions for 1-3 and 1-5 search chart sheets
                                            // through SearchChartbyname, not worksheets. The same
                                            // applies to S1301 and S1501 below.
                                            TORSALIONode sheetNode_1_3 = TORSALIONodeHelper.SearchChartbyname(bookNode, "1-3-OK");
                                            List<ResultInfo> ri_13 = Check_S13.Check(listItems[i].Id, sheetNode_1_3);
                                            foreach (ResultInfo item in ri_13) lsRI.Add(item);
                                            lsRI = insertQid(listItems[i].Id, lsRI);
                                            break;
                                        case "s1401_01":
                                        case "s1401_02":
                                        case "s1401_03":
                                            TORSALIONode sheetNode_1_4 = TORSALIONodeHelper.SearchSheetbyname(bookNode, "1-4-OK");
                                            List<ResultInfo> ri_1_4 = Check_S14.Check(listItems[i].Id, sheetNode_1_4);
                                            foreach (ResultInfo item in ri_1_4) lsRI.Add(item);
                                            lsRI = insertQid(listItems[i].Id, lsRI);
                                            break;
                                        case "s1501_99":
                                        case "s1501_01":
                                        case "s1501_02":
                                        case "s1501_03":
                                            TORSALIONode sheetNode_1_5 = TORSALIONodeHelper.SearchChartbyname(bookNode, "1-5-OK");
                                            List<ResultInfo> ri_1_5 = Check_S15.Check(listItems[i].Id, sheetNode_1_5);
                                            foreach (ResultInfo item in ri_1_5) lsRI.Add(item);
                                            lsRI = insertQid(listItems[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }

                            }
                            break;
                        // Single-sheet step for sheet 1-0. The sheet is found once before the
                        // loop, and every question in it is graded against that node.
                        case "S1001":
                            TORSALIONode sheetNode1 = TORSALIONodeHelper.SearchSheetbyname(bookNode, "1-0-OK");
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    switch (filtern)
                                    {
                                        case "s1001_01":
                                        case "s1001_02":
                                        case "s1001_03":
                                        case "s1001_04":
                                            // Check_S10 gets the question id, so one helper can
                                            // grade any of the four 1-0 questions against the
                                            // shared sheet node.
                                            List<ResultInfo> ri_1_0 = Check_S10.Check(listItems[i].Id, sheetNode1);
                                            foreach (ResultInfo item in ri_1_0) lsRI.Add(item);
                                            break;
                                        default:
                                            // continue skips the insertQid call below. Ids outside
                                            // this sheet's set are therefore ignored without
                                            // touching lsRI.
                                            continue;
                                    }
                                    // Reached only after a matched question, so it tags just the
                                    // entries that question appended.
                                    lsRI = insertQid(listItems[i].Id, lsRI);
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }


                            }
                            break;
                        case "S1101":
                            // Same pattern as S1001, for sheet 1-1 with Check_S11. The nine
                            // question ids here are the same set E1 sends to Check_S11.
                            TORSALIONode sheetNode1_1 = TORSALIONodeHelper.SearchSheetbyname(bookNode, "1-1-OK");
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    switch (filtern)
                                    {
                                        case "s1101_01":
                                        case "s1101_02":
                                        case "s1101_03":
                                        case "s1101_04":
                                        case "s1101_05":
                                        case "s1101_06":
                                        case "s1101_07":
                                        case "s1101_08":
                                        case "s1101_09":
                                            List<ResultInfo> ri_1_1 = Check_S11.Check(listItems[i].Id, sheetNode1_1);
                                            foreach (ResultInfo item in ri_1_1) lsRI.Add(item);
                                            break;
                                        default:
                                            continue;
                                    }
                                    lsRI = insertQid(listItems[i].Id, lsRI);
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }
                            }

                            break;
                        case "S1201":
                            // Sheet 1-2 is looked up once and shared by the six 1-2 questions.
                            // Unknown ids continue past the tagging, as in the other single-sheet
                            // steps.
                            TORSALIONode sheetNode1_2 = TORSALIONodeHelper.SearchSheetbyname(bookNode, "1-2-OK");
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    switch (filtern)
                                    {
                                        case "s1201_01":
                                        case "s1201_02":
                                        case "s1201_03":
                                        case "s1201_04":
                                        case "s1201_05":
                                        case "s1201_06":
                                            List<ResultInfo> ri_1_2 = Check_S12.Check(listItems[i].Id, sheetNode1_2);
                                            foreach (ResultInfo item in ri_1_2) lsRI.Add(item);
                                            break;
                                        default:
                                            continue;
                                    }
                                    lsRI = insertQid(listItems[i].Id, lsRI);
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }

                            }

                            break;
                        case "S1301":
                            // 1-3 is a chart sheet, as in the E1 branch. The ten ids run from
                            // s1301_99 and s1301_00 through s1301_08.
                            TORSALIONode sheetNode1_3 = TORSALIONodeHelper.SearchChartbyname(bookNode, "1-3-OK");
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    switch (filtern)
                                    {
                                        case "s1301_99":
                                        case "s1301_00":
                                        case "s1301_01":
                                        case "s1301_02":
                                        case "s1301_03":
                                        case "s1301_04":
                                        case "s1301_05":
                                        case "s1301_06":
                                        case "s1301_07":
                                        case "s1301_08":
                                            List<ResultInfo> ri_1_3 = Check_S13.Check(listItems[i].Id, sheetNode1_3);
                                            foreach (ResultInfo item in ri_1_3) lsRI.Add(item);
                                            break;
                                        default:
                                            continue;
                                    }
                                    lsRI = insertQid(listItems[i].Id, lsRI);
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }

                            }

                            break;
                        case "S1401":
                            // Sheet 1-4, which serves three questions. The same try/continue/tag
                            // pattern applies.
                            TORSALIONode sheetNode1_4 = TORSALIONodeHelper.SearchSheetbyname(bookNode, "1-4-OK");
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    switch (filtern)
                                    {
                                        case "s1401_01":
                                        case "s1401_02":
                                        case "s1401_03":
                                            List<ResultInfo> ri_1_4 = Check_S14.Check(listItems[i].Id, sheetNode1_4);
                                            foreach (ResultInfo item in ri_1_4) lsRI.Add(item);
                                            break;
                                        default:
                                            continue;
                                    }
                                    lsRI = insertQid(listItems[i].Id, lsRI);
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }
                            }

                            break;
                        case "S1501":
                            // 1-5 is again a chart sheet, found through SearchChartbyname and
                            // shared by its four questions.
                            TORSALIONode sheetNode1_5 = TORSALIONodeHelper.SearchChartbyname(bookNode, "1-5-OK");
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    switch (filtern)
                                    {
                                        case "s1501_99":
                                        case "s1501_01":
                                        case "s1501_02":
                                        case "s1501_03":
                                            List<ResultInfo> ri_1_5 = Check_S15.Check(listItems[i].Id, sheetNode1_5);
                                            foreach (ResultInfo item in ri_1_5) lsRI.Add(item);
                                            break;
                                        default:
                                            continue;
                                    }
                                    lsRI = insertQid(listItems[i].Id, lsRI);
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }

                            }

                            break;
                    }
                }
                else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))
                {


                    // Reached when the step id has no s or e but does have d or t, for example
                    // "D1001" or "T1301". This is document.xml of the file prepared by
                    // checkBeforeClose. D1001 replaces it once per file, and later questions in
                    // the default branch may narrow it to w:body.
                    TORSALIONode rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                    switch (StepId)
                    {
                        // D1001 does not grade the file prepared by checkBeforeClose. It grades
                        // five files expected at fixed paths under C:\完成檔案\ and repoints
                        // TORSALIONodeHelper.DocFileName at each one as it goes. After this case,
                        // DocFileName names the last file that was loaded.
                        case "D1001":
                            // Slot j holds the unpacked copy of 1-(j+1).docx. An empty string
                            // means that file was absent or failed to unzip, and every check below
                            // reports that slot as not found.
                            List<string> wordFiles = new List<string>();
                            for (int i = 0; i < 5; i++) wordFiles.Add("");
                            // When the directory is missing, all five slots stay empty. d1001_01
                            // then adds five −100 entries, and the other questions add their
                            // not-found entries for each slot they cover.
                            if (Directory.Exists("C:\\完成檔案\\"))
                            {
                                // GetFiles returns full paths that begin with the directory text
                                // given here. That lets each path be compared against the full
                                // required paths below.
                                string[] files = Directory.GetFiles("C:\\完成檔案\\");

                                string[] requirefiles = new string[] { "C:\\完成檔案\\1-1.docx", "C:\\完成檔案\\1-2.docx", "C:\\完成檔案\\1-3.docx", "C:\\完成檔案\\1-4.docx", "C:\\完成檔案\\1-5.docx" };
                                for (int i = 0; i < files.Count(); i++)
                                {
                                    for (int j = 0; j < requirefiles.Count(); j++)
                                    {
                                        // The match is a case-sensitive substring test on the full
                                        // path. "C:\完成檔案\1-1.docx" fills slot 0, while "1-1.DOCX"
                                        // matches nothing. If several files match one slot, the
                                        // last one that unzips successfully wins.
                                        if (files[i].Contains(requirefiles[j]))
                                        {
                                            // Same copy-and-unzip steps as checkBeforeClose, but
                                            // always with a .docx suffix. Each matched file
                                            // therefore gets its own GUID copy and its own unpack
                                            // folder.
                                            string guid = Guid.NewGuid().ToString();
                                            string uploadedfn = Application.StartupPath + "\\tmp\\" + guid + ".docx";
                                            File.Copy(files[i], uploadedfn, true);
                                            if (!Directory.Exists(bm.getModuleTmpDirectory()))
                                                Directory.CreateDirectory(bm.getModuleTmpDirectory());
                                            string TargetDir = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(uploadedfn) + "\\";
                                            //檢查是否有上傳正確的檔案格式
                                            try
                                            {
                                                DataCryptor.ZipDecompress(uploadedfn, TargetDir);
                                                // The slot is filled only when unzip succeeds. After
                                                // a failed unzip it stays empty and is graded as
                                                // missing.
                                                wordFiles[j] = uploadedfn;

                                            }
                                            catch (Exception ex)
                                            {
                                                System.Windows.Forms.Form frm = new System.Windows.Forms.Form();
                                                frm.TopMost = true;
                                                MessageBox.Show(frm, "zip解壓失敗!!");
                                            }

                                            // A file fills at most one slot, because the search
                                            // over required names stops at its first match.
                                            break;
                                        }
                                    }
                                }



                            }

                            // Each D1001 question runs its own loop over the five slots. Every
                            // entry it adds, for any file, goes under that one question's id.
                            for (int i = 0; i < listItems.Count; ++i)
                            {
                                try
                                {
                                    String filtern = listItems[i].Id;
                                    switch (filtern)
                                    {
                                        // One −100 entry per empty slot, with the file name taken
                                        // from the slot index. Slots that were found add nothing
                                        // here.
                                        case "d1001_01":
                                            for (int j = 0; j < wordFiles.Count; j++)
                                            {
                                                if (wordFiles[j] == "")
                                                {
                                                    switch (j)
                                                    {
                                                        case 0:
                                                            lsRI.Add(new ResultInfo("找不到1-1.docx", -100, "")); break;
                                                        case 1:
                                                            lsRI.Add(new ResultInfo("找不到1-2.docx", -100, "")); break;
                                                        case 2:
                                                            lsRI.Add(new ResultInfo("找不到1-3.docx", -100, "")); break;
                                                        case 3:
                                                            lsRI.Add(new ResultInfo("找不到1-4.docx", -100, "")); break;
                                                        case 4:
                                                            lsRI.Add(new ResultInfo("找不到1-5.docx", -100, "")); break;
                                                    }

                                                }
                                            }
                                            break;
                                        case "d1001_02":
                                            // For each slot, the switch names the file and reloads
                                            // rootNode from it. An empty slot sets rootNode to
                                            // null, so the not-found entry at the end of the loop
                                            // body fires with −20.
                                            for (int i1 = 0; i1 < wordFiles.Count; i1++)
                                            {
                                                string fn = "";
                                                switch (i1)
                                                {
                                                    case 0:
                                                        fn = "1-1.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            // DocFileName must be set before getNode, because
                                                            // getNode reads from whichever file it names. The
                                                            // same two-step load repeats for every slot and
                                                            // every D1001 question.
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        fn = "1-2.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        fn = "1-3.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        fn = "1-4.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        fn = "1-5.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }

                                                // A document root with no child nodes is treated the
                                                // same as a missing file.
                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {


                                                    // Margins start at 100 and page sizes at 0. A
                                                    // missing w:pgMar or w:pgSz element or attribute
                                                    // therefore fails the checks below instead of
                                                    // passing by default.
                                                    double secmarginLeft = 100;
                                                    double secmarginRight = 100;
                                                    double secmarginTop = 100;
                                                    double secmarginBottom = 100;
                                                    double pgsizeWidth = 0;
                                                    double pgsizeHeight = 0;

                                                    // rootNode now points at w:body. The next slot
                                                    // reloads it from its own file, so the narrowing
                                                    // does not carry over.
                                                    rootNode = SearchNodeByName(rootNode, "w:body");

                                                    // Only direct w:sectPr children of the body are
                                                    // read. If there are several, the values from the
                                                    // last one overwrite earlier ones.
                                                    for (int i01 = 0; i01 < rootNode.subnodes.Count; i01++)
                                                    {

                                                        if (rootNode.subnodes[i01].name == "w:sectPr")
                                                        {
                                                            TORSALIO.Core.TORSALIONode pgMar = SearchNodeByName(rootNode.subnodes[i01], "w:pgMar");
                                                            TORSALIO.Core.TORSALIOAttribute leftAttr;
                                                            TORSALIO.Core.TORSALIOAttribute rightAttr;
                                                            TORSALIO.Core.TORSALIOAttribute topAttr;
                                                            TORSALIO.Core.TORSALIOAttribute bottomAttr;
                                                            if (pgMar != null)
                                                            {


                                                                leftAttr = pgMar.attributes.Find(pgMar.ByAttrName("w:left"));
                                                                rightAttr = pgMar.attributes.Find(pgMar.ByAttrName("w:right"));
                                                                topAttr = pgMar.attributes.Find(pgMar.ByAttrName("w:top"));
                                                                bottomAttr = pgMar.attributes.Find(pgMar.ByAttrName("w:bottom"));
                                                                if (leftAttr != null)
                                                                    secmarginLeft = Convert.ToDouble(leftAttr.value) / 567;
                                                                if (rightAttr != null)
                                                                    secmarginRight = Convert.ToDouble(rightAttr.value) / 567;
                                                                if (topAttr != null)
                                                                    secmarginTop = Convert.ToDouble(topAttr.value) / 567;
                                                                if (bottomAttr != null)
                                                                    secmarginBottom = Convert.ToDouble(bottomAttr.value) / 567;

                                                            }

                                                            TORSALIO.Core.TORSALIONode pgSz = SearchNodeByName(rootNode.subnodes[i01], "w:pgSz");
                                                            if (pgSz != null)
                                                            {

                                                                TORSALIO.Core.TORSALIOAttribute wAttr;
                                                                TORSALIO.Core.TORSALIOAttribute hAttr;
                                                                // Page size is also in twips. w:w="11906" gives
                                                                // 20.998 and w:h="16838" gives 29.697, both within
                                                                // 0.1 of A4.
                                                                wAttr = pgSz.attributes.Find(pgSz.ByAttrName("w:w"));
                                                                hAttr = pgSz.attributes.Find(pgSz.ByAttrName("w:h"));
                                                                if (wAttr != null)
                                                                    pgsizeWidth = Convert.ToDouble(wAttr.value) / 567;
                                                                if (hAttr != null)
                                                                    pgsizeHeight = Convert.ToDouble(hAttr.value) / 567;

                                                            }


                                                        }
                                                    }
                                                    // Either orientation passes. Width may be about 21
                                                    // or about 29.7, and height about 29.7 or about 21,
                                                    // each within 0.1 cm.
                                                    if (!((Math.Abs(pgsizeWidth - 21) < 0.1 || Math.Abs(pgsizeWidth - 29.7) < 0.1) && (Math.Abs(pgsizeHeight - 29.7) < 0.1 || Math.Abs(pgsizeHeight - 21) < 0.1)))
                                                        lsRI.Add(new ResultInfo(fn + " 檔案 未設定紙張為 A4 格式", -20 , ""));
                                                    // Each margin must be within 0.1 cm of 3 cm. For
                                                    // example, 1701 twips (3.0 cm) passes and 1800 twips
                                                    // (3.17 cm) fails. Each failing side adds its own
                                                    // −20 entry, so four wrong margins cost −80 for that
                                                    // file.
                                                    if (Math.Abs(secmarginTop - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(fn + " 檔案 未設定頁面內文之上邊界為3 公分", -20 , ""));
                                                    if (Math.Abs(secmarginBottom - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(fn + " 檔案 未設定頁面內文之下邊界為3 公分", -20 , ""));
                                                    if (Math.Abs(secmarginLeft - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(fn + " 檔案 未設定頁面內文之左邊界為3 公分", -20 , ""));
                                                    if (Math.Abs(secmarginRight - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(fn + " 檔案 未設定頁面內文之右邊界為3 公分", -20 , ""));
                                                }//end of rootNode!=null
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + fn, -20, ""));
                                            }//end of for
                                            break;
                                        case "d1001_03":
                                            // Font check per file: every w:rFonts element in
                                            // document.xml, and the chart title when the document
                                            // references a chart.
                                            for (int i1 = 0; i1 < wordFiles.Count; i1++)
                                            {

                                                string fn = "";
                                                switch (i1)
                                                {
                                                    case 0:
                                                        fn = "1-1.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        fn = "1-2.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        fn = "1-3.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        fn = "1-4.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        fn = "1-5.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }

                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    int nonTNRfontCount = 0;
                                                    // Every w:rFonts under the document root is
                                                    // collected, whether it sits in body runs, styles
                                                    // inside document.xml, or table text.
                                                    List<TORSALIONode> rfonts = SearchNodesByName(rootNode, "w:rFonts");
                                                    for (int i01 = 0; i01 < rfonts.Count; ++i01)
                                                    {
                                                        // One element can count twice. An eastAsia value
                                                        // without 細明體 adds one, so 新細明體 also passes; an
                                                        // ascii value without Times adds one, so Times New
                                                        // Roman passes. Absent attributes add nothing.
                                                        // Example: eastAsia="標楷體" with ascii="Arial" adds 2.
                                                        TORSALIO.Core.TORSALIOAttribute attrEA = rfonts[i01].attributes.Find(rfonts[i01].ByAttrName("w:eastAsia"));
                                                        TORSALIO.Core.TORSALIOAttribute attrASCII = rfonts[i01].attributes.Find(rfonts[i01].ByAttrName("w:ascii"));
                                                        if (attrEA != null)
                                                            if (!attrEA.value.Contains("細明體"))
                                                                ++nonTNRfontCount;
                                                        if (attrASCII != null)
                                                            if (!attrASCII.value.Contains("Times"))
                                                                ++nonTNRfontCount;
                                                    }
                                                    // One −20 entry no matter how many mismatches were
                                                    // counted; the count appears only in the message
                                                    // text.
                                                    if (nonTNRfontCount > 0)
                                                        lsRI.Add(new ResultInfo(fn + "內容共找到 " + nonTNRfontCount + " 筆字型錯誤", -20 , ""));

                                                    int nonTNRfontTitleCount = 0;
                                                    // Only the first c:chart reference is followed. Its
                                                    // r:id is looked up in word\_rels\document.xml.rels,
                                                    // and the Target found there is resolved under the
                                                    // word folder.
                                                    TORSALIONode chart_Node = SearchNodeByName(rootNode, "c:chart");
                                                    TORSALIONode chartNode = null;
                                                    string chartFile = "";
                                                    if (chart_Node != null)
                                                    {
                                                        // Find returns null when r:id is absent, and reading
                                                        // .value then throws. The per-question catch records
                                                        // that as −50 for d1001_03.
                                                        string chartRID = chart_Node.attributes.Find(chart_Node.ByAttrName("r:id")).value;
                                                        // The relationships part comes from the same file as
                                                        // rootNode, because DocFileName was set to it just
                                                        // above.
                                                        TORSALIONode rels_rootNode = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                                                        chart_Node = SearchNodeByAttrVal(rels_rootNode, "Relationship", "Id", chartRID);
                                                        chartFile = chart_Node.attributes.Find(chart_Node.ByAttrName("Target")).value;
                                                        // The Target is relative to the word folder. For
                                                        // example, Target "charts/chart1.xml" loads
                                                        // word\charts/chart1.xml as a c:chartSpace root.
                                                        chart_Node = TORSALIONodeHelper.getNode("word\\" + chartFile, "c:chartSpace");
                                                        chartNode = chart_Node;
                                                    }

                                                    // Title fonts are checked through a:latin typefaces
                                                    // only, with the same 細明體 substring rule. Any
                                                    // mismatch gives a single −20.
                                                    if (chart_Node != null && SearchNodeByName(chart_Node, "c:title") != null)
                                                    {
                                                        TORSALIONode chart_title = SearchNodeByName(chart_Node, "c:title");
                                                        rfonts = SearchNodesByName(chart_title, "a:latin");
                                                        for (int i01 = 0; i01 < rfonts.Count; ++i01)
                                                        {


                                                            TORSALIO.Core.TORSALIOAttribute attrTypeFace = rfonts[i01].attributes.Find(rfonts[i01].ByAttrName("typeface"));
                                                            if (attrTypeFace != null)
                                                                if (!attrTypeFace.value.Contains("細明體"))
                                                                    ++nonTNRfontTitleCount;
                                                        }
                                                        if (nonTNRfontTitleCount > 0)
                                                            lsRI.Add(new ResultInfo(fn + "圖表標題應為：新細明體或細明體", -20 , ""));
                                                    }
                                                }//end of rootNode!=null
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + fn, -20, ""));

                                            }
                                            break;
                                        case "d1001_04":
                                            // Page borders and the left part of header1.xml,
                                            // checked for each of the five files.
                                            for (int i1 = 0; i1 < wordFiles.Count; i1++)
                                            {
                                                string fn = "";
                                                switch (i1)
                                                {
                                                    case 0:
                                                        fn = "1-1.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        fn = "1-2.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        fn = "1-3.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        fn = "1-4.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        fn = "1-5.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }

                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    rootNode = SearchNodeByName(rootNode, "w:body");
                                                    for (int i01 = 0; i01 < rootNode.subnodes.Count; i01++)
                                                    {
                                                        if (rootNode.subnodes[i01].name == "w:sectPr")
                                                        {
                                                            // Both page borders must be single lines with
                                                            // w:space 0 and w:sz 8. Border w:sz is in eighths of
                                                            // a point, so 8 is a 1-point line. A missing
                                                            // w:pgBorders fails both the top and bottom checks,
                                                            // adding two −20 entries.
                                                            TORSALIO.Core.TORSALIONode pgBorders = SearchNodeByName(rootNode.subnodes[i01], "w:pgBorders");
                                                            if (pgBorders == null || SearchNodeByAttrVal(pgBorders, "w:top", "w:val", "single") == null ||
                                                                SearchNodeByAttrVal(pgBorders, "w:top", "w:space", "0") == null || SearchNodeByAttrVal(pgBorders, "w:top", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo(fn + "未於頁首設定一條1點之橫線與本文間相隔", -20, ""));
                                                            if (pgBorders == null || SearchNodeByAttrVal(pgBorders, "w:bottom", "w:val", "single") == null ||
                                                                SearchNodeByAttrVal(pgBorders, "w:bottom", "w:space", "0") == null || SearchNodeByAttrVal(pgBorders, "w:bottom", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo(fn + "未於頁尾設定一條1點之橫線與本文間相隔", -20, ""));
                                                        }
                                                    }
                                                    // The header is always read from header1.xml of the
                                                    // current DocFileName. A header stored in another
                                                    // part is not considered.
                                                    TORSALIO.Core.TORSALIONode headerNode = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                    List<TORSALIO.Core.TORSALIONode> runNodes = SearchNodesByName(headerNode, "w:r");
                                                    // A header with no runs at all counts as a wrong
                                                    // label and costs −20. The left-part border, shading
                                                    // and font checks are skipped for it.
                                                    if (runNodes.Count == 0) lsRI.Add(new ResultInfo(fn + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                    else
                                                    {
                                                        // pIndex marks the first run that starts the centre
                                                        // or right part, found by a centred or right
                                                        // positional tab or a plain tab; runs before it form
                                                        // the left part. A one-run header sets pIndex to 1
                                                        // first, so that run is the left part unless it
                                                        // holds a tab itself, which gives pIndex 0 and an
                                                        // empty left part.
                                                        int pIndex = -1;
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (runNodes.Count == 1) pIndex = 1;
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "center") != null ||
                                                                 SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                        }
                                                        // With several runs and none holding a tab, pIndex
                                                        // stays −1, and the header is reported as having a
                                                        // wrong label.
                                                        if (pIndex == -1) lsRI.Add(new ResultInfo(fn + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                        else
                                                        {
                                                            bool bHasStrikeline = false;
                                                            bool bHasShading = false;
                                                            int fontErrorCount = 0;
                                                            int fontSizeErrorCount = 0;
                                                            string runContent = "";
                                                            // Example: runs ["題組一", "附件一", tab run, …] give
                                                            // pIndex 2 and runContent "題組一附件一".
                                                            for (int i01 = 0; i01 < pIndex; ++i01)
                                                            {
                                                                runContent += getNodeText(runNodes[i01]);
                                                                // A single-line w:bdr on any left run counts as the
                                                                // box border. pct15 shading or a lightGray highlight
                                                                // on any left run counts as grey shading. One
                                                                // qualifying run is enough for each.
                                                                if (SearchNodeByAttrVal(runNodes[i01], "w:bdr", "w:val", "single") != null) bHasStrikeline = true;
                                                                if (SearchNodeByAttrVal(runNodes[i01], "w:shd", "w:val", "pct15") != null || SearchNodeByAttrVal(runNodes[i01], "w:highlight", "w:val", "lightGray") != null) bHasShading = true;
                                                                TORSALIO.Core.TORSALIONode rFontNode = SearchNodeByName(runNodes[i01], "w:rFonts");
                                                                if (rFontNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = rFontNode.attributes.Find(rFontNode.ByAttrName("w:eastAsia"));
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR1 = rFontNode.attributes.Find(rFontNode.ByAttrName("w:ascii"));
                                                                    if (attrTNR != null)
                                                                        if (!attrTNR.value.Contains("細明體"))
                                                                            ++fontErrorCount;
                                                                    if (attrTNR1 != null)
                                                                        if (!attrTNR1.value.Contains("Times"))
                                                                            ++fontErrorCount;
                                                                }

                                                                // Run size is in half-points, so "20" is 10 pt. Runs
                                                                // without w:sz, or without its w:val, are not
                                                                // counted.
                                                                TORSALIO.Core.TORSALIONode szNode = SearchNodeByName(runNodes[i01], "w:sz");
                                                                if (szNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = szNode.attributes.Find(szNode.ByAttrName("w:val"));
                                                                    if (attrTNR != null)
                                                                        if (attrTNR.value != "20")
                                                                            ++fontSizeErrorCount;
                                                                }
                                                            }
                                                            if (fontErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首左邊共找到 " + fontErrorCount + " 筆字型錯誤內容", -20, ""));
                                                            }
                                                            // 1-5.docx (slot 4) is exempt from the size check.
                                                            // Its font, border, shading and label checks still
                                                            // apply.
                                                            if (i1 != 4 && fontSizeErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首左邊共找到 " + fontSizeErrorCount + " 筆文字大小錯誤內容", -20, ""));
                                                            }
                                                            if (!bHasStrikeline) lsRI.Add(new ResultInfo(fn + "頁首左邊未加上框線", -20, ""));
                                                            if (!bHasShading) lsRI.Add(new ResultInfo(fn + "頁首左邊未加上灰色網底", -20, ""));
                                                            // Slots 0–3 need an exact label match. Slot 4 only
                                                            // needs to contain its label, so extra left text is
                                                            // allowed there.
                                                            switch (i1)
                                                            {
                                                                case 0:
                                                                    if (runContent != "題組一附件一") lsRI.Add(new ResultInfo(fn + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case 1:
                                                                    if (runContent != "題組一附件二") lsRI.Add(new ResultInfo(fn + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case 2:
                                                                    if (runContent != "題組一附件三") lsRI.Add(new ResultInfo(fn + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case 3:
                                                                    if (runContent != "題組一附件四") lsRI.Add(new ResultInfo(fn + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case 4:
                                                                    if (!runContent.Contains("題組一附件五")) lsRI.Add(new ResultInfo(fn + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }//end of rootNode!=null
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + fn, -20, ""));
                                            }
                                            break;
                                        case "d1001_05":
                                            // Footer check for 1-1.docx only. The loop skips every
                                            // other slot before loading anything, so missing files
                                            // 1-2 to 1-5 add nothing here.
                                            for (int i1 = 0; i1 < wordFiles.Count; i1++)
                                            {
                                                if (i1 != 0)
                                                    continue;
                                                string fn = "";
                                                switch (i1)
                                                {
                                                    case 0:
                                                        fn = "1-1.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        fn = "1-2.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        fn = "1-3.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        fn = "1-4.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        fn = "1-5.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }

                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    // Footer text comes from footer1.xml of the current
                                                    // file. It is split into left, centre and right
                                                    // parts by the runs that carry tabs.
                                                    TORSALIO.Core.TORSALIONode bodyNode = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIO.Core.TORSALIONode> runNodes = SearchNodesByName(bodyNode, "w:r");
                                                    if (runNodes.Count == 0)
                                                    {
                                                        // A footer without runs gets one −20 entry. The
                                                        // centre and right checks that follow are skipped
                                                        // with it.
                                                        lsRI.Add(new ResultInfo(fn + "找不到頁尾", -20 , ""));
                                                    }
                                                    else
                                                    {
                                                        // The left part ends at the first run with a centred
                                                        // or right positional tab or a plain tab.
                                                        int pIndex = -1;
                                                        string runContent = "";
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {

                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "center") != null ||
                                                                SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                        }
                                                        // No tab at all means there is no left part to read,
                                                        // and −10 is recorded for the missing ID.
                                                        if (pIndex == -1)
                                                            lsRI.Add(new ResultInfo(fn + "【頁面左下方】未輸入您的准考證號碼", -10 , ""));
                                                        else
                                                        {
                                                            int runleftCount = 0;
                                                            for (int i01 = 0; i01 < pIndex; ++i01)
                                                            {
                                                                if (i01 == 0)
                                                                    if (getNodeText(runNodes[i01]).Length == 0 ||
                                                                     getNodeText(runNodes[i01]).Length > 4)
                                                                        ++runleftCount;
                                                                // A run whose text is empty but whose w:t has
                                                                // xml:space="preserve" counts as a single space. All
                                                                // other runs add their joined w:t text.
                                                                if (getNodeText(runNodes[i01]) == "" && SearchNodeByAttrVal(runNodes[i01], "w:t", "xml:space", "preserve") != null)
                                                                    runContent += " ";
                                                                else
                                                                    runContent += getNodeText(runNodes[i01]);
                                                            }
                                                            // Two half-width spaces become one full-width space
                                                            // (U+3000), and the check needs exactly one in the
                                                            // left part. "A123  ABC" becomes "A123" + U+3000 +
                                                            // "ABC"; removing it shortens the text by 1, so it
                                                            // passes. "A123 ABC" has no full-width space and
                                                            // fails.
                                                            runContent = runContent.Replace("  ", "\u3000");
                                                            string runContent1 = runContent.Replace("\u3000", "");
                                                            if (runContent1.Length - runContent.Length != -1)
                                                                lsRI.Add(new ResultInfo(fn + "【頁面左下方】不同內容需分別以一個全形空白予以間隔", -10 , ""));

                                                        }


                                                        if (runNodes.Count == 0)
                                                            lsRI.Add(new ResultInfo(fn + "【頁面下方中間】未加上頁碼", -10 , ""));
                                                        else
                                                        {
                                                            // The centre part starts at the first centred
                                                            // positional tab or plain tab. It ends before the
                                                            // next right positional tab or plain tab; if none is
                                                            // found, it ends before the last run. Example: runs
                                                            // [left, tab, "第1頁", tab, date] give start 1 and end
                                                            // 3, so the text is "第1頁".
                                                            int pIndex_start = -1;
                                                            int pIndex_end = runNodes.Count - 1;
                                                            for (int i01 = pIndex_start + 1; i01 < runNodes.Count; ++i01)
                                                            {
                                                                if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "center") != null)
                                                                {
                                                                    pIndex_start = i01;
                                                                    break;
                                                                }
                                                                else if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                                {
                                                                    pIndex_start = i01;
                                                                    break;
                                                                }
                                                            }
                                                            for (int i01 = pIndex_start + 1; i01 < runNodes.Count; ++i01)
                                                            {
                                                                if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                                {
                                                                    pIndex_end = i01;
                                                                    break;
                                                                }
                                                                else if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                                {

                                                                    pIndex_end = i01;
                                                                    break;
                                                                }
                                                            }
                                                            string runContent2 = "";
                                                            int fontErrorCount = 0;
                                                            int fontSizeErrorCount = 0;
                                                            if (pIndex_start == -1)
                                                                lsRI.Add(new ResultInfo(fn + "【頁面下方中間】未加上頁碼", -10 , ""));
                                                            else
                                                            {
                                                                // The start run is included and the end run is not,
                                                                // so text inside the start tab's own run counts
                                                                // toward the page-number text.
                                                                for (int i01 = pIndex_start; i01 < pIndex_end; ++i01)
                                                                {
                                                                    List<TORSALIONode> tNodes = SearchNodesByName(runNodes[i01], "w:t");
                                                                    string mcontent = "";
                                                                    for (int x01 = 0; x01 < tNodes.Count; x01++)
                                                                    {
                                                                        mcontent += tNodes[x01].value;
                                                                    }
                                                                    runContent2 += mcontent;

                                                                    TORSALIO.Core.TORSALIONode rFontNode = SearchNodeByName(runNodes[i01], "w:rFonts");
                                                                    if (rFontNode != null)
                                                                    {
                                                                        TORSALIO.Core.TORSALIOAttribute attrTNR = rFontNode.attributes.Find(rFontNode.ByAttrName("w:eastAsia"));
                                                                        TORSALIO.Core.TORSALIOAttribute attrTNR1 = rFontNode.attributes.Find(rFontNode.ByAttrName("w:ascii"));
                                                                        if (attrTNR != null)
                                                                            if (!attrTNR.value.Contains("細明體"))
                                                                                ++fontErrorCount;
                                                                        if (attrTNR1 != null)
                                                                            if (!attrTNR1.value.Contains("Times"))
                                                                                ++fontErrorCount;
                                                                    }

                                                                    TORSALIO.Core.TORSALIONode szNode = SearchNodeByName(runNodes[i01], "w:sz");
                                                                    if (szNode != null)
                                                                    {
                                                                        TORSALIO.Core.TORSALIOAttribute attrTNR = szNode.attributes.Find(szNode.ByAttrName("w:val"));
                                                                        if (attrTNR != null)
                                                                            if (attrTNR.value != "20")
                                                                                ++fontSizeErrorCount;
                                                                    }

                                                                }

                                                                if (fontErrorCount > 0)
                                                                {
                                                                    // Footer font and size penalties scale with the
                                                                    // count: three font mismatches give −30.
                                                                    lsRI.Add(new ResultInfo(fn + "頁尾共找到 " + fontErrorCount + " 筆字型錯誤內容", -10 * fontErrorCount , ""));
                                                                }
                                                                if (fontSizeErrorCount > 0)
                                                                {
                                                                    lsRI.Add(new ResultInfo(fn + "頁尾共找到 " + fontSizeErrorCount + " 筆文字大小錯誤內容", -10 * fontSizeErrorCount , ""));
                                                                }

                                                                // Only 第1頁, 第2頁 or 第3頁 is accepted at first. After
                                                                // that, the footer must also hold a PAGE field whose
                                                                // instruction text is exactly "PAGE   \*
                                                                // MERGEFORMAT" (three spaces); without that field,
                                                                // the text must end in Page followed by digits.
                                                                if (!(runContent2 == "第1頁" || runContent2 == "第2頁" || runContent2 == "第3頁"))
                                                                    lsRI.Add(new ResultInfo(fn + "【頁碼】格式不正確", -10 , ""));
                                                                else
                                                                {
                                                                    if (TORSALIONodeHelper.SearchNodeByValue(bodyNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                                    {
                                                                        Regex regex = new Regex(@"Page([0-9]+)$");
                                                                        if (!regex.IsMatch(runContent2))
                                                                        {
                                                                            lsRI.Add(new ResultInfo(fn + "【頁碼】格式不正確", -10 , ""));
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }




                                                        // The right part starts at the last right positional
                                                        // tab or plain tab, because this search does not
                                                        // stop at the first match. With two plain tabs, the
                                                        // second one wins. The part runs through the
                                                        // footer's final run.
                                                        int pIndex_start2 = -1;
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex_start2 = i01;
                                                            }
                                                            if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex_start2 = i01;
                                                            }
                                                        }
                                                        // No right-side tab means no date was entered, and
                                                        // −10 is recorded.
                                                        if (pIndex_start2 == -1)
                                                            lsRI.Add(new ResultInfo(fn + "【頁面右下方】未輸入測驗當天日期", -10 , ""));
                                                        else
                                                        {
                                                            int fontErrorCount = 0;
                                                            int fontSizeErrorCount = 0;
                                                            string runContent3 = "";
                                                            // The right part's text is joined from the w:t
                                                            // values of each run, in the same way getNodeText
                                                            // does it. Font and size are counted per run, as in
                                                            // the centre part.
                                                            for (int i01 = pIndex_start2; i01 < runNodes.Count; ++i01)
                                                            {
                                                                List<TORSALIONode> tNodes = SearchNodesByName(runNodes[i01], "w:t");
                                                                string mcontent = "";
                                                                for (int x01 = 0; x01 < tNodes.Count; x01++)
                                                                {
                                                                    mcontent += tNodes[x01].value;
                                                                }
                                                                runContent3 += mcontent;

                                                                TORSALIO.Core.TORSALIONode rFontNode = SearchNodeByName(runNodes[i01], "w:rFonts");
                                                                if (rFontNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = rFontNode.attributes.Find(rFontNode.ByAttrName("w:eastAsia"));
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR1 = rFontNode.attributes.Find(rFontNode.ByAttrName("w:ascii"));
                                                                    if (attrTNR != null)
                                                                        if (!attrTNR.value.Contains("細明體"))
                                                                            ++fontErrorCount;
                                                                    if (attrTNR1 != null)
                                                                        if (!attrTNR1.value.Contains("Times"))
                                                                            ++fontErrorCount;
                                                                }

                                                                TORSALIO.Core.TORSALIONode szNode = SearchNodeByName(runNodes[i01], "w:sz");
                                                                if (szNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = szNode.attributes.Find(szNode.ByAttrName("w:val"));
                                                                    if (attrTNR != null)
                                                                        if (attrTNR.value != "20")
                                                                            ++fontSizeErrorCount;
                                                                }
                                                            }
                                                            if (fontErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首右邊共找到 " + fontErrorCount + " 筆字型錯誤內容", -10 * fontErrorCount , ""));
                                                            }
                                                            if (fontSizeErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首右邊共找到 " + fontSizeErrorCount + " 筆文字大小錯誤內容", -10 * fontSizeErrorCount , ""));
                                                            }

                                                            // The expected date uses the Minguo calendar: the
                                                            // Gregorian year minus 1911, without padding, then a
                                                            // two-digit month and day, joined by slashes. The
                                                            // clock is read when this line runs, so the
                                                            // candidate's date must match the day of grading.
                                                            DateTime dtm = DateTime.Now; int year = Convert.ToInt16(dtm.ToString("yyyy")) - 1911;
                                                            String ra = year.ToString(); dtm = DateTime.Now;
                                                            String rb = dtm.ToString("MM"); dtm = DateTime.Now;
                                                            String rc = dtm.ToString("dd");
                                                            String rd = ra + "/" + rb + "/" + rc;
                                                            // The right part's text must equal that string
                                                            // exactly; any extra characters or spaces fail the
                                                            // check.
                                                            if (runContent3 != rd)
                                                                lsRI.Add(new ResultInfo(fn + "【頁面右下方】日期不正確，應為：" + rd, -10 ,""));

                                                        }


                                                    }
                                                }//end of rootNode!=null
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + fn, -10, ""));
                                            }
                                            break;
                                        case "d1001_06":
                                            // Header page number and footer left part, checked for
                                            // 1-2.docx only; every other slot is skipped.
                                            for (int i1 = 0; i1 < wordFiles.Count; i1++)
                                            {
                                                if (i1 != 1)
                                                    continue;
                                                string fn = "";
                                                switch (i1)
                                                {
                                                    case 0:
                                                        fn = "1-1.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        fn = "1-2.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        fn = "1-3.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        fn = "1-4.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        fn = "1-5.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }

                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {

                                                    #region  檢查頁首

                                                    // Here the header is read for a page number on its
                                                    // right side, not for the label checked by d1001_04.
                                                    TORSALIO.Core.TORSALIONode headerNode = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                    List<TORSALIO.Core.TORSALIONode> runNodes = SearchNodesByName(headerNode, "w:r");
                                                    if (runNodes.Count == 0)
                                                    {
                                                        lsRI.Add(new ResultInfo(fn + "【頁首】格式不正確", -10, ""));
                                                    }
                                                    else
                                                    {
                                                        int pIndex = -1;
                                                        // The header's right part is the last run with a
                                                        // right positional tab or plain tab, through the
                                                        // final run.
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex = i01;
                                                            }
                                                            if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex = i01;
                                                            }

                                                        }
                                                        if (pIndex == -1)
                                                            lsRI.Add(new ResultInfo(fn + "【頁首】格式不正確", -10 , ""));
                                                        else
                                                        {
                                                            int fontErrorCount = 0;
                                                            int fontSizeErrorCount = 0;
                                                            string runContent2 = "";
                                                            for (int i01 = pIndex; i01 < runNodes.Count; ++i01)
                                                            {

                                                                List<TORSALIONode> tNodes = SearchNodesByName(runNodes[i01], "w:t");
                                                                string mcontent = "";
                                                                for (int x01 = 0; x01 < tNodes.Count; x01++)
                                                                {
                                                                    mcontent += tNodes[x01].value;
                                                                }
                                                                runContent2 += mcontent;

                                                                TORSALIO.Core.TORSALIONode rFontNode = SearchNodeByName(runNodes[i01], "w:rFonts");
                                                                if (rFontNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = rFontNode.attributes.Find(rFontNode.ByAttrName("w:eastAsia"));
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR1 = rFontNode.attributes.Find(rFontNode.ByAttrName("w:ascii"));
                                                                    if (attrTNR != null)
                                                                        if (!attrTNR.value.Contains("細明體"))
                                                                            ++fontErrorCount;
                                                                    if (attrTNR1 != null)
                                                                        if (!attrTNR1.value.Contains("Times"))
                                                                            ++fontErrorCount;
                                                                }

                                                                TORSALIO.Core.TORSALIONode szNode = SearchNodeByName(runNodes[i01], "w:sz");
                                                                if (szNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = szNode.attributes.Find(szNode.ByAttrName("w:val"));
                                                                    if (attrTNR != null)
                                                                        if (attrTNR.value != "20")
                                                                            ++fontSizeErrorCount;
                                                                }
                                                            }
                                                            if (fontErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首右邊共找到 " + fontErrorCount + " 筆字型錯誤內容", -10 * fontErrorCount , ""));
                                                            }
                                                            if (fontSizeErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首右邊共找到 " + fontSizeErrorCount + " 筆文字大小錯誤內容", -10 * fontSizeErrorCount , ""));
                                                            }

                                                            // Same page-number rule as the footer in d1001_05:
                                                            // 第1頁 to 第3頁, plus the exact PAGE field or a
                                                            // Page-digits ending.
                                                            if (!(runContent2 == "第1頁" || runContent2 == "第2頁" || runContent2 == "第3頁"))
                                                                lsRI.Add(new ResultInfo(fn + "【頁碼】格式不正確", -10 , ""));
                                                            else
                                                            {
                                                                if (TORSALIONodeHelper.SearchNodeByValue(headerNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                                {
                                                                    Regex regex = new Regex(@"Page([0-9]+)$");
                                                                    if (!regex.IsMatch(runContent2))
                                                                    {
                                                                        lsRI.Add(new ResultInfo(fn + "【頁碼】格式不正確", -10 , ""));
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }

                                                    #endregion
                                                    #region
                                                    // In 1-2, the footer's left part carries three
                                                    // items: name, ID and date. Two separators are
                                                    // therefore required.
                                                    TORSALIO.Core.TORSALIONode footerNode = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIO.Core.TORSALIONode> runNodes2 = SearchNodesByName(footerNode, "w:r");
                                                    if (runNodes2.Count == 0)
                                                    {
                                                        lsRI.Add(new ResultInfo(fn + "找不到頁尾", -20 , ""));
                                                    }
                                                    else
                                                    {
                                                        int pIndex = -1;
                                                        string runContent = "";
                                                        for (int i01 = 0; i01 < runNodes2.Count; ++i01)
                                                        {

                                                            if (SearchNodeByAttrVal(runNodes2[i01], "w:ptab", "w:alignment", "center") != null ||
                                                                SearchNodeByAttrVal(runNodes2[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(runNodes2[i01], "w:tab") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                        }
                                                        // Without a tab, the left part cannot be located,
                                                        // and the message asks for name, ID and date
                                                        // together (−10).
                                                        if (pIndex == -1)
                                                            lsRI.Add(new ResultInfo(fn + "【頁面左下方】未輸入您的姓名、准考證號碼及測驗當天日期", -10 , ""));
                                                        else
                                                        {
                                                            for (int i01 = 0; i01 < pIndex; ++i01)
                                                            {
                                                                if (getNodeText(runNodes2[i01]) == "" && SearchNodeByAttrVal(runNodes2[i01], "w:t", "xml:space", "preserve") != null)
                                                                    runContent += " ";
                                                                else
                                                                    runContent += getNodeText(runNodes2[i01]);
                                                            }
                                                            // Double spaces become one full-width space, and
                                                            // then each remaining single space also becomes one.
                                                            // "A  B C" becomes A, U+3000, B, U+3000, C. Three
                                                            // spaces in a row give two full-width spaces.
                                                            runContent = runContent.Replace("  ", "\u3000");
                                                            runContent = runContent.Replace(" ", "\u3000");
                                                            DateTime dtm = DateTime.Now; int year = Convert.ToInt16(dtm.ToString("yyyy")) - 1911;
                                                            String ra = year.ToString(); dtm = DateTime.Now;
                                                            String rb = dtm.ToString("MM"); dtm = DateTime.Now;
                                                            String rc = dtm.ToString("dd");
                                                            String rd = ra + "/" + rb + "/" + rc;
                                                            string runContent1 = runContent.Replace("\u3000", "");
                                                            // Exactly two full-width spaces are required, one
                                                            // between each pair of items. The date only needs to
                                                            // appear somewhere in the left part.
                                                            if (runContent1.Length - runContent.Length != -2)
                                                                lsRI.Add(new ResultInfo(fn + "【頁面左下方】不同內容需分別以一個全形空白予以間隔", -10, ""));
                                                            if (!runContent.Contains(rd))
                                                                lsRI.Add(new ResultInfo(fn + "【頁面左下方】日期不正確，應為：" + rd, -10 , ""));

                                                        }
                                                    }
                                                    #endregion

                                                }//end of rootNode!=null
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + fn, -10, ""));
                                            }
                                            break;
                                        case "d1001_07":
                                            // Slots 2–4 (1-3, 1-4 and 1-5): footer left part as in
                                            // 1-2, plus a plain page number on the right.
                                            for (int i1 = 0; i1 < wordFiles.Count; i1++)
                                            {
                                                if (i1 == 0 || i1 == 1)
                                                    continue;
                                                string fn = "";
                                                switch (i1)
                                                {
                                                    case 0:
                                                        fn = "1-1.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        fn = "1-2.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        fn = "1-3.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        fn = "1-4.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        fn = "1-5.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }

                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {

                                                    #region
                                                    // Same footer1.xml source as the other footer
                                                    // checks. Left-part parsing and the two-separator
                                                    // rule match d1001_06.
                                                    TORSALIO.Core.TORSALIONode footerNode = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIO.Core.TORSALIONode> runNodes = SearchNodesByName(footerNode, "w:r");
                                                    if (runNodes.Count == 0)
                                                    {
                                                        lsRI.Add(new ResultInfo(fn + "找不到頁尾", -20 , ""));
                                                    }
                                                    else
                                                    {
                                                        int pIndex = -1;
                                                        string runContent = "";
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "center") != null
                                                                || SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                        }
                                                        if (pIndex == -1)
                                                            lsRI.Add(new ResultInfo(fn + "【頁面左下方】未輸入您的准考證號碼", -10 , ""));
                                                        else
                                                        {
                                                            for (int i01 = 0; i01 < pIndex; ++i01)
                                                            {
                                                                if (getNodeText(runNodes[i01]) == "" && SearchNodeByAttrVal(runNodes[i01], "w:t", "xml:space", "preserve") != null)
                                                                    runContent += " ";
                                                                else
                                                                    runContent += getNodeText(runNodes[i01]);
                                                            }
                                                            runContent = runContent.Replace("  ", "\u3000");
                                                            runContent = runContent.Replace(" ", "\u3000");
                                                            DateTime dtm = DateTime.Now; int year = Convert.ToInt16(dtm.ToString("yyyy")) - 1911;
                                                            String ra = year.ToString(); dtm = DateTime.Now;
                                                            String rb = dtm.ToString("MM"); dtm = DateTime.Now;
                                                            String rc = dtm.ToString("dd");
                                                            String rd = ra + "/" + rb + "/" + rc;
                                                            string runContent1 = runContent.Replace("\u3000", "");
                                                            if (runContent1.Length - runContent.Length != -2)
                                                                lsRI.Add(new ResultInfo(fn + "【頁面左下方】不同內容需分別以一個全形空白予以間隔", -10, ""));
                                                            if (!runContent.Contains(rd))
                                                                lsRI.Add(new ResultInfo(fn + "【頁面左下方】日期不正確，應為：" + rd, -10 , ""));

                                                        }

                                                        // The right part starts at the last right positional
                                                        // tab or plain tab, with no break, and holds the
                                                        // page number.
                                                        int pIndex_start2 = -1;
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex_start2 = i01;
                                                            }
                                                            if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex_start2 = i01;
                                                            }

                                                        }
                                                        // No right-side tab is reported as a page-number
                                                        // format error, not as a missing date.
                                                        if (pIndex_start2 == -1)
                                                            lsRI.Add(new ResultInfo(fn + "【頁碼】格式不正確", -10 , ""));
                                                        else
                                                        {
                                                            int fontErrorCount = 0;
                                                            int fontSizeErrorCount = 0;
                                                            string runContent3 = "";
                                                            for (int i01 = pIndex_start2; i01 < runNodes.Count; ++i01)
                                                            {
                                                                List<TORSALIONode> tNodes = SearchNodesByName(runNodes[i01], "w:t");
                                                                string mcontent = "";
                                                                for (int x01 = 0; x01 < tNodes.Count; x01++)
                                                                {
                                                                    mcontent += tNodes[x01].value;
                                                                }
                                                                runContent3 += mcontent;

                                                                TORSALIO.Core.TORSALIONode rFontNode = SearchNodeByName(runNodes[i01], "w:rFonts");
                                                                if (rFontNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = rFontNode.attributes.Find(rFontNode.ByAttrName("w:eastAsia"));
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR1 = rFontNode.attributes.Find(rFontNode.ByAttrName("w:ascii"));
                                                                    if (attrTNR != null)
                                                                        if (!attrTNR.value.Contains("細明體"))
                                                                            ++fontErrorCount;
                                                                    if (attrTNR1 != null)
                                                                        if (!attrTNR1.value.Contains("Times"))
                                                                            ++fontErrorCount;
                                                                }

                                                                TORSALIO.Core.TORSALIONode szNode = SearchNodeByName(runNodes[i01], "w:sz");
                                                                if (szNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = szNode.attributes.Find(szNode.ByAttrName("w:val"));
                                                                    if (attrTNR != null)
                                                                        if (attrTNR.value != "20")
                                                                            ++fontSizeErrorCount;
                                                                }
                                                            }
                                                            if (fontErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首右邊共找到 " + fontErrorCount + " 筆字型錯誤內容", -10 * fontErrorCount , ""));
                                                            }
                                                            if (fontSizeErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(fn + "頁首右邊共找到 " + fontSizeErrorCount + " 筆文字大小錯誤內容", -10 * fontSizeErrorCount , ""));
                                                            }

                                                            // The right part must read exactly 1 through 5. The
                                                            // PAGE field or Page-digits rule then applies as in
                                                            // the other page-number checks.
                                                            if (!(runContent3 == "1" || runContent3 == "2" || runContent3 == "3" || runContent3 == "4" || runContent3 == "5"))
                                                                lsRI.Add(new ResultInfo(fn + "【頁碼】格式不正確", -10 , ""));
                                                            else
                                                            {
                                                                if (TORSALIONodeHelper.SearchNodeByValue(footerNode, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                                {
                                                                    Regex regex = new Regex(@"Page([0-9]+)$");
                                                                    if (!regex.IsMatch(runContent3))
                                                                    {
                                                                        lsRI.Add(new ResultInfo(fn + "【頁碼】格式不正確", -10 , ""));
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                    #endregion

                                                }//end of rootNode!=null
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + fn, -10, ""));
                                            }
                                            break;
                                        case "d1001_08":
                                            // Orientation check for each file: 1-1 and 1-3 must be
                                            // landscape, while 1-2, 1-4 and 1-5 must not be. Each
                                            // miss costs −50, as does a missing file.
                                            for (int i1 = 0; i1 < wordFiles.Count; i1++)
                                            {
                                                string fn = "";
                                                switch (i1)
                                                {
                                                    case 0:
                                                        fn = "1-1.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        fn = "1-2.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        fn = "1-3.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        fn = "1-4.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        fn = "1-5.docx";
                                                        if (wordFiles[i1] == "") rootNode = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = wordFiles[i1];
                                                            rootNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }

                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    switch (i1)
                                                    {
                                                        case 0:
                                                        case 2:
                                                            {
                                                                rootNode = SearchNodeByName(rootNode, "w:body");
                                                                // For slots 0 and 2, −50 when CheckDocumentSetting
                                                                // does not report landscape on the body node.
                                                                int error_count = TORSALIONodeHelper.CheckDocumentSetting(rootNode, "Orient", "landscape") == false ? -50 : 0;
                                                                if (error_count < 0)
                                                                {
                                                                    lsRI.Add(new ResultInfo(fn + "版面設定不正確", error_count , ""));
                                                                }
                                                                break;
                                                            }
                                                        case 1:
                                                        case 3:
                                                        case 4:
                                                            {
                                                                rootNode = SearchNodeByName(rootNode, "w:body");
                                                                // For slots 1, 3 and 4 the test is inverted: −50
                                                                // when landscape is reported.
                                                                int error_count = TORSALIONodeHelper.CheckDocumentSetting(rootNode, "Orient", "landscape") == true ? -50 : 0;
                                                                if (error_count < 0)
                                                                {
                                                                    lsRI.Add(new ResultInfo(fn + "版面設定不正確", error_count , ""));
                                                                }
                                                                break;
                                                            }
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + fn, -50, ""));
                                            }
                                            break;
                                        default:
                                            // Unknown ids skip the insertQid call below and add
                                            // nothing.
                                            continue;
                                    }
                                    // Tags everything the matched D1001 question added, across all
                                    // five files, with that question's id.
                                    lsRI = insertQid(listItems[i].Id, lsRI);
                                }
                                catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }


                            }
                            break;
                        // All other document steps grade the single file prepared by
                        // checkBeforeClose. The chart lookup below runs once, outside any
                        // per-question try, so a failure in it ends the whole step in the outer
                        // catch before any entry is added.
                        default:
                            {

                                //得到圖表資料
                                TORSALIO.Core.TORSALIONode chart_Node = SearchNodeByName(rootNode, "c:chart");
                                TORSALIO.Core.TORSALIONode chartNode = null;
                                string chartFile = "";
                                // Same chart resolution as in d1001_03: first c:chart, then its
                                // r:id through document.xml.rels, then its Target under word\.
                                // When the document has no chart, chartNode stays null and
                                // chartFile stays empty, and they reach the W13 and W15 helpers
                                // that way.
                                if (chart_Node != null)
                                {
                                    string chartRID = chart_Node.attributes.Find(chart_Node.ByAttrName("r:id")).value;
                                    TORSALIO.Core.TORSALIONode rels_rootNode = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                                    chart_Node = SearchNodeByAttrVal(rels_rootNode, "Relationship", "Id", chartRID);
                                    chartFile = chart_Node.attributes.Find(chart_Node.ByAttrName("Target")).value;
                                    chart_Node = TORSALIONodeHelper.getNode("word\\" + chartFile, "c:chartSpace");
                                    chartNode = chart_Node;
                                }

                                for (int i = 0; i < listItems.Count; ++i)
                                {
                                    try
                                    {
                                        String filtern = listItems[i].Id;
                                        // No default case: an unlisted id adds nothing and is not
                                        // tagged.
                                        switch (filtern)
                                        {
                                            // Margins and page size come from
                                            // checkWordMarginAndSize. Steps whose id contains 11
                                            // or 12, such as T1101 or D1201, also get per-table
                                            // width advice.
                                            case "t1001_01":
                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    List<ResultInfo> ri = TORSALIONodeHelper.checkWordMarginAndSize(rootNode);
                                                    foreach (ResultInfo item in ri)
                                                    {
                                                        lsRI.Add(item);
                                                    }
                                                    if (StepId.Contains("11") || StepId.Contains("12"))
                                                    {
                                                        // The width threshold depends on orientation: 13130
                                                        // for landscape, otherwise 8300. It is compared with
                                                        // the summed w:gridCol widths of each table.
                                                        int tablesetting_width = TORSALIONodeHelper.CheckDocumentSetting(rootNode, "Orient", "landscape") == true ? 13130 : 8300;

                                                        //check  table width  
                                                        bool bAutoFit = false;
                                                        // Tables are paired by position: the n-th w:tblPr
                                                        // with the n-th w:tblGrid. If there are fewer grids
                                                        // than property sets, indexing throws and the
                                                        // per-question catch adds −50.
                                                        List<TORSALIONode> tbl_properties = SearchNodesByName(rootNode, "w:tblPr");
                                                        List<TORSALIONode> tbl_grids = SearchNodesByName(rootNode, "w:tblGrid");
                                                        for (int tbl_index = 0; tbl_index < tbl_properties.Count; ++tbl_index)
                                                        {
                                                            //另一種AutoSet
                                                            if (tbl_properties != null)
                                                                if (SearchNodeByAttrVal(tbl_properties[tbl_index], "w:tblW", "w:type", "pct") != null &&
                                                                    SearchNodeByAttrVal(tbl_properties[tbl_index], "w:tblW", "w:w", "5000") != null)
                                                                    bAutoFit = true;
                                                            if (!bAutoFit)
                                                            {
                                                                if (tbl_grids != null)
                                                                {
                                                                    int totalW = 0;
                                                                    List<TORSALIONode> gridCols = SearchNodesByName(tbl_grids[tbl_index], "w:gridCol");
                                                                    foreach (TORSALIONode n1 in gridCols)
                                                                    {
                                                                        if (n1.attributes.Find(n1.ByAttrName("w:w")) != null)
                                                                            totalW += Convert.ToInt32(n1.attributes.Find(n1.ByAttrName("w:w")).value);
                                                                    }
                                                                    // Example: with the landscape threshold 13130, grid
                                                                    // columns of 4000, 4000 and 5200 sum to 13200, so
                                                                    // the table passes.
                                                                    if (totalW >= tablesetting_width) bAutoFit = true;
                                                                }
                                                            }
                                                            // Zero score: the entry is advice only, and its
                                                            // third argument carries the 1-based table number,
                                                            // e.g. "tablenum=2" for the second table.
                                                            if (!bAutoFit)
                                                                lsRI.Add(new ResultInfo("表格建議「自動調整視窗」大小，以符合參考答案", 0, "tablenum=" + (tbl_index + 1)));
                                                        }
                                                    }
                                                }
                                                else
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                                // Tags the margin and size results together with any
                                                // table advice, or the −20 not-found entry.
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            // Body font styles come from checkWordFontStyle,
                                            // followed by chart fonts when a chart was found.
                                            case "t1001_02":
                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    List<ResultInfo> ri;
                                                    ri = TORSALIONodeHelper.checkWordFontStyle(rootNode);
                                                    foreach (ResultInfo item in ri) { lsRI.Add(item); }

                                                    if (chart_Node != null)
                                                    {
                                                        List<ResultInfo> ri1;
                                                        int arialfontCountError = 0;
                                                        // Positions 0, 1 and 2 of the returned list feed
                                                        // bLatin, bEastAsia and bCS. All three go to each
                                                        // chart-element check below, with the axis checks
                                                        // also receiving their expected titles.
                                                        List<bool> lst_bool = TORSALIONodeHelper.getChartDefaultFont(chartNode);
                                                        bool bLatin = lst_bool[0];
                                                        bool bEastAsia = lst_bool[1];
                                                        bool bCS = lst_bool[2];
                                                        arialfontCountError = 0;
                                                        //chart title 
                                                        ri1 = TORSALIONodeHelper.checkChartTitleFont(chart_Node, bLatin, bEastAsia, bCS, "ch");
                                                        foreach (ResultInfo item in ri1) { lsRI.Add(item); }
                                                        //chart legend
                                                        ri1 = TORSALIONodeHelper.checkChartLegendFont(chart_Node, bLatin, bEastAsia, bCS, "ch");
                                                        foreach (ResultInfo item in ri1) { lsRI.Add(item); }
                                                        //數值
                                                        ri1 = TORSALIONodeHelper.checkChartDlblsFont(chart_Node, bLatin, bEastAsia, bCS, "single");
                                                        foreach (ResultInfo item in ri1) { lsRI.Add(item); }
                                                        //Y軸值
                                                        ri1 = TORSALIONodeHelper.checkChartValAxFont(chart_Node, bLatin, bEastAsia, bCS, true, true, "班級", "all");
                                                        foreach (ResultInfo item in ri1) { lsRI.Add(item); }
                                                        //X軸值
                                                        ri1 = TORSALIONodeHelper.checkChartCatAxFont(chart_Node, bLatin, bEastAsia, bCS, true, true, "節數", "en");
                                                        foreach (ResultInfo item in ri1) { lsRI.Add(item); }
                                                    }


                                                }//end of rootNode!=null
                                                else lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                                // Tags both the body font results and the chart
                                                // results under t1001_02.
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            // Page borders and the header's left part, as in
                                            // d1001_04, but for the current file, with the
                                            // expected label chosen by step id.
                                            case "t1001_03":
                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    // rootNode is shared by every question of this step.
                                                    // Narrowing it to w:body here also changes what
                                                    // later questions receive: Check_W11 gets the body
                                                    // node if this question ran first. The name test
                                                    // prevents searching for a body inside the body.
                                                    if (rootNode.name != "w:body")
                                                        rootNode = SearchNodeByName(rootNode, "w:body");
                                                    for (int i01 = 0; i01 < rootNode.subnodes.Count; i01++)
                                                    {
                                                        if (rootNode.subnodes[i01].name == "w:sectPr")
                                                        {
                                                            TORSALIO.Core.TORSALIONode pgBorders = SearchNodeByName(rootNode.subnodes[i01], "w:pgBorders");
                                                            if (pgBorders == null || SearchNodeByAttrVal(pgBorders, "w:top", "w:val", "single") == null ||
                                                                SearchNodeByAttrVal(pgBorders, "w:top", "w:space", "0") == null || SearchNodeByAttrVal(pgBorders, "w:top", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo("未於頁首設定一條1點之橫線與本文間相隔", -20, ""));
                                                            if (pgBorders == null || SearchNodeByAttrVal(pgBorders, "w:bottom", "w:val", "single") == null ||
                                                                SearchNodeByAttrVal(pgBorders, "w:bottom", "w:space", "0") == null || SearchNodeByAttrVal(pgBorders, "w:bottom", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo("未於頁尾設定一條1點之橫線與本文間相隔", -20, ""));
                                                        }

                                                    }
                                                    TORSALIO.Core.TORSALIONode headerFirst = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                    List<TORSALIO.Core.TORSALIONode> runNodes = SearchNodesByName(headerFirst, "w:r");
                                                    if (runNodes.Count == 0) lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                    else
                                                    {
                                                        int pIndex = -1;
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (runNodes.Count == 1) pIndex = 1;
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "center") != null ||
                                                                 SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                        }
                                                        // A header without any positional tab treats all of
                                                        // its runs as the left part, even if a plain w:tab
                                                        // set pIndex earlier.
                                                        if (SearchNodeByName(headerFirst, "w:ptab") == null && runNodes.Count > 0) pIndex = runNodes.Count;
                                                        if (pIndex == -1) lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                        else
                                                        {
                                                            bool bHasStrikeline = false;
                                                            bool bHasShading = false;
                                                            int fontErrorCount = 0;
                                                            int fontSizeErrorCount = 0;
                                                            string runContent = "";
                                                            for (int i01 = 0; i01 < pIndex; ++i01)
                                                            {
                                                                runContent += getNodeText(runNodes[i01]);
                                                                if (SearchNodeByAttrVal(runNodes[i01], "w:bdr", "w:val", "single") != null) bHasStrikeline = true;
                                                                if (SearchNodeByAttrVal(runNodes[i01], "w:shd", "w:val", "pct15") != null || SearchNodeByAttrVal(runNodes[i01], "w:highlight", "w:val", "lightGray") != null) bHasShading = true;
                                                                TORSALIO.Core.TORSALIONode rFontNode = SearchNodeByName(runNodes[i01], "w:rFonts");
                                                                if (rFontNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = rFontNode.attributes.Find(rFontNode.ByAttrName("w:eastAsia"));
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR1 = rFontNode.attributes.Find(rFontNode.ByAttrName("w:ascii"));
                                                                    if (attrTNR != null)
                                                                        if (!attrTNR.value.Contains("細明體"))
                                                                            ++fontErrorCount;
                                                                    if (attrTNR1 != null)
                                                                        if (!attrTNR1.value.Contains("Times"))
                                                                            ++fontErrorCount;
                                                                }

                                                                // Size mismatches stop being counted once the left
                                                                // text gathered so far contains 業績報告, including the
                                                                // current run's text.
                                                                TORSALIO.Core.TORSALIONode szNode = SearchNodeByName(runNodes[i01], "w:sz");
                                                                if (szNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = szNode.attributes.Find(szNode.ByAttrName("w:val"));
                                                                    if (attrTNR != null)
                                                                        if (attrTNR.value != "20" && !runContent.Contains("業績報告"))
                                                                            ++fontSizeErrorCount;
                                                                }
                                                            }
                                                            if (fontErrorCount > 0)
                                                            {
                                                                // Each font or size mismatch here costs 20; for
                                                                // example, two font mismatches give −40.
                                                                lsRI.Add(new ResultInfo("頁首左邊共找到 " + fontErrorCount + " 筆字型錯誤內容", -20 * fontErrorCount , ""));
                                                            }
                                                            if (fontSizeErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo("頁首左邊共找到 " + fontSizeErrorCount + " 筆文字大小錯誤內容", -20 * fontSizeErrorCount , ""));
                                                            }
                                                            if (!bHasStrikeline) lsRI.Add(new ResultInfo("頁首左邊未加上框線", -20, ""));
                                                            if (!bHasShading) lsRI.Add(new ResultInfo("頁首左邊未加上灰色網底", -20, ""));
                                                            // The label is chosen by the exact step id. Step ids
                                                            // outside these ten skip the label check.
                                                            var n = StepId;
                                                            switch (n)
                                                            {
                                                                case "T1101":
                                                                case "D1101":
                                                                    if (runContent != "題組一附件一") lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case "T1201":
                                                                case "D1201":
                                                                    if (runContent != "題組一附件二") lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case "T1301":
                                                                case "D1301":
                                                                    if (runContent != "題組一附件三") lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case "T1401":
                                                                case "D1401":
                                                                    if (runContent != "題組一附件四") lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                                case "T1501":
                                                                case "D1501":
                                                                    if (runContent != "題組一附件五") lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                                    break;
                                                            }
                                                        }

                                                    }
                                                }
                                                else lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                                // Tags the border, header and label results under
                                                // t1001_03.
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            case "d1201_01":
                                            case "d1401_01":
                                            // Portrait layout is required; a landscape document
                                            // costs −50. A missing document also costs −50, more
                                            // than the −20 of the other not-found cases.
                                            case "d1501_01"://版面設定
                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    if (rootNode.name != "w:body")
                                                        rootNode = SearchNodeByName(rootNode, "w:body");
                                                    int error_count = TORSALIONodeHelper.CheckDocumentSetting(rootNode, "Orient", "landscape") == true ? -50 : 0;
                                                    if (error_count < 0)
                                                    {
                                                        lsRI.Add(new ResultInfo("版面設定不正確", error_count , ""));
                                                    }
                                                }
                                                else lsRI.Add(new ResultInfo("找不到文件進行評分", -50, ""));
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            // The opposite rule: landscape is required, and
                                            // portrait costs −50.
                                            case "d1101_01":
                                            case "d1301_04":
                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    if (rootNode.name != "w:body")
                                                        rootNode = SearchNodeByName(rootNode, "w:body");
                                                    int error_count = TORSALIONodeHelper.CheckDocumentSetting(rootNode, "Orient", "landscape") == true ? 0 : -50;
                                                    if (error_count < 0)
                                                    {
                                                        lsRI.Add(new ResultInfo("版面設定不正確", error_count , ""));
                                                    }
                                                }
                                                else lsRI.Add(new ResultInfo("找不到文件進行評分", -50, ""));
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            // Footer check for the current file: the left part
                                            // must hold name, ID and date, and the right part a
                                            // plain page number 1–5.
                                            case "d1301_11":
                                            case "d1401_12":
                                            case "d1501_07":
                                                if (rootNode != null && rootNode.subnodes.Count > 0)
                                                {
                                                    TORSALIO.Core.TORSALIONode footerFirst = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIO.Core.TORSALIONode> runNodes = SearchNodesByName(footerFirst, "w:r");
                                                    if (runNodes.Count == 0) lsRI.Add(new ResultInfo("找不到頁尾", -20, ""));
                                                    else
                                                    {
                                                        // The left part ends at the first run with a centred
                                                        // or right positional tab or a plain tab, as in the
                                                        // D1001 footer checks.
                                                        int pIndex = -1;
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "center") != null ||
                                                                SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex = i01;
                                                                break;
                                                            }
                                                        }
                                                        if (pIndex == -1)
                                                            lsRI.Add(new ResultInfo("【頁面左下方】未輸入您的准考證號碼", -10 , ""));
                                                        else
                                                        {
                                                            string runContent = "";
                                                            for (int i01 = 0; i01 < pIndex; ++i01)
                                                            {
                                                                if (getNodeText(runNodes[i01]) == "" && SearchNodeByAttrVal(runNodes[i01], "w:t", "xml:space", "preserve") != null)
                                                                    runContent += " ";
                                                                else
                                                                    runContent += getNodeText(runNodes[i01]);
                                                            }
                                                            runContent = runContent.Replace("  ", "\u3000");
                                                            runContent = runContent.Replace(" ", "\u3000");
                                                            DateTime dtm = DateTime.Now; int year = Convert.ToInt16(dtm.ToString("yyyy")) - 1911;
                                                            String ra = year.ToString(); dtm = DateTime.Now;
                                                            String rb = dtm.ToString("MM"); dtm = DateTime.Now;
                                                            String rc = dtm.ToString("dd");
                                                            String rd = ra + "/" + rb + "/" + rc;
                                                            // Without a tester name, only the two separators and
                                                            // the presence of the grading day's date are
                                                            // checked. With a name, the left part must exactly
                                                            // equal name, ID and date joined by full-width
                                                            // spaces.
                                                            if (ClsPublic.TesterName == "")
                                                            {
                                                                string runContent1 = runContent.Replace("\u3000", "");
                                                                if (runContent1.Length - runContent.Length != -2)
                                                                    lsRI.Add(new ResultInfo("【頁面左下方】不同內容需分別以一個全形空白予以間隔", -10, ""));
                                                                if (!runContent.Contains(rd))
                                                                    lsRI.Add(new ResultInfo("【頁面左下方】日期不正確，應為：" + rd, -10 , ""));

                                                            }
                                                            else
                                                            {
                                                                // Example: TesterName "N", TesterID "A1" and date
                                                                // string d give N, U+3000, A1, U+3000, d. One extra
                                                                // half-width space in the input has already been
                                                                // turned into U+3000, so it still fails.
                                                                string result = ClsPublic.TesterName + "\u3000" + ClsPublic.TesterID + "\u3000" + rd;
                                                                if (runContent != result)
                                                                    lsRI.Add(new ResultInfo("【頁面左下方】應輸入您的姓名、准考證號碼，分別以一個全形空白予以間隔：" + result + "，實際您輸入：" + runContent, -10 , ""));
                                                            }

                                                        }
                                                        int pIndex_start2 = -1;
                                                        for (int i01 = 0; i01 < runNodes.Count; ++i01)
                                                        {
                                                            if (SearchNodeByAttrVal(runNodes[i01], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                pIndex_start2 = i01;
                                                            }
                                                            if (SearchNodeByName(runNodes[i01], "w:tab") != null)
                                                            {
                                                                pIndex_start2 = i01;
                                                            }

                                                        }
                                                        // The page number sits after the last right
                                                        // positional tab or plain tab. Without one, the
                                                        // page-number format is marked wrong.
                                                        if (pIndex_start2 == -1)
                                                            lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10 , ""));
                                                        else
                                                        {
                                                            int fontErrorCount = 0;
                                                            int fontSizeErrorCount = 0;
                                                            string runContent3 = "";
                                                            for (int i01 = pIndex_start2; i01 < runNodes.Count; ++i01)
                                                            {
                                                                List<TORSALIONode> tNodes = SearchNodesByName(runNodes[i01], "w:t");
                                                                string mcontent = "";
                                                                for (int x01 = 0; x01 < tNodes.Count; x01++)
                                                                {
                                                                    mcontent += tNodes[x01].value;
                                                                }
                                                                runContent3 += mcontent;

                                                                TORSALIO.Core.TORSALIONode rFontNode = SearchNodeByName(runNodes[i01], "w:rFonts");
                                                                if (rFontNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = rFontNode.attributes.Find(rFontNode.ByAttrName("w:eastAsia"));
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR1 = rFontNode.attributes.Find(rFontNode.ByAttrName("w:ascii"));
                                                                    if (attrTNR != null)
                                                                        if (!attrTNR.value.Contains("細明體"))
                                                                            ++fontErrorCount;
                                                                    if (attrTNR1 != null)
                                                                        if (!attrTNR1.value.Contains("Times"))
                                                                            ++fontErrorCount;
                                                                }

                                                                TORSALIO.Core.TORSALIONode szNode = SearchNodeByName(runNodes[i01], "w:sz");
                                                                if (szNode != null)
                                                                {
                                                                    TORSALIO.Core.TORSALIOAttribute attrTNR = szNode.attributes.Find(szNode.ByAttrName("w:val"));
                                                                    if (attrTNR != null)
                                                                        if (attrTNR.value != "20")
                                                                            ++fontSizeErrorCount;
                                                                }
                                                            }
                                                            if (fontErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo("頁首右邊共找到 " + fontErrorCount + " 筆字型錯誤內容", -10 * fontErrorCount , ""));
                                                            }
                                                            if (fontSizeErrorCount > 0)
                                                            {
                                                                lsRI.Add(new ResultInfo("頁首右邊共找到 " + fontSizeErrorCount + " 筆文字大小錯誤內容", -10 * fontSizeErrorCount , ""));
                                                            }

                                                            // The same bare 1–5 page rule as d1001_07, followed
                                                            // by the PAGE field test on this footer.
                                                            if (!(runContent3 == "1" || runContent3 == "2" || runContent3 == "3" || runContent3 == "4" || runContent3 == "5"))
                                                                lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10 , ""));
                                                            else
                                                            {
                                                                if (TORSALIONodeHelper.SearchNodeByValue(footerFirst, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                                {
                                                                    Regex regex = new Regex(@"Page([0-9]+)$");
                                                                    if (!regex.IsMatch(runContent3))
                                                                    {
                                                                        lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10 , ""));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else lsRI.Add(new ResultInfo("找不到文件進行評分", -10, ""));
                                                // Tags all footer entries for whichever of the three
                                                // footer question ids matched.
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            case "d1101_02":
                                            case "d1101_03":
                                            case "d1101_04":
                                            case "d1101_05":
                                            case "d1101_06":
                                            case "d1101_07":
                                            case "d1101_08":
                                            case "d1101_09":
                                            case "d1101_10":
                                            case "d1101_11":
                                            case "d1101_12":
                                            case "d1101_13":
                                            case "d1101_14":
                                            case "d1101_15":
                                                // The remaining 1-1 questions go to Check_W11 with
                                                // the current rootNode. That is the whole document,
                                                // or its w:body if a layout or header question ran
                                                // earlier in this step.
                                                List<ResultInfo> ri_1_1 = Check_W11.Check(listItems[i].Id, rootNode);
                                                foreach (ResultInfo item in ri_1_1) { lsRI.Add(item); }
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            case "d1201_02":
                                            case "d1201_03":
                                            case "d1201_05":
                                            case "d1201_06":
                                            case "d1201_07":
                                            case "d1201_08":
                                            case "d1201_09":
                                            case "d1201_10":
                                            case "d1201_11":
                                            case "d1201_12":
                                            case "d1201_13":
                                            case "d1201_14":
                                            case "d1201_15":
                                                // 1-2 questions go to Check_W12. d1201_01 is handled
                                                // above as a layout check, and d1201_04 is not
                                                // listed, so it adds nothing.
                                                List<ResultInfo> ri_1_2 = Check_W12.Check(listItems[i].Id, rootNode);
                                                foreach (ResultInfo item in ri_1_2) { lsRI.Add(item); }
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            case "d1301_01":
                                            case "d1301_02":
                                            case "d1301_03":
                                            case "d1301_05":
                                            case "d1301_06":
                                            case "d1301_07":
                                            case "d1301_08":
                                            case "d1301_09":
                                            case "d1301_10":
                                                // 1-3 questions also receive the chart space and its
                                                // Target path. Both are empty when no chart was
                                                // found.
                                                List<ResultInfo> ri_1_3 = Check_W13.Check(listItems[i].Id, rootNode, chartNode, chartFile);
                                                foreach (ResultInfo item in ri_1_3) { lsRI.Add(item); }
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            case "d1401_00":
                                            case "d1401_02":
                                            case "d1401_03":
                                            case "d1401_04":
                                            case "d1401_05":
                                            case "d1401_06":
                                            case "d1401_07":
                                            case "d1401_08":
                                            case "d1401_09":
                                            case "d1401_10":
                                            case "d1401_11":
                                                // 1-4 questions, from d1401_00 through d1401_11
                                                // except d1401_01, go to Check_W14 with the same
                                                // shared rootNode.
                                                List<ResultInfo> ri_1_4 = Check_W14.Check(listItems[i].Id, rootNode);
                                                foreach (ResultInfo item in ri_1_4) { lsRI.Add(item); }
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                            case "d1501_02":
                                            case "d1501_03":
                                            case "d1501_04":
                                            case "d1501_05":
                                            case "d1501_06":
                                                // 1-5 questions receive the chart space but not its
                                                // path.
                                                List<ResultInfo> ri_1_5 = Check_W15.Check(listItems[i].Id, rootNode, chartNode);
                                                foreach (ResultInfo item in ri_1_5) { lsRI.Add(item); }
                                                lsRI = insertQid(listItems[i].Id, lsRI);
                                                break;
                                        }
                                    }
                                    catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(listItems[i].Id, lsRI); }

                                }



                                break;
                            }//end of default
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the per-question handlers ends grading for the step.
                // Entries already in lsRI stay, and the full exception text is shown.
                System.Windows.Forms.Form frm = new System.Windows.Forms.Form();
                frm.TopMost = true;
                MessageBox.Show(frm, ex.ToString());
            }

        }

        /// <summary>
        /// Joins the values of the w:t nodes that SearchNodesByName finds under the node, with no
        /// separator. A run without any w:t gives an empty string, which the footer checks treat as
        /// a space when xml:space="preserve" is present.
        /// </summary>
        string getNodeText(TORSALIONode node)
        {
            List<TORSALIONode> tNodes = SearchNodesByName(node, "w:t");
            string strResult = "";
            for (int i = 0; i < tNodes.Count; ++i)
            {
                strResult += tNodes[i].value;
            }
            return strResult;
        }

        /// <summary>
        /// Returns the lsRI field itself, not a copy. The caller sees, and can change, the same
        /// list that later grading calls append to.
        /// </summary>
        public List<ResultInfo> getResultInfoList()
        {
            //回傳此題型評分結果
            return lsRI;
        }

    }

}
