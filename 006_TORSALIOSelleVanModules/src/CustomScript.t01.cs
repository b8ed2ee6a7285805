/*
 * Runs one named grading check against a parsed Word document tree and returns the problems it
 * finds, with each message written in Chinese for the user. The script id picks one of ten cases.
 * Each case looks for the first `w:tbl` under the shared `rootNode` and then checks its columns,
 * rows, fonts, alignment, shading, spacing or borders. The checks use the node-search helpers of
 * this partial class and `TORSALIONodeHelper.checkTableCell`. Only failures are added to the list,
 * so an unknown id gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORSALIO.Core;		//SelleVan.Core
using TORSALIO.Buffer;		//SelleVan.Buffer
using TORSALIO.Security;	//SelleVan.Security

namespace TORSALIO.SelleVan.Modules 
{
	public partial class CustomScript
	{
		/// <summary>
		/// Every failure is stored as a ResultInfo with the fixed value -35. The third argument is
		/// empty except in t01-2, which passes the table number of the cell.
		/// </summary>
		private List<ResultInfo> t01(string scriptId)
		{
			List<ResultInfo> returnValue = new List<ResultInfo>();
			// The bare catch turns any exception into one generic error entry, added after the
			// messages already collected. Such exceptions include a null script id, a non-numeric
			// width value and a grid with too few columns.
			try
			{
				// Matching is case-insensitive, so "T01-1" and "t01-1" pick the same case.
				switch (scriptId.ToLower())
				{
					case "t01-1":
						{
							//轉換表格正確
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							// Every case first needs a table; without one it reports that and
							// skips all other checks for that id.
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}
							// Columns and rows are counted under rootNode rather than under tbl,
							// so the counts cover every table in the document.
							List<TORSALIONode> gridCol = SearchNodesByName(rootNode, "w:gridCol");
							if (gridCol.Count != 5)//欄數不正確
							{
								returnValue.Add(new ResultInfo("表格欄數與正確答案不一致，應為5欄，實際：" + gridCol.Count + "欄", -35, ""));
							}
							List<TORSALIONode> tr = SearchNodesByName(rootNode, "w:tr");
							if (tr.Count != 4)//列數不正確
							{
								returnValue.Add(new ResultInfo("表格列數與正確答案不一致，應為4列，實際：" + tr.Count + "列", -35, ""));
							}
							// Column widths are summed in twips. Widths whose `w:w` attribute is
							// missing add nothing.
							double totalW = 0;
							for (int i = 0; i < gridCol.Count; i++)
							{
								TORSALIOAttribute gridwStr = gridCol[i].attributes.Find(gridCol[i].ByAttrName("w:w"));
								if (gridwStr != null)
									totalW += Convert.ToInt32(gridwStr.value);
							}
							// Dividing by 567 twips per centimetre converts to cm. Totals of 11596
							// to 12729 twips pass, since 20.45 to 22.45 cm is within one of 21.45.
							// For example, 12162 twips gives 21.45 cm.
							if (Math.Abs((totalW / 567) - 21.45) > 1)// math.abs(實際表格寬 - 21.45cm)
							{
								returnValue.Add(new ResultInfo("轉換後表格的寬度未設為90%", -35, ""));
							}

							//表格須設定為【置中】		
							TORSALIONode tblPr = SearchNodeByName(tbl, "w:tblPr");
							// Table centring needs a `w:jc` with value center inside `w:tblPr`. A
							// missing `w:tblPr` gives the same message as a wrong alignment.
							if (tblPr == null)
							{
								returnValue.Add(new ResultInfo("表格未設定置中", -35, ""));
							}
							else
							{
								if (SearchNodeByAttrVal(tblPr, "w:jc", "w:val", "center") == null)
								{
									returnValue.Add(new ResultInfo("表格未設定置中", -35, ""));
								}
							}
							break;
						}
					case "t01-2":
						{
							//英數字型必須為【Arial】	
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}

							List<TORSALIONode> tr = SearchNodesByName(tbl, "w:tr");
							// Row and column indexes start at 1 here because getTableCell is
							// called with the same 1-based numbers that appear in the messages.
							for (int i = 1; i <= tr.Count; i++)
							{
								List<TORSALIONode> tc = SearchNodesByName(tr[i - 1], "w:tc");
								for (int j = 1; j <= tc.Count; j++)
								{
									// If getTableCell finds no cell at this position, the rest of
									// that row is skipped.
									TORSALIONode TC = getTableCell(tbl, i, j);
									if (TC == null)
										break;
									// The Arial check is the only statement controlled by this
									// condition, so the ASCII font is checked only in cells whose
									// text contains "150".
									if (getNodeText(TC).Contains("150"))
									if (!checkCellFont(TC, "w:ascii", "Arial"))
									{
										ResultInfo rs = new ResultInfo("儲存格第" + i + "列第" + j + "欄英文字體應為Arial", -35, getTableNum(getTableCell(tbl, i, j)));
										returnValue.Add(rs);
									}

									// Unlike the Arial check, the East Asian font check runs for
									// every cell that was found.
									if (!checkCellFont(TC, "w:eastAsia", "新細明體"))
									{
										ResultInfo rs = new ResultInfo("儲存格第" + i + "列第" + j + "欄中文字體應為新細明體或細明體", -35, getTableNum(getTableCell(tbl, i, j)));
										returnValue.Add(rs);
									}
								}
							}
							break;
						}
					case "t01-3":
						{
							//確認並調整表格式樣正確
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}
							// Each call checks one 1-based cell against a list of rule strings and
							// merges any failures into returnValue. Header row 1 checks merging,
							// diagonals, vertical centring and the centred heading text.
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -35, new string[]{"novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=產品名稱,jc~center" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 2, -35, new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=價格,jc~center" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 3, -35, new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=訂購數量,jc~center" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 4, -35, new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=小　　　計,jc~center" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 5, -35, new string[] { "novmerge", "nogridspan", "notl2br", "notr2bl", "valign=center", "paragraph=訂購需知,jc~center" }));

							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 2, 1, -35, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "valign=center", "paragraph=黃金蛋蜜酥,jc~center"}));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 2, 2, -35, new string[] { "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "valign=center", "paragraph=150,jc~center"}));
							// Cell (2,5) must start a vertical merge and hold these four
							// paragraphs.
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 2, 5, -35, new string[] { "vmerge=restart", "nogridspan", "noshd", "notl2br", "notr2bl", "valign=center",
								"paragraph=※宅配每箱可裝18盒，無論訂購數量多寡，每箱運費$150元。",
								"paragraph=※外島則採實際裝箱尺寸運費另計。",
								"paragraph=※填妥訂購單表格，請將匯款收據與訂購單一併傳真至本公司。",
								"paragraph=※於交貨前三日內，恕不接受更改訂單，以利出貨順暢。"}));

							// Row 3 spans three grid columns from cell 1. Its third cell is only
							// checked for `vmerge`, as is cell (4,3) below.
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 3, 1, -35, new string[] { "novmerge", "gridspan=3", "noshd", "notl2br", "notr2bl", "valign=center", "paragraph=運費  (每箱12盒運費150元),jc~center" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 3, 3, -35, new string[] { "vmerge" }));

							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 4, 1, -35, new string[] { "novmerge", "gridspan=3", "notl2br", "notr2bl", "valign=center", "paragraph=總計,jc~center", "paragraph=【請將商品金額＋運費(每箱150元)=實際應付總金額】,jc~center" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 4, 3, -35, new string[] { "vmerge" }));


							break;
						}
					case "t01-4":
						{
							//儲存格置中
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}
							// All rows and cells under the table are visited with 0-based indexes;
							// 1 is added only when building messages.
							List<TORSALIONode> tr = SearchNodesByName(tbl, "w:tr");
							for (int i = 0; i < tr.Count; i++)
							{
								List<TORSALIONode> tc = SearchNodesByName(tr[i], "w:tc");
								for (int j = 0; j < tc.Count; j++)
								{
									string texts = getNodeText(tc[j]);
									double result = 0;
									// Cells whose whole text parses as a number, such as "150",
									// skip both alignment checks.
									if (!double.TryParse(texts, out result))
									{
										// Vertical alignment passes with either center or bottom.
										if (SearchNodeByAttrVal(tc[j], "w:vAlign", "w:val", "center") == null)
										{
											if (SearchNodeByAttrVal(tc[j], "w:vAlign", "w:val", "bottom") == null)
											{
												returnValue.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄未設定垂直置中", -35, ""));
											}
										}
										// Horizontal alignment passes with center or right. Other
										// values are reported except in the fifth column (j == 4).
										if (SearchNodeByAttrVal(tc[j], "w:jc", "w:val", "center") == null)
										{
											if (SearchNodeByAttrVal(tc[j], "w:jc", "w:val", "right") == null)
											{
												if (j != 4)
												{
													returnValue.Add(new ResultInfo("第" + (i + 1) + "列第" + (j + 1) + "欄未設定水平置中", -35, ""));
												}
											}
										}
									}
								}
							}
							//表格須設定為【置中】		
							TORSALIONode tblPr = SearchNodeByName(tbl, "w:tblPr");
							if (tblPr == null)
							{
								returnValue.Add(new ResultInfo("表格未設定置中", -35, ""));
							}
							else
							{
								if (SearchNodeByAttrVal(tblPr, "w:jc", "w:val", "center") == null)
								{
									returnValue.Add(new ResultInfo("表格未設定置中", -35, ""));
								}
							}
							break;
						}
					case "t01-5":
						{
							//各欄內容保持一行及文字大小正確
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}
							// Column widths here come from the grid of this table only.
							List<TORSALIONode> gridCol = SearchNodesByName(tbl, "w:gridCol");
							if (gridCol.Count != 0)
							{
								// The last grid column must be from 5616 to 6246. Below 5616 fails
								// the first test (x - 5646 < -30), and above 6246 fails the second
								// (|x - 5646| > 600).
								TORSALIOAttribute attr = gridCol[gridCol.Count - 1].attributes.Find(gridCol[gridCol.Count - 1].ByAttrName("w:w"));
								// A missing width on the last column gives the general one-line
								// message instead of the fifth-column one.
								if (attr == null)
								{
									returnValue.Add(new ResultInfo("每一欄位內容須保持為一行", -35, ""));
								}
								else if (Convert.ToInt32(attr.value) - 5646 < -30)
								{
									returnValue.Add(new ResultInfo("第五欄內容須保持為一行", -35, ""));
								}
								else if (Math.Abs((Convert.ToInt32(attr.value) - 5646)) > 600)
								{
									returnValue.Add(new ResultInfo("第五欄內容須保持為一行", -35, ""));
								}
								else
								{
									// Indexing columns 0 to 2 needs at least three grid columns.
									// With fewer, the exception ends in the generic error entry.
									TORSALIOAttribute attr1 = gridCol[0].attributes.Find(gridCol[0].ByAttrName("w:w"));
									TORSALIOAttribute attr2 = gridCol[1].attributes.Find(gridCol[1].ByAttrName("w:w"));
									TORSALIOAttribute attr3 = gridCol[2].attributes.Find(gridCol[2].ByAttrName("w:w"));

									// A missing width counts as 0, which then fails the range
									// checks below.
									int way = attr1 == null ? 0 : Convert.ToInt32(attr1.value);
									int wo = attr2 == null ? 0 : Convert.ToInt32(attr2.value);
									int wt = attr3 == null ? 0 : Convert.ToInt32(attr3.value);

									// The first three widths together must total 4951 to 5591.
									// Only then are the columns checked one by one, and only the
									// first failing rule is reported.
									if (way + wo + wt - 4961 > 630 || way + wo + wt - 4961 < -10)
									{
										returnValue.Add(new ResultInfo("第四列第一欄內容須保持為一行", -35, ""));
									}
									else if (way < 2020 || way > 3585)
									{
										returnValue.Add(new ResultInfo("第一欄內容須保持為一行", -35, ""));
									}
									else if (wo < 830)
									{
										returnValue.Add(new ResultInfo("第二欄內容須保持為一行", -35, ""));
									}
									else if (wt < 1175)
									{
										returnValue.Add(new ResultInfo("第三欄內容須保持為一行", -35, ""));
									}
								}
							}
							else
							{
								returnValue.Add(new ResultInfo("每一欄位內容須保持為一行", -35, ""));
							}

							// Each paragraph search is followed by a size check. `w:sz` counts
							// half-points, so 36 means 18pt and 20 means 10pt.
							ParaSourceData p1 = SearchParagraph(tbl, "黃金蛋蜜酥", false);

							if (p1.ParaNode == null)
							{
								returnValue.Add(new ResultInfo("找不到【黃金蛋蜜酥】", -35, ""));
							}
							if (SearchNodeByAttrVal(p1.ParaNode, "w:sz", "w:val", "36") == null)
							{
								returnValue.Add(new ResultInfo("「黃金蛋蜜酥」文字大小應為18pt", -35, ""));
							}
							ParaSourceData p2 = SearchParagraph(tbl, "150", false);

							if (p2.ParaNode == null)
							{
								returnValue.Add(new ResultInfo("找不到【150】", -35, ""));
							}
							if (SearchNodeByAttrVal(p2.ParaNode, "w:sz", "w:val", "36") == null)
							{
								returnValue.Add(new ResultInfo("「150」文字大小應為18pt", -35, ""));
							}

							ParaSourceData p3 = SearchParagraph(tbl, "總計", false);

							// Only for this paragraph is the size check skipped when the paragraph
							// is not found.
							if (p3.ParaNode == null)
							{
								returnValue.Add(new ResultInfo("找不到【總    計】", -35, ""));
							}
							else
							{
								if (SearchNodeByAttrVal(p3.ParaNode, "w:sz", "w:val", "36") == null)
								{
									returnValue.Add(new ResultInfo("「總    計」文字大小應為18pt", -35, ""));
								}
							}


							// This search is the only one called with the flag set to true.
							ParaSourceData p4 = SearchParagraph(tbl, "實際應付總金額】", true);

							if (p4.ParaNode == null)
							{
								returnValue.Add(new ResultInfo("找不到【【請將商品金額＋運費(每箱150元)=實際應付總金額】】", -35, ""));
							}
							if (SearchNodeByAttrVal(p4.ParaNode, "w:sz", "w:val", "20") == null)
							{
								returnValue.Add(new ResultInfo("「【請將商品金額＋運費(每箱150元)=實際應付總金額】」文字大小應為10pt", -35, ""));
							}

							// This paragraph is only checked for presence; its size is not
							// checked.
							ParaSourceData p5 = SearchParagraph(tbl, "訂購需知", false);

							if (p5.ParaNode == null)
							{
								returnValue.Add(new ResultInfo("找不到【訂購需知】", -35, ""));
							}

							break;
						}
					case "t01-6":
						{
							//表格第一列及第四列第1、2欄須設定網底
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}

							// Shading must be D9D9D9 on all five cells of row 1 and on cells 1 and
							// 2 of row 4.
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 1, -35, new string[] { "shd=D9D9D9"}));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 2, -35, new string[] { "shd=D9D9D9" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 3, -35, new string[] { "shd=D9D9D9" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 4, -35, new string[] { "shd=D9D9D9" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 1, 5, -35, new string[] { "shd=D9D9D9" }));

							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 4, 1, -35, new string[] { "shd=D9D9D9"}));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 4, 2, -35, new string[] { "shd=D9D9D9"}));
											
							break;
						}
					case "t01-7":
						{
							//表格第一列
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}
							List<TORSALIONode> tr = SearchNodesByName(tbl, "w:tr");
							if (tr.Count > 0)
							{
								List<TORSALIONode> tc = SearchNodesByName(tr[0], "w:tc");
								// Every non-empty cell in the first row with no `w:b` element adds
								// its own message, so the same text can appear more than once.
								for (int i = 0; i < tc.Count; i++)
								{
									// Empty cells are exempt from the bold rule.
									if (getNodeText(tc[i]) != "")
									{
										if (SearchNodeByName(tc[i], "w:b") == null)
										{
											returnValue.Add(new ResultInfo("未設定第1列文字為「粗體」樣式", -35, ""));
										}
									}
								}
							}

							break;
						}
					case "t01-8":
						{
							//微調文字位置
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}
							// Cells holding the units 盒 and 元 must be bottom-aligned with
							// right-justified paragraphs.
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 2, 3, -35, new string[] { "valign=bottom", "paragraph=盒,jc~right"}));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 2, 4, -35, new string[] { "valign=bottom", "paragraph=元,jc~right" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 3, 2, -35, new string[] { "valign=bottom", "paragraph=元,jc~right" }));
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 4, 2, -35, new string[] { "valign=bottom", "paragraph=元,jc~right" }));


							// The notes cell keeps centre vertical alignment, but its four
							// paragraphs must be left-justified.
							TORSALIONodeHelper.mergeResultList(returnValue, TORSALIONodeHelper.checkTableCell(tbl, 2, 5, -35, new string[] { "valign=center","paragraph=宅配,jc~left",
                                "paragraph=外島,jc~left" ,"paragraph=填妥,jc~left","paragraph=交貨,jc~left"}));
							break;
						}
					case "t01-9":
						{
							//第4列第1欄段落行距
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}

							// Row 4, column 1 is located with 1-based indexes.
							TORSALIONode tc = getTableCell(tbl, 4, 1);
							if (tc == null)
							{
								returnValue.Add(new ResultInfo("找不到第4列第1欄", -35, ""));
							}
							else
							{
								// Any `w:spacing` inside the cell with `w:line` 360 passes. The
								// message calls this 18pt, which is 360 twentieths of a point.
								if (SearchNodeByAttrVal(tc, "w:spacing", "w:line", "360") == null)
								{
									returnValue.Add(new ResultInfo("未設定 第4列第1欄內容段落行距為固定行高18pt", -35, ""));
								}
							}
							break;
						}
					case "t01-10":
						{
							//表格外框與框線粗細正確
							TORSALIONode tbl = SearchNodeByName(rootNode, "w:tbl");
							if (tbl == null)
							{
								returnValue.Add(new ResultInfo("找不到表格", -35, ""));
								break;
							}
							// All four outer borders must pass together; one wrong side gives the
							// single message for that property.
							TORSALIONode tblBorders = SearchNodeByName(tbl, "w:tblBorders");
							if (!(SearchNodeByAttrVal(tblBorders, "w:top", "w:val", "double") != null &&
								  SearchNodeByAttrVal(tblBorders, "w:left", "w:val", "double") != null &&
								  SearchNodeByAttrVal(tblBorders, "w:bottom", "w:val", "double") != null &&
								  SearchNodeByAttrVal(tblBorders, "w:right", "w:val", "double") != null))
							{
								returnValue.Add(new ResultInfo("表格外框應為【雙線】", -35, ""));
							}
							// Border `w:sz` is in eighths of a point, so 4 means the 1/2pt in the
							// message.
							if (!(SearchNodeByAttrVal(tblBorders, "w:top", "w:sz", "4") != null &&
								  SearchNodeByAttrVal(tblBorders, "w:left", "w:sz", "4") != null &&
								  SearchNodeByAttrVal(tblBorders, "w:bottom", "w:sz", "4") != null &&
								  SearchNodeByAttrVal(tblBorders, "w:right", "w:sz", "4") != null))
							{
								returnValue.Add(new ResultInfo("表格框線粗細應為【1/2pt】", -35, ""));
							}
							break;
						}

					// Ids that match no case fall through here and return an empty list.
					default:
						break;
				}
			}
			catch
			{
				returnValue.Add(new ResultInfo("結果錯誤*", -35, ""));
			}
			// The caller gets every failure collected, plus the generic entry if an exception
			// occurred.
			return returnValue;
		}
	}
}
