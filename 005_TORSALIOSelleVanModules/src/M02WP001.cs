/*
 * Runs a Windows Forms exam module for a host that passes positional arguments and reads back a
 * string result. Start validates the module id and subject, stores credentials and tester details
 * in static ClsPublic fields, and picks a mode from a "mode=..." argument. In loading mode it
 * parses a comma-separated message, decrypts a root list and loads an exam through CustomScript.
 * It returns offline result XML when all four ClsPublicTT values are set. Other modes hide the
 * taskbar, clear the buffer, extract exam data from a question file and show the main panel
 * modally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;

using System.Windows.Forms;

using TORSALIO.Buffer;
using TORSALIO.Systems.QCreator.Professional;

using TORSALIO.Security;

namespace TORSALIO.SelleVan.Modules
{
	// ==============================
	// 模組編號：7e60b95e-1a2a-4669-90af-f93c46c0a6f9
	// 名稱：勞動力發展署技能檢定中心「丙級電腦軟體應用」
	// 修改：2014/12/11
	// 版本
	//	1.0.0.0 正式上線
	//	1.0.1.0 新增題型題組四及題組五
	//	1.0.2.0 整合所有線上ACTION
	//	1.0.20.0 整合單機版設計
	// ==============================
	public class M02WP001
	{
		/// <summary>
		/// The mode stays Learning unless the mode argument names a known value.
		/// </summary>
		private ModuleMode mode  = ModuleMode.Learning;
		private int        TotalTime = 60 * 60;  // 全部測驗時間 60 分

		/// <summary>
		/// Args needs at least five entries: module id, account, subject id, mode parameter and
		/// message. The method returns an "errormsg=" string for rejected input, offline XML in one
		/// loading case, and an empty string otherwise.
		/// </summary>
		public string Start(Form parent, params object[] Args)
		{
			// 初始化
			ClsPublic.UserName = "";
			ClsPublic.UserPassWord = "";

			// 取得參數資訊
            string MID = System.Convert.ToString(Args[0]); // 取得模組編號
            string ACC = System.Convert.ToString(Args[1]); // 取得使用者帳號
			string SID = Convert.ToString(Args[2]);
			string ModeParm = Convert.ToString(Args[3]); // 取得模式參數

            // This check runs before the try block, so the taskbar is never touched on this path.
            if (SID == "T0001") return "errormsg=發生錯誤，本系統不支援【丙級電腦軟體應用】科目。" ; // 基本電腦

			// = 程式開始 =====================================
			string Message = Convert.ToString(Args[4]);
			List<string> Root = null;
			
			// 此參數要被正确解密
			try
			{
                if (MID != "7e60b95e-1a2a-4669-90af-f93c46c0a6f9")
                {
                    return "errormsg=發生錯誤，模組編號不正確。";
                }

				// An account of the form "abc*123" sets UserName to "abc" and UserPassWord to
				// "123".
				if (ACC.Contains("*"))
				{
					string[] Accounts = ACC.Split('*');
					if (Accounts.Count() > 1)
					{
						ClsPublic.UserName = Accounts[0];
						ClsPublic.UserPassWord = Accounts[1];
					}
				}
				// 模式設定
				string[] Parms = ModeParm.Split('=');
				// For example, "mode=test" gives the key "mode" and the value "test", so mode
				// becomes Testing. An unknown key or value leaves mode unchanged.
				switch (Parms.GetValue(0).ToString().ToLower())
				{
					case "mode":
						switch (Parms.GetValue(1).ToString().ToLower())
						{
                            case "learn":
                                mode = ModuleMode.Learning;
                                break;
							case "test":
								mode = ModuleMode.Testing;
								break;
							case "load":
								mode = ModuleMode.Loading;
								break;
							case "teach":
								mode = ModuleMode.Teaching;
								break;
						}
						break;
                    default:
						break;
				}
                ClsPublic.TesterName = "";
                ClsPublic.TesterID = "";
                // check - mode = load
				if (mode == ModuleMode.Loading)
				{
					int Q = 0;
                    string[] ContestMessage = Message.Split(',');
                    for(int i=0;i<ContestMessage.Length;i++){
						if (ContestMessage[i].Contains("Root="))
						{
							// Replace is used instead of splitting on '=' because the Base64
							// payload may end in '=' padding.
							string RT = ContestMessage[i].Replace("Root=","");
							Root = (List<string>)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(RT), DataCryptor.getSHA256("<ROOT_KEY>")));
						}
						else
						{
							string[] Parms2 = ContestMessage[i].Split('=');
							switch (Parms2.GetValue(0).ToString().ToLower())
							{
								case "q": // 舊版
									Q = Convert.ToInt32(Parms2[1]);
									break;
                                case "sid": // 新版
                                    // For "sid=T3", Substring(1,1) is "3", so Q becomes 2. An
                                    // old-style "q" value is used as given.
                                    Q = Convert.ToInt32(Parms2[1].Substring(1, 1)) - 1;
                                    break;
								case "tn":
									ClsPublic.TesterName = Parms2[1];
									break;
								case "ti":
									ClsPublic.TesterID = Parms2[1];
									break;
                                case "company":
                                    switch (Parms2.GetValue(1).ToString().ToLower())
                                    {
                                        case "calronex":
                                            ClsPublic.system_type = ClsPublic.Company.CALRONEX;
                                            break;
                                        case "zendetro":
                                            ClsPublic.system_type = ClsPublic.Company.ZENDETRO;
                                            break;
                                    }
                                    break;
							}
						}
                    }

					// 載入指定測驗
					BufferManager BM = new BufferManager(MID);
					// Root is still null here if the message had no "Root=" entry.
					CustomScript.LoadExam(Q, Root);

                    // If any of the four values is empty, execution falls through and Start
                    // returns an empty string.
                    if (ClsPublicTT.IP_Port != "" && ClsPublicTT.Eid != "" && ClsPublicTT.Sid != "" && ClsPublicTT.Tid != "")
                    {
                        string TT = CustomScript.getOfflineResultXml();
                        return TT;
                    }
				}
				else
				{
                    // The taskbar is hidden for the exam form and shown again in the finally
                    // block.
                    TORSALIO.Tools.Taskbar.Hide();
					// ===================================================
					// 開始
					BufferManager BM = new BufferManager(MID);

					// Clear all old buffer
					BM.clearBuffer();
		
					ExamData ED = null;

					// Learning and Teaching read T0011. Both Testing branches read T0012, so
					// GroupCode doesn't change which file is used.
					if (mode == ModuleMode.Learning || mode == ModuleMode.Teaching)
                        ED = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0011.1dtx", ClsPublic.EncryptedPassword);
					else
						if (mode == ModuleMode.Testing && ClsPublicTT.GroupCode != "")
                            ED = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0012.1dtx", ClsPublic.EncryptedPassword);
                        else ED = ProQuestionExtractor.ExtractExamData(Application.StartupPath + "\\QOOS\\T0012.1dtx", ClsPublic.EncryptedPassword);
                    // This is a case-insensitive substring match anywhere in the message, and it
                    // keeps only questions named 題組五.
                    if (Message.ToLower().Contains("demo=1"))
                    {
                        for (int i = 0; i < ED.lsQuestion.Count; i++)
                        {
                            if (ED.lsQuestion[i].QuestionName != "題組五")
                            {
                                ED.lsQuestion.RemoveAt(i);
                                // Stepping i back ensures the element that shifted into the
                                // removed slot is still checked.
                                i--;
                            }
                        }
                    }
                    
                    frmMainPanel form = new frmMainPanel(ED, mode,Message.Split(','));
                    form.ShowDialog();
				}
			}
			catch(Exception Err)
			{
				// Each logged entry is a timestamp line followed by the exception message.
				// Exceptions thrown before the try block are not logged here.
				File.AppendAllLines(Application.StartupPath + "\\LOG_Error.TXT",
								new[]{DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "：" + Environment.NewLine +
										Err.Message + Environment.NewLine}); 
			}
            finally
            {
                TORSALIO.Tools.Taskbar.Show();
            }
			return "";
		}
	}
}
