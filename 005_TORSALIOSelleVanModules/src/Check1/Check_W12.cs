/*
 * Grades a student's word-processing answer by walking the parsed document tree and returning
 * scored messages for each numbered check. Check takes a check ID and a start node and hands off
 * to one private method per ID. Each method finds the first table and works on its cells, borders,
 * fonts or alignment; d1201_14 and d1201_15 read the header and footer parts instead. Every
 * problem becomes a ResultInfo with a message, a negative score and, in most cases, a location
 * string of the form table=1_row_col with 1-based row and column numbers. An empty list means the
 * check found nothing to report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check1
{
	/// <summary>
	/// Static, stateless checks: no fields are shared between calls, so the checks can run in any
	/// order and any number of times.
	/// </summary>
	public class Check_W12
	{
		/// <summary>
		/// Entry point: picks the check by its question ID and returns that check's results. Any ID
		/// not listed in the switch returns an empty list.
		/// </summary>
		public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();
			// Lowercasing lets "D1201_02" and "d1201_02" reach the same case.
			switch (StepDetailQuestionID.ToLower())
			{
				case "d1201_02":
					Results = d1201_02(StartNode);
					break;
				case "d1201_03":
					Results = d1201_03(StartNode);
					break;
				case "d1201_05":
					Results = d1201_05(StartNode);
					break;
				case "d1201_06":
					Results = d1201_06(StartNode);
					break;
				case "d1201_07":
					Results = d1201_07(StartNode);
					break;
				case "d1201_08":
					Results = d1201_08(StartNode);
					break;
				case "d1201_09":
					Results = d1201_09(StartNode);
					break;
				case "d1201_10":
					Results = d1201_10(StartNode);
					break;
				case "d1201_11":
					Results = d1201_11(StartNode);
					break;
				case "d1201_12":
					Results = d1201_12(StartNode);
					break;
				case "d1201_13":
					Results = d1201_13(StartNode);
					break;
				case "d1201_14":
					Results = d1201_14(StartNode);
					break;
				case "d1201_15":
					Results = d1201_15(StartNode);
					break;
			}
			return Results;
		}

		/// <summary>
		/// Checks that the class column lists the classes "101" to "110" in order, one per row,
		/// directly below the header row that holds "班級".
		/// </summary>
		private static List<ResultInfo> d1201_02(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			// The table lookup runs before StartNode is tested. The whole check only goes ahead
			// when the document has child nodes and a table was found; otherwise a single -50
			// result is returned.
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				// Expected classes in row order; the list is consumed from the front as data rows
				// are read.
				List<string> Class = new List<string>() { "101", "102", "103", "104", "105", "106", "107", "108", "109", "110" };

				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");//表格列
				//確認有班級欄位
				int classIndexRow = -1;
				int classIndex = -1;
				// Finds the first row with more than four cells that has a cell containing "班級".
				// Both its row and column index are kept; the check at the top of the loop stops
				// the scan once the column is found.
				for (int i = 0; i < tblRows.Count; i++)
				{
					if (classIndex != -1) break;
					List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
					if (tblCells.Count > 4)
					{
						for (int j = 0; j < tblCells.Count; j++)
						{
							string getText = TORSALIONodeHelper.getNodeText(tblCells[j]).Replace(" ", "");
							if (getText.Contains("班級"))
							{
								classIndex = j; classIndexRow = i; break;
							}
						}
					}
				}

				if (classIndex != -1)
				{
					// Data rows start right after the header row. The cell at classIndex must
					// equal the next expected class once spaces are removed.
					for (int i = classIndexRow + 1; i < tblRows.Count; i++)
					{
						List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
						// A row too short to reach the class column counts as wrong for the class
						// expected at that position.
						if (tblCells.Count <= classIndex)
						{
							if (Class.Count > 0)
								Results.Add(new ResultInfo("第" + (i + 1) + "列第" + (classIndex + 1) + "欄內容應為：" + Class[0], -50, "table=1_" + (i + 1) + "_" + (classIndex + 1)));
							else
								Results.Add(new ResultInfo("第" + (i + 1) + "列第" + (classIndex + 1) + "欄內容應為：空白", -50, "table=1_" + (i + 1) + "_" + (classIndex + 1)));
						}
						else
						{
							if (Class.Count > 0)
							{
								if (TORSALIONodeHelper.getNodeText(tblCells[classIndex]).Replace(" ", "") != Class[0])
									Results.Add(new ResultInfo("第" + (i + 1) + "列第" + (classIndex + 1) + "欄內容應為：" + Class[0], -50, "table=1_" + (i + 1) + "_" + (classIndex + 1)));
							}
							else
								Results.Add(new ResultInfo("第" + (i + 1) + "列第" + (classIndex + 1) + "欄內容應為：空白", -50, "table=1_" + (i + 1) + "_" + (classIndex + 1)));
						}
						// Each data row consumes one expected class whether it matched or not, so
						// rows stay aligned to positions. For example, if the header is row 2, row
						// 3 must be 101 and row 4 must be 102, even if row 3 was wrong.
						if (Class.Count != 0) Class.RemoveAt(0);
					}
					string C = "";
					// Expected classes left unused (the table had too few data rows) are joined
					// with "、" into one -50 message.
					for (int i = 0; i < Class.Count; i++) C += (C == "") ? Class[i] : "、" + Class[i];
					if (C != "") Results.Add(new ResultInfo("找不到：" + C + " 等班級", -50, ""));
				}
				else
					Results.Add(new ResultInfo("找不到班級欄位，無法進行資料比對", -50, ""));
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));

			return Results;
		}

		/// <summary>
		/// Checks the leave totals per class: 事假, 病假, 公假 and 曠課 are compared with fixed expected
		/// values, and rows are matched by the class name rather than by position.
		/// </summary>
		private static List<ResultInfo> d1201_03(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				int tblHead = -1;

				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");//表格列
				//確認有班級欄位
				int classIndex = -1, bIndex = -1, sIndex = -1, pIndex = -1, cIndex = -1;
				// Scans at most rows 0 to 5 for header cells. Only rows with more than six cells
				// are looked at, and later rows can overwrite a column index found earlier.
				for (int i = 0; i < tblRows.Count; i++)
				{
					// All five columns are checked at the top of the next pass, so tblHead becomes
					// the row after the header. If the header is the table's last row, the loop
					// ends first and tblHead stays -1. A header at row index 5 still works,
					// because this test runs before the i > 5 exit.
					if (classIndex != -1 && bIndex != -1 && sIndex != -1 && pIndex != -1 && cIndex != -1)
					{
						tblHead = i; break;
					}
					if (i > 5) break;
					List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
					if (tblCells.Count > 6)
					{
						for (int j = 0; j < tblCells.Count; j++)
						{
							string getText = TORSALIONodeHelper.getNodeText(tblCells[j]).Replace(" ", "");
							// The else-if chain assigns a cell to the first label it contains, so
							// one cell cannot supply two columns.
							if (getText.Contains("班級"))
								classIndex = j;
							else if (getText.Contains("公假"))
								bIndex = j;
							else if (getText.Contains("事假"))
								sIndex = j;
							else if (getText.Contains("病假"))
								pIndex = j;
							else if (getText.Contains("曠課"))
								cIndex = j;
						}
					}
				}

				// When any header is missing, its name is added to a "、"-separated list and one
				// -50 result reports all the missing names together.
				if (tblHead == -1)
				{
					string C = "";
					if (classIndex == -1) C += (C == "") ? "班級" : "、班級";
					if (bIndex == -1) C += (C == "") ? "公假" : "、公假";
					if (sIndex == -1) C += (C == "") ? "事假" : "、事假";
					if (pIndex == -1) C += (C == "") ? "病假" : "、病假";
					if (cIndex == -1) C += (C == "") ? "曠課" : "、曠課";

					Results.Add(new ResultInfo("資料內容有誤 找不到：" + C + " 等欄位，無法進行資料比對", -50, ""));
				}
				else if (tblRows.Count < 4)
					Results.Add(new ResultInfo("資料內容不足", -50, ""));
				else
				{
					// Each value lists the expected totals in the order 事假, 病假, 公假, 曠課. For
					// example, class 101 expects 59 事假, 59 病假, 21 公假 and 37 曠課.
					Dictionary<string, string> tblData = new Dictionary<string, string> { };
					tblData.Add("101", "59,59,21,37");
					tblData.Add("102", "18,16,32,32");
					tblData.Add("103", "73,72,32,38");
					tblData.Add("104", "51,36,26,24");
					tblData.Add("105", "35,44,2,25");
					tblData.Add("106", "28,45,21,20");
					tblData.Add("107", "22,36,22,18");
					tblData.Add("108", "24,10,12,18");
					tblData.Add("109", "64,52,44,13");
					tblData.Add("110", "56,77,57,32");

					// Starting at tblHead skips the header row. Any row whose class cell still
					// contains "班級" is ignored below.
					for (int i = tblHead; i < tblRows.Count; i++)
					{
						List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
						// Rows too short to reach a column read as "". Such a row matches no
						// class, and a missing value cell fails the comparison.
						string cClass = (tblCells.Count <= classIndex) ? "" : TORSALIONodeHelper.getNodeText(tblCells[classIndex]).Replace(" ", "");
						if (tblData.ContainsKey(cClass))
						{
							string cData = tblData[cClass];
							string[] cDatas = cData.Split(',');
							for (int j = 0; j < cDatas.Count(); j++)
							{
								string cDataTitle = "", cDataText = "";
								int cDataIndex = 1;
								// Maps the position j in the expected string to the matching
								// header column, so column order in the document does not matter.
								switch (j)
								{
									case 0:
										cDataTitle = "事假"; cDataText = (tblCells.Count <= sIndex) ? "" : TORSALIONodeHelper.getNodeText(tblCells[sIndex]).Replace(" ", "");
										cDataIndex = sIndex; break;
									case 1:
										cDataTitle = "病假"; cDataText = (tblCells.Count <= pIndex) ? "" : TORSALIONodeHelper.getNodeText(tblCells[pIndex]).Replace(" ", "");
										cDataIndex = pIndex; break;
									case 2:
										cDataTitle = "公假"; cDataText = (tblCells.Count <= bIndex) ? "" : TORSALIONodeHelper.getNodeText(tblCells[bIndex]).Replace(" ", "");
										cDataIndex = bIndex; break;
									case 3:
										cDataTitle = "曠課"; cDataText = (tblCells.Count <= cIndex) ? "" : TORSALIONodeHelper.getNodeText(tblCells[cIndex]).Replace(" ", "");
										cDataIndex = cIndex; break;
								}
								// Text is compared as a string after removing spaces, so "59.0" or
								// "５９" would not match "59".
								if (cDataText != cDatas[j])
									Results.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (cDataIndex + 1) + " 欄" + cDataText + " 錯誤，" + cClass + "班的" + cDataTitle + "合計應為：" + cDatas[j], -50, "table=1_" + (i + 1) + "_" + (cDataIndex + 1)));
							}
							// Removing the class means a second row with the same class falls into
							// the extra-row branch. Classes never seen are left over for the loop
							// below.
							tblData.Remove(cClass);
						}
						else if (!cClass.Contains("班級"))
							Results.Add(new ResultInfo("第 " + (i + 1) + " 列" + cClass + " 為多的內容，並無此班級相關資料", -50, "table=1_" + (i + 1) + "_0"));
					}
					// Each class with no row in the table gives its own -50 result.
					foreach (KeyValuePair<string, string> rData in tblData)
						Results.Add(new ResultInfo("找不到班級：【" + rData.Key + "】之請假資料", -50, ""));
				}
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));

			return Results;
		}

		/// <summary>
		/// Runs two independent passes over the same table. The first checks each class's
		/// attendance-rate column ("到課") and the second checks the rank column ("名次"). Each pass
		/// finds its own header row and keeps its own table of expected values.
		/// </summary>
		private static List<ResultInfo> d1201_05(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				int tblHead = -1;

				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");//表格列
				//確認有班級欄位
				int classIndex = -1, idIndex = -1;
				// Same header scan as d1201_03, but here a row needs more than four cells and only
				// two columns have to be found.
				for (int i = 0; i < tblRows.Count; i++)
				{
					if (classIndex != -1 && idIndex != -1)
					{
						tblHead = i; break;
					}
					if (i > 5) break;
					List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
					if (tblCells.Count > 4)
					{
						for (int j = 0; j < tblCells.Count; j++)
						{
							string getText = TORSALIONodeHelper.getNodeText(tblCells[j]).Replace(" ", "");
							// These are two separate ifs, so a single cell containing both labels
							// would set both indexes.
							if (getText.Contains("班級")) classIndex = j;
							if (getText.Contains("到課")) idIndex = j;
						}
					}
				}

				if (tblHead == -1)
					Results.Add(new ResultInfo("找不到班級或到課率欄位，無法進行資料比對", -50, ""));
				else if (tblRows.Count < 4)
					Results.Add(new ResultInfo("資料內容不足", -50, ""));
				else
				{
					Dictionary<string, string> tblData = new Dictionary<string, string> { };
					tblData.Add("101", "97.70%");
					tblData.Add("102", "98.35%");
					tblData.Add("103", "97.58%");
					tblData.Add("104", "98.51%");
					tblData.Add("105", "98.76%");
					tblData.Add("106", "98.48%");
					tblData.Add("107", "98.66%");
					tblData.Add("108", "99.05%");
					tblData.Add("109", "97.36%");
					tblData.Add("110", "96.53%");

					for (int i = tblHead; i < tblRows.Count; i++)
					{
						List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
						string cClass = (tblCells.Count <= classIndex) ? "" : TORSALIONodeHelper.getNodeText(tblCells[classIndex]).Replace(" ", "");
						if (tblData.ContainsKey(cClass))
						{
							string cData = tblData[cClass];
							// A row too short to reach the rate column is reported as wrong. The
							// expected text includes the percent sign and two decimals, e.g.
							// "97.70%", and must match exactly.
							if (tblCells.Count <= idIndex || cData != TORSALIONodeHelper.getNodeText(tblCells[idIndex]).Replace(" ", ""))
								Results.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (idIndex + 1) + " 欄" + cClass + "的到課率錯誤，應為：" + cData, -50, "table=1_" + (i + 1) + "_" + (idIndex + 1)));
							// Removing the class marks it as seen. A repeated class row is then
							// reported as extra content.
							if (tblData.ContainsKey(cClass)) tblData.Remove(cClass);
						}
						else if (!cClass.Contains("班級"))
							Results.Add(new ResultInfo("第 " + (i + 1) + " 列" + cClass + " 為多的或錯誤內容，並無此班級相關資訊", -50, "table=1_" + (i + 1) + "_0"));
					}
					foreach (KeyValuePair<string, string> rData in tblData)
						Results.Add(new ResultInfo("找不到班級：【" + rData.Key + "】之到課率資料", -50, ""));
				}
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));

			// The second pass repeats the missing-table test, so a document with no table gets two
			// -50 results from this method.
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				int tblHead = -1;

				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");//表格列
				//確認有班級欄位
				int classIndex = -1, idIndex = -1;
				for (int i = 0; i < tblRows.Count; i++)
				{
					if (classIndex != -1 && idIndex != -1)
					{
						tblHead = i; break;
					}
					if (i > 5) break;
					List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
					if (tblCells.Count > 4)
					{
						for (int j = 0; j < tblCells.Count; j++)
						{
							string getText = TORSALIONodeHelper.getNodeText(tblCells[j]).Replace(" ", "");
							if (getText.Contains("班級")) classIndex = j;
							if (getText.Contains("名次")) idIndex = j;
						}
					}
				}

				if (tblHead == -1)
					Results.Add(new ResultInfo("找不到班級或名次欄位，無法進行資料比對", -50, ""));
				else if (tblRows.Count < 4)
					Results.Add(new ResultInfo("資料內容不足", -50, ""));
				else
				{
					// Expected rank per class, compared as text. Class 108 must show "1" and class
					// 110 must show "10".
					Dictionary<string, string> tblData = new Dictionary<string, string> { };
					tblData.Add("101", "7");
					tblData.Add("102", "6");
					tblData.Add("103", "8");
					tblData.Add("104", "4");
					tblData.Add("105", "2");
					tblData.Add("106", "5");
					tblData.Add("107", "3");
					tblData.Add("108", "1");
					tblData.Add("109", "9");
					tblData.Add("110", "10");

					for (int i = tblHead; i < tblRows.Count; i++)
					{
						List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
						string cClass = (tblCells.Count <= classIndex) ? "" : TORSALIONodeHelper.getNodeText(tblCells[classIndex]).Replace(" ", "");
						if (tblData.ContainsKey(cClass))
						{
							string cData = tblData[cClass];
							if (tblCells.Count <= idIndex || cData != TORSALIONodeHelper.getNodeText(tblCells[idIndex]).Replace(" ", ""))
								Results.Add(new ResultInfo("第 " + (i + 1) + " 列 第 " + (idIndex + 1) + " 欄" + cClass + "的名次錯誤，應為：" + cData, -50, "table=1_" + (i + 1) + "_" + (idIndex + 1)));
							if (tblData.ContainsKey(cClass)) tblData.Remove(cClass);
						}
						else if (!cClass.Contains("班級"))
							Results.Add(new ResultInfo("第 " + (i + 1) + " 列" + cClass + " 為多的或錯誤內容，並無此班級相關資訊", -50, "table=1_" + (i + 1) + "_0"));
					}
					foreach (KeyValuePair<string, string> rData in tblData)
						Results.Add(new ResultInfo("找不到班級：【" + rData.Key + "】之名次資料", -50, ""));
				}
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));

			return Results;
		}

		private static List<ResultInfo> d1201_06(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));

			return Results;
		}

		/// <summary>
		/// Checks the table title cell.
		/// </summary>
		private static List<ResultInfo> d1201_07(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			// With no table at all, one result carries the whole penalty instead of a per-cell
			// one.
			if ((tbl == null))
			{
				ResultInfo r = new ResultInfo("找不到表格第一列，遺失22個字", -440);
				Results.Add(r);
			}
			else
			{
				// Passes row 1, column 1, a -20 score and the expected-text spec to
				// checkTableCell, then adds whatever it returns to Results.
				TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -20, "text=全年級三月份到課率統計表"));
			}

			return Results;
		}

		/// <summary>
		/// Checks the header row's seven labels in order: 班級, 事假, 病假, 公假, 曠課, 到課率, 名次.
		/// </summary>
		private static List<ResultInfo> d1201_08(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				// Rows are gathered from the whole document rather than from tbl. The row index
				// found here is then passed as the row number for tbl.
				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");//表格列
				bool hasData = false;
				for (int i = 0; i < tblRows.Count; i++)
				{
					// Only the first five rows are looked at.
					if (i >= 5) break;
					List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
					string tblVal = TORSALIONodeHelper.getNodeText(tblRows[i]).Replace(" ", "");
					// The header row is the first non-empty row with more than five cells that
					// does not contain "三月", which skips the title row.
					if (tblVal.Length > 0 && tblCells.Count > 5 && !tblVal.Contains("三月"))
					{
						hasData = true;
						TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 1, -20, "text=班級"));
						TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 2, -20, "text=事假"));
						TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 3, -20, "text=病假"));
						TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 4, -20, "text=公假"));
						TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 5, -20, "text=曠課"));
						TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 6, -20, "text=到課率"));
						TORSALIONodeHelper.mergeResultList(Results, TORSALIONodeHelper.checkTableCell(tbl, i + 1, 7, -20, "text=名次"));
						break;
					}
				}
				// If no such row was found in the first five, one -300 result replaces the
				// per-cell checks.
				if (!hasData)
					Results.Add(new ResultInfo("找不到文件或表格進行評分（缺少15個字）", -300));
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分（缺少15個字）", -300));

			return Results;
		}

		/// <summary>
		/// Checks the title row's formatting: 18 pt size, italic, single underline and centered
		/// alignment. Each property missing costs -10.
		/// </summary>
		private static List<ResultInfo> d1201_09(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (tbl == null)
			{
				Results.Add(new ResultInfo("找不到表格第一列，標題應設定為18 點", -10));
				Results.Add(new ResultInfo("找不到表格第一列，標題應設定斜體字型", -10));
				Results.Add(new ResultInfo("找不到表格第一列，標題應設定單線底線", -10));
				Results.Add(new ResultInfo("找不到表格第一列，標題應設定置中對齊", -10));
			}
			else
			{
				// Only the first w:tr of the table is inspected, since the title is expected in
				// the table's first row.
				TORSALIONode tblRow1 = TORSALIONodeHelper.SearchNodeByName(tbl, "w:tr");
				if (tblRow1 == null)
				{
					Results.Add(new ResultInfo("找不到【全年級三月份到課率統計表】，標題應設定為18 點", -10, "table=1_1_0"));
					Results.Add(new ResultInfo("找不到【全年級三月份到課率統計表】，標題應設定斜體字型", -10, "table=1_1_0"));
					Results.Add(new ResultInfo("找不到【全年級三月份到課率統計表】，標題應設定單線底線", -10, "table=1_1_0"));
					Results.Add(new ResultInfo("找不到【全年級三月份到課率統計表】，標題應設定置中對齊", -10, "table=1_1_0"));
				}
				else
				{
					// w:sz is in half-points, so the value "36" means 18 pt. The search covers the
					// whole row, so one run at that size is enough.
					if (TORSALIONodeHelper.SearchNodeByAttrVal(tblRow1, "w:sz", "w:val", "36") == null)
						Results.Add(new ResultInfo("標題應設定為18 點", -10, "table=1_1_0"));
					// Any w:i element in the row counts as italic; its w:val is not read.
					if (TORSALIONodeHelper.SearchNodeByName(tblRow1, "w:i") == null)
						Results.Add(new ResultInfo("標題應設定斜體", -10, "table=1_1_0"));
					if (TORSALIONodeHelper.SearchNodeByAttrVal(tblRow1, "w:u", "w:val", "single") == null)
						Results.Add(new ResultInfo("標題應加單線底線", -10, "table=1_1_0"));
					// w:jc with "center" anywhere in the row counts as centered.
					if (TORSALIONodeHelper.SearchNodeByAttrVal(tblRow1, "w:jc", "w:val", "center") == null)
						Results.Add(new ResultInfo("標題應置中對齊", -10, "table=1_1_0"));
				}
			}

			return Results;
		}

		/// <summary>
		/// Checks borders. From the header row ("班級") down, every cell needs single lines on all
		/// four sides. Rows above it (the title area) must have no left, right or top border.
		/// </summary>
		private static List<ResultInfo> d1201_10(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				// Table-wide borders, used as the fallback for any cell side that has no setting
				// of its own.
				TORSALIONode tblData = TORSALIONodeHelper.SearchNodeByName(tbl, "w:tblBorders");
				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");//表格列
				bool hasData = false;
				for (int i = 0; i < tblRows.Count; i++)
				{
					// Once a row containing "班級" is reached, hasData stays true. Every later row
					// is then held to the full-border rule, whatever text it has.
					if (hasData || TORSALIONodeHelper.getNodeText(tblRows[i]).Replace(" ", "").Contains("班級"))
					{
						hasData = true;
						List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
						for (int j = 0; j < tblCells.Count; j++)
						{
							bool tblState = true;

							// A cell's own border element takes precedence. Only when the cell has
							// no w:left is the table-level w:left consulted. The same pattern
							// repeats for right, top and bottom.
							if (TORSALIONodeHelper.SearchNodeByName(tblCells[j], "w:left") == null)
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblData, "w:left", "w:val", "single") == null)
									tblState = false;
							}
							else
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[j], "w:left", "w:val", "single") == null)
									tblState = false;
							}

							if (TORSALIONodeHelper.SearchNodeByName(tblCells[j], "w:right") == null)
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblData, "w:right", "w:val", "single") == null)
									tblState = false;
							}
							else
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[j], "w:right", "w:val", "single") == null)
									tblState = false;
							}

							if (TORSALIONodeHelper.SearchNodeByName(tblCells[j], "w:top") == null)
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblData, "w:top", "w:val", "single") == null)
									tblState = false;
							}
							else
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[j], "w:top", "w:val", "single") == null)
									tblState = false;
							}

							if (TORSALIONodeHelper.SearchNodeByName(tblCells[j], "w:bottom") == null)
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblData, "w:bottom", "w:val", "single") == null)
									tblState = false;
							}
							else
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[j], "w:bottom", "w:val", "single") == null)
									tblState = false;
							}

							// One -10 result per cell covers any number of wrong sides.
							if (!tblState)
								Results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
						}
					}
					else
					{
						List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:tc");//表格欄位
						for (int j = 0; j < tblCells.Count; j++)
						{
							bool hasError = true;
							// A cell passes only when left, right and top are each either absent
							// or "nil". If both left and right pass, the top decides the result;
							// if either fails, hasError stays true. The bottom side is not
							// examined.
							if (TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[j], "w:left", "w:val", "nil") != null || (TORSALIONodeHelper.SearchNodeByName(tblCells[j], "w:left") == null))
								if (TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[j], "w:right", "w:val", "nil") != null || (TORSALIONodeHelper.SearchNodeByName(tblCells[j], "w:right") == null))
									hasError = TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[j], "w:top", "w:val", "nil") == null && !(TORSALIONodeHelper.SearchNodeByName(tblCells[j], "w:top") == null);
							if (hasError)
								Results.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄 框線設定錯誤", -10, "table=1_" + (i + 1) + "_" + (j + 1)));
						}
					}
				}
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -50, ""));

			return Results;
		}

		/// <summary>
		/// Checks that a blank row separates the title from the table: the row just above the first
		/// row containing "班級" must have no text.
		/// </summary>
		private static List<ResultInfo> d1201_11(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			bool tblState = false;
			if (tbl != null)
			{
				// Rows come from the whole document, and only the first five are scanned.
				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");//表格列
				for (int j = 0; j < tblRows.Count; j++)
				{
					if (j >= 5) break;
					string tblRowVal = TORSALIONodeHelper.getNodeText(tblRows[j]).Replace(" ", "");
					//找到班級
					if (tblRowVal.Contains("班級"))
					{
						// A "班級" match in the very first row has no row above it, so the scan goes
						// on to later rows. If no later match qualifies, tblState stays false.
						if (j - 1 >= 0)
						{
							tblState = true;
							string prevRowVal = TORSALIONodeHelper.getNodeText(tblRows[j - 1]).Replace(" ", "");
							// Any text in the row above counts as a missing spacer, and the result
							// points at the header row.
							if (prevRowVal.Length > 0)
							{
								Results.Add(new ResultInfo("表格與標題之間，需以一空白列予以間隔", -10, "table=1_" + (j + 1) + "_0"));
							}
							break;
						}
					}
				}
			}
			// With no table, or no qualifying "班級" row, a single result without a location is
			// returned.
			if (!tblState)
			{
				Results.Add(new ResultInfo("表格與標題之間，需以一空白列予以間隔", -10, ""));
			}

			return Results;
		}

		/// <summary>
		/// Checks that every non-empty cell is centered, in rows with more than four cells.
		/// </summary>
		private static List<ResultInfo> d1201_12(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");//表格列
				// Fewer than three rows is treated as a table with no data.
				if (tblRows.Count < 3)
					Results.Add(new ResultInfo("找不到資料內容", -10));
				else
				{
					for (int j = 0; j < tblRows.Count; j++)
					{
						List<TORSALIONode> tblCells = TORSALIONodeHelper.SearchNodesByName(tblRows[j], "w:tc");//表格欄位
						// Rows with four or fewer cells, such as a merged title row, are skipped.
						if (tblCells.Count > 4)
							for (int i = 0; i < tblCells.Count; i++)
							{
								string getText = TORSALIONodeHelper.getNodeText(tblCells[i]).Replace(" ", "");
								// Empty cells are exempt. A cell passes if w:jc with "center"
								// appears anywhere inside it.
								if (getText.Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(tblCells[i], "w:jc", "w:val", "center") == null)
								{
									Results.Add(new ResultInfo("第" + (j + 1) + "列第" + (i + 1) + "欄內容應置中對齊", -10, "table=1_" + (j + 1) + "_" + (i + 1)));
								}
							}
					}
				}
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分（缺少35個字）", -700));

			return Results;
		}

		/// <summary>
		/// Counts w:szCs sizes other than 12 pt in the data rows and turns the count into a
		/// penalty.
		/// </summary>
		private static List<ResultInfo> d1201_13(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				List<TORSALIONode> tblRows = TORSALIONodeHelper.SearchNodesByName(tbl, "w:tr");//表格列
				int szNum = 0;
				if (tblRows.Count < 3)
					Results.Add(new ResultInfo("找不到資料內容", -10));
				else
				{
					// Starts at row index 2, skipping the first two rows.
					for (int i = 2; i < tblRows.Count; i++)
					{
						List<TORSALIONode> szCs = TORSALIONodeHelper.SearchNodesByName(tblRows[i], "w:szCs");
						// w:szCs is in half-points, so "24" means 12 pt. Elements with no w:val
						// are not counted.
						for (int k = 0; k < szCs.Count; k++)
							if (szCs[k].attributes.Find(szCs[k].ByAttrName("w:val")) != null)
								if (szCs[k].attributes.Find(szCs[k].ByAttrName("w:val")).value != "24")
									szNum++;
					}
				}
				// A count of 1 costs -10. Larger counts are halved with integer division before
				// scoring: for example, 5 gives 5 / 2 = 2 items and -20, and 3 gives 1 item and
				// -10.
				if (szNum == 1) //1個錯誤
					Results.Add(new ResultInfo("找到" + szNum + "筆內容不符12點字型", -10 * szNum));
				else if (szNum > 0) //2個以上錯誤
					Results.Add(new ResultInfo("找到" + (szNum / 2).ToString("0") + "筆內容不符12點字型", -10 * Convert.ToInt16((szNum / 2).ToString("0"))));

			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -10));

			return Results;
		}

		/// <summary>
		/// Checks the right side of the page header. Its text must read 第1頁, 第2頁 or 第3頁, in a font
		/// whose East Asian name contains 細明體, an ASCII font containing "Times", and size 10 pt.
		/// </summary>
		private static List<ResultInfo> d1201_14(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				// Reads the header part from the package by its path, not from StartNode.
				// StartNode is only used to require that a table exists.
				TORSALIONode Header1 = TORSALIONodeHelper.getNode(@"word\header1.xml", "w:hdr");

				List<TORSALIONode> r = TORSALIONodeHelper.SearchNodesByName(Header1, "w:r");
				if (r.Count == 0)
					Results.Add(new ResultInfo("【頁首】格式不正確", -10));
				else
				{
					int PgArrIndex = -1;
					// Without a break, PgArrIndex ends at the last run that has a right-aligned
					// w:ptab or a w:tab.
					for (int i = 0; i < r.Count; i++)
					{
						if (TORSALIONodeHelper.SearchNodeByAttrVal(r[i], "w:ptab", "w:alignment", "right") != null)
						{
							PgArrIndex = i;
						}
						if (TORSALIONodeHelper.SearchNodeByName(r[i], "w:tab") != null)
						{
							PgArrIndex = i;
						}
					}
					if (PgArrIndex == -1) //沒找到
						Results.Add(new ResultInfo("【頁首】格式不正確", -10));
					else
					{
						int FontNum = 0;
						int SizeNum = 0;
						string H = "";
						// Starts at the tab run itself and joins all w:t text from there to the
						// end of the header into H.
						for (int i = PgArrIndex; i < r.Count; i++) //找第N個
						{
							List<TORSALIONode> t = TORSALIONodeHelper.SearchNodesByName(r[i], "w:t");
							string val = "";

							for (int j = 0; j < t.Count; j++)
							{
								val += t[j].value;
							}
							H += val;
							//確認文件字型
							TORSALIONode rFonts = TORSALIONodeHelper.SearchNodeByName(r[i], "w:rFonts");
							if (rFonts != null)
							{
								// Each run can add up to two font errors, one for the East Asian
								// font and one for the ASCII font. A run without w:rFonts, or
								// without either attribute, adds none.
								TORSALIOAttribute eastAsia = rFonts.attributes.Find(rFonts.ByAttrName("w:eastAsia"));
								TORSALIOAttribute ascii = rFonts.attributes.Find(rFonts.ByAttrName("w:ascii"));
								if (eastAsia != null)
									if (!eastAsia.value.Contains("細明體")) FontNum++;
								if (ascii != null)
									if (!ascii.value.Contains("Times")) FontNum++;
							}
							// w:sz is in half-points, so "20" is 10 pt. Only the first w:sz in
							// each run is read.
							if (TORSALIONodeHelper.SearchNodeByName(r[i], "w:sz") != null)
							{
								TORSALIOAttribute s = TORSALIONodeHelper.SearchNodeByName(r[i], "w:sz").attributes.Find(TORSALIONodeHelper.SearchNodeByName(r[i], "w:sz").ByAttrName("w:val"));
								if (s != null)
									if (s.value != "20") SizeNum++;
							}
						}
						// Each font or size error costs -10, summed into one result per kind.
						if (FontNum > 0) Results.Add(new ResultInfo("頁首右邊共找到 " + FontNum + " 筆字型錯誤內容", -10 * FontNum));
						if (SizeNum > 0) Results.Add(new ResultInfo("頁首右邊共找到 " + SizeNum + " 筆文字大小錯誤內容", -10 * SizeNum));
						// The joined text must be exactly one of these three strings, with no
						// spaces.
						if (H != "第1頁" && H != "第2頁" && H != "第3頁")
							Results.Add(new ResultInfo("【頁碼】格式不正確", -10));
						else
						{
							// When no w:instrText holds this exact PAGE field code, the text must
							// also match the regex below, which requires it to end in "Page"
							// followed by digits.
							if (TORSALIONodeHelper.SearchNodeByValue(Header1, "w:instrText", "PAGE   \\* MERGEFORMAT") == null)
							{
								//表示是手轉
								Regex r_firstpage = new Regex(@"Page([0-9]+)$");
								if (!r_firstpage.IsMatch(H))
								{
									Results.Add(new ResultInfo("【頁碼】格式不正確", -10));
								}
							}
						}
					}
				}
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -10));

			return Results;
		}

		/// <summary>
		/// Checks the bottom-left footer text. It must hold the tester's name, ID and today's date
		/// in the Minguo year/MM/dd form, separated by single full-width spaces.
		/// </summary>
		private static List<ResultInfo> d1201_15(TORSALIONode StartNode)
		{
			List<ResultInfo> Results = new List<ResultInfo>();

			//取得表格
			TORSALIONode tbl = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && tbl != null)
			{
				// The footer part is read by path, independent of StartNode.
				TORSALIONode footer1 = TORSALIONodeHelper.getNode(@"word\footer1.xml", "w:ftr");

				List<TORSALIONode> r = TORSALIONodeHelper.SearchNodesByName(footer1, "w:r");
				if (r.Count == 0)
					Results.Add(new ResultInfo("找不到頁尾", -20));
				else
				{
					int PgArrIndex = -1;

					string FValue = "";
					// Unlike d1201_14, this stops at the first run with a centered or
					// right-aligned w:ptab, or any w:tab. Only the text before it is treated as
					// the left side.
					for (int i = 0; i < r.Count; i++)
					{
						if (TORSALIONodeHelper.SearchNodeByAttrVal(r[i], "w:ptab", "w:alignment", "center") != null || TORSALIONodeHelper.SearchNodeByAttrVal(r[i], "w:ptab", "w:alignment", "right") != null)
						{
							PgArrIndex = i;
							break;
						}
						if (TORSALIONodeHelper.SearchNodeByName(r[i], "w:tab") != null)
						{
							PgArrIndex = i;
							break;
						}
					}
					if (PgArrIndex == -1) //沒找到
						Results.Add(new ResultInfo("【頁面左下方】未輸入您的姓名、准考證號碼及測驗當天日期", -10));
					else
					{
						// Joins the text of every run before the tab. The tab run itself is
						// excluded.
						for (int i = 0; i < PgArrIndex; i++) //找第N個
						{
							// A run whose text is empty but whose w:t keeps spaces
							// (xml:space="preserve") is counted as one half-width space.
							if (TORSALIONodeHelper.getNodeText(r[i]) == "" && TORSALIONodeHelper.SearchNodeByAttrVal(r[i], "w:t", "xml:space", "preserve") != null)
								FValue += " ";
							else
								FValue += TORSALIONodeHelper.getNodeText(r[i]);
						}
						FValue = FValue.Replace("  ", "　"); //小心 一個其他字 一個空白 一個全形
						FValue = FValue.Replace(" ", "　");
						// Minguo year: the current Gregorian year minus 1911. Month and day are
						// zero-padded two-digit values from the clock at check time.
						string CDay = (Convert.ToInt16(DateTime.Now.ToString("yyyy")) - 1911).ToString();
						string CMonth = DateTime.Now.ToString("MM");
						string CDate = DateTime.Now.ToString("dd");
						string CDateStr = CDay + "/" + CMonth + "/" + CDate;
						// Removing the full-width spaces and comparing lengths counts them. A
						// difference of -2 means exactly two separators, one for each gap between
						// three items.
						string FValue2 = FValue.Replace("　", "");
						// Without a stored tester name, only the separator count and the presence
						// of today's date are checked.
						if (ClsPublic.TesterName == "")
						{
							if (FValue2.Length - FValue.Length != -2)
								Results.Add(new ResultInfo("【頁面左下方】不同內容需分別以一個全形空白予以間隔", -10));
							if (!FValue.Contains(CDateStr))
								Results.Add(new ResultInfo("【頁面左下方】日期不正確，應為：" + CDateStr, -10));
						}
						else
						{
							// With a tester name set, the footer must equal name, ID and date
							// joined by full-width spaces, character for character.
							string cFinalData = ClsPublic.TesterName + "　" + ClsPublic.TesterID + "　" + CDateStr;
							if (FValue != cFinalData)
								Results.Add(new ResultInfo("【頁面左下方】應輸入您的姓名、准考證號碼及測驗當天日期，分別以一個全形空白予以間隔：" + cFinalData + "，實際您輸入：" + FValue, -10));
						}
					}
				}
			}
			else
				Results.Add(new ResultInfo("找不到文件或表格進行評分", -10));

			return Results;
		}
	}
}
