/*
 * Grades the candidate's saved spreadsheet or Word work for one step id and collects the
 * deductions as ResultInfo entries. checkBeforeClose has to run first. It saves the open document,
 * or copies a given file, to a fresh GUID-named path, decompresses it into a folder named by the
 * MD5 of that path, and points the static TORSALIONodeHelper.DocFileName at it. checkAfterClose
 * then reads package parts through getNode, walks the question ids listed for the step, and
 * appends its findings to the shared lsRI list. insertQid stamps each question's new entries with
 * that question's id. For D5001, five separate files are taken from a fixed folder and graded one
 * after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Keeps two pieces of state across calls. The first is lsRI, which every grading path appends
    /// to. The second is the static TORSALIONodeHelper.DocFileName, which checkBeforeClose sets and
    /// the D5001 question loops keep reassigning. This class only ever appends to lsRI, so one
    /// instance accumulates the findings of every checkAfterClose call it receives.
    /// </summary>
    public class Check_5 : TORSALIOObject, ICheckEntry
    {
        /// <summary>
        /// Saves the document held by the EDOffice control to a GUID-named copy, closes it, and
        /// decompresses the copy into a folder keyed by the MD5 of its file name. It then records
        /// the file in TORSALIONodeHelper.DocFileName, where checkAfterClose reads its parts. The
        /// spreadsheet and Word branches differ only in the extension and in how a SaveAs failure
        /// is handled. A step id that matches neither branch leaves the document open and
        /// DocFileName unchanged.
        /// </summary>
        public void checkBeforeClose(string StepId, AxEDOfficeLib.AxEDOffice EDOffice)
        {
            // The test ignores case and runs before the d/t test, so an id containing both an s or
            // e and a d or t is treated as a spreadsheet. For example, "E5" and "S5101" land here,
            // while "D5101" and "T5101" contain neither letter and fall to the Word branch.
            if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))
            {
                // Save writes pending edits to the current file before SaveAs moves the control
                // onto the new GUID-named path.
                EDOffice.Save();
                string FileName = EDOffice.GetDocumentFullName();
                // A new GUID per call keeps successive copies from sharing a path, and so also
                // from sharing the MD5-named extraction folder derived from it.
                string path = System.Windows.Forms.Application.StartupPath + "\\tmp\\" + System.Guid.NewGuid().ToString() + ".xlsx";
                // A failed SaveAs is swallowed here. NewName below is then whatever full name the
                // control reports afterwards, and grading continues on that file.
                try
                {
                    EDOffice.SaveAs(path);
                }
                catch (Exception ex)
                {

                }
                // Taken before CloseDoc, while the control still holds the document. This is the
                // name that decides which file is extracted and graded.
                string NewName = EDOffice.GetDocumentFullName();

                // Makes sure the module temporary directory exists before paths under it are used
                // as extraction targets or as the base for a bare file name.
                if (!System.IO.Directory.Exists(bm.getModuleTmpDirectory()))
                    System.IO.Directory.CreateDirectory(bm.getModuleTmpDirectory());
                EDOffice.CloseDoc();

                // If the reported name is an existing file it is used as it stands. Otherwise it
                // is treated as a name relative to the module temporary directory and prefixed
                // with that directory and a backslash.
                FileName = System.IO.File.Exists(NewName) ? NewName : bm.getModuleTmpDirectory() + "\\" + NewName;
                // Each file gets its own extraction folder named by the MD5 of its path string.
                // The same path always maps to the same folder, and different copies get different
                // folders.
                string StudentDir = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(FileName) + "\\";

                // Set before decompression, so DocFileName names this file even when extraction
                // below fails. checkAfterClose reads its parts through this value.
                TORSALIONodeHelper.DocFileName = FileName;

                try
                {
                    // xlsx and docx files are Open XML zip packages, which is why a zip extractor
                    // applies to them.
                    Security.DataCryptor.ZipDecompress(FileName, StudentDir);
                }
                catch (Exception ex)
                {
                    // Extraction failure only shows a message box with a throwaway topmost form as
                    // owner. The method still returns normally, so the caller goes on to grading
                    // without an exception.
                    MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
                }
            }
            else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))
            {
                // Same sequence as the spreadsheet branch but with a .docx copy, and here SaveAs
                // is not wrapped in a try block. If SaveAs throws, the exception leaves this
                // method before the document is closed or DocFileName is set.
                EDOffice.Save();
                string FileName = EDOffice.GetDocumentFullName();
                string path = System.Windows.Forms.Application.StartupPath + "\\tmp\\" + System.Guid.NewGuid().ToString() + ".docx";
                EDOffice.SaveAs(path);
                string NewName = EDOffice.GetDocumentFullName();

                if (!System.IO.Directory.Exists(bm.getModuleTmpDirectory()))
                    System.IO.Directory.CreateDirectory(bm.getModuleTmpDirectory());
                EDOffice.CloseDoc();

                FileName = System.IO.File.Exists(NewName) ? NewName : bm.getModuleTmpDirectory() + "\\" + NewName;
                string StudentDir = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(FileName) + "\\";

                TORSALIONodeHelper.DocFileName = FileName;

                try
                {
                    Security.DataCryptor.ZipDecompress(FileName, StudentDir);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
                }
            }
        }
        /// <summary>
        /// Variant for a file already on disk. It copies the file to a GUID-named file under the
        /// startup tmp folder, keeping the original extension, and extracts that copy. StepId is
        /// not read, so spreadsheets and Word files are handled the same way. DocFileName ends up
        /// naming the copy only when extraction succeeds; otherwise it names the caller's original
        /// path.
        /// </summary>
        public void checkBeforeClose(string StepId, string Filename)
        {
            string NewName = System.Guid.NewGuid().ToString();
            string path = System.Windows.Forms.Application.StartupPath + "\\tmp\\" + NewName + System.IO.Path.GetExtension(Filename);
            // Overwrite is allowed, although a fresh GUID name normally leaves nothing to
            // overwrite. The copy sits outside the try block, so a source file that does not exist
            // throws out of this method before DocFileName is touched.
            System.IO.File.Copy(Filename, path, true);

            if (!System.IO.Directory.Exists(bm.getModuleTmpDirectory()))
                System.IO.Directory.CreateDirectory(bm.getModuleTmpDirectory());
            // The folder key is the MD5 of the copy's path, not of the original. Extracting the
            // same original twice therefore yields two separate folders.
            string StudentDir = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(path) + "\\";
            try
            {
                TORSALIO.Security.DataCryptor.ZipDecompress(path, StudentDir);
                // Reassigning the parameter only changes the local value used for DocFileName
                // below; the caller's own variable is untouched.
                Filename = path;
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
            }
            TORSALIONodeHelper.DocFileName = Filename;
        }
        /// <summary>
        /// Stamps the question id onto every entry whose QuestionId is still the empty string and
        /// returns the same list. Each grading step appends its entries and then calls this before
        /// the next question, so only the entries just added are still empty. Example: with entries
        /// A(q1), B("") and C(""), calling with q2 turns B and C into q2 and leaves A as q1. An
        /// entry a sub-checker returns with a non-empty id keeps it.
        /// </summary>
        private List<ResultInfo> insertQid(string id, List<ResultInfo> ri)
        {
            for (int i = 0; i < ri.Count; i++)
            {
                // The comparison is against "" only, so an entry whose QuestionId is null stays
                // unstamped.
                if (ri[i].QuestionId == "") ri[i].QuestionId = id;
            }
            return ri;
        }
        /// <summary>
        /// Grades the file recorded by checkBeforeClose for one step id and appends ResultInfo
        /// entries to lsRI. Spreadsheet steps hand each listed question id to the matching
        /// Check_S5x checker. Word steps either check the single current document or, for D5001,
        /// five files collected from a fixed folder. Every question block ends with insertQid. A
        /// per-question catch turns an exception into a -50 entry without stopping the remaining
        /// questions.
        /// </summary>
        public void checkAfterClose(string StepId)
        {
            try
            {
                // getfullScriptId supplies the question items for this step, and only each item's
                // Id is read. The call sits outside the per-question try blocks, so a failure here
                // lands in the outer catch and no question is graded.
                List<TORSALIO.Systems.QCreator.Professional.ListItem> qlist = ProQuestionExtractor.getfullScriptId(StepId);
                if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))
                {
                    // The workbook part is read once here and is the root for every sheet or chart
                    // lookup in the cases below, including every E5 question.
                    Core.TORSALIONode workbook = TORSALIONodeHelper.getNode("xl\\workbook.xml", "workbook");
                    #region 評分程式區
                    // Matched exactly and case-sensitively, unlike the branch test above. A
                    // spreadsheet step id that is not one of these cases adds no entries at all.
                    switch (StepId)
                    {
                        // E5 grades every 5-1 through 5-5 question id in one pass and looks each
                        // sheet up again per question. The s5001 ids have no case here, so they
                        // are graded only under S5001.
                        case "E5":
                            foreach (var l in qlist)
                            {
                                try
                                {
                                    switch (l.Id)
                                    {
                                        case "s5101_01":
                                        case "s5101_02":
                                        case "s5101_03":
                                        case "s5101_04":
                                        case "s5101_05":
                                            // Looked up anew for each of the five ids. Whatever
                                            // the lookup returns is passed straight to Check_S51,
                                            // and an exception from either call is caught per
                                            // question below.
                                            Core.TORSALIONode S51OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-1-OK");

                                            // The checker's entries are appended to lsRI first.
                                            // insertQid then stamps the ones still without an id,
                                            // which are the ones just appended.
                                            List<ResultInfo> getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S51.Check(l.Id, S51OK);
                                            foreach (ResultInfo ri in getRIList)
                                                lsRI.Add(ri);

                                            lsRI = insertQid(l.Id, lsRI);
                                            break;

                                        case "s5201_01":
                                        case "s5201_02":
                                        case "s5201_03":
                                        case "s5201_04":
                                        case "s5201_05":
                                        case "s5201_06":
                                        case "s5201_07":
                                        case "s5201_08":
                                        case "s5201_09":
                                        case "s5201_10":
                                        case "s5201_11":
                                        case "s5201_12":
                                            Core.TORSALIONode S52OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-2-OK");

                                            getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S52.Check(l.Id, S52OK);
                                            foreach (ResultInfo ri in getRIList)
                                                lsRI.Add(ri);
                                            lsRI = insertQid(l.Id, lsRI);
                                            break;
                                        case "s5301_01":
                                        case "s5301_02":
                                        case "s5301_03":
                                        case "s5301_04":
                                        case "s5301_05":
                                        case "s5301_06":
                                        case "s5301_07":
                                            Core.TORSALIONode S53OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-3-OK");

                                            getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S53.Check(l.Id, S53OK);
                                            foreach (ResultInfo ri in getRIList)
                                                lsRI.Add(ri);


                                            lsRI = insertQid(l.Id, lsRI);
                                            break;

                                        // s5401_99 is listed with the numbered ids and is graded
                                        // by the same Check_S54 call.
                                        case "s5401_99":
                                        case "s5401_01":
                                        case "s5401_02":
                                        case "s5401_03":
                                        case "s5401_04":
                                        case "s5401_05":
                                        case "s5401_06":
                                        case "s5401_07":
                                        case "s5401_08":
                                        case "s5401_09":
                                            // The 5-4 questions receive a node found by
                                            // SearchChartbyname rather than SearchSheetbyname,
                                            // unlike the other sections.
                                            Core.TORSALIONode S54OK = TORSALIONodeHelper.SearchChartbyname(workbook, "5-4-OK");

                                            getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S54.Check(l.Id, S54OK);
                                            foreach (ResultInfo ri in getRIList)
                                                lsRI.Add(ri);

                                            lsRI = insertQid(l.Id, lsRI);
                                            break;

                                        case "s5501_01":
                                        case "s5501_02":
                                            Core.TORSALIONode S55OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-5-OK");

                                            getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S55.Check(l.Id, S55OK);
                                            foreach (ResultInfo ri in getRIList)
                                                lsRI.Add(ri);

                                            lsRI = insertQid(l.Id, lsRI);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Anything thrown while grading this id, including a failed
                                    // sheet lookup, becomes one -50 entry carrying the full
                                    // exception text. insertQid then stamps it together with any
                                    // entries the id had already appended before the throw. The
                                    // loop moves on to the next id.
                                    lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                    lsRI = insertQid(l.Id, lsRI);
                                }
                            }
                            break;
                        // Single-section steps look their sheet up once, before the loop. Ids
                        // outside the section's case list fall through the inner switch and add
                        // nothing.
                        case "S5001":
                            {
                                // This lookup is outside the per-question try. If it throws, the
                                // outer catch shows the error and none of this step's questions
                                // are graded.
                                Core.TORSALIONode S50OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-0-OK");
                                foreach (var l in qlist)
                                {
                                    try
                                    {
                                        switch (l.Id)
                                        {
                                            case "s5001_01":
                                            case "s5001_02":
                                            case "s5001_03":
                                            case "s5001_04":
                                            case "s5001_05":
                                                List<ResultInfo> getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S50.Check(l.Id, S50OK);
                                                foreach (ResultInfo ri in getRIList)
                                                    lsRI.Add(ri);

                                                lsRI = insertQid(l.Id, lsRI);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                    }
                                }
                            }
                            break;
                        // Same shape as S5001, using the 5-1 sheet and Check_S51. The id list
                        // matches the 5-1 group handled under E5.
                        case "S5101":
                            {
                                Core.TORSALIONode S51OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-1-OK");
                                foreach (var l in qlist)
                                {
                                    try
                                    {
                                        switch (l.Id)
                                        {
                                            case "s5101_01":
                                            case "s5101_02":
                                            case "s5101_03":
                                            case "s5101_04":
                                            case "s5101_05":
                                                List<ResultInfo> getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S51.Check(l.Id, S51OK);
                                                foreach (ResultInfo ri in getRIList)
                                                    lsRI.Add(ri);

                                                lsRI = insertQid(l.Id, lsRI);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                    }
                                }
                            }
                            break;
                        // Twelve ids, s5201_01 to s5201_12, all go to Check_S52 with the 5-2
                        // sheet.
                        case "S5201":
                            {
                                Core.TORSALIONode S52OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-2-OK");
                                foreach (var l in qlist)
                                {
                                    try
                                    {
                                        switch (l.Id)
                                        {
                                            case "s5201_01":
                                            case "s5201_02":
                                            case "s5201_03":
                                            case "s5201_04":
                                            case "s5201_05":
                                            case "s5201_06":
                                            case "s5201_07":
                                            case "s5201_08":
                                            case "s5201_09":
                                            case "s5201_10":
                                            case "s5201_11":
                                            case "s5201_12":
                                                List<ResultInfo> getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S52.Check(l.Id, S52OK);
                                                foreach (ResultInfo ri in getRIList)
                                                    lsRI.Add(ri);


                                                lsRI = insertQid(l.Id, lsRI);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                    }
                                }
                            }
                            break;
                        // Seven ids go to Check_S53 with the 5-3 sheet, the same group E5 grades.
                        case "S5301":
                            {
                                Core.TORSALIONode S53OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-3-OK");
                                foreach (var l in qlist)
                                {
                                    try
                                    {
                                        switch (l.Id)
                                        {
                                            case "s5301_01":
                                            case "s5301_02":
                                            case "s5301_03":
                                            case "s5301_04":
                                            case "s5301_05":
                                            case "s5301_06":
                                            case "s5301_07":
                                                List<ResultInfo> getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S53.Check(l.Id, S53OK);
                                                foreach (ResultInfo ri in getRIList)
                                                    lsRI.Add(ri);

                                                lsRI = insertQid(l.Id, lsRI);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                    }
                                }
                            }
                            break;
                        // Uses the chart lookup, as E5 does for the same ids, and routes s5401_99
                        // along with the numbered ids.
                        case "S5401":
                            {
                                Core.TORSALIONode S54OK = TORSALIONodeHelper.SearchChartbyname(workbook, "5-4-OK");
                                foreach (var l in qlist)
                                {
                                    try
                                    {
                                        switch (l.Id)
                                        {
                                            case "s5401_99":
                                            case "s5401_01":
                                            case "s5401_02":
                                            case "s5401_03":
                                            case "s5401_04":
                                            case "s5401_05":
                                            case "s5401_06":
                                            case "s5401_07":
                                            case "s5401_08":
                                            case "s5401_09":
                                                List<ResultInfo> getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S54.Check(l.Id, S54OK);
                                                foreach (ResultInfo ri in getRIList)
                                                    lsRI.Add(ri);


                                                lsRI = insertQid(l.Id, lsRI);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                    }
                                }
                            }
                            break;
                        // Only two ids, s5501_01 and s5501_02, are graded for this step.
                        case "S5501":
                            {
                                Core.TORSALIONode S55OK = TORSALIONodeHelper.SearchSheetbyname(workbook, "5-5-OK");
                                foreach (var l in qlist)
                                {
                                    try
                                    {
                                        switch (l.Id)
                                        {
                                            case "s5501_01":
                                            case "s5501_02":
                                                List<ResultInfo> getRIList = TORSALIO.SelleVan.Modules.Check5.Check_S55.Check(l.Id, S55OK);
                                                foreach (ResultInfo ri in getRIList)
                                                    lsRI.Add(ri);


                                                lsRI = insertQid(l.Id, lsRI);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                    }
                                }
                            }
                            break;
                    }
                    #endregion
                }
                else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))
                {
                    #region 評分程式區
                    // Main document part of the file DocFileName currently names. For D5001 every
                    // question case replaces it per file. For the other Word steps it is shared by
                    // every question in the loop, so a case that narrows it affects the cases that
                    // follow.
                    Core.TORSALIONode wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                    // D5001 grades five separate files found on disk rather than the document
                    // opened by checkBeforeClose. Each question case reloads the files it needs by
                    // resetting DocFileName before calling getNode.
                    if (StepId == "D5001")
                    {
                        // Five slots, one per target, in the order 5-1 to 5-5. An empty string
                        // marks a file that was not found or could not be extracted; otherwise the
                        // slot holds the path of the extracted copy.
                        List<string> lisfileExists = new List<string>();
                        for (int i = 0; i < 5; i++)
                            lisfileExists.Add("");

                        // The folder is a fixed absolute path. When it does not exist, every slot
                        // stays empty and each later question reports the files as not found.
                        if (System.IO.Directory.Exists("C:\\完成檔案\\"))
                        {
                            string[] files = System.IO.Directory.GetFiles("C:\\完成檔案\\");
                            string[] targets = new string[] { "C:\\完成檔案\\5-1.docx", "C:\\完成檔案\\5-2.docx", "C:\\完成檔案\\5-3.docx", "C:\\完成檔案\\5-4.docx", "C:\\完成檔案\\5-5.docx" };
                            for (int f = 0; f < files.Length; f++)
                            {
                                for (int t = 0; t < targets.Length; t++)
                                {
                                    // Contains is tested on the full path returned by GetFiles.
                                    // The exact target matches, and so does any longer path that
                                    // begins with it, such as one with extra characters after
                                    // .docx. A later matching file in the listing replaces an
                                    // earlier one in the same slot.
                                    if (files[f].Contains(targets[t]))
                                    {
                                        string NewName = System.Guid.NewGuid().ToString();
                                        string path = System.Windows.Forms.Application.StartupPath + "\\tmp\\" + NewName + ".docx";
                                        // The file in the fixed folder is not extracted directly.
                                        // A GUID-named copy under the startup tmp folder is
                                        // extracted instead, as in the single-file overload.
                                        System.IO.File.Copy(files[f], path, true);
                                        if (!System.IO.Directory.Exists(bm.getModuleTmpDirectory()))
                                            System.IO.Directory.CreateDirectory(bm.getModuleTmpDirectory());
                                        string StudentDir = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(path) + "\\";
                                        try
                                        {
                                            TORSALIO.Security.DataCryptor.ZipDecompress(path, StudentDir);
                                            // The slot is filled only after extraction succeeds,
                                            // so a file that cannot be decompressed is graded as
                                            // not found.
                                            lisfileExists[t] = path;
                                        }
                                        catch (Exception)
                                        {
                                            MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
                                        }
                                        // Stops at the first target this file matches, so one file
                                        // fills at most one slot.
                                        break;
                                    }
                                }
                            }
                        }

                        // Questions are visited by index. Each case reloads its own files, so the
                        // cases do not depend on each other's order. They do leave DocFileName
                        // naming whichever copy was loaded last.
                        for (int qq = 0; qq < qlist.Count; qq++)
                        {
                            try
                            {
                                switch (qlist[qq].Id)
                                {
                                    // Deducts 100 for each empty slot, and the slot index picks
                                    // the file name in the message, slot 0 being 5-1.docx. Present
                                    // files add nothing, so five missing files give five entries
                                    // totalling -500.
                                    case "d5001_01":
                                        #region 版面配置(頁面配置)
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            switch (i)
                                            {
                                                case 0:
                                                    if (lisfileExists[i] == "")
                                                        lsRI.Add(new ResultInfo("找不到5-1.docx", -100, ""));
                                                    break;
                                                case 1:
                                                    if (lisfileExists[i] == "")
                                                        lsRI.Add(new ResultInfo("找不到5-2.docx", -100, ""));
                                                    break;
                                                case 2:
                                                    if (lisfileExists[i] == "")
                                                        lsRI.Add(new ResultInfo("找不到5-3.docx", -100, ""));
                                                    break;
                                                case 3:
                                                    if (lisfileExists[i] == "")
                                                        lsRI.Add(new ResultInfo("找不到5-4.docx", -100, ""));
                                                    break;
                                                case 4:
                                                    if (lisfileExists[i] == "")
                                                        lsRI.Add(new ResultInfo("找不到5-5.docx", -100, ""));
                                                    break;
                                            }
                                        }
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                    #endregion

                                    // Checks page size and margins for each file. Each iteration
                                    // points DocFileName at the slot's copy and rereads the
                                    // document. An empty slot sets wNode to null, which is
                                    // reported as not found with -20.
                                    case "d5001_02":
                                        #region 版面配置(頁面設定)
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            string worksheetname = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    worksheetname = "5-1.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 1:
                                                    worksheetname = "5-2.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 2:
                                                    worksheetname = "5-3.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 3:
                                                    worksheetname = "5-4.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 4:
                                                    worksheetname = "5-5.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                            }
                                            if (wNode != null && wNode.subnodes.Count > 0)
                                            {
                                                // The defaults of 100 make a margin that is absent
                                                // from pgMar fail the 3 cm comparison. A page size
                                                // that is absent leaves width and height at 0, which
                                                // fails the A4 test.
                                                double marLeft = 100.0;
                                                double marRight = 100.0;
                                                double marTop = 100.0;
                                                double marBottom = 100.0;

                                                double width = 0;
                                                double height = 0;

                                                // Narrows wNode to w:body for this file only. The
                                                // next iteration reloads the whole document, so the
                                                // narrowing does not carry over to the next slot.
                                                wNode = SearchNodeByName(wNode, "w:body");
                                                for (int j = 0; j < wNode.subnodes.Count; j++)
                                                {
                                                    // Only direct children of w:body named w:sectPr are
                                                    // examined. When several are present, the values
                                                    // read from the last one overwrite the earlier ones.
                                                    if (wNode.subnodes[j].name == "w:sectPr")
                                                    {
                                                        Core.TORSALIONode sectPr_node_1 = SearchNodeByName(wNode.subnodes[j], "w:pgMar");
                                                        if (sectPr_node_1 != null)
                                                        {
                                                            Core.TORSALIOAttribute myleft = sectPr_node_1.attributes.Find(sectPr_node_1.ByAttrName("w:left"));
                                                            Core.TORSALIOAttribute myright = sectPr_node_1.attributes.Find(sectPr_node_1.ByAttrName("w:right"));
                                                            Core.TORSALIOAttribute mytop = sectPr_node_1.attributes.Find(sectPr_node_1.ByAttrName("w:top"));
                                                            Core.TORSALIOAttribute mybottom = sectPr_node_1.attributes.Find(sectPr_node_1.ByAttrName("w:bottom"));
                                                            // pgMar values are in twips, and dividing by 567
                                                            // gives the centimetre figures compared below. For
                                                            // example, w:left="1701" gives 1701 / 567 = 3.0,
                                                            // which passes the 3 cm check.
                                                            if (myleft != null)
                                                                marLeft = Convert.ToDouble(myleft.value) / 567; // 委員好像用567換
                                                            if (myright != null)
                                                                marRight = Convert.ToDouble(myright.value) / 567; // 委員好像用567換
                                                            if (mytop != null)
                                                                marTop = Convert.ToDouble(mytop.value) / 567; // 委員好像用567換
                                                            if (mybottom != null)
                                                                marBottom = Convert.ToDouble(mybottom.value) / 567; // 委員好像用567換
                                                        }


                                                        Core.TORSALIONode sectPr_node_2 = SearchNodeByName(wNode.subnodes[j], "w:pgSz");
                                                        if (sectPr_node_2 != null)
                                                        {
                                                            Core.TORSALIOAttribute myright = sectPr_node_2.attributes.Find(sectPr_node_2.ByAttrName("w:w"));
                                                            Core.TORSALIOAttribute mytop = sectPr_node_2.attributes.Find(sectPr_node_2.ByAttrName("w:h"));
                                                            // pgSz w:w and w:h convert the same way: 11906 / 567
                                                            // ≈ 21.0 and 16838 / 567 ≈ 29.7, the two side
                                                            // lengths the A4 test accepts.
                                                            if (myright != null)
                                                                width = Convert.ToDouble(myright.value) / 567; // 委員好像用567換
                                                            if (mytop != null)
                                                                height = Convert.ToDouble(mytop.value) / 567; // 委員好像用567換
                                                        }
                                                    }
                                                }



                                                // Each side is tested on its own against both A4
                                                // lengths, within 0.1. Portrait 21 × 29.7 and
                                                // landscape 29.7 × 21 both pass. && binds tighter
                                                // than ||, so a deduction needs a width near neither
                                                // length or a height near neither length. A width of
                                                // 20.5 fails because it is 0.5 from 21 and far from
                                                // 29.7.
                                                if (Math.Abs(width - 21) >= 0.1 && Math.Abs(width - 29.7) >= 0.1 || Math.Abs(height - 29.7) >= 0.1 && Math.Abs(height - 21) >= 0.1)
                                                    lsRI.Add(new ResultInfo(worksheetname + " 檔案 未設定紙張為 A4 格式", -20, ""));
                                                // Each margin is checked separately with a 0.1
                                                // tolerance and deducts 20 on its own. A file with
                                                // all four margins wrong loses 80 here, plus 20 more
                                                // if the paper size is also wrong.
                                                if (Math.Abs(marTop - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(worksheetname + " 檔案 未設定頁面內文之上邊界為3 公分", -20, ""));
                                                if (Math.Abs(marBottom - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(worksheetname + " 檔案 未設定頁面內文之下邊界為3 公分", -20, ""));
                                                if (Math.Abs(marLeft - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(worksheetname + " 檔案 未設定頁面內文之左邊界為3 公分", -20, ""));
                                                if (Math.Abs(marRight - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(worksheetname + " 檔案 未設定頁面內文之右邊界為3 公分", -20, ""));
                                            }
                                            else
                                            {
                                                // Applies when the slot is empty or the reloaded
                                                // document has no child nodes.
                                                lsRI.Add(new ResultInfo("找不到" + worksheetname, -20, ""));
                                            }
                                        }
                                        // Stamped once, after all five files, so every entry from
                                        // this question carries d5001_02 whichever file it names.
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                    #endregion
                                    // Checks fonts in the body and in the first chart's title for
                                    // each file. Files that are not found deduct 20 each.
                                    case "d5001_03":
                                        #region 內容正確性
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            string worksheetname = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    worksheetname = "5-1.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 1:
                                                    worksheetname = "5-2.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 2:
                                                    worksheetname = "5-3.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 3:
                                                    worksheetname = "5-4.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 4:
                                                    worksheetname = "5-5.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                            }
                                            if (wNode != null && wNode.subnodes.Count > 0)
                                            {
                                                int Count = 0;

                                                #region 字型正確
                                                // Every w:rFonts in the document is checked. A
                                                // w:eastAsia value lacking 細明體 adds one, and a
                                                // w:ascii value lacking "Times" adds one; absent
                                                // attributes are not counted. All findings for a
                                                // file collapse into one -20 entry that reports the
                                                // count.
                                                List<Core.TORSALIONode> SS4List = SearchNodesByName(wNode, "w:rFonts");
                                                for (int ss4 = 0; ss4 < SS4List.Count; ss4++)
                                                {
                                                    // Contains is a substring test, so 新細明體 satisfies
                                                    // the 細明體 requirement and "Times New Roman"
                                                    // satisfies "Times".
                                                    Core.TORSALIOAttribute please = SS4List[ss4].attributes.Find(SS4List[ss4].ByAttrName("w:eastAsia"));
                                                    Core.TORSALIOAttribute given = SS4List[ss4].attributes.Find(SS4List[ss4].ByAttrName("w:ascii"));
                                                    if (please != null)
                                                        if (!please.value.Contains("細明體")) Count++;
                                                    if (given != null)
                                                        if (!given.value.Contains("Times")) Count++;
                                                }
                                                if (Count > 0)
                                                    lsRI.Add(new ResultInfo(worksheetname + "內容共找到 " + Count + " 筆字型錯誤", -20, ""));
                                                #endregion
                                                // Reset so the chart-title count starts from zero
                                                // rather than including the body font errors counted
                                                // above.
                                                Count = 0;
                                                #region 圖表字型

                                                // The chart is reached in three hops: the first
                                                // c:chart element's r:id, the matching Relationship
                                                // in word\_rels\document.xml.rels, and its Target
                                                // path under word\. A document without a chart skips
                                                // the title checks with no deduction.
                                                Core.TORSALIONode workChart = SearchNodeByName(wNode, "c:chart");
                                                string chartName4 = "";
                                                if (workChart != null)
                                                {
                                                    // Find returns null when r:id is absent, and reading
                                                    // .value then throws. The per-question catch records
                                                    // -50 for the whole question and abandons the files
                                                    // not yet checked for it.
                                                    var id = workChart.attributes.Find(workChart.ByAttrName("r:id")).value;
                                                    // Read through getNode while DocFileName still names
                                                    // this slot's copy, so the relationship and chart
                                                    // parts come from the same file as wNode.
                                                    Core.TORSALIONode cb = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                                                    workChart = SearchNodeByAttrVal(cb, "Relationship", "Id", id);
                                                    chartName4 = workChart.attributes.Find(workChart.ByAttrName("Target")).value;
                                                    // Target is used as written and joined to word\. A
                                                    // relative target such as charts/chart1.xml becomes
                                                    // word\charts/chart1.xml.
                                                    workChart = TORSALIONodeHelper.getNode("word\\" + chartName4, "c:chartSpace");
                                                }
                                                // Without a c:title in the chart part, the chart
                                                // font check is skipped entirely.
                                                if ((workChart != null && SearchNodeByName(workChart, "c:title") != null))
                                                {
                                                    Core.TORSALIONode mtitle4 = SearchNodeByName(workChart, "c:title");
                                                    // Looks at the a:latin typefaces inside the title.
                                                    // Each one that neither contains 細明體 nor equals the
                                                    // theme font reference +mj-ea counts as an error,
                                                    // and any count gives a single -20.
                                                    SS4List = SearchNodesByName(mtitle4, "a:latin");
                                                    for (int ss4 = 0; ss4 < SS4List.Count; ss4++)
                                                    {
                                                        Core.TORSALIOAttribute have = SS4List[ss4].attributes.Find(SS4List[ss4].ByAttrName("typeface"));
                                                        if (have != null)
                                                            if (!have.value.Contains("細明體") && have.value != "+mj-ea") Count++;
                                                    }
                                                    if (Count > 0)
                                                        lsRI.Add(new ResultInfo(worksheetname + "圖表標題應為：新細明體或細明體", -20, ""));
                                                    else
                                                    {
                                                        // When the title carries no a:latin of its own, the
                                                        // first c:txPr in the chart decides. Both its
                                                        // a:latin and a:ea typefaces must contain 細明體;
                                                        // otherwise 20 is deducted.
                                                        if (SS4List.Count == 0)
                                                        {
                                                            // worng starts false and becomes true only when both
                                                            // typefaces pass. A false value after the checks is
                                                            // what triggers the deduction, including when c:txPr
                                                            // or either font element is absent.
                                                            bool worng = false;

                                                            Core.TORSALIONode t4 = SearchNodeByName(workChart, "c:txPr");
                                                            if (t4 != null)
                                                            {
                                                                Core.TORSALIONode t4node = SearchNodeByName(t4, "a:latin");
                                                                Core.TORSALIONode t4nodes = SearchNodeByName(t4, "a:ea");
                                                                if (t4node != null && t4nodes != null)
                                                                {
                                                                    Core.TORSALIOAttribute test = t4node.attributes.Find(t4node.ByAttrName("typeface"));
                                                                    Core.TORSALIOAttribute test2 = t4nodes.attributes.Find(t4nodes.ByAttrName("typeface"));
                                                                    if (test != null && test.value.Contains("細明體"))
                                                                        if (test2 != null && test2.value.Contains("細明體")) worng = true;
                                                                }
                                                            }
                                                            if (!worng)
                                                                lsRI.Add(new ResultInfo(worksheetname + "圖表標題應為：新細明體或細明體", -20, ""));
                                                        }
                                                    }
                                                }

                                                #endregion
                                            }
                                            else
                                            {
                                                // Same not-found rule as the size check, with -20
                                                // per file.
                                                lsRI.Add(new ResultInfo("找不到" + worksheetname, -20, ""));
                                            }
                                        }
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                    #endregion
                                    // For each file, checks the page borders, then the left part
                                    // of header1.xml: the text before the first tab, its border
                                    // and grey shading, its fonts and size, and the exact label
                                    // expected for that slot.
                                    case "d5001_04":
                                        #region 題號、下劃線
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            string worksheetname = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    worksheetname = "5-1.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 1:
                                                    worksheetname = "5-2.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 2:
                                                    worksheetname = "5-3.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 3:
                                                    worksheetname = "5-4.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 4:
                                                    worksheetname = "5-5.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                            }
                                            if (wNode != null && wNode.subnodes.Count > 0)
                                            {

                                                // As in the size check, only body-level w:sectPr
                                                // children are read. Each one that lacks a matching
                                                // top or bottom border adds its own -20.
                                                wNode = SearchNodeByName(wNode, "w:body");
                                                for (int j = 0; j < wNode.subnodes.Count; j++)
                                                {
                                                    if (wNode.subnodes[j].name == "w:sectPr")
                                                    {
                                                        // Each border must exist as w:top or w:bottom with
                                                        // val single, space 0 and sz 8. Border sz is in
                                                        // eighths of a point, so 8 is the 1 pt line the
                                                        // message names. Each attribute is searched
                                                        // separately, and any one of the three not being
                                                        // found deducts 20.
                                                        Core.TORSALIONode border = SearchNodeByName(wNode.subnodes[j], "w:pgBorders");
                                                        if ((border == null || SearchNodeByAttrVal(border, "w:top", "w:val", "single") == null ||
                                                            SearchNodeByAttrVal(border, "w:top", "w:space", "0") == null ||
                                                            SearchNodeByAttrVal(border, "w:top", "w:sz", "8") == null))
                                                            lsRI.Add(new ResultInfo(worksheetname + "未於頁首設定一條1點之橫線與本文間相隔", -20, ""));
                                                        if ((border == null || SearchNodeByAttrVal(border, "w:bottom", "w:val", "single") == null ||
                                                            SearchNodeByAttrVal(border, "w:bottom", "w:space", "0") == null ||
                                                            SearchNodeByAttrVal(border, "w:bottom", "w:sz", "8") == null))
                                                            lsRI.Add(new ResultInfo(worksheetname + "未於頁尾設定一條1點之橫線與本文間相隔", -20, ""));
                                                    }
                                                }

                                                #region 頁首
                                                // Only the header1.xml part is examined, read from
                                                // the copy DocFileName names for this slot. Header
                                                // text stored in any other header part is not looked
                                                // at.
                                                Core.TORSALIONode headNode = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");

                                                // The runs of the header, in the order the search
                                                // returns them; the label is expected in the runs
                                                // before the first tab.
                                                List<Core.TORSALIONode> tab = SearchNodesByName(headNode, "w:r");
                                                if (tab.Count == 0)
                                                {
                                                    lsRI.Add(new ResultInfo(worksheetname + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                }
                                                else
                                                {
                                                    // tabp becomes the index of the first run that holds
                                                    // a center or right positional tab or a plain w:tab.
                                                    // The runs before it form the left label.
                                                    int tabp = -1;
                                                    for (int j = 0; j < tab.Count; j++)
                                                    {
                                                        // With exactly one run, tabp is set to 1 before the
                                                        // tab tests, so a lone run without a tab is read as
                                                        // the whole label. If that run does contain a tab,
                                                        // the test below resets tabp to 0 and the label
                                                        // comes out empty.
                                                        if (tab.Count == 1)
                                                            tabp = 1;

                                                        if (SearchNodeByAttrVal(tab[j], "w:ptab", "w:alignment", "center") != null || SearchNodeByAttrVal(tab[j], "w:ptab", "w:alignment", "right") != null)
                                                        {
                                                            tabp = j;
                                                            break;
                                                        }

                                                        if (SearchNodeByName(tab[j], "w:tab") != null)
                                                        {
                                                            tabp = j;
                                                            break;
                                                        }
                                                    }
                                                    // Reached with several runs and no tab at all. The
                                                    // label cannot be located, so only the wrong-label
                                                    // deduction is recorded and the border, shading and
                                                    // font checks are skipped.
                                                    if (tabp == -1)
                                                    {
                                                        lsRI.Add(new ResultInfo(worksheetname + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                    }
                                                    else
                                                    {
                                                        bool have1 = false;
                                                        bool have2 = false;
                                                        int worng_f = 0;
                                                        int worng_s = 0;
                                                        string queslist = "";
                                                        // Walks the runs before the tab and concatenates
                                                        // their text with getNodeText. Border and shading
                                                        // count as present if any one of these runs has
                                                        // them.
                                                        for (int k = 0; k < tabp; k++)
                                                        {
                                                            queslist += getNodeText(tab[k]);
                                                            if (SearchNodeByAttrVal(tab[k], "w:bdr", "w:val", "single") != null)
                                                                have1 = true;
                                                            // Grey shading is accepted in either form: w:shd
                                                            // with val pct15, or a w:highlight of lightGray.
                                                            if (SearchNodeByAttrVal(tab[k], "w:shd", "w:val", "pct15") != null ||
                                                                SearchNodeByAttrVal(tab[k], "w:highlight", "w:val", "lightGray") != null)
                                                                have2 = true;

                                                            Core.TORSALIONode checker1 = SearchNodeByName(tab[k], "w:rFonts");

                                                            if (checker1 != null)
                                                            {
                                                                Core.TORSALIOAttribute ast = checker1.attributes.Find(checker1.ByAttrName("w:eastAsia"));
                                                                Core.TORSALIOAttribute ast1 = checker1.attributes.Find(checker1.ByAttrName("w:ascii"));

                                                                if (ast != null)
                                                                    if (!ast.value.Contains("細明體")) worng_f++;

                                                                if (ast1 != null)
                                                                    if (!ast1.value.Contains("Times")) worng_f++;
                                                            }

                                                            // w:sz is in half-points, so "20" is 10 pt. Any
                                                            // other explicit value counts as wrong, while a run
                                                            // with no w:sz is not counted.
                                                            Core.TORSALIONode checker2 = SearchNodeByName(tab[k], "w:sz");

                                                            if (checker2 != null)
                                                            {
                                                                Core.TORSALIOAttribute ast = checker2.attributes.Find(checker2.ByAttrName("w:val"));

                                                                if (ast != null)
                                                                    if (ast.value != "20") worng_s++;
                                                            }
                                                        }
                                                        // Font findings and size findings each become one
                                                        // -20 entry, however many runs were wrong. The
                                                        // t5001_03 version scales the deduction by the count
                                                        // instead.
                                                        if (worng_f > 0)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁首左邊共找到 " + worng_f + " 筆字型錯誤內容", -20, ""));
                                                        if (worng_s > 0)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁首左邊共找到 " + worng_s + " 筆文字大小錯誤內容", -20, ""));
                                                        // The border and shading deductions are independent,
                                                        // so a label with neither loses 40 here before the
                                                        // text comparison.
                                                        if (!have1 == true)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁首左邊未加上框線", -20, ""));
                                                        if (!have2 == true)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁首左邊未加上灰色網底", -20, ""));

                                                        // The label must equal the slot's expected string
                                                        // exactly, so any extra space or punctuation between
                                                        // the runs fails.
                                                        switch (i)
                                                        {
                                                            case 0:
                                                                if (queslist != "題組五附件一")
                                                                    lsRI.Add(new ResultInfo(worksheetname + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;

                                                            case 1:
                                                                if (queslist != "題組五附件二")
                                                                    lsRI.Add(new ResultInfo(worksheetname + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;

                                                            case 2:
                                                                if (queslist != "題組五附件三")
                                                                    lsRI.Add(new ResultInfo(worksheetname + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;

                                                            case 3:
                                                                if (queslist != "題組五附件四")
                                                                    lsRI.Add(new ResultInfo(worksheetname + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;

                                                            case 4:
                                                                if (queslist != "題組五附件五")
                                                                    lsRI.Add(new ResultInfo(worksheetname + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                lsRI.Add(new ResultInfo("找不到" + worksheetname, -20, ""));
                                            }
                                        }
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                    #endregion
                                    // For each file, checks the page number in the right part of
                                    // header1.xml, with deductions of 10.
                                    case "d5001_05":
                                        #region 版面配置(頁首頁碼)
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            string worksheetname = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    worksheetname = "5-1.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 1:
                                                    worksheetname = "5-2.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 2:
                                                    worksheetname = "5-3.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 3:
                                                    worksheetname = "5-4.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 4:
                                                    worksheetname = "5-5.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                            }
                                            if (wNode != null && wNode.subnodes.Count > 0)
                                            {
                                                // Read from whichever copy DocFileName now names,
                                                // which this iteration has just set for the slot.
                                                Core.TORSALIONode headNode_t5101_18 = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                List<Core.TORSALIONode> tab = SearchNodesByName(headNode_t5101_18, "w:r");
                                                if (tab.Count == 0)
                                                {
                                                    lsRI.Add(new ResultInfo(worksheetname + "【頁碼】格式不正確", -10, ""));
                                                }
                                                else
                                                {
                                                    // Unlike the left-label search there is no break
                                                    // here. tabp ends on the last run holding a right
                                                    // positional tab or a w:tab, and the page-number
                                                    // text is read from that run to the end.
                                                    int tabp = -1;
                                                    for (int j = 0; j < tab.Count; j++)
                                                    {

                                                        if (SearchNodeByAttrVal(tab[j], "w:ptab", "w:alignment", "right") != null)
                                                        {
                                                            tabp = j;
                                                        }


                                                        if (SearchNodeByName(tab[j], "w:tab") != null)
                                                        {
                                                            tabp = j;
                                                        }
                                                    }
                                                    if (tabp == -1)
                                                    {
                                                        lsRI.Add(new ResultInfo(worksheetname + "【頁碼】格式不正確", -10, ""));
                                                    }
                                                    else
                                                    {
                                                        int worng_f = 0;
                                                        int worng_s = 0;
                                                        string queslist = "";
                                                        // The text of every run from tabp to the last run is
                                                        // concatenated, and the same font and size tests as
                                                        // the left label are applied to each of those runs.
                                                        for (int k = tabp; k < tab.Count; k++)
                                                        {
                                                            List<TORSALIO.Core.TORSALIONode> texts = SearchNodesByName(tab[k], "w:t");
                                                            string textlist = "";
                                                            for (int j = 0; j < texts.Count; j++)
                                                            {
                                                                textlist += texts[j].value;
                                                            }
                                                            queslist += textlist;

                                                            Core.TORSALIONode checker1 = SearchNodeByName(tab[k], "w:rFonts");

                                                            if (checker1 != null)
                                                            {
                                                                Core.TORSALIOAttribute ast = checker1.attributes.Find(checker1.ByAttrName("w:eastAsia"));
                                                                Core.TORSALIOAttribute ast1 = checker1.attributes.Find(checker1.ByAttrName("w:ascii"));

                                                                if (ast != null)
                                                                    if (!ast.value.Contains("細明體")) worng_f++;

                                                                if (ast1 != null)
                                                                    if (!ast1.value.Contains("Times")) worng_f++;
                                                            }

                                                            Core.TORSALIONode checker2 = SearchNodeByName(tab[k], "w:sz");

                                                            if (checker2 != null)
                                                            {
                                                                Core.TORSALIOAttribute ast = checker2.attributes.Find(checker2.ByAttrName("w:val"));

                                                                if (ast != null)
                                                                    if (ast.value != "20") worng_s++;
                                                            }
                                                        }
                                                        // Here the deduction is 10 per counted attribute, so
                                                        // three wrong fonts give -30.
                                                        if (worng_f > 0)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁首右邊共找到 " + worng_f + " 筆字型錯誤內容", -10 * worng_f, ""));
                                                        if (worng_s > 0)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁首右邊共找到 " + worng_s + " 筆文字大小錯誤內容", -10 * worng_s, ""));
                                                        // The text must contain "Page". When it does, the
                                                        // exact format is checked only if no PAGE field
                                                        // instruction is present.
                                                        if (!queslist.Contains("Page"))
                                                        {
                                                            lsRI.Add(new ResultInfo(worksheetname + "【頁碼】格式不正確", -10, ""));
                                                        }
                                                        else
                                                        {
                                                            // A w:instrText holding "PAGE   \* MERGEFORMAT",
                                                            // spacing included, marks an inserted page field,
                                                            // and its presence alone satisfies the format check.
                                                            if (TORSALIONodeHelper.SearchNodeByValue(headNode_t5101_18, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)   //user判斷
                                                            {
                                                                // Without that field, the concatenated text must end
                                                                // with Page followed by digits: "Page1" matches,
                                                                // while "Page 1" and "Page1 " do not. The pattern is
                                                                // not anchored at the start, so text before Page is
                                                                // allowed.
                                                                Regex pageRegex = new Regex("Page([0-9]+)$");
                                                                if (!pageRegex.IsMatch(queslist))
                                                                {
                                                                    lsRI.Add(new ResultInfo(worksheetname + "【頁碼】格式不正確", -10, ""));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                lsRI.Add(new ResultInfo("找不到" + worksheetname, -10, ""));
                                            }
                                        }
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                    #endregion
                                    // For each file, checks the candidate number in footer1.xml.
                                    // The text runs from the first run with a center positional
                                    // tab or a w:tab up to the next right tab or w:tab, and fewer
                                    // than two characters deducts 10. The value is not compared
                                    // with ClsPublic.TesterID here.
                                    case "d5001_06":
                                        #region 版面配置(頁尾准考證號碼)
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            string worksheetname = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    worksheetname = "5-1.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 1:
                                                    worksheetname = "5-2.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 2:
                                                    worksheetname = "5-3.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 3:
                                                    worksheetname = "5-4.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 4:
                                                    worksheetname = "5-5.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                            }
                                            if (wNode != null && wNode.subnodes.Count > 0)
                                            {
                                                Core.TORSALIONode footNode_t5101_19 = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                List<Core.TORSALIONode> list_t5101_19_tab = SearchNodesByName(footNode_t5101_19, "w:r");
                                                if (list_t5101_19_tab.Count == 0)
                                                {
                                                    lsRI.Add(new ResultInfo(worksheetname + "頁面下方未輸入您的准考證號碼", -10, ""));
                                                }
                                                else
                                                {
                                                    // The id starts at the first run with a center
                                                    // positional tab or a w:tab; a right positional tab
                                                    // is not accepted as the start.
                                                    int list_t5101_19_tabp = -1;
                                                    for (int j = 0; j < list_t5101_19_tab.Count; j++)
                                                    {

                                                        if (SearchNodeByAttrVal(list_t5101_19_tab[j], "w:ptab", "w:alignment", "center") != null)
                                                        {
                                                            list_t5101_19_tabp = j;
                                                            break;
                                                        }


                                                        if (SearchNodeByName(list_t5101_19_tab[j], "w:tab") != null)
                                                        {
                                                            list_t5101_19_tabp = j;
                                                            break;
                                                        }
                                                    }
                                                    if (list_t5101_19_tabp == -1)
                                                    {
                                                        lsRI.Add(new ResultInfo(worksheetname + "頁面下方未輸入您的准考證號碼", -10, ""));
                                                    }
                                                    else
                                                    {
                                                        // The ID text ends at the next right position tab or
                                                        // w:tab. If neither exists, it runs through the last
                                                        // run, which is included.
                                                        int tabpwork = list_t5101_19_tab.Count;
                                                        for (int j = list_t5101_19_tabp + 1; j < list_t5101_19_tab.Count; j++)
                                                        {
                                                            // Inside this inner loop, the first later run with a
                                                            // right positional tab or a w:tab ends the id text.
                                                            if (SearchNodeByAttrVal(list_t5101_19_tab[j], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                tabpwork = j;
                                                                break;
                                                            }

                                                            if (SearchNodeByName(list_t5101_19_tab[j], "w:tab") != null)
                                                            {
                                                                tabpwork = j;
                                                                break;
                                                            }
                                                        }
                                                        string queslist = "";
                                                        int count1 = 0, count2 = 0;
                                                        // Starts at the run holding the opening tab itself,
                                                        // so any text in that run is included, and stops
                                                        // before the closing tab run. Example: runs
                                                        // [tab+"A1", "234", right tab] read "A1234".
                                                        for (int k = list_t5101_19_tabp; k < tabpwork; k++)
                                                        {
                                                            List<TORSALIO.Core.TORSALIONode> texts = SearchNodesByName(list_t5101_19_tab[k], "w:t");
                                                            string textlist = "";
                                                            for (int j = 0; j < texts.Count; j++)
                                                            {
                                                                textlist += texts[j].value;
                                                            }
                                                            queslist += textlist;

                                                            Core.TORSALIONode check1 = SearchNodeByName(list_t5101_19_tab[k], "w:rFonts");
                                                            if (check1 != null)
                                                            {
                                                                Core.TORSALIOAttribute ast = check1.attributes.Find(check1.ByAttrName("w:eastAsia"));
                                                                Core.TORSALIOAttribute ast1 = check1.attributes.Find(check1.ByAttrName("w:ascii"));
                                                                if (ast != null)
                                                                    if (!ast.value.Contains("細明體"))
                                                                        count1++;
                                                                if (ast1 != null)
                                                                    if (!ast1.value.Contains("Times"))
                                                                        count1++;
                                                            }
                                                            Core.TORSALIONode check3 = SearchNodeByName(list_t5101_19_tab[k], "w:sz");
                                                            if (check3 != null)
                                                            {
                                                                Core.TORSALIOAttribute ast = check3.attributes.Find(check3.ByAttrName("w:val"));
                                                                if (ast != null)
                                                                    if (ast.value != "20")
                                                                        count2++;
                                                            }
                                                        }
                                                        // Font and size deductions scale by the count, 10
                                                        // per counted attribute.
                                                        if (count1 > 0)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁尾共找到 " + count1 + " 筆字型錯誤內容", -10 * count1, ""));
                                                        if (count2 > 0)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁尾共找到 " + count2 + " 筆文字大小錯誤內容", -10 * count2, ""));
                                                        // Only the length is checked here, so any two
                                                        // characters pass.
                                                        if (queslist.Length < 2)
                                                            lsRI.Add(new ResultInfo(worksheetname + "頁面下方未輸入您的准考證號碼", -10, ""));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                lsRI.Add(new ResultInfo("找不到" + worksheetname, -10, ""));
                                            }
                                        }
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                    #endregion
                                    // Checks orientation per file. 5-1, 5-2 and 5-5 must not be
                                    // landscape, while 5-3 and 5-4 must be; a wrong orientation or
                                    // a file that is not found costs 50.
                                    case "d5001_07":
                                        #region 版面配置(版面設定)
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            string worksheetname = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    worksheetname = "5-1.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 1:
                                                    worksheetname = "5-2.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 2:
                                                    worksheetname = "5-3.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 3:
                                                    worksheetname = "5-4.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 4:
                                                    worksheetname = "5-5.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                            }
                                            if (wNode != null && wNode.subnodes.Count > 0)
                                            {
                                                // The slot index selects the expected orientation.
                                                // The same split appears in the single-document
                                                // cases d5101_01 and d5301_01 further down.
                                                switch (i)
                                                {
                                                    case 0:
                                                    case 1:
                                                    case 4:
                                                        wNode = SearchNodeByName(wNode, "w:body");
                                                        // CheckDocumentSetting with landscape gives true for
                                                        // a landscape body, which becomes a -50 score for
                                                        // these portrait slots. The score doubles as the
                                                        // test, since an entry is added only when it is
                                                        // negative.
                                                        int t5001_33 = TORSALIONodeHelper.CheckDocumentSetting(wNode, "Orient", "landscape") ? -50 : 0;
                                                        if (t5001_33 < 0)
                                                        {
                                                            lsRI.Add(new ResultInfo(worksheetname + "版面設定不正確", t5001_33, ""));
                                                        }
                                                        break;
                                                    case 2:
                                                    case 3:
                                                        wNode = SearchNodeByName(wNode, "w:body");
                                                        // The inverse mapping: a body that is not landscape
                                                        // scores -50 for the 5-3 and 5-4 slots.
                                                        int t5001_34 = TORSALIONodeHelper.CheckDocumentSetting(wNode, "Orient", "landscape") ? 0 : -50;
                                                        if (t5001_34 < 0)
                                                        {
                                                            lsRI.Add(new ResultInfo(worksheetname + "版面設定不正確", t5001_34, ""));
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                lsRI.Add(new ResultInfo("找不到" + worksheetname, -50, ""));
                                            }
                                        }
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                    #endregion
                                    // Existence only. Each slot whose wNode ends up null deducts
                                    // 20, and files that are present add nothing.
                                    case "d5001_08":
                                        for (int i = 0; i < lisfileExists.Count; i++)
                                        {
                                            string worksheetname = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    worksheetname = "5-1.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 1:
                                                    worksheetname = "5-2.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 2:
                                                    worksheetname = "5-3.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 3:
                                                    worksheetname = "5-4.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                                case 4:
                                                    worksheetname = "5-5.docx";
                                                    if (lisfileExists[i] != "")
                                                    {
                                                        TORSALIONodeHelper.DocFileName = lisfileExists[i];
                                                        wNode = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                                                    }
                                                    else
                                                    {
                                                        wNode = null;
                                                    }
                                                    break;
                                            }

                                            // Only a null node counts. Unlike the other cases, a
                                            // loaded document with no child nodes is not reported.
                                            if (wNode == null)
                                            {
                                                lsRI.Add(new ResultInfo("找不到" + worksheetname, -20, ""));
                                            }
                                        }
                                        lsRI = insertQid(qlist[qq].Id, lsRI);
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // For D5001, an exception anywhere in a question abandons that
                                // question's remaining files, records -50 and continues with the
                                // next question. Later questions reload their own files, so the
                                // DocFileName left behind does not affect them.
                                lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                lsRI = insertQid(qlist[qq].Id, lsRI);
                            }
                        }
                    }
                    else
                    {
                        // For every other Word step, the first chart in the document is resolved
                        // once, before the question loop, and shared through thChart and
                        // chartName. This code is outside the per-question try, so a missing r:id
                        // or Target attribute throws into the outer catch and no question in the
                        // step is graded.
                        Core.TORSALIONode node_pre = SearchNodeByName(wNode, "c:chart");
                        Core.TORSALIONode thChart = null;
                        string chartName = "";
                        if (node_pre != null)
                        {
                            var id = node_pre.attributes.Find(node_pre.ByAttrName("r:id")).value;
                            Core.TORSALIONode cnode = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                            node_pre = SearchNodeByAttrVal(cnode, "Relationship", "Id", id);
                            // chartName keeps the relationship Target as written and is passed on
                            // to the chart date-font check and to Check_W54.
                            chartName = node_pre.attributes.Find(node_pre.ByAttrName("Target")).value;
                            node_pre = TORSALIONodeHelper.getNode("word\\" + chartName, "c:chartSpace");
                            thChart = node_pre;
                        }

                        // The questions in this loop share wNode, thChart and chartName. Each case
                        // stamps its entries with its own id before the next item is visited.
                        foreach (var l in qlist)
                        {
                            try
                            {
                                switch (l.Id)
                                {
                                    // Margins and size come from checkWordMarginAndSize. For some
                                    // steps, each table's width is also compared against the text
                                    // area.
                                    case "t5001_01":
                                        #region 版面配置(頁面設定)
                                        if (wNode != null && wNode.subnodes.Count > 0)
                                        {
                                            // Receives wNode as it stands, which is still the
                                            // document root unless an earlier question in this
                                            // loop narrowed it to w:body.
                                            List<ResultInfo> loginfos = TORSALIONodeHelper.checkWordMarginAndSize(wNode);

                                            foreach (ResultInfo loginfo in loginfos)
                                            {
                                                lsRI.Add(loginfo);
                                            }

                                            // Substring tests on the step id. D5101, D5201, D5301,
                                            // D5501 and their T forms get the table check, while
                                            // D5401 does not.
                                            if (StepId.Contains("51") || StepId.Contains("52") || StepId.Contains("53") || StepId.Contains("55"))
                                            {
                                                // The required total grid width in twips, chosen by
                                                // orientation: 13130 for a landscape body and 8300
                                                // otherwise.
                                                int tablewidth = TORSALIONodeHelper.CheckDocumentSetting(wNode, "Orient", "landscape") ? 13130 : 8300;
                                                bool HaveTablewidth = false;
                                                List<Core.TORSALIONode> tblpr = SearchNodesByName(wNode, "w:tblPr");
                                                List<Core.TORSALIONode> tblg = SearchNodesByName(wNode, "w:tblGrid");

                                                for (int tb = 0; tb < tblpr.Count; tb++)
                                                {
                                                    // A table declared as w:tblW with type pct and w
                                                    // 5000 passes outright. pct widths are in fiftieths
                                                    // of a percent, so 5000 is the full width.
                                                    if (tblpr != null && SearchNodeByAttrVal(tblpr[tb], "w:tblW", "w:type", "pct") != null && SearchNodeByAttrVal(tblpr[tb], "w:tblW", "w:w", "5000") != null)
                                                        HaveTablewidth = true;

                                                    if (HaveTablewidth == false)
                                                    {
                                                        if (tblg != null)
                                                        {
                                                            int have = 0;

                                                            // Otherwise the tb-th w:tblGrid, paired with the
                                                            // tb-th w:tblPr by position, has its w:gridCol
                                                            // widths summed. Example in portrait: columns 2000,
                                                            // 3000 and 3300 sum to 8300 and pass, while 2000,
                                                            // 3000 and 3000 sum to 8000 and are reported.
                                                            List<Core.TORSALIONode> wNodes = SearchNodesByName(tblg[tb], "w:gridCol");
                                                            foreach (Core.TORSALIONode n in wNodes)
                                                            {
                                                                if (n.attributes.Find(n.ByAttrName("w:w")) != null)
                                                                    have += Convert.ToInt32(n.attributes.Find(n.ByAttrName("w:w")).value);
                                                            }

                                                            if (have >= tablewidth) HaveTablewidth = true;
                                                        }
                                                    }
                                                    // Advisory only, with score 0 and a one-based
                                                    // tablenum tag, so the first table is reported as
                                                    // tablenum=1.
                                                    if (HaveTablewidth == false)
                                                        lsRI.Add(new ResultInfo("表格建議「自動調整視窗」大小，以符合參考答案", 0, "tablenum=" + (tb + 1)));
                                                }
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    #endregion

                                    // Checks body fonts through checkWordFontStyle. When a chart
                                    // was resolved, it also checks the title, data, legend,
                                    // value-axis and category-axis fonts using the chart's
                                    // default-font flags.
                                    case "t5001_02":
                                        #region 版面配置(字型字體)
                                        if (wNode != null && wNode.subnodes.Count > 0)
                                        {
                                            List<ResultInfo> loginfos_w = TORSALIONodeHelper.checkWordFontStyle(wNode);

                                            foreach (ResultInfo w_info in loginfos_w)
                                            {
                                                lsRI.Add(w_info);
                                            }

                                            if (thChart != null)
                                            {
                                                // getChartDefaultFont returns three flags that are
                                                // read by position, kept as thai, ea and cs, and
                                                // passed unchanged to every chart check below.
                                                List<bool> dafual = TORSALIONodeHelper.getChartDefaultFont(thChart);
                                                bool CheckthaiB = dafual[0];
                                                bool CheckeaB = dafual[1];
                                                bool CheckcsB = dafual[2];

                                                // The last argument to each chart check is a short
                                                // literal such as "en" or "ch", or chartName for the
                                                // data check. The value-axis and category-axis
                                                // checks also receive literal axis title strings and
                                                // two true flags.
                                                List<ResultInfo> chartInfos1 = TORSALIONodeHelper.checkChartTitleFont(thChart, CheckthaiB, CheckeaB, CheckcsB, "en");
                                                foreach (ResultInfo item in chartInfos1)
                                                    lsRI.Add(item);

                                                List<ResultInfo> chartInfos2 = TORSALIONodeHelper.checkChartDateFont(thChart, CheckthaiB, CheckeaB, CheckcsB, chartName);
                                                foreach (ResultInfo item in chartInfos2)
                                                    lsRI.Add(item);

                                                List<ResultInfo> chartInfos3 = TORSALIONodeHelper.checkChartLegendFont(thChart, CheckthaiB, CheckeaB, CheckcsB, "ch");
                                                foreach (ResultInfo item in chartInfos3)
                                                    lsRI.Add(item);

                                                List<ResultInfo> chartInfos4 = TORSALIONodeHelper.checkChartValAxFont(thChart, CheckthaiB, CheckeaB, CheckcsB, true, true, "數量", "ch");
                                                foreach (ResultInfo item in chartInfos4)
                                                    lsRI.Add(item);

                                                List<ResultInfo> chartInfos5 = TORSALIONodeHelper.checkChartCatAxFont(thChart, CheckthaiB, CheckeaB, CheckcsB, true, true, "產品類別", "en");
                                                foreach (ResultInfo item in chartInfos5)
                                                    lsRI.Add(item);
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    #endregion

                                    // Checks page borders and the left header label for the single
                                    // current document. The rules are the same as in d5001_04,
                                    // except that font and size deductions scale by the count and
                                    // the expected label comes from the step id.
                                    case "t5001_03":
                                        #region 內容正確性
                                        if (wNode != null && wNode.subnodes.Count > 0)
                                        {
                                            // wNode is narrowed to w:body and stays narrowed for
                                            // later questions in this loop. The name test keeps a
                                            // second case from searching for w:body inside the
                                            // body.
                                            if (wNode.name != "w:body")
                                                wNode = SearchNodeByName(wNode, "w:body");

                                            // Only direct body children named w:sectPr are
                                            // checked, each adding its own -20 per missing border.
                                            for (int i = 0; i < wNode.subnodes.Count; i++)
                                            {
                                                if (wNode.subnodes[i].name == "w:sectPr")
                                                {
                                                    Core.TORSALIONode border = SearchNodeByName(wNode.subnodes[i], "w:pgBorders");
                                                    if ((border == null || SearchNodeByAttrVal(border, "w:top", "w:val", "single") == null ||
                                                        SearchNodeByAttrVal(border, "w:top", "w:space", "0") == null ||
                                                        SearchNodeByAttrVal(border, "w:top", "w:sz", "8") == null))
                                                        lsRI.Add(new ResultInfo("未於頁首設定一條1點之橫線與本文間相隔", -20, ""));
                                                    if ((border == null || SearchNodeByAttrVal(border, "w:bottom", "w:val", "single") == null ||
                                                        SearchNodeByAttrVal(border, "w:bottom", "w:space", "0") == null ||
                                                        SearchNodeByAttrVal(border, "w:bottom", "w:sz", "8") == null))
                                                        lsRI.Add(new ResultInfo("未於頁尾設定一條1點之橫線與本文間相隔", -20, ""));
                                                }
                                            }

                                            #region 頁首
                                            // Read from the file named by DocFileName as set by
                                            // checkBeforeClose; only header1.xml is examined.
                                            Core.TORSALIONode headNode = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");

                                            List<Core.TORSALIONode> headRuns = SearchNodesByName(headNode, "w:r");
                                            if (headRuns.Count == 0)
                                            {
                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                            }
                                            else
                                            {
                                                int tabp = -1;
                                                for (int i = 0; i < headRuns.Count; i++)
                                                {
                                                    // A header with one run is read as the label in full
                                                    // unless that run holds a tab, mirroring the D5001
                                                    // header check.
                                                    if (headRuns.Count == 1)
                                                        tabp = 1;

                                                    if (SearchNodeByAttrVal(headRuns[i], "w:ptab", "w:alignment", "center") != null || SearchNodeByAttrVal(headRuns[i], "w:ptab", "w:alignment", "right") != null)
                                                    {
                                                        tabp = i;
                                                        break;
                                                    }

                                                    if (SearchNodeByName(headRuns[i], "w:tab") != null)
                                                    {
                                                        tabp = i;
                                                        break;
                                                    }
                                                }
                                                if (tabp == -1)
                                                {
                                                    lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                }
                                                else
                                                {
                                                    bool have1 = false;
                                                    bool have2 = false;
                                                    int worng_f = 0;
                                                    int worng_s = 0;
                                                    string queslist = "";
                                                    for (int i = 0; i < tabp; i++)
                                                    {
                                                        queslist += getNodeText(headRuns[i]);
                                                        if (SearchNodeByAttrVal(headRuns[i], "w:bdr", "w:val", "single") != null)
                                                            have1 = true;
                                                        if (SearchNodeByAttrVal(headRuns[i], "w:shd", "w:val", "pct15") != null ||
                                                            SearchNodeByAttrVal(headRuns[i], "w:highlight", "w:val", "lightGray") != null)
                                                            have2 = true;

                                                        Core.TORSALIONode checker1 = SearchNodeByName(headRuns[i], "w:rFonts");

                                                        if (checker1 != null)
                                                        {
                                                            Core.TORSALIOAttribute ast = checker1.attributes.Find(checker1.ByAttrName("w:eastAsia"));
                                                            Core.TORSALIOAttribute ast1 = checker1.attributes.Find(checker1.ByAttrName("w:ascii"));

                                                            if (ast != null)
                                                                if (!ast.value.Contains("細明體")) worng_f++;

                                                            if (ast1 != null)
                                                                if (!ast1.value.Contains("Times")) worng_f++;
                                                        }

                                                        Core.TORSALIONode checker2 = SearchNodeByName(headRuns[i], "w:sz");

                                                        if (checker2 != null)
                                                        {
                                                            Core.TORSALIOAttribute ast = checker2.attributes.Find(checker2.ByAttrName("w:val"));

                                                            if (ast != null)
                                                                if (ast.value != "20") worng_s++;
                                                        }
                                                    }
                                                    // Here each wrong font attribute costs 20, so two
                                                    // wrong fonts give -40, whereas d5001_04 deducts a
                                                    // flat 20.
                                                    if (worng_f > 0)
                                                        lsRI.Add(new ResultInfo("頁首左邊共找到 " + worng_f + " 筆字型錯誤內容", -20 * worng_f, ""));
                                                    if (worng_s > 0)
                                                        lsRI.Add(new ResultInfo("頁首左邊共找到 " + worng_s + " 筆文字大小錯誤內容", -20 * worng_s, ""));
                                                    if (!have1 == true)
                                                        lsRI.Add(new ResultInfo("頁首左邊未加上框線", -20, ""));
                                                    if (!have2 == true)
                                                        lsRI.Add(new ResultInfo("頁首左邊未加上灰色網底", -20, ""));

                                                    // Each D/T step pair expects the matching label, in
                                                    // the same order as the D5001 slots. Any other step
                                                    // id skips the label comparison but keeps the
                                                    // deductions above.
                                                    switch (StepId)
                                                    {
                                                        case "D5101":
                                                        case "T5101":
                                                            if (queslist != "題組五附件一")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;

                                                        case "D5201":
                                                        case "T5201":
                                                            if (queslist != "題組五附件二")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;

                                                        case "D5301":
                                                        case "T5301":
                                                            if (queslist != "題組五附件三")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;

                                                        case "D5401":
                                                        case "T5401":
                                                            if (queslist != "題組五附件四")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;

                                                        case "D5501":
                                                        case "T5501":
                                                            if (queslist != "題組五附件五")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;
                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    #endregion

                                    // These layout questions need a body that is not landscape and
                                    // deduct 50 otherwise. A document that cannot be read also
                                    // deducts 50.
                                    case "d5101_01":
                                    case "d5201_01":
                                    case "d5501_01":
                                        #region 版面配置(頁面配置)
                                        if (wNode != null && wNode.subnodes.Count > 0)
                                        {
                                            if (wNode.name != "w:body")
                                                wNode = SearchNodeByName(wNode, "w:body");
                                            int t5001_33 = TORSALIONodeHelper.CheckDocumentSetting(wNode, "Orient", "landscape") ? -50 : 0;
                                            if (t5001_33 < 0)
                                            {
                                                lsRI.Add(new ResultInfo("版面設定不正確", t5001_33, ""));
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    #endregion

                                    // These layout questions need a landscape body, matching slots
                                    // 5-3 and 5-4 in d5001_07.
                                    case "d5301_01":
                                    case "d5401_01":
                                        #region 版面配置(頁面配置)
                                        if (wNode != null && wNode.subnodes.Count > 0)
                                        {
                                            if (wNode.name != "w:body")
                                                wNode = SearchNodeByName(wNode, "w:body");
                                            int t5001_33 = TORSALIONodeHelper.CheckDocumentSetting(wNode, "Orient", "landscape") ? 0 : -50;
                                            if (t5001_33 < 0)
                                            {
                                                lsRI.Add(new ResultInfo("版面設定不正確", t5001_33, ""));
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -50, ""));
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    #endregion

                                    // Checks the first w:tbl. Row 1 column 1 must hold the current
                                    // date and row 1 column 3 the tester's name, both at 12 pt
                                    // where a size is given. Row 1 may have at most three cells.
                                    case "d5101_17":
                                    case "d5201_21":
                                    case "d5301_18":
                                        #region Sheet1 表格及填寫內容
                                        Core.TORSALIONode table1Node_t5001_03 = SearchNodeByName(wNode, "w:tbl");
                                        if (table1Node_t5001_03 != null)
                                        {
                                            // Row and column positions are one-based, as the row
                                            // and column numbers in the messages show.
                                            Core.TORSALIONode needCell1 = TORSALIONodeHelper.getTableCell(table1Node_t5001_03, 1, 1);
                                            Core.TORSALIONode needCell3 = TORSALIONodeHelper.getTableCell(table1Node_t5001_03, 1, 3);

                                            if (needCell1 != null)
                                            {
                                                string celldate = "";
                                                List<Core.TORSALIONode> t = SearchNodesByName(needCell1, "w:t");
                                                for (int i = 0; i < t.Count; i++)
                                                {
                                                    celldate += t[i].value;
                                                }
                                                // Compared with DateTime.Now formatted as yyyy-MM-dd
                                                // at grading time. The cell must therefore hold the
                                                // date of the day grading runs, with a four-digit
                                                // year and two-digit month and day separated by
                                                // hyphens.
                                                if (celldate != System.DateTime.Now.ToString("yyyy-MM-dd"))
                                                {
                                                    lsRI.Add(new ResultInfo("第1列第1欄內容應為：" + System.DateTime.Now.ToString("yyyy-MM-dd"), -10, "table=1_1_1"));
                                                }

                                                // Size is in half-points, so 24 means 12 pt. A cell
                                                // with neither w:sz nor w:szCs at 24 fails only if
                                                // it sets some explicit size; a cell with no size at
                                                // all passes.
                                                if (SearchNodeByAttrVal(needCell1, "w:sz", "w:val", "24") == null && SearchNodeByAttrVal(needCell1, "w:szCs", "w:val", "24") == null)
                                                {
                                                    if (SearchAttrByAttrName(needCell1, "w:sz", "w:val") != null || SearchAttrByAttrName(needCell1, "w:szCs", "w:val") != null)
                                                        lsRI.Add(new ResultInfo("第1列第1欄內容應設定字型為12點", -10, "table=1_1_1"));
                                                }
                                            }

                                            if (needCell3 != null)
                                            {
                                                string celldate = "";
                                                List<Core.TORSALIONode> t = SearchNodesByName(needCell3, "w:t");
                                                for (int i = 0; i < t.Count; i++)
                                                {
                                                    celldate += t[i].value;
                                                }

                                                // With no known tester name, any cell text of at
                                                // least two characters passes. Otherwise the cell
                                                // text must equal ClsPublic.TesterName exactly.
                                                if (ClsPublic.TesterName == "")
                                                {
                                                    if (celldate.Length < 2)
                                                        lsRI.Add(new ResultInfo("第1列第3欄內容應為：您的姓名", -10, "table=1_1_3"));
                                                }
                                                else
                                                {
                                                    if (ClsPublic.TesterName != celldate)
                                                        lsRI.Add(new ResultInfo("您的姓名應輸入【" + ClsPublic.TesterName + "】，實際您輸入：" + celldate, -10, "table=1_1_3"));
                                                }

                                                if (SearchNodeByAttrVal(needCell3, "w:sz", "w:val", "24") == null && SearchNodeByAttrVal(needCell3, "w:szCs", "w:val", "24") == null)
                                                {
                                                    if (SearchAttrByAttrName(needCell3, "w:sz", "w:val") != null || SearchAttrByAttrName(needCell3, "w:szCs", "w:val") != null)
                                                        lsRI.Add(new ResultInfo("第1列第3欄內容應設定字型為12點", -10, "table=1_1_3"));
                                                }
                                            }
                                            // The column count is taken from the first w:tr the
                                            // search returns under the table.
                                            Core.TORSALIONode needrow1 = SearchNodeByName(table1Node_t5001_03, "w:tr");

                                            int cellcount = SearchNodesByName(needrow1, "w:tc").Count;
                                            // Each cell beyond three costs 10, so five cells give
                                            // -20 with a message naming two extra columns.
                                            if (cellcount > 3)
                                                lsRI.Add(new ResultInfo("第1列多出" + (cellcount - 3) + "欄", -10 * (cellcount - 3), "table=1_1_0"));
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到表格", -10, ""));
                                        #endregion
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;

                                    // Page-number question for single-document steps. The text
                                    // from the last tab run to the end must contain Page and, once
                                    // Page and the digits 1, 2 and 3 are removed, be empty.
                                    case "d5101_18":
                                    case "d5201_22":
                                    case "d5301_19":
                                    case "d5401_12":
                                    case "d5501_14":
                                        #region 頁碼
                                        Core.TORSALIONode headNode_t5101_18 = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                        List<Core.TORSALIONode> tab = SearchNodesByName(headNode_t5101_18, "w:r");
                                        if (tab.Count == 0)
                                        {
                                            lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                        }
                                        else
                                        {
                                            // As in d5001_05, there is no break, so the last run
                                            // holding a right positional tab or a w:tab marks the
                                            // start.
                                            int tabp = -1;
                                            for (int i = 0; i < tab.Count; i++)
                                            {

                                                if (SearchNodeByAttrVal(tab[i], "w:ptab", "w:alignment", "right") != null)
                                                {
                                                    tabp = i;
                                                }


                                                if (SearchNodeByName(tab[i], "w:tab") != null)
                                                {
                                                    tabp = i;
                                                }
                                            }
                                            if (tabp == -1)
                                            {
                                                lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                            }
                                            else
                                            {
                                                string queslist = "";
                                                for (int i = tabp; i < tab.Count; i++)
                                                {
                                                    List<TORSALIO.Core.TORSALIONode> texts = SearchNodesByName(tab[i], "w:t");
                                                    string textlist = "";
                                                    for (int j = 0; j < texts.Count; j++)
                                                    {
                                                        textlist += texts[j].value;
                                                    }
                                                    queslist += textlist;
                                                }
                                                // Example: "Page2" reduces to the empty string and
                                                // moves on to the field test. "Page 2" leaves a
                                                // space and "Page4" leaves 4, and both deduct 10.
                                                // Any string made only of Page, 1, 2 and 3, such as
                                                // "Page12", passes this step.
                                                if (!queslist.Contains("Page") || queslist.Replace("Page", "").Replace("1", "").Replace("2", "").Replace("3", "") != "")
                                                {
                                                    lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                                }
                                                else
                                                {
                                                    // As in d5001_05, a PAGE field instruction alone is
                                                    // enough. Without it, the text must end with Page
                                                    // followed by digits.
                                                    if (TORSALIONodeHelper.SearchNodeByValue(headNode_t5101_18, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)   //user判斷
                                                    {
                                                        Regex pageRegex = new Regex("Page([0-9]+)$");
                                                        if (!pageRegex.IsMatch(queslist))
                                                        {
                                                            lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        #endregion
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    // Checks the candidate number in footer1.xml. It is compared
                                    // with ClsPublic.TesterID when that is known and otherwise
                                    // accepted at two or more characters.
                                    case "d5101_19":
                                    case "d5201_23":
                                    case "d5301_20":
                                    case "d5401_13":
                                    case "d5501_15":
                                        #region 版面配置(頁尾准考證號碼)
                                        Core.TORSALIONode footNode_t5101_19 = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                        List<Core.TORSALIONode> list_t5101_19_tab = SearchNodesByName(footNode_t5101_19, "w:r");
                                        if (list_t5101_19_tab.Count == 0)
                                        {
                                            lsRI.Add(new ResultInfo("頁面下方未輸入您的准考證號碼", -10, ""));
                                        }
                                        else
                                        {
                                            // The start is the first run with a center positional
                                            // tab or a w:tab, searched in run order.
                                            int list_t5101_19_tabp = -1;
                                            for (int i = 0; i < list_t5101_19_tab.Count; i++)
                                            {

                                                if (SearchNodeByAttrVal(list_t5101_19_tab[i], "w:ptab", "w:alignment", "center") != null)
                                                {
                                                    list_t5101_19_tabp = i;
                                                    break;
                                                }


                                                if (SearchNodeByName(list_t5101_19_tab[i], "w:tab") != null)
                                                {
                                                    list_t5101_19_tabp = i;
                                                    break;
                                                }
                                            }
                                            if (list_t5101_19_tabp == -1)
                                            {
                                                // With no tab, a footer of exactly one run moves on
                                                // to the id comparison if some w:jc in the footer is
                                                // center, and the whole footer text is used. Any
                                                // other footer without a tab deducts 10.
                                                if (list_t5101_19_tab.Count == 1 && SearchNodeByAttrVal(footNode_t5101_19, "w:jc", "w:val", "center") != null)
                                                {
                                                    string queslist = getNodeText(footNode_t5101_19);

                                                    if (ClsPublic.TesterID == "")
                                                    {
                                                        if (queslist.Length < 2)
                                                            lsRI.Add(new ResultInfo("頁面下方未輸入您的准考證號碼", -10, ""));
                                                    }
                                                    else
                                                    {
                                                        if (ClsPublic.TesterID != queslist)
                                                            lsRI.Add(new ResultInfo("您的准考證號碼應輸入【" + ClsPublic.TesterID + "】，實際您輸入：" + queslist, -10, ""));
                                                    }
                                                }
                                                else
                                                {
                                                    lsRI.Add(new ResultInfo("頁面下方未輸入您的准考證號碼", -10, ""));
                                                }

                                            }
                                            else
                                            {
                                                // The end defaults to just past the last run, so the
                                                // loop below includes the final run when no closing
                                                // tab follows.
                                                int tabpwork = list_t5101_19_tab.Count;
                                                for (int i = list_t5101_19_tabp + 1; i < list_t5101_19_tab.Count; i++)
                                                {
                                                    if (SearchNodeByAttrVal(list_t5101_19_tab[i], "w:ptab", "w:alignment", "right") != null)
                                                    {
                                                        tabpwork = i;
                                                        break;
                                                    }

                                                    if (SearchNodeByName(list_t5101_19_tab[i], "w:tab") != null)
                                                    {
                                                        tabpwork = i;
                                                        break;
                                                    }
                                                }
                                                // The id is the text from the center-tab run through
                                                // the run before the next closing tab, or through
                                                // the last run when no closing tab follows.
                                                string queslist = "";
                                                for (int i = list_t5101_19_tabp; i < tabpwork; i++)
                                                {
                                                    List<TORSALIO.Core.TORSALIONode> texts = SearchNodesByName(list_t5101_19_tab[i], "w:t");
                                                    string textlist = "";
                                                    for (int j = 0; j < texts.Count; j++)
                                                    {
                                                        textlist += texts[j].value;
                                                    }
                                                    queslist += textlist;
                                                }

                                                // The comparison is exact, so spaces around the
                                                // number in the footer count as a mismatch.
                                                if (ClsPublic.TesterID == "")
                                                {
                                                    if (queslist.Length < 2)
                                                        lsRI.Add(new ResultInfo("頁面下方未輸入您的准考證號碼", -10, ""));
                                                }
                                                else
                                                {
                                                    if (ClsPublic.TesterID != queslist)
                                                        lsRI.Add(new ResultInfo("您的准考證號碼應輸入【" + ClsPublic.TesterID + "】，實際您輸入：" + queslist, -10, ""));
                                                }
                                            }
                                        }
                                        #endregion
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;

                                    // Content questions for each document are delegated to
                                    // Check_W51 to Check_W55 with the current wNode. That is the
                                    // body node if an earlier question in this loop narrowed it.
                                    case "d5101_02":
                                    case "d5101_03":
                                    case "d5101_04":
                                    case "d5101_05":
                                    case "d5101_06":
                                    case "d5101_07":
                                    case "d5101_08":
                                    case "d5101_09":
                                    case "d5101_10":
                                    case "d5101_11":
                                    case "d5101_12":
                                    case "d5101_13":
                                    case "d5101_14":
                                    case "d5101_15":
                                    case "d5101_16":
                                        List<ResultInfo> result = TORSALIO.SelleVan.Modules.Check5.Check_W51.Check(l.Id, wNode);
                                        foreach (ResultInfo item in result)
                                        {
                                            lsRI.Add(item);
                                        }
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    case "d5201_02":
                                    case "d5201_03":
                                    case "d5201_04":
                                    case "d5201_05":
                                    case "d5201_06":
                                    case "d5201_07":
                                    case "d5201_08":
                                    case "d5201_09":
                                    case "d5201_10":
                                    case "d5201_11":
                                    case "d5201_12":
                                    case "d5201_13":
                                    case "d5201_14":
                                    case "d5201_15":
                                    case "d5201_16":
                                    case "d5201_17":
                                    case "d5201_18":
                                    case "d5201_19":
                                    case "d5201_20":
                                        List<ResultInfo> result1 = TORSALIO.SelleVan.Modules.Check5.Check_W52.Check(l.Id, wNode);
                                        foreach (ResultInfo item in result1)
                                        {
                                            lsRI.Add(item);
                                        }
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    case "d5301_02":
                                    case "d5301_03":
                                    case "d5301_04":
                                    case "d5301_05":
                                    case "d5301_06":
                                    case "d5301_07":
                                    case "d5301_08":
                                    case "d5301_09":
                                    case "d5301_10":
                                    case "d5301_11":
                                    case "d5301_12":
                                    case "d5301_13":
                                    case "d5301_14":
                                    case "d5301_15":
                                    case "d5301_16":
                                    case "d5301_17":
                                        List<ResultInfo> result2 = TORSALIO.SelleVan.Modules.Check5.Check_W53.Check(l.Id, wNode);
                                        foreach (ResultInfo item in result2)
                                        {
                                            lsRI.Add(item);
                                        }
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;

                                    case "d5401_02":
                                    case "d5401_03":
                                    case "d5401_04":
                                    case "d5401_05":
                                    case "d5401_06":
                                    case "d5401_07":
                                    case "d5401_08":
                                    case "d5401_09":
                                    case "d5401_10":
                                    case "d5401_11":
                                        // Check_W54 also receives the chart and relationship
                                        // target resolved before the loop. thChart is null when
                                        // the document has no chart.
                                        List<ResultInfo> result3 = TORSALIO.SelleVan.Modules.Check5.Check_W54.Check(l.Id, wNode, thChart, chartName);
                                        foreach (ResultInfo item in result3)
                                        {
                                            lsRI.Add(item);
                                        }
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;
                                    case "d5501_02":
                                    case "d5501_03":
                                    case "d5501_04":
                                    case "d5501_05":
                                    case "d5501_06":
                                    case "d5501_07":
                                    case "d5501_08":
                                    case "d5501_09":
                                    case "d5501_10":
                                    case "d5501_11":
                                    case "d5501_12":
                                    case "d5501_13":
                                        List<ResultInfo> result4 = TORSALIO.SelleVan.Modules.Check5.Check_W55.Check(l.Id, wNode);
                                        foreach (ResultInfo item in result4)
                                        {
                                            lsRI.Add(item);
                                        }
                                        lsRI = insertQid(l.Id, lsRI);
                                        break;

                                }
                            }
                            catch (Exception ex)
                            {
                                // Same per-question handling as the other loops: -50 with the
                                // exception text, stamped with this id, and the loop continues.
                                lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                                lsRI = insertQid(l.Id, lsRI);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-question try blocks end grading for the step after
                // showing the exception text. Entries already appended stay in lsRI.
                MessageBox.Show(new Form { TopMost = true }, ex.ToString());
            }
        }

        /// <summary>
        /// Concatenates the values of all w:t nodes the search returns under node, in that order,
        /// with nothing between them. Returns "" when there are none, which the label and footer
        /// comparisons then treat as empty text.
        /// </summary>
        private string getNodeText(Core.TORSALIONode node)
        {
            List<Core.TORSALIONode> t = SearchNodesByName(node, "w:t");
            string chk = "";
            for (int i = 0; i < t.Count; i++)
            {
                chk += t[i].value;
            }
            return chk;
        }
        /// <summary>
        /// Returns the field itself, not a copy. The caller sees later appends, and any change the
        /// caller makes affects this instance.
        /// </summary>
        public List<ResultInfo> getResultInfoList()
        {
            return lsRI;
        }
        /// <summary>
        /// Supplies getModuleTmpDirectory, the base for every extraction folder and for resolving
        /// bare file names in checkBeforeClose.
        /// </summary>
        private TORSALIO.Buffer.BufferManager bm = new TORSALIO.Buffer.BufferManager();
        /// <summary>
        /// Accumulates the entries from every grading path. insertQid relies on the unstamped
        /// entries being only those added since the last stamp.
        /// </summary>
        private List<ResultInfo> lsRI = new List<ResultInfo>();
        public Core.TORSALIONode RootNode = null;
    }
}
