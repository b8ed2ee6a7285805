/*
 * Grades a word-processing document that should hold a multi-year sales report table. Check picks
 * one private rule method from a question ID, and each rule method returns its own list of
 * ResultInfo findings, using negative scores; an empty list means the rule passed. Every rule
 * reads the WordprocessingML tree through TORSALIONodeHelper, finding the first table (w:tbl), its
 * rows (w:tr) and cells (w:tc), then comparing cell text, paragraph properties or borders against
 * fixed expected values. Rules share no state, so they can run in any order and any number of
 * times.
 */
using System;
using System.Collections.Generic;
using System.Web;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules.Check6
{
	/// <summary>
	/// Description of Check_W61.
	/// </summary>
	public class Check_W61
	{
		/// <summary>
		/// Entry point: sends StartNode to the rule named by StepDetailQuestionID and returns that
		/// rule's findings. An ID with no matching case returns a new empty list, which reads the
		/// same as a passed check. A null ID throws when ToLower is called on it.
		/// </summary>
		public static List<ResultInfo> Check(string StepDetailQuestionID, TORSALIONode StartNode)
		{
			List<ResultInfo> ResultList = new List<ResultInfo>();
			
			// IDs are lowercased before matching, so "D6101_02" and "d6101_02" select the same
			// rule.
			switch (StepDetailQuestionID.ToLower())
			{
				case "d6101_02":
					ResultList = d6101_02(StartNode);
					break;
				case "d6101_03":
					ResultList = d6101_03(StartNode);
					break;
				case "d6101_04":
					ResultList = d6101_04(StartNode);
					break;
				case "d6101_05":
					ResultList = d6101_05(StartNode);
					break;
				case "d6101_06":
					ResultList = d6101_06(StartNode);
					break;
				case "d6101_07":
					ResultList = d6101_07(StartNode);
					break;
				case "d6101_08":
					ResultList = d6101_08(StartNode);
					break;
				case "d6101_09":
					ResultList = d6101_09(StartNode);
					break;
				case "d6101_10":
					ResultList = d6101_10(StartNode);
					break;
				case "d6101_11":
					ResultList = d6101_11(StartNode);
					break;
				case "d6101_13":
					ResultList = d6101_13(StartNode);
					break;
				case "d6101_14":
					ResultList = d6101_14(StartNode);
					break;
				case "d6101_15":
					ResultList = d6101_15(StartNode);
					break;
				// Unknown IDs fall through here and leave ResultList as the empty list created
				// above.
				default:
					break;
			}
			
			return ResultList;
		}
		
		
		#region d6101
		
		/// <summary>
		/// Checks that the header row names the three yearly transaction columns labelled 90, 91
		/// and 92. It looks only at the first five rows and, within them, at header cells from the
		/// third column on. Any such cell without one of the three labels is reported, and each
		/// label that never appears adds its own -50 finding.
		/// </summary>
		private static List<ResultInfo> d6101_02(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			// Both a non-empty StartNode and at least one w:tbl are required; without them the
			// rule adds a single "no document or table" finding and checks nothing else.
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				// Rows are gathered from the whole StartNode tree, not only from the table held in
				// N.
				var N2= TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");	
				bool Exist90 = false;
				bool Exist91 = false;
				bool Exist92 = false;
				for(int i=0;i<N2.Count;i++){
					// Only rows at indices 0 to 4 are examined, so a header placed at the sixth
					// row or later is never seen and all three labels are reported missing.
					if (i > 4) {
						break;
					}
					// Once all three labels have been seen, the remaining rows are skipped.
					if (Exist90 && Exist91 && Exist92) {
						break;
					}
					var N3 = TORSALIONodeHelper.SearchNodesByName(N2[i], "w:tc");
					string tmp = TORSALIONodeHelper.getNodeText(N2[i]).Replace(" ","");
					// Rows with five or fewer cells, such as a merged title row, are ignored.
					if (N3.Count > 4) {
						
						
						// Cell scanning starts at index 2, skipping the name and customer columns
						// of the header.
						for (int j = 2; j < N3.Count; j++) {							
							string TextValue = TORSALIONodeHelper.getNodeText(N3[j]).Replace(" ","");
							// A cell counts only when it contains the word for transaction and its
							// row's text also contains the name label, which restricts the check
							// to the header row. Row text is taken from the whole row, so the name
							// label can be in any cell.
							if (TextValue.Contains("交易") && tmp.Contains("姓名")) {
								// A transaction heading without any of the three year numbers is
								// reported with its 1-based row and column, for example
								// "table=1_2_6" for the sixth cell of the second row.
								if (!TextValue.Contains("90") && 
								    !TextValue.Contains("91") &&
								    !TextValue.Contains("92")) {
									ResultInfo R = new ResultInfo("第"+(i+1)+"列 第"+(j+1)+"欄 內容 為非近三年",-50,"table="+"1_"+(i+1)+"_"+(j+1)+"");
									ResultList.Add(R);
								} else if (TextValue.Contains("90")) {
									Exist90 = true;
								} else if (TextValue.Contains("91")) {
									Exist91 = true;
								} else if (TextValue.Contains("92")) {
									Exist92 = true;
								}
							}
						}
					}
				}
				// Each year label still unseen after the scan adds its own finding, so a table
				// with no header at all yields three findings.
				if (!Exist90) {
					ResultInfo R = new ResultInfo("找不到90年交易",-50,"");
					ResultList.Add(R);
				}
				if (!Exist91) {
					ResultInfo R = new ResultInfo("找不到91年交易",-50,"");
					ResultList.Add(R);
				}
				if (!Exist92) {
					ResultInfo R = new ResultInfo("找不到92年交易",-50,"");
					ResultList.Add(R);
				}
			}
			else
			{
				// Fallback used when there is no document content or no table.
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-50,"");
				ResultList.Add(R);				
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks that every expected yearly amount appears somewhere in the table. Each cell's
		/// text, with spaces and commas removed, is matched against a working list of expected
		/// numbers, and a matched number is taken off the list. Whatever remains is reported
		/// together in one finding.
		/// </summary>
		private static List<ResultInfo> d6101_03(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				// The expected amounts are written without thousands separators because cell text
				// has its commas stripped before comparison. Some values occur more than once, and
				// each occurrence must be matched by a separate cell.
				var serv_code = new List<string>() { "19646570", "19691020", "25355560", "3991550", "10081750", "29893350", "4461940", "2110080", "19472240", "6600330", "1985940", "13139910",
"5703500", "4020500", "28783200", "39523200", "30427920", "4264120", "3165120", "15761460", "1324300", "1791700", "6069150", "3209080", "5055400", "13711590", "18962480", "44678720", "7732950",
"11085780", "15489720", "38605820", "8353450", "5925600", "1758400", "2945320", "4571840", "40001230", "1577070", "3348840", "20999490", "51987850", "2395820", "3165120", "8831840", "19186600", "9939450",
"16314960", "4796650", "11373500", "57249272", "43395730", "83874100", "9069500", "10144750", "7433280", "2132060", "4769660", "29740410", "37804800", "65084400", "31675170", "4144280", "3240640", "1683000",
"16225320", "1753310", "6538200", "8845800", "17043100", "3396440", "2025400", "3560400", "7441140", "43280100", "32983740", "5719850", "5349500", "1878300", "2063820", "2122230", "14368740", "3037200", "3497750",
"4197300", "26000060", "26755300", "4461940", "2483740", "63578650", "30996950", "31361620", "15481320", "2648600", "1246400", "1698220", "2025400", "12388800", "4308080", "3121160", "9870900", "3956000", "3956000",
"5218190", "5095750", "12108250", "21975720", "39927140", "100846900", "194700", "35372990", "89344150", "14830040", "3076800", "4692120", "6884340", "13128120", "34987700", "7013520", "18207450", "15021420", "20131800",
"3153720", "1654950", "4224990", "25141320", "2395820", "3494820", "1884540", "13763120", "9677250", "6732000", "20968580", "26624430", "20751240", "33604620", "12395710", "27194960", "4220160", "3165120", "12908100",
"19741800", "1651480", "28783200", "27924000", "42808480", "43978900", "20473470", "29864970", "3333150", "9464500", "13843990", "26205600", "21909600", "3236880", "4692120", "4999800" };
				// Every row and every cell of the tree is visited, including header and total
				// rows, so a match in any cell counts.
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				for(int i=0;i<ListN.Count;i++){
					var ListN2 = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
					for(int j=0;j<ListN2.Count;j++){	
						// "19,646,570" becomes "19646570" here and then equals the list entry
						// exactly; partial matches inside longer text do not count.
						string TextValue = TORSALIONodeHelper.getNodeText(ListN2[j]).Replace(" ","").Replace(",","");
						// Only the first equal entry is removed and the loop stops, so one cell
						// can account for just one occurrence of a repeated value; if a number is
						// listed twice and appears in one cell, one copy stays and is reported.
						for(int x=0;x<serv_code.Count;x++){	
							if(serv_code[x]==TextValue ){
								serv_code.RemoveAt(x);
								break;
							}
						}
					}
				}
				// The unmatched values are joined with "、"; the first value gets no separator, so
				// the entries A, B give "A、B".
				string Data="";
				for(int i=0;i<serv_code.Count;i++){	
					Data+=Data==""?serv_code[i]:"、"+serv_code[i];
				}
				// A single -50 finding covers all missing amounts, however many there are.
				if(Data!="")	{
					ResultInfo R2 = new ResultInfo("年度「交易」錯誤，找不到："+Data+" 等交易",-50,"");
					ResultList.Add(R2);
				}
				
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-50,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Reports rows that repeat an earlier salesperson and customer pair, since each pair
		/// should be summed into one row. Rows with more than four cells contribute a key made of
		/// the first two cell texts, with spaces removed. The first row using a key is remembered,
		/// and each later row with the same key adds one finding.
		/// </summary>
		private static List<ResultInfo> d6101_04(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				var List1 = new List<string>();
				for(int i=0;i<ListN.Count;i++){
					var ListN2 = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
					if (ListN2.Count > 4) {
						string N1 = TORSALIONodeHelper.getNodeText(ListN2[0]).Replace(" ","");
						string N2 = TORSALIONodeHelper.getNodeText(ListN2[1]).Replace(" ","");
						// The ":" joins the two texts into one key, so the name "A" with the
						// customer "B" becomes "A:B".
						var Mix = N1+":"+N2;
						var R = List1.Find((string x) => x==Mix);
						// A pair is stored only when both texts are non-empty. A row with an empty
						// name or customer is neither stored nor reported, because its key can
						// never have been stored earlier.
						if (R == null && N1.Length>0 && N2.Length>0) {
							List1.Add(Mix);
						} else {
							if (R != null) {
								// The finding points at column 0, meaning the whole row rather
								// than one cell.
								ResultInfo R2 = new ResultInfo("第 "+(i+1)+" 列相同的業務姓名及客戶寶號已重複過，需將相同的加總成一筆資料",-50,"table="+"1_"+(i+1)+"_"+"0");
								ResultList.Add(R2);
							}
						}
					}
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-50,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks the order and completeness of the data rows. After the first row whose text
		/// contains the name label, each following row is compared by position with the next entry
		/// of two parallel 66-entry arrays, holding the expected salesperson and the expected
		/// customer. Rows beyond the 66th that have text are counted as extra, and a shortfall is
		/// reported as a count.
		/// </summary>
		private static List<ResultInfo> d6101_05(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				
				// N1 and N2 are read with the same index k, so entry k of N1 and entry k of N2
				// describe the same expected row; changing one array requires the matching change
				// in the other.
				var N1 = new string[] { "甲一文", "甲一文", "甲一文", "甲一文", "乙二武", "乙二武", "乙二武", "乙二武", "丙三春", "丙三春", "丙三春",
"丙三春", "丁四夏", "丁四夏", "丁四夏", "丁四夏", "戊五秋", "戊五秋", "戊五秋", "戊五秋", "己六冬", "己六冬", "己六冬", "庚七山", "庚七山", "庚七山", "庚七山",
"庚七山", "辛八水", "辛八水", "辛八水", "辛八水", "壬九雲", "壬九雲", "壬九雲", "壬九雲", "癸十風", "癸十風", "癸十風", "癸十風", "江百川", "江百川", "江百川", "江百川",
"何千里", "何千里", "何千里", "何千里", "何千里", "孫萬方", "孫萬方", "孫萬方", "孫萬方", "孫萬方", "周亦白", "周亦白", "周亦白", "鄭如意", "鄭如意", "鄭如意",
"鄭如意", "馮若谷", "馮若谷", "馮若谷", "馮若谷", "馮若谷" };
				
				var N2 = new string[] { "九和汽車股份有限公司", "有萬貿易股份有限公司", "羽田機械股份有限公司", "漢寶農畜產企業公司", "中衛聯合開發公司", "善品精機股份有限公司", "菱生精密工業股份有限公司",
"達亞汽車股份有限公司", "東興振業股份有限公司", "洽興金屬工業股份公司", "新寶纖維股份有限公司", "詮讚興業公司", "周家合板股份有限公司", "科隆實業股份有限公司", "現代農牧股份有限公司",
"楓原設計公司", "大喬機械公司", "百容電子股份有限公司", "喬福機械工業股份有限公司", "溪泉電器工廠股份公司", "天源義記機械股份公司", "四維企業(股)公司", "欣中天然氣股份有限公司",
"台灣保谷光學股份有限公司", "東陽實業(股)公司", "科隆實業股份有限公司", "雅企科技(股)", "遠東氣體工業股份公司", "台灣釜屋電機股份有限公司", "正五傑機械股份有限公司",
"永輝興電機工業股份公司", "強安鋼架工程股份有限公司", "太平洋汽門工業股份公司", "長生營造股份有限公司", "國光血清疫苗製造公司", "集上科技股份有限公司", "九華營造工程股份有限公司",
"金興鋼鐵股份有限公司", "國豐電線工廠股份有限公司", "鐶琪塑膠股份有限公司", "金泰成粉廠股份有限公司", "真正精機股份有限公司", "諾貝爾生物有限公司", "豐興鋼鐵(股)公司",
"比力機械工業股份公司", "台灣製罐工業股份有限公司", "家鄉事業股份有限公司", "國豐電線工廠股份有限公司", "鐶琪塑膠股份有限公司", "太平洋汽門工業股份公司", "亞智股份有限公司",
"佳樂電子股份有限公司", "惠亞工程股份有限公司", "豐興鋼鐵(股)公司", "中友開發建設股份有限公司", "原帥電機股份有限公司", "新益機械工廠股份公司", "日南紡織股份有限公司",
"台中精機廠股份有限公司", "台灣航空電子股份公司", "昆信機械工業股份有限公司", "台灣航空電子股份公司", "台灣勝家實業股份有限公司", "永光壓鑄企業公司", "英業達股份有限公司",
"麥柏股份有限公司" };
				int k=0;
				// isD turns true at the header row and stays true, so every later row counts as
				// data.
				bool isD = false;
				var ER_Index = new List<string>();
				for(int i=0;i<ListN.Count;i++){
					if (isD) {
						// While fewer than 66 rows have been consumed, each row is compared with
						// the expected entry at index k.
						if (k<66) {
							var ListN3 = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
							
							// Cell text is compared exactly as returned, without removing spaces,
							// and a missing first or second cell is treated as empty text.
							string N3 = ListN3.Count > 0 ? TORSALIONodeHelper.getNodeText(ListN3[0]) : "";
							string N4 = ListN3.Count > 1 ? TORSALIONodeHelper.getNodeText(ListN3[1]) : "";
							// A row whose first cell is exactly the total label is not reported,
							// but it still uses up an index because k is incremented below.
							if (N3!=N1[k] && N3!="總計金額") {
								ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第1欄【"+N3+"】內容應為："+N1[k],-50,"table="+"1_"+(i+1)+"_"+"1");
								ResultList.Add(R2);
							}
							
							if (N4!=N2[k] && N3!="總計金額") {
								ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第2欄【"+N4+"】內容應為："+N2[k],-50,"table="+"1_"+(i+1)+"_"+"2");
								ResultList.Add(R2);
							}
							// k advances once per row after the header, including blank rows, so a
							// blank row shifts every later comparison by one.
							k++;
						} else {
							// Past 66 rows, any row with text that is not a total row is recorded
							// as extra by its 1-based number.
							string TextValue = TORSALIONodeHelper.getNodeText(ListN[i]).Replace(" ","");
							if (TextValue.Length > 0 && !TextValue.Contains("總計")) {
								ER_Index.Add((i+1).ToString());
							}
						}
					} else 
					{
						// This row only switches on comparison mode; the header row itself is
						// never compared.
						if (TORSALIONodeHelper.getNodeText(ListN[i]).Contains("姓名")) {
							isD = true;	
						}							
					}
				}
				
				// With the header in row 2 and 60 rows after it, k ends at 60 and the finding
				// reports 66 − 60 = 6 missing rows. Without any header row, k stays 0 and 66 rows
				// are reported missing.
				if (k!=66) {
					ResultInfo R2 = new ResultInfo("資料內容還缺少 "+(66-k)+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (ER_Index.Count > 0) {
					// All extra rows produce one finding, located at the first extra row.
					ResultInfo R2 = new ResultInfo("資料內容多出了 "+ER_Index.Count+" 列資料",-50,"table="+"1_"+ER_Index[0]+"_"+"0");
					ResultList.Add(R2);
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-50,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks each data row's yearly amounts against a fixed expected answer. Every salesperson
		/// has a dictionary that maps a customer to a "y1,y2,y3" string of expected amounts. A
		/// row's first cell selects the dictionary, its second cell is the key, and cells three to
		/// five are compared with the three amounts. Matched customers are removed, so the entries
		/// left at the end are counted as missing rows.
		/// </summary>
		private static List<ResultInfo> d6101_06(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				
				// Values are comma-separated in column order for the labels 90, 91 and 92, and the
				// amounts hold no thousands separators, so Split(',') always yields three parts.
				var D1 = new Dictionary<string,string>();
				D1.Add("九和汽車股份有限公司","19646570,19691020,25355560");
				// The no-transaction text is an expected value like any amount, so a row must
				// contain that exact text in the matching column.
				D1.Add("有萬貿易股份有限公司","無交易,3991550,10081750");
				D1.Add("羽田機械股份有限公司","29893350,4461940,2110080");
				D1.Add("漢寶農畜產企業公司","19472240,6600330,1985940");
				
				var D2 = new Dictionary<string,string>();
				D2.Add("中衛聯合開發公司","13139910,5703500,4020500");
				D2.Add("善品精機股份有限公司","無交易,28783200,39523200");
				D2.Add("菱生精密工業股份有限公司","30427920,4264120,3165120");
				D2.Add("達亞汽車股份有限公司","15761460,1324300,1791700");
				
				var D3 = new Dictionary<string,string>();
				D3.Add("東興振業股份有限公司","6069150,3209080,5055400");
				D3.Add("洽興金屬工業股份公司","13711590,18962480,44678720");
				D3.Add("新寶纖維股份有限公司","7732950,無交易,無交易");
				D3.Add("詮讚興業公司","無交易,11085780,15489720");
								
				var D4 = new Dictionary<string,string>();
				D4.Add("周家合板股份有限公司","38605820,8353450,5925600");
				D4.Add("科隆實業股份有限公司","1758400,2945320,4571840");
				D4.Add("現代農牧股份有限公司","40001230,1577070,3348840");
				D4.Add("楓原設計公司","20999490,無交易,無交易");
				
				var D5 = new Dictionary<string,string>();
				D5.Add("大喬機械公司","51987850,2395820,3165120");
				D5.Add("百容電子股份有限公司","8831840,19186600,9939450");
				D5.Add("喬福機械工業股份有限公司","16314960,無交易,無交易");
				D5.Add("溪泉電器工廠股份公司","無交易,4796650,11373500");
				
				var D6 = new Dictionary<string,string>();
				D6.Add("天源義記機械股份公司","57249272,43395730,83874100");
				D6.Add("四維企業(股)公司","無交易,9069500,10144750");
				D6.Add("欣中天然氣股份有限公司","7433280,2132060,4769660");
				
				var D7 = new Dictionary<string,string>();
				D7.Add("台灣保谷光學股份有限公司","29740410,37804800,65084400");
				D7.Add("東陽實業(股)公司","31675170,4144280,3240640");
				D7.Add("科隆實業股份有限公司","1683000,無交易,無交易");
				D7.Add("雅企科技(股)","16225320,無交易,無交易");
				D7.Add("遠東氣體工業股份公司","1753310,6538200,8845800");
				
				var D8 = new Dictionary<string,string>();
				D8.Add("台灣釜屋電機股份有限公司","17043100,3396440,2025400");
				D8.Add("正五傑機械股份有限公司","3560400,7441140,43280100");
				D8.Add("永輝興電機工業股份公司","32983740,5719850,5349500");
				D8.Add("強安鋼架工程股份有限公司","1878300,2063820,2122230");
				
				var D9 = new Dictionary<string,string>();
				D9.Add("太平洋汽門工業股份公司","14368740,無交易,無交易");
				D9.Add("長生營造股份有限公司","3037200,3497750,4197300");
				D9.Add("國光血清疫苗製造公司","26000060,無交易,無交易");
				D9.Add("集上科技股份有限公司","26755300,4461940,2483740");
				
				var D10 = new Dictionary<string,string>();
				D10.Add("九華營造工程股份有限公司","63578650,30996950,31361620");
				D10.Add("金興鋼鐵股份有限公司","15481320,無交易,無交易");
				D10.Add("國豐電線工廠股份有限公司","2648600,無交易,無交易");
				D10.Add("鐶琪塑膠股份有限公司","1246400,1698220,2025400");
				
				var D11 = new Dictionary<string,string>();
				D11.Add("金泰成粉廠股份有限公司","12388800,4308080,3121160");
				D11.Add("真正精機股份有限公司","9870900,3956000,3956000");
				D11.Add("諾貝爾生物有限公司","5218190,5095750,12108250");
				D11.Add("豐興鋼鐵(股)公司","21975720,39927140,100846900");
				
				var D12 = new Dictionary<string,string>();
				D12.Add("比力機械工業股份公司","194700,35372990,89344150");
				D12.Add("台灣製罐工業股份有限公司","14830040,無交易,無交易");
				D12.Add("家鄉事業股份有限公司","3076800,4692120,6884340");
				D12.Add("國豐電線工廠股份有限公司","13128120,無交易,無交易");
				D12.Add("鐶琪塑膠股份有限公司","34987700,無交易,無交易");
				
				var D13 = new Dictionary<string,string>();
				D13.Add("太平洋汽門工業股份公司","7013520,無交易,無交易");
				D13.Add("亞智股份有限公司","18207450,15021420,20131800");
				D13.Add("佳樂電子股份有限公司","3153720,1654950,4224990");
				D13.Add("惠亞工程股份有限公司","25141320,2395820,3494820");
				D13.Add("豐興鋼鐵(股)公司","1884540,無交易,無交易");
				
				var D14 = new Dictionary<string,string>();
				D14.Add("中友開發建設股份有限公司","13763120,9677250,6732000");
				D14.Add("原帥電機股份有限公司","20968580,無交易,無交易");
				D14.Add("新益機械工廠股份公司","26624430,20751240,33604620");
				
				var D15 = new Dictionary<string,string>();
				D15.Add("日南紡織股份有限公司","12395710,無交易,無交易");
				D15.Add("台中精機廠股份有限公司","27194960,4220160,3165120");
				D15.Add("台灣航空電子股份公司","無交易,12908100,19741800");
				D15.Add("昆信機械工業股份有限公司","1651480,28783200,27924000");
				
				var D16 = new Dictionary<string,string>();
				D16.Add("台灣航空電子股份公司","42808480,無交易,無交易");
				D16.Add("台灣勝家實業股份有限公司","43978900,20473470,29864970");
				D16.Add("永光壓鑄企業公司","無交易,3333150,9464500");
				D16.Add("英業達股份有限公司","13843990,26205600,21909600");
				D16.Add("麥柏股份有限公司","3236880,4692120,4999800");
				
				// All rows of the tree are checked; rows with five or fewer cells, such as the
				// title, are skipped by the next test.
				for(int i=0;i<ListN.Count;i++){
					var ListN2 = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
					if (ListN2.Count > 4) {
						// row is the 1-based row number used both in messages and in the
						// "table=1_row_col" location.
						string row = (i+1).ToString();
						string N1 = TORSALIONodeHelper.getNodeText(ListN2[0]).Replace(" ","");
						string N2 = TORSALIONodeHelper.getNodeText(ListN2[1]).Replace(" ","");
						string N3 = TORSALIONodeHelper.getNodeText(ListN2[2]).Replace(" ","");
						string N4 = TORSALIONodeHelper.getNodeText(ListN2[3]).Replace(" ","");
						string N5 = TORSALIONodeHelper.getNodeText(ListN2[4]).Replace(" ","");
						// Only the sixteen salesperson names in the cases below are accepted; any
						// other value goes to the default branch.
						switch (N1) {
							case "甲一文":
								if (D1.ContainsKey(N2)) {
									// temp[0], temp[1] and temp[2] are the expected values for the
									// third, fourth and fifth cells.
									var temp = D1[N2].Split(',');
									// A cell passes if it equals the expected text exactly or
									// after removing commas, so both "19646570" and "19,646,570"
									// match "19646570". Other formats, such as a "$" prefix, fail.
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									// Removing the matched customer means that a second row for
									// the same salesperson and customer is reported as an unknown
									// customer, and it also keeps that customer out of the
									// leftover count.
									if (D1.ContainsKey(N2)) {
										D1.Remove(N2);
									}
								}
								else
								{
									// A customer that is absent from this salesperson's
									// dictionary, or was already used, is reported against column
									// 2.
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							// This case and each one after it repeat the same steps as the first
							// case, each using its own salesperson's dictionary.
							case "乙二武":
								if (D2.ContainsKey(N2)) {
									var temp = D2[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D2.ContainsKey(N2)) {
										D2.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "丙三春":
								if (D3.ContainsKey(N2)) {
									var temp = D3[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D3.ContainsKey(N2)) {
										D3.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "丁四夏":
								if (D4.ContainsKey(N2)) {
									var temp = D4[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D4.ContainsKey(N2)) {
										D4.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "戊五秋":
								if (D5.ContainsKey(N2)) {
									var temp = D5[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D5.ContainsKey(N2)) {
										D5.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "己六冬":
								if (D6.ContainsKey(N2)) {
									var temp = D6[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D6.ContainsKey(N2)) {
										D6.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "庚七山":
								if (D7.ContainsKey(N2)) {
									var temp = D7[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D7.ContainsKey(N2)) {
										D7.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "辛八水":
								if (D8.ContainsKey(N2)) {
									var temp = D8[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D8.ContainsKey(N2)) {
										D8.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "壬九雲":
								if (D9.ContainsKey(N2)) {
									var temp = D9[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D9.ContainsKey(N2)) {
										D9.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "癸十風":
								if (D10.ContainsKey(N2)) {
									var temp = D10[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D10.ContainsKey(N2)) {
										D10.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "江百川":
								if (D11.ContainsKey(N2)) {
									var temp = D11[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D11.ContainsKey(N2)) {
										D11.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "何千里":
								if (D12.ContainsKey(N2)) {
									var temp = D12[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D12.ContainsKey(N2)) {
										D12.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "孫萬方":
								if (D13.ContainsKey(N2)) {
									var temp = D13[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D13.ContainsKey(N2)) {
										D13.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "周亦白":
								if (D14.ContainsKey(N2)) {
									var temp = D14[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D14.ContainsKey(N2)) {
										D14.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "鄭如意":
								if (D15.ContainsKey(N2)) {
									var temp = D15[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D15.ContainsKey(N2)) {
										D15.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							case "馮若谷":
								if (D16.ContainsKey(N2)) {
									var temp = D16[N2].Split(',');
									if (temp[0]!=N3 && temp[0]!=N3.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的90年交易錯誤，應為："+temp[0],-50,"table="+"1_"+row+"_"+"3");
										ResultList.Add(R2);
									}
									if (temp[1]!=N4 && temp[1]!=N4.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的91年交易錯誤，應為："+temp[1],-50,"table="+"1_"+row+"_"+"4");
										ResultList.Add(R2);
									}
									if (temp[2]!=N5 && temp[2]!=N5.Replace(",","")) {
										ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的92年交易錯誤，應為："+temp[2],-50,"table="+"1_"+row+"_"+"5");
										ResultList.Add(R2);
									}
									if (D16.ContainsKey(N2)) {
										D16.Remove(N2);
									}
								}
								else
								{
									ResultInfo R2 = new ResultInfo("第"+row+"列"+N1+"的客戶寶號錯誤，找不到此客戶寶號",-50,"table="+"1_"+row+"_"+"2");
									ResultList.Add(R2);
								}
								break;
							default:
								// Header and total rows, whose first cell contains the name, total
								// or amount label, and rows with an empty first cell are passed
								// over; any other first-cell text is reported as an unknown
								// salesperson.
								if (!N1.Contains("姓名") && !N1.Contains("總計") && !N1.Contains("金額") && N1.Length>0) {
									ResultInfo R2 = new ResultInfo("第"+row+"列業務員："+N1+"錯誤，並無此業務姓名",-50,"table="+"1_"+row+"_"+"0");
									ResultList.Add(R2);		
								}
								break;
						}
					}
				}
				// Each dictionary that still holds entries adds one finding with the number of
				// customer rows missing for that salesperson.
				if (D1.Count>0) {
					ResultInfo R2 = new ResultInfo("甲一文 的資料內容有誤 缺少 "+D1.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D2.Count>0) {
					ResultInfo R2 = new ResultInfo("乙二武 的資料內容有誤 缺少 "+D2.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D3.Count>0) {
					ResultInfo R2 = new ResultInfo("丙三春 的資料內容有誤 缺少 "+D3.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D4.Count>0) {
					ResultInfo R2 = new ResultInfo("丁四夏 的資料內容有誤  缺少 "+D4.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D5.Count>0) {
					ResultInfo R2 = new ResultInfo("戊五秋 的資料內容有誤 缺少 "+D5.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D6.Count>0) {
					ResultInfo R2 = new ResultInfo("己六冬 的資料內容有誤 缺少 "+D6.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D7.Count>0) {
					ResultInfo R2 = new ResultInfo("庚七山 的資料內容有誤 缺少 "+D7.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D8.Count>0) {
					ResultInfo R2 = new ResultInfo("辛八水 的資料內容有誤 缺少 "+D8.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D9.Count>0) {
					ResultInfo R2 = new ResultInfo("壬九雲 的資料內容有誤 缺少 "+D9.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D10.Count>0) {
					ResultInfo R2 = new ResultInfo("癸十風 的資料內容有誤 缺少 "+D10.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D11.Count>0) {
					ResultInfo R2 = new ResultInfo("江百川 的資料內容有誤 缺少 "+D11.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D12.Count>0) {
					ResultInfo R2 = new ResultInfo("何千里 的資料內容有誤 缺少 "+D12.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D13.Count>0) {
					ResultInfo R2 = new ResultInfo("孫萬方 的資料內容有誤 缺少 "+D13.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D14.Count>0) {
					ResultInfo R2 = new ResultInfo("周亦白 的資料內容有誤 缺少 "+D14.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D15.Count>0) {
					ResultInfo R2 = new ResultInfo("鄭如意 的資料內容有誤 缺少 "+D15.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
				if (D16.Count>0) {
					ResultInfo R2 = new ResultInfo("馮若谷 的資料內容有誤 缺少 "+D16.Count+" 筆資料",-50,"");
					ResultList.Add(R2);
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-50,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Reports rows that should not be printed because they show no activity in any of the
		/// three years. Rows with more than four cells are examined, using the third to fifth cells
		/// with spaces removed.
		/// </summary>
		private static List<ResultInfo> d6101_07(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				
				for(int i=0;i<ListN.Count;i++){
					var ListN2 = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
					if (ListN2.Count > 4) {
						string N1 = TORSALIONodeHelper.getNodeText(ListN2[2]).Replace(" ","");
						string N2 = TORSALIONodeHelper.getNodeText(ListN2[3]).Replace(" ","");
						string N3 = TORSALIONodeHelper.getNodeText(ListN2[4]).Replace(" ","");
						// All three cells equal to "0" is one reason to report the row.
						if (N1=="0" && N2=="0" && N3=="0") {
							ResultInfo R = new ResultInfo("第【"+(i+1)+"】列為近三年完全沒有交易之業務員，不需列印",-50,"table="+"1_"+(i+1)+"_"+"0");
							ResultList.Add(R);
						}
						// All three cells holding the no-transaction text is the other reason. The
						// two tests are separate, so a row mixing "0" with the no-transaction text
						// is not reported.
						if (N1=="無交易" && N2=="無交易" && N3=="無交易") {
							ResultInfo R = new ResultInfo("第【"+(i+1)+"】列為近三年完全沒有交易之業務員，不需列印",-50,"table="+"1_"+(i+1)+"_"+"0");
							ResultList.Add(R);
						}
					}
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-50,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks the grand-total row. Searching upward from the last row, the first row whose text
		/// contains the total label is compared with three fixed totals, each accepted with or
		/// without thousands separators.
		/// </summary>
		private static List<ResultInfo> d6101_08(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				
				bool isFind=false;
				// The loop stops at index 1, so the first row is never examined as a total row.
				for(int i=ListN.Count-1;i>0;i--){
					string TextValue = TORSALIONodeHelper.getNodeText(ListN[i]).Replace(" ","");
					if (TextValue.Contains("總計金額")) {
						isFind = true;
						var n2 = TORSALIONodeHelper.SearchNodesByName(ListN[i], "w:tc");
						// The test is a substring search over the whole row text with spaces
						// removed, so the total may sit in any cell of the row.
						if (!TextValue.Contains("1,066,234,352") && !TextValue.Contains("1066234352")) {
							// Column positions are derived from the row's cell count: with five
							// cells, Count−2, Count−1 and Count give columns 3, 4 and 5 for the
							// three totals.
							ResultInfo R = new ResultInfo("找不到 總計金額-90年交易：【1,066,234,352】",-50,"table="+"1_"+(i+1)+"_"+(n2.Count-2)+"");
							ResultList.Add(R);
						}
						if (!TextValue.Contains("553,161,450") && !TextValue.Contains("553161450")) {
							ResultInfo R = new ResultInfo("找不到 總計金額-91年交易：【553,161,450】",-50,"table="+"1_"+(i+1)+"_"+(n2.Count-1)+"");
							ResultList.Add(R);
						}
						if (!TextValue.Contains("861,905,500") && !TextValue.Contains("861905500")) {
							ResultInfo R = new ResultInfo("找不到 總計金額-92年交易：【861,905,500】",-50,"table="+"1_"+(i+1)+"_"+(n2.Count)+"");
							ResultList.Add(R);
						}
						// Only the total row nearest the end is checked.
						break;
					}
				}
				
				if (!isFind) {
					// With no total row, the finding points at the last row, since ListN.Count
					// equals the 1-based number of the final row.
					ResultInfo R = new ResultInfo("找不到總計金額",-50,"table="+"1_"+ListN.Count+"_"+"0");
					ResultList.Add(R);
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-50,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks that the first cell of the first table holds the fixed report title. The
		/// comparison itself is done by checkTableCell with a -20 score, and its findings are
		/// appended to this list by mergeResultList.
		/// </summary>
		private static List<ResultInfo> d6101_09(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			var tableNode = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (tableNode == null) {
				// Without any table, a single finding with a larger fixed score replaces the cell
				// check.
				ResultInfo R = new ResultInfo("找不到表格第一列，遺失13個字",-260,"");
				ResultList.Add(R);
			} else {
				var ret = TORSALIONodeHelper.checkTableCell(tableNode, 1, 1, -20, new string[]{"text=頂新資訊公司近三年業務報表"});
				TORSALIONodeHelper.mergeResultList(ResultList, ret);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks the five column headings of the table's header row. The header row is taken to be
		/// the first of the first three rows that has text and more than four cells and does not
		/// contain the title words. Its five cells are then checked one by one through
		/// checkTableCell.
		/// </summary>
		private static List<ResultInfo> d6101_10(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
			{
				var rows = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				
				bool isFind=false;
				for(int i=0;i<rows.Count;i++){
					// Only indices 0 to 2 are searched, which covers a layout of title, blank row
					// and header.
					if (i>=3) {
						break;
					}
					var ListN2 = TORSALIONodeHelper.SearchNodesByName(rows[i],"w:tc");	
					string TextValue = TORSALIONodeHelper.getNodeText(rows[i]).Replace(" ","");
					// Requiring more than four cells skips a merged title row; the title-word
					// checks skip a title that was not merged.
					if (TextValue.Length > 0 && ListN2.Count > 4 && !TextValue.Contains("頂新") && !TextValue.Contains("報表")) {
						isFind = true;
						int row = i + 1;
						// The row number found among the StartNode rows is used as a 1-based row
						// of the table in N; the two agree when the first table is the only table.
						var ret = TORSALIONodeHelper.checkTableCell(N, row, 1, -20, new string[]{"text=業務姓名"});
						TORSALIONodeHelper.mergeResultList(ResultList, ret);
						ret = TORSALIONodeHelper.checkTableCell(N, row, 2, -20, new string[]{"text=客戶寶號"});
						TORSALIONodeHelper.mergeResultList(ResultList, ret);
						ret = TORSALIONodeHelper.checkTableCell(N, row, 3, -20, new string[]{"text=90年交易"});
						TORSALIONodeHelper.mergeResultList(ResultList, ret);
						ret = TORSALIONodeHelper.checkTableCell(N, row, 4, -20, new string[]{"text=91年交易"});
						TORSALIONodeHelper.mergeResultList(ResultList, ret);
						ret = TORSALIONodeHelper.checkTableCell(N, row, 5, -20, new string[]{"text=92年交易"});
						TORSALIONodeHelper.mergeResultList(ResultList, ret);
						// Only the first qualifying row is checked.
						break;
					}
				}
				
				if (!isFind) {
					// Both failure paths give the same single finding with a large fixed score in
					// place of the per-heading checks.
					ResultInfo R = new ResultInfo("找不到文件或表格進行評分（缺少23個字）",-460,"");
					ResultList.Add(R);
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件或表格進行評分（缺少23個字）",-460,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks the title paragraph's formatting and the table's repeated header rows. The title
		/// is found by its text inside the first table and must carry font size, centring and
		/// single underline. The number of rows marked as repeating headers must be 2, or 3 when a
		/// blank row follows the title.
		/// </summary>
		private static List<ResultInfo> d6101_11(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			TORSALIONode N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
			// Without a table, each of the four checks is reported as failed.
			if (N == null) {
				ResultInfo R = new ResultInfo("找不到表格第一列，標題應設定為16 點",-10,"");
				ResultList.Add(R);
				R = new ResultInfo("找不到表格第一列，應置中對齊",-10,"");
				ResultList.Add(R);
				R = new ResultInfo("找不到表格第一列，應加單線底線",-10,"");
				ResultList.Add(R);
				R = new ResultInfo("表格未設定重複標題列為前兩列",-10,"");
				ResultList.Add(R);
			} else {
				// SearchParagraph looks for the title text within the table, so a title placed
				// outside the table counts as not found.
				var N2 = TORSALIONodeHelper.SearchParagraph(N,new String[]{"頂新資訊公司近三年業務報表"});
				if (N2 == null) {
					
					ResultInfo R2 = new ResultInfo("找不到【頂新資訊公司近三年業務報表】，標題應設定為16 點",-10,"table=1_1_0");
					ResultList.Add(R2);
					R2 = new ResultInfo("找不到【頂新資訊公司近三年業務報表】，應置中對齊",-10,"table=1_1_0");
					ResultList.Add(R2);
					R2 = new ResultInfo("找不到【頂新資訊公司近三年業務報表】，應加單線底線",-10,"table=1_1_0");
					ResultList.Add(R2);
				} else {
					// WordprocessingML stores w:sz in half-points, so the value "32" corresponds
					// to the 16-point size named in the message.
					if (TORSALIONodeHelper.SearchNodeByAttrVal(N2,"w:sz","w:val","32")==null) {
						ResultInfo R2 = new ResultInfo("標題應設定為16 點",-10,"table=1_1_0");
						ResultList.Add(R2);
					}
					// The paragraph must contain w:jc with w:val "center".
					if (TORSALIONodeHelper.SearchNodeByAttrVal(N2,"w:jc","w:val","center")==null) {
						ResultInfo R2 = new ResultInfo("標題應置中對齊",-10,"table=1_1_0");
						ResultList.Add(R2);
					}
					// The title must contain an underline element w:u with w:val "single"; other
					// underline styles fail.
					if (TORSALIONodeHelper.SearchNodeByAttrVal(N2,"w:u","w:val","single")==null) {
						ResultInfo R2 = new ResultInfo("標題應加單線底線",-10,"table=1_1_0");
						ResultList.Add(R2);
					}		
				}
				
				// The expected number of repeated header rows defaults to 2, for title and header.
				int row = 2;
				var trs = TORSALIONodeHelper.SearchNodesByName(StartNode, "w:tr");
				// When there are more than three rows and the second row has no text, a blank row
				// is taken to sit between title and header, and three repeated rows are expected.
				if (trs.Count > 3) {
					string textData = TORSALIONodeHelper.getNodeText(trs[1]).Replace(" ","");
					if (textData.Length == 0) {
						row = 3;
					}
				}
				
				if (row == 2) {
					// The count of w:tblHeader elements in the first table must match exactly;
					// marking one row more or one row less both fail.
					if (TORSALIONodeHelper.SearchNodesByName(N, "w:tblHeader").Count != 2) {
						ResultInfo R2 = new ResultInfo("表格未設定重複標題列為前兩列",-10,"");
						ResultList.Add(R2);
					}
				} else {
					if (TORSALIONodeHelper.SearchNodesByName(N, "w:tblHeader").Count != 3) {
						ResultInfo R2 = new ResultInfo("表格未設定重複標題列為前三列",-10,"");
						ResultList.Add(R2);
					}
				}
			}
			return ResultList;
			
		}
	
		/// <summary>
		/// Checks cell alignment in data rows from the third row onward, the first two rows being
		/// taken as title and header. In rows with more than four cells, the first two columns
		/// should be left-aligned and every later column right-aligned. Empty cells are never
		/// reported.
		/// </summary>
		private static List<ResultInfo> d6101_13(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			// Only non-empty StartNode content is required here; no table is searched for first.
			if (StartNode != null && StartNode.subnodes.Count > 0 )
			{
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				// Fewer than three rows means there are no data rows, and one finding is added.
				if (ListN.Count < 3) {
					ResultInfo R2 = new ResultInfo("找不到資料內容",-10,"");
					ResultList.Add(R2);
				} else {
					for (int i=2;i<ListN.Count;i++) {
						var tcs = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
						if (tcs.Count > 4) {
							for (int j=0;j<tcs.Count;j++) {
								if (j==0 || j==1) {
									// Name and customer cells fail only when they carry a w:jc
									// whose value is neither "left" nor "both"; a cell with no
									// w:jc passes, since it keeps the default alignment.
									if (TORSALIONodeHelper.getNodeText(tcs[j]).Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j],"w:jc","w:val","left")==null && TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j],"w:jc","w:val","both")==null  && TORSALIONodeHelper.SearchNodeByName(tcs[j],"w:jc")!=null ) {
										ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(j+1)+"欄內容應靠左對齊",-10,"table="+"1_"+(i+1)+"_"+(j+1));
										ResultList.Add(R2);
									}
								}
								else
								{
									// Later cells must carry an explicit w:jc "right"; unlike the
									// first two columns, a missing w:jc fails here.
									if (TORSALIONodeHelper.getNodeText(tcs[j]).Length > 0 && TORSALIONodeHelper.SearchNodeByAttrVal(tcs[j],"w:jc","w:val","right")==null) {
										ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(j+1)+"欄內容應靠右對齊",-10,"table="+"1_"+(i+1)+"_"+(j+1));
										ResultList.Add(R2);								
									}
								}
							}
						}
					}
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件進行評分",-10,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		
		/// <summary>
		/// Checks that numeric cells in data rows, from the third row and third column on, use a
		/// comma every three digits. Each cell that parses as a number has its integer digits
		/// counted and the commas in its text counted, and the two must agree.
		/// </summary>
		private static List<ResultInfo> d6101_14(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			if (StartNode != null && StartNode.subnodes.Count > 0 )
			{
				var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
				if (ListN.Count < 3) {
					ResultInfo R2 = new ResultInfo("找不到資料內容",-10,"");
					ResultList.Add(R2);
				} else {
					for (int i=2;i<ListN.Count;i++) {
						var tcs = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
						if (tcs.Count > 4) {
							for (int j=2;j<tcs.Count;j++) {
								// Spaces are removed first so that padded numbers are still
								// measured correctly.
								string TextValue = TORSALIONodeHelper.getNodeText(tcs[j]).Replace(" ","");
								double tmp;
								string num1 = TextValue.Replace(",","");
								num1 = TextValue.Replace("$","");
								// Cells that do not parse, such as the no-transaction text, are
								// skipped. double.TryParse with its default style also accepts the
								// current culture's group separators, so comma-grouped numbers can
								// parse.
								if (double.TryParse(num1,out tmp)) {
									// TextValue2 keeps only the digits to be measured: commas and
									// "$" are removed, and the fraction is cut off below.
									string TextValue2 = TextValue.Replace(",","");
									TextValue2 = TextValue2.Replace(",","");
									TextValue2 = TextValue2.Replace("$","");
									// With "1234.50", pos is 4 and TextValue2 becomes "1234"; a
									// "." at index 0 is not cut because pos must be above zero.
									int pos = TextValue2.IndexOf(".");
									if (pos > 0) {
										TextValue2 = TextValue2.Substring(0,pos);
									}
									System.Text.RegularExpressions.Regex Reg = new System.Text.RegularExpressions.Regex(",");
									

									System.Text.RegularExpressions.MatchCollection Mc;
									// Commas are counted in the cell text as typed, so
									// "19,646,570" gives Count 2.
									Mc = Reg.Matches(TextValue);
									int Count = Mc.Count;
									
									// Four to six digits need one comma, seven to nine need two
									// and ten to twelve need three. For example "19646570" has 8
									// digits and needs 2 commas, so it is reported, while
									// "19,646,570" passes. Numbers of three digits or fewer, or
									// thirteen or more, are not checked.
									if( TextValue2.Length>3 && TextValue2.Length<7) 
									{
										if (Count!=1) {
											ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(j+1)+"欄數字應每三位加一逗號",-10,"table="+"1_"+(i+1)+"_"+(j+1));
											ResultList.Add(R2);
										}
									}
									else if(TextValue2.Length>6 && TextValue2.Length<10) 
									{
										if (Count!=2) {
											ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(j+1)+"欄數字應每三位加一逗號",-10,"table="+"1_"+(i+1)+"_"+(j+1));
											ResultList.Add(R2);
										}
									}
									else if(TextValue2.Length>9 && TextValue2.Length<13) 
									{
										if (Count!=3) {
											ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(j+1)+"欄數字應每三位加一逗號",-10,"table="+"1_"+(i+1)+"_"+(j+1));
											ResultList.Add(R2);
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				ResultInfo R = new ResultInfo("找不到文件進行評分",-10,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		
		/// <summary>
		/// Checks the layout around the grand-total row and the border pattern of the other rows.
		/// The last row must have its first cell left-aligned and only a thick single bottom border
		/// on every cell. It must be preceded by exactly two blank rows. Every other row must show
		/// borders that fit its position before, after or between header rows.
		/// </summary>
		private static List<ResultInfo> d6101_15(TORSALIONode StartNode)
		{
			var ResultList = new List<ResultInfo>();
			if (StartNode != null && StartNode.subnodes.Count > 0 )
			{
				var N = TORSALIONodeHelper.SearchNodeByName(StartNode, "w:tbl");
				// StartNode is tested again together with the table lookup; a missing table gives
				// one finding with the same -10 score.
				if (StartNode != null && StartNode.subnodes.Count > 0 && N != null)
				{
					var ListN = TORSALIONodeHelper.SearchNodesByName(StartNode,"w:tr");	
					// More than four rows are required because the rows up to five from the end
					// are read.
					if(ListN.Count>4){		
						// Text1 and Text2 are the two rows just above the last row, which should
						// be the blank spacer rows; Text3 is the row above them, which should hold
						// data.
						string Text1=TORSALIONodeHelper.getNodeText(ListN[ListN.Count-2]).Replace(" ","");
						string Text2=TORSALIONodeHelper.getNodeText(ListN[ListN.Count-3]).Replace(" ","");
						string Text3=TORSALIONodeHelper.getNodeText(ListN[ListN.Count-4]).Replace(" ","");
						string Text4=TORSALIONodeHelper.getNodeText(ListN[ListN.Count-5]).Replace(" ","");
						
						// The last row is assumed to be the total row, and its cells are checked
						// below.
						var ListN2 = TORSALIONodeHelper.SearchNodesByName(ListN[ListN.Count-1],"w:tc");	
						if (ListN2.Count > 0) {
							// Same rule as the name column in d6101_13: the cell fails only when
							// it has a w:jc that is neither "left" nor "both".
							if (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[0],"w:jc","w:val","left")==null && TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[0],"w:jc","w:val","both")==null  && TORSALIONodeHelper.SearchNodeByName(ListN2[0],"w:jc")!=null ) {
								ResultInfo R2 = new ResultInfo("第"+(ListN.Count)+"列第1欄內容應靠左對齊",-10,"table="+"1_"+(ListN.Count)+"_"+(1));
								ResultList.Add(R2);
							}
						}
						for(int i=0;i<ListN2.Count;i++){							
							// A cell passes when each of its right, top and left borders is either
							// absent or set to "nil", and its bottom border is "single" with w:sz
							// "18". Border widths are in eighths of a point, so 18 means 2.25
							// points. Any other combination is reported for that cell.
							if ( (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[i],"w:right","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[i],"w:right")==null) &&
							     (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[i],"w:top","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[i],"w:top")==null ) &&
							     (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[i],"w:left","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[i],"w:left")==null) &&
							     TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[i],"w:bottom","w:val","single")!=null && TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[i],"w:bottom","w:sz","18")!=null
							    ) {
							} else {
								ResultInfo R2 = new ResultInfo("第"+(ListN.Count)+"列第"+(i+1)+"欄 框線設定錯誤",-10,"table="+"1_"+(ListN.Count)+"_"+(i+1));
								ResultList.Add(R2);
							}
						}
						
						// Text in either of the two rows above the total means the required two
						// blank rows are not both present.
						if (Text1.Length > 0 || Text2.Length > 0) {
							ResultInfo R2 = new ResultInfo("最後一列「總計金額」列應以二列空白列相間隔",-10,"table="+"1_"+(ListN.Count)+"_"+"0");
							ResultList.Add(R2);
						}
						// An empty row three above the total means there are more than two blank
						// spacer rows.
						if (Text3.Length == 0) {
							ResultInfo R2 = new ResultInfo("最後一列「總計金額」列僅以二列空白列相間隔",-10,"table="+"1_"+(ListN.Count)+"_"+"0");
							ResultList.Add(R2);
						}
					}
					
					// isA marks that the previous row was a header row (contains the name label);
					// isB marks that the next row is one. Both are cleared after each non-header
					// row is checked.
					bool isA=false;
					bool isB=false;
					// The last row is excluded because its borders were checked above.
					for(int i=0;i<ListN.Count-1;i++){
						string Text=TORSALIONodeHelper.getNodeText(ListN[i]).Replace(" ","");
						// Header rows only set isA and are not border-checked themselves.
						if (Text.Contains("姓名"))
						{
							isA = true;	// 開頭
						} else {							
							string Text2="";
							if(i+1 < ListN.Count){
								// 下一列
								Text2=TORSALIONodeHelper.getNodeText(ListN[i+1]).Replace(" ","");		
							}
							
							// A row directly above a header row closes a block, so it may keep its
							// bottom border.
							if(Text2.Contains("姓名")){
								isB=true;
							}
							
							var ListN2 = TORSALIONodeHelper.SearchNodesByName(ListN[i],"w:tc");	
							// Three border patterns apply, where "none" means absent or "nil". A
							// row before a header needs no right, top or left border. Otherwise, a
							// row right after a header needs no right, left or bottom border, so
							// it may keep a top border. Any other row needs none of the four. When
							// both flags are set, the before-header rule wins. For example, in
							// rows header, A, B, header, row A uses the after-header rule and row
							// B the before-header rule.
							for(int k=0;k<ListN2.Count;k++){
								// isB 結尾疊
								if (isB) {
									if ( (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:right","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:right")==null) &&
									    (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:top","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:top")==null ) &&
									    (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:left","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:left")==null)
									   ) {
									} else {
										ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(k+1)+"欄 框線設定錯誤",-10,"table="+"1_"+(i+1)+"_"+(k+1));
										ResultList.Add(R2);
									}
								} else if (isA) {
									// isA 開頭疊
									if ( (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:right","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:right")==null) &&
									    (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:left","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:left")==null) &&
									    (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:bottom","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:bottom")==null)
									   ) {
									} else {
										ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(k+1)+"欄 框線設定錯誤",-10,"table="+"1_"+(i+1)+"_"+(k+1));
										ResultList.Add(R2);
									}	
								} else {
									// 中間疊
									if ( (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:right","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:right")==null) &&
									    (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:top","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:top")==null ) &&
									    (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:left","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:left")==null) &&
									    (TORSALIONodeHelper.SearchNodeByAttrVal(ListN2[k],"w:bottom","w:val","nil")!=null || TORSALIONodeHelper.SearchNodeByName(ListN2[k],"w:bottom")==null)
									   ) {
									} else {
										ResultInfo R2 = new ResultInfo("第"+(i+1)+"列第"+(k+1)+"欄 框線設定錯誤",-10,"table="+"1_"+(i+1)+"_"+(k+1));
										ResultList.Add(R2);
									}
								}
							}
							
							// Clearing the flags here limits the after-header rule to the single
							// row following a header.
							if (isA) {
								isA=false;
							}
							if (isB) {
								isB=false;
							}
						}
					}
				}
				else
				{
					ResultInfo R = new ResultInfo("找不到文件或表格進行評分",-10,"");
					ResultList.Add(R);
				}
			} else {
				ResultInfo R = new ResultInfo("找不到文件進行評分",-10,"");
				ResultList.Add(R);
			}
			return ResultList;
		}
		

		#endregion
	}
}
