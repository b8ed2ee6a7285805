/*
 * Grades a step of an office-skills task by unpacking the candidate's saved workbook or Word
 * document and checking its Office Open XML parts against fixed formatting and content rules. One
 * of the two checkBeforeClose overloads has to run first: it copies or saves the file under a
 * temporary name, unzips it into the module temp directory and points the static
 * TORSALIONodeHelper.DocFileName at it. checkAfterClose then expands the step id into its item ids
 * and parses workbook.xml or document.xml through TORSALIONodeHelper. Each item is either handed
 * to a per-part checker class or checked inline for header, footer, page, font, table and date
 * rules. Every finding becomes a ResultInfo, usually with a negative score; insertQid stamps it
 * with its item id, lsRI collects it, and getResultInfoList hands the list out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TORSALIO.Core;
using TORSALIO.Buffer;
using TORSALIO.Security;
using TORSALIO.Systems.QCreator.Professional;
using TORSALIO.SelleVan.Modules.Check4;

using AxEDOfficeLib;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Implements ICheckEntry. Each instance keeps its findings in lsRI between calls, and no
    /// method here clears that list. Results from two graded runs therefore stay apart only if each
    /// run uses its own instance.
    /// </summary>
    public class Check_4 : TORSALIOObject, ICheckEntry
    {

        /// <summary>
        /// Supplies the module temporary directory. It is the parent of every extraction folder in
        /// this class, and each path that needs it creates it first when it does not yet exist.
        /// </summary>
        BufferManager bm = new BufferManager();
        /// <summary>
        /// Entries are appended in grading order. insertQid later fills in the item id of any entry
        /// whose QuestionId is still empty, so the position of an entry in this list carries no
        /// meaning beyond that order.
        /// </summary>
        List<ResultInfo> lsRI = new List<ResultInfo>();      //紀錄分數與意見回饋
        public TORSALIONode RootNode = null;
        //必須介接的兩個方法

        public void checkBeforeClose(string StepId, string Filename)//傳入欲檢測的題組
        {

            string TmpFileName = Guid.NewGuid().ToString();
            //儲存與解壓縮檔案
            string FileNameReplace = Application.StartupPath + "\\tmp\\" + TmpFileName + Path.GetExtension(Filename);
            // Precondition: the tmp folder under Application.StartupPath must already exist,
            // because File.Copy does not create folders and only the module temp directory is
            // created below. Overwrite is allowed, though a fresh GUID name rarely exists already.
            File.Copy(Filename, FileNameReplace, true);

            if (!Directory.Exists(bm.getModuleTmpDirectory()))
                Directory.CreateDirectory(bm.getModuleTmpDirectory());
            // The name comes from getMD5 of a GUID-based path, so each copy gets its own
            // extraction folder. Repeated checks therefore do not unzip into a folder that an
            // earlier check filled.
            string ExtractDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FileNameReplace) + "\\";

            try
            {
                //以MD5方式儲存於暫存目錄
                DataCryptor.ZipDecompress(FileNameReplace, ExtractDir);
                // Filename is switched to the copy only after extraction succeeds. If unzipping
                // throws, Filename keeps the original path, and DocFileName below is set to that
                // original path.
                Filename = FileNameReplace;
            }
            catch (Exception e3)
            {
                // A new form with TopMost set is used as the owner, so the error box opens above
                // other windows. The exception object is discarded, and execution continues to the
                // DocFileName assignment.
                MessageBox.Show(new Form() { TopMost = true }, "zip解壓失敗!!");
            }
            // DocFileName is shared static state. Every later TORSALIONodeHelper.getNode call
            // reads parts from whichever file was set last.
            TORSALIONodeHelper.DocFileName = Filename;
        }



        /// <summary>
        /// Prepares the document open in the embedded EDOffice control. The document is saved in
        /// place and saved again under a new GUID name in the tmp folder; the control is then
        /// closed, and the file it last reported is unzipped and registered as
        /// TORSALIONodeHelper.DocFileName. StepId picks the branch by letter, without regard to
        /// case. An id containing s or e takes the workbook branch; otherwise an id containing d or
        /// t takes the Word branch. An id with none of these letters does nothing and leaves
        /// DocFileName as it was.
        /// </summary>
        public void checkBeforeClose(string StepId, AxEDOfficeLib.AxEDOffice EDOffice)//傳入欲檢測的元件物件
        {
            // The workbook test runs first. An id holding letters of both kinds, such as one
            // containing both d and e, is therefore handled as a workbook.
            if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))//excel
            {
                EDOffice.Save();

                string strFileName = EDOffice.GetDocumentFullName();

                // The temporary copy always gets an .xlsx extension, whatever the opened
                // document's own format is.
                string TmpFileName = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".xlsx";
                // In this branch an exception from SaveAs is swallowed. The name read back
                // afterwards then decides which file is extracted.
                try
                {
                    EDOffice.SaveAs(TmpFileName);
                }
                catch {
                }

                // The full name is read again after SaveAs. The rest of the branch hashes and
                // extracts this value, not strFileName, which was read before the second save.
                string TmpFilename_edited = EDOffice.GetDocumentFullName();

                if (!Directory.Exists(bm.getModuleTmpDirectory()))
                    Directory.CreateDirectory(bm.getModuleTmpDirectory());

                // The document is closed before its file is hashed and unzipped. From here on the
                // control holds no document.
                EDOffice.CloseDoc();

                // When the reported name is not an existing file, it is treated as a name inside
                // the module temp directory and joined to it with a backslash.
                string strFileName2 = File.Exists(TmpFilename_edited) ? TmpFilename_edited : bm.getModuleTmpDirectory() + "\\" + TmpFilename_edited;
                string ExtractDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(strFileName2) + "\\";
                // Unlike the file overload, DocFileName is set before extraction here. Even when
                // unzipping fails, the helper points at this file and not at one from an earlier
                // call.
                TORSALIONodeHelper.DocFileName = strFileName2;
                try
                {
                    DataCryptor.ZipDecompress(strFileName2, ExtractDir);
                }
                catch (Exception e3)
                {
                    // The failure is only reported. checkAfterClose will still read whatever
                    // DocFileName points at.
                    MessageBox.Show(new Form() { TopMost = true }, "zip解壓失敗!!");
                }
            }
            else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))//Word
            {
                // Same sequence as the workbook branch, but the copy gets a .docx extension and
                // SaveAs has no guard around it. A SaveAs exception therefore leaves this method
                // before CloseDoc, and DocFileName is not updated.
                EDOffice.Save();
                string strFileName = EDOffice.GetDocumentFullName();

                string TmpFileName = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".docx";
                EDOffice.SaveAs(TmpFileName);

                string TmpFilename_edited = EDOffice.GetDocumentFullName();

                if (!Directory.Exists(bm.getModuleTmpDirectory()))
                    Directory.CreateDirectory(bm.getModuleTmpDirectory());

                EDOffice.CloseDoc();

                // Same fallback as the workbook branch: a reported name that is not an existing
                // file is looked up inside the module temp directory.
                string strFileName2 = File.Exists(TmpFilename_edited) ? TmpFilename_edited : bm.getModuleTmpDirectory() + "\\" + TmpFilename_edited;
                string ExtractDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(strFileName2) + "\\";
                // The Word branch also sets DocFileName before unzipping, so the Word part readers
                // in checkAfterClose open this file's package.
                TORSALIONodeHelper.DocFileName = strFileName2;

                try
                {
                    DataCryptor.ZipDecompress(strFileName2, ExtractDir);
                }
                catch (Exception e3)
                {
                    MessageBox.Show(new Form() { TopMost = true }, "zip解壓失敗!!");
                }
            }
        }

        /// <summary>
        /// Stamps the given item id onto every entry whose QuestionId is still an empty string,
        /// then returns the same list it changed. Because lsRI accumulates across items, each case
        /// calls this right after appending its own entries. For example, with entries A(s4101_01),
        /// B('') and C('') and the id s4101_02, B and C become s4101_02 while A keeps its id. A
        /// null QuestionId is not equal to "" and is left untouched.
        /// </summary>
        private List<ResultInfo> insertQid(string id, List<ResultInfo> ri)
        {
            for (int i = 0; i < ri.Count; i++)
            {
                if (ri[i].QuestionId == "") ri[i].QuestionId = id;
            }
            return ri;
        }

        /// <summary>
        /// Grades whatever DocFileName points at for the given step.
        /// ProQuestionExtractor.getfullScriptId expands StepId into the item ids to check, and each
        /// id is dispatched in order. The whole body sits in a try whose catch shows the exception
        /// in a topmost message box. A failure outside the per-item guards therefore ends grading
        /// of the remaining items without reaching the caller.
        /// </summary>
        public void checkAfterClose(string StepId)//書出結果
        {
			try {
            string StepText = "";
            // Item ids that the switches below do not list add no entries and are never stamped.
            // The result list only ever grows from listed ids.
            List<ListItem> EXsSMSID = ProQuestionExtractor.getfullScriptId(StepId);
            // The same letter tests as the EDOffice overload pick workbook or Word parsing. The
            // inner switches then compare StepId exactly and case-sensitively, so an id that
            // passes a letter test but matches no case adds nothing.
            if (StepId.ToLower().Contains("s") || StepId.ToLower().Contains("e"))//excel
            {
                // workbook.xml is parsed once per call, and each part's sheet or chart is then
                // looked up in it by name.
                TORSALIONode node_wb = TORSALIONodeHelper.getNode("xl\\workbook.xml", "workbook");
                switch (StepId)
                {
                    // Step E4 grades every workbook part in one pass. Each item id picks the sheet
                    // or chart of its part, and that lookup is repeated for every item rather than
                    // done once per part.
                    case "E4":
                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            // Each item is guarded on its own. If its checker throws, one entry
                            // carrying the exception text and a score of -50 is added and stamped
                            // with that item's id, and the loop continues with the next item.
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "s4101_01":
                                    case "s4101_02":
                                    case "s4101_03":
                                    case "s4101_04":
                                    case "s4101_05":
                                    case "s4101_06":
                                    case "s4101_07":
                                    case "s4101_08":
                                    case "s4101_09":
                                    case "s4101_10":
                                    case "s4101_11":
                                    case "s4101_12":
                                    case "s4101_13":
                                    case "s4101_14":
                                    case "s4101_15":
                                    case "s4101_16":
                                    case "s4101_17":
                                    case "s4101_18":
                                        // s4101 items get the sheet named 4-1-OK. Check_S41
                                        // receives the item id together with that node and returns
                                        // its own list of findings.
                                        TORSALIONode snode = TORSALIONodeHelper.SearchSheetbyname(node_wb, "4-1-OK");
                                        List<ResultInfo> riS41                  = TORSALIO.SelleVan.Modules.Check4.Check_S41.Check(EXsSMSID[i].Id, snode);
                                        foreach (ResultInfo r in riS41)         lsRI.Add(r);
                                        // Stamping right after the append gives the id only to
                                        // entries this item added, because the earlier items'
                                        // entries are already stamped.
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); 
                                        break;
                                    case "s4201_01":
                                    case "s4201_02":
                                    case "s4201_03":
                                    case "s4201_04":
                                    case "s4201_05":
                                    case "s4201_06":
                                    case "s4201_07":
                                        // s4201 items get the sheet named 4-2-OK and go to
                                        // Check_S42 together with the item id.
                                        TORSALIONode snode2                        = TORSALIONodeHelper.SearchSheetbyname(node_wb, "4-2-OK");
                                        List<ResultInfo> riS42                  = TORSALIO.SelleVan.Modules.Check4.Check_S42.Check(EXsSMSID[i].Id, snode2);
                                        foreach (ResultInfo r in riS42)         lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); 
                                        break;
                                    // s4301_99 is grouped with the numbered items and goes to the
                                    // same chart checker.
                                    case "s4301_99":
                                    case "s4301_01":
                                    case "s4301_02":
                                    case "s4301_03":
                                    case "s4301_04":
                                    case "s4301_05":
                                    case "s4301_06":
                                    case "s4301_07":
                                    case "s4301_08":
                                    case "s4301_09":
                                        // Parts 4-3 and 4-5 use SearchChartbyname instead of
                                        // SearchSheetbyname, so their checkers receive a chart
                                        // node named 4-3-OK or 4-5-OK rather than a worksheet.
                                        TORSALIONode snode3                        = TORSALIONodeHelper.SearchChartbyname(node_wb, "4-3-OK");
                                        List<ResultInfo> riS43                  = TORSALIO.SelleVan.Modules.Check4.Check_S43.Check(EXsSMSID[i].Id, snode3);
                                        foreach (ResultInfo r in riS43)         lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "s4401_01":
                                    case "s4401_02":
                                    case "s4401_03":
                                    case "s4401_04":
                                    case "s4401_05":
                                    case "s4401_06":
                                    case "s4401_07":
                                    case "s4401_08":
                                        // s4401 items get the sheet named 4-4-OK and go to
                                        // Check_S44.
                                        TORSALIONode snode4                        = TORSALIONodeHelper.SearchSheetbyname(node_wb, "4-4-OK");
                                        List<ResultInfo> riS44                  = TORSALIO.SelleVan.Modules.Check4.Check_S44.Check(EXsSMSID[i].Id, snode4);
                                        foreach (ResultInfo r in riS44)         lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "s4501_99":
                                    case "s4501_01":
                                    case "s4501_02":
                                        // s4501 items, including s4501_99, get the chart named
                                        // 4-5-OK and go to Check_S45.
                                        TORSALIONode snode5                        = TORSALIONodeHelper.SearchChartbyname(node_wb, "4-5-OK");
                                        List<ResultInfo> riS45                  = TORSALIO.SelleVan.Modules.Check4.Check_S45.Check(EXsSMSID[i].Id, snode5);
                                        foreach (ResultInfo r in riS45)         lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                    // Single-part steps look their sheet or chart up once, before the loop, and
                    // pass the same node to every item of that part.
                    case "S4001":
                        // Step S4001 grades the 4-0-OK sheet through Check_S40. The node may be
                        // null if no sheet has that name, and Check_S40 still receives it.
                        TORSALIONode sheet40 = TORSALIONodeHelper.SearchSheetbyname(node_wb, "4-0-OK");
                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "s4001_01":
                                    case "s4001_02":
                                    case "s4001_03":
                                    case "s4001_04":
                                    case "s4001_05":
                                    case "s4001_06":
                                    case "s4001_07":
                                    case "s4001_08":
                                        List<ResultInfo> riS41                  = TORSALIO.SelleVan.Modules.Check4.Check_S40.Check(EXsSMSID[i].Id, sheet40);
                                        foreach (ResultInfo r in riS41)         lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); 
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                    // Step S4101 uses the 4-1-OK sheet for every s4101 item.
                    case "S4101":
                        TORSALIONode sheet41 = TORSALIONodeHelper.SearchSheetbyname(node_wb, "4-1-OK");
                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "s4101_01":
                                    case "s4101_02":
                                    case "s4101_03":
                                    case "s4101_04":
                                    case "s4101_05":
                                    case "s4101_06":
                                    case "s4101_07":
                                    case "s4101_08":
                                    case "s4101_09":
                                    case "s4101_10":
                                    case "s4101_11":
                                    case "s4101_12":
                                    case "s4101_13":
                                    case "s4101_14":
                                    case "s4101_15":
                                    case "s4101_16":
                                    case "s4101_17":
                                    case "s4101_18":
                                        List<ResultInfo> riS41                  = TORSALIO.SelleVan.Modules.Check4.Check_S41.Check(EXsSMSID[i].Id, sheet41);
                                        foreach (ResultInfo r in riS41)         lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); 
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                    // Step S4201 uses the 4-2-OK sheet for every s4201 item.
                    case "S4201":
                        TORSALIONode sheet42 = TORSALIONodeHelper.SearchSheetbyname(node_wb, "4-2-OK");
                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "s4201_01":
                                    case "s4201_02":
                                    case "s4201_03":
                                    case "s4201_04":
                                    case "s4201_05":
                                    case "s4201_06":
                                    case "s4201_07":
                                        List<ResultInfo> riS42 = TORSALIO.SelleVan.Modules.Check4.Check_S42.Check(EXsSMSID[i].Id, sheet42);
                                        foreach (ResultInfo r in riS42) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                    // Step S4301 uses the chart named 4-3-OK, found with SearchChartbyname.
                    case "S4301":
                        TORSALIONode chart43 = TORSALIONodeHelper.SearchChartbyname(node_wb, "4-3-OK");
                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "s4301_99":
                                    case "s4301_01":
                                    case "s4301_02":
                                    case "s4301_03":
                                    case "s4301_04":
                                    case "s4301_05":
                                    case "s4301_06":
                                    case "s4301_07":
                                    case "s4301_08":
                                    case "s4301_09":
                                        List<ResultInfo> riS43 = TORSALIO.SelleVan.Modules.Check4.Check_S43.Check(EXsSMSID[i].Id, chart43);
                                        foreach (ResultInfo r in riS43) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                    // Step S4401 uses the 4-4-OK sheet for every s4401 item.
                    case "S4401":
                        TORSALIONode sheet44 = TORSALIONodeHelper.SearchSheetbyname(node_wb, "4-4-OK");
                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "s4401_01":
                                    case "s4401_02":
                                    case "s4401_03":
                                    case "s4401_04":
                                    case "s4401_05":
                                    case "s4401_06":
                                    case "s4401_07":
                                    case "s4401_08":
                                        List<ResultInfo> riS44 = TORSALIO.SelleVan.Modules.Check4.Check_S44.Check(EXsSMSID[i].Id, sheet44);
                                        foreach (ResultInfo r in riS44) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                    // Step S4501 uses the chart named 4-5-OK for every s4501 item.
                    case "S4501":
                        TORSALIONode chart45 = TORSALIONodeHelper.SearchChartbyname(node_wb, "4-5-OK");
                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "s4501_99":
                                    case "s4501_01":
                                    case "s4501_02":
                                        List<ResultInfo> riS45 = TORSALIO.SelleVan.Modules.Check4.Check_S45.Check(EXsSMSID[i].Id, chart45);
                                        foreach (ResultInfo r in riS45) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                }
            }
            else if (StepId.ToLower().Contains("d") || StepId.ToLower().Contains("t"))//Word
            {
                // document.xml is parsed from the current DocFileName. For step D4001 this is only
                // a starting value, because each item reloads root file by file.
                TORSALIONode root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document");
                switch (StepId)
                {
                    // Step D4001 grades five separate files, 4-1.docx to 4-5.docx, taken from a
                    // fixed completion folder on drive C instead of from DocFileName. Files holds
                    // one slot per expected name. A slot stays empty when its file was not found
                    // or could not be unzipped, and every item below treats an empty slot as
                    // missing.
                    case "D4001":
                        List<string> Files = new List<string>();
                        // Five empty slots are created up front, so a match can be stored at
                        // Files[j], where j is the index of the expected name it matched.
                        for (int i = 0; i < 5; i++) Files.Add("");
                        if (Directory.Exists("C:\\完成檔案\\"))
                        {
                            string[] files = Directory.GetFiles("C:\\完成檔案\\");
                            string[] names = new string[] { "C:\\完成檔案\\4-1.docx", "C:\\完成檔案\\4-2.docx", "C:\\完成檔案\\4-3.docx", "C:\\完成檔案\\4-4.docx", "C:\\完成檔案\\4-5.docx" };
                            // Every file in the folder is compared with every expected full path
                            // using Contains, and the inner loop stops at the first match. The
                            // comparison is case-sensitive, so a file saved as 4-1.DOCX leaves
                            // slot 0 empty.
                            for (int i = 0; i < files.Count(); i++)
                            {
                                for (int j = 0; j < names.Count(); j++)
                                {
                                    if (files[i].Contains(names[j]))
                                    {
                                        // Each match is copied under a GUID .docx name and
                                        // unzipped the same way as in checkBeforeClose. The slot
                                        // receives the copy's path only after extraction succeeds.
                                        string TmpFileName = Guid.NewGuid().ToString();
                                        //儲存與解壓縮檔案
                                        string FileNameReplace = Application.StartupPath + "\\tmp\\" + TmpFileName + ".docx";
                                        File.Copy(files[i], FileNameReplace, true);

                                        if (!Directory.Exists(bm.getModuleTmpDirectory()))
                                            Directory.CreateDirectory(bm.getModuleTmpDirectory());
                                        string ExtractDir = bm.getModuleTmpDirectory() + DataCryptor.getMD5(FileNameReplace) + "\\";

                                        try
                                        {
                                            //以MD5方式儲存於暫存目錄
                                            DataCryptor.ZipDecompress(FileNameReplace, ExtractDir);
                                            Files[j] = FileNameReplace;
                                        }
                                        catch (Exception e3)
                                        {
                                            MessageBox.Show(new Form() { TopMost = true }, "zip解壓失敗!!");
                                        }
                                        // break leaves only the inner loop, even when extraction
                                        // failed, so a file is never tried against another
                                        // expected name.
                                        break;
                                    }
                                }
                            }
                        }

                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    // Each empty slot costs -100, one entry per file. With two of
                                    // the five files missing, this item records two entries
                                    // totalling -200.
                                    case "d4001_01":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            switch (j)
                                            {
                                                case 0: if (Files[j] == "") lsRI.Add(new ResultInfo("找不到4-1.docx", -100, "")); break;
                                                case 1: if (Files[j] == "") lsRI.Add(new ResultInfo("找不到4-2.docx", -100, "")); break;
                                                case 2: if (Files[j] == "") lsRI.Add(new ResultInfo("找不到4-3.docx", -100, "")); break;
                                                case 3: if (Files[j] == "") lsRI.Add(new ResultInfo("找不到4-4.docx", -100, "")); break;
                                                case 4: if (Files[j] == "") lsRI.Add(new ResultInfo("找不到4-5.docx", -100, "")); break;
                                            }
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4001_02":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            string header = "";
                                            switch (j)
                                            {
                                                // For a present file, DocFileName is pointed at its
                                                // copy before document.xml is parsed, because
                                                // getNode reads from whatever DocFileName holds. A
                                                // missing file sets root to null, which the test
                                                // below reports. After the loop, DocFileName stays
                                                // on the last present file, and later items and
                                                // later calls read from it.
                                                case 0: header = "4-1.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 1: header = "4-2.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 2: header = "4-3.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 3: header = "4-4.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 4: header = "4-5.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                            }
                                            // A root with no subnodes is treated like a missing
                                            // file and gets the same -20 entry.
                                            if (root != null && root.subnodes.Count > 0)
                                            {
                                                // Margins start at 100 cm and the size at 0. A
                                                // document without pgMar or pgSz therefore fails the
                                                // A4 and 3 cm tests rather than passing by default.
                                                double i_MarginLeft = 100, i_MarginRight = 100, i_MarginTop = 100, i_MarginBottom = 100;
                                                double i_Width = 0.0, i_Height = 0.0;
                                                // root now refers to w:body. The next iteration
                                                // reloads it from the next file, so the narrowing
                                                // does not carry over between files.
                                                root = SearchNodeByName(root, "w:body");
                                                // Only direct children of w:body named w:sectPr are
                                                // read. When there are several, the values of the
                                                // last one overwrite those of earlier ones.
                                                for (int l = 0; l < root.subnodes.Count; l++)
                                                {
                                                    if (root.subnodes[l].name == "w:sectPr")
                                                    {
                                                        TORSALIONode pgMar = SearchNodeByName(root.subnodes[l], "w:pgMar");
                                                        if (pgMar != null)
                                                        {
                                                            TORSALIOAttribute Left = pgMar.attributes.Find(pgMar.ByAttrName("w:left"));
                                                            TORSALIOAttribute Right = pgMar.attributes.Find(pgMar.ByAttrName("w:right"));
                                                            TORSALIOAttribute Top = pgMar.attributes.Find(pgMar.ByAttrName("w:top"));
                                                            TORSALIOAttribute Bottom = pgMar.attributes.Find(pgMar.ByAttrName("w:bottom"));
                                                            // Page measurements are stored in twentieths of a
                                                            // point, and dividing by 567 converts them to
                                                            // centimetres, at about 567 per cm. For example,
                                                            // w:left 1701 gives 1701 / 567 = 3.0 cm, which
                                                            // passes the 0.1 cm tolerance below.
                                                            if (Left != null) i_MarginLeft = Convert.ToDouble(Left.value) / 567;
                                                            if (Right != null) i_MarginRight = Convert.ToDouble(Right.value) / 567;
                                                            if (Top != null) i_MarginTop = Convert.ToDouble(Top.value) / 567;
                                                            if (Bottom != null) i_MarginBottom = Convert.ToDouble(Bottom.value) / 567;
                                                        }
                                                        TORSALIONode pgSz = SearchNodeByName(root.subnodes[l], "w:pgSz");
                                                        if (pgSz != null)
                                                        {
                                                            TORSALIOAttribute Width = pgSz.attributes.Find(pgSz.ByAttrName("w:w"));
                                                            TORSALIOAttribute Height = pgSz.attributes.Find(pgSz.ByAttrName("w:h"));
                                                            // An A4 portrait page of 11906 by 16838 gives about
                                                            // 20.998 by 29.697 cm, and both values fall within
                                                            // 0.1 of the targets.
                                                            if (Width != null) i_Width = Convert.ToDouble(Width.value) / 567;
                                                            if (Height != null) i_Height = Convert.ToDouble(Height.value) / 567;
                                                        }
                                                    }
                                                }
                                                // Width and height are each accepted as 21.0 or 29.7
                                                // cm, within 0.1, so A4 passes in either
                                                // orientation. Each dimension is tested on its own.
                                                if (!(Math.Abs(i_Width - 21.0) < 0.1 || Math.Abs(i_Width - 29.7) < 0.1) || !(Math.Abs(i_Height - 29.7) < 0.1 || Math.Abs(i_Height - 21.0) < 0.1))
                                                    lsRI.Add(new ResultInfo(header + " 檔案 未設定紙張為 A4 格式", -20, ""));
                                                // Each margin is tested separately, so a file with
                                                // all four margins wrong collects four -20 entries
                                                // in addition to any paper-size entry.
                                                if (Math.Abs(i_MarginTop - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(header + " 檔案 未設定頁面內文之上邊界為3 公分", -20, ""));
                                                if (Math.Abs(i_MarginBottom - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(header + " 檔案 未設定頁面內文之下邊界為3 公分", -20, ""));
                                                if (Math.Abs(i_MarginLeft - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(header + " 檔案 未設定頁面內文之左邊界為3 公分", -20, ""));
                                                if (Math.Abs(i_MarginRight - 3) >= 0.1)
                                                    lsRI.Add(new ResultInfo(header + " 檔案 未設定頁面內文之右邊界為3 公分", -20, ""));
                                            }
                                            else
                                                lsRI.Add(new ResultInfo("找不到" + header, -20, ""));
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4001_03":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            string header = "";
                                            switch (j)
                                            {
                                                case 0: header = "4-1.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 1: header = "4-2.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 2: header = "4-3.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 3: header = "4-4.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 4: header = "4-5.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                            }
                                            if (root != null && root.subnodes.Count > 0)
                                            {
                                                int i_fail = 0;

                                                // Every w:rFonts in the document is tested. A
                                                // w:eastAsia value that does not contain 細明體 and a
                                                // w:ascii value that does not contain Times each
                                                // count as one failure; missing attributes count
                                                // nothing. Three runs with a wrong East Asian font
                                                // and one run with a wrong ASCII font give i_fail 4
                                                // and one entry scoring -80.
                                                List<TORSALIONode> rFonts = SearchNodesByName(root, "w:rFonts");
                                                for (int k = 0; k < rFonts.Count; k++)
                                                {
                                                    TORSALIOAttribute eastasia = rFonts[k].attributes.Find(rFonts[k].ByAttrName("w:eastAsia"));
                                                    TORSALIOAttribute ascii = rFonts[k].attributes.Find(rFonts[k].ByAttrName("w:ascii"));
                                                    if (eastasia != null && !eastasia.value.Contains("細明體")) i_fail++;
                                                    if (ascii != null && !ascii.value.Contains("Times")) i_fail++;
                                                }
                                                if (i_fail > 0) lsRI.Add(new ResultInfo(header + "內容共找到 " + i_fail + " 筆字型錯誤", -20 * i_fail, ""));
                                                // The counter is reset so that chart title failures
                                                // are counted apart from the body fonts.
                                                i_fail = 0;

                                                TORSALIONode chartNode = SearchNodeByName(root, "c:chart");
                                                TORSALIONode chartDoc = null;
                                                string chartPath = "";
                                                if (chartNode != null)
                                                {
                                                    // The first c:chart element's r:id is looked up
                                                    // among the Relationship entries of
                                                    // word/_rels/document.xml.rels. That entry's Target,
                                                    // a path relative to the word folder, names the
                                                    // chart part whose c:chartSpace root is then loaded
                                                    // from the same package.
                                                    string RID = chartNode.attributes.Find(chartNode.ByAttrName("r:id")).value;
                                                    TORSALIONode rels = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                                                    chartNode = SearchNodeByAttrVal(rels, "Relationship", "Id", RID);
                                                    chartPath = chartNode.attributes.Find(chartNode.ByAttrName("Target")).value;
                                                    chartNode = TORSALIONodeHelper.getNode("word\\" + chartPath, "c:chartSpace");
                                                    chartDoc = chartNode;
                                                }

                                                // A chart title fails if any a:latin typeface inside
                                                // it lacks 細明體. The title gets a single -20 entry
                                                // however many runs fail, and a document without a
                                                // chart or title skips this test.
                                                if (chartNode != null && SearchNodeByName(chartNode, "c:title") != null)
                                                {
                                                    TORSALIONode Item = SearchNodeByName(chartNode, "c:title");
                                                    rFonts = SearchNodesByName(Item, "a:latin");
                                                    for (int k = 0; k < rFonts.Count; k++)
                                                    {
                                                        TORSALIOAttribute typeface = rFonts[k].attributes.Find(rFonts[k].ByAttrName("typeface"));
                                                        if (typeface != null && !typeface.value.Contains("細明體")) i_fail++;
                                                    }
                                                    if (i_fail > 0) lsRI.Add(new ResultInfo(header + "圖表標題應為：新細明體或細明體", -20, ""));
                                                }
                                            }
                                            else
                                                lsRI.Add(new ResultInfo("找不到" + header, -20, ""));
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;

                                    case "d4001_04":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            string header = "";
                                            switch (j)
                                            {
                                                case 0: header = "4-1.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 1: header = "4-2.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 2: header = "4-3.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 3: header = "4-4.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 4: header = "4-5.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                            }
                                            if (root != null && root.subnodes.Count > 0)
                                            {
                                                // For the border check, root is narrowed to w:body,
                                                // and header1.xml is read afterwards from the same
                                                // DocFileName.
                                                root = SearchNodeByName(root, "w:body");
                                                for (int l = 0; l < root.subnodes.Count; l++)
                                                {
                                                    if (root.subnodes[l].name == "w:sectPr")
                                                    {
                                                        TORSALIONode Header = SearchNodeByName(root.subnodes[l], "w:pgBorders");
                                                        // Each w:sectPr must have a w:pgBorders whose top
                                                        // border is a single line with w:space 0 and w:sz 8.
                                                        // Border widths are in eighths of a point, so 8 is 1
                                                        // point.
                                                        if (!(Header != null && SearchNodeByAttrVal(Header, "w:top", "w:val", "single") != null &&
                                                            SearchNodeByAttrVal(Header, "w:top", "w:space", "0") != null) ||
                                                            SearchNodeByAttrVal(Header, "w:top", "w:sz", "8") == null)
                                                            lsRI.Add(new ResultInfo(header + "未於頁首設定一條1點之橫線與本文間相隔", -20, ""));
                                                        // The bottom border is tested the same way and gets
                                                        // its own -20 entry.
                                                        if (!(Header != null && SearchNodeByAttrVal(Header, "w:bottom", "w:val", "single") != null &&
                                                            SearchNodeByAttrVal(Header, "w:bottom", "w:space", "0") != null) ||
                                                            SearchNodeByAttrVal(Header, "w:bottom", "w:sz", "8") == null)
                                                            lsRI.Add(new ResultInfo(header + "未於頁尾設定一條1點之橫線與本文間相隔", -20, ""));
                                                    }
                                                }
                                                // Header and footer parts are read by the fixed
                                                // names header1.xml and footer1.xml from the current
                                                // DocFileName, which was set above to this file's
                                                // copy.
                                                TORSALIONode node_hdr = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                                List<TORSALIONode> text = SearchNodesByName(node_hdr, "w:r");
                                                if (text.Count == 0)
                                                    lsRI.Add(new ResultInfo(header + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                else
                                                {
                                                    // TabIndex marks the first run holding a centre or
                                                    // right positional tab (w:ptab) or an ordinary
                                                    // w:tab. The runs before it form the left part of
                                                    // the header.
                                                    int TabIndex = -1;
                                                    for (int k = 0; k < text.Count; k++)
                                                    {
                                                        if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "center") != null ||
                                                           SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                        {
                                                            TabIndex = k;
                                                            break;
                                                        }
                                                        else if (SearchNodeByName(text[k], "w:tab") != null)
                                                        {
                                                            TabIndex = k;
                                                            break;
                                                        }
                                                    }
                                                    // When no tab is found, every run counts as the left
                                                    // part of the header.
                                                    if (TabIndex == -1) TabIndex = text.Count;
                                                    if (TabIndex == -1)
                                                        lsRI.Add(new ResultInfo(header + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                    else
                                                    {
                                                        // The left part passes the border test if any run
                                                        // has a single w:bdr. It passes the shading test if
                                                        // any run has pct15 shading or a lightGray
                                                        // highlight. One matching run is enough for each.
                                                        bool Style_Border = false;
                                                        bool Style_Highlight = false;
                                                        int fail_1 = 0, fail_2 = 0;
                                                        string content = "";
                                                        for (int k = 0; k < TabIndex; k++)
                                                        {
                                                            content += this.getNodeText(text[k]);
                                                            if (SearchNodeByAttrVal(text[k], "w:bdr", "w:val", "single") != null)
                                                                Style_Border = true;
                                                            if (SearchNodeByAttrVal(text[k], "w:shd", "w:val", "pct15") != null ||
                                                                SearchNodeByAttrVal(text[k], "w:highlight", "w:val", "lightGray") != null)
                                                                Style_Highlight = true;

                                                            TORSALIONode RFonts = SearchNodeByName(text[k], "w:rFonts");

                                                            if (RFonts != null)
                                                            {
                                                                TORSALIOAttribute eastasia = RFonts.attributes.Find(RFonts.ByAttrName("w:eastAsia"));
                                                                TORSALIOAttribute ascii = RFonts.attributes.Find(RFonts.ByAttrName("w:ascii"));
                                                                if (eastasia != null && !eastasia.value.Contains("細明體")) fail_1++;
                                                                if (ascii != null && !ascii.value.Contains("Times")) fail_1++;
                                                            }
                                                            TORSALIONode Itzes = SearchNodeByName(text[k], "w:sz");
                                                            if (Itzes != null)
                                                            {
                                                                TORSALIOAttribute Val = Itzes.attributes.Find(Itzes.ByAttrName("w:val"));
                                                                // w:sz is in half-points, so 20 means 10-point text.
                                                                // Runs without w:sz, or without its w:val, are not
                                                                // counted.
                                                                if (Val != null && Val.value != "20") fail_2++;
                                                            }
                                                        }
                                                        // In this item each kind of failure costs a flat
                                                        // -20, however many runs fail.
                                                        if (fail_1 > 0) lsRI.Add(new ResultInfo(header + "頁首左邊共找到 " + fail_1 + " 筆字型錯誤內容", -20, ""));
                                                        if (fail_2 > 0) lsRI.Add(new ResultInfo(header + "頁首左邊共找到 " + fail_2 + " 筆文字大小錯誤內容", -20, ""));
                                                        if (!Style_Border)
                                                            lsRI.Add(new ResultInfo(header + "頁首左邊未加上框線", -20, ""));
                                                        if (!Style_Highlight)
                                                            lsRI.Add(new ResultInfo(header + "頁首左邊未加上灰色網底", -20, ""));

                                                        // The joined left text must equal the label for the
                                                        // file's slot exactly, so an extra space or any
                                                        // other character fails. Slot 0 expects the first
                                                        // label and slot 4 the fifth.
                                                        switch (j)
                                                        {
                                                            case 0:
                                                                if (content != "題組四附件一")
                                                                    lsRI.Add(new ResultInfo(header + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;
                                                            case 1:
                                                                if (content != "題組四附件二")
                                                                    lsRI.Add(new ResultInfo(header + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;
                                                            case 2:
                                                                if (content != "題組四附件三")
                                                                    lsRI.Add(new ResultInfo(header + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;
                                                            case 3:
                                                                if (content != "題組四附件四")
                                                                    lsRI.Add(new ResultInfo(header + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;
                                                            case 4:
                                                                if (content != "題組四附件五")
                                                                    lsRI.Add(new ResultInfo(header + "頁首左邊之題組及附件編號不正確", -20, ""));
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                                lsRI.Add(new ResultInfo("找不到" + header, -20, ""));
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4001_05":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            // Page numbering is checked here only for slots 0, 2,
                                            // 3 and 4, that is 4-1, 4-3, 4-4 and 4-5. Slot 1, 4-2,
                                            // is checked by d4001_06, which expects a different
                                            // page label.
                                            if (j == 0 || j == 2 || j == 3 || j == 4)
                                            {
                                                string header = "";
                                                switch (j)
                                                {
                                                    case 0: header = "4-1.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 1: header = "4-2.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 2: header = "4-3.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 3: header = "4-4.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 4: header = "4-5.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                }
                                                if (root != null && root.subnodes.Count > 0)
                                                {
                                                    // The footer comes from footer1.xml of the file just
                                                    // loaded. With no w:r runs, the file gets one -10
                                                    // entry and no further footer checks.
                                                    TORSALIONode footer = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIONode> text = SearchNodesByName(footer, "w:r");
                                                    if (text.Count == 0)
                                                        lsRI.Add(new ResultInfo(header + "找不到頁尾", -10, ""));
                                                    else
                                                    {
                                                        // TabIndex_b is the first tab run, found the same
                                                        // way as in the header check. The runs before it are
                                                        // the text at the bottom left of the page.
                                                        int TabIndex_b = -1;
                                                        string content = "";
                                                        for (int k = 0; k < text.Count; k++)
                                                        {
                                                            if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "center") != null ||
                                                               SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                TabIndex_b = k;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(text[k], "w:tab") != null)
                                                            {
                                                                TabIndex_b = k;
                                                                break;
                                                            }
                                                        }
                                                        if (TabIndex_b == -1) lsRI.Add(new ResultInfo(header + "【頁面左下方】格式不正確", -10, ""));
                                                        else
                                                        {
                                                            int fail = 0;
                                                            for (int k = 0; k < TabIndex_b; k++)
                                                            {
                                                                content += this.getNodeText(text[k]);
                                                                // Only the first run is measured, and its text must
                                                                // hold 1 to 4 characters. A first run with 5
                                                                // characters, or with no w:t text at all, counts as
                                                                // one failure.
                                                                if (k == 0)
                                                                    if (getNodeText(text[k]).Length == 0 || getNodeText(text[k]).Length > 4) fail++;
                                                            }
                                                            if (fail > 0) lsRI.Add(new ResultInfo(header + "【頁面左下方】格式不正確", -10, ""));
                                                        }

                                                        // TabIndex_r is the last run with a right positional
                                                        // tab or an ordinary w:tab, because this loop does
                                                        // not break. The runs from it to the end make up the
                                                        // page number part. With runs [text, tab, field,
                                                        // '1'], TabIndex_r is 1 and the content is the w:t
                                                        // text of runs 1 to 3.
                                                        int TabIndex_r = -1;
                                                        for (int k = 0; k < text.Count; k++)
                                                        {
                                                            if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                TabIndex_r = k;
                                                            }
                                                            else if (SearchNodeByName(text[k], "w:tab") != null)
                                                            {
                                                                TabIndex_r = k;
                                                            }
                                                        }
                                                        if (TabIndex_r == -1) lsRI.Add(new ResultInfo(header + "【頁碼】格式不正確", -10, ""));
                                                        else
                                                        {
                                                            int fail_1 = 0, fail_2 = 0;
                                                            content = "";
                                                            for (int k = TabIndex_r; k < text.Count; k++)
                                                            {
                                                                // Text is gathered directly from the w:t nodes, and
                                                                // the run that holds the tab is included in the
                                                                // content.
                                                                List<TORSALIONode> val = SearchNodesByName(text[k], "w:t");
                                                                string temp = "";
                                                                for (int v = 0; v < val.Count; v++)
                                                                {
                                                                    temp += val[v].value;
                                                                }
                                                                content += temp;
                                                                TORSALIONode RFonts = SearchNodeByName(text[k], "w:rFonts");
                                                                if (RFonts != null)
                                                                {
                                                                    TORSALIOAttribute eastasia = RFonts.attributes.Find(RFonts.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute ascii = RFonts.attributes.Find(RFonts.ByAttrName("w:ascii"));
                                                                    if (eastasia != null && !eastasia.value.Contains("細明體")) fail_1++;
                                                                    if (ascii != null && !ascii.value.Contains("Times")) fail_1++;
                                                                }
                                                                TORSALIONode Itzes = SearchNodeByName(text[k], "w:sz");
                                                                if (Itzes != null)
                                                                {
                                                                    TORSALIOAttribute Val = Itzes.attributes.Find(Itzes.ByAttrName("w:val"));
                                                                    if (Val != null && Val.value != "20") fail_2++;
                                                                }
                                                            }
                                                            // Here the deduction scales with the count, so three
                                                            // font failures give -30.
                                                            if (fail_1 > 0) lsRI.Add(new ResultInfo(header + "頁首右邊共找到 " + fail_1 + " 筆字型錯誤內容", -10 * fail_1, ""));
                                                            if (fail_2 > 0) lsRI.Add(new ResultInfo(header + "頁首右邊共找到 " + fail_2 + " 筆文字大小錯誤內容", -10 * fail_2, ""));

                                                            // The page text must be exactly 1 or 2. When it is,
                                                            // the footer is also searched for a w:instrText
                                                            // whose value is the PAGE field code with exactly
                                                            // three spaces before the switch, so other spacing
                                                            // does not match. If none is found, the content must
                                                            // end in Page followed by digits, or a -10 entry is
                                                            // added.
                                                            if (content != "1" && content != "2")
                                                                lsRI.Add(new ResultInfo(header + "【頁碼】格式不正確", -10, ""));
                                                            else
                                                            {
                                                                if (TORSALIONodeHelper.SearchNodeByValue(footer, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                                {
                                                                    Regex r = new Regex("Page([0-9]+)$");
                                                                    if (!r.IsMatch(content))
                                                                    {
                                                                        lsRI.Add(new ResultInfo(header + "【頁碼】格式不正確", -10, ""));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + header, -20, ""));
                                            }
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4001_06":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            string header = "";
                                            // Only slot 1, the 4-2 file, is checked by this item.
                                            // The other four slots add nothing here, not even a
                                            // missing-file entry.
                                            if (j == 1)
                                            {
                                                switch (j)
                                                {
                                                    case 0: header = "4-1.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 1: header = "4-2.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 2: header = "4-3.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 3: header = "4-4.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                    case 4: header = "4-5.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                }
                                                if (root != null && root.subnodes.Count > 0)
                                                {
                                                    TORSALIONode footer = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                                    List<TORSALIONode> text = SearchNodesByName(footer, "w:r");
                                                    if (text.Count == 0)
                                                        lsRI.Add(new ResultInfo(header + "找不到頁尾", -20, ""));
                                                    else
                                                    {
                                                        // The bottom-left rule is the same as in d4001_05:
                                                        // the first run before the first tab must hold 1 to
                                                        // 4 characters.
                                                        int TabIndex_b = -1;
                                                        string content = "";
                                                        for (int k = 0; k < text.Count; k++)
                                                        {
                                                            if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "center") != null ||
                                                               SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                TabIndex_b = k;
                                                                break;
                                                            }
                                                            else if (SearchNodeByName(text[k], "w:tab") != null)
                                                            {
                                                                TabIndex_b = k;
                                                                break;
                                                            }
                                                        }
                                                        if (TabIndex_b == -1) lsRI.Add(new ResultInfo(header + "【頁面左下方】格式不正確", -10, ""));
                                                        else
                                                        {
                                                            int fail = 0;
                                                            for (int k = 0; k < TabIndex_b; k++)
                                                            {
                                                                content += this.getNodeText(text[k]);
                                                                if (k == 0)
                                                                    if (getNodeText(text[k]).Length == 0 || getNodeText(text[k]).Length > 4) fail++;
                                                            }
                                                            if (fail > 0) lsRI.Add(new ResultInfo(header + "【頁面左下方】格式不正確", -10, ""));
                                                        }

                                                        // The page part again starts at the last right-tab
                                                        // or w:tab run and runs to the end of the footer.
                                                        int TabIndex_r = -1;
                                                        for (int k = 0; k < text.Count; k++)
                                                        {
                                                            if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                            {
                                                                TabIndex_r = k;
                                                            }
                                                            else if (SearchNodeByName(text[k], "w:tab") != null)
                                                            {
                                                                TabIndex_r = k;
                                                            }
                                                        }
                                                        if (TabIndex_r == -1) lsRI.Add(new ResultInfo(header + "【頁碼】格式不正確", -10, ""));
                                                        else
                                                        {
                                                            int fail_1 = 0, fail_2 = 0;
                                                            content = "";
                                                            for (int k = TabIndex_r; k < text.Count; k++)
                                                            {
                                                                List<TORSALIONode> val = SearchNodesByName(text[k], "w:t");
                                                                string temp = "";
                                                                for (int v = 0; v < val.Count; v++)
                                                                {
                                                                    temp += val[v].value;
                                                                }
                                                                content += temp;
                                                                TORSALIONode RFonts = SearchNodeByName(text[k], "w:rFonts");
                                                                if (RFonts != null)
                                                                {
                                                                    TORSALIOAttribute eastasia = RFonts.attributes.Find(RFonts.ByAttrName("w:eastAsia"));
                                                                    TORSALIOAttribute ascii = RFonts.attributes.Find(RFonts.ByAttrName("w:ascii"));
                                                                    if (eastasia != null && !eastasia.value.Contains("細明體")) fail_1++;
                                                                    if (ascii != null && !ascii.value.Contains("Times")) fail_1++;
                                                                }
                                                                TORSALIONode Itzes = SearchNodeByName(text[k], "w:sz");
                                                                if (Itzes != null)
                                                                {
                                                                    TORSALIOAttribute Val = Itzes.attributes.Find(Itzes.ByAttrName("w:val"));
                                                                    if (Val != null && Val.value != "20") fail_2++;
                                                                }
                                                            }
                                                            if (fail_1 > 0) lsRI.Add(new ResultInfo(header + "頁首右邊共找到 " + fail_1 + " 筆字型錯誤內容", -10 * fail_1, ""));
                                                            if (fail_2 > 0) lsRI.Add(new ResultInfo(header + "頁首右邊共找到 " + fail_2 + " 筆文字大小錯誤內容", -10 * fail_2, ""));

                                                            // The page text passes if it contains 第1頁 or 第2頁
                                                            // anywhere, so surrounding text is allowed. The
                                                            // numeric check in d4001_05 requires an exact match
                                                            // instead.
                                                            if (!content.Contains("第1頁") && !content.Contains("第2頁"))
                                                                lsRI.Add(new ResultInfo(header + "【頁碼】格式不正確", -10, ""));
                                                            else
                                                            {
                                                                if (TORSALIONodeHelper.SearchNodeByValue(footer, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                                {
                                                                    Regex r = new Regex("Page([0-9]+)$");
                                                                    if (!r.IsMatch(content))
                                                                    {
                                                                        lsRI.Add(new ResultInfo(header + "【頁碼】格式不正確", -10, ""));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    lsRI.Add(new ResultInfo("找不到" + header, -20, ""));
                                            }
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4001_07":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            string header = "";
                                            switch (j)
                                            {
                                                case 0: header = "4-1.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 1: header = "4-2.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 2: header = "4-3.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 3: header = "4-4.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 4: header = "4-5.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                            }
                                            // Orientation is judged per slot. Slots 0, 1, 3 and 4
                                            // lose 50 when CheckDocumentSetting reports landscape,
                                            // while slot 2, 4-3, loses 50 when it does not. A
                                            // missing file also costs -50.
                                            int NoPass;
                                            switch (j)
                                            {
                                                case 0:
                                                case 1:
                                                case 3:
                                                case 4:
                                                    if (root != null && root.subnodes.Count > 0)
                                                    {
                                                        root = SearchNodeByName(root, "w:body");
                                                        // root is narrowed to w:body before
                                                        // CheckDocumentSetting reads it, and the next
                                                        // iteration reloads root from its own file.
                                                        NoPass = TORSALIONodeHelper.CheckDocumentSetting(root, "Orient", "landscape") ? (-50) : 0;
                                                        if (NoPass < 0)
                                                        {
                                                            lsRI.Add(new ResultInfo(header + "版面設定不正確", NoPass, ""));
                                                        }
                                                    }
                                                    else
                                                        lsRI.Add(new ResultInfo("找不到" + header, -50, ""));
                                                    break;
                                                case 2:
                                                    if (root != null && root.subnodes.Count > 0)
                                                    {
                                                        root = SearchNodeByName(root, "w:body");
                                                        // The condition is the reverse of the other slots: a
                                                        // landscape result scores 0 and any other result
                                                        // scores -50.
                                                        NoPass = TORSALIONodeHelper.CheckDocumentSetting(root, "Orient", "landscape") ? 0 : (-50);
                                                        if (NoPass < 0)//縱向
                                                        {
                                                            lsRI.Add(new ResultInfo(header + "版面設定不正確", NoPass, ""));
                                                        }
                                                    }
                                                    else
                                                        lsRI.Add(new ResultInfo("找不到" + header, -50, ""));
                                                    break;
                                            }
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4001_08":
                                        for (int j = 0; j < Files.Count; j++)
                                        {
                                            string header = "";
                                            switch (j)
                                            {
                                                case 0: header = "4-1.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 1: header = "4-2.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 2: header = "4-3.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 3: header = "4-4.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                                case 4: header = "4-5.docx"; if (Files[j] == "") root = null; else { TORSALIONodeHelper.DocFileName = Files[j]; root = TORSALIONodeHelper.getNode("word\\document.xml", "w:document"); } break;
                                            }
                                            // This item only records missing files, at -20 each.
                                            // Files that are present add nothing.
                                            if (root != null)
                                            { }
                                            else
                                                lsRI.Add(new ResultInfo("找不到" + header, -20, ""));
                                        }
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                    // Every Word step other than D4001 grades the single document in DocFileName.
                    // The first embedded chart is resolved once, before the item loop, so the
                    // chart node and its relationship target sPath are shared by all items.
                    default:
                        //取得圖表內容(excel)
                        TORSALIONode chart = SearchNodeByName(root, "c:chart");
                        TORSALIONode document_chart = null;

                        string sPath = "";
                        if (chart != null)
                        {
                            // The r:id relationship is resolved the same way as in d4001_03. sPath
                            // keeps the Target and is passed on to checkChartDateFont and
                            // Check_W43.
                            string RID = chart.attributes.Find(chart.ByAttrName("r:id")).value;
                            TORSALIONode rels = TORSALIONodeHelper.getNode("word\\_rels\\document.xml.rels", "Relationships");
                            chart = SearchNodeByAttrVal(rels, "Relationship", "Id", RID);
                            sPath = chart.attributes.Find(chart.ByAttrName("Target")).value;
                            chart = TORSALIONodeHelper.getNode("word\\" + sPath, "c:chartSpace");
                            document_chart = chart;
                        }

                        for (int i = 0; i < EXsSMSID.Count; i++)
                        {
                            try
                            {
                                switch (EXsSMSID[i].Id)
                                {
                                    case "t4001_01":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            // checkWordMarginAndSize supplies the margin and
                                            // paper-size entries. The table check below applies
                                            // only to steps whose id contains 41, 42 or 44, such
                                            // as T4101 or T4401.
                                            List<ResultInfo> riS42WordMargin = TORSALIONodeHelper.checkWordMarginAndSize(root);
                                            foreach (ResultInfo r in riS42WordMargin)
                                                lsRI.Add(r);
                                            if (StepId.Contains("41") || StepId.Contains("42") || StepId.Contains("44"))
                                            {
                                                // The width threshold depends on orientation: 13130
                                                // when CheckDocumentSetting reports landscape,
                                                // otherwise 8300. It is compared with summed
                                                // w:gridCol widths.
                                                int PageWidth = TORSALIONodeHelper.CheckDocumentSetting(root, "Orient", "landscape") ? 13130 : 8300;//橫向
                                                bool FixPass = false;
                                                List<TORSALIONode> oTables = SearchNodesByName(root, "w:tblPr");
                                                List<TORSALIONode> oGrid = SearchNodesByName(root, "w:tblGrid");

                                                // A table passes when its w:tblW has type pct and w
                                                // 5000, which is 100 percent because pct widths are
                                                // in fiftieths of a percent. It also passes when its
                                                // w:gridCol widths sum to at least the threshold.
                                                // Tables and grids are paired by index j. For
                                                // example, portrait columns of 3000, 3000 and 2400
                                                // sum to 8400, which reaches 8300 and passes.
                                                for (int j = 0; j < oTables.Count; j++)
                                                {
                                                    if (oTables != null)
                                                        if (SearchNodeByAttrVal(oTables[j], "w:tblW", "w:type", "pct") != null && SearchNodeByAttrVal(oTables[j], "w:tblW", "w:w", "5000") != null)
                                                            FixPass = true;
                                                    if (!FixPass)
                                                    {
                                                        if (oGrid != null)
                                                        {
                                                            int tblWidthAll = 0;
                                                            List<TORSALIONode> oColumns = SearchNodesByName(oGrid[j], "w:gridCol");
                                                            foreach (TORSALIONode subnode in oColumns)
                                                            {
                                                                if (subnode.attributes.Find(subnode.ByAttrName("w:w")) != null)
                                                                    tblWidthAll += Convert.ToInt32(subnode.attributes.Find(subnode.ByAttrName("w:w")).value);
                                                            }
                                                            if (tblWidthAll >= PageWidth) FixPass = true;
                                                        }
                                                    }
                                                    // A failing table only gets an advisory entry that
                                                    // scores 0. It is tagged tablenum with the table's
                                                    // 1-based position, so it costs nothing.
                                                    if (!FixPass)
                                                        lsRI.Add(new ResultInfo("表格建議「自動調整視窗」大小，以符合參考答案", 0, "tablenum=" + (j + 1)));
                                                }
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "t4001_02":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            // Body fonts come from checkWordFontStyle, and the
                                            // chart checks run only when the document has a chart.
                                            // getChartDefaultFont returns three flags read by
                                            // position: 0 basic Latin, 1 East Asian and 2 complex
                                            // script. Every chart part checker receives all three
                                            // together with its own fixed arguments.
                                            List<ResultInfo> riS42WordFont = TORSALIONodeHelper.checkWordFontStyle(root);
                                            foreach (ResultInfo r in riS42WordFont)
                                                lsRI.Add(r);
                                            if (chart != null)
                                            {
                                                int sn_widthtitle = 0;
                                                List<Boolean> lsChartFont = TORSALIONodeHelper.getChartDefaultFont(chart);
                                                bool fsn_BasicLatin = lsChartFont[0], fsn_EastAsia = lsChartFont[1], fsn_ComplexScript = lsChartFont[2];

                                                sn_widthtitle = 0;

                                                //檢查標題
                                                List<ResultInfo> stChartTitle = TORSALIONodeHelper.checkChartTitleFont(chart, fsn_BasicLatin, fsn_EastAsia, fsn_ComplexScript, "en");
                                                foreach (ResultInfo r in stChartTitle)
                                                    lsRI.Add(r);
                                                List<ResultInfo> stChartDateTitle = TORSALIONodeHelper.checkChartDateFont(chart, fsn_BasicLatin, fsn_EastAsia, fsn_ComplexScript, sPath);
                                                foreach (ResultInfo r in stChartDateTitle)
                                                    lsRI.Add(r);
                                                List<ResultInfo> stChartLegendTitle = TORSALIONodeHelper.checkChartLegendFont(chart, fsn_BasicLatin, fsn_EastAsia, fsn_ComplexScript, "ch");
                                                foreach (ResultInfo r in stChartLegendTitle)
                                                    lsRI.Add(r);
                                                List<ResultInfo> stChartdLblsTitle = TORSALIONodeHelper.checkChartDlblsFont(chart, fsn_BasicLatin, fsn_EastAsia, fsn_ComplexScript, "circle");
                                                foreach (ResultInfo r in stChartdLblsTitle)
                                                    lsRI.Add(r);
                                                List<ResultInfo> stChartValAxTitle = TORSALIONodeHelper.checkChartValAxFont(chart, fsn_BasicLatin, fsn_EastAsia, fsn_ComplexScript, true, true, "金額", "all");
                                                foreach (ResultInfo r in stChartValAxTitle)
                                                    lsRI.Add(r);
                                                List<ResultInfo> stChartCatAxTitle = TORSALIONodeHelper.checkChartCatAxFont(chart, fsn_BasicLatin, fsn_EastAsia, fsn_ComplexScript, true, true, "部門名稱", "ch");
                                                foreach (ResultInfo r in stChartCatAxTitle)
                                                    lsRI.Add(r);

                                                TORSALIONode Units = SearchNodeByName(chart, "c:dispUnits");
                                                // A display-units label passes if its a:ea typeface
                                                // contains 細明體. Without an a:ea element, it passes
                                                // when the default basic Latin or complex script
                                                // flag is set. A chart without c:dispUnits is not
                                                // checked here.
                                                if (Units != null)
                                                {
                                                    bool IsPass = false;
                                                    TORSALIONode Item = SearchNodeByName(Units, "a:ea");
                                                    if (Item != null)
                                                    {
                                                        TORSALIOAttribute typeface = Item.attributes.Find(Item.ByAttrName("typeface"));
                                                        if (typeface != null && typeface.value.Contains("細明體")) IsPass = true;
                                                    }
                                                    else if (fsn_BasicLatin)
                                                        IsPass = true;
                                                    else if (fsn_ComplexScript)
                                                        IsPass = true;
                                                    if (!IsPass) lsRI.Add(new ResultInfo("【單位：萬元】字型設定錯誤", -20, ""));
                                                }
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "t4001_03":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            // root may already have been narrowed to w:body by an
                                            // earlier item in this loop, because several cases
                                            // assign the result back to root. The name test avoids
                                            // searching for w:body inside w:body, and the items
                                            // after this one also see the narrowed root.
                                            if (root.name != "w:body") root = SearchNodeByName(root, "w:body");
                                            for (int j = 0; j < root.subnodes.Count; j++)
                                            {
                                                if (root.subnodes[j].name == "w:sectPr")
                                                {
                                                    // Same page border rule as d4001_04: top and bottom
                                                    // borders must be single lines with w:space 0 and
                                                    // w:sz 8, and each side missing it costs -20.
                                                    TORSALIONode Header = SearchNodeByName(root.subnodes[j], "w:pgBorders");
                                                    if (!(Header != null && SearchNodeByAttrVal(Header, "w:top", "w:val", "single") != null &&
                                                        SearchNodeByAttrVal(Header, "w:top", "w:space", "0") != null) ||
                                                        SearchNodeByAttrVal(Header, "w:top", "w:sz", "8") == null)
                                                        lsRI.Add(new ResultInfo("未於頁首設定一條1點之橫線與本文間相隔", -20, ""));
                                                    if (!(Header != null && SearchNodeByAttrVal(Header, "w:bottom", "w:val", "single") != null &&
                                                        SearchNodeByAttrVal(Header, "w:bottom", "w:space", "0") != null) ||
                                                        SearchNodeByAttrVal(Header, "w:bottom", "w:sz", "8") == null)
                                                        lsRI.Add(new ResultInfo("未於頁尾設定一條1點之橫線與本文間相隔", -20, ""));
                                                }
                                            }
                                            TORSALIONode node_hdr = TORSALIONodeHelper.getNode("word\\header1.xml", "w:hdr");
                                            List<TORSALIONode> text = SearchNodesByName(node_hdr, "w:r");
                                            if (text.Count == 0)
                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                            else
                                            {
                                                int TabIndex = -1;
                                                for (int k = 0; k < text.Count; k++)
                                                {
                                                    if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "center") != null ||
                                                       SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                    {
                                                        TabIndex = k;
                                                        break;
                                                    }
                                                    else if (SearchNodeByName(text[k], "w:tab") != null)
                                                    {
                                                        TabIndex = k;
                                                        break;
                                                    }
                                                }
                                                // When the header contains no w:ptab anywhere but
                                                // has runs, the left part is all runs, even if an
                                                // ordinary w:tab was found above. A header that uses
                                                // only w:tab characters is therefore judged as a
                                                // whole.
                                                if (SearchNodeByName(node_hdr, "w:ptab") == null && text.Count > 0)
                                                    TabIndex = text.Count;
                                                if (TabIndex == -1)
                                                    lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                else
                                                {
                                                    bool Style_Border = false;
                                                    bool Style_Highlight = false;
                                                    int fail_1 = 0, fail_2 = 0;
                                                    string content = "";
                                                    for (int k = 0; k < TabIndex; k++)
                                                    {
                                                        content += this.getNodeText(text[k]);
                                                        if (SearchNodeByAttrVal(text[k], "w:bdr", "w:val", "single") != null)
                                                            Style_Border = true;
                                                        if (SearchNodeByAttrVal(text[k], "w:shd", "w:val", "pct15") != null ||
                                                            SearchNodeByAttrVal(text[k], "w:highlight", "w:val", "lightGray") != null)
                                                            Style_Highlight = true;

                                                        TORSALIONode RFonts = SearchNodeByName(text[k], "w:rFonts");
                                                        if (RFonts != null)
                                                        {
                                                            TORSALIOAttribute eastasia = RFonts.attributes.Find(RFonts.ByAttrName("w:eastAsia"));
                                                            TORSALIOAttribute ascii = RFonts.attributes.Find(RFonts.ByAttrName("w:ascii"));
                                                            if (eastasia != null && !eastasia.value.Contains("細明體")) fail_1++;
                                                            if (ascii != null && !ascii.value.Contains("Times")) fail_1++;
                                                        }
                                                        TORSALIONode Itzes = SearchNodeByName(text[k], "w:sz");
                                                        if (Itzes != null)
                                                        {
                                                            TORSALIOAttribute Val = Itzes.attributes.Find(Itzes.ByAttrName("w:val"));
                                                            if (Val != null && Val.value != "20") fail_2++;
                                                        }
                                                    }
                                                    // Unlike the per-file header check in d4001_04,
                                                    // these deductions scale with the count, so two font
                                                    // failures give -40.
                                                    if (fail_1 > 0) lsRI.Add(new ResultInfo("頁首左邊共找到 " + fail_1 + " 筆字型錯誤內容", -20 * fail_1, ""));
                                                    if (fail_2 > 0) lsRI.Add(new ResultInfo("頁首左邊共找到 " + fail_2 + " 筆文字大小錯誤內容", -20 * fail_2, ""));
                                                    if (!Style_Border)
                                                        lsRI.Add(new ResultInfo("頁首左邊未加上框線", -20, ""));
                                                    if (!Style_Highlight)
                                                        lsRI.Add(new ResultInfo("頁首左邊未加上灰色網底", -20, ""));

                                                    // The expected label depends on the step. T and D
                                                    // ids of the same part expect the same text, and any
                                                    // other step id adds no label check.
                                                    switch (StepId)
                                                    {
                                                        case "T4101":
                                                        case "D4101":
                                                            if (content != "題組四附件一")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;
                                                        case "T4201":
                                                        case "D4201":
                                                            if (content != "題組四附件二")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;
                                                        case "T4301":
                                                        case "D4301":
                                                            if (content != "題組四附件三")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;
                                                        case "T4401":
                                                        case "D4401":
                                                            if (content != "題組四附件四")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;
                                                        case "T4501":
                                                        case "D4501":
                                                            if (content != "題組四附件五")
                                                                lsRI.Add(new ResultInfo("頁首左邊之題組及附件編號不正確", -20, ""));
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4101_01":
                                    case "d4201_01":
                                    case "d4401_02":
                                    case "d4501_01":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            if (root.name != "w:body") root = SearchNodeByName(root, "w:body");
                                            // Parts 4-1, 4-2, 4-4 and 4-5 must not be landscape,
                                            // and a landscape result costs -50.
                                            int NoPass = TORSALIONodeHelper.CheckDocumentSetting(root, "Orient", "landscape") ? (-50) : 0;
                                            if (NoPass < 0)
                                            {
                                                lsRI.Add(new ResultInfo("版面設定不正確", NoPass, ""));
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -50, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4301_01":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            if (root.name != "w:body") root = SearchNodeByName(root, "w:body");
                                            // Part 4-3 is the reverse: it loses 50 unless
                                            // landscape is reported.
                                            int NoPass = TORSALIONodeHelper.CheckDocumentSetting(root, "Orient", "landscape") ? 0 : (-50);
                                            if (NoPass < 0)//縱向
                                            {
                                                lsRI.Add(new ResultInfo("版面設定不正確", NoPass, ""));
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -50, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4101_20":
                                    case "d4201_08":
                                    case "d4401_10":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            // w:tr nodes are collected from the whole document.
                                            // The second one found is taken as row 2, and the last
                                            // w:tc cell in it is compared with today's date. With
                                            // fewer than two rows, one -10 entry is added instead.
                                            List<TORSALIONode> mcollection = SearchNodesByName(root, "w:tr");
                                            if (mcollection.Count > 1)
                                            {
                                                List<TORSALIONode> text = SearchNodesByName(mcollection[1], "w:tc");
                                                string temp2 = this.getNodeText(text[text.Count - 1]);
                                                // The expected date is built from the local clock as
                                                // day-Mon-year. The day loses its leading zero, and
                                                // the month number becomes a three-letter English
                                                // abbreviation. Day 05 of month 03 gives 5-Mar
                                                // followed by the four-digit year. Day 10 keeps its
                                                // zero, because the Replace only runs when the first
                                                // character is 0.
                                                string dd = DateTime.Now.ToString("dd");
                                                if (dd.Substring(0, 1) == "0") dd = dd.Replace("0", "");
                                                string MM = DateTime.Now.ToString("MM");
                                                string yyyy = DateTime.Now.ToString("yyyy");
                                                switch (MM)
                                                {
                                                    case "01": MM = "Jan"; break;
                                                    case "02": MM = "Feb"; break;
                                                    case "03": MM = "Mar"; break;
                                                    case "04": MM = "Apr"; break;
                                                    case "05": MM = "May"; break;
                                                    case "06": MM = "Jun"; break;
                                                    case "07": MM = "Jul"; break;
                                                    case "08": MM = "Aug"; break;
                                                    case "09": MM = "Sep"; break;
                                                    case "10": MM = "Oct"; break;
                                                    case "11": MM = "Nov"; break;
                                                    case "12": MM = "Dec"; break;
                                                }
                                                string dateStr = dd + "-" + MM + "-" + yyyy;
                                                // The three row checks share the location tag
                                                // table=1_2_0, passed as the third ResultInfo
                                                // argument.
                                                if (temp2 != dateStr) lsRI.Add(new ResultInfo("第2列內容應為：" + dateStr, -10, "table=1_2_0"));
                                                // Right alignment needs a w:jc with value right
                                                // anywhere in the cell.
                                                if (SearchNodeByAttrVal(text[text.Count - 1], "w:jc", "w:val", "right") == null)
                                                    lsRI.Add(new ResultInfo("第2列應靠右對齊", -10, "table=1_2_0"));
                                                // The size check fails only when the cell has some
                                                // w:sz but none with value 24, which is 12 point in
                                                // half-points. A cell without any w:sz passes.
                                                if (SearchNodeByAttrVal(text[text.Count - 1], "w:sz", "w:val", "24") == null && SearchNodeByName(text[text.Count - 1], "w:sz") != null)
                                                    lsRI.Add(new ResultInfo("第2列應設定為12 點字型", -10, "table=1_2_0"));
                                            }
                                            else lsRI.Add(new ResultInfo("找不到表格第2列", -10, ""));
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -10, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4101_25":
                                    case "d4301_12":
                                    case "d4401_14":
                                    case "d4501_13":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            // Same footer layout as the D4001 footer checks,
                                            // applied to the single document. With no runs, the
                                            // entry is stamped here and break leaves the case
                                            // early, skipping the stamp at its end.
                                            TORSALIONode footer = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                            List<TORSALIONode> text = SearchNodesByName(footer, "w:r");
                                            if (text.Count == 0)
                                            {
                                                lsRI.Add(new ResultInfo("找不到頁尾", -20, ""));
                                                lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                                break;
                                            }

                                            // TabIndex_b is the first run with a centre or right
                                            // positional tab or an ordinary w:tab. The runs before
                                            // it are the text at the bottom left of the page.
                                            int TabIndex_b = -1;
                                            string content = "";
                                            for (int k = 0; k < text.Count; k++)
                                            {
                                                if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "center") != null ||
                                                   SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                {
                                                    TabIndex_b = k;
                                                    break;
                                                }
                                                else if (SearchNodeByName(text[k], "w:tab") != null)
                                                {
                                                    TabIndex_b = k;
                                                    break;
                                                }
                                            }
                                            if (TabIndex_b == -1) lsRI.Add(new ResultInfo("【頁面左下方】格式不正確", -10, ""));
                                            else
                                            {
                                                // The bottom-left check depends on
                                                // ClsPublic.TesterName. When it is empty, only the
                                                // first run's length of 1 to 4 characters is
                                                // checked. Otherwise the left text must read as the
                                                // tester name, one space and the tester ID.
                                                if (ClsPublic.TesterName == "")
                                                {
                                                    int fail = 0;
                                                    for (int k = 0; k < TabIndex_b; k++)
                                                    {
                                                        content += this.getNodeText(text[k]);
                                                        if (k == 0)
                                                            if (getNodeText(text[k]).Length == 0 || getNodeText(text[k]).Length > 4) fail++;
                                                    }
                                                    if (fail > 0) lsRI.Add(new ResultInfo("【頁面左下方】格式不正確", -10, ""));
                                                }
                                                else
                                                {
                                                    for (int k = 0; k < TabIndex_b; k++)
                                                    {
                                                        // A run whose text comes back empty while its w:t
                                                        // carries xml:space preserve is counted as one
                                                        // space. Any other run adds its joined w:t text.
                                                        if (getNodeText(text[k]) == "" && SearchNodeByAttrVal(text[k], "w:t", "xml:space", "preserve") != null)
                                                            content += " ";
                                                        else
                                                            content += getNodeText(text[k]);
                                                    }
                                                    Regex r = new Regex(" ");//中間空不一個
                                                    MatchCollection mcollection = r.Matches(content);
                                                    string space_error = "";
                                                    if (mcollection.Count > 1) space_error = "(中間應僅空一個空白，您空了" + mcollection.Count + "個空白)";
                                                    // Double spaces are collapsed in one pass, and
                                                    // full-width spaces become ASCII spaces, before the
                                                    // comparison. Name, two spaces and ID becomes name,
                                                    // one space and ID, and passes. Three spaces become
                                                    // two and still fail.
                                                    content = content.Replace("  ", " ");
                                                    content = content.Replace("　", " ");
                                                    // The comparison is exact, so a wrong name, wrong ID
                                                    // or extra character costs -10. The feedback shows
                                                    // both the expected and the entered text.
                                                    if (content != (ClsPublic.TesterName + " " + ClsPublic.TesterID)) lsRI.Add(new ResultInfo("頁面左下方 應輸入【" + ClsPublic.TesterName + " " + ClsPublic.TesterID + "】，實際您輸入：" + content, -10, ""));

                                                }
                                            }

                                            // TabIndex_r is the last right-tab or w:tab run,
                                            // because this loop does not break. The page number
                                            // part runs from it to the end of the footer.
                                            int TabIndex_r = -1;
                                            for (int k = 0; k < text.Count; k++)
                                            {
                                                if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                {
                                                    TabIndex_r = k;
                                                }
                                                else if (SearchNodeByName(text[k], "w:tab") != null)
                                                {
                                                    TabIndex_r = k;
                                                }
                                            }
                                            if (TabIndex_r == -1) lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                            else
                                            {
                                                // Font and size failures are counted over the page
                                                // number runs only, and each failure costs -10.
                                                int fail_1 = 0, fail_2 = 0;
                                                content = "";
                                                for (int k = TabIndex_r; k < text.Count; k++)
                                                {
                                                    List<TORSALIONode> val = SearchNodesByName(text[k], "w:t");
                                                    string temp2 = "";
                                                    for (int v = 0; v < val.Count; v++)
                                                    {
                                                        temp2 += val[v].value;
                                                    }
                                                    content += temp2;
                                                    TORSALIONode RFonts = SearchNodeByName(text[k], "w:rFonts");
                                                    if (RFonts != null)
                                                    {
                                                        TORSALIOAttribute eastasia = RFonts.attributes.Find(RFonts.ByAttrName("w:eastAsia"));
                                                        TORSALIOAttribute ascii = RFonts.attributes.Find(RFonts.ByAttrName("w:ascii"));
                                                        if (eastasia != null && !eastasia.value.Contains("細明體")) fail_1++;
                                                        if (ascii != null && !ascii.value.Contains("Times")) fail_1++;
                                                    }
                                                    TORSALIONode Itzes = SearchNodeByName(text[k], "w:sz");
                                                    if (Itzes != null)
                                                    {
                                                        TORSALIOAttribute Val = Itzes.attributes.Find(Itzes.ByAttrName("w:val"));
                                                        if (Val != null && Val.value != "20") fail_2++;
                                                    }
                                                }
                                                if (fail_1 > 0) lsRI.Add(new ResultInfo("頁首右邊共找到 " + fail_1 + " 筆字型錯誤內容", -10 * fail_1, ""));
                                                if (fail_2 > 0) lsRI.Add(new ResultInfo("頁首右邊共找到 " + fail_2 + " 筆文字大小錯誤內容", -10 * fail_2, ""));

                                                // The page text must be exactly 1 or 2. Only then is
                                                // the PAGE field instruction looked for, with the
                                                // Page-digits pattern as the fallback test.
                                                if (content != "1" && content != "2")
                                                    lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                                else
                                                {
                                                    if (TORSALIONodeHelper.SearchNodeByValue(footer, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                    {
                                                        Regex r = new Regex("Page([0-9]+)$");
                                                        if (!r.IsMatch(content))
                                                        {
                                                            lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    // Same footer checks as the group above, except that the page
                                    // text for this part must be exactly 第1頁 or 第2頁.
                                    case "d4201_13":
                                        if (root != null && root.subnodes.Count > 0)
                                        {
                                            TORSALIONode footer = TORSALIONodeHelper.getNode("word\\footer1.xml", "w:ftr");
                                            List<TORSALIONode> text = SearchNodesByName(footer, "w:r");
                                            if (text.Count == 0)
                                            {
                                                lsRI.Add(new ResultInfo("找不到頁尾", -20, ""));
                                                lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                                break;
                                            }

                                            // The bottom-left part is found and checked exactly as
                                            // in the previous group, including the tester name
                                            // comparison.
                                            int TabIndex_b = -1;
                                            string content = "";
                                            for (int k = 0; k < text.Count; k++)
                                            {
                                                if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "center") != null ||
                                                   SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                {
                                                    TabIndex_b = k;
                                                    break;
                                                }
                                                else if (SearchNodeByName(text[k], "w:tab") != null)
                                                {
                                                    TabIndex_b = k;
                                                    break;
                                                }
                                            }
                                            if (TabIndex_b == -1) lsRI.Add(new ResultInfo("【頁面左下方】格式不正確", -10, ""));
                                            else
                                            {
                                                if (ClsPublic.TesterName == "")
                                                {
                                                    int fail = 0;
                                                    for (int k = 0; k < TabIndex_b; k++)
                                                    {
                                                        content += this.getNodeText(text[k]);
                                                        if (k == 0)
                                                            if (getNodeText(text[k]).Length == 0 || getNodeText(text[k]).Length > 4) fail++;
                                                    }
                                                    if (fail > 0) lsRI.Add(new ResultInfo("【頁面左下方】格式不正確", -10, ""));
                                                }
                                                else
                                                {
                                                    for (int k = 0; k < TabIndex_b; k++)
                                                    {
                                                        if (getNodeText(text[k]) == "" && SearchNodeByAttrVal(text[k], "w:t", "xml:space", "preserve") != null)
                                                            content += " ";
                                                        else
                                                            content += getNodeText(text[k]);
                                                    }
                                                    Regex r = new Regex(" ");//中間空不一個
                                                    MatchCollection mcollection = r.Matches(content);
                                                    string space_error = "";
                                                    if (mcollection.Count > 1) space_error = "(中間應僅空一個空白，您空了" + mcollection.Count + "個空白)";
                                                    content = content.Replace("  ", " ");
                                                    content = content.Replace("　", " ");
                                                    if (content != (ClsPublic.TesterName + " " + ClsPublic.TesterID)) lsRI.Add(new ResultInfo("頁面左下方 應輸入【" + ClsPublic.TesterName + " " + ClsPublic.TesterID + "】，實際您輸入：" + content, -10, ""));

                                                }
                                            }

                                            // The page number part again starts at the last
                                            // right-tab or w:tab run.
                                            int TabIndex_r = -1;
                                            for (int k = 0; k < text.Count; k++)
                                            {
                                                if (SearchNodeByAttrVal(text[k], "w:ptab", "w:alignment", "right") != null)
                                                {
                                                    TabIndex_r = k;
                                                }
                                                else if (SearchNodeByName(text[k], "w:tab") != null)
                                                {
                                                    TabIndex_r = k;
                                                }
                                            }
                                            if (TabIndex_r == -1) lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                            else
                                            {
                                                int fail_1 = 0, fail_2 = 0;
                                                content = "";
                                                for (int k = TabIndex_r; k < text.Count; k++)
                                                {
                                                    List<TORSALIONode> val = SearchNodesByName(text[k], "w:t");
                                                    string temp2 = "";
                                                    for (int v = 0; v < val.Count; v++)
                                                    {
                                                        temp2 += val[v].value;
                                                    }
                                                    content += temp2;
                                                    TORSALIONode RFonts = SearchNodeByName(text[k], "w:rFonts");
                                                    if (RFonts != null)
                                                    {
                                                        TORSALIOAttribute eastasia = RFonts.attributes.Find(RFonts.ByAttrName("w:eastAsia"));
                                                        TORSALIOAttribute ascii = RFonts.attributes.Find(RFonts.ByAttrName("w:ascii"));
                                                        if (eastasia != null && !eastasia.value.Contains("細明體")) fail_1++;
                                                        if (ascii != null && !ascii.value.Contains("Times")) fail_1++;
                                                    }
                                                    TORSALIONode Itzes = SearchNodeByName(text[k], "w:sz");
                                                    if (Itzes != null)
                                                    {
                                                        TORSALIOAttribute Val = Itzes.attributes.Find(Itzes.ByAttrName("w:val"));
                                                        if (Val != null && Val.value != "20") fail_2++;
                                                    }
                                                }
                                                if (fail_1 > 0) lsRI.Add(new ResultInfo("頁首右邊共找到 " + fail_1 + " 筆字型錯誤內容", -10 * fail_1, ""));
                                                if (fail_2 > 0) lsRI.Add(new ResultInfo("頁首右邊共找到 " + fail_2 + " 筆文字大小錯誤內容", -10 * fail_2, ""));

                                                // Exact match is required here, so 第1頁 with any
                                                // surrounding text fails, unlike the Contains test
                                                // in d4001_06.
                                                if (content != "第1頁" && content != "第2頁")
                                                    lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                                else
                                                {
                                                    if (TORSALIONodeHelper.SearchNodeByValue(footer, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
                                                    {
                                                        Regex r = new Regex("Page([0-9]+)$");
                                                        if (!r.IsMatch(content))
                                                        {
                                                            lsRI.Add(new ResultInfo("【頁碼】格式不正確", -10, ""));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                            lsRI.Add(new ResultInfo("找不到文件進行評分", -20, ""));
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI);
                                        break;
                                    case "d4101_02":
                                    case "d4101_03":
                                    case "d4101_04":
                                    case "d4101_05":
                                    case "d4101_06":
                                    case "d4101_07":
                                    case "d4101_08":
                                    case "d4101_09":
                                    case "d4101_10":
                                    case "d4101_11":
                                    case "d4101_12":
                                    case "d4101_13":
                                    case "d4101_14":
                                    case "d4101_15":
                                    case "d4101_16":
                                    case "d4101_17":
                                    case "d4101_18":
                                    case "d4101_19":
                                    case "d4101_21":
                                    case "d4101_22":
                                    case "d4101_23":
                                    case "d4101_24":
                                        // The remaining items of part 4-1 go to Check_W41 with
                                        // root as it stands. That is w:document unless an earlier
                                        // item in this loop narrowed it to w:body.
                                        List<ResultInfo> riW41 = TORSALIO.SelleVan.Modules.Check4.Check_W41.Check(EXsSMSID[i].Id, root);
                                        foreach (ResultInfo r in riW41) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); break;
                                    case "d4201_02":
                                    case "d4201_03":
                                    case "d4201_04":
                                    case "d4201_05":
                                    case "d4201_06":
                                    case "d4201_07":
                                    case "d4201_09":
                                    case "d4201_10":
                                    case "d4201_11":
                                    case "d4201_12":
                                        // The remaining items of part 4-2 go to Check_W42 with the
                                        // same possibly narrowed root.
                                        List<ResultInfo> riW42 = TORSALIO.SelleVan.Modules.Check4.Check_W42.Check(EXsSMSID[i].Id, root);
                                        foreach (ResultInfo r in riW42) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); break;
                                    case "d4301_02":
                                    case "d4301_03":
                                    case "d4301_04":
                                    case "d4301_05":
                                    case "d4301_06":
                                    case "d4301_07":
                                    case "d4301_08":
                                    case "d4301_09":
                                    case "d4301_10":
                                    case "d4301_11":
                                        // Check_W43 also receives the chart resolved before the
                                        // loop and its relationship target path. Both are null and
                                        // empty when the document has no c:chart.
                                        List<ResultInfo> riW43 = TORSALIO.SelleVan.Modules.Check4.Check_W43.Check(EXsSMSID[i].Id, root, document_chart, sPath);
                                        foreach (ResultInfo r in riW43) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); break;
                                    case "d4401_01":
                                    case "d4401_03":
                                    case "d4401_04":
                                    case "d4401_05":
                                    case "d4401_06":
                                    case "d4401_07":
                                    case "d4401_08":
                                    case "d4401_09":
                                    case "d4401_11":
                                    case "d4401_12":
                                    case "d4401_13":
                                        // The remaining items of part 4-4 go to Check_W44 with
                                        // root only.
                                        List<ResultInfo> riW44 = TORSALIO.SelleVan.Modules.Check4.Check_W44.Check(EXsSMSID[i].Id, root);
                                        foreach (ResultInfo r in riW44) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); break;
                                    case "d4501_02":
                                    case "d4501_03":
                                    case "d4501_04":
                                    case "d4501_05":
                                    case "d4501_06":
                                    case "d4501_07":
                                    case "d4501_08":
                                    case "d4501_09":
                                    case "d4501_10":
                                    case "d4501_11":
                                    case "d4501_12":
                                        // Check_W45 receives root and the resolved chart, but not
                                        // the chart's relationship path.
                                        List<ResultInfo> riW45 = TORSALIO.SelleVan.Modules.Check4.Check_W45.Check(EXsSMSID[i].Id, root, document_chart);
                                        foreach (ResultInfo r in riW45) lsRI.Add(r);
                                        lsRI = insertQid(EXsSMSID[i].Id, lsRI); break;
                                }
                            }
                            catch (Exception ex) { lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, "")); lsRI = insertQid(EXsSMSID[i].Id, lsRI); }
                        }
                        break;
                }
            }
			}
			catch (Exception ex_2) { Form f = new Form(); f.TopMost = true; MessageBox.Show(f, ex_2.ToString()); }
        }

        /// <summary>
        /// Joins the values of the w:t nodes that SearchNodesByName finds under the node, in the
        /// order returned, with nothing between them. A null node gives an empty string. A run
        /// whose w:t values are Ab and c yields Abc.
        /// </summary>
        private string getNodeText(TORSALIONode node)
        {
            if (node == null) return "";
            List<TORSALIONode> text = SearchNodesByName(node, "w:t");
            string temp = "";
            for (int i = 0; i < text.Count; i++)
            {
                temp += text[i].value;
            }
            return temp;
        }

        /// <summary>
        /// Returns the live lsRI list itself. Later checkAfterClose calls on the same instance keep
        /// adding to the list the caller already holds.
        /// </summary>
        public List<ResultInfo> getResultInfoList()
        {
            return lsRI;
        }
    }
}
