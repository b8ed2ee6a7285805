/*
 * Validates a module identifier and subject code, decrypts the matching exam file from the QOOS
 * folder under the startup path, parses comma-separated key=value settings and shows a mainPanel
 * dialog for the exam. Start returns the panel's result XML for the timed modes, an empty string
 * otherwise, or text beginning with ERROR= on rejected input or any exception. The mode and time
 * fields keep parsed values on the instance, so a later call that omits them reuses earlier ones.
 */
namespace TORSALIO.SelleVan.M10TE01 {
	using System;
	using System.Windows.Forms;
	using System.Web;
	using System.Text;
	using System.Timers;
	using System.IO;
	using System.Security.Cryptography;
	using TORSALIO.Core;
	using mainPanel = TORSALIO.SelleVan.M10TC01.mainPanel;
	using ClsPublic = TORSALIO.SelleVan.M10TC01.ClsPublic;

	public class M10TE01 {
		public string Start(Form ParentForm, params Object[] Args) {
			#region 取得參數
			// Four arguments are required: module id, auth string, subject code and settings
			// string; fewer returns an error before anything else runs.
			if (Args.Length < 4) return "ERROR=參數不足";

			string module_id = Convert.ToString(Args[0]);
			string auth2 = Convert.ToString(Args[1]);
			string rid=Convert.ToString(Args[2]);			
			string sArgs =Convert.ToString(Args[3]);
			#endregion

			try {
				#region 檢查模組是否正確
				if (module_id != "535cda65-03fc-40ca-8771-fb87b110774b")
					return "ERROR=模組編號錯誤";
				#endregion

				#region 取得試題檔
				string exam = "";
				// Several subject codes share one exam file, e.g. CT001 and CLTC001 both load
				// GTC101.1dtx; unknown codes return an error.
				switch (rid) {
					case "CLTC001":
					case "CLTL001":
					case "CT001":
					case "GTC101":
						exam = "GTC101";
						break;
					case "ELTC001":
					case "ELTL001":
					case "ET001":
					case "GEC101":
						exam = "GEC101";
						break;
					default:
						return "ERROR=錯誤科目編號";
				}
				if (!File.Exists(Application.StartupPath + "\\QOOS\\" + exam + ".1dtx"))
					return "ERROR=找不到試題檔";

				//試題檔路徑
				string path = Application.StartupPath + "\\QOOS\\" + exam + ".1dtx";
				//解密後的試題內容
				string content = System.Text.Encoding.UTF8.GetString(TORSALIO.Security.DataCryptor.Decrypt(File.ReadAllBytes(path), EncryptedPassword));
				#endregion

				TORSALIO.SelleVan.M10TC01.TpAssessment a = new TORSALIO.SelleVan.M10TC01.TpAssessment();
				// The decrypted UTF-8 text is parsed into the assessment; a file that fails to
				// decrypt or parse throws and ends in the catch below.
				a = a.ExtractExamXML(content);
				TORSALIO.Tools.Taskbar.Hide();

				#region 處理args1,分析模式設定與時間參數
				string[] allString = sArgs.Split(new Char[] { ',' });
				string tnum = "";
				string theme = "";
				for (int i = 0; i < allString.Length; i++) {
					// An entry without '=' makes GetValue(1) throw, and a non-numeric time makes
					// Convert.ToInt32 throw, both ending as an ERROR= result. Keys are
					// case-insensitive and unknown keys are ignored.
					string[] str = allString.GetValue(i).ToString().Split(new Char[] { '=' });
					switch (str.GetValue(0).ToString().ToLower()) {
						case "mode":
							mode = str.GetValue(1).ToString().ToLower();
							break;
						case "time":
							time = Convert.ToInt32(str.GetValue(1).ToString().ToLower());
							break;
						case "tnum":
							tnum = str.GetValue(1).ToString().ToLower() ;
							break;
						case "theme":
							theme = str.GetValue(1).ToString().ToLower();
							break;
						case "company":
							// Sets shared static addresses in ClsPublic; an unrecognised company
							// leaves them unchanged.
							switch (str.GetValue(1).ToString().ToLower()) {
								case "calronex":
									ClsPublic.system_type = ClsPublic.Company.CALRONEX;
									ClsPublic.serviceWeb = ServerAddress.Of("http://member.portal-a.example/TORSALIOWebService/");
									ClsPublic.torsalioWeb = ServerAddress.Of("http://member.portal-a.example/");
									ClsPublic.rankWeb = ServerAddress.Of("http://member.portal-a.example/TORSALIOWebService/Typing/TypingRank.aspx?type=en");
									break;

								case "zendetro":
									ClsPublic.system_type = ClsPublic.Company.ZENDETRO;
									ClsPublic.serviceWeb = ServerAddress.Of("http://www.portal-b.example/ZENDETROWebService/");
									ClsPublic.torsalioWeb = ServerAddress.Of("http://www.portal-b.example/");
									ClsPublic.rankWeb = ServerAddress.Of("http://www.portal-b.example/ZENDETROWebService/Typing/TypingRank.aspx?type=en");
									break;

								case "glad":
									ClsPublic.system_type = ClsPublic.Company.GLAD;
									ClsPublic.serviceWeb = ServerAddress.Of("http://portal-c.example/TORSALIOWebService/");
									ClsPublic.torsalioWeb = ServerAddress.Of("http://portal-c.example/");
									break;
							}
							break;
					}
				}
				#endregion

				// E.g. "mode=test,time=1800,theme=light" opens a light-themed panel with 1800 as
				// total time and returns its result XML; with time 0 or less no dialog opens and
				// Start returns an empty string. Any theme other than light gives dark.
				if (mode == "test" || mode == "contest" || mode == "screen" || mode == "paper") {
					panel = new mainPanel(a, mode, new string[] { auth2, tnum, time.ToString() });
					panel.totaltime = time;
					panel.theme = (theme == "light") ? mainPanel.ThemeType.Light : mainPanel.ThemeType.Dark;
					if (time > 0) {
						panel.ShowDialog();
						return panel.getResultXml();
					}
				}

				else {
					if (auth2.Split(new Char[] { '*' }).GetValue(0).ToString().ToUpper() == "DEMO") {
					}
					// Other modes pass only the auth string and always end by returning an empty
					// string.
					panel = new mainPanel(a, mode, new string[] { auth2 });
					panel.ShowDialog();					
				}

			}
			catch (Exception ex) {
				// Overwrites log.txt with the latest exception message only.
				System.IO.File.WriteAllText(Application.StartupPath + "\\log.txt", ex.Message);
				return "ERROR=" + ex;
			}
			return "";
		}

		/// <summary>
		/// 加密內容時使用之密碼
		/// </summary>
		private string EncryptedPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";
		private mainPanel panel = null;
		/// <summary>
		/// Used when the settings string has no time entry.
		/// </summary>
		private int time = 3600;
		private string mode = "";
	}
}
