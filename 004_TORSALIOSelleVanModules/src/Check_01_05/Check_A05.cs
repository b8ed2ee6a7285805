/*
 * Grades a Word document against the formatting rules of one exercise. Check maps a question ID to
 * a private method, which inspects the document and returns ResultInfo entries; each entry is a
 * message with a score, and -10 marks a failed rule. The methods walk the TORSALIONode tree of the
 * document body through TORSALIONodeHelper searches for WordprocessingML elements such as w:p,
 * w:r, w:rFonts, w:sz and w:jc. Several methods also read styles.xml and the header and footer
 * parts from a word folder under the module temp directory. That folder is located by the MD5 of
 * the static TORSALIONodeHelper.DocFileName, so that value has to be set for the graded document
 * before Check runs. Most rules depend on fixed paragraph or run positions and on exact reference
 * texts, and many accept either a style setting or direct formatting on the paragraphs.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Core;
using System.IO;
using TORSALIO.Buffer;

namespace TORSALIO.SelleVan.Modules.Check_01_05
{
	/// <summary>
	/// Has only static members, so no instance state carries between calls; the per-item methods
	/// share state only through TORSALIONodeHelper.DocFileName and the part files it locates.
	/// </summary>
	public class Check_A05
	{
		/// <summary>
		/// Lowercases the question ID and passes StartNode to exactly one handler, so "A05C01-04"
		/// and "a05c01-04" reach the same method. An ID with no matching case returns the empty
		/// list created here, and a null ID throws on ToLower.
		/// </summary>
		public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode, TORSALIONode MergeNode)
		{
			List<ResultInfo> mResults = new List<ResultInfo>();
			switch (StepDetailQuestionID.ToLower())
			{
				case "a05c01-02":
					mResults = a05c0102(StartNode);
					break;
				case "a05c01-03":
					mResults = a05c0103(StartNode);
					break;
				case "a05c01-04":
					mResults = a05c0104(StartNode);
					break;
				case "a05c01-05":
					mResults = a05c0105(StartNode);
					break;
				case "a05c01-06":
					mResults = a05c0106(StartNode);
					break;
				case "a05c01-07":
					mResults = a05c0107(StartNode);
					break;
				case "a05c01-08":
					mResults = a05c0108(StartNode);
					break;
				case "a05c01-09":
					mResults = a05c0109(StartNode);
					break;
			}
			return mResults;
		}
		private static List<ResultInfo> a05c0101(TORSALIONode rootNode, TORSALIONode mergeMain)
		{
			List<ResultInfo> mResults = new List<ResultInfo>();

			if (mergeMain == null)
			{
				mResults.Add(new ResultInfo("未使用資料檔案「920305c.odt」", 0, ""));
			}
			else
			{
				TORSALIONode tmp = TORSALIONodeHelper.SearchNodeByName(mergeMain, "w:query");
				if (mergeMain == null || tmp == null)
				{
					mResults.Add(new ResultInfo("未使用資料檔案「920305c.odt」", 0, ""));
				}
				else
				{
					TORSALIOAttribute attr = tmp.attributes.Find(tmp.ByAttrName("w:val"));
					if (attr == null)
					{
						mResults.Add(new ResultInfo("未使用資料檔案「920305c.odt」", 0, ""));
					}
					else
					{
						string sea = TORSALIONodeHelper.getSQLPart(attr.value, "FROM");
						FileInfo fi = new FileInfo(sea);
						if (fi.Name.ToUpper() != "920305C.ODT")
							mResults.Add(new ResultInfo("應使用資料檔案「920305c.odt」，實際：" + fi.Name, 0, ""));
					}
				}
			}
			return mResults;
		}

		/// <summary>
		/// The cover-page item passes only when the body has at least 64 w:p paragraphs and at
		/// least one w:lastRenderedPageBreak marker; either shortfall adds the same -10 message.
		/// For example, 70 paragraphs with no rendered break fail, and so do 50 paragraphs with
		/// breaks, because the break search runs only after the size gate.
		/// </summary>
		private static List<ResultInfo> a05c0102(TORSALIONode rootNode)
		{
			List<ResultInfo> mResults = new List<ResultInfo>();
			List<TORSALIONode> p_node = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
			int p_count = p_node.Count;
			if (p_node.Count >= 64)
			{
				List<TORSALIONode> pagebreak_node = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:lastRenderedPageBreak");
				// A null result is treated the same as an empty one; both count as no rendered
				// page break.
				if (pagebreak_node == null || pagebreak_node.Count == 0)
				{
					mResults.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
				}
			}
			else
			{
				mResults.Add(new ResultInfo("未根據參考答案，製作封面頁，「報告文章實務 張三」為單一頁之封面內容，格式保持不變，參照「參考答案」", -10, ""));
			}
			return mResults;
		}

		/// <summary>
		/// Checks the table-of-contents and figure-list titles. The scan starts at index 1, so
		/// paragraph 0 is never examined.
		/// </summary>
		private static List<ResultInfo> a05c0103(TORSALIONode rootNode)
		{
			List<ResultInfo> mResults = new List<ResultInfo>();
			List<TORSALIONode> p_node = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
			int title_count = 0;
			int count_e = 0;
			for (int i = 1; i < p_node.Count; i++)
			{
				string nodetext = TORSALIONodeHelper.getNodeText(p_node[i]);
				// 尋找「目錄」與「圖目錄」文字
				if (nodetext.Contains("目錄"))
				{
					// The figure-list title 圖目錄 also contains 目錄, so this branch takes both
					// titles; two matching paragraphs bring count_e to 2.
					count_e++;  // 計算有輸入「目錄」數
					// The three searches stay inside this paragraph. Any one hit among centering,
					// the 標楷體 East Asian font or w:sz 32 (16 pt, since w:sz is in half-points)
					// counts the title as formatted, and the bitwise | evaluates all three.
					TORSALIONode jc_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:jc", "w:val", "center");
					TORSALIONode font_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:sz", "w:val", "32");

					if ((jc_node != null) | (font_node != null) | (sz_node != null))
					{
						title_count++;  // 有根據設定格式
					}
				}
				else if (nodetext.Contains("圖目錄"))
				{
					count_e++;  // 計算有輸入「圖目錄」數

					TORSALIONode jc_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:jc", "w:val", "center");
					TORSALIONode font_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:sz", "w:val", "32");

					if ((jc_node != null) | (font_node != null) | (sz_node != null))
					{
						title_count++;  // 有根據設定格式
					}
				}
			}

			// Runs only when exactly one title carried direct formatting, letting the other be
			// satisfied through the af1 style in styles.xml. If af1 names 標楷體 for East Asian text,
			// or sets no w:ascii font, the second title counts as formatted.
			if (title_count == 1 && count_e == 2)
			{
				string oDocFileName = "";
				oDocFileName = TORSALIONodeHelper.DocFileName;
				BufferManager bm = new BufferManager();
				// The part folder is the module temp directory plus the MD5 of DocFileName and a
				// backslash; styles.xml is looked up in its word subfolder, and files[0] requires
				// that file to be present.
				String m_ModuleTempDirectory = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(oDocFileName) + @"\";
				string[] files = Directory.GetFiles(m_ModuleTempDirectory + "word", "styles.xml");
				TORSALIONode styles_node = TORSALIONodeHelper.getNode(files[0], "w:styles");
				TORSALIONode af_node1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:style", "w:styleId", "af1");
				TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(af_node1, "w:rFonts", "w:eastAsia", "標楷體");
				TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(af_node1, "w:rFonts", "w:ascii");

				if (font_node_e != null || attr == null)
				{
					title_count++;  // 圖目錄有根據設定格式
				}
			}

			// Worked cases: two titles with one formatted directly and af1 passing give 1 + 1 = 2
			// and pass. Two titles both formatted directly give 2 without the style check. Neither
			// formatted gives 0 and fails. One or three title paragraphs fail whatever the
			// formatting.
			if (!(title_count == 2 && count_e == 2))
			{
				mResults.Add(new ResultInfo("未找到目錄頁之「目錄」或「圖目錄」標題文字", -10, ""));

			}
			return mResults;
		}

		/// <summary>
		/// Grades page numbering in four parts: the number of footer parts, lower-Roman numbering
		/// for the contents pages, the numbering of the last section, and footer alignment, font
		/// and size. Each failing part adds its own -10 message, so one document can collect up to
		/// four.
		/// </summary>
		private static List<ResultInfo> a05c0104(TORSALIONode rootNode)
		{
			string oDocFileName = "";
			oDocFileName = TORSALIONodeHelper.DocFileName;
			BufferManager bm = new BufferManager();
			List<ResultInfo> mResults = new List<ResultInfo>();
			String m_ModuleTempDirectory = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(oDocFileName) + @"\";
			// footer*.xml matches every footer part in the word folder. More than five such parts
			// adds the message that the cover page must carry no page number; five or fewer passes
			// this part.
			string[] files = Directory.GetFiles(m_ModuleTempDirectory + "word", "footer*.xml");
			if (files.Length > 5)
			{
				mResults.Add(new ResultInfo("封面頁不加頁碼", -10, ""));
			}

			TORSALIONode format_num = null;
			List<TORSALIONode> p_node = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
			// Scans from paragraph 20 onward and stops at the first paragraph holding a
			// w:pgNumType whose w:fmt is lowerRoman (i, ii, iii numbering). Paragraphs 0 to 19 are
			// skipped, so a body with 20 or fewer paragraphs never enters the loop and fails this
			// part.
			for (int i = 20; i < p_node.Count; i++)
			{
				format_num = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:pgNumType", "w:fmt", "lowerRoman");
				if (format_num != null)
				{
					break;
				}
			}
			if (format_num == null)
			{
				mResults.Add(new ResultInfo("未將目錄及圖目錄之頁碼格式為半形小寫羅馬字(格式為「i, ii, iii…」)", -10, ""));
			}

			// The last body child is expected to hold the final section properties. Any w:fmt there
			// counts as non-Arabic numbering, since decimal numbering needs no fmt attribute.
			if (rootNode.subnodes.Count >= 64)
			{
				TORSALIONode right_there = rootNode.subnodes[rootNode.subnodes.Count - 1];
				TORSALIONode format_num_1 = TORSALIONodeHelper.SearchNodeByName(right_there, "w:pgNumType");
				// Only the attribute is tested: a w:pgNumType without w:fmt passes, and so does a
				// last child with no w:pgNumType at all.
				TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(right_there, "w:pgNumType", "w:fmt");
				if (attr != null)
				{
					mResults.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
				}
			}
			else
			{
				// Reached when the body has fewer than 64 direct children; no section properties
				// are inspected and this part fails.
				mResults.Add(new ResultInfo("未將本文內容之頁碼格式則為半形阿拉伯數字(格式為「1, 2, 3…」)", -10, ""));
			}

			TORSALIONode ftr_node = null;
			TORSALIONode align_num = null;
			for (int i = 0; i < files.Length; i++)
			{
				ftr_node = TORSALIONodeHelper.getNode(files[0], "w:ftr");
				List<TORSALIONode> align_node = TORSALIONodeHelper.SearchNodesByName(ftr_node, "w:pPr");
				align_num = TORSALIONodeHelper.SearchNodeByAttrVal(align_node[0], "w:jc", "w:val", "right");
			}
			// Font and size are searched anywhere in the footer node left by the loop. The footer
			// must name Arial as the ASCII font and have w:sz 28, which is 14 pt.
			TORSALIONode font_num = TORSALIONodeHelper.SearchNodeByAttrVal(ftr_node, "w:rFonts", "w:ascii", "Arial");
			TORSALIONode size_node = TORSALIONodeHelper.SearchNodeByAttrVal(ftr_node, "w:sz", "w:val", "28");

			// The alignment rule depends on whether the body has a w:footerReference of type
			// first. Without one, only Arial and size 28 are required; with one, a right-aligned
			// w:jc is also required. Example: a document with a first-page reference, Arial and 28
			// but no right alignment fails, while the same footer without that reference passes.
			if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:footerReference", "w:type", "first") == null)
			{
				if (font_num == null || size_node == null)
				{
					mResults.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));
				}
			}
			else
			{
				if (!(align_num != null && font_num != null) || size_node == null)
				{
					mResults.Add(new ResultInfo("未將所有「頁碼」位置設定於頁尾靠右，字型設定為「Arial」，字體大小設定為 14 點", -10, ""));
				}
			}

			return mResults;
		}

		/// <summary>
		/// Checks the header in two parts: a right-aligned entry found through SearchHeaderNode,
		/// then the fonts and size in header1.xml from the per-document word folder.
		/// </summary>
		private static List<ResultInfo> a05c0105(TORSALIONode rootNode)
		{
			List<ResultInfo> mResults = new List<ResultInfo>();

			string oDocFileName = "";
			oDocFileName = TORSALIONodeHelper.DocFileName;
			BufferManager bm = new BufferManager();

			// 1. 頁首靠右對齊
			// 檢查主要文件：統一以【右對齊】為頁首內容
			TORSALIONode align_node = TORSALIONodeHelper.SearchHeaderNode("w:jc");
			if (align_node == null)
			{
				mResults.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, ""));
			}
			else
			{
				// The w:jc that was found is not itself tested for right. Its parent is searched
				// for a w:jc whose w:val is right, and the enclosing w:p must also yield non-null
				// text.
				TORSALIONode after_node = align_node.ParentNode;
				TORSALIONode look_that = TORSALIONodeHelper.SearchNodeByAttrVal(after_node, "w:jc", "w:val", "right");
				TORSALIONode p_node = TORSALIONodeHelper.SearchParentNodeByName(align_node, "w:p");
				if (TORSALIONodeHelper.getNodeText(TORSALIONodeHelper.SearchParentNodeByName(align_node, "w:p")) == null || look_that == null)
				{
					mResults.Add(new ResultInfo("未在每一頁的頁首以靠右方式，輸入「您的座號」及「您的姓名」", -10, ""));
				}
			}
			// 2. 文字格式
			String m_ModuleTempDirectory = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(oDocFileName) + @"\";
			// The pattern has no wildcard, so GetFiles returns header1.xml alone or nothing. With
			// no such file the loop does not run and no font message is added.
			string[] files = Directory.GetFiles(m_ModuleTempDirectory + "word", "header1.xml");
			for (int i = 0; i < files.Length; i++)
			{
				TORSALIONode hdr_node = TORSALIONodeHelper.getNode(files[i], "w:hdr");
				TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(hdr_node, "w:rFonts", "w:eastAsia", "標楷體");
				TORSALIONode font_node_h = TORSALIONodeHelper.SearchNodeByAttrVal(hdr_node, "w:rFonts", "w:hAnsi", "Arial");
				TORSALIONode size_node = TORSALIONodeHelper.SearchNodeByAttrVal(hdr_node, "w:sz", "w:val", "28");
				// Leaves the loop without a message when the header has 標楷體 for East Asian text,
				// Arial for hAnsi, or w:sz 28. Only a header that lacks both fonts and that size
				// gets the message, for example one with other fonts at w:sz 24.
				if (!(font_node_e == null && font_node_h == null) || size_node != null)
					break;
				mResults.Add(new ResultInfo("未將中文字型設為「標楷體」，英文及數字設為「Arial」字型，字體大小則設為 14 點", -10, ""));
			}
			return mResults;
		}

		/// <summary>
		/// Grades figure captions in two steps: first whether both caption texts appear, then
		/// whether the caption formatting matches. A body with fewer than 40 paragraphs skips both
		/// steps and adds one combined message.
		/// </summary>
		private static List<ResultInfo> a05c0106(TORSALIONode rootNode)
		{
			// 圖片先檢查
			List<ResultInfo> mResults = new List<ResultInfo>();

			string oDocFileName = "";
			oDocFileName = TORSALIONodeHelper.DocFileName;
			BufferManager bm = new BufferManager();
			List<TORSALIONode> p_node = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
			if (p_node.Count >= 40)
			{
				int count = 0;
				// Reads p_node[i - 1], so paragraphs 49 through Count - 2 are scanned; with 40 to
				// 50 paragraphs the body never runs, count stays 0 and the caption message is
				// added. Each paragraph holding either caption text adds one, so count must end at
				// exactly 2, and a caption repeated elsewhere makes 3 and fails.
				for (int i = 50; i < p_node.Count; i++)
				{
					string nodeText = TORSALIONodeHelper.getNodeText(p_node[i - 1]);
					if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]"))
					{
						count++;
					}
					else if (nodeText.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
					{
						count++;
					}
				}
				if (count != 2)
				{
					mResults.Add(new ResultInfo("未在每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」", -10, ""));
				}
				
				String m_ModuleTempDirectory = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(oDocFileName) + @"\";
				// The a4 style in styles.xml is probed for the 標楷體 East Asian font, for w:i
				// (italic) and for any w:sz; these results work as the style-level half of each
				// formatting rule below.
				string[] files = Directory.GetFiles(m_ModuleTempDirectory + "word", "styles.xml");
				TORSALIONode styles_node = TORSALIONodeHelper.getNode(files[0], "w:styles");
				TORSALIONode pic_node = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:style", "w:styleId", "a4");
				// 字型
				TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(pic_node, "w:rFonts", "w:eastAsia", "標楷體");

				// 斜體
				TORSALIONode type_font = TORSALIONodeHelper.SearchNodeByName(pic_node, "w:i");

				//　字體大小
				TORSALIONode size_node = TORSALIONodeHelper.SearchNodeByName(pic_node, "w:sz");

				// 檢査圖片規範
				TORSALIONode select_node = null;
				TORSALIONode tmp_font = null;
				TORSALIONode py_to = null;
				TORSALIONode wake_font = null;
				TORSALIONode type_to = null;
				TORSALIONode recation = null;
				// The captions' own runs are read only when the body has 64 or more paragraphs;
				// below that the run-level nodes stay null. For each caption, g_node[count - 1]
				// picks the last w:r in the paragraph, so that run alone decides font, italic and
				// size.
				if (p_node.Count >= 64)
				{
					for (int i = 50; i < p_node.Count; i++)
					{
						string nodeText = TORSALIONodeHelper.getNodeText(p_node[i]);
						if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]"))
						{
							List<TORSALIONode> g_node = TORSALIONodeHelper.SearchNodesByName(p_node[i], "w:r");
							int count_g = g_node.Count;
							tmp_font = TORSALIONodeHelper.SearchNodeByAttrVal(g_node[count_g - 1], "w:rFonts", "w:eastAsia", "標楷體");
							select_node = TORSALIONodeHelper.SearchNodeByName(g_node[count_g - 1], "w:sz");
						}
						else if (nodeText.Contains("圖 2：TIOBE程式語言熱門趨向 [2]"))
						{
							List<TORSALIONode> f_node = TORSALIONodeHelper.SearchNodesByName(p_node[i], "w:r");
							int count_o = f_node.Count;
							wake_font = TORSALIONodeHelper.SearchNodeByAttrVal(f_node[count_o - 1], "w:rFonts", "w:eastAsia", "標楷體");
							type_to = TORSALIONodeHelper.SearchNodeByName(f_node[count_o - 1], "w:i");
							recation = TORSALIONodeHelper.SearchNodeByName(f_node[count_o - 1], "w:sz");
						}
					}
				}

				// Three independent rules each add one to count_n. The font rule fails when the a4
				// style lacks 標楷體 and either caption's last run lacks it. The italic rule fails
				// when the style has w:i and the second caption's last run also has w:i. The size
				// rule fails when the style or either last run has any w:sz. Example: a style with
				// 標楷體, no w:i and no w:sz, plus last runs without w:sz, gives 0 and passes.
				int count_n = 0;
				if (font_node_e == null)
				{
					if (tmp_font == null || wake_font == null)
					{
						count_n++;
					}
				}

				if (type_font != null)
				{
					if (py_to != null || type_to != null)
					{
						count_n++;
					}

				}
				if (size_node != null || select_node != null || recation != null)
				{
					count_n++;
				}

				if (count_n != 0)
				{
					mResults.Add(new ResultInfo("未設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
				}
			}
			else
			{
				mResults.Add(new ResultInfo("未設定每張圖片加「圖 x」的標號，x 為圖片自動編號，標號之後再加上全形「：」，設定標號字元格式與圖片名稱相同，標號位置及對齊，請參照「參考答案」", -10, ""));
			}
			return mResults;
		}

		/// <summary>
		/// Grades the table of contents in five groups, each adding its own -10 message: font
		/// effects on the word ranking, completeness of the entries, fonts and single-page
		/// placement, first-level headings, and second-level headings with the figure list. p_node
		/// is indexed up to 25 directly, so a body with fewer than 26 paragraphs throws.
		/// </summary>
		private static List<ResultInfo> a05c0107(TORSALIONode rootNode)
		{
			List<ResultInfo> mResults = new List<ResultInfo>();
			List<TORSALIONode> r_node = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:r");

			// 檢查「ranking」是否另設字型
			bool isFendy = false;
			// Finds the first run from index 120 on whose text contains lower-case ranking, and
			// records whether that run carries its own w:rFonts. isFendy then selects which rule
			// set the next scan applies.
			for (int i = 120; i < r_node.Count; i++)
			{
				string nodeText = TORSALIONodeHelper.getNodeText(r_node[i]);
				if (nodeText.Contains("ranking"))
				{
					if (TORSALIONodeHelper.SearchNodeByName(r_node[i], "w:rFonts") != null)
					{
						isFendy = true;
					}
					break;
				}
			}
			//檢查圖目錄字型及字體大小
			int count = 0;
			// This scan uses a window of runs 120 to 299, or up to the run count when smaller.
			// Upper-case "PECTRUM" or "RANKING" in the text counts as a caps effect and fails at
			// once.
			for (int i = 120; i < 300 && i < r_node.Count; i++)
			{
				string nodeText = TORSALIONodeHelper.getNodeText(r_node[i]);
				if (nodeText.Contains("PECTRUM") || nodeText.Contains("RANKING"))
				{
					count++;
					break;
				}
				else if (nodeText.Contains("ranking"))
				{
					// Collects the run's font, caps and small-caps elements. Only the first run
					// containing ranking is judged, because this branch ends with break.
					List<TORSALIONode> small_font = TORSALIONodeHelper.SearchNodesByName(r_node[i], "w:rFonts");
					List<TORSALIONode> captial_key = TORSALIONodeHelper.SearchNodesByName(r_node[i], "w:caps");
					List<TORSALIONode> scm_cod = TORSALIONodeHelper.SearchNodesByName(r_node[i], "w:smallCaps");
					//如果有另設字型則比對該字型內容
					if (isFendy)
					{
						// count_0 marks a run whose first w:rFonts has exactly two attributes,
						// with w:ascii first. A caps element, a small-caps element or such a font
						// sends the run to the stricter test: caps or small caps must be switched
						// off with w:val 0. The font must then be either the two-attribute 標楷體
						// plus Times New Roman cs pair or Times New Roman as ASCII.
						int count_0 = 0;
						if(small_font != null)
						if (small_font[0].attributes.Count == 2 && small_font[0].attributes[0].name == "w:ascii")
							count_0++;

						if (captial_key.Count > 0 || scm_cod.Count > 0 || (count_0 != 0))
						{
							if (TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:caps", "w:val", "0") != null
								|| TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:smallCaps", "w:val", "0") != null)
							{
								if (small_font[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:rFonts", "w:eastAsia", "標楷體") != null
								&& TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:rFonts", "w:cs", "Times New Roman") != null)
								{ }
								else
								{
									if (TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
									{
										count++;
									}
								}
							}
							else count++;
						}
						else
						{
							// With no caps element and no marked font, only the font test applies:
							// the 標楷體 plus Times New Roman cs pair, or Times New Roman as ASCII,
							// avoids a count.
							if (small_font[0].attributes.Count == 2 && TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:rFonts", "w:eastAsia", "標楷體") != null
								&& TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:rFonts", "w:cs", "Times New Roman") != null)
							{ }
							else
							{
								if (TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:rFonts", "w:ascii", "Times New Roman") == null)
								{
									count++;
								}
							}
						}
					}
					// 沒有另設字型則以原始規範評分
					else
					{
						// When the ranking run has no font of its own, only font effects matter,
						// and a caps or small-caps element passes only if one carries w:val 0.
						// Example: a bare <w:caps/> adds one, while <w:caps w:val="0"/> does not.
						if (captial_key.Count > 0 || scm_cod.Count > 0)
						{
							if (TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:caps", "w:val", "0") != null
								|| TORSALIONodeHelper.SearchNodeByAttrVal(r_node[i], "w:smallCaps", "w:val", "0") != null)
							{ }
							else count++;
						}
					}
					break;
				}
			}
			if (count != 0)
			{
				mResults.Add(new ResultInfo("目錄及圖目錄的字型種類及字體大小需依照本文且不得變更，並請勿勾選任何字型效果", -10, ""));
			}

			// 目錄及圖目錄檢查
			int count_2 = 0;
			int count_3 = 0;
			// Scans runs from the start until the first run containing 架構, counting runs with 前言
			// and runs with 熱門. At least two 前言 runs and one 熱門 run are required before that
			// point.
			for (int i = 0; i < r_node.Count; i++)
			{
				string nodeText = TORSALIONodeHelper.getNodeText(r_node[i]);
				if (nodeText.Contains("架構"))
				{
					break;
				}
				else if (nodeText.Contains("前言"))
				{
					count_2++;
				}
				else if (nodeText.Contains("熱門"))
				{
					count_3++;
				}
			}
			// Picks a single message: both counts short, only 前言 short, or only 熱門 short. Example:
			// count_2 of 1 with count_3 of 1 gives the contents-only message, and count_2 of 2
			// with count_3 of 0 gives the figure-list-only message.
			if (count_2 < 2 && count_3 < 1)
			{
				mResults.Add(new ResultInfo("目錄及圖目錄未製作完整", -10, ""));
			}
			else if (count_2 < 2)
			{
				mResults.Add(new ResultInfo("目錄未製作完整", -10, ""));
			}
			else if (count_3 < 1)
			{
				mResults.Add(new ResultInfo("圖目錄未製作完整", -10, ""));
			}

			//檢查目錄及圖目均列在同一頁
			string oDocFileName = "";
			oDocFileName = TORSALIONodeHelper.DocFileName;
			BufferManager bm = new BufferManager();
			String m_ModuleTempDirectory = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(oDocFileName) + @"\";
			string[] files = Directory.GetFiles(m_ModuleTempDirectory + "word", "styles.xml");
			TORSALIONode styles_node = TORSALIONodeHelper.getNode(files[0], "w:styles");

			int count_n = 0;
			int count_toc1 = 0;
			int count_toc2 = 0;
			int count_toc3 = 0;
			// toc 1, toc 2 and the af1 style each fail when they lack 標楷體 for East Asian text or
			// set any w:ascii font, and a missing toc 1 or toc 2 style also counts as failing. For
			// toc 1 and toc 2 the match is the w:name element, so ParentNode steps up to the
			// w:style that holds the run properties.
			TORSALIONode toc_node1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:name", "w:val", "toc 1");

			if (toc_node1 != null)
			{
				toc_node1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:name", "w:val", "toc 1").ParentNode;

				TORSALIONode font_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_node1, "w:rFonts", "w:eastAsia", "標楷體");
				TORSALIOAttribute attr = TORSALIONodeHelper.SearchAttrByAttrName(toc_node1, "w:rFonts", "w:ascii");
				
				if (font_node == null || attr != null)
				{
					count_toc1++;
				}
			} else
			{
				count_toc1++;
			}
			TORSALIONode toc_node2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:name", "w:val", "toc 2");
			if (toc_node2 != null)
			{
				toc_node2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:name", "w:val", "toc 2").ParentNode;
				TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(toc_node2, "w:rFonts", "w:eastAsia", "標楷體");
				TORSALIOAttribute attr_s = TORSALIONodeHelper.SearchAttrByAttrName(toc_node2, "w:rFonts", "w:ascii");
				if (font_node_e == null || attr_s != null)
				{
					count_toc2++;
				}
			} else
			{
				count_toc2++;
			}

			// 目錄第三層的字型設定
			TORSALIONode toc_node_g = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:style", "w:styleId", "af1");
			TORSALIONode font_node_o = TORSALIONodeHelper.SearchNodeByAttrVal(toc_node_g, "w:rFonts", "w:eastAsia", "標楷體");
			TORSALIOAttribute attr_o = TORSALIONodeHelper.SearchAttrByAttrName(toc_node_g, "w:rFonts", "w:ascii");
			if (font_node_o == null || attr_o != null)
			{
				count_toc3++;
			}

			List<TORSALIONode> p_node = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
			int count_c = 0;
			// 中文字型設定
			int count_o = 0;
			int count_m = 0;
			// Table-of-contents entries are expected within paragraphs 3 to 19. The font is read
			// from each matched entry.
			for (int i = 3; i < 20; i++)
			{
				// A first-level entry fails when either the 標楷體 East Asian font or the Times New
				// Roman cs font is missing from its paragraph; each failing entry adds one to
				// count_o.
				string nodeText = TORSALIONodeHelper.getNodeText(p_node[i]);
				if (nodeText.Contains("壹、前言"))
				{
					TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode font_node_l = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:cs", "Times New Roman");
					if (font_node_e == null || font_node_l == null)
					{
						count_o++;
					}
				} else if (nodeText.Contains("貳、電信服務"))
				{
					TORSALIONode font_node_t = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode font_node_d = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:cs", "Times New Roman");
					if (font_node_t == null || font_node_d == null)
					{
						count_o++;
					}
				}
			}

			// 中文字型設定：第二層
			for (int i = 3; i < 20; i++)
			{
				// The second-level entries are sought in the same window of paragraphs 3 to 19 and
				// judged by the same font pair, with failures counted in count_m.
				string nodeText = TORSALIONodeHelper.getNodeText(p_node[i]);
				if (nodeText.Contains("一、通訊設備"))
				{
					TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode font_node_l = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:cs", "Times New Roman");
					if (font_node_e == null || font_node_l == null)
					{
						count_m++;
					}
				}
				else if (nodeText.Contains("二、通訊軟體"))
				{
					TORSALIONode font_node_t = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode font_node_d = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:cs", "Times New Roman");
					if (font_node_t == null || font_node_d == null)
					{
						count_m++;
					}
				}
			}

			// 中文字型設定：第三層
			for (int i = 15; i <= 25; i++)
			{
				// The figure-list entries are sought in paragraphs 15 to 25 by caption text
				// directly followed by 3. The first caption needs only the 標楷體 East Asian font,
				// while the second also needs the Times New Roman cs font.
				string nodeText = TORSALIONodeHelper.getNodeText(p_node[i]);
				if (nodeText.Contains("圖 1：IEEE Spectrum ranking [1]3"))
				{
					TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode font_node_l = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:cs", "Times New Roman");
					if (font_node_e == null)
					{
						count_c++;
					}
				}
				else if (nodeText.Contains("圖 2：TIOBE程式語言熱門趨向 [2]3"))
				{
					TORSALIONode font_node_t = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:eastAsia", "標楷體");
					TORSALIONode font_node_d = TORSALIONodeHelper.SearchNodeByAttrVal(p_node[i], "w:rFonts", "w:cs", "Times New Roman");
					if (font_node_t == null || font_node_d == null)
					{
						count_c++;
					}
				}
			}

			//檢查目錄及圖目均列在同一頁
			int count_6 = 0;
			// Counts paragraphs 1 to 24 that contain 目錄, which includes 圖目錄. Exactly two are
			// required, so both titles must sit within that range and neither word may appear
			// there again.
			for (int i = 1; i < 25; i++)
			{
				string nodeText = TORSALIONodeHelper.getNodeText(p_node[i]);
				if (nodeText.Contains("目錄"))
				{
					count_6++;
				}
				else if (nodeText.Contains("圖目錄"))
				{
					count_6++;
				}
			}

			// A level fails only when both its style and its entries fail, so a correct toc style
			// excuses entries without direct fonts and correct entries excuse a wrong style.
			// Example: toc 2 lacks 標楷體 (count_toc2 is 1) but both second-level entries carry 標楷體
			// and Times New Roman cs (count_m is 0), so that level adds nothing.
			if (count_toc1 != 0)
			{
				if (count_o != 0)
				{
					count_n++;
				}
			}
			if (count_toc2 != 0)
			{
				if (count_m != 0)
				{
					count_n++;
				}
			}
			if (count_toc3 != 0)
			{
				if (count_c != 0)
				{
					count_n++;
				}
			}
			// count_6 must also be exactly 2, so either a font failure or a wrong title count
			// produces this one message.
			if (count_n != 0 || count_6 != 2)
			{
				mResults.Add(new ResultInfo("未將目錄及圖目錄製作於同一頁，中文字型為「標楷體」，英文及數字字型為「Times New Roman」", -10, ""));
			}
			//檢查標題層級
			int count1 = 0;
			List<TORSALIONode> p_node_2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
			bool isCatchPartI = false;
			bool isCatchPartII = false;
			// Scans all paragraphs and stops once both first-level heading texts have been seen;
			// if either is missing, the first-level group fails.
			for (int i = 0; i < p_node_2.Count; i++)
			{
				//中文標題
				if (isCatchPartI && isCatchPartII)
				{
					break;
				}
				string nodeText = TORSALIONodeHelper.getNodeText(p_node_2[i]);
				if (nodeText.Contains("壹、前言"))
				{
					isCatchPartI = true;
				}
				else if (nodeText.Contains("貳、電信服務"))
				{
					isCatchPartII = true;
				}
			}
			// The size is satisfied when the style with ID 13 has w:sz 32, or else when paragraphs
			// 4 and 8 both carry w:sz 32; 32 half-points is the 16 pt named in the message.
			TORSALIONode toc_node_h = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:style", "w:styleId", "13");
			TORSALIONode sz_node_h = TORSALIONodeHelper.SearchNodeByAttrVal(toc_node_h, "w:sz", "w:val", "32");
			TORSALIONode sz_node_g = TORSALIONodeHelper.SearchNodeByAttrVal(p_node_2[4], "w:sz", "w:val", "32");
			TORSALIONode sz_node_c = TORSALIONodeHelper.SearchNodeByAttrVal(p_node_2[8], "w:sz", "w:val", "32");
			if (sz_node_h == null)
			{
				if (sz_node_g == null || sz_node_c == null)
				{
					count1++;
				}
			}
			// A missing first-level heading adds to count1 independently of the size test, and any
			// non-zero count1 gives one message.
			if (!isCatchPartI || !isCatchPartII)
			{
				count1++;
			}
			if (count1 != 0)
			{
				mResults.Add(new ResultInfo("未將目錄第一層標題格式為「壹、」、「貳、」、…等，字體大小設定為 16 點", -10, ""));
			}

			//第二群檢查
			int count2 = 0;
			TORSALIONode toc_node_s = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:style", "w:styleId", "22");
			// w:ind left is measured in twentieths of a point, so 640 is the 32 pt indent named in
			// the message; a style 22 without it adds one to count2.
			TORSALIONode sc_node = TORSALIONodeHelper.SearchNodeByAttrVal(toc_node_s, "w:ind", "w:left", "640");
			if (sc_node == null)
			{
				count2++;
			}
			bool isCatchT = false;
			bool isCatchD = false;
			bool isCatchL = false;
			for (int i = 0; i < p_node_2.Count; i++)
			{
				// 標題
				if (isCatchT && isCatchD && isCatchL)
				{
					break;
				}
				string nodeText = TORSALIONodeHelper.getNodeText(p_node_2[i]);
				if (nodeText.Contains("一、通訊設備"))
				{
					isCatchT = true;
				}
				else if (nodeText.Contains("二、通訊軟體"))
				{
					isCatchD = true;
				}
				else if (nodeText.Contains("三、網路實體層"))
				{
					isCatchL = true;
				}
			}
			// Each second-level group rule adds at most one to count2, and this one fails if any
			// of the three heading texts is absent from the body.
			if (!isCatchT || isCatchD == false || !isCatchL)
			{
				count2++;
			}

			// w:sz 28 is 14 pt. When style 22 lacks it, paragraphs 4 and 5 must both carry it
			// directly.
			TORSALIONode sz_node_g1 = TORSALIONodeHelper.SearchNodeByAttrVal(toc_node_s, "w:sz", "w:val", "28");
			TORSALIONode sz_node_c1 = TORSALIONodeHelper.SearchNodeByAttrVal(p_node_2[4], "w:sz", "w:val", "28");
			TORSALIONode sz_node_c2 = TORSALIONodeHelper.SearchNodeByAttrVal(p_node_2[5], "w:sz", "w:val", "28");
			if (sz_node_g1 == null)
			{
				if (sz_node_c1 == null || sz_node_c2 == null)
				{
					count2++;
				}
			}
			bool isA = false;
			bool isB = false;
			// Only paragraphs 19 and 20 are read, so the two figure-list entries must sit at
			// exactly those positions, one containing 圖 1： and the other 圖 2：.
			for (int i = 19; i < 21; i++)
			{
				// 標題
				if (isA && isB)
				{
					break;
				}
				string nodeText = TORSALIONodeHelper.getNodeText(p_node_2[i]);
				if (nodeText.Contains("圖 1："))
				{
					isA = true;
				}
				else if (nodeText.Contains("圖 2："))
				{
					isB = true;
				}
			}
			if (!isA || !isB)
			{
				count2++;
			}

			TORSALIONode toc_node_c = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:style", "w:styleId", "af1");
			TORSALIONode sz_node_m = TORSALIONodeHelper.SearchNodeByName(toc_node_c, "w:sz");
			TORSALIONode sz_node_m1 = TORSALIONodeHelper.SearchNodeByAttrVal(p_node_2[19], "w:sz", "w:val", "24");
			TORSALIONode sz_node_m2 = TORSALIONodeHelper.SearchNodeByAttrVal(p_node_2[20], "w:sz", "w:val", "24");
			// Here the rule runs the other way: only when the af1 style sets any w:sz must
			// paragraphs 19 and 20 both carry w:sz 24 (12 pt), and an af1 without w:sz passes this
			// part.
			if (sz_node_m != null)
			{
				if (sz_node_m1 == null || sz_node_m2 == null)
				{
					count2++;
				}
			}
			if (count2 != 0)
			{
				mResults.Add(new ResultInfo("未將第二層標題縮排 32 點、格式為「一、」、「二、」、…等，字體大小設定為 14 點，圖目錄格式為「圖 1：」、「圖2：」、…等，字體大小設定為 12 點", -10, ""));
			}

			return mResults;
		}

		/// <summary>
		/// Grades the body for unchanged text and fonts. Three signals are combined into one -10
		/// message, and then one result per checkParagraphFont call is appended for fixed body
		/// paragraphs.
		/// </summary>
		private static List<ResultInfo> a05c0108(TORSALIONode rootNode)
		{
			string oDocFileName = "";
			oDocFileName = TORSALIONodeHelper.DocFileName;
			BufferManager bm = new BufferManager();
			List<TORSALIONode> get_title = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
			List<ResultInfo> mResults = new List<ResultInfo>();
			// 內文整體字型一致性
			int n = 0;
			// Each SearchSubTitle call looks for one exact body text. If any of these twenty
			// returns null, n becomes 1 and the content message is added.
			TORSALIONode title_node = TORSALIONodeHelper.SearchSubTitle(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。");
			TORSALIONode title_node_1 = TORSALIONodeHelper.SearchSubTitle(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。");
			TORSALIONode title_node_2 = TORSALIONodeHelper.SearchSubTitle(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。");
			TORSALIONode title_node_3 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。目前非即時性服務的應用比較成熟，也比較能被廣泛接受，且真正具有實用性，尤其是對跨國的企業而言，所節省的成本非常可觀。隨著頻寬的增加，相信即時性的服務很快地也會被使用者接受，許多軟體業者對在網際網路上傳送即時語音抱有很大的期望而且深具信心，IBM、網景、微軟等公司也都陸續發表了具有網路電話功能的軟體。相較於網際網路的新穎，電信網路發展的歷史已經相當長久了，不但技術成熟而且用戶群更是遍及各年齡層、各階層人士。所以，雖然網路電信具備了極大的成本優勢，但是其操作方式對許多不會電腦的人來講還是諸多不便，甚至帶有恐懼感，而無法迅速將網際網路所帶來的好處讓所有的人分享。對提供網路電信的廠商而言這也代表了其客戶群有限，所以網路電信業者必須讓習慣於使用傳統電信裝置(電話、傳真機)的人，也能輕易地跟使用電腦的使用者溝通。");
			TORSALIONode title_node_4 = TORSALIONodeHelper.SearchSubTitle(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？");
			TORSALIONode title_node_5 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。");
			TORSALIONode title_node_6 = TORSALIONodeHelper.SearchSubTitle(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。");
			TORSALIONode title_node_7 = TORSALIONodeHelper.SearchSubTitle(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。");
			TORSALIONode title_node_8 = TORSALIONodeHelper.SearchSubTitle(rootNode, "防火牆可分為：");
			TORSALIONode title_node_9 = TORSALIONodeHelper.SearchSubTitle(rootNode, "資料封包過濾防火牆。");
			TORSALIONode title_node_10 = TORSALIONodeHelper.SearchSubTitle(rootNode, "應用程式層過濾式的防火牆。");
			TORSALIONode title_node_11 = TORSALIONodeHelper.SearchSubTitle(rootNode, "電路層過濾式防火牆。");
			TORSALIONode title_node_12 = TORSALIONodeHelper.SearchSubTitle(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。");
			TORSALIONode title_node_13 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。");
			TORSALIONode title_node_14 = TORSALIONodeHelper.SearchSubTitle(rootNode, "IEEE 802.14與MCNS訂定的規格基本上有三點差異：");
			TORSALIONode title_node_15 = TORSALIONodeHelper.SearchSubTitle(rootNode, "用戶端與頭端同步的方式");
			TORSALIONode title_node_16 = TORSALIONodeHelper.SearchSubTitle(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同");
			TORSALIONode title_node_17 = TORSALIONodeHelper.SearchSubTitle(rootNode, "碰撞解決的方式不同。");
			TORSALIONode title_node_18 = TORSALIONodeHelper.SearchSubTitle(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。");
			TORSALIONode title_node_19 = TORSALIONodeHelper.SearchSubTitle(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。");
			if (title_node == null || title_node_1 == null || title_node_2 == null || title_node_3 == null || title_node_4 == null
				|| title_node_5 == null || title_node_6 == null || title_node_7 == null || title_node_8 == null
				|| title_node_9 == null || title_node_10 == null || title_node_11 == null || title_node_12 == null 
				|| title_node_13 == null || title_node_14 == null || title_node_15 == null || title_node_16 == null 
				|| title_node_17 == null || title_node_18 == null || title_node_19 == null)
			{
				n++;
			}

			// styles.xml is read from the same per-document word folder as in the other items, and
			// files[0] requires it to be present.
			String m_ModuleTempDirectory = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(oDocFileName) + @"\";
			string[] files = Directory.GetFiles(m_ModuleTempDirectory + "word", "styles.xml");
			TORSALIONode styles_node = TORSALIONodeHelper.getNode(files[0], "w:styles");

			int count = 0;
			int count_m = 0;
			// ParentNode is read only when the heading 1 name is found, so a missing style counts as
			// a failure. The same holds for heading 2 below.
			TORSALIONode type_1 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:name", "w:val", "heading 1");
			if (type_1 != null) type_1 = type_1.ParentNode;
			TORSALIONode font_node = TORSALIONodeHelper.SearchNodeByAttrVal(type_1, "w:rFonts", "w:eastAsia", "標楷體");
			TORSALIONode sz_node = TORSALIONodeHelper.SearchNodeByAttrVal(type_1, "w:sz", "w:val", "32");
			if (font_node == null || sz_node == null)
			{
				count++;
			}
			TORSALIONode type_2 = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:name", "w:val", "heading 2");
			if (type_2 != null) type_2 = type_2.ParentNode;
			TORSALIONode font_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(type_2, "w:rFonts", "w:eastAsia", "標楷體");
			TORSALIONode sz_node_e = TORSALIONodeHelper.SearchNodeByAttrVal(type_2, "w:sz", "w:val", "28");
			if (font_node_e == null || sz_node_e == null)
			{
				count++;
			}
			// heading 1 needs 標楷體 and w:sz 32 (16 pt), and heading 2 needs 標楷體 and w:sz 28 (14
			// pt). PreformattedText is matched by styleId, so no ParentNode step is needed, and it
			// must name 細明體 with w:sz 20 (10 pt).
			TORSALIONode type_f = TORSALIONodeHelper.SearchNodeByAttrVal(styles_node, "w:style", "w:styleId", "PreformattedText");
			TORSALIONode font_node_t = TORSALIONodeHelper.SearchNodeByAttrVal(type_f, "w:rFonts", "w:eastAsia", "細明體");
			TORSALIONode sz_node_t = TORSALIONodeHelper.SearchNodeByAttrVal(type_f, "w:sz", "w:val", "20");
			if (font_node_t == null || sz_node_t == null)
			{
				count++;
			}

			int count_9 = 0;
			// From paragraph 30 on, first-level headings, second-level headings and body openings
			// are checked for direct 標楷體, and each paragraph missing it adds one to count_9. The
			// branches are tried in order, so a paragraph with 一、通訊設備 is judged as a heading and
			// never reaches the 通訊設備 body test. All three branches apply the same font test.
			for (int i = 30; i < get_title.Count; i++)
			{
				string nodeText = TORSALIONodeHelper.getNodeText(get_title[i]);
				if (nodeText.Contains("壹、前言") || nodeText.Contains("貳、電信服務") || nodeText.Contains("参、無線網路")
					|| nodeText.Contains("肆、防火牆") || nodeText.Contains("伍、瀏覽器的Cookie")|| nodeText.Contains("陸、電信服務性質")
					|| nodeText.Contains("柒、IEEE 802.14與MCNS") || nodeText.Contains("捌、Windows NT系統") || nodeText.Contains("玖、程式語言趨向"))
				{
					TORSALIONode font_node_p = TORSALIONodeHelper.SearchNodeByAttrVal(get_title[i], "w:rFonts", "w:eastAsia", "標楷體");
					if (font_node_p == null)
						count_9++;
				}
				else if (nodeText.Contains("一、通訊設備") || nodeText.Contains("二、通訊軟體") || nodeText.Contains("一、網路實體層")
					|| nodeText.Contains("二、ADSL網路"))
				{
					TORSALIONode font_node_o = TORSALIONodeHelper.SearchNodeByAttrVal(get_title[i], "w:rFonts", "w:eastAsia", "標楷體");
					if (font_node_o == null)
						count_9++;
				}
				else if (nodeText.Contains("主從架構") || nodeText.Contains("通訊設備") || nodeText.Contains("通訊軟體") || nodeText.Contains("在網路上")
					|| nodeText.Contains("如果你") || nodeText.Contains("在現今的") || nodeText.Contains("它通常是"))
				{
					TORSALIONode font_node_r = TORSALIONodeHelper.SearchNodeByAttrVal(get_title[i], "w:rFonts", "w:eastAsia", "標楷體");
					if (font_node_r == null)
						count_9++;
				}
			}
			// A style failure counts only when a paragraph also lacks the font. Example: a heading
			// 1 style without 標楷體 sets count to 1; if every matched paragraph carries 標楷體
			// directly, count_9 is 0 and count resets to 0, but with count_9 of 2, count becomes
			// 1.
			if (count != 0)
			{
				if (count_9 != 0)
				{
					count = 1;
				}
				else
				{
					count = 0;
				}
			}
			if ( n != 0 || count != 0 )
			{
				mResults.Add(new ResultInfo("本文內容及相對位置不得增加或刪減、邊界及相對位置不得調整、字型種類或字體大小不得變更", -10, ""));
			}

			// 逐段檢查字型
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "主從架構或主機密集集中式架構：主機或伺服器則應考量在應用上需分擔多少個nodes的存取以決定頻寬的需求。一般應用上的規劃，亦即在主機上規劃以較高速的連線。也可以以另一種方式規劃，即在主機上有多重路徑(multiple paths)連線，以尋求更高的頻寬輸出(bandwidth throughput)。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊設備本身的頻寬限制：通訊設備所提供的頻寬與擴充，成本與機會是必須考慮的因素。近年來，Switch的設備普遍運用，為了整合舊有的低速設備以自動偵測頻寬的通訊設備開始盛行，越來越多的10或100 Mbps Auto detection的設備或模組也納入規劃的領域了。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "通訊軟體、協定支援的最大頻寬及多餘負載狀況：最後，通訊的protocol種類及其可能產生的overhead也應納入考慮。一般而言，protocol愈多愈需高的頻寬，而有些protocol的overhead較大，例如IPX的broadcast以及PX後的routing等。了解了以上的問題後再來看網路的規劃就簡單多了。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "如果你知道這個實體層架構，聰明的你一定很好奇，我們該如何公平地、有效地運用我們擁有的傳輸介質來傳遞資料呢？是否可以保留原本所購買的有線網路卡以及軟體，而能夠享有無線通訊的樂趣呢？", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在現今的各種傳輸媒體網路中，電話網路乃是全世界遍佈最廣的傳輸網路，亦是連線上網最方便的途徑，因之如何在電話網路上提供高速的傳輸速率，成為最熱門的研發標的。ADSL(非對稱數位用戶迴路)在此需求下應運而生，其透過一條一般電話線路，同時提供一般的電話與高速數據傳輸的服務，為網路族帶來無限的希望。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "IEEE 802.11是因應此類需求而訂定出的無線區域網路標準，各廠商依據此標準所生產出的無線產品，便可達到彼此的相容性，而無線網路的使用區域及應用，將會因此更加廣泛和便利。IEEE 802.11訂定了OSI七層通訊架構中的實體層及資料連結層中的媒介存取控制(Medium Address Control；MAC)子層之規範。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "它通常是企業內部網路和外界Internet之間的唯一通道，例如將它放置在企業網路和Internet服務提供者(ISP)的路由器之間，讓企業所有到外界的資料，或是從外面Internet進入企業網路的資料，都經過防火牆的確認手續，才能放行。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "防火牆可分為：", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "資料封包過濾防火牆。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "應用程式層過濾式的防火牆。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "電路層過濾式防火牆。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在網路上提供的電信服務可以依其性質分成兩類：非即時性(Non-Realtime)和即時性(Realtime)。非即時性的服務就如同傳真，對方並不需要立即接收到訊息並做出反應，只要能在容許的時效內收到即可；而即時性的服務就像電話一樣，幾秒的延遲都無法被容許。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "用戶端與頭端同步的方式", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "頭端分配頻寬以及將頻寬分配結果通知給各用戶的方法不同", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "碰撞解決的方式不同。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "在這個百家爭鳴的資訊時代，市場衝突似乎是不可避免的，在區域網路作業平台上，一個力圖擺脫在此領域中的纏鬥，朝廣域網路跨平台網路作業開發；一個則盯住對手，緊咬nt作為對微軟的攻擊主力不放。", "w:ascii", "Times New Roman", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:eastAsia", "標楷體", 12, -10));
			mResults.Add(TORSALIONodeHelper.checkParagraphFont(rootNode, "另外由著名的軟體評價公司TIOBE公布，熱門程度前三名由Java、C、與C++奪冠，Java與C依然是熱門程式語言，與IEEE統計類似，但是有差異。該統計是以月分統計，統計2017八月與2016八月，並列出差異值，可觀察出程式語言的發展趨向。", "w:ascii", "Times New Roman", 12, -10));
			return mResults;
		}

		/// <summary>
		/// Always returns a single entry with score 0, whose message says no real print output was
		/// produced, so the system does not grade this item.
		/// </summary>
		private static List<ResultInfo> a05c0109(TORSALIONode rootNode)
		{
			List<ResultInfo> mResults = new List<ResultInfo>();

			System.Drawing.Printing.PrintDocument __pd = new System.Drawing.Printing.PrintDocument();
			mResults.Add(new ResultInfo("系統未進行實際列印輸出，故本題不進行系統評分", 0, ""));

			return mResults;
		}
	}
}
