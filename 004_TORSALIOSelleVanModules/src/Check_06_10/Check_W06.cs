/*
 * Grades a WordprocessingML document for one exercise by turning a question ID such as "q06c03-07"
 * into a list of ResultInfo deductions. Check routes on the six-character prefix to one of four
 * methods. Each of those switches on the full ID and runs one rule set: header and footer fonts
 * and fields; body text, fonts, formats, frames and columns; image wrap and border; or a table's
 * layout, fonts and content. Most lookups go through static TORSALIONodeHelper methods on the
 * passed tree, but header, footer and style checks read XML parts under the helper's static
 * filePath, and q06c03-04 reads its static StepId, so both must be set before Check runs. Every
 * call builds a fresh list, an unknown ID yields an empty list, and penalties are negative scores,
 * mostly -5 or -10 per finding or -3 per character for text comparisons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using TORSALIO.Core;

using System.Xml.XPath;

namespace TORSALIO.SelleVan.Modules.Check_06_10
{
	/// <summary>
	/// Holds no state of its own: every method is static and returns a new list, so calls share
	/// only TORSALIONodeHelper's static fields.
	/// </summary>
	public class Check_W06
	{
		/// <summary>
		/// Lowercases the ID and keeps its first six characters as the sub-question key, so
		/// "Q06C03-11" becomes "q06c03"; the full ID and tree root are then handed on unchanged. An
		/// ID shorter than six characters makes Substring throw ArgumentOutOfRangeException, and a
		/// null ID throws on ToLower.
		/// </summary>
		public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
		{
			// Stays empty when the prefix matches none of the four cases, so an unknown prefix
			// gives no deductions rather than an error.
			List<ResultInfo> result = new List<ResultInfo>();
			string StepId = StepDetailQuestionID.ToLower().Substring(0, 6);
			switch (StepId)
			{
				case "q06c02":
					result = q06c02(StepDetailQuestionID, StartNode);
					break;
				case "q06c03":
					result = q06c03(StepDetailQuestionID, StartNode);
					break;
				case "q06c04":
					result = q06c04(StepDetailQuestionID, StartNode);
					break;
				case "q06c05":
					result = q06c05(StepDetailQuestionID, StartNode);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// The first case reads the header and footer parts straight from disk; the other two
		/// delegate to checkHeaderFooter with a side, a slot and the kind of content expected
		/// there.
		/// </summary>
		static List<ResultInfo> q06c02(string scriptId, TORSALIONode rootNode)
		{
			List<ResultInfo> ResultList = new List<ResultInfo>();
			// Matches the whole lowercased ID, so a known prefix with an unknown suffix, such as
			// "q06c02-09", falls through to an empty list.
			switch (scriptId.ToLower())
			{
				case "q06c02-01":
					// Builds Windows-style paths under the static filePath, which must already
					// name a folder holding the package's word subfolder. If either part file is
					// absent, the else branch adds a single footer deduction whichever part is
					// missing.
					if (File.Exists(TORSALIONodeHelper.filePath + "\\word\\footer1.xml") && File.Exists(TORSALIONodeHelper.filePath + "\\word\\header1.xml"))
					{
						// A null result from getNode is reported as a missing footer; the header
						// below is handled the same way with its own message.
						TORSALIONode footerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\footer1.xml", "w:ftr");
						if (footerNode == null)
						{
							ResultInfo temp = new ResultInfo();
							temp.TotalScores = -10;
							temp.location = "footer";
							temp.ErrMsg = "找不到頁尾";
							ResultList.Add(temp);
							return ResultList;
						}
						TORSALIONode headerNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\header1.xml", "w:hdr");
						if (headerNode == null)
						{
							ResultInfo temp = new ResultInfo();
							temp.TotalScores = -10;
							temp.location = "header";
							temp.ErrMsg = "找不到頁首";
							ResultList.Add(temp);
							return ResultList;
						}
						// Each part must pass two font checks at size 10, one for the ascii
						// (Latin) slot and one for eastAsia; the '||' short-circuits, so the
						// eastAsia check runs only when the Latin one passes. The header is tested
						// before the footer, and each failure returns at once, so this case yields
						// at most one deduction.
						if (!TORSALIONodeHelper.CheckFont(headerNode, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(headerNode, "w:eastAsia", "新細明體&細明體", 10))
						{
							ResultInfo temp = new ResultInfo();
							temp.TotalScores = -10;
							temp.location = "header";
							temp.ErrMsg = "頁首字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
							ResultList.Add(temp);
							return ResultList;
						}
						if (!TORSALIONodeHelper.CheckFont(footerNode, "w:ascii", "Times New Roman", 10) || !TORSALIONodeHelper.CheckFont(footerNode, "w:eastAsia", "新細明體&細明體", 10))
						{
							ResultInfo temp = new ResultInfo();
							temp.TotalScores = -10;
							temp.location = "footer";
							temp.ErrMsg = "頁尾字型格式不正確，中文應為：新細明體&細明體，英文應為：Times New Roman";
							ResultList.Add(temp);
							return ResultList;
						}
					}
					else
					{
						ResultInfo temp = new ResultInfo();
						temp.TotalScores = -10;
						temp.location = "footer";
						temp.ErrMsg = "找不到頁尾";
						ResultList.Add(temp);
						return ResultList;
					}
					// Reached only when all four checks pass, which leaves the list empty.
					break;
				case "q06c02-02":
					// The three header slots are tested independently with no early return, so
					// this case yields zero to three deductions of -10 each.
					if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.TesterID))
						ResultList.Add(new ResultInfo("找不到【您的准考證號碼】", -10, ""));
					if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.TesterName))
						ResultList.Add(new ResultInfo("找不到【您的姓名】", -10, ""));
					if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Header, TORSALIONodeHelper.HFPosition.Right, TORSALIONodeHelper.HFCheckType.ClassID))
						ResultList.Add(new ResultInfo("找不到【您的座號】", -10, ""));
					break;
				case "q06c02-03":
					// The footer's left slot must hold a Type1 date and its centre a Type1 page
					// number; both checks always run, so there can be up to two deductions.
					if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Left, TORSALIONodeHelper.HFCheckType.Date, TORSALIONodeHelper.DateType.Type1))
						ResultList.Add(new ResultInfo("【應檢日期】不正確", -10, ""));
					if (!TORSALIONodeHelper.checkHeaderFooter(TORSALIONodeHelper.HeaderFooter.Footer, TORSALIONodeHelper.HFPosition.Center, TORSALIONodeHelper.HFCheckType.PageNum, TORSALIONodeHelper.PageNumType.Type1))
						ResultList.Add(new ResultInfo("【頁碼】不正確", -10, ""));
					break;
			}
			return ResultList;
		}
		
		/// <summary>
		/// Many cases find a paragraph by its exact expected text or by an ordered list of
		/// fragments. They then test fonts, formats, frame settings or text differences, so editing
		/// a literal changes which paragraph is found.
		/// </summary>
		static List<ResultInfo> q06c03(string scriptId, TORSALIONode rootNode)
		{
			List<ResultInfo> ResultList = new List<ResultInfo>();
			switch (scriptId.ToLower())
			{
				case "q06c03-01":
					// Makes one checkParagraphFont call per body paragraph, with the East Asian
					// font spec at size 12 and -5 as the penalty. Each returned ResultInfo is
					// appended unconditionally, so the list holds seven entries and pass or fail
					// must be read from each entry. The first two texts omit their opening
					// character, which matches the single-character paragraphs "1" and "微" that
					// q06c03-11 finds and checks for frame settings.
					ResultInfo resultData2 = TORSALIONodeHelper.checkParagraphFont(rootNode, "997年9月30日，微軟在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。在過去的幾個月當中，使用者對於有免費的餅乾（Cookie）可吃，一直抱持著懷疑的態度，深怕提供餅乾的人會變成芝麻街裡的餅乾怪獸，而此一聲明的目的無非就是要使用者「放輕鬆」。事實上，使用者真的可以高枕無憂嗎？看起來好像並非如此！", "w:eastAsia", "細明體&新細明體", 12, -5);
					ResultList.Add(resultData2);
					ResultInfo resultData3 = TORSALIONodeHelper.checkParagraphFont(rootNode, "軟與Netscape兩大瀏覽器公司，到目前為止不斷地在功能上相互較勁，新版出得快到令人眼花撩亂；對於不斷地製造瀏覽器的安全漏洞，兩家公司也有志一同不遑多讓。貝爾實驗室（Bell Lab）的科學家Vinod Anupam先生愷切地指出，「只是應急地修正安全的漏洞是不夠的，瀏覽器的開發必需做全盤瞭解，而不是像救火隊到處防堵。」至於最近一年發生的瀏覽器安全漏洞到底有哪些？且看「WWW Browser Security & Privacy Flaws」所做的大公開。", "w:eastAsia", "細明體&新細明體", 12, -5);
					ResultList.Add(resultData3);
					ResultInfo resultData4 = TORSALIONodeHelper.checkParagraphFont(rootNode, "●1997年10月17日，德國Jabadoo Communications公司的Ralf Huskes先生發現微軟 IE 4.0版中的JavaScript存有安全漏洞，當使用者瀏覽含有「惡意」的網站時會遭到網站伺服器操作員存取已知名稱的文字、HTML及影像檔。微軟已緊急推出軟體補強以修正此一問題，相關文件可以查詢微軟 Fix Now Available for \"Freiburg\" Text─Viewing Issue一文。在未安裝該份軟體補強之前，微軟 IE 4.0的使用者被建議取消Active Scripting的功能使用，除非對瀏覽的網站具有相當程度的信任。", "w:eastAsia", "細明體&新細明體", 12, -5);
					ResultList.Add(resultData4);
					ResultInfo resultData5 = TORSALIONodeHelper.checkParagraphFont(rootNode, "●1997年9月8日，MIT的Tim Macinta先生指出，微軟 IE中的Java配置有缺陷，此一缺陷將導致惡意網站的操作員直接摧毀使用者硬碟上的資料。微軟 IE 3.0及4.0的使用者只要是自微軟下載Java（SDK 2.0 beta），並使用於Windows 95或NT的平台均會受到威脅；Macintosh與Windows 3.1的使用者則不受影響。", "w:eastAsia", "細明體&新細明體", 12, -5);
					ResultList.Add(resultData5);
					ResultInfo resultData6 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在短短不到半年時間之內，微軟與Netscape的瀏覽器就走樣了這麼多次，所影響的平台從Windows 95/NT到Unix，即使有防火牆的屏障也不能免疫，這樣的瀏覽器叫人如何能夠放心？難道這種其況的發生，與兩家公司拼命釋出新版軟體有關？", "w:eastAsia", "細明體&新細明體", 12, -5);
					ResultList.Add(resultData6);
					ResultInfo resultData7 = TORSALIONodeHelper.checkParagraphFont(rootNode, "在過去6個月中並沒有Cookie的安全漏洞新聞，頻頻出現的反而是Java與JavaScript的問題，看來喝「爪哇」牌咖啡（Java）雖然是跟著流行走，卻一樣沒法令人安心。雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。話說電子商務一直是微軟無法忘情的賺錢好地方，雖然其他廠商如IBM與HP併購的Veri Fone動作頻頻，微軟仍力拱自己的「Merchant Server」軟體，企圖在這個市場上分得一杯羹，而Cookie就扮演了重要的角色。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Merchant Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。如果網站容許使用者自行訂定自己的喜好，例如新聞論壇的項目，那麼這些喜好的資訊也會儲存到cookie.txt（或cookies.txt）檔案內。當下一次使用者再度光臨該網站時，伺服器藉著Cookie檔的資訊紀錄，就可以知道使用者是誰、其設定為何，甚至最後使用者的使用環境等。", "w:eastAsia", "細明體&新細明體", 12, -5);
					ResultList.Add(resultData7);
					ResultInfo resultData8 = TORSALIONodeHelper.checkParagraphFont(rootNode, "Cookie的原始構想其實並不差，對使用者而言確實也很方便，但是問題在誰曉得伺服器會給使用者什麼樣的Cookie呢？舉例來說，一個駭客網站就可以輕而易舉地將電腦病毒送給吃Cookie的使用者。對於這種安全漏洞，連著名的電腦雜誌公司ZDNet也不禁手癢，推出了CookieMaster軟體以協助網友們拒吃餅乾。", "w:eastAsia", "細明體&新細明體", 12, -5);
					ResultList.Add(resultData8);
					return ResultList;
				case "q06c03-02":
					// Only the presence of a table is required here; without one the case ends
					// with a single -10 entry.
					TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
					if (tableNode == null)
					{
						ResultInfo temp = new ResultInfo("找不到段落", -10, "");
						ResultList.Add(temp);
						return ResultList;
					}
					// FindAll over rootNode.subnodes takes only direct children named w:p, so
					// paragraphs nested deeper, such as those inside table cells, are not visited
					// by this loop.
					List<TORSALIONode> paragraphList = rootNode.subnodes.FindAll(rootNode.ByName("w:p"));
					// These two paragraphs are left out of this loop; q06c03-08 checks their fonts
					// separately.
					string p1 = "●1997年8月28日，法國的Fernand Portela先生宣稱Netscape Communicator for Windows 95/NT 4.03版以前的軟體出現兩個JavaScript的嚴重缺陷，當使用者配置Netscape記憶電子郵件POP所需的密碼時，惡意的網站伺服器操作員即可劫取該密碼。是項安全漏洞已經告知Netscape並被立刻修正。";
					string p2 = "●1997年8月7日，Ben Mesander先生證實了微軟IE的Java安全漏洞。該漏洞可以讓網站伺服器的操作員用以竊取使用者的檔案，即使使用者有防火牆的安全防護亦不能倖免。這一個問題波及微軟IE 3.0與4.0的版本，Macintosh不受影響；Netscape瀏覽器如果設置HTTP Proxy Server也會受到影響。使用者可以取消Java的方式加以防堵。";
					for (int index = 0; index < paragraphList.Count; index++)
					{
						string content = TORSALIONodeHelper.getNodeText(paragraphList[index]);
						// Skips the title (anything containing "題組"), the single-character framed
						// paragraphs "1" and "微", empty paragraphs, and anything IsSimiliar judges
						// close to p1 or p2, so slightly mistyped copies of those two are still
						// left out.
						if (!content.Contains("題組") && content != "1" && content != "微" && content != "" && !TORSALIONodeHelper.IsSimiliar(content, p1) && !TORSALIONodeHelper.IsSimiliar(content, p2))
						{
							// First pass: CheckRunOneFont returns separate flags for East Asian
							// font, Latin font and size. A paragraph is suspect if the East Asian
							// flag is false, or if either the Latin or the size flag is false.
							FontError resultData9 = TORSALIONodeHelper.CheckRunOneFont(paragraphList[index], "w:ascii", "Arial", 12);
							if (!resultData9.IsChineseFontCorrect || !(resultData9.IsEnglishFontCorrect && resultData9.IsFontSizeCorrent))
							{
								// Second pass: a suspect paragraph is reported only when
								// NewCheckFont also returns a non-empty description, so both
								// helpers must agree before -5 is charged.
								if (TORSALIONodeHelper.NewCheckFont(paragraphList[index], "w:ascii", "Arial", 12).Length > 0)
								{
									// Paragraphs containing "資訊與電腦" are exempt even when both
									// checks fail.
									if (!content.Contains("資訊與電腦"))
									{
										string output = content;
										// Quotes at most the first 17 characters, so a
										// 40-character paragraph shows characters 0 to 16 plus
										// "...", while a 10-character paragraph shows all 10; the
										// location is the getParagraphNum value.
										ResultInfo temp = new ResultInfo("【" + output.Substring(0, (output.Length > 17 ? 17 : output.Length)) + "...】段落英文字型不正確，應為：Arial", -5, TORSALIONodeHelper.getParagraphNum(paragraphList[index]));
										ResultList.Add(temp);
									}
								}
							}
						}
					}
					return ResultList;
				case "q06c03-03":
					// Each call lists every format flag expected on one paragraph, and a "no"
					// prefix means the property must be absent. The second and fifth paragraphs
					// expect italic, and the third and fourth drop the left and hanging flags that
					// q06c03-12 checks. The fifth drops the first-line flag that q06c03-13 checks,
					// the sixth expects paragraph shading and the seventh underline.
					// mergeResultList appends the helper's findings into ResultList.
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "997年9月30日，微軟在其網站上宣稱，使用者的瀏覽器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽器IE 4.0版安全性的信心。在過去的幾個月當中，使用者對於有免費的餅乾（Cookie）可吃，一直抱持著懷疑的態度，深怕提供餅乾的人會變成芝麻街裡的餅乾怪獸，而此一聲明的目的無非就是要使用者「放輕鬆」。事實上，使用者真的可以高枕無憂嗎？看起來好像並非如此！", -5, "noleft", "noright", "nohanging", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "軟與Netscape兩大瀏覽器公司，到目前為止不斷地在功能上相互較勁，新版出得快到令人眼花撩亂；對於不斷地製造瀏覽器的安全漏洞，兩家公司也有志一同不遑多讓。貝爾實驗室（Bell Lab）的科學家Vinod Anupam先生愷切地指出，「只是應急地修正安全的漏洞是不夠的，瀏覽器的開發必需做全盤瞭解，而不是像救火隊到處防堵。」至於最近一年發生的瀏覽器安全漏洞到底有哪些？且看「WWW Browser Security & Privacy Flaws」所做的大公開。", -5, "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●1997年10月17日，德國Jabadoo Communications公司的Ralf Huskes先生發現微軟 IE 4.0版中的JavaScript存有安全漏洞，當使用者瀏覽含有「惡意」的網站時會遭到網站伺服器操作員存取已知名稱的文字、HTML及影像檔。微軟已緊急推出軟體補強以修正此一問題，相關文件可以查詢微軟 Fix Now Available for \"Freiburg\" Text─Viewing Issue一文。在未安裝該份軟體補強之前，微軟 IE 4.0的使用者被建議取消Active Scripting的功能使用，除非對瀏覽的網站具有相當程度的信任。", -5, "noright", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●1997年9月8日，MIT的Tim Macinta先生指出，微軟 IE中的Java配置有缺陷，此一缺陷將導致惡意網站的操作員直接摧毀使用者硬碟上的資料。微軟 IE 3.0及4.0的使用者只要是自微軟下載Java（SDK 2.0 beta），並使用於Windows 95或NT的平台均會受到威脅；Macintosh與Windows 3.1的使用者則不受影響。", -5, "noright", "nofirstline", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在短短不到半年時間之內，微軟與Netscape的瀏覽器就走樣了這麼多次，所影響的平台從Windows 95/NT到Unix，即使有防火牆的屏障也不能免疫，這樣的瀏覽器叫人如何能夠放心？難道這種其況的發生，與兩家公司拼命釋出新版軟體有關？", -5, "noleft", "noright", "nohanging", "nounderline", "italic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在過去6個月中並沒有Cookie的安全漏洞新聞，頻頻出現的反而是Java與JavaScript的問題，看來喝「爪哇」牌咖啡（Java）雖然是跟著流行走，卻一樣沒法令人安心。雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。話說電子商務一直是微軟無法忘情的賺錢好地方，雖然其他廠商如IBM與HP併購的Veri Fone動作頻頻，微軟仍力拱自己的「Merchant Server」軟體，企圖在這個市場上分得一杯羹，而Cookie就扮演了重要的角色。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Merchant Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。如果網站容許使用者自行訂定自己的喜好，例如新聞論壇的項目，那麼這些喜好的資訊也會儲存到cookie.txt（或cookies.txt）檔案內。當下一次使用者再度光臨該網站時，伺服器藉著Cookie檔的資訊紀錄，就可以知道使用者是誰、其設定為何，甚至最後使用者的使用環境等。", -5, "noleft", "noright", "nohanging", "nounderline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "parashd", "nobold", "nocolor", "nostrike", "novertalign"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "Cookie的原始構想其實並不差，對使用者而言確實也很方便，但是問題在誰曉得伺服器會給使用者什麼樣的Cookie呢？舉例來說，一個駭客網站就可以輕而易舉地將電腦病毒送給吃Cookie的使用者。對於這種安全漏洞，連著名的電腦雜誌公司ZDNet也不禁手癢，推出了CookieMaster軟體以協助網友們拒吃餅乾。", -5, "noleft", "noright", "nohanging", "underline", "noitalic", "nocharborder", "nocharshad", "noparaborder", "noparashd", "nobold", "nocolor", "nostrike", "novertalign"));
					return ResultList;
				case "q06c03-04":
					// Collects only top-level paragraphs, the same scope as the FindAll in
					// q06c03-02.
					List<TORSALIONode> colorParagraphs = new List<TORSALIONode>();
					for (int index = 0; index < rootNode.subnodes.Count; index++)
					{
						if (rootNode.subnodes[index].name == "w:p")
						{
							colorParagraphs.Add(rootNode.subnodes[index]);
						}
					}
					int colorCount = 0;
					for (int index = 0; index < colorParagraphs.Count; index++)
					{
						string paraContent = TORSALIONodeHelper.getNodeText(colorParagraphs[index]);
						// Counts paragraphs that are non-blank after Trim and are not the title; a
						// blank spacer or the title line adds nothing, while each single-character
						// framed paragraph adds one.
						if (paraContent.Trim() != "" && !paraContent.Contains("題組"))
						{
							colorCount++;
						}
					}
					// Exactly 12 counted paragraphs are required, and any other count costs -10
					// once.
					if (colorCount != 12)
					{
						ResultInfo temp = new ResultInfo("【段落數不正確】，應為5個段落", -10, "");
						ResultList.Add(temp);
					}
					// Skips the table count when the helper's static StepId contains "C01" in any
					// letter case, since ToUpper runs first. Otherwise exactly one w:tbl must
					// exist anywhere under the root.
					if (!TORSALIONodeHelper.StepId.ToUpper().Contains("C01"))
					{
						List<TORSALIONode> tableNodeList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:tbl");
						if (tableNodeList.Count != 1)
						{
							ResultInfo temp = new ResultInfo("【表格數不正確】，應為：1個表格，實際：" + tableNodeList.Count.ToString() + "個表格", -10, "");
							ResultList.Add(temp);
						}
					}
					// a:graphic is the DrawingML element that wraps a drawing, so this counts
					// inserted pictures, and exactly one is required.
					List<TORSALIONode> drawingNodeList = TORSALIONodeHelper.SearchNodesByName(rootNode, "a:graphic");
					if (drawingNodeList.Count != 1)
					{
						ResultInfo temp = new ResultInfo("【圖片數不正確】，應為：1張圖片，實際：" + drawingNodeList.Count.ToString() + "張圖片", -10, "");
						ResultList.Add(temp);
					}
					return ResultList;
				case "q06c03-05":
					// Finds the title by the substring "題組"; if there is none, the full -21 is
					// charged, which is the 7 characters of the expected title at -3 each.
					TORSALIONode titleParagraph = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組" });
					if (titleParagraph == null)
					{
						ResultInfo temp = new ResultInfo("標題應為【題組六　參考答案】", -21, "");
						ResultList.Add(temp);
						return ResultList;
					}
					// Joins every w:t under the paragraph in document order, so a title split over
					// several runs is compared as one string.
					List<TORSALIONode> titleList = TORSALIONodeHelper.SearchNodesByName(titleParagraph, "w:t");
					string titleCombine = "";
					for (int index = 0; index < titleList.Count; index++)
					{
						titleCombine += titleList[index].value;
					}
					// compareText with -3 points per character gives a score; dividing its
					// absolute value by 3 gives the number of mismatched characters. Each mismatch
					// charges three points. For example, one missing character costs -3.
					int count3 = Math.Abs(TORSALIONodeHelper.compareText(titleCombine, "題組六參考答案", -3).TotalScores) / 3;
					// Multiplying the count back by 3 reproduces the compareText score whenever
					// that score is a multiple of 3.
					if (count3 > 0)
					{
						ResultInfo temp = new ResultInfo("標題應為【題組六　參考答案】", -count3 * 3, TORSALIONodeHelper.getParagraphNum(titleParagraph));
						ResultList.Add(temp);
					}
					return ResultList;
				case "q06c03-06":
					// Finds the title by "題組六" and needs its East Asian font to match at size 16.
					// As elsewhere, -10 is charged only when CheckFont fails and NewCheckFont also
					// returns a message.
					TORSALIONode titleNode = TORSALIONodeHelper.SearchParagraph(rootNode, new string[] { "題組六" });
					if (titleNode == null)
					{
						ResultInfo temp = new ResultInfo("找不到【題組六　參考答案】", -10, "");
						ResultList.Add(temp);
						return ResultList;
					}
					if (!TORSALIONodeHelper.CheckFont(titleNode, "w:eastAsia", "細明體&新細明體", 16))
					{
						if (TORSALIONodeHelper.NewCheckFont(titleNode, "w:eastAsia", "細明體&新細明體", 16).Length > 0)
						{
							ResultList.Add(new ResultInfo("標題【題組六　參考答案】中文字型格式不正確，正確：細明體或新細明體且大小為16點", -10, TORSALIONodeHelper.getParagraphNum(titleNode)));
						}
					}
					// Sets the title's format flags: centred through "jc=center", italic, with a
					// character border, and the other listed properties absent, with -10 passed as
					// the penalty.
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "題組六", -10, "jc=center", "noleft", "noright", "nohanging", "nofirstline", "nounderline", "italic", "charborder", "nocharshad", "noparaborder", "noparashd"));
					return ResultList;
				// Checks the text of the two bullet paragraphs, then scans the whole document for
				// leftover full-width brackets.
				case "q06c03-07":
					int count4 = 0;
					string p3 = "●1997年8月28日，法國的Fernand Portela先生宣稱Netscape Communicator for Windows 95/NT 4.03版以前的軟體出現兩個JavaScript的嚴重缺陷，當使用者配置Netscape記憶電子郵件POP所需的密碼時，惡意的網站伺服器操作員即可劫取該密碼。是項安全漏洞已經告知Netscape並被立刻修正。";
					// SearchParagraph receives consecutive fragments of the expected text rather
					// than the whole string, and the helper applies its own matching rule to them.
					TORSALIONode possiblePara = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
					{
						"●1997年8月28日，法國的Fernand Portela",
						"先生宣稱Netscape Communicator for Windows 95/NT 4.03",
						"版以前的軟體出現兩個JavaScript的嚴重缺陷，",
						"當使用者配置Netscape記憶電子郵件POP所需",
						"的密碼時，惡意的網站伺服器操作員即可",
						"劫取該密碼。是項安全漏洞已經告知",
						"Netscape並被立刻修正。",});
					if (possiblePara == null)
					{
						// When the paragraph cannot be found, every character counts as lost, so
						// the penalty is -3 times p3.Length, the full expected text including the
						// bullet.
						ResultInfo temp = new ResultInfo("【1997年8月28日，法國的Fernand Portela先生...】找不到段落", -p3.Length * 3, "");
						ResultList.Add(temp);
					}
					else
					{
						string paraContent = TORSALIONodeHelper.getNodeText(possiblePara);
						if (paraContent == null)
						{
							ResultInfo temp = new ResultInfo("【1997年8月28日，法國的Fernand Portela先生...】找不到段落", -p3.Length * 3, "");
							ResultList.Add(temp);
						}
						else
						{
							// This overload of compareText takes the node and returns a ResultInfo
							// itself, which is appended as it is, whatever its score.
							ResultList.Add(TORSALIONodeHelper.compareText(possiblePara, p3, -3));
						}
					}
					string p4 = "●1997年8月7日，Ben Mesander先生證實了微軟IE的Java安全漏洞。該漏洞可以讓網站伺服器的操作員用以竊取使用者的檔案，即使使用者有防火牆的安全防護亦不能倖免。這一個問題波及微軟IE 3.0與4.0的版本，Macintosh不受影響；Netscape瀏覽器如果設置HTTP Proxy Server也會受到影響。使用者可以取消Java的方式加以防堵。";
					// The fragments for the second paragraph start without the bullet character,
					// unlike the first list.
					TORSALIONode possiblePara2 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
					{
						"1997年8月7日，Ben Mesander",
						"先生證實了微軟IE的Java安全漏洞。",
						"該漏洞可以讓網站伺服器的操作員",
						"用以竊取使用者的檔案，即使使用者",
						"有防火牆的安全防護亦不能倖免。",
						"這一個問題波及微軟IE 3.0與4.0的版本，",
						"Macintosh不受影響；Netscape瀏覽器",
						"如果設置HTTP Proxy Server也會受到影響",
						"。使用者可以取消Java的方式加以防堵。"});
					if (possiblePara2 == null)
					{
						ResultInfo temp = new ResultInfo("【1997年8月7日，Ben Mesander先生...】找不到段落", -p4.Length * 3, "");
						ResultList.Add(temp);
					}
					else
					{
						string paraContent = TORSALIONodeHelper.getNodeText(possiblePara2);
						// This string overload returns a count of added or missing characters, and
						// the case builds the entry itself: 4 differences give a score of -12 and
						// a message naming 4 characters, while zero differences add nothing.
						int errCount = TORSALIONodeHelper.compareText(p4, paraContent);
						int score = -3 * errCount;
						if (score < 0)
						{
							ResultInfo temp = new ResultInfo("【1997年8月7日，Ben Mesander先生...】共有" + errCount.ToString() + " 個字增加或漏打", score, TORSALIONodeHelper.getParagraphNum(possiblePara2));
							ResultList.Add(temp);
						}
					}
					// Scans every w:p from SearchNodesByName and charges -3 for each bracket
					// character across the whole document, reporting one combined entry.
					List<TORSALIONode> paragraphNodeList = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
					for (int index = 0; index < paragraphNodeList.Count; index++)
					{
						string paragraphContent = "";
						// Rebuilds the text from each direct child of the paragraph, taking one
						// w:t found beneath that child, so text in any further w:t under the same
						// child is not counted.
						for (int index2 = 0; index2 < paragraphNodeList[index].subnodes.Count; index2++)
						{
							TORSALIONode textNode = TORSALIONodeHelper.SearchNodeByName(paragraphNodeList[index].subnodes[index2], "w:t");
							if (textNode != null)
							{
								paragraphContent += textNode.value;
							}
						}
						for (int index2 = 0; index2 < paragraphContent.Length; index2++)
						{
							// Both 【 and 】 count, so one pair left in the text costs -6.
							if (paragraphContent.Substring(index2, 1) == "【" || paragraphContent.Substring(index2, 1) == "】")
							{
								count4 -= 3;
							}
						}
					}
					if (count4 < 0)
					{
						ResultInfo temp = new ResultInfo("未刪除【或】符號", count4, "");
						ResultList.Add(temp);
					}
					return ResultList;
				case "q06c03-08":
					// Uses the same fragment search as q06c03-07 for the two bullet paragraphs,
					// and each missing paragraph costs -10.
					TORSALIONode cookieParagraph = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
					{
						"●1997年8月28日，法國的Fernand Portela",
						"先生宣稱Netscape Communicator for Windows 95/NT 4.03",
						"版以前的軟體出現兩個JavaScript的嚴重缺陷，",
						"當使用者配置Netscape記憶電子郵件POP所需",
						"的密碼時，惡意的網站伺服器操作員即可",
						"劫取該密碼。是項安全漏洞已經告知",
						"Netscape並被立刻修正。"});
					if (cookieParagraph == null)
					{
						ResultInfo temp = new ResultInfo("【●1997年8月28日，法國的Fernand Portela...】找不到段落", -10, "");
						ResultList.Add(temp);
					}
					else
					{
						// NewCheckFont returns a description string that is empty when the font
						// matches. The East Asian check expects 標楷體 at 12, the Latin check expects
						// the Latin font at 12, and a size problem is read only from the Latin
						// result.
						string ch = TORSALIONodeHelper.NewCheckFont(cookieParagraph, "w:eastAsia", "標楷體", 12);
						string en = TORSALIONodeHelper.NewCheckFont(cookieParagraph, "w:ascii", "Arial", 12);
						string res = "";
						// Builds the message piece by piece: the bracketed prefix, then each
						// problem, joined with a full-width comma unless the text still ends in
						// "】". With the East Asian font and the size wrong, for example, it reads
						// prefix + font part + "，" + size part.
						if (ch.Length > 0 || en.Length > 0) res = "【●1997年8月28日，法國的Fernand Portela...】";
						if (ch.Contains("中文")) res += "中文字型應為標楷體";
						if (en.Contains("英文")) res += res.Substring(res.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
						if (en.Contains("大小")) res += res.Substring(res.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
						// Charges a single -10 however many problems are listed. If a description
						// is non-empty but contains none of the three keywords, the prefix alone
						// is still reported.
						if (res.Length > 0)
						{
							ResultInfo temp = new ResultInfo(res, -10, TORSALIONodeHelper.getParagraphNum(cookieParagraph));
							ResultList.Add(temp);
						}
					}
					// Handles the second bullet paragraph the same way as the first.
					TORSALIONode cookieParagraph2 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
					{
						"1997年8月7日，Ben Mesander",
						"先生證實了微軟IE的Java安全漏洞。",
						"該漏洞可以讓網站伺服器的操作員",
						"用以竊取使用者的檔案，即使使用者",
						"有防火牆的安全防護亦不能倖免。",
						"這一個問題波及微軟IE 3.0與4.0的版本，",
						"Macintosh不受影響；Netscape瀏覽器",
						"如果設置HTTP Proxy Server也會受到影響",
						"。使用者可以取消Java的方式加以防堵。"});
					if (cookieParagraph2 == null)
					{
						ResultInfo temp = new ResultInfo("【●1997年8月7日，Ben Mesander...】找不到段落", -10, "");
						ResultList.Add(temp);
					}
					else
					{
						string ch = TORSALIONodeHelper.NewCheckFont(cookieParagraph2, "w:eastAsia", "標楷體", 12);
						string en = TORSALIONodeHelper.NewCheckFont(cookieParagraph2, "w:ascii", "Arial", 12);
						string res = "";
						if (ch.Length > 0 || en.Length > 0) res = "【●1997年8月7日，Ben Mesander....】";
						if (ch.Contains("中文")) res += "中文字型應為標楷體";
						if (en.Contains("英文")) res += res.Substring(res.Length - 1, 1) == "】" ? "英文字型應為Arial" : "，英文字型應為Arial";
						if (en.Contains("大小")) res += res.Substring(res.Length - 1, 1) == "】" ? "字元大小為：12點" : "，字元大小為：12點";
						if (res.Length > 0)
						{
							ResultInfo temp = new ResultInfo(res, -10, TORSALIONodeHelper.getParagraphNum(cookieParagraph2));
							ResultList.Add(temp);
						}
					}
					return ResultList;
				// Flags any half-width parenthesis left anywhere in the document.
				case "q06c03-09":
					// Uses the same traversal and the same one-w:t-per-child text rebuilding as
					// the bracket check, but each half-width parenthesis costs -10, so "(X)" left
					// unchanged costs -20.
					int count5 = 0;
					List<TORSALIONode> paragraphNodeList2 = TORSALIONodeHelper.SearchNodesByName(rootNode, "w:p");
					for (int index = 0; index < paragraphNodeList2.Count; index++)
					{
						string paragraphContent = "";
						for (int index2 = 0; index2 < paragraphNodeList2[index].subnodes.Count; index2++)
						{
							TORSALIONode textNode = TORSALIONodeHelper.SearchNodeByName(paragraphNodeList2[index].subnodes[index2], "w:t");
							if (textNode != null)
							{
								paragraphContent += textNode.value;
							}
						}
						for (int index2 = 0; index2 < paragraphContent.Length; index2++)
						{
							if (paragraphContent.Substring(index2, 1) == "(" || paragraphContent.Substring(index2, 1) == ")")
							{
								count5 -= 10;
							}
						}
					}
					if (count5 < 0)
					{
						ResultInfo temp = new ResultInfo("所有半形 () 應取代為全形（）", count5, "");
						ResultList.Add(temp);
					}
					return ResultList;
				// Checks a word replacement in each of two paragraphs found by fragments.
				case "q06c03-10":
					// The first fragment begins after the character that sits in its own framed
					// paragraph.
					TORSALIONode replacePara = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
					{
						"997年9月30日，微軟在其網站上宣稱，使用者的瀏覽",
						"器接受「Cookie」並不會讓網站有機會存取個人電腦，或是有關",
						"使用者的其他資訊；除非使用者自己另外做了多餘的設定，此舉，說明了微軟對其瀏覽",
						"器IE4.0版安全性的信心。在過去的幾個月當中，使",
						"用者對於有免費的餅乾（Cookie）可吃，一直抱持著懷疑的態度，",
						"深怕提供餅乾的人會變成芝麻街裡的餅乾怪獸，而此一聲明",
						"的目的無非就是要使用者「放輕鬆」。事實上，使用",
						"者真的可以高枕無憂嗎？看起來好像並非如此！"});
					if (replacePara == null)
					{
						ResultList.Add(new ResultInfo("找不到段落【1997年9月30日，微軟在其網站上宣稱...】", -10, ""));
					}
					else
					{
						// checkReplaceString gets the text just before and just after the replaced
						// word, then the word expected between them, then the word the source text
						// has there. In the full texts above, "微軟" sits exactly between these two
						// anchors.
						ResultInfo resultData10 = TORSALIONodeHelper.checkReplaceString(replacePara, "997年9月30日，", "在其網站上宣稱，", "Microsoft", "微軟", -10);
						ResultList.Add(resultData10);
					}
					TORSALIONode replacePara2 = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
					{
						"1997年10月17日，德國JabadooCommunications",
						"公司的Ralf Huskes先生發現微軟IE4.0版中的JavaScript",
						"存有安全漏洞，當使用者瀏覽含有「惡意」的網站時",
						"會遭到網站伺服器操作員存取已知名稱的文字、",
						"HTML及影像檔。微軟已緊急推出軟體補強以修正此一問題，相關",
						"文件可以查詢微軟FixNowAvailablefor\"Freiburg\"Text─ViewingIssue",
						"一文。在未安裝該份軟體補強之前，微軟IE4.0的使",
						"用者被建議取消ActiveScripting的功能使用",
						"，除非對瀏覽的網站具有相當程度的信任。"});
					if (replacePara2 == null)
					{
						ResultList.Add(new ResultInfo("找不到段落【1997年10月17日，德國JabadooCommunications...】", -10, ""));
					}
					else
					{
						// A different replacement word is expected between this second pair of
						// anchors.
						ResultInfo resultData10 = TORSALIONodeHelper.checkReplaceString(replacePara2, "裝該份軟體補強之前，", "IE4.0的使用者被建議取消", "MS", "微軟", -10);
						ResultList.Add(resultData10);
					}
					return ResultList;
				// Checks the frame settings of the single-character paragraphs that open the first
				// two body paragraphs.
				case "q06c03-11":
					// SearchParagraph with one string and false returns a ParaSourceData wrapper
					// whose ParaNode carries the w:framePr element read below.
					ParaSourceData firstParaFramePro = TORSALIONodeHelper.SearchParagraph(rootNode, "1", false);
					if (firstParaFramePro == null)
					{
						ResultInfo temp = new ResultInfo("找不到第一段第一個字【1】", -10, "");
						ResultList.Add(temp);
					}
					else
					{
						TORSALIOAttribute firstParaFrameDis = TORSALIONodeHelper.SearchAttrByAttrName(firstParaFramePro.ParaNode, "w:framePr", "w:hSpace");
						if (firstParaFrameDis == null)
						{
							ResultInfo temp = new ResultInfo("第一段第一個字文字距離應設定為0.2cm，實際：未設定", -10, TORSALIONodeHelper.getParagraphNum(firstParaFramePro.ParaNode));
							ResultList.Add(temp);
						}
						else
						{
							// hSpace is in twentieths of a point, and dividing by 567 (twips per
							// centimetre, 1440 / 2.54) gives centimetres. A value of 113 gives
							// about 0.199 cm and passes the ±0.02 tolerance, while 170 gives 0.30
							// cm and is reported as "0.3cm" after rounding to two places.
							double valueNumCount = (Convert.ToDouble(firstParaFrameDis.value) / 567);
							if (Math.Abs(valueNumCount - 0.2) > 0.02)
							{
								ResultInfo temp = new ResultInfo("第一段第一個字文字距離應設定為0.2cm，實際：" + Math.Round(valueNumCount, 2).ToString() + "cm", -10, TORSALIONodeHelper.getParagraphNum(firstParaFramePro.ParaNode));
								ResultList.Add(temp);
							}
						}
						// w:lines must be exactly 3; Convert.ToInt32 throws FormatException on a
						// non-numeric value, and nothing here catches it.
						TORSALIOAttribute firstParaFrameDis2 = TORSALIONodeHelper.SearchAttrByAttrName(firstParaFramePro.ParaNode, "w:framePr", "w:lines");
						if (firstParaFrameDis2 == null)
						{
							ResultInfo temp = new ResultInfo("第一段第一個字須放大三倍高度，實際：未設定", -10, TORSALIONodeHelper.getParagraphNum(firstParaFramePro.ParaNode));
							ResultList.Add(temp);
						}
						else
						{
							int valueNumCount = Convert.ToInt32(firstParaFrameDis2.value);
							if (valueNumCount != 3)
							{
								ResultInfo temp = new ResultInfo("第一段第一個字須放大三倍高度，實際：" + valueNumCount.ToString() + "倍高度", -10, TORSALIONodeHelper.getParagraphNum(firstParaFramePro.ParaNode));
								ResultList.Add(temp);
							}
						}
					}
					// Gives the second paragraph's frame the same two checks, keyed by its first
					// character "微"; the two paragraphs are independent, so up to four -10 entries
					// can result.
					ParaSourceData secondParaFramePro = TORSALIONodeHelper.SearchParagraph(rootNode, "微", false);
					if (secondParaFramePro == null)
					{
						ResultInfo temp = new ResultInfo("找不到第二段第一個字【1】", -10, "");
						ResultList.Add(temp);
					}
					else
					{
						TORSALIOAttribute secondParaFrameDis = TORSALIONodeHelper.SearchAttrByAttrName(secondParaFramePro.ParaNode, "w:framePr", "w:hSpace");
						if (secondParaFrameDis == null)
						{
							ResultInfo temp = new ResultInfo("第二段第一個字文字距離應設定為0.2cm，實際：未設定", -10, TORSALIONodeHelper.getParagraphNum(secondParaFramePro.ParaNode));
							ResultList.Add(temp);
						}
						else
						{
							double valueNumCount = (Convert.ToDouble(secondParaFrameDis.value) / 567);
							if (Math.Abs(valueNumCount - 0.2) > 0.02)
							{
								ResultInfo temp = new ResultInfo("第二段第一個字文字距離應設定為0.2cm，實際：" + Math.Round(valueNumCount, 2).ToString() + "cm", -10, TORSALIONodeHelper.getParagraphNum(secondParaFramePro.ParaNode));
								ResultList.Add(temp);
							}
						}
						TORSALIOAttribute secondParaFrameDis2 = TORSALIONodeHelper.SearchAttrByAttrName(secondParaFramePro.ParaNode, "w:framePr", "w:lines");
						if (secondParaFrameDis2 == null)
						{
							ResultInfo temp = new ResultInfo("第二段第一個字須放大三倍高度，實際：未設定", -10, TORSALIONodeHelper.getParagraphNum(secondParaFramePro.ParaNode));
							ResultList.Add(temp);
						}
						else
						{
							int valueNumCount = Convert.ToInt32(secondParaFrameDis2.value);
							if (valueNumCount != 3)
							{
								ResultInfo temp = new ResultInfo("第二段第一個字須放大三倍高度，實際：" + valueNumCount.ToString() + "倍高度", -10, TORSALIONodeHelper.getParagraphNum(secondParaFramePro.ParaNode));
								ResultList.Add(temp);
							}
						}
					}
					return ResultList;
				case "q06c03-12":
					// Sets the indentation of the four bullet paragraphs with "leftchars=2" and
					// "hanging=1" in the helper's spec syntax, at -5 each.
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●1997年10月17日，德國Jabadoo Communications公司的Ralf Huskes先生發現微軟 IE 4.0版中的JavaScript存有安全漏洞，當使用者瀏覽含有「惡意」的網站時會遭到網站伺服器操作員存取已知名稱的文字、HTML及影像檔。微軟已緊急推出軟體補強以修正此一問題，相關文件可以查詢微軟 Fix Now Available for \"Freiburg\" Text─Viewing Issue一文。在未安裝該份軟體補強之前，微軟 IE 4.0的使用者被建議取消Active Scripting的功能使用，除非對瀏覽的網站具有相當程度的信任。", -5, "leftchars=2", "hanging=1"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●1997年9月8日，MIT的Tim Macinta先生指出，微軟 IE中的Java配置有缺陷，此一缺陷將導致惡意網站的操作員直接摧毀使用者硬碟上的資料。微軟 IE 3.0及4.0的使用者只要是自微軟下載Java（SDK 2.0 beta），並使用於Windows 95或NT的平台均會受到威脅；Macintosh與Windows 3.1的使用者則不受影響。", -5, "leftchars=2", "hanging=1"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●1997年8月28日，法國的Fernand Portela先生宣稱Netscape Communicator for Windows 95/NT 4.03版以前的軟體出現兩個JavaScript的嚴重缺陷，當使用者配置Netscape記憶電子郵件POP所需的密碼時，惡意的網站伺服器操作員即可劫取該密碼。是項安全漏洞已經告知Netscape並被立刻修正。", -5, "leftchars=2", "hanging=1"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "●1997年8月7日，Ben Mesander先生證實了微軟IE的Java安全漏洞。該漏洞可以讓網站伺服器的操作員用以竊取使用者的檔案，即使使用者有防火牆的安全防護亦不能倖免。這一個問題波及微軟IE 3.0與4.0的版本，Macintosh不受影響；Netscape瀏覽器如果設置HTTP Proxy Server也會受到影響。使用者可以取消Java的方式加以防堵。", -5, "leftchars=2", "hanging=1"));
					return ResultList;
				case "q06c03-13":
					// The three closing paragraphs each need "firstline=2".
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在短短不到半年時間之內，微軟與Netscape的瀏覽器就走樣了這麼多次，所影響的平台從Windows 95/NT到Unix，即使有防火牆的屏障也不能免疫，這樣的瀏覽器叫人如何能夠放心？難道這種其況的發生，與兩家公司拼命釋出新版軟體有關？", -5, "firstline=2"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "在過去6個月中並沒有Cookie的安全漏洞新聞，頻頻出現的反而是Java與JavaScript的問題，看來喝「爪哇」牌咖啡（Java）雖然是跟著流行走，卻一樣沒法令人安心。雖然Cookie的安全威脅大致已經事過境遷，但其發生的原因仍然值得我們回顧。話說電子商務一直是微軟無法忘情的賺錢好地方，雖然其他廠商如IBM與HP併購的Veri Fone動作頻頻，微軟仍力拱自己的「Merchant Server」軟體，企圖在這個市場上分得一杯羹，而Cookie就扮演了重要的角色。這一塊小Cookie約佔4K的檔案大小，由伺服器產生並儲存在使用者的PC上，當使用者使用提供Cookie功能的瀏覽器瀏覽網站時，Merchant Server就會賦予一個「Shopper ID」，並更新使用者的Cookie資訊內容。如果網站容許使用者自行訂定自己的喜好，例如新聞論壇的項目，那麼這些喜好的資訊也會儲存到cookie.txt（或cookies.txt）檔案內。當下一次使用者再度光臨該網站時，伺服器藉著Cookie檔的資訊紀錄，就可以知道使用者是誰、其設定為何，甚至最後使用者的使用環境等。", -5, "firstline=2"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkParagraphFormat(rootNode, "Cookie的原始構想其實並不差，對使用者而言確實也很方便，但是問題在誰曉得伺服器會給使用者什麼樣的Cookie呢？舉例來說，一個駭客網站就可以輕而易舉地將電腦病毒送給吃Cookie的使用者。對於這種安全漏洞，連著名的電腦雜誌公司ZDNet也不禁手癢，推出了CookieMaster軟體以協助網友們拒吃餅乾。", -5, "firstline=2"));
					return ResultList;
				case "q06c03-14":
					// Finds the fourth paragraph by its fragments; if it is absent the case stops
					// with -10, because every later check reports against this paragraph.
					TORSALIONode paraNode = TORSALIONodeHelper.SearchParagraph(rootNode, new string[]
					{
						"在過去6個月中並沒有Cookie的安全漏洞新聞",
						"，頻頻出現的反而是Java與JavaScript的問題",
						"，看來喝「爪哇」牌咖啡（Java）雖然是跟著流行走",
						"，卻一樣沒法令人安心。雖然Cookie",
						"的安全威脅大致已經事過境遷，但其發生的原",
						"因仍然值得我們回顧。話說電子商務一直是微軟無法",
						"忘情的賺錢好地方，雖然其他廠商如IBM與HP併購",
						"的Veri Fone動作頻頻，微軟仍力拱自己",
						"的「Merchant Server」軟體，企圖在這個市場",
						"上分得一杯羹，而Cookie就扮演了重要的角色。",
						"這一塊小Cookie約佔4K的檔案大小，由伺",
						"服器產生並儲存在使用者的PC上，",
						"當使用者使用提供Cookie功能的瀏覽器",
						"瀏覽網站時，Merchant Server就會賦予",
						"一個「Shopper ID」，並更新使用者的Cookie資訊內容",
						"。如果網站容許使用者自行訂定自己的喜好",
						"，例如新聞論壇的項目，那麼這些喜好的",
						"資訊也會儲存到cookie.txt（或cookies.txt）檔案內",
						"。當下一次使用者再度光臨該網站時",
						"，伺服器藉著Cookie檔的資訊紀錄，",
						"就可以知道使用者是誰、其設定為何，",
						"甚至最後使用者的使用環境等。"});
					if (paraNode == null)
					{
						ResultInfo temp = new ResultInfo("找不到第四段", -10, "");
						ResultList.Add(temp);
						return ResultList;
					}
					
					// Searches anywhere under the root for a w:cols element with w:num="2", so the
					// match is not tied to this paragraph's own section.
					TORSALIONode columnNode = TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:cols", "w:num", "2");
					if (columnNode == null)
					{
						ResultInfo temp = new ResultInfo("第四段未分成兩欄", -10, TORSALIONodeHelper.getParagraphNum(paraNode));
						ResultList.Add(temp);
					}
					else
					{
						// Shading is checked only when two columns were found, so a document
						// without columns gets the column deduction but no shading one.
						if (TORSALIONodeHelper.SearchNodeByName(paraNode, "w:shd") == null)
						{
							ResultInfo temp = new ResultInfo("【在過去6個月中並沒有Cookie的安全漏洞新聞...】段落格式不正確，未設定網底", -5, TORSALIONodeHelper.getParagraphNum(paraNode));
							ResultList.Add(temp);
						}
						
						TORSALIOAttribute colSpaceAttribute = columnNode.attributes.Find(columnNode.ByAttrName("w:space"));
						if (colSpaceAttribute == null)
						{
							ResultInfo temp = new ResultInfo("第四段未分成兩欄或欄間距不是1.5公分", -10, TORSALIONodeHelper.getParagraphNum(paraNode));
							ResultList.Add(temp);
						}
						else
						{
							// w:space is in twips, and 850 is about 1.5 cm (1.5 × 567 ≈ 850), so
							// values from 840 to 860 pass. A non-integer value makes
							// Convert.ToInt32 throw.
							if (Math.Abs(Convert.ToInt32(colSpaceAttribute.value) - 850) > 10)
							{
								ResultInfo temp = new ResultInfo("第四段未分成兩欄或欄間距不是1.5公分", -10, TORSALIONodeHelper.getParagraphNum(paraNode));
								ResultList.Add(temp);
							}
							
							// Searches for the separator line on its own, so it may come from any
							// w:cols element with w:sep="1", not only the two-column one.
							if (TORSALIONodeHelper.SearchNodeByAttrVal(rootNode, "w:cols", "w:sep", "1") == null)
							{
								ResultInfo temp = new ResultInfo("第四段分欄應設定分隔線", -10, TORSALIONodeHelper.getParagraphNum(paraNode));
								ResultList.Add(temp);
							}
						}
					}
					return ResultList;
				case "q06c03-15":
					// Only the presence of a table gates this case, which stops with -10 when none
					// exists.
					TORSALIONode tableNode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
					if (tableNode2 == null)
					{
						ResultInfo temp = new ResultInfo("找不到段落", -10, "");
						ResultList.Add(temp);
						return ResultList;
					}
					bool hasSpecial = false;
					// Reads the styles part directly from disk. hasSpecial becomes true when the
					// default paragraph properties set w:spacing w:line="360", which blank lines
					// then inherit without declaring it.
					TORSALIONode styleNode = TORSALIONodeHelper.getNode(TORSALIONodeHelper.filePath + "\\word\\styles.xml", "w:styles");
					if (styleNode != null)
					{
						TORSALIONode pPrDefault = TORSALIONodeHelper.SearchNodeByName(styleNode, "w:pPrDefault");
						if (pPrDefault != null)
							if (TORSALIONodeHelper.SearchNodeByAttrVal(pPrDefault, "w:spacing", "w:line", "360") != null)
								hasSpecial = true;
					}
					List<TORSALIONode> colorParagraphs2 = new List<TORSALIONode>();
					for (int index = 0; index < rootNode.subnodes.Count; index++)
					{
						if (rootNode.subnodes[index].name == "w:p")
						{
							colorParagraphs2.Add(rootNode.subnodes[index]);
						}
					}
					// Only indexes 1 through Count-3 load both neighbours; everywhere else prev
					// and curr stay empty, so that paragraph cannot be flagged.
					for (int index = 0; index < colorParagraphs2.Count; index++)
					{
						string prev = "";
						string curr = "";
						if (index > 0 && index < colorParagraphs2.Count - 2)
						{
							prev = TORSALIONodeHelper.getNodeText(colorParagraphs2[index - 1]).Trim();
							curr = TORSALIONodeHelper.getNodeText(colorParagraphs2[index + 1]).Trim();
						}
						// Treats a paragraph as a spacer when its trimmed text is empty and both
						// neighbours hold text.
						if (TORSALIONodeHelper.getNodeText(colorParagraphs2[index]).Trim() == "" && prev != "" && curr != "")
						{
							// w:line="360" is 360 twentieths of a point, the 18 points named in
							// the message.
							if (TORSALIONodeHelper.SearchNodeByAttrVal(colorParagraphs2[index], "w:spacing", "w:line", "360") == null)
							{
								// A spacer without its own 360 value is flagged if it declares
								// some other line value or if the document default is not 360. A
								// spacer with no w:spacing in a document whose default is 360
								// therefore passes by inheritance.
								if (TORSALIONodeHelper.SearchAttrByAttrName(colorParagraphs2[index], "w:spacing", "w:line") != null || !hasSpecial)
								{
									ResultInfo temp = new ResultInfo("找到段落與段落之間未以18點的空白列間隔", -10, TORSALIONodeHelper.getParagraphNum(colorParagraphs2[index]));
									ResultList.Add(temp);
								}
							}
						}
					}
					return ResultList;
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks the image's wrap position, size and offset, then its border line.
		/// </summary>
		static List<ResultInfo> q06c04(string scriptId, TORSALIONode rootNode)
		{
			List<ResultInfo> ResultList = new List<ResultInfo>();
			switch (scriptId.ToLower())
			{
				case "q06c04-01":
					// These fragments locate the second paragraph, beside which the image must be
					// wrapped.
					string[] markStrer = new string[] {
						"軟與Netscape兩大瀏覽器公司，到目前為止", 
						"不斷地在功能上相互較勁，新版出得快到令人眼花撩亂；",
						"對於不斷地製造瀏覽器的安全漏洞，兩家公司也有志",
						"一同不遑多讓。貝爾實驗室（Bell Lab）的科學家Vinod Anupam",
						"先生愷切地指出，「只是應急地修正安全的漏洞是不夠的",
						"，瀏覽器的開發必需做全盤瞭解，而不是像救火隊到處防堵。」",
						"至於最近一年發生的瀏覽器安全漏洞到底有哪些？且看",
						"「WWW Browser Security & Privacy Flaws」所做的大公開。"};
					// All five results are appended unconditionally, each a single ResultInfo from
					// a helper given -10 as its penalty.
					ResultList.Add(TORSALIONodeHelper.checkParagraphImagePosition(rootNode, markStrer, "圖形未以「文繞圖」方式插入第二段右上側", -10));
					// Expects a width of 7 and a height of 5 on a vertical page, in the helper's
					// unit.
					ResultList.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Width, 7, -10));
					ResultList.Add(TORSALIONodeHelper.checkImageSize(rootNode, PageDirection.Vertical, SizeType.Height, 5, -10));
					// Each string is one accepted horizontal placement: either an alignment
					// against a reference ("align:margin:right") or a low:high offset range
					// against a reference frame. The helper compares the image's actual position
					// with this list.
					ResultList.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionH, -10, new string[]
					{
						"position:align:margin:right",
						"position:align:column:right",
						"position:posOffset:margin:11.6:12.2",
						"position:posOffset:page:14.6:15.2",
						"position:posOffset:column:9.6:10.2",
						"position:posOffset:character:9.6:10.2",
						"position:posOffset:leftMargin:9.6:10.2",
						"position:posOffset:leftMargin:14.6:15.2",
						"position:posOffset:rightMargin:-3.4:-2.8",
						"position:posOffset:insideMargin:14.6:15.2",
						"position:posOffset:outsideMargin:-3.4:-2.8"
					}));
					// Accepted vertical placements are given only as offset ranges, with no
					// alignment entries.
					ResultList.Add(TORSALIONodeHelper.checkImagePosition(rootNode, PositionType.PositionV, -10, new string[]
					{
						"position:posOffset:margin:6.55:6.75",
						"position:posOffset:page:9.55:9.75",
						"position:posOffset:paragraph:0.2:0.4",
						"position:posOffset:line:0.2:0.4",
						"position:posOffset:topMargin:9.55:9.75",
						"position:posOffset:bottomMargin:-17.15:-16.95",
						"position:posOffset:insideMargin:9.55:9.75",
						"position:posOffset:outsideMargin:9.55:9.75"
					}));
					return ResultList;
				case "q06c04-02":
					// Uses the first w:drawing anywhere under the root and ignores any others.
					TORSALIONode titleNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:drawing");
					if (titleNode == null)
					{
						ResultInfo temp = new ResultInfo("找不到圖片", -5, "");
						ResultList.Add(temp);
						return ResultList;
					}
					// Treats an a:solidFill anywhere inside the drawing as a set border; without
					// one the case stops with -5 at the location from getPicture.
					if (TORSALIONodeHelper.SearchNodeByName(titleNode, "a:solidFill") == null)
					{
						ResultInfo temp = new ResultInfo("圖片未設定框線", -5, TORSALIONodeHelper.getPicture());
						ResultList.Add(temp);
						return ResultList;
					}
					else
					{
						// In DrawingML, a:prstDash val="solid" marks a solid line and the a:ln
						// width is in EMU, where 38100 EMU is 3 points at 12700 EMU per point.
						// Both checks run, so there can be up to two -5 entries.
						if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "a:prstDash", "val", "solid") == null)
						{
							ResultInfo temp = new ResultInfo("圖片框線應設定為實線", -5, TORSALIONodeHelper.getPicture());
							ResultList.Add(temp);
						}
						if (TORSALIONodeHelper.SearchNodeByAttrVal(titleNode, "a:ln", "w", "38100") == null)
						{
							ResultInfo temp = new ResultInfo("圖片框線寬度應設定為3點粗細的外框", -5, TORSALIONodeHelper.getPicture());
							ResultList.Add(temp);
						}
						return ResultList;
					}
			}
			return ResultList;
		}
		
		/// <summary>
		/// Runs all checks on the first w:tbl under the root: position, grid, cell fonts, merging
		/// and shading, row and cell counts, and cell text.
		/// </summary>
		static List<ResultInfo> q06c05(string scriptId, TORSALIONode rootNode)
		{
			List<ResultInfo> ResultList = new List<ResultInfo>();
			switch (scriptId.ToLower())
			{
				case "q06c05-01":
					TORSALIONode tableNode = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
					if (tableNode == null)
					{
						ResultInfo temp = new ResultInfo("找不到表格", -10, "");
						ResultList.Add(temp);
						return ResultList;
					}
					// The table must come directly before the paragraph containing "原始構想其實並不差",
					// with blank sibling paragraphs in between skipped.
					TORSALIONode tablePosition = TORSALIONodeHelper.NextSibling(tableNode, "w:p");
					// Steps over empty next siblings; reaching null means no text paragraph
					// follows the table, which is reported once and ends the case.
					while (TORSALIONodeHelper.getNodeText(tablePosition).Trim() == "")
					{
						tablePosition = TORSALIONodeHelper.NextSibling(tablePosition, "w:p");
						if (tablePosition == null)
						{
							ResultInfo temp = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tableNode));
							ResultList.Add(temp);
							return ResultList;
						}
					}
					if (!TORSALIONodeHelper.getNodeText(tablePosition).Contains("原始構想其實並不差"))
					{
						ResultInfo temp = new ResultInfo("表格所在位置錯誤", -10, TORSALIONodeHelper.getTableNum(tableNode));
						ResultList.Add(temp);
					}
					TORSALIONode tableSetupNode = TORSALIONodeHelper.SearchNodeByName(tableNode, "w:tblGrid");
					if (tableSetupNode == null)
					{
						ResultInfo temp = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tableNode));
						ResultList.Add(temp);
					}
					else
					{
						// The grid must define exactly 4 columns, or the case stops after one -10.
						List<TORSALIONode> pageWidth = TORSALIONodeHelper.SearchNodesByName(tableSetupNode, "w:gridCol");
						if (pageWidth.Count != 4)
						{
							ResultInfo temp = new ResultInfo("表格欄或列錯誤", -10, TORSALIONodeHelper.getTableNum(tableNode));
							ResultList.Add(temp);
							return ResultList;
						}
						float sum = 0;
						for (int index = 0; index < pageWidth.Count; index++)
						{
							// Every grid column needs a w:w width, and the first one missing ends
							// the case.
							TORSALIOAttribute width = pageWidth[index].attributes.Find(pageWidth[index].ByAttrName("w:w"));
							if (width == null)
							{
								ResultInfo temp = new ResultInfo("表格未設定寬度", -10, TORSALIONodeHelper.getTableNum(tableNode));
								ResultList.Add(temp);
								return ResultList;
							}
							else
							{
								sum += Convert.ToInt32(width.value);
							}
						}
						// Delegates the overall size check to checkTable with the spec
						// "cm=15.1;1".
						TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTable(tableNode, -10, "cm=15.1;1"));
					}
					return ResultList;
				// Checks fonts cell by cell.
				case "q06c05-02":
					TORSALIONode tableNode2 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
					if (tableNode2 == null)
					{
						ResultList.Add(new ResultInfo("找不到表格", -10, ""));
					}
					else
					{
						List<TORSALIONode> tableRow = TORSALIONodeHelper.SearchNodesByName(tableNode2, "w:tr");
						// Rows and columns are 1-based to match getTableCell. The column count
						// comes from the w:tc cells in each row, so a row with merged cells is
						// checked over fewer columns.
						for (int i = 1; i <= tableRow.Count; i++)
						{
							List<TORSALIONode> tableCol = TORSALIONodeHelper.SearchNodesByName(tableRow[i - 1], "w:tc");
							for (int j = 1; j <= tableCol.Count; j++)
							{
								TORSALIONode tableCell = TORSALIONodeHelper.getTableCell(tableNode2, i, j);
								// East Asian fonts alternate like a checkerboard: cells whose row
								// and column have the same parity, such as (1,1), (2,2) and (1,3),
								// expect 標楷體, and the others, such as (1,2) or (2,1), expect
								// 新細明體&細明體. A wrong cell costs -10 only when NewCheckFont also
								// reports a problem.
								if (i % 2 == 1)
								{
									if (j % 2 == 1)
									{
										if (!TORSALIONodeHelper.CheckFont(tableCell, "w:eastAsia", "標楷體", 12))
										{
											if (TORSALIONodeHelper.NewCheckFont(tableCell, "w:eastAsia", "標楷體", 12).Length > 0)
											{
												ResultInfo temp = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字型應為：標楷體", -10, TORSALIONodeHelper.getTableNum(tableCell));
												ResultList.Add(temp);
											}
										}
									}
									else
									{
										if (!TORSALIONodeHelper.CheckFont(tableCell, "w:eastAsia", "新細明體&細明體", 12))
										{
											if (TORSALIONodeHelper.NewCheckFont(tableCell, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
											{
												ResultInfo temp = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字型應為：新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(tableCell));
												ResultList.Add(temp);
											}
										}
									}
								}
								else
								{
									if (j % 2 == 1)
									{
										if (!TORSALIONodeHelper.CheckFont(tableCell, "w:eastAsia", "新細明體&細明體", 12))
										{
											if (TORSALIONodeHelper.NewCheckFont(tableCell, "w:eastAsia", "新細明體&細明體", 12).Length > 0)
											{
												ResultInfo temp = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字型應為：新細明體或細明體", -10, TORSALIONodeHelper.getTableNum(tableCell));
												ResultList.Add(temp);
											}
										}
									}
									else
									{
										if (!TORSALIONodeHelper.CheckFont(tableCell, "w:eastAsia", "標楷體", 12))
										{
											if (TORSALIONodeHelper.NewCheckFont(tableCell, "w:eastAsia", "標楷體", 12).Length > 0)
											{
												ResultInfo temp = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄中文字型應為：標楷體", -10, TORSALIONodeHelper.getTableNum(tableCell));
												ResultList.Add(temp);
											}
										}
									}
								}
								// Every cell, whatever its position, also needs the Latin font at
								// size 12; any false flag from CheckRunOneFont triggers the
								// NewCheckFont confirmation.
								FontError resultData11 = TORSALIONodeHelper.CheckRunOneFont(tableCell, "w:ascii", "Arial", 12);
								if (!resultData11.IsChineseFontCorrect || !resultData11.IsEnglishFontCorrect || !resultData11.IsFontSizeCorrent)
								{
									if (TORSALIONodeHelper.NewCheckFont(tableCell, "w:ascii", "Arial", 12).Length > 0)
									{
										ResultInfo temp = new ResultInfo("儲存格第" + i.ToString() + "列第" + j.ToString() + "欄英文字型應為：Arial", -10, TORSALIONodeHelper.getTableNum(tableCell));
										ResultList.Add(temp);
									}
								}
							}
						}
					}
					return ResultList;
				case "q06c05-03":
					TORSALIONode tableNode3 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
					if (tableNode3 == null)
					{
						ResultInfo temp = new ResultInfo("找不到表格", -10, "");
						ResultList.Add(temp);
						return ResultList;
					}
					// Rows 1 to 4 have a label cell and a content cell with "gridspan=3", and row
					// 5 has four single cells. Shading switches between the label and content
					// column from row to row, and each text cell must be left-aligned with the
					// given text. Cell (5,4) is checked only for merge, span, shading and diagonal
					// borders.
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 1, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=檔案名稱：,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 1, 2, -10, "novmerge", "gridspan=3", "noshd", "notl2br", "notr2bl", "paragraph=學員基本資料檔,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 2, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=別名：,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 2, 2, -10, "novmerge", "gridspan=3", "shd", "notl2br", "notr2bl", "paragraph=學籍檔,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 3, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=組成：,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 3, 2, -10, "novmerge", "gridspan=3", "noshd", "notl2br", "notr2bl", "paragraph=學號+姓名+班別+學業成績+群育成績+德育成績,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 4, 1, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=組織：,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 4, 2, -10, "novmerge", "gridspan=3", "shd", "notl2br", "notr2bl", "paragraph=按學號遞增順序排列,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 5, 1, -10, "novmerge", "nogridspan", "shd", "notl2br", "notr2bl", "paragraph=說明：,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 5, 2, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=（無）,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 5, 3, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl", "paragraph=備註：,jc~left"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode3, 5, 4, -10, "novmerge", "nogridspan", "noshd", "notl2br", "notr2bl"));
					return ResultList;
				case "q06c05-04":
					TORSALIONode tableNode4 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
					if (tableNode4 == null)
					{
						ResultInfo temp = new ResultInfo("找不到表格", -10, "");
						ResultList.Add(temp);
						return ResultList;
					}
					// Expects 5 rows and 12 cells in all: four rows of two cells plus one row of
					// four, so 4 × 2 + 4 = 12.
					List<TORSALIONode> tableRow2 = TORSALIONodeHelper.SearchNodesByName(tableNode4, "w:tr");
					if (tableRow2.Count != 5)
					{
						ResultInfo temp = new ResultInfo("表格列數不正確，應為：5列，實際：" + tableRow2.Count.ToString() + "列", -10, TORSALIONodeHelper.getTableNum(tableNode4));
						ResultList.Add(temp);
					}
					List<TORSALIONode> tableCell2 = TORSALIONodeHelper.SearchNodesByName(tableNode4, "w:tc");
					if (tableCell2.Count != 12)
					{
						ResultInfo temp = new ResultInfo("表格欄數不正確", -10, TORSALIONodeHelper.getTableNum(tableNode4));
						ResultList.Add(temp);
					}
					return ResultList;
				case "q06c05-05":
					TORSALIONode tableNode5 = TORSALIONodeHelper.SearchNodeByName(rootNode, "w:tbl");
					if (tableNode5 == null)
					{
						// A missing table costs -216, which is the 72 characters named in the
						// message at -3 each.
						ResultInfo temp = new ResultInfo("找不到表格，遺失72個字", -216, "");
						ResultList.Add(temp);
						return ResultList;
					}
					// Runs text-only checks on eleven cells; cell (5,4) has no text check here.
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 1, 1, -10, "text=檔案名稱："));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 1, 2, -10, "text=學員基本資料檔"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 2, 1, -10, "text=別名："));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 2, 2, -10, "text=學籍檔"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 3, 1, -10, "text=組成："));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 3, 2, -10, "text=學號+姓名+班別+學業成績+群育成績+德育成績"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 4, 1, -10, "text=組織："));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 4, 2, -10, "text=按學號遞增順序排列"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 5, 1, -10, "text=說明："));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 5, 2, -10, "text=（無）"));
					TORSALIONodeHelper.mergeResultList(ResultList, TORSALIONodeHelper.checkTableCell(tableNode5, 5, 3, -10, "text=備註："));
					return ResultList;
			}
			return ResultList;
		}
	}
}
