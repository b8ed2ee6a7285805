/*
 * Grades a submitted Word document one step at a time. checkBeforeClose copies the document under
 * a fresh GUID name, or first saves it out of the embedded editor, then unzips the .docx package
 * into a folder named from getMD5 of the copy's path. It records that path in static fields of
 * TORSALIONodeHelper, and for the load_merge_m step also the w:settings node. checkAfterClose must
 * run afterwards: it reads that shared state, loads the w:body of word/document.xml into rootNode,
 * and for each item id of the step either applies an inline rule or calls the matching Check_Mnn,
 * Check_Wnn or Check_Ann class. Penalties collect in the instance list lsRI, are tagged with their
 * item id by insertQid, and are read back through getResultInfoList. The private helpers walk the
 * TORSALIONode tree: checkLayout holds fixed reference paragraphs per question number, and the
 * SearchParagraph overloads and SearchNodeByPath locate paragraphs, runs and text-box content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORSALIO.SelleVan.Modules.Check_01_05;
using TORSALIO.SelleVan.Modules.Check_06_10;
using TORSALIO.SelleVan.Modules.Check_11_15;


using AxEDOfficeLib;
using TORSALIO.Systems.QCreator.Professional;
using TORSALIO.Buffer;
using System.IO;

using TORSALIO.Security;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// State crosses from checkBeforeClose to checkAfterClose only through TORSALIONodeHelper's
    /// static fields, while rootNode, mergeMain, DocFileName and lsRI belong to the instance. Two
    /// instances working at the same time would therefore read and overwrite the same helper
    /// fields, and the second checkBeforeClose would decide which document both of them grade.
    /// </summary>
    public class Check_1 : TORSALIOObject,ICheckEntry
    {
        /// <summary>
        /// Prepares the working copy that checkAfterClose will read. Filename must name a readable
        /// .docx. The tmp folder under the application's startup path must already exist, because
        /// only the module directory is created here; if it is missing, File.Copy throws and
        /// nothing in this method catches it. StepId matters only for the load_merge_m step; every
        /// other value leaves TORSALIONodeHelper.mergeMain exactly as it was.
        /// </summary>
        public void checkBeforeClose(string StepId, string Filename)
        {

            // A new GUID per call gives every check its own copy. The copy's path, and with it the
            // getMD5-named folder, therefore differs from one run to the next, so an extraction
            // left over from an earlier run is never picked up by mistake.
            string id =  Guid.NewGuid().ToString();
            string temp_f =System.Windows.Forms.Application.StartupPath +"\\tmp\\"+ id + ".docx";
            // Copying with overwrite set means the caller's file is only read, never unzipped in
            // place; every later step works on the copy at temp_f.
            System.IO.File.Copy(Filename, temp_f, true);

            
            // Only the base directory from getModuleTmpDirectory is created on demand; the
            // per-document subfolder inside it is left to ZipDecompress to produce.
            if (!System.IO.Directory.Exists(bm.getModuleTmpDirectory()))
                System.IO.Directory.CreateDirectory(bm.getModuleTmpDirectory());
            // The folder name comes from getMD5 of the copy's path. checkAfterClose rebuilds the
            // same name from TORSALIONodeHelper.DocFileName, so both places must feed getMD5 the
            // same string.
            string ModulePath = bm.getModuleTmpDirectory()+ DataCryptor.getMD5(temp_f) + "\\";
            // A .docx file is a zip package, so unzipping exposes its XML parts:
            // word/document.xml, which checkAfterClose reads, and word/settings.xml, which is read
            // below for the merge step.
            try
            {
                DataCryptor.ZipDecompress(temp_f, ModulePath);
                // Filename is switched to the copy only after a successful unzip, because
                // checkAfterClose rebuilds the folder from getMD5 of the stored name; with the
                // copy's path that lands exactly on ModulePath.
                Filename = temp_f;
            }
            catch (Exception ex)
            {
                // A failed unzip is reported only by this topmost message box. Filename then still
                // holds the caller's path, so the name stored next hashes to a folder that this
                // call did not fill, and checkAfterClose reads its document.xml from there.
                MessageBox.Show(new Form { TopMost = true }, "zip解壓失敗!!");
            }

            // The document name reaches checkAfterClose through this static field rather than
            // through the instance, so the two calls pair up by call order alone; a second
            // checkBeforeClose before the matching checkAfterClose replaces the first document's
            // name.
            TORSALIONodeHelper.DocFileName = Filename;
       
            // Only this exact, case-sensitive step id loads the merge settings. The loaded node
            // stays in TORSALIONodeHelper.mergeMain across later steps, whose merge and
            // comprehensive checkers receive it as mergeMain, so a later step sees whatever the
            // last load_merge_m call loaded.
            if (StepId == "load_merge_m")
            {
                // The path rebuilt here equals ModulePath when the unzip succeeded; the node
                // requested is the w:settings root of word/settings.xml, the settings part of a
                // WordprocessingML package.
                TORSALIONodeHelper.mergeMain = getNode(bm.getModuleTmpDirectory() + DataCryptor.getMD5(TORSALIONodeHelper.DocFileName) + "\\word\\settings.xml", "w:settings");
            }
        }

        /// <summary>
        /// 編輯器中的文件：存檔、另存一份到 tmp、關閉，再照檔案路徑的方式複製與解壓
        /// </summary>
        public void checkBeforeClose(string StepId, AxEDOffice EDOffice)
        {
            // Save is called on the editor's current document before SaveAs writes a separate
            // GUID-named file, and only that second file is handed on to the path overload.
            EDOffice.Save();
            // The path overload copies this file once more under another GUID, so each call
            // through the editor leaves two .docx files in the tmp folder, and the same tmp folder
            // must already exist for SaveAs as well.
            string path = System.Windows.Forms.Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString() + ".docx";
            EDOffice.SaveAs(path);
            // The document is closed before delegating, so after this call the editor has no open
            // document; nothing in this method opens one again.
            EDOffice.CloseDoc();
            checkBeforeClose(StepId, path);
        }


			/// <summary>
			/// Stamps a question id onto results that do not have one yet. It walks the whole list,
			/// not only the entries a checker just added, but checkAfterClose calls it after every
			/// item, so older entries already carry their ids and only new ones change. Example:
			/// lsRI holds X with 'q01c02-01' and Y with an empty id, and the id passed is
			/// 'q01c02-02'; Y becomes 'q01c02-02' and X stays as it is.
			/// </summary>
			private List<ResultInfo> insertQid(string id, List<ResultInfo> ri)
			{
				for (int i = 0; i < ri.Count; i++)
				{
					// The test is an exact comparison with the empty string; a QuestionId that is
					// null does not equal it and stays null.
					if (ri[i].QuestionId == "")
						ri[i].QuestionId = id;
				}
				// The list passed in is modified in place and the same instance is returned, so
				// assigning the result back to lsRI keeps the same list object.
				return ri;
			}

        /// <summary>
        /// Runs the checks of one step against the folder prepared by checkBeforeClose, which must
        /// have run first for the same document, since DocFileName and mergeMain come from
        /// TORSALIONodeHelper rather than from parameters. Results are appended to lsRI and nothing
        /// here clears it, so a second call on the same instance adds to the first call's entries.
        /// Exceptions end either in a per-item result or in the outer message box; none leave the
        /// method.
        /// </summary>
        public void checkAfterClose(string StepId)
        {
            try
            {
                // Published to the shared helper before any checker runs, so code that reads
                // TORSALIONodeHelper.StepId during this call sees the current step.
                TORSALIONodeHelper.StepId = StepId;
                //取得專業版考題檔
                
                DocFileName = TORSALIONodeHelper.DocFileName;
                // mergeMain is copied into this instance because the merge (Check_Mnn) and
                // comprehensive (Check_Ann) checkers below receive it; it holds whatever node the
                // last load_merge_m call of checkBeforeClose loaded, and may be null if no such
                // call happened.
                mergeMain = TORSALIONodeHelper.mergeMain;
                // The folder path is built without a trailing backslash, so every path below
                // appends its own '\\word\\...' part; it is also published as
                // TORSALIONodeHelper.filePath for code that reads the helper.
                string filePath = bm.getModuleTmpDirectory()+DataCryptor.getMD5(DocFileName);
                TORSALIONodeHelper.filePath = filePath;
              
                // The step expands into an ordered list of item ids, and each Id selects one case
                // of the switch below; an empty list means the loop body never runs and no result
                // is added for this step.
                List<ListItem> sl = ProQuestionExtractor.getfullScriptId(StepId);

                //先檢查是否是合併或是綜合題
                if (!(!StepId.ToLower().Contains("m") && !StepId.ToLower().Contains("w")) || StepId.ToLower().Contains("a"))
                {
                  // Reached only when the lowercased StepId contains 'm', 'w' or 'a', which is
                  // what the double negation above reduces to; for any other step nothing is
                  // checked and rootNode keeps its previous value. rootNode is the w:body element
                  // of the main document part and is shared by every case below and by
                  // checkLayout.
                  rootNode = TORSALIONodeHelper.getNode(filePath + "\\word\\document.xml", "w:body");

                // Items run in list order and results are only appended, so lsRI ends up grouped
                // by item in the same order as the list.
                for (int i = 0; i < sl.Count; i++)
                {
                    // The try wraps one item only: an exception thrown by one checker becomes a
                    // result entry and the loop continues with the next id.
                    try
                    {
                        // Dispatch is by exact, case-sensitive id. The ids start with a letter and
                        // a question number from 01 to 15, followed by a chapter and an item
                        // number; as the region names say, m ids are mail-merge items, q ids
                        // document and layout items, and a ids comprehensive items. An id without
                        // a label falls to the default branch.
                        switch (sl[i].Id)
                        {

                            #region 合併部份

                            // Items c01-02 and c01-03 of every merge question are judged inline: a
                            // non-null result for w:tbl searched from the body satisfies them.
                            // These branches never call insertQid; their entries receive the item
                            // id from the call after the try.
                            case "m01c01-02":
                            case "m02c01-02":
                            case "m03c01-02":
                            case "m04c01-02":
                            case "m05c01-02":
                            case "m06c01-02":
                            case "m07c01-02":
                            case "m08c01-02":
                            case "m09c01-02":
                            case "m10c01-02":
                            case "m11c01-02":
                            case "m12c01-02":
                            case "m13c01-02":
                            case "m14c01-02":
                            case "m15c01-02":
                                    if (TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl") == null)
                                {
                                    // A fixed penalty of -20 with an empty third argument; no
                                    // checker is involved, so the message and amount can only be
                                    // changed here.
                                    ResultInfo ri1 = new ResultInfo("合併列印原始設定列印共一頁", -20, "");
                                    lsRI.Add(ri1);
                                }
                                break;
                            // The same table test as the c01-02 group with a different message;
                            // both groups can fire for one document, giving two -20 entries when
                            // no table is found.
                            case "m01c01-03":
                            case "m02c01-03":
                            case "m03c01-03":
                            case "m04c01-03":
                            case "m05c01-03":
                            case "m06c01-03":
                            case "m07c01-03":
                            case "m08c01-03":
                            case "m09c01-03":
                            case "m10c01-03":
                            case "m11c01-03":
                            case "m12c01-03":
                            case "m13c01-03":
                            case "m14c01-03":
                            case "m15c01-03":
                                if (TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl") == null)
                                {
                                    ResultInfo ri2 = new ResultInfo("合併列印結果列印共一頁", -20, "");
                                    lsRI.Add(ri2);
                                }
                                break;
                           
							// Every other merge item of question m01, that is c01-01 and c01-04 to
							// c01-14, twelve ids in all, goes to Check_M01 with the body and the
							// merge settings node; the checker tells the items apart by the id it
							// receives.
							case "m01c01-01":
							case "m01c01-04":
							case "m01c01-05":
							case "m01c01-06":
							case "m01c01-07":
							case "m01c01-08":
							case "m01c01-09":
							case "m01c01-10":
							case "m01c01-11":
							case "m01c01-12":
							case "m01c01-13":
							case "m01c01-14":
								// Only entries that carry a message and a negative score are kept:
								// a checker result with TotalScores 0 or above, or with an empty
								// ErrMsg, is dropped, so lsRI holds penalties only.
								foreach (ResultInfo ri in Check_M01.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								// The new entries are tagged with this item's id at once; the
								// insertQid call after the try then finds no blank ids and changes
								// nothing.
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            // Question m02 repeats the m01 layout: c01-01 and c01-04 to c01-14
                            // route to Check_M02, while its c01-02 and c01-03 ids belong to the
                            // shared table-check labels above.
                            case "m02c01-01":
							case "m02c01-04":
							case "m02c01-05":
							case "m02c01-06":
							case "m02c01-07":
							case "m02c01-08":
							case "m02c01-09":
							case "m02c01-10":
							case "m02c01-11":
							case "m02c01-12":
							case "m02c01-13":
							case "m02c01-14":
								foreach (ResultInfo ri in Check_M02.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 // From m03 to m15 the pattern stays the same and only the checker
                                 // class follows the question number, so a new merge item needs
                                 // its label in the group of the right question; a label placed in
                                 // another group would be graded by that question's checker.
                                 case "m03c01-01":
							case "m03c01-04":
							case "m03c01-05":
							case "m03c01-06":
							case "m03c01-07":
							case "m03c01-08":
							case "m03c01-09":
							case "m03c01-10":
							case "m03c01-11":
							case "m03c01-12":
							case "m03c01-13":
							case "m03c01-14":
								foreach (ResultInfo ri in Check_M03.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            case "m04c01-01":
							case "m04c01-04":
							case "m04c01-05":
							case "m04c01-06":
							case "m04c01-07":
							case "m04c01-08":
							case "m04c01-09":
							case "m04c01-10":
							case "m04c01-11":
							case "m04c01-12":
							case "m04c01-13":
							case "m04c01-14":
								foreach (ResultInfo ri in Check_M04.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 case "m05c01-01":
							case "m05c01-04":
							case "m05c01-05":
							case "m05c01-06":
							case "m05c01-07":
							case "m05c01-08":
							case "m05c01-09":
							case "m05c01-10":
							case "m05c01-11":
							case "m05c01-12":
							case "m05c01-13":
							case "m05c01-14":
								foreach (ResultInfo ri in Check_M05.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            case "m06c01-01":
							case "m06c01-04":
							case "m06c01-05":
							case "m06c01-06":
							case "m06c01-07":
							case "m06c01-08":
							case "m06c01-09":
							case "m06c01-10":
							case "m06c01-11":
							case "m06c01-12":
							case "m06c01-13":
							case "m06c01-14":
								foreach (ResultInfo ri in Check_M06.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 case "m07c01-01":
							case "m07c01-04":
							case "m07c01-05":
							case "m07c01-06":
							case "m07c01-07":
							case "m07c01-08":
							case "m07c01-09":
							case "m07c01-10":
							case "m07c01-11":
							case "m07c01-12":
							case "m07c01-13":
							case "m07c01-14":
								foreach (ResultInfo ri in Check_M07.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            case "m08c01-01":
							case "m08c01-04":
							case "m08c01-05":
							case "m08c01-06":
							case "m08c01-07":
							case "m08c01-08":
							case "m08c01-09":
							case "m08c01-10":
							case "m08c01-11":
							case "m08c01-12":
							case "m08c01-13":
							case "m08c01-14":
								foreach (ResultInfo ri in Check_M08.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 case "m09c01-01":
							case "m09c01-04":
							case "m09c01-05":
							case "m09c01-06":
							case "m09c01-07":
							case "m09c01-08":
							case "m09c01-09":
							case "m09c01-10":
							case "m09c01-11":
							case "m09c01-12":
							case "m09c01-13":
							case "m09c01-14":
								foreach (ResultInfo ri in Check_M09.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            case "m10c01-01":
							case "m10c01-04":
							case "m10c01-05":
							case "m10c01-06":
							case "m10c01-07":
							case "m10c01-08":
							case "m10c01-09":
							case "m10c01-10":
							case "m10c01-11":
							case "m10c01-12":
							case "m10c01-13":
							case "m10c01-14":
								foreach (ResultInfo ri in Check_M10.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 case "m11c01-01":
							case "m11c01-04":
							case "m11c01-05":
							case "m11c01-06":
							case "m11c01-07":
							case "m11c01-08":
							case "m11c01-09":
							case "m11c01-10":
							case "m11c01-11":
							case "m11c01-12":
							case "m11c01-13":
							case "m11c01-14":
								foreach (ResultInfo ri in Check_M11.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            case "m12c01-01":
							case "m12c01-04":
							case "m12c01-05":
							case "m12c01-06":
							case "m12c01-07":
							case "m12c01-08":
							case "m12c01-09":
							case "m12c01-10":
							case "m12c01-11":
							case "m12c01-12":
							case "m12c01-13":
							case "m12c01-14":
								foreach (ResultInfo ri in Check_M12.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 case "m13c01-01":
							case "m13c01-04":
							case "m13c01-05":
							case "m13c01-06":
							case "m13c01-07":
							case "m13c01-08":
							case "m13c01-09":
							case "m13c01-10":
							case "m13c01-11":
							case "m13c01-12":
							case "m13c01-13":
							case "m13c01-14":
								foreach (ResultInfo ri in Check_M13.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            case "m14c01-01":
							case "m14c01-04":
							case "m14c01-05":
							case "m14c01-06":
							case "m14c01-07":
							case "m14c01-08":
							case "m14c01-09":
							case "m14c01-10":
							case "m14c01-11":
							case "m14c01-12":
							case "m14c01-13":
							case "m14c01-14":
								foreach (ResultInfo ri in Check_M14.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 case "m15c01-01":
							case "m15c01-04":
							case "m15c01-05":
							case "m15c01-06":
							case "m15c01-07":
							case "m15c01-08":
							case "m15c01-09":
							case "m15c01-10":
							case "m15c01-11":
							case "m15c01-12":
							case "m15c01-13":
							case "m15c01-14":
								foreach (ResultInfo ri in Check_M15.Check(sl[i].Id, rootNode, mergeMain))
									if (ri.ErrMsg != "" && ri.TotalScores < 0)  lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            #endregion


                            #region 文字部份

                            // Item c03-09 of every document question is graded inline instead of
                            // by Check_Wnn, which is why no W group below lists c03-09. The rule
                            // charges 10 points for each half-width parenthesis in the body's
                            // paragraphs.
                            case "q01c03-09":
                            case "q02c03-09":
                            case "q03c03-09":
                            case "q04c03-09":
                            case "q05c03-09":
                            case "q06c03-09":
                            case "q07c03-09":
                            case "q08c03-09":
                            case "q09c03-09":
                            case "q10c03-09":
                            case "q11c03-09":
                            case "q12c03-09":
                            case "q13c03-09":
                            case "q14c03-09":
                            case "q15c03-09":
                                // A w:tbl must be found before the parenthesis scan; without one
                                // the item costs a flat -10, and the break leaves the switch at
                                // once, so no paragraph is examined.
                                TORSALIONode tblNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
                                if (tblNode == null)
                                {
                                    ResultInfo ri = new ResultInfo("找不到段落", -10, "");
                                    lsRI.Add(ri);
                                    break;
                                }
                                // Every w:p returned is scored separately, so one entry is added
                                // per offending paragraph rather than one entry for the whole
                                // document.
                                List<TORSALIONode> nodes = SearchNodesByName(rootNode, "w:p");
                                for (int j = 0; j < nodes.Count; j++)
                                {
                                    int MyScore = 0;
                                    string Results = "";
                                    // The paragraph text is rebuilt from its direct children: for
                                    // each child only the single w:t node that SearchNodeByName
                                    // returns is used, so a child holding several w:t nodes
                                    // contributes just that one.
                                    for (int k = 0; k < nodes[j].subnodes.Count; k++)
                                    {
                                        TORSALIONode node = SearchNodeByName(nodes[j].subnodes[k], "w:t");
                                        if (node != null)
                                        {
                                            Results += node.value;
                                        }
                                    }
                                    // Each character counts separately. For example 'a(b)c' holds
                                    // two parentheses, so MyScore ends at -20 and one entry with
                                    // -20 is added. Full-width parentheses are different
                                    // characters and cost nothing.
                                    for (int k = 0; k < Results.Length; k++)
                                    {
                                        if (Results.Substring(k, 1) == "(" || Results.Substring(k, 1) == ")")
                                        {
                                            MyScore -= 10;
                                        }
                                    }
                                    if (MyScore < 0)
                                    {
                                        // The third argument carries 'text=' followed by the
                                        // paragraph text, so the entry shows which paragraph was
                                        // charged.
                                        ResultInfo ri = new ResultInfo("所有半形 () 應取代為全形（）", MyScore, "text=" + Results);
                                        lsRI.Add(ri);


                                    }
                                }

                                break;

                            #endregion


                            #region 試卷繳交及版面設定

                            // Item c01-03 of every document question does not look at the
                            // document: it checks that a result file exists in a fixed folder and
                            // that its name has the expected shape. The folder path is hard-coded,
                            // so the outcome depends on that folder on the grading machine, not on
                            // DocFileName.
                            case "q01c01-03":
                            case "q02c01-03":
                            case "q03c01-03":
                            case "q04c01-03":
                            case "q05c01-03":
                            case "q06c01-03":
                            case "q07c01-03":
                            case "q08c01-03":
                            case "q09c01-03":
                            case "q10c01-03":
                            case "q11c01-03":
                            case "q12c01-03":
                            case "q13c01-03":
                            case "q14c01-03":
                            case "q15c01-03":
                                string sNo = "";
                                string sName = "";
                                bool Nendforbreak = false;

                                if (Directory.Exists("C:\\測試結果\\"))
                                {
                                    // GetFiles lists only files directly inside the folder, and
                                    // only the first entry of the returned array is parsed; the
                                    // names of any other files have no effect.
                                    string[] files = Directory.GetFiles("C:\\測試結果\\");  //傳回指定目錄中的檔名
                                    if (files.Length != 0)
                                    {
                                        FileInfo file = new FileInfo(files.GetValue(0).ToString());
                                        bool foundnum = false;
                                        // One pass splits the name into the text before the first
                                        // digit (sNo) and the first run of digits (sName);
                                        // everything after that run is ignored, extension
                                        // included. Example 'AB12X.docx': 'A' and 'B' go to sNo,
                                        // '1' and '2' to sName, and 'X' sets Nendforbreak so
                                        // nothing more is taken, giving sNo 'AB' and sName '12'.
                                        for (int j = 0; j < file.Name.Length; j++)
                                        {
                                            int data = 0;
                                            // TryParse on a one-character substring serves as a
                                            // digit test; Nendforbreak flips only after a digit
                                            // has been seen, so non-digits before the first digit
                                            // keep feeding sNo.
                                            if (int.TryParse(file.Name.Substring(j, 1), out data))
                                                foundnum = true;
                                            else
                                            {
                                                if (foundnum)
                                                    Nendforbreak = true;
                                            }

                                            if (foundnum == false)
                                                sNo += file.Name.Substring(j, 1);
                                            else
                                            {
                                                if (Nendforbreak == false)
                                                    sName += file.Name.Substring(j, 1);
                                            }
                                        }
                                    }

                                    // Both parts must be non-empty. A name starting with a digit
                                    // leaves sNo empty, a name without digits leaves sName empty,
                                    // and an empty folder leaves both empty; each of these costs
                                    // -10.
                                    if (sName == "" || sNo == "")
                                    {
                                        ResultInfo ri = new ResultInfo("姓名或座號錯誤，未按照指定格式儲存檔案名稱...", -10, "");
                                        lsRI.Add(ri);
                                    }
                                }
                                else
                                {
                                    // A missing folder costs -10 under a different message, and
                                    // the file-name check is skipped.
                                    ResultInfo ri = new ResultInfo("未儲存結果檔到指定的路徑(測試結果)...", -10, "");
                                    lsRI.Add(ri);
                                }
                                break;

                            // Item c01-02 runs the paragraph checks of checkLayout for this
                            // question and keeps every result whose TotalScores is not zero;
                            // unlike the checker groups, neither the message nor the sign of the
                            // score is filtered here.
                            case "q01c01-02":
                            case "q02c01-02":
                            case "q03c01-02":
                            case "q04c01-02":
                            case "q05c01-02":
                            case "q06c01-02":
                            case "q07c01-02":
                            case "q08c01-02":
                            case "q09c01-02":
                            case "q10c01-02":
                            case "q11c01-02":
                            case "q12c01-02":
                            case "q13c01-02":
                            case "q14c01-02":
                            case "q15c01-02":
                                // The number is taken from StepId, not from the matched id, and
                                // one leading zero is skipped: for 'q07...' the second character
                                // is '0', so the third, '7', gives 7; for 'q12...' it is '1', so
                                // the two characters '12' give 12. A non-digit makes
                                // Convert.ToInt16 throw, which the per-item catch turns into a -50
                                // entry.
                                int QNum = StepId.Substring(1, 1) == "0" ? Convert.ToInt16(StepId.Substring(2, 1)) : Convert.ToInt16(StepId.Substring(1, 2));
                                List<ResultInfo> lri = checkLayout(QNum);
                                for (int j = 0; j < lri.Count; j++)
                                    if (lri[j].TotalScores != 0)
                                        lsRI.Add(lri[j]);
                                break;

                            // Eleven questions expect portrait pages: a w:pgSz whose w:orient is
                            // 'landscape' found under the body costs -50. In WordprocessingML a
                            // page size without w:orient is portrait, so a missing attribute
                            // passes.
                            case "q01c01-01":
                            case "q02c01-01":
                            case "q03c01-01":
                            case "q06c01-01":
                            case "q07c01-01":
                            case "q08c01-01":
                            case "q09c01-01":
                            case "q10c01-01":
                            case "q11c01-01":
                            case "q13c01-01":
                            case "q15c01-01":
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape") != null)
                                {
                                    ResultInfo ri = new ResultInfo("版面設定不正確，應為：直向", -50, "page");
                                    lsRI.Add(ri);
                                }
                                break;


                            // The other four questions, q04, q05, q12 and q14, expect landscape,
                            // so the test is inverted and a document with no landscape page size
                            // at all costs -50.
                            case "q04c01-01":
                            case "q05c01-01":
                            case "q12c01-01":
                            case "q14c01-01":
                                if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:pgSz", "w:orient", "landscape") == null)
                                {
                                    ResultInfo ri = new ResultInfo("版面設定不正確，應為：橫向", -50, "page");
                                    lsRI.Add(ri);
                                }
                                break;

                            #endregion

                            #region 文件檢查部分

                            // The document items of question q01, its c02 items, its c03 items
                            // except c03-09, its c04 and its c05 items, go to Check_W01. Document
                            // checkers are given only the body; unlike the merge and comprehensive
                            // checkers they do not receive mergeMain.
                            case "q01c02-01":
                            case "q01c02-02":
                            case "q01c02-03":
                            case "q01c03-01":
                            case "q01c03-02":
                            case "q01c03-03":
                            case "q01c03-04":
                            case "q01c03-05":
                            case "q01c03-06":
                            case "q01c03-07":
                            case "q01c03-08":
							case "q01c03-10":
							case "q01c03-11":
							case "q01c03-12":
							case "q01c04-01":
							case "q01c04-02":
							case "q01c05-01":
							case "q01c05-02":
							case "q01c05-03":
							case "q01c05-04":
							case "q01c05-05":
								List<ResultInfo> W01List = Check_W01.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W01List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            // q02 lists c03-10 and c03-11 but no c03-12, so an id q02c03-12 would
                            // reach the default branch instead of Check_W02.
                            case "q02c02-01":
                            case "q02c02-02":
                            case "q02c02-03":
                            case "q02c03-01":
                            case "q02c03-02":
                            case "q02c03-03":
                            case "q02c03-04":
                            case "q02c03-05":
                            case "q02c03-06":
                            case "q02c03-07":
                            case "q02c03-08":
							case "q02c03-10":
							case "q02c03-11":						
							case "q02c04-01":
							case "q02c04-02":
							case "q02c05-01":
							case "q02c05-02":
							case "q02c05-03":
							case "q02c05-04":
							case "q02c05-05":                               
								List<ResultInfo> W02List = Check_W02.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W02List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                   
                                
                              // q03 covers the same set as q01: c03 items up to c03-12 apart from
                              // c03-09, plus c04-01, c04-02 and c05-01 to c05-05.
                              case "q03c02-01":
                            case "q03c02-02":
                            case "q03c02-03":
                            case "q03c03-01":
                            case "q03c03-02":
                            case "q03c03-03":
                            case "q03c03-04":
                            case "q03c03-05":
                            case "q03c03-06":
                            case "q03c03-07":
                            case "q03c03-08":
                            case "q03c03-10":
							case "q03c03-11":
							case "q03c03-12":						
							case "q03c04-01":
							case "q03c04-02":
							case "q03c05-01":
							case "q03c05-02":
							case "q03c05-03":
							case "q03c05-04":
							case "q03c05-05":
								List<ResultInfo> W03List = Check_W03.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W03List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                              // q04 extends chapter 3 to c03-13; q05, q14 and q15 list the same
                              // c03 items.
                              case "q04c02-01":
                            case "q04c02-02":
                            case "q04c02-03":
                            case "q04c03-01":
                            case "q04c03-02":
                            case "q04c03-03":
                            case "q04c03-04":
                            case "q04c03-05":
                            case "q04c03-06":
                            case "q04c03-07":
                            case "q04c03-08":
                            case "q04c03-10":
							case "q04c03-11":
							case "q04c03-12":
							case "q04c03-13":
							case "q04c04-01":
							case "q04c04-02":
							case "q04c05-01":
							case "q04c05-02":
							case "q04c05-03":
							case "q04c05-04":
							case "q04c05-05":
								List<ResultInfo> W04List = Check_W04.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W04List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                
                                 case "q05c02-01":
                            case "q05c02-02":
                            case "q05c02-03":
                            case "q05c03-01":
                            case "q05c03-02":
                            case "q05c03-03":
                            case "q05c03-04":
                            case "q05c03-05":
                            case "q05c03-06":
                            case "q05c03-07":
                            case "q05c03-08":
                            case "q05c03-10":
							case "q05c03-11":
							case "q05c03-12":
							case "q05c03-13":
							case "q05c04-01":
							case "q05c04-02":
							case "q05c05-01":
							case "q05c05-02":
							case "q05c05-03":
							case "q05c05-04":
							case "q05c05-05":
								List<ResultInfo> W05List = Check_W05.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W05List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                   // q06 and q08 go furthest in chapter 3, up to c03-15, while
                                   // keeping c05 at five items.
                                   case "q06c02-01":
                            case "q06c02-02":
                            case "q06c02-03":
                            case "q06c03-01":
                            case "q06c03-02":
                            case "q06c03-03":
                            case "q06c03-04":
                            case "q06c03-05":
                            case "q06c03-06":
                            case "q06c03-07":
                            case "q06c03-08":
                            case "q06c03-10":
							case "q06c03-11":
							case "q06c03-12":
							case "q06c03-13":
							case "q06c03-14":
							case "q06c03-15":
							case "q06c04-01":
							case "q06c04-02":
							case "q06c05-01":
							case "q06c05-02":
							case "q06c05-03":
							case "q06c05-04":
							case "q06c05-05":
								List<ResultInfo> W06List = Check_W06.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W06List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                  case "q07c02-01":
                            case "q07c02-02":
                            case "q07c02-03":
                            case "q07c03-01":
                            case "q07c03-02":
                            case "q07c03-03":
                            case "q07c03-04":
                            case "q07c03-05":
                            case "q07c03-06":
                            case "q07c03-07":
                            case "q07c03-08":
                            case "q07c03-10":
							case "q07c03-11":
							case "q07c03-12":						
							case "q07c04-01":
							case "q07c04-02":
							case "q07c05-01":
							case "q07c05-02":
							case "q07c05-03":
							case "q07c05-04":
							case "q07c05-05":
								List<ResultInfo> W07List = Check_W07.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W07List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;


                                case "q08c02-01":
                            case "q08c02-02":
                            case "q08c02-03":
                            case "q08c03-01":
                            case "q08c03-02":
                            case "q08c03-03":
                            case "q08c03-04":
                            case "q08c03-05":
                            case "q08c03-06":
                            case "q08c03-07":
                            case "q08c03-08":
                            case "q08c03-10":
							case "q08c03-11":
							case "q08c03-12":
							case "q08c03-13":
							case "q08c03-14":
							case "q08c03-15":
							case "q08c04-01":
							case "q08c04-02":
							case "q08c05-01":
							case "q08c05-02":
							case "q08c05-03":
							case "q08c05-04":
							case "q08c05-05" :
								List<ResultInfo> W08List = Check_W08.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W08List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                // q09 is the only group with both c03-15 and c05-06, so each of
                                // those ids for question 9 must stay in this list to reach
                                // Check_W09.
                                case "q09c02-01":
                            case "q09c02-02":
                            case "q09c02-03":
                            case "q09c03-01":
                            case "q09c03-02":
                            case "q09c03-03":
                            case "q09c03-04":
                            case "q09c03-05":
                            case "q09c03-06":
                            case "q09c03-07":
                            case "q09c03-08":
                            case "q09c03-10":
							case "q09c03-11":
							case "q09c03-12":
							case "q09c03-13":
							case "q09c03-14":
							case "q09c03-15":						
							case "q09c04-01":
							case "q09c04-02":
							case "q09c05-01":
							case "q09c05-02":
							case "q09c05-03":
							case "q09c05-04":
							case "q09c05-05":
							case "q09c05-06":
								List<ResultInfo> W09List = Check_W09.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W09List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 // q10 and q11 keep chapter 3 up to c03-12 and add c05-06.
                                 case "q10c02-01":
                            case "q10c02-02":
                            case "q10c02-03":
                            case "q10c03-01":
                            case "q10c03-02":
                            case "q10c03-03":
                            case "q10c03-04":
                            case "q10c03-05":
                            case "q10c03-06":
                            case "q10c03-07":
                            case "q10c03-08":
                            case "q10c03-10":
							case "q10c03-11":
							case "q10c03-12":
							case "q10c04-01":
							case "q10c04-02":
							case "q10c05-01":
							case "q10c05-02":
							case "q10c05-03":
							case "q10c05-04":
							case "q10c05-05":
							case "q10c05-06":
								List<ResultInfo> W10List = Check_W10.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W10List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            case "q11c02-01":
                            case "q11c02-02":
                            case "q11c02-03":
                            case "q11c03-01":
                            case "q11c03-02":
                            case "q11c03-03":
                            case "q11c03-04":
                            case "q11c03-05":
                            case "q11c03-06":
                            case "q11c03-07":
                            case "q11c03-08":
                            case "q11c03-10":
							case "q11c03-11":
							case "q11c03-12":
							case "q11c04-01":
							case "q11c04-02":
							case "q11c05-01":
							case "q11c05-02":
							case "q11c05-03":
							case "q11c05-04":
							case "q11c05-05":
							case "q11c05-06":
								List<ResultInfo> W11List = Check_W11.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W11List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 // q12 stops chapter 3 at c03-11, like q02.
                                 case "q12c02-01":
                            case "q12c02-02":
                            case "q12c02-03":
                            case "q12c03-01":
                            case "q12c03-02":
                            case "q12c03-03":
                            case "q12c03-04":
                            case "q12c03-05":
                            case "q12c03-06":
                            case "q12c03-07":
                            case "q12c03-08":
                            case "q12c03-10":
							case "q12c03-11":						
							case "q12c04-01":
							case "q12c04-02":
							case "q12c05-01":
							case "q12c05-02":
							case "q12c05-03":
							case "q12c05-04":
							case "q12c05-05":
								List<ResultInfo> W12List = Check_W12.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W12List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                   case "q13c02-01":
                            case "q13c02-02":
                            case "q13c02-03":
                            case "q13c03-01":
                            case "q13c03-02":
                            case "q13c03-03":
                            case "q13c03-04":
                            case "q13c03-05":
                            case "q13c03-06":
                            case "q13c03-07":
                            case "q13c03-08":
							case "q13c03-10":
							case "q13c03-11":						
							case "q13c03-12":
							case "q13c04-01":
							case "q13c04-02":
							case "q13c05-01":
							case "q13c05-02":
							case "q13c05-03":
							case "q13c05-04":
							case "q13c05-05":
								List<ResultInfo> W13List = Check_W13.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W13List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                                
                                 case "q14c02-01":
                            case "q14c02-02":
                            case "q14c02-03":
                            case "q14c03-01":
                            case "q14c03-02":
                            case "q14c03-03":
                            case "q14c03-04":
                            case "q14c03-05":
                            case "q14c03-06":
                            case "q14c03-07":
                            case "q14c03-08":
                            case "q14c03-10":
							case "q14c03-11":
							case "q14c03-12":						
							case "q14c03-13":
							case "q14c04-01":
							case "q14c04-02":
							case "q14c05-01":
							case "q14c05-02":
							case "q14c05-03":
							case "q14c05-04":
							case "q14c05-05":
								List<ResultInfo> W14List = Check_W14.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W14List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                             // Last document group; labels exist only for questions 01 to 15, so
                             // an id of this shape for a higher question number falls to the
                             // default branch.
                             case "q15c02-01":
                            case "q15c02-02":
                            case "q15c02-03":
                            case "q15c03-01":
                            case "q15c03-02":
                            case "q15c03-03":
                            case "q15c03-04":
                            case "q15c03-05":
                            case "q15c03-06":
                            case "q15c03-07":
                            case "q15c03-08":
                            case "q15c03-10":
							case "q15c03-11":
							case "q15c03-12":
							case "q15c03-13":
							case "q15c04-01":
							case "q15c04-02":
							case "q15c05-01":
							case "q15c05-02":
							case "q15c05-03":
							case "q15c05-04":
							case "q15c05-05":
								List<ResultInfo> W15List = Check_W15.Check(sl[i].Id, rootNode);
								foreach (ResultInfo ri in W15List)
									if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
								lsRI = insertQid(sl[i].Id, lsRI);
                                break;

                            #endregion

                            #region 綜合試題
                            // Comprehensive items a01 to a15 each cover c01-01 to c01-09 and, like
                            // the merge checkers, receive mergeMain as well as the body, so they
                            // see whatever settings node the last load_merge_m call loaded.
                            case "a01c01-01":
                            case "a01c01-02":
                            case "a01c01-03":
                            case "a01c01-04":
                            case "a01c01-05":
                            case "a01c01-06":
                            case "a01c01-07":
                            case "a01c01-08":
                            case "a01c01-09":
                                List<ResultInfo> A01List = Check_A01.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A01List)
                                    if(ri.ErrMsg!="" && ri.TotalScores<0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a02c01-01":
                            case "a02c01-02":
                            case "a02c01-03":
                            case "a02c01-04":
                            case "a02c01-05":
                            case "a02c01-06":
                            case "a02c01-07":
                            case "a02c01-08":
                            case "a02c01-09":
                                List<ResultInfo> A02List = Check_A02.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A02List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a03c01-01":
                            case "a03c01-02":
                            case "a03c01-03":
                            case "a03c01-04":
                            case "a03c01-05":
                            case "a03c01-06":
                            case "a03c01-07":
                            case "a03c01-08":
                            case "a03c01-09":
                                List<ResultInfo> A03List = Check_A03.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A03List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a04c01-01":
                            case "a04c01-02":
                            case "a04c01-03":
                            case "a04c01-04":
                            case "a04c01-05":
                            case "a04c01-06":
                            case "a04c01-07":
                            case "a04c01-08":
                            case "a04c01-09":
                                List<ResultInfo> A04List = Check_A04.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A04List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a05c01-01":
                            case "a05c01-02":
                            case "a05c01-03":
                            case "a05c01-04":
                            case "a05c01-05":
                            case "a05c01-06":
                            case "a05c01-07":
                            case "a05c01-08":
                            case "a05c01-09":
                                List<ResultInfo> A05List = Check_A05.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A05List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a06c01-01":
                            case "a06c01-02":
                            case "a06c01-03":
                            case "a06c01-04":
                            case "a06c01-05":
                            case "a06c01-06":
                            case "a06c01-07":
                            case "a06c01-08":
                            case "a06c01-09":
                                List<ResultInfo> A06List = Check_A06.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A06List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a07c01-01":
                            case "a07c01-02":
                            case "a07c01-03":
                            case "a07c01-04":
                            case "a07c01-05":
                            case "a07c01-06":
                            case "a07c01-07":
                            case "a07c01-08":
                            case "a07c01-09":
                                List<ResultInfo> A07List = Check_A07.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A07List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a08c01-01":
                            case "a08c01-02":
                            case "a08c01-03":
                            case "a08c01-04":
                            case "a08c01-05":
                            case "a08c01-06":
                            case "a08c01-07":
                            case "a08c01-08":
                            case "a08c01-09":
                                List<ResultInfo> A08List = Check_A08.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A08List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a09c01-01":
                            case "a09c01-02":
                            case "a09c01-03":
                            case "a09c01-04":
                            case "a09c01-05":
                            case "a09c01-06":
                            case "a09c01-07":
                            case "a09c01-08":
                            case "a09c01-09":
                                List<ResultInfo> A09List = Check_A09.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A09List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a10c01-01":
                            case "a10c01-02":
                            case "a10c01-03":
                            case "a10c01-04":
                            case "a10c01-05":
                            case "a10c01-06":
                            case "a10c01-07":
                            case "a10c01-08":
                            case "a10c01-09":
                                List<ResultInfo> A10List = Check_A10.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A10List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a11c01-01":
                            case "a11c01-02":
                            case "a11c01-03":
                            case "a11c01-04":
                            case "a11c01-05":
                            case "a11c01-06":
                            case "a11c01-07":
                            case "a11c01-08":
                            case "a11c01-09":
                                List<ResultInfo> A11List = Check_A11.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A11List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a12c01-01":
                            case "a12c01-02":
                            case "a12c01-03":
                            case "a12c01-04":
                            case "a12c01-05":
                            case "a12c01-06":
                            case "a12c01-07":
                            case "a12c01-08":
                            case "a12c01-09":
                                List<ResultInfo> A12List = Check_A12.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A12List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a13c01-01":
                            case "a13c01-02":
                            case "a13c01-03":
                            case "a13c01-04":
                            case "a13c01-05":
                            case "a13c01-06":
                            case "a13c01-07":
                            case "a13c01-08":
                            case "a13c01-09":
                                List<ResultInfo> A13List = Check_A13.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A13List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a14c01-01":
                            case "a14c01-02":
                            case "a14c01-03":
                            case "a14c01-04":
                            case "a14c01-05":
                            case "a14c01-06":
                            case "a14c01-07":
                            case "a14c01-08":
                            case "a14c01-09":
                                List<ResultInfo> A14List = Check_A14.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A14List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            case "a15c01-01":
                            case "a15c01-02":
                            case "a15c01-03":
                            case "a15c01-04":
                            case "a15c01-05":
                            case "a15c01-06":
                            case "a15c01-07":
                            case "a15c01-08":
                            case "a15c01-09":
                                List<ResultInfo> A15List = Check_A15.Check(sl[i].Id, rootNode, mergeMain);
                                foreach (ResultInfo ri in A15List)
                                    if (ri.ErrMsg != "" && ri.TotalScores < 0) lsRI.Add(ri);
                                lsRI = insertQid(sl[i].Id, lsRI);
                                break;
                            #endregion
                            // An unknown id does not stop the loop: a modal box shows the id, no
                            // entry is added, and the next item runs only after the box is
                            // dismissed, so the whole step waits on the user.
                            default:
                                MessageBox.Show(sl[i].Id + " 找不到!!");
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The full exception text, stack trace included, becomes the message of a
                        // -50 entry, so a failing checker still costs points and shows up among
                        // the results instead of ending the remaining items.
                        lsRI.Add(new ResultInfo("資料評分過程中發生意外錯誤：" + ex.ToString(), -50, ""));
                    }
                    // Runs for every item whatever the branch, so entries from the inline rules,
                    // which never call insertQid themselves, and the entry from the catch above
                    // are also tagged with this item's id.
                    lsRI = insertQid(sl[i].Id, lsRI);
                }
                }
            }
            catch (Exception ex) { MessageBox.Show(new Form { TopMost = true }, ex.ToString()); }
        }

        /// <summary>
        /// Answers a yes-or-no question about section properties for a named setting. Both
        /// supported names look only at a w:sectPr that is a direct child of RootNode, so RootNode
        /// is expected to be the body; any other function name returns true.
        /// </summary>
        private bool CheckDocumentSetting(TORSALIONode RootNode, string FuncName, string Parameters)
        {
            // Lowercasing makes the setting name case-insensitive; the values in Parameters are
            // compared as given, except for the 'default' and 'landscape' checks below.
            switch (FuncName.ToLower())
            {

                case "textdirection":
                    // Find looks only at direct children. In WordprocessingML earlier section
                    // breaks store their w:sectPr inside paragraph properties, so only the body's
                    // final section is examined; without one the answer is false.
                    TORSALIONode SectPrNode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (SectPrNode == null)
                        return false;
                    // A match needs a w:textDirection element under the section whose w:val equals
                    // Parameters. When there is none, only the value 'default' in any case passes,
                    // so 'default' stands for the absence of an explicit direction: 'tbRl' with no
                    // such element returns false, 'Default' returns true.
                    TORSALIONode TextDirectionNode = SearchNodeByAttrVal(SectPrNode, "w:textDirection", "w:val", Parameters);
                    if (TextDirectionNode != null)
                        return true;
                    if (TextDirectionNode == null)
                    {
                        if (Parameters.ToLower() == "default") return true;
                        return false;
                    }
                    return false;
                case "orient":
                    // The variable holds the w:sectPr node, not a w:pgSz; the page size is
                    // searched for beneath it.
                    TORSALIONode PgSzNode = RootNode.subnodes.Find(RootNode.ByName("w:sectPr"));
                    if (PgSzNode == null)
                        return false;
                    switch (Parameters.ToLower())
                    {

                        case "landscape":
                            // For 'landscape' the method returns false only when no landscape
                            // w:pgSz exists under the section; otherwise the break leads on to the
                            // final return true.
                            if (SearchNodeByAttrVal(PgSzNode, "w:pgSz", "w:orient", "landscape") == null)
                                return false;
                            break;
                        default:
                            if (SearchNodeByAttrVal(PgSzNode, "w:pgSz", "w:orient", "landscape") == null)
                                return true;
                            break;
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// Returns the lsRI list itself rather than a copy, so later checkAfterClose calls on this
        /// instance keep changing the list the caller already holds.
        /// </summary>
        public List<ResultInfo> getResultInfoList()
        {
            return lsRI;
        }

        /// <summary>
        /// Looks up the reference paragraphs of question QNum and passes each text, with rootNode
        /// and -10, to TORSALIONodeHelper.checkParagraphAlignBoth, collecting the returned
        /// ResultInfo values in a new list in the order written. rootNode must already hold the
        /// body loaded by checkAfterClose. The only caller drops the entries whose TotalScores is
        /// 0.
        /// </summary>
        private List<ResultInfo> checkLayout(int QNum)
        {
            List<ResultInfo> lri = new List<ResultInfo>();
            // Questions 1 to 15 each have their own fixed list of texts, from 5 paragraphs for
            // question 14 to 20 for question 12; any other number falls to the default branch and
            // yields an empty list, so nothing is reported.
            switch (QNum)
            {
                // Question 1 checks ten paragraphs; the list has one call per paragraph of the
                // question document, each with the same -10 amount.
                case 1:
                    // Texts are passed exactly as written, full-width punctuation and spaces
                    // included; a change to a reference paragraph in the question document has to
                    // be made in this string too.
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "近年來資訊硬體產品生命週期越來越短，產品價格亦不斷滑落，銷售毛利日趨微薄，根據Computer Intelligence於今年2月調查就已顯示，平均PC零售價格較去年同期下降10%以上，因此PC大廠獲利空間越來越小。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "Dell仗持原本直銷業務形態與線上銷售近似，既有的配送系統、售後服務體系足以支持線上銷售跨地域之特性，也不須煩惱一般PC大廠可能面臨的通路衝突問題，故Dell舉足跨入線上購物市場。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "由此可知，Dell經營線上購物成功，是經過有效規劃，善用企業原本的優勢，契合市場機會，而非人云亦云、盲目上網。國內業者企圖經營線上購物業務時，不妨考慮是否也有相類似的條件或是其他利基。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "由藍色巨人IBM、媒體巨擘Time Warner集團與軟體霸主Microsoft經營線上購物中心Avenue、DreamShop與線上服務業務MSN的前例來看，僅憑藉大量資金、專業技術便想在線上購物市場大小通吃的作法不切實際，缺乏本業專門領域知識（Know-how）往往遭致失敗命運。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "傳統圖書業乃是屬於利用進貨、屯貨、銷貨賺取微薄利潤的行業，存貨週轉率與應收、應付帳款交期控制是決定公司獲利水準的主要因素之一，即使是網路書店多也只是簡化使用者訂購之前端作業，無法避免向出版商進書、配送這一段後端處理。因此，誰先達到經濟規模，誰就有更強的議價力可以向供應商要求延長票期、提升送貨效率以及提供聯合促銷價格。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "然而，光是達到經濟規模是不夠的，B&N挾其豐厚財力、知名度，以低價策略正面攻擊1997年5月才由股票上市取得5,400萬美元資本的亞瑪森。雖然亞瑪森未被打垮，反而躍升為全美第五大書店（依據年營業額排名），但亞瑪森行銷支出越來越多，1997年第二季營收較去年同期成長11.6倍，虧損卻增加了670萬美元。顯見 B&N 縱使沒有達成摧毀亞瑪森招牌的心願，至少也延遲了亞瑪森達到損益平衡點的時間。若亞瑪森集資行動稍有閃失，無法撐至達到損益平衡點的那一天，那麼B&N便有機會取而代之，接手亞瑪森前幾年打下的江山。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "今天國內資金挹注管道不像國外，可以在尚未獲利的時點，便向投資大眾募資（比如 Yahoo！是1995年公開上市，卻是在1997年才轉虧為盈），所以國內業者所要面對的挑戰更大，需謹記在心的是，在網際空間小蝦米固然有戰勝大鯨魚的機會，卻也有被大鯨魚一口吞沒的危險。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "相對於無線電波幾乎沒有方向性的限制，紅外線的方向限制顯然是個必須解決的問題。不過不用煩惱，這問題已經有解決辦法，而且辦法有兩種，一種叫做純散射式（Pure Diffuse），另外一種則叫做半散射式（Quasidiffuse）。什麼叫做純散射式？簡單來說就是讓紅外線任意亂跑，因為是亂跑，所以可能是直接跑到目的地，也可能是經由牆壁反射到目的地。不過只要目的地能收到，又何必在乎它是怎麼到達的呢？一開始大家都是這麼認為，然而事情沒有想像中這麼簡單，因為訊息的方向沒有加以控制，所以有可能一道訊息經由許多條路徑到達目的地，造成目的地的接收器不容易判斷出正確的訊息，這樣的問題就是專家口中所謂的多重路徑分散（Multipath Dispersion）。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "故針對純散射式的缺點，有人想出另外一套辦法，也就是半散射式。半散射式的做法是每台電腦的發射端以及接收端都對準天花板上某個定點，這個定點通常放置一台類似衛星的機器，有很多個接收器以及發射器，可以準確地接收訊息，也可以準確地將訊息轉送到目的地。這樣的架構是不是很像傳送及接收衛星訊號的辦法呢？談到這裡，相信你已經知道無線區域網路的傳輸媒介是什麼了。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "如果你不知道ISO的OSI架構，趕快去找一本有關數據通信或是電腦網路的書籍，那裡面一定會提到這個架構。如果你知道這個架構，相信你一定知道剛剛我們所介紹的東西都是圍繞在實體層方面的，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？換言之，就是我們能不能保留原本有線網路上面存取傳輸介質的辦法？", -10));

                    break;
                // Question 2 checks six long paragraphs.
                case 2:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "若說無線區域網路是明日之星，也許你會很納悶地跟我說「我並不需要它」。且慢，沒有任何事是完美的！雖然同軸電纜、雙絞線讓你成功地將數台、或數十台（這可能有點擁擠了）的電腦連接起來，而讓它們能夠互通訊息、分享資源，但是在有些情況下，這些「線」不僅礙眼，更是累贅，甚至不符合經濟效益，最糟的是並不是所有場合，都可以用這些「線」來解決一切問題。有了這樣的問題，自然就得有個像樣的辦法來解決它，最簡單的辦法是由人來扮演資料傳輸的媒介，將所要分享的資料放在磁片、硬碟上，然後將磁片、硬碟搬來搬去，這樣不但達到了資料傳輸的目的，也克服了不能用「線」來解決問題的場合。但這絕對不是個好辦法，聰明的人所想出來的聰明辦法，是無線區域網路。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "目前無線區域網路的產品，以傳輸介質來分，大抵可分為兩類。一類是利用無線電（RadioFrequency）來傳遞訊息，另外一種則是利用紅外線（Infrared）。不管無線電或是紅外線，它都是類比訊號，然而電腦處理的資料是數位的東西，因此要利用類比訊號傳送電腦所處理的數位資料，這中間必須要有能將數位訊號轉換成類比訊號的技巧，這技巧就叫做調變（Modulation）。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "然而令人頭疼的是，如果你用無線電來當傳輸介質的話，單單利用基本的調變方式，是沒有辦法在目前受限的頻帶下傳遞大量的資料。當然事情也沒有這麼糟糕，為了解決在無線電環境下頻寬過小的窘境，展頻（Spread Spectrum）技術自然而然就被提出來了。展頻技術的方法有兩種，一種叫做直接序列（Direct Sequence），另外一種叫做跳頻（Frequency Hopping）。這兩種技巧都是利用一個虛擬雜訊碼產生器（Pseudo Noise Code Generator），來產生虛擬雜訊碼，利用這個特殊的虛擬雜訊碼與原調變後的訊號相結合而達到展頻的目的。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "直接序列及跳頻這兩種技巧有好有壞。直接序列的好處是便宜，而且實作容易，然而由於所有的人都使用相同的頻率，因此可能會有遠近的問題（Near-FarEffect），也就是說，距離近的機器訊號強，容易霸佔整個頻道，而其他距離較遠的機器，因為訊號弱而一直被誤判成雜訊。為了解決這個問題，必須多添加一些功率控制的元件，然而卻增加了成本的負擔，而抵消了剛剛所提到的優點。而跳頻的好處就是因為不斷做換頻的動作，因此比較少受其他人干擾；然而為了不斷做換頻的動作，線路的設計較直接序列複雜，當然成本也高一些。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "談到這裡，相信你已經知道利用無線電當傳輸媒介的優點與缺點了，現在就讓我們換換口味，看看紅外線技術有啥特性。說到紅外線技術的原理，你可能會很陌生，不過說到看電視時，用來轉台、調整音量的遙控器，你一定不陌生。沒錯！用來控制電視的遙控器，就是利用紅外線來傳送你所要下達的命令，既然能傳送你所要下達的命令，那麼變化一下，顯然也是可以拿來傳送一般的資料。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "乍聽之下，這方式挺不錯的，而且比起無線電波有頻寬不足的窘境來說，紅外線還有不需要額外的展頻技巧的好處，然而紅外線卻有方向性限制的大包袱。想想看，當你要和鄰近的電腦分享檔案，你願意先用類似遙控器的東西瞄準對方一番，再開始傳送檔案嗎？瞄準一個不打緊，很多人一起分享資料的時候，你的手在資料傳完之前，大概就已經抽筋了。", -10));
                    break;
                // Question 3 checks eight paragraphs.
                case 3:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "以電子商務的價值鏈或是供應鏈（Supply Chain）加以分析，除了中游的企業用戶及終端的用戶之外，上游的solution供應者也是群雄並起摩拳擦掌的局面，就電子商務的應用軟體發展而言，國內外都有各式產品不斷推出，國外大廠如IBM、Microsoft及Netscape，國內有英特連等，都在電子商務軟體取得了初步的成果，近來更有包括Oracle等重量級大廠持續投入，而HP總裁Lewis Platt也在這次春季Internet World正式揭櫫HP在電子商務的全盤發展策略：Electronic World strategy。HP的子公司VeriFone正是電子商務安全交易方案的專業廠商。在這個策略的宣示中，Lewis Platt也試圖勾勒出下一階段電子商務的可能發展，而將產品策略定位於提供更好的電子商務管理及安全交易方案。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "對企業內負責採購的單位來說，其採購對象同樣變成全球性的，如此將影響其選擇性與採購模式。這種改變意味著消費者「小眾化」的需求將會加速取代過去「大眾化」製造生產導向的市場；商品或服務的提供者若不能更了解他們的客戶，將無法作生意。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "「行業萎縮」的效應若再加上我國加入WTO組織、市場開放的因素，便是加乘的效應，這些效應在過去可以看到的例子是保險業，外國的保險商在我國市場開放之後，這幾年挾其服務的效率與品質已搶佔了頗大的市場版圖。其他諸如貨運、金融、食品等行業不可避免地將迎戰另一波衝擊。跨國性的公司本來就有獨特的行業經營模式，若搭配Internet為工具，便更容易接觸到終端客戶，國內廠商若不能妥善因應，將可能出現我國中小廠商直接迎戰裝備優良的跨國企業的局面。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "儘管國際電信聯盟（ITU）對於ADSL的標準V. adsl已接受採納參照ANSIT1.413的標準，但仍存有G. lite與G. dmt兩種版本在討論中，因此在ITU尚未制定出正式標準前，各電信公司為考慮未來不同廠牌產品之互通性問題，均不敢貿然全面投資佈署ADSL設備，以避免日後為符合ITU標準，尚需投入巨額資金更新設備。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "如此一來，ADSL想推廣普及化，實非易事，尤其在現今強調便利實用的潮流下，唯有隨購隨裝即用（Buy & Plug & Play）的特性，方有可能成為普及化的主流產品，為扭轉此一市場情勢，終致另一ADSL版本的出現。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "此外，消費者追求自我實現的傾向產生多元化的需求，個性化商品將越來越受各種不同消費者的喜愛。過去因為資訊的侷限性，這種多元化、個性化的需求不容易被發現，也不容易被滿足，如今由於網路傳播，將使得更多「小眾化」的需求者與供應者出現，形成一個個的供需群體。譬如喜愛台灣古老火車的團體、喜愛吃辣味的嗜辣族、職棒球迷、偶像歌手追星族，網路讓他們聚在一起、互相交流或提供給他們特殊的商品，無形中更鼓勵消費形態改變。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "另一方面，Internet造就新興的行業。若仔細檢討Amazon的經營形態，會發現他不出版（他結盟的8000家出版社出版）、不配送（交由快遞公司配送）、沒有庫存，純粹是一個資訊處理、管理、創造需求的中間服務者，以傳統的眼光來看，其形同虛擬，卻創造了讀者認同的高附加價值。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "我們看到許多以資訊處理的新行業興起，這些行業外在的表現形形色色，諸如做股票仲介的E*Trade、寶來證券；做介紹Venture Capital的Cap Ex；提供旅遊服務的Travel Web、Traveloxity；販賣鮮花的Flower Shop與FTD；做視聽娛樂的Sony與CD Now；做媒體的CNN、Wall Street Journal、中時電子報等。這些公司均有滿足客戶需求、創造獨特的價值、非常資訊導向、縮短供應鏈整體時間，加速滿足消費者需求的特色。", -10));

                    break;
                // Question 4 has eighteen entries because short list lines, several of them only a
                // few characters long, are passed as paragraphs of their own.
                case 4:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "現階段的電子商務發展，對大部分的企業而言，仍處於起步的階段，可能並未真正掌握電子商務發展的重點及基本精神，造成發展策略上產生不正確的扭曲。在形成電子商務的發展策略之前，有一些重要的因素必須先行關照。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "一、安全性：根據Sterling Commerce公司的Johnny Long分析。電子商務安全性有十二個關鍵的因素必須考慮：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "防火牆", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "資料加密", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "認證及認證的管理", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "連線控制機制", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "防毒技術", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "電子商務管理工具", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "電子簽證", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "干擾偵測", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "Physical", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "二、開一個Web，no problem！開一個成功的Web，that's the problem！", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "現在企業及個人掛一個web似乎已經是很常見的一件事，上HomePage成為一個Fashion。但是愈來愈明顯的一個事實是，所謂「死的網站」（Dead Web）卻正在以前所未有的速度成長，這些網站以WWW的型式存在，但是卻沒有發揮這個媒體的特色及作用，這個現象以後有可能和我們的太空軌道上的殘骸一樣令人慘不忍睹。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "多媒體與網際網路的結合，導致網際網路的資料流量急速成長，網路塞車已是網路族的最大夢魘，全球資訊網（WWW）已成了「Wait Wait Wait」，網際網路面臨影響其未來能否繼續蓬勃發展的關鍵之一，即是使用者的接取速率能否再次地提升。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "56 Kbps數據機的標準V.90甫於今年2月制定完成，但似乎並未替網路族帶來歡欣，究其原由，其所提升之速率仍有限，無法滿足現今網路族的傳輸需求，但其隨購即用，利用一般電話撥接，不須由專業技術人員安裝之便利性，受到網路族所肯定。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL（非對稱數位用戶迴路）在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "ANSI與ETSI已決定採用DMT（Discrete Multitone）為ADSL的調變方式，因此ANSIT 1.413的標準業已產生，各電話公司均已展開部署ADSL設備，唯恐在這場高速傳輸服務的競爭中缺席。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "ADSL的典型應用架構，由於同時提供語音與數據傳輸服務，須於用戶家中及電信機房中裝設分歧器（Splitter），將語音與數據傳輸信號分離，故導致ADSL設備成本上升，價格昂貴，且須由專業技術人員至用戶家中，將電話線重新佈線並裝置分歧器方可使用。在電話公司方面，亦須花費巨額投資。於各個電信機房加裝分歧器及DSLAM等設備。", -10));


                    break;
                // Question 5 checks seven paragraphs, four of them starting with a numbered
                // heading inside the paragraph text.
                case 5:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "有人說：「沒有防火牆就沒有Intranet。」這句話絕對不會言過其實，當一個企業要開放Internet給企業的員工，並且在企業內部建置Intranet以後，如果沒有一個防火牆系統放在Internet和Intranet之間的話，企業的內部網路和電腦系統，就等於是直接開放給全世界。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在世界各地的電腦駭客，不論何時都可以進入到企業內部的電腦之中，為所欲為，那還得了？倒底防火牆是用什麼神秘的方法來將在企業外面Internet上的駭客阻擋在牆外？它又如何能應付各種不同的入侵技倆呢？", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "雖然不同的防火牆採用不同的技術去實現保全的工作，但綜歸起來它無非是一些電腦軟體和硬體的組合，只可以讓一些特定的資料從防火牆的一端到另一端。它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者（ISP）的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。防火牆所作的確認手續，是由一些事先設定的安全規則和政策來完成的，最普遍採用的兩種確認交通的方式是資料封包過濾和應用程式層的過濾方式，其他還有一些新式的過濾方法，諸如電路層過濾式防火牆和代理式防火牆等。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "一、資料封包過濾防火牆：資料封包過濾式（Packet Filter）的防火牆將過往的資料封包（packet）仔細地檢查確認，以阻擋不該進出防火牆的交通。最簡單的一種資料封包過濾型式就是路由器（router）。在路由器之中的路徑轉換表就可以設定誰可以通過，而誰不准通過。當這種管道建立起來之後，其他程式應用如果是採用相同的埠口，防火牆會以為它是FTP檔案傳輸的資料，照樣放行，因而造成了一個安全上的漏洞。在電腦網路上的一些駭客，甚至開發了一些繞過資料封包過濾的技倆，最有名的是利用「扮豬吃老虎」的方式，用一個假的IP位址就可以將防火牆騙得團團轉。目前大部分資料封包過濾式防火牆都在這方式下了一番功夫，不讓歹徒可以輕易地闖入，但是電腦網路專家們也都認為，只用封包過濾式防火牆這單一的方法是無法保衛企業網路的安全的。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "二、應用程式層過濾式的防火牆：應用程式層過濾式（Application Filter）的防火牆是屬於代理閘通道的方式，它利用專門性的程式來做一些Internet上的程式應用的佣介者，使其成為閘通道（Gateway）而將企業的網路和外界的Internet隔開。它檢查OSI模式的最高層的資料，驗可後才將內外網路連接起來。由於這種型式的防火牆作用在OSI模式的最高一層，因此它可以瞭解所有過往資料的通訊協定，並且可以加上各種特定的安全功能，應該是一種比較安全的防火牆型式，不過它也有一些缺憾：對於使用者而言，它不是完全透通的，有些程式應用很可能會莫名其妙地被阻擋在門外；當有新的程式應用或是TCP/IP的服務要增加時，必須要重新開發新的過濾器；使用者在網路上所能使用的程式應用數目，以及服務項目，受到代理器的數量限制，不能任意加添。以一個檔案傳輸（FTP）的相同實例來看，在應用程式層的過濾方式可以用應用程式閘通道（Application Gateway）來實現。比較先進的防火牆在這一方面都做了一些補強措施，只讓真正在檔案傳輸狀態的資料封包能通過防火牆。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "三、電路層過濾式防火牆：電路層過濾式（Circuit-level Filter）的防火牆是介乎上述資料封包過濾式和應用程式層過濾式之間的防火牆型式，它把應用程式閘通道變成一個更廣泛的型態，它也是依據一些規則來設定出入的管制，但是它作用於比較低的層次，因此不必專門為每一個應用程式來特別設定組態。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "此外，最近有一種新型的過濾技術檢查動態的資料封包狀態（state），這種名為狀態檢驗（statefull inspection）的技術在查驗高層通訊協定的同時，順便將過往交通的狀態記錄下來。由於有了狀態的記錄，防火牆系統可以分辨出哪些是從企業外發出的通訊服務要求，而哪些是回應企業內發出通訊服務的返回資料。", -10));

                    break;
                // Question 6 checks nine paragraphs; one text contains escaped double quotes,
                // which are part of the expected paragraph.
                case 6:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "997年9月30日，微軟在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。在過去的幾個月當中，使用者對於有免費的餅乾（Cookie）可吃，一直抱持著懷疑的態度，深怕提供餅乾的人會變成芝麻街裡的餅乾怪獸，而此一聲明的目的無非就是要使用者「放輕鬆」。事實上，使用者真的可以高枕無憂嗎？看起來好像並非如此！", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "軟與Netscape兩大瀏覽器公司，到目前為止不斷地在功能上相互較勁，新版出得快到令人眼花撩亂；對於不斷地製造瀏覽器的安全漏洞，兩家公司也有志一同不遑多讓。貝爾實驗室（Bell Lab）的科學家Vinod Anupam先生愷切地指出，「只是應急地修正安全的漏洞是不夠的，瀏覽器的開發必需做全盤瞭解，而不是像救火隊到處防堵。」至於最近一年發生的瀏覽器安全漏洞到底有哪些？且看「WWW Browser Security & Privacy Flaws」所做的大公開。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "1997年10月17日，德國Jabadoo Communications公司的Ralf Huskes先生發現微軟 IE 4.0版中的JavaScript存有安全漏洞，當使用者瀏覽含有「惡意」的網站時會遭到網站伺服器操作員存取已知名稱的文字、HTML及影像檔。微軟已緊急推出軟體補強以修正此一問題，相關文件可以查詢微軟 Fix Now Available for \"Freiburg\" Text─Viewing Issue一文。在未安裝該份軟體補強之前，微軟 IE 4.0的使用者被建議取消Active Scripting的功能使用，除非對瀏覽的網站具有相當程度的信任。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "1997年9月8日，MIT的Tim Macinta先生指出，微軟 IE中的Java配置有缺陷，此一缺陷將導致惡意網站的操作員直接摧毀使用者硬碟上的資料。微軟 IE 3.0及4.0的使用者只要是自微軟下載Java（SDK 2.0 beta），並使用於Windows 95或NT的平台均會受到威脅；Macintosh與Windows 3.1的使用者則不受影響。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "1997年8月28日，法國的Fernand Portela先生宣稱Netscape Communicator for Windows 95/NT 4.03版以前的軟體出現兩個JavaScript的嚴重缺陷，當使用者配置Netscape記憶電子郵件POP所需的密碼時，惡意的網站伺服器操作員即可劫取該密碼。是項安全漏洞已經告知Netscape並被立刻修正。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "1997年8月7日，Ben Mesander先生證實了微軟IE的Java安全漏洞。該漏洞可以讓網站伺服器的操作員用以竊取使用者的檔案，即使使用者有防火牆的安全防護亦不能倖免。這一個問題波及微軟IE 3.0與4.0的版本，Macintosh不受影響；Netscape瀏覽器如果設置HTTP Proxy Server也會受到影響。使用者可以取消Java的方式加以防堵。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在短短不到半年時間之內，微軟與Netscape的瀏覽器就走樣了這麼多次，所影響的平台從Windows 95/NT到Unix，即使有防火牆的屏障也不能免疫，這樣的瀏覽器叫人如何能夠放心？難道這種其況的發生，與兩家公司拼命釋出新版軟體有關？", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在過去6個月中並沒有Cookie的安全漏洞新聞，頻頻出現的反而是Java與JavaScript的問題，看來喝「爪哇」牌咖啡（Java）雖然是跟著流行走，卻一樣沒法令人安心。雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。話說電子商務一直是微軟無法忘情的賺錢好地方，雖然其他廠商如IBM與HP併購的Veri Fone動作頻頻，微軟仍力拱自己的「Merchant Server」軟體，企圖在這個市場上分得一杯羹，而Cookie就扮演了重要的角色。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Merchant Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。如果網站容許使用者自行訂定自己的喜好，例如新聞論壇的項目，那麼這些喜好的資訊也會儲存到cookie.txt（或cookies.txt）檔案內。當下一次使用者再度光臨該網站時，伺服器藉著Cookie檔的資訊紀錄，就可以知道使用者是誰、其設定為何，甚至最後使用者的使用環境等。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "Cookie的原始構想其實並不差，對使用者而言確實也很方便，但是問題在誰曉得伺服器會給使用者什麼樣的Cookie呢？舉例來說，一個駭客網站就可以輕而易舉地將電腦病毒送給吃Cookie的使用者。對於這種安全漏洞，連著名的電腦雜誌公司ZDNet也不禁手癢，推出了CookieMaster軟體以協助網友們拒吃餅乾。", -10));

                    break;

                // Question 7 checks nine paragraphs, four of them short list lines.
                case 7:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在全美各地大規模的測試實驗計畫中，有部分區域已進入商用階段，並且有巨額投資將現有網路升級成雙向HFC網路，用戶每月只要付US$40左右就可以快速連上網際網路。而在國內除了有寶福有線電視公司在台北萬華、中正區從事相關的實驗計畫，實驗規模為一百戶，採用的是3Com、Hybrid以及West End的有線電視數據機外，新竹的竹視有線電視公司在科學園區亦有實驗計畫，採用的是3Com、Hybrid以及LAN city的產品。這兩個實驗計畫都是由T1連上HiNet，以提供網際網路存取服務。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "目前有線電視數據機技術發展的重點仍在標準制定方面，其中以IEEE制定的802.14為主流，參與成員多為電腦及電話公司，協定的主體已經確立，預計在今年十一月完成標準草案的制定，1998年六月正式成為IEEE標準。目前為止媒介存取控制層（Media Access Control；MAC）的Frame架構大致完成，碰撞已有解決的方案，在實體層（Physical；PHY）的重要參數，如64QAM、QPSK、CRC以及Scrambler也擬訂好了。基本上來說，IEEE 802.14受到四個標準單位影響：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "ATM Forum。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "DAVIC（Digital Audio Visual Council），即Set-Top-Box標準。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "MCNS（Multimedia Cable Network System），即CableLabs之建議標準。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "SCTE（Society of Cable Telecommunications Engineers），即ANSI之標準。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "其中ATM Forum主導了MAC之Framing，DAVIC主導了PHY，IBM及Zenith主導MAC規格制定。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "另一個主要制定互通性標準的機構是MCNS，主要的成員多為有線電視廠商，有Comcast、Cox、TCI、CableLabs、Media One，Rogers Cable systems以及Time Warner。MCNS制訂的規格為DOCSIS（Data-Over-Cable Interface Specification），這套規格在今年六月已有草案，包含的項目有RF介面、資料介面、運作支援系統介面、電話線路返回介面（MCNS提供HFC或電話線兩種上行頻道介面）以及安全管理介面，預計今年年底可以完成全部草案。至於Continental公司主導的SCTE在這方面起步較晚，主要是安全系統方面。另一組織IETF（Internet Engineering Task Force）則專注於網路層，預計1997年12月完成IPCDN（IP over Cable Data Network）的規格製訂。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "IEEE 802.14與MCNS訂定的規格基本上有三點差異：一是用戶端與頭端同步的方式，二是頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同，三是碰撞解決的方式不同。由於MCNS算是IEEE 802.14未完成之前的過渡時期，在有線電視數據廠商遵循的標準上，採用了許多簡單易行的機制，一方面使大眾能先享受到高速的有線電視數據機，一方面數據機廠商也能累積技術以利於未來開發互通性產品。依互通性規格推出符合MCNS要求的有線電視數據機，大約在1998年夏季左右會有一些實地測試的產品，因此消費者最快應該要到1998年底才會購買到此類商用化有線電視數據機。1999年至2000年將會是有線電視數據機快速起飛的時刻，樂觀估計，西元2000年全美將會有440萬有線電視數據機用戶。目前正致力於發展與互通性規格相容的有線電視數據機廠商有HP、LAN city、IBM、Motorola等。", -10));

                    break;
                // Question 8 checks eleven paragraphs, four of them one-line list entries.
                case 8:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "近幾年來網際網路〈Internet〉的蓬勃發展，已使得使用人口普及到各個層面，連帶地，存取資訊型態也面臨了革命性的異動。面對這樣充滿商機的環境，ISP〈Internet Service Provider〉業者、公司行號、政府機構、學校團體甚至個人都紛紛投入，不但存取資訊由文字導向轉變成圖文語音並茂，提供的服務也由單純的資訊存取擴展到視訊會議、遠距教學以及各式電子交易。本文即是針對有線電視數據機的原理、標準、產品市場概況以及未來發展策略一一作說明。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "就目前浮現出來的服務型態來看，有線電視數據機至少可應用於下列四個層面：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "網際網路存取：如電子郵件、檔案傳輸以及全球資訊網〈WWW〉。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "資訊服務：如線上購物、Internet Fax、網路銀行等。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "工作：如視訊會議。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "教育：如遠距教學。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "首先有線電視數據機必須搭配有線電纜網路系統，我們來看看這套網路系統，並檢視有線電視數據機如何達成上述的資訊服務。有線電纜網路系統包含三個部分：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "一、頭端：傳統有線電視系統的頭端部分只提供單向RF〈Radio Frequency〉模組，也就是只能由頭端廣播類比訊號給用戶端，因此用戶端無法進行雙向的資訊存取。有線電纜網路系統就是提供頭端與用戶端之間雙向傳輸的功能，並將數位資料經過調變〈Modulation〉之後以類比訊號傳送。為了在此系統中提供雙向的資訊存取服務，頭端除了要配備光訊號接收器以接收用戶端在上行〈由用戶端至頭端〉頻道傳遞的訊號，且根據用戶需求分配合理的頻寬外，同時須具備解決碰撞的機制，並將相關控制資訊由下行〈頭端往用戶端〉頻道傳給用戶端。此外，在頭端架設路由器與網際網路相連，及設置WWW快取伺服器，可以使用戶端透過有線電視數據機進行網際網路存取，無需打電話撥接，也無連線時間過長的顧忌。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "二、網路：傳輸系統所採用的雙向HFC網路是指雙向混合式光纖同軸電纜〈Hybrid Fiber Coax：HFC〉。簡單來說，它的網路拓蹼呈樹狀分支，頭端位於根部、用戶端大部分分佈在末端，而其上的放大器及光電轉換器都是雙向的，所以能支援雙向傳輸。採用這種傳輸系統主要是因為上行頻道上的雜訊會累積，若以光纖做為長距離主軸，能減低雜訊的影響。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "三、用戶端：再來看看用戶端設備，其中包含了有線電視數據機以及個人電腦。有線電視數據機的傳輸速度，在下行頻道可高達30 Mbps〈64QAM〉，在上行方面亦可達到10 Mbps〈QPSK〉。目前的設計以非對稱設計比較符合時宜，因為目前網際網路存取多半是下載的資料量較大，而上行回傳資料通常只是一些控制指令或存取要求。不過對稱式的設計也有其市場需求，例如視訊會議。在此情況下，與有線電視數據機相連的是一部電腦，採用的介面一端是10 Base-T連接電腦，目前大部分的產品都採用IEEE 802.3 CSMA/CD協定，另一端是HFC的同軸電纜，頭端的路由器負責將封包轉送到網際網路。由於每個有線電視數據機都有IP位址，所以在相同的HFC網路中，有線電視數據機可以相互連結，只是必須上行至頭端，再下行至其他數據機。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "寬頻服務需求的大量增加，為有線電視數據機製造商提供了市場發展的利基，因此僅管互通性標準尚未制定，卻仍有相當多的業者推出適用的產品。這些規格不盡相同的商品，大致可歸為非對稱式及對稱式兩類，其中頻寬的單位是Mbps，頻譜配置單位是MHz，30/2.56表示下行頻道頻寬為30 Mbps、上行頻道頻寬為2.56 Mbps，其餘依此類推。如前段所描述，非對稱式適用於一般網際網路存取，對稱式數據機則適用於視訊會議這類雙向資料量相當的服務。由表可知，採用64QAM作為上行傳輸的調變方式可以說是一個共識，各產品的頻譜配置也相去不遠。目前，日本大廠正積極研發此產品，約落後美國廠商兩季左右。國內則已經有交通大學電信工程系開發出雛型機。此外新竹科學園區的力宜科技〈前東怡科技〉及工研院電通所也正遵循MCNS所訂的規格開發數據機。", -10));

                    break;
                // Question 9 checks nine paragraphs.
                case 9:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "隨著個人電腦的處理速度進步神速，個人電腦已經足以做為通訊工具，只要具備一台數據機，電腦就可以透過電信網路與遠端連線。而網際網路的興起，藉由網網相連的方式，我們可以很容易地透過網際網路來連接到世界各個角落。個人電腦具備通訊能力加上網際網路就能輕易連接世界各地的特性，開啟了一個新的應用領域，即網路電信。事實上，用電腦來傳送或接收傳真的技術早就發展出來了，但是並沒有為電信產業帶來很大的影響，原因很簡單，因為電腦只是取代了傳真機，基本上兩端還是透過電信網路來傳送傳真，對使用者而言並沒有明顯的好處，而且對不熟悉電腦的人而言，他一定認為還是原來的傳真機好用。然而網際網路的出現還是對電信服務產生了重大的影響，有人開始考慮透過網際網路來省去原本昂貴的長途通信費用，結合之前電腦已經發展出來的通訊技術，使得這個構想成為可行。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "Internet Phone的出現可以說是真正開始讓人感受到網際網路也可以提供原本通信網路的服務，而且成本低廉。比如在學術網路上的兩個使用者只要透過兩台連接於網際網路的電腦就可以進行交談，不論相隔多遠都只要付市內電話的錢即可，如果電腦是直接連上網際網路，而不是撥接上網，則連一毛錢都不用付，想聊多久就聊多久！這種利用分封技術為基礎的網路電話目前雖受限於頻寬的不足而影響語音的品質，但是網路技術的進步終將會克服這項瓶頸。目前許多廠商已看好這個新興的市場，而紛紛投入發展網路電信的相關技術。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性〈Non-Realtime〉和即時性〈Realtime〉。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。目前非即時性服務的應用比較成熟，也比較能被廣泛接受，且真正具有實用性，尤其是對跨國的企業而言，所節省的成本非常可觀。隨著頻寬的增加，相信即時性的服務很快地也會被使用者接受，許多軟體業者對在網際網路上傳送即時語音抱有很大的期望而且深具信心，IBM、網景、微軟等公司也都陸續發表了具有網路電話功能的軟體。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "相較於網際網路的新穎，電信網路發展的歷史已經相當長久了，不但技術成熟而且用戶群更是遍及各年齡層、各階層人士。所以，雖然網路電信具備了極大的成本優勢，但是其操作方式對許多不會電腦的人來講還是諸多不便，甚至帶有恐懼感，而無法迅速將網際網路所帶來的好處讓所有的人分享。對提供網路電信的廠商而言這也代表了其客戶群有限，所以網路電信業者必須讓習慣於使用傳統電信裝置〈電話、傳真機〉的人，也能輕易地跟使用電腦的使用者溝通。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "由以上新的溝通模式可以發現網路正走向整合的趨勢，包括有線電視網路都將整合成為單一網路，而分別屬於不同網路的通訊服務其交集區域將越來越大，使用者不會再感受到不同的服務是分屬於不同的網路，所有的服務都是由一個單一網路所提供，不會有溝通上的問題。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "近來許多原本各自在不同網路提供服務的企業，都感受到將來三大網路必定走向整合的趨勢，紛紛透過聯合、兼併等策略來跨足這三大市場，希望將來能透過單一網路來提供所有的服務，以因應消費者對這種整合式服務所衍生的需求，因此許多通路商也開始建立所謂3C的據點。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "為了因應三大網路整合的趨勢，我們有必要提供使用者一個簡單的操作方式，以及熟悉的操作介面，讓使用者可以輕易地使用三大網路所提供的服務，而經過整合的服務所提供的功能將比傳統服務更具多元化。因此，企業通訊家提供了以下的二大服務：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "壹、電子郵件傳真服務：允許BBS/Web使用者以E-Mail的方式傳送訊息到遠端的傳真機。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "貳、電子郵件傳呼服務：允許BBS/Web使用者以E-Mail的方式呼叫遠端的呼叫器。", -10));

                    break;
                // Question 10 checks six long paragraphs.
                case 10:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "到了報稅的日子，隨著電腦科技的進步，報稅的方式也從傳統的表格到網路申請認證申報，尤其今年國稅局更在各媒體上宣導網路申報的好處，製作報稅軟體光碟免費贈送、網路報稅抽獎、配合HiNet贈送使用時數等各種方式，就是要吸引民眾使用此管道來完成報稅手續。直至3月31日止，完成網路報稅的民眾也已突破萬人次，對國稅局而言，此小小的成績算令人欣慰，不過在辦理認證的過程中，程序繁複，造成許多有心配合政府政策的民眾不小的困擾，如：若非HiNet的使用者申請認證，得跑中華電信窗口好幾次，既然要跑，乾脆填寫傳統表格算了。還有贈送的光碟中，內附的二維條碼程式所列印出的稅單申報報表，只能在北區國稅局使用，中區及南區不接受此報表格式，真可謂「一局兩制」！筆者雖是個每天活在網路上的人，但也受不了此一擾民程序，決定還是填寫傳統表格報稅，輕鬆完成此一年度大事。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "話說在3月初報稅的時期，接到網路通訊編輯傳來的一篇傳真，希望筆者能提供些意見，該篇文章是另一名作者所寫有關此次網路報稅安全漏洞的探討，該作者提出一個很有趣的題目，假設有駭客以假IP冒用使用者，取得其安全憑證資料，那駭客真的是有如取得銀行金庫鑰匙，可以為所欲為。當然使用此一方式，需要天時、地利、人和的配合，再加上駭客高超的技術，缺一不可，但並非人人皆有此能力可以截取到資料，因此筆者親自上網申請認證，在申請憑證的過程中，原想使用假IP攻擊法來試試，但此行為卻會觸犯法律範圍（別因小小的好奇而讓您深陷囹圄，畢竟Hacker與Cracker只有一線之隔），所以只能以正常程序申請，填寫各項資料，同時監控資料封包，這時發現了一個從以前就存在的有趣議題，只是許多人會忽略了它，所以在此提出與各位共同來討論。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "民眾使用網路報稅的上網環境不外乎，在家中使用電話撥接至ISP，然後連至GCA認證中心的網址，此外就是使用公司或公眾區域網路，上線申請。現在我們假設一位守法納稅的民眾（我們就稱他為小張），在公司透過區域網路連上Internet，到GCA認證中心的網頁填寫資料，看看其取得憑證鑰匙的過程中會有什麼狀況。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "讓我們回到現實世界，Sniffer原本是協助網管人員或程式設計師，分析封包資料，解決網路Traffic問題的軟體，但用在駭客手中，卻成為最佳入侵工具。如Dan Farmer與Wietse Venema所設計之SATAN軟體，可以掃瞄電腦系統與網路的安全漏洞，發現可能遭人入侵的途徑，網管人員可以防堵此一安全弱點，不過對駭客而言，它是個能搜集偵查目標系統資料，用準備計畫來進行入侵的理想軟體。如果今天您有Sniffer類的軟體，只要您鎖定特定的IP位址及所要Listen的封包格式，然後像漁夫般的撒網出去，等待鎖定的目標完成整個填表註冊動作後，您就可以收網截取到這頁表格的資料。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "此外驗證身分過程還可透過HiNet來進行，也就是說若您是HiNet的使用者，那麼在填了帳號與密碼，GCA中心就會和HiNet連線，進行您的身分確認，在一個工作天後，便會以E-Mail通知您是否通過身分檢查，如此您就不用跑到中華電信窗口辦理身分驗證。雖然這是便民的措施，但好玩的漏洞就在這兒，您也可以看到HiNet的撥接識別碼變數isp_name為abcdefg，密碼isp_passwd為yesismee，電子郵件位址E-Mail為abcdefg@ms9.hinet.net，而這些封包資料，透過網路傳送給GCA認證中心的過程，很有可能會被有心人士從中截取，然後駭客就很高興的用您的HiNet帳號與密碼，準備下次的入侵行動，哪天您突然發現您HiNet的帳單費用高的離譜，這可不是HiNet記錯帳喔！或者調查局要求您到案說明，為何您的網路帳號侵入某家銀行系統，造成嚴重破壞，這時您才發現，原來您的網路鑰匙已被人複製一份了。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "那若是在家中使用撥接的用戶上線申請，是否也會遭到竊聽？理論上若您使用Modem撥接到ISP的Terminal Server，那別擔心會受其他也是撥接用戶的監視，因為Terminal Server會過濾不該傳出的封包，但從ISP到GCA認證中心這段的線路，可就不一定囉！假若有人是從ISP或GCA認證中心的網路下手，突破安全系統，潛伏在這兩段網路節點中攔截，資料同樣的也會落到他人口袋，因此，還是「小心能駛萬年船」。", -10));

                    break;
                // Question 11 checks nine paragraphs.
                case 11:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "隨著公司業務的成長，辦公室擴張，公司內部的網路系統也像小樹苗漸漸成長茁壯一樣越來越大，到了一定的程度後，還會開花結果，分株形成另外一棵樹，也就是產生了分枝辦公室（Branch Office）。兩個辦公室相隔了一段距離，分屬兩棟辦公大樓，如何讓兩個辦公室內的網路互通有無，就是隨之而來的挑戰。經過一段時間的嘗試後，筆者在此提供一個花費不多的方式，讓您不用購買昂貴的路由器，大費周章地再佈線連結兩個辦公室。如果您用的網路作業系統是Windows NT的話，只要使用數據機，透過電話線，就可以連接兩個網路。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在展開討論前，我們先來點輕鬆的開胃小菜。不知道是哪個擅長行銷宣傳的公司先帶頭，資訊界總喜歡把研發中的產品取個奇特的代號，然後讓一堆死忠的「專家」互相以這些代號來溝通。好像武俠小說中的「切口」、「暗語」一樣，以凸顯其「專業」性。你想的是不是和我一樣？沒錯，就是Microsoft；從Chicago→Windows95、Memphis→Windows98、Carlo→Windows NT 5.0等等，讓一堆人滿口行話，好像非這樣不足以顯示功力深厚一樣。在此風氣之下，筆者總不能讓人小看，於是搜尋了一下，找出RRAS的代號，咦？真好玩，這的代號竟然叫做「鐵頭」？不曉得是筆者才疏學淺還是孤陋寡聞，硬是覺得這個代號實在是好笑。如果有讀者大人知道這代號的來由，還望請不吝賜告。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "這個鐵頭據說是Microsoft和網路設備大廠Cisco合作的計畫，要讓Windows NT 4.0能夠具有更進階的軟體路由器功能，能提供更進階的路由選擇能力。透過RRAS，可讓執行Windows NT 4.0的機器也具有路由器的功能。但這可不是Microsoft獨創而獲見的構想，其實在Novell Intranet Ware中早已內含這項功能，稱之為MPR，而且已經發展到3.X版了。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "RRAS的系統要求是Windows NT 4.0版以上，且必須安裝Service Pack 3。可以從Microsoft網站中下載，檔案大約是5 MB左右。安裝之前會先檢查有沒有Service Pack 3存在，安裝完後會取代原有的RAS服務。在使用RRAS時的架構，連接兩個網路的步驟如下：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "一、安裝數據機提供WAN連結介面：這個步驟和以往的RAS類似，是在控制台→網路→服務→Routing And Remote Access Service中設定。要注意的是如果需要較大的頻寬，可以在Network選項中選擇Multi Link選項。Multi Link可以把多個不同的通訊埠視為一個邏輯上的硬體通訊埠，目前的個人電腦或是所謂的PC Server大都有兩個序列埠，這樣就可以同時連接兩個數據機提供33.6 Kbps*2的頻寬。另外如果對於路由觀念還不清楚的，建議一開始通訊協定只選用IPX或IP一項就好，先選擇一個自己比較熟悉的通訊協定，才不會被一堆名詞搞的昏頭轉向。因為筆者的環境是使用TCP/IP通訊堆疊，所以在安裝數據機時就只選擇了TCP/IP這個通訊協定。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "二、在Routing and Remote Access Service中新增介面供路由器使用：在RRAS中已經有一個現成的動態撥接精靈（Demand-Dial Wizard）方便使用者設定介面給路由器使用。在NT Router中要注意連線的兩端各需要有所謂的印信（Credentials），也就是使用者名稱和密碼。NT Router規定，如果撥號端連接到撥入端（例如由WINNT1撥號到WINNT2），則撥號端印信的使用者名稱要和撥入端的介面名稱相同。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "三、在每個NT Router中增加靜態路由（Static Routes）：在我們的例子中，由於只在兩個網路間互通有無，兩個網路也各只有一個對外的窗口，所以不需要動用到NT Router中的動態路由選擇能力，只要使用靜態路由表（Add Static Router）即可。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "四、安裝並設定DHCP Relay Agent，安裝WINS或DNS Server：這些步驟是為了在兩個網路連接之後，提供動態位址分派（DHCP）及名稱解析（WINS，DNS）之用，詳細的設定及作用請參考相關的文獻，筆者在此不多贅言。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "經過以上四個步驟，在我們的例子裡就算是將RRAS設定完成了。接下來在安裝設定完RRAS之後，只要在設定好的介面上按右鍵，選擇Connect，經過數據機的連接，就可以讓兩個網路由老死不相往來變成雞犬相聞。您可以選擇需要時才動態撥接兩端，也可以透過電話線作固態的連接。", -10));

                    break;
                // Question 12 has twenty entries, the most of any case, and thirteen of them are
                // one-line list items.
                case 12:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "網路的規劃在頻寬（bandwidth）的考量上是重要且影響深遠的。頻寬本身的需求分析頗為複雜，如同容納水的水管一樣，有大有小；水流就像資料流一樣，當它要通過水管時，除非水流的速度夠快，否則必須水管的口徑要夠大，才足夠吸納水的流量。而水管之於水流就誠如頻寬之於資料流量一般。當然，現在所謂的資料流，除了資料（data）以外，往往還有語音（voice）型態的「資料」，以及影像（image）型態的「資料」。網路本身的型態也有區域性及廣域性的以及混合型式的拓樸（topology）。本文即針對各式型態的頻寬做基本的分析與規劃，並對頻寬的管理做一說明。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "一般而言，一個區域內所需考慮的頻寬需求有幾類。以下將從問題考量為出發點，再針對問題做分析與解答，以進一步有效的規劃出頻寬的需求與擴充的能量。特殊與一般的應用程式：一般的文字、檔案的更新、刪除、增加並不需要特別的頻寬，Ethernet的10 Mbps或token Ring的16 Mbps應綽綽有餘，只要在一個網路區段的node數不要太多（一般以不超過30個node為限）。然而特殊應用的軟體，如汽車風動、航太工業、氣象預報等則很有可能在一個網路區段中只有一到二個nodes。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑（multiple paths）連線，以尋求更高的頻寬輸出（bandwidth throughput）。然而集中式與分散式主機的頻寬需求程度並不相同，例如在集中存取於台北主機和分散在台北、台中的主機存取所需的頻寬就不相同。當然，分散的主機必須也能「分擔」一些存取資料的負載。在應用上，台中的主機可以利用昂貴的頻寬在離峰時間更新台北主機的資料庫（如果有必要的話）。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。WAN的頻寬需求就複雜多了，除了區域網路所考慮的因素之外，還有幾個問題需釐清：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "甲、語音、影像是否整合，其彼此之間的運作關係及優先次序如何", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "乙、應用程度、時間如何", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "丙、資料流的整合狀況如何", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "這幾個問題除了牽涉到公司政策的取向還包括通訊設備容量、希望達到的通訊品質等考慮因素。例如有些視訊需有384K以上頻寬才有30個Frame per second的品質，又例如點對點、點對多點、多點對多點的頻寬亦有不同，以及是否需特定人物或AP進入優先權最高等考慮。而語音規劃則牽涉到路數以及品質等考慮，當這幾種因素加進來時，網路的規劃的複雜性及選擇性勢必增加。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "一般而言，在頻寬的管理上以Lan Probe架在區域網路上的區段上，而在WAN上則以Wan Probe架在Wan Link上，經由網管系統即可監管至頻寬的資源。頻寬的管理可以透過適當的網管工具看到：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "通訊協定的分析（使用率）", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "二、統計報表", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "三、事件分析", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "四、效能監控", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "五、錯誤事件分析", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "六、頻寬容量分析", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "七、專線（如64K、T1）錯誤秒數", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "八、頻道使用率", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "九、PVC使用狀況", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "十、例外報表警示", -10));

                    break;
                // Question 13 checks eight paragraphs.
                case 13:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在個人通訊急遽發展的環境中，無線通訊已成為一重要的技術。在無線網路上，使用者不再被網路線所限制，而能帶著筆記型電腦四處遊走，並可連上網路來收送資訊。IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制（Medium Address Control；MAC）子層之規範。在IEEE 802.11的無線區域網路架構有兩種：Adhoc Network與Infrastructure Network。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "Adhoc Network架構分為兩種，其中STA為一工作站，工作站與工作站之間，藉由無線媒介（Wireless Medium；WM）在工作站的功率所及區域來收送資訊。而這些工作站的功率區域便形成無線網路的基本服務區（Basic Service Set；BSS），每一個BSS，都給予一個具唯一性的識別碼（BSS ID）。如此，具有相同BSS ID的工作站便屬於同一個基本服務區。在此架構之下，一個基本服務區就是一個Adhoc Network。工作站只能藉以無線媒介來收送訊息，無法進入其他類型的網路，其延展性較小。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "架構比Adhoc Network的架構上多了兩個元件，一為擷取點（Access Point；AP），另一為分散系統（Distribution System；DS）。擷取點本身亦為一工作站再加上一些額外的功能，其功率所及區域便成了一個基本服務區且亦擁有唯一性的BSS ID。擷取點能將工作站的資訊透過無線媒介取得，並將其資訊轉送至分散系統，且亦能從分散系統得到的資訊，藉由無線媒介轉送至工作站。所以工作站收送資訊範圍不再是被侷限於自己所在的基本服務區內，而是藉由擷取點和分散系統把收送資訊範圍給擴展開來。多台擷取點接上分散系統後，在一基本服務區內的工作站便可與其他基本服務區內的工作站交換訊息，所以這些基本服務區便成了一個較大的服務區，稱為延展服務區（Extended Service Set；ESS），同樣地，我們給予一個具唯一性的識別碼（ESS ID）。然而IEEE 802.11並未對分散系統作詳細的規範，完全要看使用者如何去規劃它。而藉著Infrastructure Network的架構，可將無線網路與目前現有的有線網路（如乙太網路）作連結。利用埠接器（Portal）將分散系統與IEEE 802.X網路相連，因此分散系統可視為IEEE 802.X網路與無線網路間的界面。無線區域網路也因有此架構與功能，使得無線區域網路能作最大的延展及應用。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "整合服務（Integration）的主要工作，是要使分散系統與現有的有線網路能作訊息交換，即作傳輸媒介與位址的轉換。此工作主角，使落在埠接器（Portal）上。分送服務（Distribution）的主要工作，是將分散系統內的資料送至正確的位址上。在IEEE 802.11標準上，並未訂出此服務要如何將分散系統內的資料送至正確的位址上，但說明了要達成此工作所需必要資訊，這些資訊將由聯結服務（Association）、取消聯結服務（Disassociation）、重新聯結服務（Reassociation）等來提供。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在說明聯結服務之前，先了解在IEEE 802.11移動性的定義是需要的。在IEEE 802.11標準中，規範了三種工作站的移動性，分述如下：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "無變動的移動（No-transition）：在此性質上，可區分成兩種形式，一為靜止形式（static），即工作站是靜止不移動，像使用個人電腦一樣，只在固定地點使用；一為基本服務區內的移動（Local Movement），即工作站只在一基本服務區內移動。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "跨基本服務區的移動（BSS-Transition）：工作站由一基本服務區移動至另一基本服務區，而這兩個基本服務區仍屬於同一個延展服務區。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "跨延展服務區的移動（ESS-Transition）：工作站由一基本服務區移動至另一基本服務區，而這兩個基本服務區是屬於不同的延展服務區。", -10));

                    break;

                // Question 14 checks five paragraphs, the fewest of any case.
                case 14:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "簡單來說，Java本身是一種語言，Java環境讓應用程式的開發，可以在任何運算平台上執行，在程式設計師的眼中Java是一個容易使用、且產生可靠程式碼的語言。其本身是一個物件導向程式語言，同時，Java本身所提供的一些可重複使用的程式，不僅節省了開發時間，也強化了應用軟體的可靠性。另外，Java可以跨越Internet在任何不同的硬體平台執行，包括各種平台的伺服器、PC、Mac或工作站。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "由於Java擁有極大的彈性，企業透過Java這個強力的語言，可以輕鬆建立自己的Intranet。程式設計者只要利用Java設計一些小型應用程式（applet），就能跨越Internet執行文書處理器、試算表或從企業資料庫下載資料等。在昇陽所提出的網路運算架構中，依然遵循著主從架構（client/server）運算的大方向，基本上利用applet串連起主從架構的主體，它可以依需求即時由伺服器下載到client端，applet可以在任何裝置有Java虛擬機器軟體的機器上執行。換言之，Java applet可以在任何支援Java程式的瀏覽器上執行。這是一項關鍵的特性，可以將大型主機上的運算工作，漸進轉換到較易管理的Java網路電腦上工作。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "一般大眾認為，傳統的企業運算環境，往往有以下缺點：太過於複雜、安全性及穩定性不夠、應用軟體的特性、功能、以及應用系統並不能被每一個使用者所運用、對於桌上型系統的管理及升級的費用過高、要開發並且佈署一個應用系統所需的時間過長。這些缺點都可在Java的運算環境中獲得解決！這不但是Java被採用為佈署應用系統最新方式的原因之一，更重要的是，由於Java具有跨工作平臺作業的特性，因此已成為企業採用的最佳考慮因素，使用者也不致浪費了原本在軟硬體上的投資。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "另外，Java的特性是能夠讓用戶既享有PC的使用權同時又具備大型主機系統的安全性。目前的資訊應用環境中，大多數PC使用者也許只用到PC整體能力的15%，而網路PC的維護、新軟體的更新與部署、檔案備份、系統組態設定等，對企業組織而言都相當耗費成本。相對於Java正快速成為世界性的運算語言，它能夠建立任何電腦都能執行的應用程式。許多公司因使用Java而有重大的收獲，相信採用Java的網路終端機不僅可以簡化繁瑣的系統管理程序，更能大幅降低成本的支出。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "在企業級用戶MIS主管心中最關心的一件事，莫過於無時無刻必須考量軟、硬體升級的成本，Java技術可以解決企業日益上昇的應用程式開發、維護、版本更新的成本；就硬體面而言，昇陽在1996年底推出首部名為Java Station的網路電腦，其中主要元件包括8 MB記憶體以及85-MHz Micro-SPARC晶片，售價自742美元起跳，已於去年十二月份正式與用戶見面，在國內的上市時間，因牽涉到中文化的軟、硬體環境及應用程式的修正，將等到今年下半年問世。同時，昇陽亦推出命名為Netra J、以Unix為主的Netra伺服器系列產品。該產品係專門設計執行Java Station網路功能，昇陽並計畫增強Solaris作業系統與Solstics網路管理軟體的效率。", -10));

                    break;
                // Question 15 checks nine paragraphs.
                case 15:
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "隨著微軟的桌面文書處理軟體及視窗作業系統的全面滲透下，企業內部乃自然浮現出NT網路的影子，從而進一步逐漸取代了原本以NetWare為主軸的網路應用和管理。在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬NT作為對微軟的攻擊主力不放。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "微軟在全力強化各項功能的同時，基於對使用者的需求尊重和策略上的考量，遂採取了循序漸進、逐步取代的整合方式，使得企業內部對作業平台的轉換，有一個較平順、自然的步驟和工具，可供具體實現於有此需要的區域網路環境。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "為什麼要把NT Server加到NetWare的網路環境中呢？NT Server到底提供了怎麼樣的吸引力，讓公司內部打算採用或測試使用NT網路呢？其理由不外乎是：", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "結合各式功能強大的應用伺服器，而且可以很自然地把這些伺服器的安全、應用程式開發和管理等，透過NT管理工具來緊密結合，發揮網路的最大效益。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "提供一致的登入及使用環境，讓目前各式的微軟桌面作業系統可以集中帳號管理、資源管理，並維持高安全性、高容錯性的網路基礎環境及一致的視窗操作模式，方便使用者使用網路資源及共享設備。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "提供簡單方便的撥接網路功能，方便在外洽談商務。旅行者可隨時隨地經由電話網路，撥入公司網路或網際網路存取任何地方的訊息，而且Microsoft RAS NetBios Gateway的功能，讓使用者不必理會RAS Server所接之內部網路以何種傳輸協定（Transport Protocal）來相互溝通，依然可存取其上之任何資源，安全性自不在話下。其他如callback功能、加密的特性等，一般撥接網路該有的功能一應俱全，簡單方便的設定及操作方式更是令人讚賞。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "延伸檔案及列印服務至二種作業平台，使得用戶端（client）可以方便地使用到NT網路及NetWare網路的檔案和列印服務，兼具二者的各自優點，同時也透通了二者的隔閤，共享資源。逐漸轉移至NT網路作業平台，讓用戶端不管是應用軟體、文書處理、系統管理等通通溶入同一家族的一致環境中，架構出共同的使用介面，以緊密結合視窗網路環境，充分利用其網路功能。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "微軟的這三個階段及其搭配的產品，除DSMN和FPNW是ADD-ON外加須購買的軟體外，其餘都內含在NT Server的O. S. 軟體光碟裏，以下我們就針對這些產品的安裝、設定及使用一一說明。", -10));
                    lri.Add(TORSALIONodeHelper.checkParagraphAlignBoth(rootNode, "Microsoft for NetWare目錄服務管理員是微軟NT Server上的外掛服務產品，它提供了NT網域上的主要網域去同步並管理NetWare 3.x Bindery為主的Server上的帳號資料庫，安裝後僅提供單向同步，也就是由PDC上去同步NetWare，在NetWare Server上所建的帳號並不會同步到NT來。安裝NT Server PDC上須有NWLink IPX/SPX傳輸協定和GSNW，且最好能安裝NT 4.0 Service Pack 2以上，安裝時出現的二個選項DSMN及DSMN的管理工具，說明了DSMN的管理工作可在網域的任一成員上安裝，而DSMN當然一定要在PDC上。", -10));
                    break;
                // Numbers outside 1 to 15, for example 16 from a 'q16' step id, return the empty
                // list.
                default:
                    break;
            }
            return lri;
        }
        /// <summary>
        /// Depth-first search for the first w:p whose run text contains any of the given fragments.
        /// Other nodes are descended child by child and the first hit wins; a paragraph that does
        /// not match ends its branch, because its children are not searched further. Returns null
        /// when nothing under node matches.
        /// </summary>
        private TORSALIONode SearchParagraph(TORSALIONode node, params string[] text)
        {
            // A single text longer than 17 characters is replaced by the pieces that
            // TORSALIONodeHelper.spliter returns for 17, and one matching piece is enough; a text
            // of exactly 17 characters, or several texts passed together, are used whole.
            // Recursive calls receive the array after this replacement.
            if (text.Length == 1 && text.GetValue(0).ToString().Length > 17)
                text = TORSALIONodeHelper.spliter(text.GetValue(0).ToString(), 17);

            if (node.name.ToLower() == "w:p")
            {
                string text2 = "";
                // Runs are collected with SearchNodesByName, and only their direct w:t children
                // add text; other run children, such as w:tab, add nothing.
                List<TORSALIONode> nl = SearchNodesByName(node, "w:r");
                for (int h2 = 0; h2 < nl.Count; h2++)
                {
                    for (int h3 = 0; h3 < nl[h2].subnodes.Count; h3++)
                    {
                        switch (nl[h2].subnodes[h3].name.ToLower())
                        {
                            case "w:t":
                                // An empty w:t counts as one space, keeping the words on either
                                // side apart in text2; continue moves straight on to the next
                                // child.
                                if (nl[h2].subnodes[h3].value == "")
                                {
                                    text2 += " ";
                                    continue;
                                }
                                text2 += nl[h2].subnodes[h3].value;
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Containment, not equality: a fragment that appears anywhere in the paragraph
                // text returns this paragraph, and the comparison is case-sensitive.
                for (int j = 0; j < text.Length; j++)
                {
                    if (text2.Contains(text.GetValue(j).ToString()))
                        return node;
                }
            }
            else
            {
                for (int k = 0; k < node.subnodes.Count; k++)
                {
                    TORSALIONode result = SearchParagraph(node.subnodes[k], text);
                    if (result != null) return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the paragraph that holds Text and reports the runs it covers: ParaNode is the w:p,
        /// and wtStart and wtEnd are indexes among its direct w:r children. With IsSimilarity true
        /// the first paragraph containing any piece of spliter(Text, 15) is accepted; with false
        /// the accumulated run text must also equal Text ignoring case, and in the final check
        /// ignoring spaces. Text boxes and table cells are searched by recursion, the first hit is
        /// returned, and null means no match.
        /// </summary>
        private ParaSourceData SearchParagraph(TORSALIONode StartNode, string Text, bool IsSimilarity)
        {
            ParaSourceData result = new ParaSourceData();
            // Candidates come from SearchNodesByName for w:p; each candidate's name is checked
            // again below, and the w:tbl and default branches handle entries with other names.
            List<TORSALIONode> nl = SearchNodesByName(StartNode, "w:p");
            for (int h1 = 0; h1 < nl.Count; h1++)
            {
                TORSALIONode pel = nl[h1];
                switch (pel.name.ToLower())
                {
                    case "w:p":
                        #region 行內文字處理
                        string PText = "";
                        for (int h2 = 0; h2 < pel.subnodes.Count; h2++)
                        {

                            switch (pel.subnodes[h2].name.ToLower())
                            {

                                // Hyperlink text sits one level deeper, in the w:r children of the
                                // w:hyperlink, and is taken from their direct w:t children.
                                case "w:hyperlink":
                                    for (int m = 0; m < pel.subnodes[h2].subnodes.Count; m++)
                                    {
                                        switch (pel.subnodes[h2].subnodes[m].name.ToLower())
                                        {
                                            case "w:r":
                                                List<TORSALIONode> WTL2 = pel.subnodes[h2].subnodes[m].subnodes.FindAll(pel.ByName("w:t"));

                                                // A run without w:t may hold a text box; the
                                                // do/while(false) body runs exactly once. The fixed
                                                // path follows the Choice branch of
                                                // mc:AlternateContent down to w:txbxContent, and a
                                                // match inside the box is returned at once, before
                                                // this paragraph's own text is compared.
                                                if (WTL2.Count == 0)
                                                {
                                                    do
                                                    {
                                                        TORSALIONode wangrwg1 = SearchNodeByPath(pel.subnodes[h2].subnodes[m], "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent");
                                                        if (wangrwg1 != null)
                                                        {
                                                            ParaSourceData ts = SearchParagraph(wangrwg1, Text, IsSimilarity);
                                                            if (ts != null)
                                                                return ts;
                                                        }

                                                    } while (false);
                                                }
                                                for (int h3 = 0; h3 < WTL2.Count; h3++)
                                                    PText += WTL2[h3].value;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    break;
                                // For a run holding w:ruby only the runs of its w:rubyBase
                                // contribute text, so the phonetic guide text shown above the
                                // characters is not part of PText.
                                case "w:r":
                                    TORSALIONode rb = SearchNodeByName(pel.subnodes[h2], "w:ruby");
                                    if (rb != null)
                                    {
                                        TORSALIONode ruby = SearchNodeByName(rb, "w:rubyBase");
                                        List<TORSALIONode> WRB = ruby.subnodes.FindAll(ruby.ByName("w:r"));
                                        for (int v = 0; v < WRB.Count; v++)
                                        {
                                            List<TORSALIONode> WTL = WRB[v].subnodes.FindAll(ruby.ByName("w:t"));
                                            if (WTL.Count != 0)
                                            {
                                                for (int h3 = 0; h3 < WTL.Count; h3++)
                                                    PText += WTL[h3].value;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a run without ruby, the w:t nodes are collected from
                                        // the whole paragraph pel rather than from this run and
                                        // appended to PText; if the paragraph has no w:t at all,
                                        // the run is tried as a text-box holder along the same
                                        // path as for hyperlinks.
                                        List<TORSALIONode> WTL = SearchNodesByName(pel, "w:t");
                                        if (WTL.Count != 0)
                                        {
                                            for (int h3 = 0; h3 < WTL.Count; h3++)
                                                PText += WTL[h3].value;
                                        }
                                        else
                                        {
                                            TORSALIONode wangrwg = SearchNodeByPath(pel.subnodes[h2], "mc:AlternateContent>mc:Choice>w:drawing>wp:anchor>a:graphic>a:graphicData>wps:wsp>wps:txbx>w:txbxContent");
                                            if (wangrwg != null)
                                            {
                                                ParaSourceData sss = SearchParagraph(wangrwg, Text, IsSimilarity);
                                                if (sss != null)
                                                    return sss;
                                            }


                                        }

                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        #endregion

                        // This first test works on pieces, so a long Text can qualify a paragraph
                        // before the run-by-run comparison below decides whether it is returned.
                        string[] SText = TORSALIONodeHelper.spliter(Text, 15);
                        for (int j = 0; j < SText.Length; j++)
                        {
                            if (PText.ToLower().IndexOf(SText.GetValue(j).ToString()) >= 0)
                            {
                                ParaSourceData temppsd = new ParaSourceData();

                                temppsd.ParaNode = pel;
                                // start and end give the span of Text inside PText, and the walk
                                // below maps that span onto runs by cumulative length. Example:
                                // runs 'Hello ' and 'World', Text 'Hello World', so start is 0 and
                                // end 11. Run 0 brings count to 6, which reaches start+1, so
                                // wtStart becomes 0, and 6 <= 12 sets wtEnd to 0; run 1 brings
                                // count to 11, still <= 12, so wtEnd becomes 1.
                                int start = PText.IndexOf(Text);
                                int end = start + Text.Length;

                                int wtcount = -1;
                                int count = 0;
                                bool s = false;
                                // Only the paragraph's direct w:r children are walked, so runs
                                // inside hyperlinks are not counted; wtcount rises once per run,
                                // making wtStart and wtEnd run indexes rather than w:t indexes.
                                List<TORSALIONode> WR = temppsd.ParaNode.subnodes.FindAll(temppsd.ParaNode.ByName("w:r"));
                                string TempTXT = "";
                                for (int h2 = 0; h2 < WR.Count; h2++)
                                {
                                    wtcount++;
                                    List<TORSALIONode> WT = WR[h2].subnodes.FindAll(WR[h2].ByName("w:t"));
                                    for (int h3 = 0; h3 < WT.Count; h3++)
                                    {
                                        count += WT[h3].value.Length;
                                        // TempTXT keeps each value trimmed, so in the example
                                        // 'Hello ' becomes 'Hello' and TempTXT reads 'HelloWorld';
                                        // that is why the final comparison strips spaces from both
                                        // sides.
                                        TempTXT += WT[h3].value.Trim();
                                        if (count >= start + 1 && !s)
                                        {
                                            s = true;
                                            temppsd.wtStart = wtcount;
                                        }
                                        // The +1 on both bounds lets a run ending one character
                                        // past the span still count as the last run covered.
                                        if (count <= end + 1)
                                        {
                                            temppsd.wtEnd = wtcount;
                                        }
                                        else
                                        {
                                            
                                            // Once the cumulative length passes end+1, a
                                            // similarity search returns with the runs found so
                                            // far, while an exact search returns only if the text
                                            // accumulated from the paragraph's first run equals
                                            // Text ignoring case; otherwise the walk continues.
                                            if (IsSimilarity == false)
                                            {
                                                if (TempTXT.ToLower() == Text.ToLower())
                                                {
                                                    return temppsd;
                                                }

                                            }
                                            else
                                            {
                                                return temppsd;
                                            }
                                        }
                                    }
                                }
                                
                                // After the last run the exact search compares once more with
                                // spaces removed; in the example 'helloworld' equals 'helloworld',
                                // so the result with wtStart 0 and wtEnd 1 is returned. A
                                // similarity search returns what it has, even when no bound was
                                // set.
                                if (IsSimilarity == false)
                                {
                                    if (TempTXT.ToLower().Replace(" ", "") == Text.ToLower().Replace(" ", ""))
                                    {
                                        return temppsd;
                                    }
                                }
                                else 
                                {
                                    return temppsd;
                                }
                            }
                        }
                        break;
                    // Tables are searched cell by cell in row order by recursing into each w:tc,
                    // so a paragraph inside a cell can match; the first cell that yields a result
                    // ends the search.
                    case "w:tbl":
                        #region 表格處理
                        List<TORSALIONode> trs = pel.subnodes.FindAll(pel.ByName("w:tr"));
                        for (int h2 = 0; h2 < trs.Count; h2++)
                        {
                            List<TORSALIONode> tcs = trs[h2].subnodes.FindAll(trs[h2].ByName("w:tc"));
                            for (int h3 = 0; h3 < tcs.Count; h3++)
                            {
                                ParaSourceData sp = SearchParagraph(tcs[h3], Text, IsSimilarity);
                                if (sp != null)
                                {
                                    return sp;
                                }
                            }
                        }
                        #endregion
                        break;
                    default:
                        for (int j = 0; j < StartNode.subnodes[h1].subnodes.Count; j++)
                        {
                            ParaSourceData s = SearchParagraph(StartNode.subnodes[h1].subnodes[j], Text, IsSimilarity);
                            if (s != null)
                            {
                                result = s;
                                return s;
                            }

                        }
                        break;
                }
            }
            return null;
        }
        /// <summary>
        /// Walks down a '&gt;'-separated list of element names, at each level taking the first
        /// direct child with that name; for example 'mc:AlternateContent&gt;mc:Choice&gt;w:drawing'
        /// means child, then grandchild, then great-grandchild. Returns the last node reached, or
        /// null as soon as one level has no such child; no level is searched deeper than its direct
        /// children.
        /// </summary>
        private TORSALIONode SearchNodeByPath(TORSALIONode StartNode, string sPath)
        {
            string[] PaList = sPath.Split(new char[] { '>' });
            TORSALIONode rNode = StartNode;
            for (int i = 0; i < PaList.Length; i++)
            {
                rNode = rNode.subnodes.Find(rNode.ByName(PaList.GetValue(i).ToString()));
                if (rNode == null)
                {
                    return null;
                }
            }
            return rNode;
        }

        BufferManager bm = new BufferManager();
        /// <summary>
        /// Penalty list filled by checkAfterClose and handed out as is by getResultInfoList; it
        /// starts empty once per instance and is only appended to.
        /// </summary>
        List<ResultInfo> lsRI = new List<ResultInfo>();
        /// <summary>
        /// Set by checkAfterClose to the w:body of the extracted document; checkLayout reads this
        /// field rather than a parameter, so it depends on that assignment having happened first.
        /// </summary>
        public TORSALIONode rootNode = null;
        /// <summary>
        /// Copied from TORSALIONodeHelper.mergeMain at the start of checkAfterClose and passed on
        /// to the merge and comprehensive checkers.
        /// </summary>
        public TORSALIONode mergeMain = null;
        /// <summary>
        /// Copied from TORSALIONodeHelper.DocFileName; checkAfterClose derives the extraction
        /// folder from this value through getMD5.
        /// </summary>
        public string DocFileName = "";

    }
}
