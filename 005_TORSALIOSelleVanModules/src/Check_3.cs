/*
 * Grades a submitted spreadsheet or word-processing file. It unpacks the file's Office Open XML
 * package, runs format rules over the XML parts and collects scored ResultInfo entries in lsRI. A
 * caller first runs a checkBeforeClose overload: it copies or saves the file into a tmp folder,
 * unzips it under the module tmp directory and records its path in the static
 * TORSALIONodeHelper.DocFileName. checkAfterClose then loads workbook.xml or document.xml and
 * sends each script id of the step to inline rules or to the Check_S3x and Check_W3x graders.
 * insertQid tags the new entries with that id. getResultInfoList returns the list, which nothing
 * in this class clears.
 */
using TORSALIO.Buffer;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules.Check3;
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
    /// Implements ICheckEntry. Each instance keeps its own lsRI, so the results of every
    /// checkAfterClose call on the same instance pile up in one list, in the order the rules ran.
    /// </summary>
    public class Check_3 : TORSALIOObject, ICheckEntry
    {
        /// <summary>
        /// Used here only for getModuleTmpDirectory, the root folder under which each unpacked file
        /// gets its own subfolder.
        /// </summary>
        BufferManager bm = new BufferManager();
        /// <summary>
        /// The shared result list. Every rule appends to it, and insertQid edits its entries in
        /// place. Entries stay in the order the script ids were processed, and each block of
        /// entries is followed by the id stamp for that block.
        /// </summary>
        List<ResultInfo> lsRI = new List<ResultInfo>();
        /// <summary>
        /// The relationship lookups further down declare a local RootNode that shadows this field,
        /// so those lookups do not assign it.
        /// </summary>
        public TORSALIONode RootNode = null;
        #region 檔案關閉前與關閉後檢查

        /// <summary>
        /// Prepares a file given by path. The file is copied under a GUID name so the unpacking
        /// works on a copy. The copy is then expanded as a zip archive into a folder named from
        /// DataCryptor.getMD5 of the copy's path. StepId is not read in this overload.
        /// </summary>
        public void checkBeforeClose(string StepId, string Filename)
        {
            // A new GUID per call gives every prepared copy its own name, even when the same
            // Filename is prepared twice.
            string NewFileName = Guid.NewGuid().ToString();
            // The tmp folder under the startup path must already exist, because File.Copy does not
            // create directories. The original extension is kept so the copy has the same type as
            // the source.
            string newF = Application.StartupPath + "\\tmp\\" + NewFileName + Path.GetExtension(Filename);
            File.Copy(Filename, newF, true);//將Filename 複製到 newFilePath

            // The module tmp root is created on demand. No subfolder is created here: only the
            // path to it is built below.
            if (!Directory.Exists(bm.getModuleTmpDirectory())) 
                Directory.CreateDirectory(bm.getModuleTmpDirectory());
            // The folder name comes from getMD5 of the copy's GUID path, so repeated calls get
            // distinct folders. The trailing backslash makes the result usable as a directory
            // prefix.
            string path = bm.getModuleTmpDirectory() + DataCryptor.getMD5(newF) + "\\";

            try
            {
                // Filename is reassigned after the decompress call. When unzipping succeeds,
                // DocFileName names the copy whose contents were unpacked. When it throws, a
                // topmost dialog is shown and Filename keeps the caller's original path.
                DataCryptor.ZipDecompress(newF, path);
                Filename = newF;
            }
            catch (Exception ex)
            {
                //解壓失敗 , 不進行處理
                MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
            }
            // DocFileName is static helper state. The getNode calls in checkAfterClose run after
            // this assignment. It is set whether or not unpacking worked.
            TORSALIONodeHelper.DocFileName = Filename;
        }
        /// <summary>
        /// Prepares a document open in the EDOffice control. The document is saved, saved again
        /// under a GUID name in the tmp folder, closed, and the saved file is unzipped. StepId
        /// picks the format. Ids containing s or e (any case) are saved as .xlsx, ids containing d
        /// or t as .docx, and other ids do nothing. The s/e test runs first, so an id containing
        /// both e and d is treated as a spreadsheet.
        /// </summary>
        public void checkBeforeClose(string StepId, AxEDOfficeLib.AxEDOffice EDOffice)
        {

            // ToLower makes the letter test case-insensitive. For example, S3001 and s3001 both
            // take this branch.
            if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))
            {
                // Saving first puts the user's latest edits into the document before the SaveAs
                // copy is made from it.
                EDOffice.Save();
                string path1 = EDOffice.GetDocumentFullName();

                // The GUID name keeps this graded copy apart from earlier copies in the same tmp
                // folder.
                string path = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".xlsx";
                try
                {
                    // A failure of SaveAs in this branch is swallowed. The code goes on with
                    // whatever path the control reports afterwards.
                    EDOffice.SaveAs(path);
                }
                catch
                {
                    
                }

                // This is read after SaveAs, so it reflects any change of name that SaveAs made to
                // the control's document.
                string path2 = EDOffice.GetDocumentFullName();
                // The module tmp root must exist before an output folder path under it is used.
                if (!Directory.Exists(bm.getModuleTmpDirectory())) Directory.CreateDirectory(bm.getModuleTmpDirectory());
                // The document is closed before unzipping, so the control no longer has it open
                // while its package is read.
                EDOffice.CloseDoc();
                // If the reported name is not an existing file, it is treated as relative to the
                // module tmp directory. Whichever path is chosen feeds getMD5 for the output
                // folder name and is what DocFileName records.
                string dFileMD5 = File.Exists(path2) ? path2 : bm.getModuleTmpDirectory() + "\\" + path2;
                // The output folder name comes from the getMD5 value of the chosen path, followed
                // by a backslash.
                string outRootDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(dFileMD5) + "\\";
                // This is set before unzipping, so DocFileName names this file even if
                // decompression then fails.
                TORSALIONodeHelper.DocFileName = dFileMD5;
                try
                {
                    // A failed unzip is reported in a topmost message box and is otherwise
                    // ignored. This method still returns normally.
                    DataCryptor.ZipDecompress(dFileMD5, outRootDir);
                }
                catch (Exception ex)
                {
                    //解壓失敗 , 不進行處理
                    MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
                }
            }
            else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))
            {
                // The same sequence for word-processing steps, saved as .docx. Here SaveAs is not
                // wrapped in a try, so an exception from it leaves the method before the document
                // is closed or unzipped.
                EDOffice.Save();
                string path1 = EDOffice.GetDocumentFullName();

                string path = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".docx";
                EDOffice.SaveAs(path);

                // This path is read after SaveAs, for the same reason as in the spreadsheet
                // branch.
                string path2 = EDOffice.GetDocumentFullName();
                if (!Directory.Exists(bm.getModuleTmpDirectory())) Directory.CreateDirectory(bm.getModuleTmpDirectory());
                // The document is closed before its saved package is unzipped.
                EDOffice.CloseDoc();
                // The same fallback as the spreadsheet branch: a reported name that is not an
                // existing file is resolved under the module tmp directory.
                string dFileMD5 = File.Exists(path2) ? path2 : bm.getModuleTmpDirectory() + "\\" + path2;
                string outRootDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(dFileMD5) + "\\";
                // DocFileName is set before the unzip attempt, exactly as in the spreadsheet
                // branch.
                TORSALIONodeHelper.DocFileName = dFileMD5;
                try
                {
                    DataCryptor.ZipDecompress(dFileMD5, outRootDir);
                }
                catch (Exception ex)
                {
                    //解壓失敗 , 不進行處理
                    MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
                }
            }
        }
        /// <summary>
        /// Stamps id onto every entry whose QuestionId is exactly the empty string and returns the
        /// same list object. It is called right after a script id's entries are appended, so only
        /// those new entries are still blank. Example: two entries already tagged s3101_01 plus one
        /// new blank entry give only the third entry the tag s3101_02. Entries that arrive with a
        /// non-empty or null QuestionId keep it.
        /// </summary>
        private List<ResultInfo> insertQid(string id, List<ResultInfo> ri)
        {
            // The whole list is scanned on every call, so the cost grows with everything appended
            // so far, not just with the newest entries.
            for (int i = 0; i < ri.Count; i++)
            {
                // The comparison uses the empty string and not null, so a null QuestionId fails it
                // and is left unchanged.
                if (ri[i].QuestionId == "")
                    ri[i].QuestionId = id;
            }
            // Returning the list it was given lets callers write lsRI = insertQid(...) without
            // changing which list lsRI refers to.
            return ri;
        }

        /// <summary>
        /// Grades one step. getfullScriptId yields the script entries whose Id picks a rule; an id
        /// that matches no case adds nothing. Ids containing s or e take the spreadsheet branch
        /// over xl\workbook.xml; ids containing d or t take the document branch over
        /// word\document.xml. Each rule call sits in a per-id try/catch that turns an exception
        /// into a -50 entry for that id, so the remaining ids still run. Anything thrown outside
        /// those blocks ends in a message box.
        /// </summary>
        public void checkAfterClose(string StepId)
        {
            try
            {
                // The order of this list decides the order in which entries land in lsRI.
                var script = ProQuestionExtractor.getfullScriptId(StepId);
                // The branch test lowers StepId, but the switches below compare StepId exactly.
                // For example, s3001 enters this branch yet matches no case and adds nothing.
                if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))
                {
                    // The workbook root used by every spreadsheet case. Sheets and charts are
                    // found under it by tab name, such as 3-1-OK.
                    TORSALIONode node = TORSALIONodeHelper.getNode("xl\\workbook.xml", "workbook");
                    switch (StepId)
                    {
                        // E3 grades all four parts in one pass. Each id's prefix selects the sheet
                        // or chart and the grader. The sheet or chart is looked up again for every
                        // id, instead of once before the loop as in the single-part cases.
                        case "E3":
                            // Script ids outside the four s31 to s34 groups match no case here and
                            // produce no entries.
                            for (int i = 0; i < script.Count; i++)
                            {
                                try
                                {
                                    // The id is passed on to the grader, which uses it to pick its
                                    // own rule. The case labels here only decide which sheet and
                                    // grader that id belongs to.
                                    switch (script[i].Id)
                                    {
                                        case "s3101_01":
                                        case "s3101_02":
                                        case "s3101_03":
                                        case "s3101_04":
                                        case "s3101_05":
                                        case "s3101_06":
                                        case "s3101_07":
                                        case "s3101_08":
                                        case "s3101_09":
                                            // The 3-1-OK sheet node goes to Check_S31 along with
                                            // the id, without any null check here.
                                            TORSALIONode nl = TORSALIONodeHelper.SearchSheetbyname(node, "3-1-OK");
                                            List<ResultInfo> tt = Check_S31.Check(script[i].Id, nl);
                                            // The grader's entries are copied into lsRI one by
                                            // one, keeping their order.
                                            foreach (ResultInfo item in tt)
                                                lsRI.Add(item);
                                            // Stamps the current id onto the entries Check_S31
                                            // just added.
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        case "s3201_01":
                                        case "s3201_02":
                                        case "s3201_03":
                                        case "s3201_04":
                                        case "s3201_05":
                                        case "s3201_06":
                                        case "s3201_07":
                                        case "s3201_08":
                                        case "s3201_09":
                                        case "s3201_10":
                                        case "s3201_11":
                                        case "s3201_12":
                                            // Part 3-2 ids use the 3-2-OK sheet and Check_S32.
                                            TORSALIONode n2 = TORSALIONodeHelper.SearchSheetbyname(node, "3-2-OK");
                                            List<ResultInfo> tt2 = Check_S32.Check(script[i].Id, n2);
                                            foreach (ResultInfo item in tt2)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        case "s3301_01":
                                        case "s3301_02":
                                        case "s3301_03":
                                        case "s3301_04":
                                        case "s3301_05":
                                        case "s3301_06":
                                        case "s3301_07":
                                        case "s3301_08":
                                        case "s3301_09":
                                        case "s3301_10":
                                        case "s3301_11":
                                        case "s3301_12":
                                        case "s3301_13":
                                        case "s3301_14":
                                            // Part 3-3 ids use the 3-3-OK sheet and Check_S33.
                                            TORSALIONode nh = TORSALIONodeHelper.SearchSheetbyname(node, "3-3-OK");
                                            List<ResultInfo> tt3 = Check_S33.Check(script[i].Id, nh);
                                            foreach (ResultInfo item in tt3)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // The s3401 group includes _99 and refers to a chart, so
                                        // SearchChartbyname is used instead of a sheet search.
                                        case "s3401_99":
                                        case "s3401_01":
                                        case "s3401_02":
                                        case "s3401_03":
                                        case "s3401_04":
                                        case "s3401_05":
                                        case "s3401_06":
                                        case "s3401_07":
                                        case "s3401_08":
                                            TORSALIONode n4 = TORSALIONodeHelper.SearchChartbyname(node, "3-4-OK");
                                            List<ResultInfo> tt4 = Check_S34.Check(script[i].Id, n4);
                                            foreach (ResultInfo item in tt4)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception from a lookup or a grader becomes one -50
                                    // entry carrying the full exception text. Stamping the id
                                    // straight after ties that entry to the failing rule, and the
                                    // loop moves on to the next id.
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                    lsRI = insertQid(script[i].Id, lsRI);
                                }
                            }
                            break;
                        // A single-part spreadsheet step. The 3-0-OK sheet is looked up once
                        // before the loop and shared by all s3001 ids.
                        case "S3001":
                            TORSALIONode sheet30 = TORSALIONodeHelper.SearchSheetbyname(node, "3-0-OK");
                            for (int i = 0; i < script.Count; i++)//3-0
                            {
                                try
                                {
                                    switch (script[i].Id)
                                    {
                                        case "s3001_01":
                                        case "s3001_02":
                                        case "s3001_03":
                                        case "s3001_04":
                                        case "s3001_05":
                                        case "s3001_06":
                                        case "s3001_07":
                                        case "s3001_08":
                                            // Check_S30 receives the sheet found before the loop.
                                            // If that lookup failed, every id receives the same
                                            // result.
                                            List<ResultInfo> tt2 = Check_S30.Check(script[i].Id, sheet30);
                                            foreach (ResultInfo item in tt2)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An exception from Check_S30 affects only the current id.
                                    // Earlier ids keep their entries.
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                    lsRI = insertQid(script[i].Id, lsRI);
                                }
                            }
                            break;
                        // The same pattern for part 3-1, with sheet 3-1-OK and Check_S31. Ids of
                        // other parts in the script fall through without entries.
                        case "S3101":
                            TORSALIONode sheet31 = TORSALIONodeHelper.SearchSheetbyname(node, "3-1-OK");
                            for (int i = 0; i < script.Count; i++)//3-1
                            {
                                try
                                {
                                    switch (script[i].Id)
                                    {
                                        case "s3101_01":
                                        case "s3101_02":
                                        case "s3101_03":
                                        case "s3101_04":
                                        case "s3101_05":
                                        case "s3101_06":
                                        case "s3101_07":
                                        case "s3101_08":
                                        case "s3101_09":
                                            List<ResultInfo> tt = Check_S31.Check(script[i].Id, sheet31);
                                            foreach (ResultInfo item in tt)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                    lsRI = insertQid(script[i].Id, lsRI);
                                }
                            }
                            break;
                        // Part 3-2 on its own uses sheet 3-2-OK and Check_S32 for ids s3201_01 to
                        // _12.
                        case "S3201":
                            TORSALIONode sheet32 = TORSALIONodeHelper.SearchSheetbyname(node, "3-2-OK");
                            for (int i = 0; i < script.Count; i++)//3-2
                            {
                                try
                                {
                                    switch (script[i].Id)
                                    {
                                        case "s3201_01":
                                        case "s3201_02":
                                        case "s3201_03":
                                        case "s3201_04":
                                        case "s3201_05":
                                        case "s3201_06":
                                        case "s3201_07":
                                        case "s3201_08":
                                        case "s3201_09":
                                        case "s3201_10":
                                        case "s3201_11":
                                        case "s3201_12":
                                            List<ResultInfo> tt2 = Check_S32.Check(script[i].Id, sheet32);
                                            foreach (ResultInfo item in tt2)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                    lsRI = insertQid(script[i].Id, lsRI);
                                }
                            }
                            break;
                        // Part 3-3 on its own uses sheet 3-3-OK and Check_S33 for ids s3301_01 to
                        // _14.
                        case "S3301":
                            TORSALIONode sheet33 = TORSALIONodeHelper.SearchSheetbyname(node, "3-3-OK");
                            for (int i = 0; i < script.Count; i++)//3-3
                            {
                                try
                                {
                                    switch (script[i].Id)
                                    {
                                        case "s3301_01":
                                        case "s3301_02":
                                        case "s3301_03":
                                        case "s3301_04":
                                        case "s3301_05":
                                        case "s3301_06":
                                        case "s3301_07":
                                        case "s3301_08":
                                        case "s3301_09":
                                        case "s3301_10":
                                        case "s3301_11":
                                        case "s3301_12":
                                        case "s3301_13":
                                        case "s3301_14":
                                            List<ResultInfo> tt3 = Check_S33.Check(script[i].Id, sheet33);
                                            foreach (ResultInfo item in tt3)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                    lsRI = insertQid(script[i].Id, lsRI);
                                }
                            }
                            break;
                        // Part 3-4 on its own grades the chart named 3-4-OK, found with
                        // SearchChartbyname, through Check_S34.
                        case "S3401":
                            TORSALIONode chart34 = TORSALIONodeHelper.SearchChartbyname(node, "3-4-OK");
                            for (int i = 0; i < script.Count; i++)//3-4
                            {
                                try
                                {
                                    switch (script[i].Id)
                                    {
                                        case "s3401_99":
                                        case "s3401_01":
                                        case "s3401_02":
                                        case "s3401_03":
                                        case "s3401_04":
                                        case "s3401_05":
                                        case "s3401_06":
                                        case "s3401_07":
                                        case "s3401_08":
                                            List<ResultInfo> tt4 = Check_S34.Check(script[i].Id, chart34);
                                            foreach (ResultInfo item in tt4)
                                                lsRI.Add(item);
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                    lsRI = insertQid(script[i].Id, lsRI);
                                }
                            }
                            break;
                    }
                }
                else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))
                {
                    // The root of the document part for the file DocFileName currently names. The
                    // D3001 case replaces it for each attachment; the default case uses it as it
                    // is.
                    TORSALIONode node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                    switch (StepId)
                    {
                        // D3001 grades five separate files, 3-1.docx to 3-5.docx, read from a
                        // fixed folder instead of from the file checkBeforeClose prepared. Their
                        // unpacked copies are recorded in tmp by position. Each d3001 id then
                        // loops over the five positions and points DocFileName at each copy in
                        // turn before reading it.
                        case "D3001":

                            // Five slots, one for each expected attachment, in order 3-1 to 3-5.
                            // An empty string marks a slot whose file was not found or failed to
                            // unpack, and every check below tests for it.
                            List<string> tmp = new List<string>();
                            for (int i = 0; i < 5; i++)
                            {
                                tmp.Add("");
                            }
                            // If this folder is absent, all slots stay empty and every d3001 rule
                            // reports the files as missing.
                            if (Directory.Exists("C:\\完成檔案\\"))
                            {
                                string[] files = Directory.GetFiles("C:\\完成檔案\\");
                                // The expected full paths. Slot j in tmp belongs to filenames[j].
                                string[] filenames = new string[] { "C:\\完成檔案\\3-1.docx", "C:\\完成檔案\\3-2.docx", "C:\\完成檔案\\3-3.docx", "C:\\完成檔案\\3-4.docx", "C:\\完成檔案\\3-5.docx" };
                                for (int i = 0; i < files.Count(); i++)
                                {
                                    for (int j = 0; j < filenames.Count(); j++)
                                    {
                                        // Matching is by substring on the full path. The inner
                                        // break stops one file from filling a second slot. If two
                                        // files match the same name, the later file's copy
                                        // overwrites that slot.
                                        if (files[i].Contains(filenames[j]))
                                        {
                                            // Each matched file is copied under a GUID name with a
                                            // .docx extension and unpacked the same way
                                            // checkBeforeClose does it. The file in the fixed
                                            // folder is only read.
                                            string NewFileName = Guid.NewGuid().ToString();
                                            string newF = Application.StartupPath + "\\tmp\\" + NewFileName + ".docx";
                                            File.Copy(files[i], newF, true);//將Filename 複製到 newFilePath

                                            if (!Directory.Exists(bm.getModuleTmpDirectory()))
                                                Directory.CreateDirectory(bm.getModuleTmpDirectory());
                                            string path = bm.getModuleTmpDirectory() + DataCryptor.getMD5(newF) + "\\";

                                            try
                                            {
                                                DataCryptor.ZipDecompress(newF, path);
                                                // The slot is filled only after a successful unzip,
                                                // so a file that fails to unpack counts as missing
                                                // in the checks below.
                                                tmp[j] = newF;
                                            }
                                            catch (Exception ex)
                                            {
                                                //解壓失敗 , 不進行處理
                                                MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
                                            }
                                            break;
                                        }

                                    }
                                }
                            }
                            // Each d3001 id runs its rule over all five slots. Messages name the
                            // attachment so entries for different files can be told apart.
                            for (int i = 0; i < script.Count; i++)//d3001檔名與格式錯誤
                            {
                                try
                                {
                                    switch (script[i].Id)
                                    {
                                        // Adds a -100 entry for every empty slot. For example, if
                                        // only 3-1 and 3-3 were found, entries for 3-2, 3-4 and
                                        // 3-5 are added, for -300 in total.
                                        case "d3001_01":

                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                switch (j)
                                                {
                                                    case 0:
                                                        if (tmp[j] == "")
                                                            lsRI.Add(new ResultInfo("找不到3-1.docx", -100));
                                                        break;
                                                    case 1:
                                                        if (tmp[j] == "")
                                                            lsRI.Add(new ResultInfo("找不到3-2.docx", -100));
                                                        break;
                                                    case 2:
                                                        if (tmp[j] == "")
                                                            lsRI.Add(new ResultInfo("找不到3-3.docx", -100));
                                                        break;
                                                    case 3:
                                                        if (tmp[j] == "")
                                                            lsRI.Add(new ResultInfo("找不到3-4.docx", -100));
                                                        break;
                                                    case 4:
                                                        if (tmp[j] == "")
                                                            lsRI.Add(new ResultInfo("找不到3-5.docx", -100));
                                                        break;
                                                }
                                            }
                                            // One stamp after the loop tags all the missing-file
                                            // entries with d3001_01.
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // Page size and margin check. For each slot the document
                                        // part is loaded, or node is set to null when the slot is
                                        // empty. A missing file then reaches the else branch and
                                        // gets a -20 entry.
                                        case "d3001_02":
                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                string filename = "";
                                                switch (j)
                                                {
                                                    case 0:
                                                        filename = "3-1.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            // The copy is made current through DocFileName right
                                                            // before getNode reads word\document.xml. Every
                                                            // later d3001 rule repeats this pair for each slot.
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        filename = "3-2.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        filename = "3-3.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        filename = "3-4.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        filename = "3-5.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }
                                                // A node without subnodes is treated like a missing
                                                // file.
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    // Margins start at 100 and the size at 0. A missing
                                                    // w:pgMar or w:pgSz, or a missing attribute,
                                                    // therefore fails its check below instead of passing
                                                    // by default.
                                                    double left = 100, right = 100, top = 100, bottom = 100, width = 0, height = 0;
                                                    // node is narrowed to w:body here. The next slot
                                                    // reloads node, so the narrowing does not carry
                                                    // over.
                                                    node = SearchNodeByName(node, "w:body");
                                                    for (int k = 0; k < node.subnodes.Count; k++)
                                                    {
                                                        // Only section properties that are direct children
                                                        // of the body are read. If several matched, the last
                                                        // one's values would win.
                                                        if (node.subnodes[k].name == "w:sectPr")
                                                        {
                                                            TORSALIONode n = SearchNodeByName(node.subnodes[k], "w:pgMar");
                                                            if (n != null)
                                                            {
                                                                TORSALIOAttribute l = n.attributes.Find(n.ByAttrName("w:left"));
                                                                TORSALIOAttribute r = n.attributes.Find(n.ByAttrName("w:right"));
                                                                TORSALIOAttribute t = n.attributes.Find(n.ByAttrName("w:top"));
                                                                TORSALIOAttribute b = n.attributes.Find(n.ByAttrName("w:bottom"));
                                                                // Word stores these values in twips. Dividing by 567
                                                                // gives centimetres: w:left="1701" gives 1701/567 =
                                                                // 3.0 cm, which passes the 3 cm margin test.
                                                                if (l != null)
                                                                    left = Convert.ToDouble(l.value) / 567;
                                                                if (r != null)
                                                                    right = Convert.ToDouble(r.value) / 567;
                                                                if (t != null)
                                                                    top = Convert.ToDouble(t.value) / 567;
                                                                if (b != null)
                                                                    bottom = Convert.ToDouble(b.value) / 567;
                                                            }
                                                            TORSALIONode m = SearchNodeByName(node.subnodes[k], "w:pgSz");
                                                            if (m != null)
                                                            {
                                                                // Width and height are also in twips. An A4 page of
                                                                // 11906 by 16838 gives about 21.0 by 29.7 cm.
                                                                TORSALIOAttribute w = m.attributes.Find(m.ByAttrName("w:w"));
                                                                TORSALIOAttribute h = m.attributes.Find(m.ByAttrName("w:h"));
                                                                if (w != null)
                                                                    width = Convert.ToDouble(w.value) / 567;
                                                                if (h != null)
                                                                    height = Convert.ToDouble(h.value) / 567;
                                                            }
                                                        }
                                                    }
                                                    // && binds tighter than ||. The paper error fires
                                                    // when the width is within 0.1 of neither 21 nor
                                                    // 29.7, or when the height is within 0.1 of neither
                                                    // 29.7 nor 21, so either orientation of A4 passes. A
                                                    // width of 0 from a missing w:pgSz is more than 0.1
                                                    // from both 21 and 29.7, so it fails.
                                                    if (Math.Abs(width - 21) >= 0.1 && Math.Abs(width - 29.7) >= 0.1 || Math.Abs(height - 29.7) >= 0.1 && Math.Abs(height - 21) >= 0.1)
                                                        lsRI.Add(new ResultInfo(filename + " 檔案 未設定紙張為 A4 格式", -20));
                                                    // Each margin must be within 0.1 cm of 3 cm, and
                                                    // each side that misses costs a separate -20. When
                                                    // w:pgMar is absent, the default of 100 fails all
                                                    // four sides.
                                                    if (Math.Abs(top - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(filename + " 檔案 未設定頁面內文之上邊界為3 公分", -20));
                                                    if (Math.Abs(bottom - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(filename + " 檔案 未設定頁面內文之下邊界為3 公分", -20));
                                                    if (Math.Abs(left - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(filename + " 檔案 未設定頁面內文之左邊界為3 公分", -20));
                                                    if (Math.Abs(right - 3) >= 0.1)
                                                        lsRI.Add(new ResultInfo(filename + " 檔案 未設定頁面內文之右邊界為3 公分", -20));
                                                }
                                                else
                                                {
                                                    // A missing or empty attachment costs -20 in this
                                                    // rule, once per slot.
                                                    lsRI.Add(new ResultInfo("找不到" + filename, -20));
                                                }
                                            }
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // Font check. Every w:rFonts in the document counts one
                                        // error when its eastAsia name lacks 細明體 and one when its
                                        // ascii name lacks Times, so one run set entirely to other
                                        // fonts costs two. Absent attributes count nothing. The
                                        // total produces one -20 entry that reports the count; the
                                        // deduction does not grow with it.
                                        case "d3001_03":
                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                string filename = "";
                                                switch (j)
                                                {
                                                    case 0:
                                                        filename = "3-1.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        filename = "3-2.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        filename = "3-3.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        filename = "3-4.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        filename = "3-5.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }
                                                if (node != null && node.subnodes.Count > 0)
                                                {

                                                    int cEfonterr = 0;
                                                    List<TORSALIONode> defaultFont = SearchNodesByName(node, "w:rFonts");
                                                    for (int k = 0; k < defaultFont.Count; k++)
                                                    {
                                                        TORSALIOAttribute x = defaultFont[k].attributes.Find(defaultFont[k].ByAttrName("w:eastAsia"));
                                                        TORSALIOAttribute x1 = defaultFont[k].attributes.Find(defaultFont[k].ByAttrName("w:ascii"));
                                                        // Contains is used, so 新細明體 passes as well as 細明體.
                                                        // Likewise any ascii name containing Times, such as
                                                        // Times New Roman, passes.
                                                        if (x != null) if (!x.value.Contains("細明體")) cEfonterr++;
                                                        if (x1 != null) if (!x1.value.Contains("Times")) cEfonterr++;
                                                    }
                                                    if (cEfonterr > 0)
                                                        lsRI.Add(new ResultInfo(filename + "內容共找到 " + cEfonterr + " 筆字型錯誤", -20));
                                                    // The counter is reset so the chart title check
                                                    // counts on its own.
                                                    cEfonterr = 0;
                                                    // The first c:chart reference is resolved through
                                                    // its r:id in document.xml.rels to the chart part's
                                                    // target, and that part is loaded as c:chartSpace.
                                                    // If an attribute or relationship lookup returns
                                                    // null, the .value access throws, and the per-id
                                                    // catch records it as -50.
                                                    TORSALIONode cnode = SearchNodeByName(node, "c:chart");
                                                    TORSALIONode cnode2 = null;
                                                    string cname = "";
                                                    if (cnode != null)
                                                    {
                                                        string rId = cnode.attributes.Find(cnode.ByAttrName("r:id")).value;
                                                        // A local variable that shadows the class's RootNode
                                                        // field. The relationships part is read through
                                                        // getNode like document.xml.
                                                        TORSALIONode RootNode = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                                                        cnode = SearchNodeByAttrVal(RootNode, "Relationship", "Id", rId);
                                                        cname = cnode.attributes.Find(cnode.ByAttrName("Target")).value;
                                                        // The relationship target is relative to the word
                                                        // folder, so it is prefixed with word\ before
                                                        // loading.
                                                        cnode = TORSALIONodeHelper.getNode("word\\" + cname, "c:chartSpace");
                                                        cnode2 = cnode;
                                                    }

                                                    if (cnode != null)
                                                    {

                                                        // Only the chart title is checked. Any a:latin
                                                        // typeface inside it that lacks 細明體 counts, and one
                                                        // -20 entry is added if at least one does.
                                                        if (SearchNodeByName(cnode, "c:title") != null)
                                                        {
                                                            TORSALIONode title = SearchNodeByName(cnode, "c:title");
                                                            defaultFont = SearchNodesByName(title, "a:latin");
                                                            for (int k = 0; k < defaultFont.Count; k++)
                                                            {
                                                                TORSALIOAttribute x = defaultFont[k].attributes.Find(defaultFont[k].ByAttrName("typeface"));
                                                                if (x != null) if (!x.value.Contains("細明體")) cEfonterr++;
                                                            }
                                                            if (cEfonterr > 0)
                                                                lsRI.Add(new ResultInfo(filename + "圖表標題應為：新細明體或細明體", -20));

                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    // A missing attachment costs -20 here as well, and
                                                    // the font and chart checks are skipped for that
                                                    // slot.
                                                    lsRI.Add(new ResultInfo("找不到" + filename, -20));
                                                }
                                            }
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // Header check. Page borders are read from w:pgBorders.
                                        // Then the left part of header1.xml must hold the expected
                                        // attachment label, with a border, gray shading, the right
                                        // fonts and size 10 pt.
                                        case "d3001_04":
                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                string filename = "";
                                                switch (j)
                                                {
                                                    case 0:
                                                        filename = "3-1.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        filename = "3-2.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        filename = "3-3.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        filename = "3-4.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        filename = "3-5.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    node = SearchNodeByName(node, "w:body");
                                                    for (int k = 0; k < node.subnodes.Count; k++)
                                                    {
                                                        if (node.subnodes[k].name == "w:sectPr")
                                                        {

                                                            // A single-line page border with zero spacing and
                                                            // size 8 is required at both top and bottom. Border
                                                            // widths are in eighths of a point, so 8 is a 1 pt
                                                            // line. A missing w:pgBorders fails both checks.
                                                            TORSALIONode paperscrollstyle = SearchNodeByName(node.subnodes[k], "w:pgBorders");
                                                            if (paperscrollstyle == null || SearchNodeByAttrVal(paperscrollstyle, "w:top", "w:val", "single") == null || SearchNodeByAttrVal(paperscrollstyle, "w:top", "w:space", "0") == null || SearchNodeByAttrVal(paperscrollstyle, "w:top", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo(filename + "未於頁首設定一條1點之橫線與本文間相隔", -20));
                                                            if (paperscrollstyle == null || SearchNodeByAttrVal(paperscrollstyle, "w:bottom", "w:val", "single") == null || SearchNodeByAttrVal(paperscrollstyle, "w:bottom", "w:space", "0") == null || SearchNodeByAttrVal(paperscrollstyle, "w:bottom", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo(filename + "未於頁尾設定一條1點之橫線與本文間相隔", -20));
                                                        }
                                                    }
                                                    // header1.xml is read by its fixed name from the
                                                    // current attachment's unpacked parts.
                                                    TORSALIONode Headerf = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                    List<TORSALIONode> psL = SearchNodesByName(Headerf, "w:r");
                                                    // A header with no runs at all costs the label
                                                    // deduction and skips the remaining header checks.
                                                    if (psL.Count == 0)
                                                        lsRI.Add(new ResultInfo(filename + "頁首左邊之題組及附件編號不正確", -20));
                                                    else
                                                    {

                                                        // mD marks where the left part of the header ends:
                                                        // the first run with a center or right w:ptab, or
                                                        // with a w:tab. The runs before it form the label.
                                                        // With a single run, mD starts at 1 so that run is
                                                        // the label, unless it holds a tab itself, which
                                                        // sets mD to 0. Example: runs [題組三, 附件一, tab+date]
                                                        // give mD = 2, so the label comes from the first two
                                                        // runs.
                                                        int mD = -1;
                                                        for (int k = 0; k < psL.Count; k++)
                                                        {
                                                            if (psL.Count == 1)
                                                                mD = 1;
                                                            if (SearchNodeByAttrVal(psL[k], "w:ptab", "w:alignment", "center") != null || SearchNodeByAttrVal(psL[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = k;
                                                                break;
                                                            }
                                                            //tab + 附件名稱
                                                            if (SearchNodeByName(psL[k], "w:tab") != null)
                                                            {
                                                                mD = k;
                                                                break;
                                                            }
                                                        }

                                                        // If no run holds a tab, the left part cannot be
                                                        // separated, and only the label deduction is added.
                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo(filename + "頁首左邊之題組及附件編號不正確", -20));
                                                        else
                                                        {
                                                            bool border = false;
                                                            bool gray = false;
                                                            int cEfonterr = 0;
                                                            int cSixerr = 0;
                                                            string tVal = "";
                                                            // The runs before mD are joined into tVal. border is
                                                            // set when any of them has a single w:bdr; gray is
                                                            // set when any has pct15 shading or a lightGray
                                                            // highlight.
                                                            for (int k = 0; k < mD; k++)
                                                            {
                                                                tVal += getNodeText(psL[k]);

                                                                if (SearchNodeByAttrVal(psL[k], "w:bdr", "w:val", "single") != null)
                                                                {
                                                                    border = true;
                                                                }
                                                                if (SearchNodeByAttrVal(psL[k], "w:shd", "w:val", "pct15") != null || SearchNodeByAttrVal(psL[k], "w:highlight", "w:val", "lightGray") != null)
                                                                {
                                                                    gray = true;
                                                                }
                                                                TORSALIONode x = SearchNodeByName(psL[k], "w:rFonts");
                                                                if (x != null)
                                                                {
                                                                    TORSALIOAttribute x1 = x.attributes.Find(x.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute x2 = x.attributes.Find(x.ByAttrName("w:ascii"));
                                                                    if (x1 != null) if (!x1.value.Contains("細明體")) cEfonterr++;
                                                                    if (x2 != null) if (!x2.value.Contains("Times")) cEfonterr++;
                                                                }
                                                                TORSALIONode szm = SearchNodeByName(psL[k], "w:sz");
                                                                if (szm != null)
                                                                {
                                                                    TORSALIOAttribute szma = szm.attributes.Find(szm.ByAttrName("w:val"));
                                                                    // w:sz is in half-points, so 20 means 10 pt. Each
                                                                    // run with a different size counts once; a run
                                                                    // without w:sz counts nothing.
                                                                    if (szma != null) if (szma.value != "20") cSixerr++;
                                                                }
                                                            }
                                                            // Unlike the body font check, any number of font
                                                            // errors here gives one fixed -20 entry.
                                                            if (cEfonterr > 0)
                                                                lsRI.Add(new ResultInfo(filename + "頁首左邊共找到 " + cEfonterr + " 筆字型錯誤內容", -20));
                                                            // The size check is skipped for slot 4, which is
                                                            // 3-5.docx.
                                                            if (j != 4 && cSixerr > 0)
                                                                lsRI.Add(new ResultInfo(filename + "頁首左邊共找到 " + cSixerr + " 筆文字大小錯誤內容", -20));
                                                            if (!border)
                                                                lsRI.Add(new ResultInfo(filename + "頁首左邊未加上框線", -20));
                                                            if (!gray)
                                                                lsRI.Add(new ResultInfo(filename + "頁首左邊未加上灰色網底", -20));
                                                            // For attachments one to four the joined label must
                                                            // equal the exact text. The fifth only needs to
                                                            // contain its label, so extra text around it is
                                                            // allowed.
                                                            switch (j)
                                                            {
                                                                case 0:
                                                                    if (tVal != "題組三附件一")
                                                                        lsRI.Add(new ResultInfo(filename + "頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case 1:
                                                                    if (tVal != "題組三附件二")
                                                                        lsRI.Add(new ResultInfo(filename + "頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case 2:
                                                                    if (tVal != "題組三附件三")
                                                                        lsRI.Add(new ResultInfo(filename + "頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case 3:
                                                                    if (tVal != "題組三附件四")
                                                                        lsRI.Add(new ResultInfo(filename + "頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case 4:
                                                                    if (!tVal.Contains("題組三附件五"))
                                                                        lsRI.Add(new ResultInfo(filename + "頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A missing attachment costs -20, and its header is
                                                    // not examined.
                                                    lsRI.Add(new ResultInfo("找不到" + filename, -20));
                                                }
                                            }
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // Header right part: the date. Here mD is the last run
                                        // with a right w:ptab or a w:tab, because the loop does
                                        // not break. The runs from mD to the end are joined into
                                        // tVal. Example: runs [label, tab, date] give mD = 1, so
                                        // the tab run and the date run form the text.
                                        case "d3001_05":
                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                string filename = "";
                                                switch (j)
                                                {
                                                    case 0:
                                                        filename = "3-1.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        filename = "3-2.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        filename = "3-3.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        filename = "3-4.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        filename = "3-5.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    TORSALIONode Headerf = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                    List<TORSALIONode> psL = SearchNodesByName(Headerf, "w:r");
                                                    // With no runs in the header, a single -10 format
                                                    // entry is added.
                                                    if (psL.Count == 0)
                                                        lsRI.Add(new ResultInfo(filename + "【頁首】格式不正確", -10));
                                                    else
                                                    {
                                                        int mD = -1;
                                                        for (int k = 0; k < psL.Count; k++)
                                                        {
                                                            // Both tests can move mD forward, so a later tab
                                                            // always replaces an earlier one and the date is
                                                            // read from the last tab on.
                                                            if (SearchNodeByAttrVal(psL[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = k;
                                                            }
                                                            //tab + 日期
                                                            if (SearchNodeByName(psL[k], "w:tab") != null)
                                                            {
                                                                mD = k;
                                                            }
                                                        }
                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo(filename + "【頁首】格式不正確", -10));
                                                        else
                                                        {
                                                            int cEfonterr = 0;
                                                            int cSixerr = 0;
                                                            string tVal = "";
                                                            // The run at mD is included, so text in the same run
                                                            // as the tab is part of the date text.
                                                            for (int k = mD; k < psL.Count; k++)
                                                            {
                                                                List<TORSALIONode> a = SearchNodesByName(psL[k], "w:t");
                                                                string b = "";
                                                                for (int o = 0; o < a.Count; o++)
                                                                {
                                                                    b += a[o].value;
                                                                }
                                                                tVal += b;


                                                                TORSALIONode x = SearchNodeByName(psL[k], "w:rFonts");
                                                                if (x != null)
                                                                {
                                                                    TORSALIOAttribute x1 = x.attributes.Find(x.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute x2 = x.attributes.Find(x.ByAttrName("w:ascii"));
                                                                    if (x1 != null) if (!x1.value.Contains("細明體")) cEfonterr++;
                                                                    if (x2 != null) if (!x2.value.Contains("Times")) cEfonterr++;
                                                                }
                                                                TORSALIONode szm = SearchNodeByName(psL[k], "w:sz");
                                                                if (szm != null)
                                                                {
                                                                    TORSALIOAttribute szma = szm.attributes.Find(szm.ByAttrName("w:val"));
                                                                    if (szma != null) if (szma.value != "20") cSixerr++;
                                                                }
                                                            }
                                                            // These deductions scale with the count: three font
                                                            // errors give one entry of -30.
                                                            if (cEfonterr > 0)
                                                                lsRI.Add(new ResultInfo(filename + "頁首右邊共找到 " + cEfonterr + " 筆字型錯誤內容", -10 * cEfonterr));
                                                            if (cSixerr > 0)
                                                                lsRI.Add(new ResultInfo(filename + "頁首右邊共找到 " + cSixerr + " 筆文字大小錯誤內容", -10 * cSixerr));
                                                            // The expected date is today's date in the Minguo
                                                            // calendar: the Gregorian year minus 1911, with
                                                            // single-digit months and days written without a
                                                            // leading zero, inside 民國…年…月…日. The header text
                                                            // must match it exactly.
                                                            DateTime today = DateTime.Now;
                                                            string year = (Convert.ToInt16(today.ToString("yyyy")) - 1911).ToString();
                                                            // The leading zero is dropped by replacing every 0
                                                            // in the two-digit string. This works because 01 to
                                                            // 09 never have 0 as the second digit: 07 becomes 7,
                                                            // while 10 keeps its zero because it does not start
                                                            // with 0.
                                                            string month = today.ToString("MM").Substring(0, 1) != "0" ? today.ToString("MM") : today.ToString("MM").Replace("0", "");
                                                            string day = today.ToString("dd").Substring(0, 1) != "0" ? today.ToString("dd") : today.ToString("dd").Replace("0", "");
                                                            string date = "民國" + year + "年" + month + "月" + day + "日";
                                                            if (tVal != date)
                                                                lsRI.Add(new ResultInfo(filename + "頁首右上角日期不正確，應為：" + date, -10));

                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A missing attachment costs -10 in the date rule.
                                                    lsRI.Add(new ResultInfo("找不到" + filename, -10));
                                                }
                                            }
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // Footer check. The footer text before the first center or
                                        // right tab, or plain tab, must be bordered, and its first
                                        // run must be 1 to 4 characters long. The text after the
                                        // last right tab or tab must show the page number.
                                        case "d3001_06":
                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                string filename = "";
                                                switch (j)
                                                {
                                                    case 0:
                                                        filename = "3-1.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        filename = "3-2.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        filename = "3-3.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        filename = "3-4.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        filename = "3-5.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    // footer1.xml is read by its fixed name. A footer
                                                    // without runs counts as missing, costs -20 and
                                                    // skips the other footer checks.
                                                    TORSALIONode Footerf = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIONode> psL = SearchNodesByName(Footerf, "w:r");
                                                    if (psL.Count == 0)
                                                        lsRI.Add(new ResultInfo(filename + "找不到頁尾", -20));
                                                    else
                                                    {


                                                        int mD = -1;
                                                        string tVal = "";
                                                        for (int k = 0; k < psL.Count; k++)
                                                        {
                                                            if (SearchNodeByAttrVal(psL[k], "w:ptab", "w:alignment", "center") != null || SearchNodeByAttrVal(psL[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = k;
                                                                break;
                                                            }
                                                            //tab + 附件名稱
                                                            if (SearchNodeByName(psL[k], "w:tab") != null)
                                                            {
                                                                mD = k;
                                                                break;
                                                            }
                                                        }
                                                        // borderss starts false and is reported even when no
                                                        // tab was found. A footer without tabs therefore
                                                        // gets both the format deduction and the border
                                                        // deduction.
                                                        bool borderss = false;
                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo(filename + "【頁面左下方】格式不正確", -10));
                                                        else
                                                        {
                                                            int countHack = 0;
                                                            for (int k = 0; k < mD; k++)
                                                            {
                                                                tVal += getNodeText(psL[k]);

                                                                // Only the first run's text length is tested. Empty
                                                                // text or more than four characters counts once; for
                                                                // example, a first run of 5 characters is flagged.
                                                                if (k == 0)
                                                                    if (getNodeText(psL[k]).Length == 0 || getNodeText(psL[k]).Length > 4) countHack++;
                                                                //筆試-書面報告 (單號如 X3X01A) 第一題左下欄位，右邊增加一空格。必須填寫作答者姓名與准考證號(不加括號)
                                                                if (SearchNodeByAttrVal(psL[k], "w:bdr", "w:val", "single") != null)
                                                                    borderss = true;

                                                            }

                                                            if (countHack > 0)
                                                                lsRI.Add(new ResultInfo(filename + "【頁面左下方】格式不正確", -10));
                                                        }
                                                        if (!borderss)
                                                            lsRI.Add(new ResultInfo(filename + "【頁面左下方】應加上外框", -10));

                                                        // The page-number part reuses mD, now set to the
                                                        // last run with a right ptab or a tab, the same way
                                                        // the header date is found.
                                                        mD = -1;
                                                        for (int k = 0; k < psL.Count; k++)
                                                        {
                                                            if (SearchNodeByAttrVal(psL[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = k;
                                                            }
                                                            //tab + 附件名稱
                                                            if (SearchNodeByName(psL[k], "w:tab") != null)
                                                            {
                                                                mD = k;
                                                            }
                                                        }
                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo(filename + "【頁碼】格式不正確", -10));
                                                        else
                                                        {
                                                            int cEfonterr = 0;
                                                            int cSixerr = 0;
                                                            string tVal2 = "";
                                                            // As in the header date rule, the runs from mD to
                                                            // the end supply the page-number text, fonts and
                                                            // sizes.
                                                            for (int k = mD; k < psL.Count; k++)
                                                            {
                                                                List<TORSALIONode> a = SearchNodesByName(psL[k], "w:t");
                                                                string b = "";
                                                                for (int o = 0; o < a.Count; o++)
                                                                {
                                                                    b += a[o].value;
                                                                }
                                                                tVal2 += b;


                                                                TORSALIONode x = SearchNodeByName(psL[k], "w:rFonts");
                                                                if (x != null)
                                                                {
                                                                    TORSALIOAttribute x1 = x.attributes.Find(x.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute x2 = x.attributes.Find(x.ByAttrName("w:ascii"));
                                                                    if (x1 != null) if (!x1.value.Contains("細明體")) cEfonterr++;
                                                                    if (x2 != null) if (!x2.value.Contains("Times")) cEfonterr++;
                                                                }
                                                                TORSALIONode szm = SearchNodeByName(psL[k], "w:sz");
                                                                if (szm != null)
                                                                {
                                                                    TORSALIOAttribute szma = szm.attributes.Find(szm.ByAttrName("w:val"));
                                                                    if (szma != null) if (szma.value != "20") cSixerr++;
                                                                }
                                                            }
                                                            // Font and size errors in the page-number runs scale
                                                            // at -10 each.
                                                            if (cEfonterr > 0)
                                                                lsRI.Add(new ResultInfo(filename + "頁首右邊共找到 " + cEfonterr + " 筆字型錯誤內容", -10 * cEfonterr));
                                                            if (cSixerr > 0)
                                                                lsRI.Add(new ResultInfo(filename + "頁首右邊共找到 " + cSixerr + " 筆文字大小錯誤內容", -10 * cSixerr));
                                                            // The page-number text must contain 第1頁 or 第2頁. If
                                                            // it does, and the footer has no PAGE \* MERGEFORMAT
                                                            // field code, the text must also end in Page
                                                            // followed by digits. When the field code is
                                                            // present, the regular expression is not applied.
                                                            if (!tVal2.Contains("第1頁") && !tVal2.Contains("第2頁"))
                                                                lsRI.Add(new ResultInfo(filename + "【頁碼】格式不正確", -10));
                                                            else
                                                            {
                                                                // SearchNodeByValue looks for a w:instrText with
                                                                // exactly this text, including the three spaces. A
                                                                // field written with different spacing is not found
                                                                // and falls through to the regex test.
                                                                if (TORSALIONodeHelper.SearchNodeByValue(Footerf, "w:instrText", @"PAGE   \* MERGEFORMAT") == null)
                                                                {
                                                                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("Page([0-9]+)$");
                                                                    {
                                                                        if (!r.IsMatch(tVal2))
                                                                        {
                                                                            lsRI.Add(new ResultInfo(filename + "【頁碼】格式不正確", -10));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A missing attachment costs -10 in the footer rule.
                                                    lsRI.Add(new ResultInfo("找不到" + filename, -10));
                                                }
                                            }
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // Orientation check. Slots 0, 1 and 4 (3-1, 3-2, 3-5) must
                                        // not be landscape, and slots 2 and 3 (3-3, 3-4) must be;
                                        // each miss costs -50. A missing file also costs -50 here.
                                        case "d3001_07":
                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                string filename = "";
                                                switch (j)
                                                {
                                                    case 0:
                                                        filename = "3-1.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        filename = "3-2.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        filename = "3-3.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        filename = "3-4.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        filename = "3-5.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    switch (j)
                                                    {
                                                        case 0:
                                                        case 1:
                                                        case 4:
                                                            node = SearchNodeByName(node, "w:body");
                                                            // CheckDocumentSetting answers the Orient/landscape
                                                            // query as a bool. The ternary turns it into -50 or
                                                            // 0, and only a negative value is recorded.
                                                            int orient1 = TORSALIONodeHelper.CheckDocumentSetting(node, "Orient", "landscape") ? -50 : 0;
                                                            if (orient1 < 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(filename + "版面設定不正確", orient1));
                                                            }
                                                            break;
                                                        case 2:
                                                        case 3:
                                                            node = SearchNodeByName(node, "w:body");
                                                            // The ternary is reversed for the landscape
                                                            // attachments, so a false answer costs -50.
                                                            int orient2 = TORSALIONodeHelper.CheckDocumentSetting(node, "Orient", "landscape") ? 0 : -50;
                                                            if (orient2 < 0)
                                                            {
                                                                lsRI.Add(new ResultInfo(filename + "版面設定不正確", orient2));
                                                            }
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("找不到" + filename, -50));
                                                }
                                            }
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                        // Only whether the file is present matters in this case:
                                        // an empty slot adds -20 and a found file adds nothing.
                                        case "d3001_08":

                                            for (int j = 0; j < tmp.Count; j++)
                                            {
                                                string filename = "";
                                                switch (j)
                                                {
                                                    case 0:
                                                        filename = "3-1.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 1:
                                                        filename = "3-2.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 2:
                                                        filename = "3-3.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 3:
                                                        filename = "3-4.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                    case 4:
                                                        filename = "3-5.docx";
                                                        if (tmp[j] == "")
                                                            node = null;
                                                        else
                                                        {
                                                            TORSALIONodeHelper.DocFileName = tmp[j];
                                                            node = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                        }
                                                        break;
                                                }
                                                // Unlike the other d3001 rules, only null is tested
                                                // here, so a loaded node with no subnodes counts as
                                                // found.
                                                if (node != null)
                                                {

                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("找不到" + filename, -20));
                                                }
                                            }
                                            lsRI = insertQid(script[i].Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The per-id catch for D3001. An exception partway through the
                                    // five slots keeps the entries already added for earlier slots
                                    // and adds -50.
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                    lsRI = insertQid(script[i].Id, lsRI);
                                }
                            }
                            break;
                        // Every other d or t step grades the single file that checkBeforeClose
                        // prepared, and node is that file's document root.
                        default:
                            {
                                // The chart is resolved once, before the loop, so t3001_02 and the
                                // d3401 graders share it. cnode2 keeps the chart part for
                                // Check_W34 and cname keeps its target path. An exception here
                                // falls outside the per-id catch and ends the whole step in the
                                // outer message box.
                                TORSALIONode cnode = SearchNodeByName(node, "c:chart");
                                TORSALIONode cnode2 = null;
                                string cname = "";
                                if (cnode != null)
                                {
                                    string rId = cnode.attributes.Find(cnode.ByAttrName("r:id")).value;
                                    TORSALIONode RootNode = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                                    cnode = SearchNodeByAttrVal(RootNode, "Relationship", "Id", rId);
                                    cname = cnode.attributes.Find(cnode.ByAttrName("Target")).value;

                                    cnode = TORSALIONodeHelper.getNode("word\\" + cname, "c:chartSpace");
                                    cnode2 = cnode;
                                }
                                // node is shared across ids. Cases that narrow it to w:body change
                                // what every later id in this loop receives.
                                for (int i = 0; i < script.Count; i++)//一般條件
                                {
                                    try
                                    {
                                        switch (script[i].Id)//有到一般條件的評分規則都需要
                                        {
                                            // The general page rule. The checkWordMarginAndSize
                                            // entries are taken first. Tables are then checked
                                            // only for steps whose id contains none of 31, 32 or
                                            // 33.
                                            case "t3001_01":
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    List<ResultInfo> tt = TORSALIONodeHelper.checkWordMarginAndSize(node);
                                                    foreach (ResultInfo item in tt)
                                                    {
                                                        lsRI.Add(item);
                                                    }

                                                    // Containment is on the whole StepId. D3101 contains
                                                    // 31 and skips the table check; D3401 and D3501
                                                    // contain none of the three and are checked.
                                                    if (StepId.Contains("31") || StepId.Contains("32") || StepId.Contains("33"))
                                                    {

                                                    }
                                                    else
                                                    {
                                                        // The required table width, in twips, is 13130 when
                                                        // the Orient query is true and 8300 otherwise.
                                                        int TableWidth = (TORSALIONodeHelper.CheckDocumentSetting(node, "Orient", "landscape")) ? 13130 : 8300;
                                                        //table 檢查
                                                        bool TableOK = false;
                                                        List<TORSALIONode> tblPr = SearchNodesByName(node, "w:tblPr");
                                                        List<TORSALIONode> tblGrid = SearchNodesByName(node, "w:tblGrid");
                                                        // A table passes when its w:tblW is 5000 of type
                                                        // pct, which is 100% in fiftieths of a percent, or
                                                        // when its w:gridCol widths add up to at least the
                                                        // required width. For example, columns of 3000, 3000
                                                        // and 2500 add up to 8500 and pass in portrait.
                                                        for (int j = 0; j < tblPr.Count; j++)
                                                        {

                                                            //判斷tbl有沒有autoFit
                                                            if (tblPr != null)
                                                                if (SearchNodeByAttrVal(tblPr[j], "w:tblW", "w:type", "pct") != null && SearchNodeByAttrVal(tblPr[j], "w:tblW", "w:w", "5000") != null)
                                                                    TableOK = true;


                                                            //判斷總寬度有沒有超過範圍
                                                            if (!TableOK)
                                                            {
                                                                if (tblGrid != null)
                                                                {
                                                                    int gridValue = 0;
                                                                    List<TORSALIONode> a = SearchNodesByName(tblGrid[j], "w:gridCol");
                                                                    foreach (TORSALIONode s in a)
                                                                        if (s.attributes.Find(s.ByAttrName("w:w")) != null)
                                                                            gridValue += Convert.ToInt32(s.attributes.Find(s.ByAttrName("w:w")).value);
                                                                    if (gridValue >= TableWidth) TableOK = true;
                                                                }
                                                            }
                                                            // A failing table gets a 0-point advisory tagged
                                                            // tablenum with its 1-based position.
                                                            if (!TableOK)
                                                                lsRI.Add(new ResultInfo("表格建議「自動調整視窗」大小，以符合參考答案", 0,"tablenum="+(j+1)));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With no usable document, the rule costs -20.
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -20));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            // The font rule. The checkWordFontStyle entries come
                                            // first. If a chart was resolved, getChartDefaultFont
                                            // returns flags whose first three values go to the
                                            // title, data label, value axis and category axis font
                                            // checks.
                                            case "t3001_02":
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    List<ResultInfo> tt2 = TORSALIONodeHelper.checkWordFontStyle(node);
                                                    foreach (ResultInfo item in tt2)
                                                    {
                                                        lsRI.Add(item);
                                                    }
                                                    //圖表標題：新細明體 值濾淚線：Times New Roman(否則不扣分)
                                                    if (cnode != null)
                                                    {
                                                        int cEfonterr = 0;
                                                        List<bool> a = TORSALIONodeHelper.getChartDefaultFont(cnode);
                                                        bool a1 = a[0];
                                                        bool a2 = a[1];
                                                        bool a3 = a[2];
                                                        cEfonterr = 0;
                                                        TORSALIONode v = cnode;
                                                        List<ResultInfo> xp = TORSALIONodeHelper.checkChartTitleFont(v, a1, a2, a3, "en");
                                                        foreach (ResultInfo x in xp)
                                                            lsRI.Add(x);
                                                        List<ResultInfo> zp = TORSALIONodeHelper.checkChartDlblsFont(cnode, a1, a2, a3, "single");
                                                        foreach (ResultInfo x in zp)
                                                            lsRI.Add(x);

                                                        // The value axis check also receives the expected
                                                        // axis title 業績[萬新台幣] along with the other settings;
                                                        // the category axis check gets an empty title.
                                                        List<ResultInfo> cp = TORSALIONodeHelper.checkChartValAxFont(cnode, a1, a2, a3, true, true, "業績[萬新台幣]", "all");
                                                        foreach (ResultInfo x in cp)
                                                            lsRI.Add(x);

                                                        List<ResultInfo> bp = TORSALIONodeHelper.checkChartCatAxFont(cnode, a1, a2, a3, false, true, "", "ch");
                                                        foreach (ResultInfo x in bp)
                                                            lsRI.Add(x);
                                                    }
                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -20));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            // The same border and header-label rules as d3001_04,
                                            // applied to one file. The expected label comes from
                                            // StepId, and each font or size error counted here
                                            // costs -20.
                                            case "t3001_03":
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    // node may already be the body, if an earlier id in
                                                    // this loop narrowed it. The narrowing done here
                                                    // also stays in node for later ids.
                                                    if (node.name != "w:body")
                                                        node = SearchNodeByName(node, "w:body");
                                                    for (int j = 0; j < node.subnodes.Count; j++)
                                                    {

                                                        if (node.subnodes[j].name == "w:sectPr")
                                                        {

                                                            TORSALIONode paperscrollstyle = SearchNodeByName(node.subnodes[j], "w:pgBorders");
                                                            if (paperscrollstyle == null || SearchNodeByAttrVal(paperscrollstyle, "w:top", "w:val", "single") == null || SearchNodeByAttrVal(paperscrollstyle, "w:top", "w:space", "0") == null || SearchNodeByAttrVal(paperscrollstyle, "w:top", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo("未於頁首設定一條1點之橫線與本文間相隔", -20));
                                                            if (paperscrollstyle == null || SearchNodeByAttrVal(paperscrollstyle, "w:bottom", "w:val", "single") == null || SearchNodeByAttrVal(paperscrollstyle, "w:bottom", "w:space", "0") == null || SearchNodeByAttrVal(paperscrollstyle, "w:bottom", "w:sz", "8") == null)
                                                                lsRI.Add(new ResultInfo("未於頁尾設定一條1點之橫線與本文間相隔", -20));
                                                        }
                                                    }



                                                    TORSALIONode Headerf = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                    List<TORSALIONode> psL = SearchNodesByName(Headerf, "w:r");

                                                    if (psL.Count == 0)
                                                        lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20));
                                                    else
                                                    {
                                                        int mD = -1;
                                                        for (int j = 0; j < psL.Count; j++)
                                                        {
                                                            // A single run starts mD at 1 so that run is taken
                                                            // as the label, unless it holds a tab itself.
                                                            if (psL.Count == 1)
                                                                mD = 1;
                                                            if (SearchNodeByAttrVal(psL[j], "w:ptab", "w:alignment", "center") != null || SearchNodeByAttrVal(psL[j], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = j;
                                                                break;
                                                            }
                                                            //tab + 附件名稱
                                                            if (SearchNodeByName(psL[j], "w:tab") != null)
                                                            {
                                                                mD = j;
                                                                break;
                                                            }
                                                        }

                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20));
                                                        else
                                                        {
                                                            bool border = false;
                                                            bool gray = false;
                                                            int cEfonterr = 0;
                                                            int cSixerr = 0;
                                                            string tVal = "";
                                                            for (int j = 0; j < mD; j++)
                                                            {

                                                                tVal += getNodeText(psL[j]);

                                                                //寬度滿版的時候頁首編號變成全長問題處理
                                                                if (SearchNodeByAttrVal(psL[j], "w:bdr", "w:val", "single") != null)
                                                                    border = true;
                                                                if (SearchNodeByAttrVal(psL[j], "w:shd", "w:val", "pct15") != null || SearchNodeByAttrVal(psL[j], "w:highlight", "w:val", "lightGray") != null)
                                                                    gray = true;
                                                                TORSALIONode x = SearchNodeByName(psL[j], "w:rFonts");
                                                                if (x != null)
                                                                {
                                                                    TORSALIOAttribute x1 = x.attributes.Find(x.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute x2 = x.attributes.Find(x.ByAttrName("w:ascii"));
                                                                    if (x1 != null) if (!x1.value.Contains("細明體")) cEfonterr++;
                                                                    if (x2 != null) if (!x2.value.Contains("Times")) cEfonterr++;
                                                                }
                                                                TORSALIONode szm = SearchNodeByName(psL[j], "w:sz");
                                                                if (szm != null) //201311030經過確認，所有內容表格ㄧ的部分，都不用全改為 10 ，保留表格原始文字為 6 
                                                                {
                                                                    TORSALIOAttribute szma = szm.attributes.Find(szm.ByAttrName("w:val"));
                                                                    // A run's size is not counted once the label
                                                                    // gathered so far, including this run, contains
                                                                    // 業績報告.
                                                                    if (szma != null)
                                                                        if (szma.value != "20" && !tVal.Contains("業績報告"))
                                                                            cSixerr++;
                                                                }
                                                            }

                                                            if (cEfonterr > 0)
                                                                lsRI.Add(new ResultInfo("頁首左邊共找到 " + cEfonterr + " 筆字型錯誤內容", -20 * cEfonterr));
                                                            if (cSixerr > 0)
                                                                lsRI.Add(new ResultInfo("頁首左邊共找到 " + cSixerr + " 筆文字大小錯誤內容", -20 * cSixerr));
                                                            if (!border)
                                                                lsRI.Add(new ResultInfo("頁首左邊未加上框線", -20));
                                                            if (!gray)
                                                                lsRI.Add(new ResultInfo("頁首左邊未加上灰色網底", -20));


                                                            // Steps D3101 to D3501 and their T counterparts map
                                                            // to attachments one to five. Any other step id
                                                            // skips the label test.
                                                            string steps = StepId;
                                                            switch (steps)
                                                            {
                                                                case "T3101":
                                                                case "D3101":
                                                                    if (tVal != "題組三附件一")
                                                                        lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case "T3201":
                                                                case "D3201":
                                                                    if (tVal != "題組三附件二")
                                                                        lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case "T3301":
                                                                case "D3301":
                                                                    if (tVal != "題組三附件三")
                                                                        lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case "T3401":
                                                                case "D3401":
                                                                    if (tVal != "題組三附件四")
                                                                        lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                                case "D3501":
                                                                case "T3501":
                                                                    if (!tVal.Contains("題組三附件五"))
                                                                        lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20));
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -20));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            // The report title rule. Rows are gathered from all
                                            // w:tr under node rather than from t, and only the
                                            // first four are examined. The first non-blank row is
                                            // the title: one cell, size 40 half-points (20 pt),
                                            // centred and shaded. The next non-blank row is the
                                            // subtitle: one cell, 32 (16 pt), centred, with a
                                            // single underline. Failures carry a table=1_row_0 tag
                                            // with the 1-based row.
                                            case "d3101_10":
                                            case "d3201_10":
                                            case "d3301_16":
                                                TORSALIONode t = SearchNodeByName(node, "w:tbl");
                                                bool marks = false;
                                                bool ssMarks = false;
                                                bool nullValue = false;
                                                if (t != null)
                                                {
                                                    List<TORSALIONode> tbl = SearchNodesByName(node, "w:tr");
                                                    for (int j = 0; j < tbl.Count; j++)
                                                    {
                                                        if (j < 4)
                                                        {
                                                            string test = getNodeText(tbl[j]).Replace(" ", "");
                                                            // nullValue records whether the second row (index 1)
                                                            // is blank once spaces are removed; that row is the
                                                            // required spacer. For example, rows [title, blank,
                                                            // subtitle] set it, with the title found in row 1
                                                            // and the subtitle in row 3.
                                                            if (j == 1 && test.Length == 0)
                                                                nullValue = true;
                                                            if (test.Length > 0)//第1列填入報表標題，第2列填入副標題
                                                            {
                                                                if (!marks)
                                                                {
                                                                    List<TORSALIONode> mm = SearchNodesByName(tbl[j], "w:tc");
                                                                    // More than one w:tc in the row means its cells were
                                                                    // not merged into one.
                                                                    if (mm.Count > 1) lsRI.Add(new ResultInfo("報表標題應合併為一列", -20, "table=1_" + (j + 1) + "_0"));
                                                                    if (SearchNodeByAttrVal(tbl[j], "w:sz", "w:val", "40") == null) lsRI.Add(new ResultInfo("標題應設定為 20 點", -10, "table=1_" + (j + 1) + "_0"));
                                                                    if (SearchNodeByAttrVal(tbl[j], "w:jc", "w:val", "center") == null) lsRI.Add(new ResultInfo("標題應置中對齊", -10, "table=1_" + (j + 1) + "_0"));
                                                                    // The shading check fails when the first paragraph's
                                                                    // w:shd has fill auto, or when that paragraph has no
                                                                    // w:shd at all.
                                                                    if (SearchNodeByAttrVal(SearchNodeByName(tbl[j], "w:p"), "w:shd", "w:fill", "auto") != null || SearchNodeByName(SearchNodeByName(tbl[j], "w:p"), "w:shd") == null) lsRI.Add(new ResultInfo("標題應加網底", -10, "table=1_" + (j + 1) + "_0"));
                                                                    marks = true;
                                                                }
                                                                else if (!ssMarks)
                                                                {
                                                                    List<TORSALIONode> mm = SearchNodesByName(tbl[j], "w:tc");
                                                                    if (mm.Count > 1) lsRI.Add(new ResultInfo("報表副標題應合併為一列", -20, "table=1_" + (j + 1) + "_0"));
                                                                    if (SearchNodeByAttrVal(tbl[j], "w:sz", "w:val", "32") == null) lsRI.Add(new ResultInfo("副標題應設定為 16 點", -10, "table=1_" + (j + 1) + "_0"));
                                                                    if (SearchNodeByAttrVal(tbl[j], "w:jc", "w:val", "center") == null) lsRI.Add(new ResultInfo("副標題應置中對齊", -10, "table=1_" + (j + 1) + "_0"));
                                                                    if (SearchNodeByAttrVal(tbl[j], "w:u", "w:val", "single") == null) lsRI.Add(new ResultInfo("副標題應加單線底線", -10, "table=1_" + (j + 1) + "_0"));
                                                                    ssMarks = true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                            break;
                                                    }
                                                }
                                                // If no title or subtitle is found, including when
                                                // there is no table, three fixed deductions are
                                                // added for each. A document without a table loses
                                                // 60 here, plus 10 for the spacer row unless the id
                                                // is exempt.
                                                if (!marks)
                                                {
                                                    lsRI.Add(new ResultInfo("找不到報表標題，標題應設定為 20 點", -10));
                                                    lsRI.Add(new ResultInfo("找不到報表標題，標題應置中對齊", -10));
                                                    lsRI.Add(new ResultInfo("找不到報表標題，標題應加網底", -10));
                                                }
                                                if (!ssMarks)
                                                {
                                                    lsRI.Add(new ResultInfo("找不到報表副標題，副標題應設定為 16 點", -10));
                                                    lsRI.Add(new ResultInfo("找不到報表副標題，副標題應置中對齊", -10));
                                                    lsRI.Add(new ResultInfo("找不到報表副標題，副標題應加單線底線", -10));
                                                }
                                                // d3301_16 is exempt from the spacer-row rule.
                                                if (!nullValue && script[i].Id != "d3301_16")
                                                    lsRI.Add(new ResultInfo("主標題與副標題之間，應以一空白列間隔", -10));
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            // Portrait steps: a true answer to the landscape query
                                            // costs -50.
                                            case "d3101_01":
                                            case "d3201_01":
                                            case "d3501_01":
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    if (node.name != "w:body")
                                                        node = SearchNodeByName(node, "w:body");
                                                    int orient1 = TORSALIONodeHelper.CheckDocumentSetting(node, "Orient", "landscape") ? -50 : 0;
                                                    if (orient1 < 0)
                                                    {
                                                        lsRI.Add(new ResultInfo("版面設定不正確", orient1));
                                                    }
                                                }
                                                else
                                                {
                                                    // With no usable document, the orientation rule
                                                    // costs -50.
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -50));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            // Landscape steps: a false answer to the landscape
                                            // query costs -50.
                                            case "d3301_01":
                                            case "d3401_01":
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    if (node.name != "w:body")
                                                        node = SearchNodeByName(node, "w:body");
                                                    int orient2 = TORSALIONodeHelper.CheckDocumentSetting(node, "Orient", "landscape") ? 0 : -50;
                                                    if (orient2 < 0)
                                                    {
                                                        lsRI.Add(new ResultInfo("版面設定不正確", orient2));
                                                    }
                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -50));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;

                                            #region d3001_15
                                            // The same header-date rule as d3001_05, applied to
                                            // the single prepared file, with the same today-based
                                            // Minguo date and the same -10 deductions per error.
                                            case "d3101_14":
                                            case "d3201_15":
                                            case "d3301_22":
                                            case "d3401_10":
                                            case "d3501_13":
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    TORSALIONode Headerf = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                    List<TORSALIONode> psL = SearchNodesByName(Headerf, "w:r");
                                                    if (psL.Count == 0)
                                                        lsRI.Add(new ResultInfo("【頁首】格式不正確", -10));
                                                    else
                                                    {
                                                        int mD = -1;
                                                        for (int j = 0; j < psL.Count; j++)
                                                        {
                                                            if (SearchNodeByAttrVal(psL[j], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = j;
                                                            }
                                                            //tab + 日期
                                                            if (SearchNodeByName(psL[j], "w:tab") != null)
                                                            {
                                                                mD = j;
                                                            }
                                                        }
                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo("【頁首】格式不正確", -10));
                                                        else
                                                        {
                                                            int cEfonterr = 0;
                                                            int cSixerr = 0;
                                                            string tVal = "";
                                                            for (int j = mD; j < psL.Count; j++)
                                                            {
                                                                List<TORSALIONode> a = SearchNodesByName(psL[j], "w:t");
                                                                string b = "";
                                                                for (int k = 0; k < a.Count; k++)
                                                                {
                                                                    b += a[k].value;
                                                                }
                                                                tVal += b;


                                                                TORSALIONode x = SearchNodeByName(psL[j], "w:rFonts");
                                                                if (x != null)
                                                                {
                                                                    TORSALIOAttribute x1 = x.attributes.Find(x.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute x2 = x.attributes.Find(x.ByAttrName("w:ascii"));
                                                                    if (x1 != null) if (!x1.value.Contains("細明體")) cEfonterr++;
                                                                    if (x2 != null) if (!x2.value.Contains("Times")) cEfonterr++;
                                                                }
                                                                TORSALIONode szm = SearchNodeByName(psL[j], "w:sz");
                                                                if (szm != null)
                                                                {
                                                                    TORSALIOAttribute szma = szm.attributes.Find(szm.ByAttrName("w:val"));
                                                                    if (szma != null) if (szma.value != "20") cSixerr++;
                                                                }
                                                            }
                                                            if (cEfonterr > 0)
                                                                lsRI.Add(new ResultInfo("頁首右邊共找到 " + cEfonterr + " 筆字型錯誤內容", -10 * cEfonterr));
                                                            if (cSixerr > 0)
                                                                lsRI.Add(new ResultInfo("頁首右邊共找到 " + cSixerr + " 筆文字大小錯誤內容", -10 * cSixerr));
                                                            DateTime today = DateTime.Now;
                                                            string year = (Convert.ToInt16(today.ToString("yyyy")) - 1911).ToString();
                                                            string month = today.ToString("MM").Substring(0, 1) != "0" ? today.ToString("MM") : today.ToString("MM").Replace("0", "");
                                                            string day = today.ToString("dd").Substring(0, 1) != "0" ? today.ToString("dd") : today.ToString("dd").Replace("0", "");
                                                            string date = "民國" + year + "年" + month + "月" + day + "日";
                                                            if (tVal != date)
                                                                lsRI.Add(new ResultInfo("頁首右上角日期不正確，應為：" + date, -10));

                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -10));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            #endregion;

                                            #region d3002_16
                                            // The same footer rule as d3001_06, except when
                                            // ClsPublic.TesterName is set. Then the left footer
                                            // text must equal the tester's name and ID joined by
                                            // one space.
                                            case "d3101_15":
                                            case "d3201_16":
                                            case "d3301_23":
                                            case "d3401_11":
                                            case "d3501_14":
                                                if (node != null && node.subnodes.Count > 0)
                                                {
                                                    TORSALIONode Footerf = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIONode> psL = SearchNodesByName(Footerf, "w:r");
                                                    if (psL.Count == 0)
                                                        lsRI.Add(new ResultInfo("找不到頁尾", -20));
                                                    else
                                                    {


                                                        int mD = -1;
                                                        string tVal = "";
                                                        for (int j = 0; j < psL.Count; j++)
                                                        {
                                                            if (SearchNodeByAttrVal(psL[j], "w:ptab", "w:alignment", "center") != null || SearchNodeByAttrVal(psL[j], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = j;
                                                                break;
                                                            }
                                                            //tab + 附件名稱
                                                            if (SearchNodeByName(psL[j], "w:tab") != null)
                                                            {
                                                                mD = j;
                                                                break;
                                                            }
                                                        }
                                                        bool borderss = false;
                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo("【頁面左下方】格式不正確", -10));
                                                        else
                                                        {
                                                            // An empty TesterName falls back to the length-only
                                                            // test on the first run.
                                                            if (ClsPublic.TesterName == "")
                                                            {
                                                                int countHack = 0;
                                                                for (int j = 0; j < mD; j++)
                                                                {
                                                                    tVal += getNodeText(psL[j]);

                                                                    if (j == 0)
                                                                        if (getNodeText(psL[j]).Length == 0 || getNodeText(psL[j]).Length > 4) countHack++;
                                                                    //筆試-書面報告 (單號如 X3X01A) 第一題左下欄位，右邊增加一空格。必須填寫作答者姓名與准考證號(不加括號)
                                                                    if (SearchNodeByAttrVal(psL[j], "w:bdr", "w:val", "single") != null)
                                                                        borderss = true;
                                                                }
                                                                if (countHack > 0)
                                                                    lsRI.Add(new ResultInfo("【頁面左下方】格式不正確", -10));
                                                            }
                                                            else
                                                            {
                                                                for (int j = 0; j < mD; j++)
                                                                {


                                                                    // A run with empty text whose w:t keeps its spaces
                                                                    // through xml:space preserve adds one space. A space
                                                                    // typed in its own run therefore still separates the
                                                                    // name from the ID.
                                                                    if (getNodeText(psL[j]) == "" && SearchNodeByAttrVal(psL[j], "w:t", "xml:space", "preserve") != null)
                                                                        tVal += " ";
                                                                    else
                                                                        tVal += getNodeText(psL[j]);
                                                                    if (SearchNodeByAttrVal(psL[j], "w:bdr", "w:val", "single") != null)
                                                                        borderss = true;

                                                                }
                                                                // One Replace pass turns each pair of spaces into
                                                                // one and each full-width space into a normal one. A
                                                                // name, a full-width space and the ID become the
                                                                // name, a space and the ID, and match. Four spaces
                                                                // in a row collapse only to two.
                                                                tVal = tVal.Replace("  ", " ");
                                                                tVal = tVal.Replace("　", " ");
                                                                // The message includes both the expected and the
                                                                // actual text, so the student can compare them.
                                                                if (tVal != ClsPublic.TesterName + " " + ClsPublic.TesterID)
                                                                    lsRI.Add(new ResultInfo("頁面左下方 應輸入【" + ClsPublic.TesterName + " " + ClsPublic.TesterID + "】，實際您輸入：" + tVal, -10));
                                                            }
                                                        }
                                                        if (!borderss)
                                                            lsRI.Add(new ResultInfo("【頁面左下方】應加上外框", -10));

                                                        mD = -1;
                                                        for (int j = 0; j < psL.Count; j++)
                                                        {
                                                            if (SearchNodeByAttrVal(psL[j], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                mD = j;
                                                            }
                                                            //tab + 附件名稱
                                                            if (SearchNodeByName(psL[j], "w:tab") != null)
                                                            {
                                                                mD = j;
                                                            }
                                                        }
                                                        if (mD == -1)
                                                            lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10));
                                                        else
                                                        {
                                                            int cEfonterr = 0;
                                                            int cSixerr = 0;
                                                            string tVal2 = "";
                                                            for (int j = mD; j < psL.Count; j++)
                                                            {
                                                                List<TORSALIONode> a = SearchNodesByName(psL[j], "w:t");
                                                                string b = "";
                                                                for (int k = 0; k < a.Count; k++)
                                                                {
                                                                    b += a[k].value;
                                                                }
                                                                tVal2 += b;


                                                                TORSALIONode x = SearchNodeByName(psL[j], "w:rFonts");
                                                                if (x != null)
                                                                {
                                                                    TORSALIOAttribute x1 = x.attributes.Find(x.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute x2 = x.attributes.Find(x.ByAttrName("w:ascii"));
                                                                    if (x1 != null) if (!x1.value.Contains("細明體")) cEfonterr++;
                                                                    if (x2 != null) if (!x2.value.Contains("Times")) cEfonterr++;
                                                                }
                                                                TORSALIONode szm = SearchNodeByName(psL[j], "w:sz");
                                                                if (szm != null)
                                                                {
                                                                    TORSALIOAttribute szma = szm.attributes.Find(szm.ByAttrName("w:val"));
                                                                    if (szma != null) if (szma.value != "20") cSixerr++;
                                                                }
                                                            }
                                                            if (cEfonterr > 0)
                                                                lsRI.Add(new ResultInfo("頁首右邊共找到 " + cEfonterr + " 筆字型錯誤內容", -10 * cEfonterr));
                                                            if (cSixerr > 0)
                                                                lsRI.Add(new ResultInfo("頁首右邊共找到 " + cSixerr + " 筆文字大小錯誤內容", -10 * cSixerr));
                                                            if (!tVal2.Contains("第1頁") && !tVal2.Contains("第2頁"))
                                                                lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10));
                                                            else
                                                            {
                                                                if (TORSALIONodeHelper.SearchNodeByValue(Footerf, "w:instrText", @"PAGE   \* MERGEFORMAT") == null)
                                                                {
                                                                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("Page([0-9]+)$");
                                                                    {
                                                                        if (!r.IsMatch(tVal2))
                                                                        {
                                                                            lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("找不到文件進行評分", -10));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            #endregion;

                                            #region D3002_10
                                            // The fourth row of the first table must be empty once
                                            // spaces are removed. A table with fewer than four
                                            // rows is also flagged.
                                            case "d3101_12":
                                            case "d3201_12":
                                                TORSALIONode table = SearchNodeByName(node, "w:tbl");
                                                if (table != null)
                                                {
                                                    List<TORSALIONode> item4 = SearchNodesByName(table, "w:tr");
                                                    if (item4.Count < 4 || getNodeText(item4[3]).Replace(" ", "").Length > 0)
                                                        lsRI.Add(new ResultInfo("第四列應為空白", -10, "table=1_4_0"));
                                                }
                                                else
                                                {
                                                    // A document without a table costs -10 in this rule.
                                                    lsRI.Add(new ResultInfo("找不到表格", -10));
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            #endregion;

                                            #region Chart
                                            // Part-specific rules are handed to other graders.
                                            // Each Check_W3x receives the id and the current node,
                                            // which an earlier id in this loop may have narrowed
                                            // to w:body.
                                            case "d3101_02":
                                            case "d3101_03":
                                            case "d3101_04":
                                            case "d3101_05":
                                            case "d3101_06":
                                            case "d3101_07":
                                            case "d3101_08":
                                            case "d3101_09":
                                            case "d3101_11":
                                            case "d3101_13":
                                                List<ResultInfo> w31 = Check_W31.Check(script[i].Id, node);
                                                foreach (ResultInfo item in w31)
                                                {
                                                    lsRI.Add(item);
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;

                                            case "d3201_02":
                                            case "d3201_03":
                                            case "d3201_04":
                                            case "d3201_05":
                                            case "d3201_06":
                                            case "d3201_07":
                                            case "d3201_08":
                                            case "d3201_09":
                                            case "d3201_11":
                                            case "d3201_13":
                                            case "d3201_14":
                                                List<ResultInfo> w32 = Check_W32.Check(script[i].Id, node);
                                                foreach (ResultInfo item in w32)
                                                {
                                                    lsRI.Add(item);
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;

                                            case "d3301_02":
                                            case "d3301_03":
                                            case "d3301_04":
                                            case "d3301_05":
                                            case "d3301_06":
                                            case "d3301_07":
                                            case "d3301_08":
                                            case "d3301_09":
                                            case "d3301_10":
                                            case "d3301_11":
                                            case "d3301_12":
                                            case "d3301_13":
                                            case "d3301_14":
                                            case "d3301_15":
                                            case "d3301_17":
                                            case "d3301_18":
                                            case "d3301_19":
                                            case "d3301_20":
                                            case "d3301_21":
                                                List<ResultInfo> w33 = Check_W33.Check(script[i].Id, node);
                                                foreach (ResultInfo item in w33)
                                                {
                                                    lsRI.Add(item);
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;

                                            case "d3401_02":
                                            case "d3401_03":
                                            case "d3401_04":
                                            case "d3401_05":
                                            case "d3401_06":
                                            case "d3401_07":
                                            case "d3401_08":
                                            case "d3401_09":
                                                // Check_W34 also receives the chart part and its
                                                // target path resolved before the loop. Both stay
                                                // null and empty when the document has no chart.
                                                List<ResultInfo> w34 = Check_W34.Check(script[i].Id, node, cnode2, cname);
                                                foreach (ResultInfo item in w34)
                                                {
                                                    lsRI.Add(item);
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            #endregion

                                            #region d3002_12
                                            // Part 3-5 ids go to Check_W35 with the current node.
                                            case "d3501_02":
                                            case "d3501_03":
                                            case "d3501_04":
                                            case "d3501_05":
                                            case "d3501_06":
                                            case "d3501_07":
                                            case "d3501_08":
                                            case "d3501_09":
                                            case "d3501_10":
                                            case "d3501_11":
                                            case "d3501_12":
                                                List<ResultInfo> w35 = Check_W35.Check(script[i].Id, node);
                                                foreach (ResultInfo item in w35)
                                                {
                                                    lsRI.Add(item);
                                                }
                                                lsRI = insertQid(script[i].Id, lsRI);
                                                break;
                                            #endregion
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The per-id catch for the default branch: the exception
                                        // text becomes a -50 entry stamped with the id.
                                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50));
                                        lsRI = insertQid(script[i].Id, lsRI);
                                    }
                                }
                                break;
                            }
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Errors outside the per-id blocks, such as a failing getNode, are only shown in a
                // topmost message box. Entries already added stay in lsRI.
                MessageBox.Show(new Form { TopMost = true }, ex.ToString());
            }
        }
        /// <summary>
        /// Joins the values of the w:t nodes that SearchNodesByName finds under node, in the order
        /// returned, with no separator. A run without w:t gives the empty string, which the footer
        /// rules treat as an empty first run.
        /// </summary>
        private string getNodeText(TORSALIONode node)
        {
            List<TORSALIONode> a = SearchNodesByName(node, "w:t");
            string b = "";
            for (int k = 0; k < a.Count; k++)
            {
                b += a[k].value;
            }
            return b;
        }
        #endregion
        /// <summary>
        /// Returns the live list, not a copy. The caller sees, and can change, the same entries
        /// that later checks on this instance add to.
        /// </summary>
        public List<ResultInfo> getResultInfoList()
        {
            return lsRI;
        }
    }
}
