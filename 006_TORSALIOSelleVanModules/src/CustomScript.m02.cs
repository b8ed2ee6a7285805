/*
 * Grades a Word document produced by mail merge, checking label tables, page setup, fonts,
 * alignment, headers and saved output, and reports every problem as a ResultInfo message. m02
 * dispatches on a script id to one check per case, mostly by walking the XML node tree held in
 * rootNode. Case m02-1 also reads the live document through ec.doc, and m02-10 looks at files on
 * disk. Header checks read header XML files from the folder built from bm.getModuleTmpDirectory()
 * and the MD5 of DocFileName. The helpers below find cells by 1-based row and column, test fonts
 * and alignment, and parse small clause strings. An empty returned list means the check found
 * nothing to report.
 */
namespace TORSALIO.SelleVan.Modules
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using TORSALIO.Core;
	using TORSALIO.Buffer;
	using TORSALIO.Security;

	public partial class CustomScript
	{
		/// <summary>
		/// M02-1：標籤參數設定
		/// </summary>
		/// <returns></returns>
		private List<ResultInfo> m02(string scriptId)
		{
			#region variable define
			// Collects every message from the chosen case; the caller gets an empty list when the
			// document passes.
			List<ResultInfo> PartialResult = new List<ResultInfo>();
			TORSALIONode tbl;
			ParaSourceData para;
			List<TORSALIONode> tbls;
			TORSALIONode p;
			List<TORSALIONode> trs;
			List<TORSALIONode> tcs;
			ParaSourceData sourceDataTmp;
			TORSALIONode cell;
			ResultInfo result1;
			#endregion
			// Any exception in any case is swallowed and reported as one generic message, and
			// messages already added before the throw are kept.
			try
			{
				// Lowercasing lets ids such as "M02-3" match; an id with no case adds nothing and
				// returns an empty list.
				switch (scriptId.ToLower())
				{
					case "m02-1":
						tbl = SearchNodeByName(rootNode, "w:tbl");
						if (tbl == null)
						{
							PartialResult.Add(new ResultInfo("找不到表格"));
							return PartialResult;
						}
						// Orientation comes from the open Word document through Office interop,
						// not from the XML tree; a portrait page adds a message but the remaining
						// checks still run.
						if (ec.doc.ActiveDocument.PageSetup.Orientation != Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape)
						{
							PartialResult.Add(new ResultInfo("標籤頁面大小需使用「A4橫向尺寸報表紙」列印"));
						}
						// Clauses are passed as strings and parsed by TORSALIONodeHelper; each
						// helper returns its own list, which mergeResultList folds into
						// PartialResult.
						TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkDocument(rootNode, "margin=top,1134", "margin=left,680", "margin=right,680"));
						// Row and cell numbers here are 1-based, the same convention getTableCell
						// uses.
						TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkTableRow(tbl, 1, -35, "height=1701,20"));
						TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkTableRow(tbl, 2, -35, "height=284,20"));
						TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -35, "width=5216,20"));
						TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkTableCell(tbl, 1, 2, -35, "width=5216,20"));
						TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkTableCell(tbl, 1, 3, -35, "width=5216,20"));
						break;
					case "m02-2":
						// The presence of a paragraph matching "號" (similarity search on) is taken
						// as evidence that the merged data source was used.
						para = SearchParagraph(rootNode, "號", true);
						if (para.ParaNode == null)
						{
							PartialResult.Add(new ResultInfo("未以「文件」裡的「考試成績.docx」作為資料來源"));
						}
						break;
					case "m02-3":
						tbls = SearchNodesByName(rootNode, "w:tbl");
						// Merged output must span exactly two tables; any other count gives the
						// single merge-result message and none of the cell checks run.
						if (tbls.Count == 2)
						{
							tbl = tbls[0];
							if (tbl == null)
							{
								PartialResult.Add(new ResultInfo("找不到表格"));
								return PartialResult;
							}
							// Labels sit on odd rows 1, 3, 5, 7 and 9 in three columns, so the
							// first table is expected to hold 15 labels, each checked for its
							// address line, name and number.
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 1, 1, -35, "106　範例市測試路1號", "學員甲", "10331001"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 1, 2, -35, "117　範例市測試路2號", "學員乙", "10331003"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 1, 3, -35, "242　範例市測試路3號", "學員丙", "10331006"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 3, 1, -35, "104　範例市測試路4號", "學員丁", "10331008"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 3, 2, -35, "111　範例市測試路5號", "學員戊", "10331017"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 3, 3, -35, "104　範例市測試路6號", "學員己", "10331018"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 5, 1, -35, "110　範例市測試路7號", "學員庚", "10331019"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 5, 2, -35, "251　範例市測試路8號", "學員辛", "10331020"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 5, 3, -35, "104　範例市測試路9號", "學員壬", "10331021"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 7, 1, -35, "104　範例市測試路10號", "學員癸", "10331022"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 7, 2, -35, "112　範例市測試路11號", "學員子", "10331023"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 7, 3, -35, "106　範例市測試路12號", "學員丑", "10331025"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 9, 1, -35, "105　範例市測試路13號", "學員寅", "10331026"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 9, 2, -35, "116　範例市測試路14號", "學員卯", "10331027"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 9, 3, -35, "231　範例市測試路15號", "學員辰", "10331028"));

							// The second table holds the remaining four labels: all of row 1 and
							// the first cell of row 3.
							tbl = tbls[1];
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 1, 1, -35, "200　範例市測試路16號", "學員巳", "10331031"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 1, 2, -35, "100　範例市測試路17號", "學員午", "10331034"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 1, 3, -35, "112　範例市測試路18號", "學員未", "10331038"));
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl, 3, 1, -35, "247　範例市測試路19號", "學員申", "10331040"));
						}
						else
						{
							PartialResult.Add(new ResultInfo("合併結果錯誤"));
						}
						break;
					case "m02-4":
						#region "x1：標籤儲存格是否含有「姓名」及「准考證號碼」欄位"
						tbls = SearchNodesByName(rootNode, "w:tbl");
						if (tbls.Count == 0)
						{
							PartialResult.Add(new ResultInfo("找不到表格"));
							return PartialResult;
						}
						// A null entry stops the scan of further tables but keeps the messages
						// already gathered.
						for (int z = 0; z < tbls.Count; z++)
						{
							TORSALIONode tbl1 = tbls[z];
							if (tbl1 == null)
							{
								PartialResult.Add(new ResultInfo("找不到表格"));
								break;
							}
							List<TORSALIONode> trNodes = SearchNodesByName(tbls[z], "w:tr");
							// The loop counters are 1-based so they can be passed straight to
							// checkParagraphOfCell; trNodes[l - 1] converts back to list indexes.
							for (int l = 1; l <= trNodes.Count; l++)
							{
								List<TORSALIONode> tcNodes = SearchNodesByName(trNodes[l - 1], "w:tc");
								for (int c = 1; c <= tcNodes.Count; c++)
								{
									// Only cells in odd rows that contain text are checked,
									// which skips the spacer rows between labels. For example,
									// in a 3-column layout cells (1,1), (1,2), (1,3), (3,1) and
									// so on are visited.
									if (l % 2 != 0 && getNodeText(tcNodes[c - 1]) != "")
									{
										// An empty first expected string is passed, so only the
										// two field labels are required in each visited cell.
										TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl1, l, c, -35, "", "姓名", "准考證號碼"));
									}
								}
							}
						}
						#endregion
						break;
					case "m02-5":
						// Walks the tables exactly as m02-4 does but expects the full-width colon
						// after each field label.
						List<TORSALIONode> tbls1 = SearchNodesByName(rootNode, "w:tbl");
						if (tbls1.Count == 0)
						{
							PartialResult.Add(new ResultInfo("找不到表格"));
							return PartialResult;
						}

						for (int z = 0; z < tbls1.Count; z++)
						{
							TORSALIONode tbl1 = tbls1[z];
							if (tbl1 == null)
							{
								PartialResult.Add(new ResultInfo("找不到表格"));
								break;
							}
							List<TORSALIONode> trNodes = SearchNodesByName(tbls1[z], "w:tr");
							for (int l = 1; l <= trNodes.Count; l++)
							{
								List<TORSALIONode> tcNodes = SearchNodesByName(trNodes[l - 1], "w:tc");
								for (int c = 1; c <= tcNodes.Count; c++)
								{
									// Uses the same odd row and non-empty filter as m02-4, so
									// spacer cells are never required to contain a colon.
									if (l % 2 != 0 && getNodeText(tcNodes[c - 1]) != "")
									{
										TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkParagraphOfCell(tbl1, l, c, -35, "", "：", "："));
									}
								}
							}
						}
						#region "x1：標籤的儲存格是否有對齊"
						break;
					case "m02-6":
						// Every w:tc in the table, spacer cells included, must carry w:vAlign with
						// w:val "center"; only this vertical setting is tested here, and one
						// message is added per failing cell.
						tbl = SearchNodeByName(rootNode, "w:tbl");
						if (tbl == null)
						{
							PartialResult.Add(new ResultInfo("找不到表格"));
							return PartialResult;
						}
						List<TORSALIONode> tcNodes1 = SearchNodesByName(tbl, "w:tc");
						for (int v = 0; v < tcNodes1.Count; v++)
						{
							if (SearchNodeByAttrVal(tcNodes1[v], "w:vAlign", "w:val", "center") == null)
							{
								PartialResult.Add(new ResultInfo("未將標籤儲存格內容水平靠左、垂直置中對齊", -35, getTableNum(tcNodes1[v])));
							}
						}

						#endregion
						break;
					case "m02-7":
						#region "x1：標籤的字型格式是否有對齊"
						tbl = SearchNodeByName(rootNode, "w:tbl");
						if (tbl == null)
						{
							PartialResult.Add(new ResultInfo("找不到表格"));
							return PartialResult;
						}
						trs = SearchNodesByName(tbl, "w:tr");
						// r and c are 1-based; getTableCell re-locates each cell from the table so
						// that the row and column in the message match the cell checked.
						for (int r = 1; r <= trs.Count; r++)
						{
							tcs = SearchNodesByName(trs[r - 1], "w:tc");
							for (int c = 1; c <= tcs.Count; c++)
							{
								cell = getTableCell(tbl, r, c);
								if (cell == null)
								{
									// A missing cell ends the column loop for this row only; the
									// next row is still checked.
									break;
								}
								// Whitespace-only cells are skipped, so spacer rows and empty
								// labels never fail the font test.
								if (getNodeText(cell).Trim() == "")
								{
									continue;
								}
								else
								{
									// checkCellFont requires every paragraph in the cell to pass
									// CheckFont at size 12, so one wrong paragraph fails the whole
									// cell.
									if (checkCellFont(cell, "w:ascii", "Arial", 12) == false)
									{
										result1 = new ResultInfo("儲存格第" + r.ToString() + "列第" + c.ToString() + "欄英文字體應為Arial", -35, getTableNum(getTableCell(tbl, r, c)));
										PartialResult.Add(result1);
									}
									if (checkCellFont(cell, "w:eastAsia", "微軟正黑體", 12) == false)
									{
										ResultInfo result2 = new ResultInfo("儲存格第" + r.ToString() + "列第" + c.ToString() + "欄中文字體應為標楷體", -35, getTableNum(getTableCell(tbl, r, c)));
										PartialResult.Add(result2);
									}
								}
							}
						}
						#endregion
						break;
					case "m02-8":
						// Only the three labels in row 1 are checked: the postal code must be
						// bold, the address double-underlined and the number italic.
						tbl = SearchNodeByName(rootNode, "w:tbl");
						if (tbl == null)
						{
							PartialResult.Add(new ResultInfo("找不到表格"));
							return PartialResult;
						}
						//1a
						p = getTableCell(tbl, 1, 1);
						// A missing cell is reported and the case moves on to the next cell rather
						// than returning.
						if (p == null)
						{
							PartialResult.Add(new ResultInfo("找不到儲存格"));
						}
						else
						{
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "106", -35, "bold"));//粗體
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "範例市測試路1號", -35, "dunderline"));//雙下底線
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "10331001", -35, "italic"));//斜體
						}

						//1b
						p = getTableCell(tbl, 1, 2);
						if (p == null)
						{
							PartialResult.Add(new ResultInfo("找不到儲存格"));
						}
						else
						{
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "117", -35, "bold"));//粗體
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "範例市測試路2號", -35, "dunderline"));//雙下底線
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "10331003", -35, "italic"));//斜體
						}

						//1c
						p = getTableCell(tbl, 1, 3);
						if (p == null)
						{
							PartialResult.Add(new ResultInfo("找不到儲存格"));
						}
						else
						{
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "242", -35, "bold"));//粗體
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "範例市測試路3號", -35, "dunderline"));//雙下底線
							TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(p, "10331006", -35, "italic"));//斜體
						}
						break;
					case "m02-9":
						#region "x1：是否刪除合併列印結果中沒有資料的標籤，其欄位名稱及冒號"
						tbls = SearchNodesByName(rootNode, "w:tbl");
						if (tbls.Count == 0)
						{
							PartialResult.Add(new ResultInfo("找不到表格"));
							return PartialResult;
						}
						// With similarity off, a paragraph found for the field label plus colon is
						// taken as a leftover label from a record with no data; the two searches
						// are independent, so both messages can appear.
						sourceDataTmp = SearchParagraph(rootNode, "姓名：", false);
						if (sourceDataTmp.ParaNode != null)
						{
							PartialResult.Add(new ResultInfo("未刪除合併列印結果中沒有資料的標籤，其欄位名稱及冒號"));
						}
						sourceDataTmp = SearchParagraph(rootNode, "准考證號碼：", false);
						if (sourceDataTmp.ParaNode != null)
						{
							PartialResult.Add(new ResultInfo("未刪除合併列印結果中沒有資料的標籤，其欄位名稱及冒號"));
						}
						#endregion
						break;
					case "m02-10":

						// DownloadPath and path3 both resolve to SpecialFolder.Personal, and Path1
						// to CommonDocuments; the check passes if the file exists in any of them.
						string DownloadPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

						string Path1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);

						string path3 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

						//由檔名去看是否存在
						if (!File.Exists(DownloadPath + "\\合併結果.docx") && !File.Exists(Path1 + "\\合併結果.docx") && !File.Exists(path3 + "\\合併結果.docx"))
						{
							PartialResult.Add(new ResultInfo("未將新文件以「合併結果.docx」，儲存於「文件」資料夾"));
						}
						break;
				}
			}
			catch
			{
				// Reached on any exception from the switch; the list still returns normally at the
				// end.
				PartialResult.Add(new ResultInfo("結果錯誤*"));
			}
			return PartialResult;
		}

		/// <summary>
		/// 檢查頁首
		/// </summary>
		/// <param name="fontName">中文字型名稱</param>
		/// <returns></returns>
		private List<ResultInfo> checkHeader(string fontName)
		{
			// Defaults the English font to Arial and delegates to the two-argument overload.
			return checkHeader(fontName, "Arial");
		}

		/// <summary>
		/// 檢查頁首
		/// </summary>
		/// <param name="fontName"></param>
		/// <param name="eFontName"></param>
		/// <returns></returns>
		private List<ResultInfo> checkHeader(string fontName, string eFontName)
		{
			List<ResultInfo> PartialResult = new List<ResultInfo>();
			// The document was unpacked into a folder named by the MD5 of DocFileName under the
			// module temp directory, and header parts live under its word subfolder.
			string path = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName);
			// Only header1.xml through header10.xml are probed; missing numbers are simply
			// skipped.
			for (int i = 1; i <= 10; i++)
			{
				if (File.Exists(path + "\\word\\header" + i.ToString() + ".xml"))
				{
					TORSALIONode headerTree = getNode(path + "\\word\\header" + i.ToString() + ".xml", "w:hdr");
					if (headerTree == null) continue;
					// A header with no east-Asian font attribute and no visible text is treated as
					// unused and skipped.
					if (SearchAttrByAttrName(headerTree, "w:rFonts", "w:eastAsia") == null && getNodeText(headerTree).Trim() == "") continue;
					// Both the ascii and eastAsia fonts must match at size 10, and the first
					// failing header returns at once, so at most one message is produced.
					if (!CheckFont(headerTree, "w:ascii", eFontName, 10) || !CheckFont(headerTree, "w:eastAsia", fontName, 10))
					{
						ResultInfo result = new ResultInfo();
						result.TotalScores = -35;
						result.location = "header";
						// Ampersands in the font names are shown as full-width ＆, since a name
						// such as "細明體&新細明體" can join two fonts.
						result.ErrMsg = "頁首字型格式不正確，中文應為：" + fontName.Replace("&", "＆") + "，英文應為：" + eFontName.Replace("&", "＆");
						PartialResult.Add(result);
						return PartialResult;
					}
				}
			}
			return PartialResult;
		}

		/// <summary>
		/// 驗證圖片所在位置設定是否正確
		/// </summary>
		/// <param name="node"></param>
		/// <param name="checkClause"></param>
		/// <returns></returns>
		private List<ResultInfo> checkPosition(TORSALIONode node, string checkClause)
		{
			List<ResultInfo> PartialResult = new List<ResultInfo>();

			// checkClause holds comma-separated items of the form key:attr>value>offset; for
			// example "positionH:relativeFrom>character>0" looks for wp:positionH whose
			// relativeFrom attribute is "character" and then a wp:posOffset with value "0".
			string[] parameters = checkClause.Split(',');
			for (int k = 0; k < parameters.Length; k++)
			{
				string[] chkParaList = parameters.GetValue(k).ToString().Split(':');
				// Keys are matched case-insensitively; an unknown key is ignored, while a matching
				// key with fewer than three '>' parts makes GetValue throw.
				switch (chkParaList.GetValue(0).ToString().ToLower())
				{
					case "positionh":
						#region "x1：圖片所在位置的水平設定"
						string space = getSettingMessage(chkParaList.GetValue(1).ToString());

						string[] spCount = chkParaList.GetValue(1).ToString().Split('>');

						// A missing positioning node and a wrong offset produce the same message,
						// so a failure does not say which part was wrong.
						TORSALIONode nodePh = SearchNodeByAttrVal(node, "wp:positionH", spCount.GetValue(0).ToString(), spCount.GetValue(1).ToString());

						if (nodePh != null)
						{
							if (SearchNodeByValue(nodePh, "wp:posOffset", spCount.GetValue(2).ToString()) == null)
							{
								PartialResult.Add(new ResultInfo("圖片所在位置不正確，應為：" + space, -35));
							}

						}
						else
						{
							PartialResult.Add(new ResultInfo("圖片所在位置不正確，應為：" + space, -35));
						}

						#endregion
						break;
					case "positionv":
						#region "x1：圖片所在位置的垂直設定"

						string space1 = getSettingMessage(chkParaList.GetValue(1).ToString());
						string[] spCount1 = chkParaList.GetValue(1).ToString().Split('>');

						// Same steps as the horizontal branch, applied to wp:positionV.
						TORSALIONode nodePV1 = SearchNodeByAttrVal(node, "wp:positionV", spCount1.GetValue(0).ToString(), spCount1.GetValue(1).ToString());

						if (nodePV1 != null)
						{
							if (SearchNodeByValue(nodePV1, "wp:posOffset", spCount1.GetValue(2).ToString()) == null)
							{
								PartialResult.Add(new ResultInfo("圖片所在位置不正確，應為：" + space1, -35));
							}

						}
						else
						{
							PartialResult.Add(new ResultInfo("圖片所在位置不正確，應為：" + space1, -35));
						}

						#endregion
						break;
				}
			}

			return PartialResult;
		}

		/// <summary>
		/// Builds the expected-setting text from the same attr&gt;value&gt;offset string: part 1
		/// adds "相對於" when it is relativefrom and part 2 adds "字元" when it is character, ignoring
		/// case, so "x&gt;relativeFrom&gt;character" gives "水平相對於字元"; a string with fewer than
		/// three parts throws.
		/// </summary>
		private string getSettingMessage(string parameter)
		{
			string space = "水平";
			string inRelative = "";
			string inCharacter = "";

			string[] spaceCount = parameter.Split('>');

			switch (spaceCount.GetValue(1).ToString().ToLower())
			{
				case "relativefrom":
					inRelative = "相對於";
					break;
			}

			switch (spaceCount.GetValue(2).ToString().ToLower())
			{
				case "character":
					inCharacter = "字元";
					break;
			}

			return space + inRelative + inCharacter;
		}

		/// <summary>
		/// 是否以左、中、右對齊方式，用10點字型大小顯示「您的座號」及「您的姓名」
		/// </summary>
		/// <param name="side">left,center,right</param>
		/// <returns></returns>
		private List<ResultInfo> checkMergeHeaderFooter(string side)
		{
			List<ResultInfo> PartialResult = new List<ResultInfo>();

			// Takes the first w:jc found in any header file; SearchHeaderNode decides which header
			// is read first.
			TORSALIONode Header = SearchHeaderNode("w:jc");

			string inMessage = "靠左";

			// An unrecognised side keeps the default "靠左" text, but the comparison below still
			// uses the raw side value.
			switch (side)
			{
				case "left":
					inMessage = "靠左";
					break;
				case "center":
					inMessage = "置中";
					break;
				case "right":
					inMessage = "靠右";
					break;
			}

			if (Header == null)
			{
				PartialResult.Add(new ResultInfo("在頁首應以「" + inMessage + "對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -35));
				return PartialResult;
			}
			else
			{
				TORSALIOAttribute attr = Header.attributes.Find(Header.ByAttrName("w:val"));

				// The header's w:val must equal side exactly and case-sensitively, such as
				// "center".
				if (attr.value != side)
				{
					PartialResult.Add(new ResultInfo("在頁首應以「" + inMessage + "對齊」方式，用10點字型大小顯示「您的座號」及「您的姓名」", -35));
					return PartialResult;
				}
				else
				{
					TORSALIONode wp = SearchParentNodeByName(Header, "w:p");

					if (getNodeText(SearchParentNodeByName(Header, "w:p")) == null)
					{
						PartialResult.Add(new ResultInfo("找不到「您的座號」及「您的姓名」", -35));
						return PartialResult;
					}

					// The header paragraph around the justification node must use the east-Asian
					// font at size 10; the combined font string is passed to CheckFont as it
					// stands.
					if (!CheckFont(wp, "w:eastAsia", "細明體&新細明體", 10))
					{
						PartialResult.Add(new ResultInfo("頁首須用10點字型大小顯示「您的座號」及「您的姓名」", -35));
						return PartialResult;
					}
				}
			}
			return PartialResult;
		}

		/// <summary>
		/// 檢查文件版面配置格式
		/// </summary>
		/// <returns></returns>
		private List<ResultInfo> checkLayout(params string[] skipParagraph)
		{
			List<ResultInfo> PartialResult = new List<ResultInfo>();
			// Every w:sectPr in the body is examined, so a document with several sections is
			// judged across all of them.
			List<TORSALIONode> res = SearchNodesByName(rootNode, "w:sectPr");
			List<ResultInfo> pageInfo = new List<ResultInfo>();
			// One flag per side; each becomes true if any section has that margin at 3 cm.
			bool per3_T = false;
			bool per3_L = false;
			bool per3_R = false;
			bool per3_B = false;
			for (int i = 0; i < res.Count; i++)
			{
				TORSALIOAttribute attrTop = SearchAttrByAttrName(res[i], "w:pgMar", "w:top");
				TORSALIOAttribute attrBottom = SearchAttrByAttrName(res[i], "w:pgMar", "w:bottom");
				TORSALIOAttribute attrLeft = SearchAttrByAttrName(res[i], "w:pgMar", "w:left");
				TORSALIOAttribute attrRight = SearchAttrByAttrName(res[i], "w:pgMar", "w:right");

				// A section lacking any of the four margin attributes is skipped; only when it is
				// the last section is the generic margin message recorded.
				if (attrTop == null || attrBottom == null || attrLeft == null || attrRight == null)
				{
					if (i == (res.Count - 1))
					{
						ResultInfo result = new ResultInfo("邊界設定不正確，應為：上、下、左、右的邊界設為「3公分」。", -35, "page");
						pageInfo.Add(result);
					}
					continue;
				}

				// Margins are in twips and 567 twips make about 1 cm, so 1701 gives 3.0 and
				// passes, while 1800 gives about 3.17 and falls outside the 0.1 cm tolerance.
				if (Math.Abs((Convert.ToDouble(attrTop.value) / 567) - 3) <= 0.1)
				{
					per3_T = true;
				}
				else
				{
					// Detailed messages come only from the last section, which in Word holds the
					// body-level section properties.
					if (i == (res.Count - 1))
					{
						ResultInfo result = new ResultInfo("邊界設定不正確，上邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(attrTop.value) / 567, 2)), -35, "page");
						pageInfo.Add(result);
					}
				}
				if (Math.Abs((Convert.ToDouble(attrBottom.value) / 567) - 3) <= 0.1)
				{
					per3_B = true;
				}
				else
				{
					if (i == (res.Count - 1))
					{
						ResultInfo result = new ResultInfo("邊界設定不正確，下邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(attrBottom.value) / 567, 2)), -35, "page");
						pageInfo.Add(result);
					}
				}
				if (Math.Abs((Convert.ToDouble(attrLeft.value) / 567) - 3) <= 0.1)
				{
					per3_L = true;
				}
				else
				{
					if (i == (res.Count - 1))
					{
						ResultInfo result = new ResultInfo("邊界設定不正確，左邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(attrLeft.value) / 567, 2)), -35, "page");
						pageInfo.Add(result);
					}
				}
				if (Math.Abs((Convert.ToDouble(attrRight.value) / 567) - 3) <= 0.1)
				{
					per3_R = true;
				}
				else
				{
					if (i == (res.Count - 1))
					{
						ResultInfo result = new ResultInfo("邊界設定不正確，右邊界應為：3公分，實際：" + Math.Abs(Math.Round(Convert.ToDouble(attrRight.value) / 567, 2)), -35, "page");
						pageInfo.Add(result);
					}
				}
			}
			// Messages are kept only if some side never reached 3 cm in any section; for example a
			// first section set to 3 cm all round hides a 2 cm last section entirely.
			if (!(per3_T && per3_L && per3_R && per3_B))
			{
				TORSALIONodeHelper.mergeResultList(PartialResult, pageInfo);
			}
			List<TORSALIONode> pList = new List<TORSALIONode>();
			// Only paragraphs that are direct children of rootNode are scanned, so text inside
			// tables is not checked for justification.
			for (int i = 0; i < rootNode.subnodes.Count; i++)
			{
				if (rootNode.subnodes[i].name == "w:p")
				{
					if (getNodeText(rootNode.subnodes[i]) != "")
					{
						bool skip = false;
						for (int j = 0; j < skipParagraph.Length; j++)
						{
							// A paragraph is skipped if its text contains any of the skipParagraph
							// strings as a substring.
							if (getNodeText(rootNode.subnodes[i]).Contains(skipParagraph.GetValue(j).ToString())) skip = true;
						}
						if (!skip) pList.Add(rootNode.subnodes[i]);
					}
				}
			}
			for (int j = 0; j < pList.Count; j++)
			{
				// The first paragraph without paragraph properties ends the check with one
				// message.
				TORSALIONode pPr = SearchNodeByName(pList[j], "w:pPr");
				if (pPr == null)
				{
					ResultInfo resultP = new ResultInfo("找不到段落設定", -35, "page");
					PartialResult.Add(resultP);
					return PartialResult;
				}
				string paraText = getNodeText(pList[j]);
				// Paragraphs must be justified with w:jc "both"; text containing "題組" is exempt,
				// and only the first failure is reported, quoted to at most 10 characters.
				if (SearchNodeByAttrVal(pPr, "w:jc", "w:val", "both") == null && paraText.Length > 0 && !paraText.Contains("題組"))
				{
					ResultInfo result = new ResultInfo("【" + paraText.Substring(0, (paraText.Length > 10) ? 10 : paraText.Length) + "】段落未設定左右對齊", -35, "");
					PartialResult.Add(result);
					return PartialResult;
				}
			}
			return PartialResult;
		}

		/// <summary>
		/// 檢查合併儲存格內的段落格式
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="RowNum"></param>
		/// <param name="ColNum"></param>
		/// <param name="clauses"></param>
		/// <returns></returns>
		private List<ResultInfo> checkMergeCellParagraph(TORSALIONode tbl, int RowNum, int ColNum, params string[] clauses)
		{
			List<ResultInfo> PartialResult = new List<ResultInfo>();

			TORSALIONode cNode = getTableCell(tbl, RowNum, ColNum);
			if (cNode == null)
			{
				PartialResult.Add(new ResultInfo("找不到儲存格"));
			}
			else
			{
				for (int i = 0; i < clauses.Length; i++)
				{
					// Each clause is format=text; for example "bold=106" checks that "106" in the
					// cell is bold.
					string[] fp = clauses.GetValue(i).ToString().Split('=');
					TORSALIONodeHelper.mergeResultList(PartialResult, TORSALIONodeHelper.checkSimParagraphFormat(cNode, fp.GetValue(1).ToString(), -35, fp.GetValue(0).ToString()));
				}
			}
			return PartialResult;
		}

		/// <summary>
		/// True only when every paragraph in the cell uses distributed justification; a cell with
		/// no paragraphs returns true.
		/// </summary>
		private bool checkIsParaDistribute(TORSALIONode cell)
		{
			List<TORSALIONode> pNodes = SearchNodesByName(cell, "w:p");
			for (int i = 0; i < pNodes.Count; i++)
			{
				if (SearchNodeByAttrVal(pNodes[i], "w:jc", "w:val", "distribute") == null)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Tests for the tbRlV text direction anywhere within the cell node.
		/// </summary>
		private bool checkIsTextVertical(TORSALIONode cell)
		{
			if (SearchNodeByAttrVal(cell, "w:textDirection", "w:val", "tbRlV") == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// fontSize defaults to -1 and is passed on to CheckFont unchanged; a cell with no
		/// paragraphs returns true.
		/// </summary>
		private bool checkCellFont(TORSALIONode cell, string ce, string FontName, int fontSize = -1)
		{
			List<TORSALIONode> pNodes = SearchNodesByName(cell, "w:p");
			for (int i = 0; i < pNodes.Count; i++)
			{
				if (!CheckFont(pNodes[i], ce, FontName, fontSize)) return false;
			}
			return true;
		}

		/// <summary>
		/// True when cell properties exist and contain a w:shd element; the shading value itself is
		/// not inspected.
		/// </summary>
		private bool checkCellShd(TORSALIONode cell)
		{
			TORSALIONode tcPr = SearchNodeByName(cell, "w:tcPr");
			if (tcPr == null)
			{
				return false;
			}
			TORSALIONode shd = SearchNodeByName(tcPr, "w:shd");
			if (shd == null) return false;
			return true;
		}

		/// <summary>
		/// Counts only direct w:tr children of the table and direct w:tc children of each row, both
		/// 1-based, so row 3 column 2 is the second w:tc of the third w:tr; other children such as
		/// table properties are not counted.
		/// </summary>
		private TORSALIONode getTableCell(TORSALIONode tbl, int row, int col)
		{
			if (tbl == null) return null;
			List<TORSALIONode> rows = new List<TORSALIONode>();
			int rowCount = 0;
			for (int i = 0; i < tbl.subnodes.Count; i++)
			{
				// Returns null early when row exceeds the table's total child count, since no row
				// index can be that large.
				if (row > tbl.subnodes.Count) return null;
				if (tbl.subnodes[i].name == "w:tr")
				{
					rowCount++;
					rows.Add(tbl.subnodes[i]);
					int colCount = 0;
					for (int j = 0; j < tbl.subnodes[i].subnodes.Count; j++)
					{
						// A horizontally merged cell is a single w:tc, so column numbers follow
						// w:tc order rather than the visual grid.
						if (tbl.subnodes[i].subnodes[j].name == "w:tc")
						{
							colCount++;
							if (rowCount == row && colCount == col)
							{
								return tbl.subnodes[i].subnodes[j];
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns each direct child table of StartNode that has at least one cell with a matching
		/// paragraph; each table is added at most once.
		/// </summary>
		private List<TORSALIONode> SearchTable(TORSALIONode StartNode, string ParagraphText, bool IsSimilarity)
		{
			List<TORSALIONode> nodelist = new List<TORSALIONode>();
			List<TORSALIONode> tblNodes = StartNode.subnodes.FindAll(StartNode.ByName("w:tbl"));
			for (int i = 0; i < tblNodes.Count; i++)
			{
				bool find = false;
				List<TORSALIONode> rowsNodes = tblNodes[i].subnodes.FindAll(tblNodes[i].ByName("w:tr"));
				// The find flag stops the row and cell loops after the first matching cell in a
				// table.
				for (int j = 0; j < rowsNodes.Count && !find; j++)
				{
					List<TORSALIONode> cellsNodes = rowsNodes[j].subnodes.FindAll(rowsNodes[j].ByName("w:tc"));
					for (int k = 0; k < cellsNodes.Count && !find; k++)
					{
						ParaSourceData paraData = SearchParagraph(cellsNodes[k], ParagraphText, IsSimilarity);
						if (paraData != null && paraData.ParaNode != null)
						{
							nodelist.Add(tblNodes[i]);
							find = true;
						}
					}
				}
			}
			return nodelist;
		}

		private TORSALIONode SearchHeaderNode(string NodeName)
		{
			// Directory.GetFiles throws if the unpacked folder does not exist, and it returns
			// files in no guaranteed order, so which header wins is not fixed.
			string UnZipDirectory = bm.getModuleTmpDirectory() + DataCryptor.getMD5(DocFileName) + "\\word\\";
			string[] headers = Directory.GetFiles(UnZipDirectory, "header*.*");
			List<TORSALIONode> headerList = new List<TORSALIONode>();
			for (int i = 0; i < headers.Length; i++)
			{
				TORSALIONode header = getNode(headers.GetValue(i).ToString(), "w:hdr");
				List<TORSALIONode> findnode = SearchNodesByName(header, NodeName);
				// Returns the first match of the first header that has one; the loop never runs a
				// second time.
				for (int J = 0; J < findnode.Count; J++)
				{
					return findnode[J];
				}
			}
			return null;
		}
	}
}
