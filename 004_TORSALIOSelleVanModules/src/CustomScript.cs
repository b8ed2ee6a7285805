/*
 * Grades Word exam steps and turns the grades into an XML report. CheckExam grades one step
 * against the document open in an EDOffice control. For ordinary steps it first checks page count
 * and margins, then runs Check_1's before-close and after-close checks, collecting ResultInfo
 * entries in the shared lsRI list. It then raises OnCheckExamFinish on the progress form's UI
 * thread. LoadExam instead grades saved files and stores one StepResult per graded file in lsSR,
 * which getResultXml later groups by question and scores out of 100, so LoadExam must run before
 * getResultXml.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using System.Net;
using System.Reflection;

using Microsoft.Office.Interop.Word;
using TORSALIO.Applications;

using TORSALIO.Security;
using TORSALIO.Systems;
using AxEDOfficeLib;
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 請客戶端工程師不要對本檔案進行任何修改
    /// </summary>
    public class CustomScript
    {
        /// <summary>
        /// Shared by CheckExam and LoadExam. CheckExam starts a new list on each call, while LoadExam
        /// replaces it with each checker's own list.
        /// </summary>
        private static List<ResultInfo> lsRI = new List<ResultInfo>();
        /// <summary>
        /// Set by CheckExam and used by CheckExamFinish to marshal the finish event onto the thread
        /// that owns this form.
        /// </summary>
        private static frmOnloading m_progressForm = null;
        /// <summary>
        /// Cleared and refilled by each LoadExam call and read by toResultXml; holds one entry per
        /// graded file.
        /// </summary>
        public static List<StepResult> lsSR = new List<StepResult>();
        /// <summary>
        /// Pairs a step id such as "A03C01" with the ResultInfo list that its check produced.
        /// </summary>
        public class StepResult
        {
            public string StepID = "";
            public List<ResultInfo> lsRI = null;
            public StepResult(string StepID_, List<ResultInfo> lsRI_)
            {
                this.StepID = StepID_;
                this.lsRI = lsRI_;
            }
        }
        
        public static void CheckExam(frmOnloading progressForm, int QuestionNum, String StepId, AxEDOffice EDOffice)
        {
            m_progressForm = progressForm;
            lsRI = new List<ResultInfo>();

            // The second character decides the question number width: "W12C01" gives "12", while
            // "W03C01" gives "3". Either way QuestionNum becomes that value minus one, replacing
            // the argument passed in.
            String tStepId = StepId.Substring(1, 1) == "1" ? StepId.Substring(1, 2) : StepId.Substring(2, 1);

            QuestionNum = Convert.ToInt16(tStepId) - 1;

            //檢查步驟開啟前後
            if (!StepId.Contains("A"))
            {
                // Page-count and margin checks run only for step ids containing neither "A" nor
                // "M".
                if (!StepId.Contains("M"))
                {
                    getBeforeOpeningCheck(QuestionNum, StepId, EDOffice);
                }
            }

            // The after-close step merges its results into lsRI, which CheckExamFinish then hands
            // to the event handlers.
            checkBeforeClose(QuestionNum, StepId, EDOffice);
            checkAfterClose(QuestionNum, StepId);
            CheckExamFinish(lsRI,StepId);
        }

        #region 讀取Sample
        /// <summary>
        /// LoadFiles must hold at least four paths: index 3 for the "A" step, 0 and 1 for the "M"
        /// step, and 2 for the "W" step. An empty string skips that check. Each check uses its own
        /// Check_1 and adds one StepResult to lsSR.
        /// </summary>
        public static void LoadExam(int QuestionNum, List<string> LoadFiles)
        {
            
            lsSR.Clear();
            // Pads the one-based question number to two digits: QuestionNum 2 gives "0003", cut to
            // "03"; QuestionNum 11 gives "00012", cut to "12".
            string tStepId = "000" + (QuestionNum + 1).ToString();
            tStepId = tStepId.Substring(tStepId.Length - 2, 2);

            //目錄檢查
            if (LoadFiles[3] != "")
            {
                string _stepId = "A" + tStepId + "C01";
                Check_1 checkObj = new Check_1();
                checkObj.checkBeforeClose("", LoadFiles[3]);
                checkObj.checkAfterClose(_stepId);
                lsRI = checkObj.getResultInfoList();

                lsSR.Add(new StepResult(_stepId, lsRI));
            }

            if (LoadFiles[0] != "" && LoadFiles[1] != "")
            {
                string _stepId = "M" + tStepId + "C01";
                Check_1 checkObj = new Check_1();
                // The first merge file is checked under the "load_merge_m" id and the second with
                // an empty id, both on the same Check_1, so one StepResult covers both files.
                checkObj.checkBeforeClose("load_merge_m", LoadFiles[0]);
                checkObj.checkBeforeClose("", LoadFiles[1]);
                checkObj.checkAfterClose(_stepId);
                lsRI = checkObj.getResultInfoList();

                lsSR.Add(new StepResult(_stepId, lsRI));
            }

            if (LoadFiles[2] != "") //檢查work file
            {

                 string _stepId = "W" + tStepId + "C03";
                 Check_1 checkObj = new Check_1();
                 checkObj.checkBeforeClose("", LoadFiles[2]);
                 checkObj.checkAfterClose(_stepId);
                 lsRI = checkObj.getResultInfoList();

                 lsSR.Add(new StepResult(_stepId, lsRI));
            }
        }
        #endregion

        #region 產生log檔
        public static string getResultXml()
        {
            AssemblyName an = new AssemblyName(Assembly.GetExecutingAssembly().FullName);
            Version v = an.Version;

            string version = v.ToString().Replace(".", "");

            //--1.技術士技能檢定 樣版
            String tStringTMP1 = @"<subject TotalTime=""%TOTALTIME%"" SubjectID=""%SUBJECTID%"" SubjectName=""%SUBJECTNAME%"" version=""" + version + @""">%SUBJECT%</subject>";

            //--1.2替換TotalTime時間
            tStringTMP1 = tStringTMP1.Replace("%TOTALTIME%", 0.ToString());

            //--1.3替換SubjectID科目代號
            tStringTMP1 = tStringTMP1.Replace("%SUBJECTID%", "T0001");

            //--1.4替換SubjectName科目名稱
            tStringTMP1 = tStringTMP1.Replace("%SUBJECTNAME%", "丙級軟體應用技能檢定");
           
            return tStringTMP1.Replace("%SUBJECT%", toResultXml());
        }

        /// <summary>
        /// Builds one subsubject element for each StepResult. Its results are grouped under the
        /// questions that ProQuestionExtractor lists for the upper-cased step id, and each question
        /// becomes a category holding one item. The subsubject score is 100 plus the summed
        /// penalties.
        /// </summary>
        private static string toResultXml()
        {
            String Result = "";

            for (int x = 0; x < lsSR.Count; x++)
            {
                String tString = "";
                List<TORSALIO.Systems.QCreator.Professional.ListItem> lsScriptId = new List<TORSALIO.Systems.QCreator.Professional.ListItem>();
                List<frmShowResult.QuestionResult> lsSRST = new List<frmShowResult.QuestionResult>();

                lsScriptId = ProQuestionExtractor.getfullScriptId(lsSR[x].StepID.ToUpper());

                for (int j = 0; j < lsScriptId.Count; j++)
                {
                    lsSRST.Add(new frmShowResult.QuestionResult(lsScriptId[j].Id, lsScriptId[j].Text, new List<ResultInfo>()));
                }

                // Copies each result into every question with the same QuestionId. Results whose
                // id matches no listed question do not appear in the report.
                for (int j = 0; j < lsSR[x].lsRI.Count; j++)
                {
                    for (int i = 0; i < lsSRST.Count; i++)
                    {
                        if (lsSR[x].lsRI[j].QuestionId == lsSRST[i].QuestionID)
                        {

                            lsSRST[i].lsRI.Add(new ResultInfo(lsSR[x].lsRI[j].ErrMsg, lsSR[x].lsRI[j].TotalScores, lsSR[x].lsRI[j].location));
                            lsSRST[i].lsRI[lsSRST[i].lsRI.Count - 1].QuestionId = lsSRST[i].QuestionID;
                        }
                    }
                }

                #region xml產生規範

                //======================================
                //--2.科目場次 樣版
                //--2.1場次 ex:最後顯示的終場總成績 x例題
                String tStringTMP2 = @"<subsubject totaltime=""%TOTALTIME%"" subjectid=""%SUBJECTID%"" subjectname=""%SUBJECTNAME%"" totalscores=""%SCORES%"">%EXAMRESULTS%</subsubject>";

                //--2.2小題場次類別(category)---
                //---2.2.1類別為id名
                //---2.2.2類別為通過訂見 OKQty 0:未通過1:通過
                //---2.2.3類別為不通過訂見 NGQty 0:通過1:不通過
                String tStringTMP3_1 = @"<category categoryId=""%CATEGORYID%"" OKQty=""%OK%"" NGQty=""%NG%"">%QUESTION%</category>";
                
                //--2.2.4 error message
                //------2.2.4.1 Error Message
                //------2.2.4.2 Process Scores
                String tStringTMP4 = @"<item id=""%ID%"" scores=""%SCORES%""><textdesc text=""%TEXTDESC%""></textdesc>%ERRMSG%</item>";
                String tStringTMP4_1 = @"<errmsg value=""%ERRMSG%"" errscore=""%ERRSCORE%""/>";
                String tStringTMP2_TMP = "";
                String tStringTMP3_TMP = "";
                int tScores_1 = 0;

                for (int j = 0; j < lsSRST.Count; j++)
                {
                    String tStringTMP4_TMP = "";

                    String tStringTMP4_1_TMP = "";
                    String tStringTMP5_TMP = "";
                    String tStringTMP3_1_TMP = "";

                    // The first character of the question text marks its scoring rule, so
                    // QuestionText must be non-empty. With ★ or ◎ the item score is only the first
                    // result's score; with △ every result counts -5.
                    String tQT = lsSRST[j].QuestionText.Substring(0, 1);
                    bool hasError = false;
                    switch (tQT)
                    {
                        case "★":
                            hasError = true;
                            break;
                        case "◎":
                            hasError = true;
                            break;
                    }

                    Int32 tScore_1 = 0, tScore_2 = 0, n = 0;
                    bool m_pass = false;

                    //--計算結果
                    for (int i = 0; i < lsSRST[j].lsRI.Count; i++)
                    {
                        if (tQT == "△")
                            lsSRST[j].lsRI[i].TotalScores = -5;
                        // m_pass turns true as soon as any result carries a nonzero score, and the
                        // category is then written with OKQty 0 and NGQty 1.
                        if (lsSRST[j].lsRI[i].TotalScores != 0)
                            m_pass = true;
                        tScore_1 += lsSRST[j].lsRI[i].TotalScores; //計算總分數

                        // Only the first ten results get their own errmsg element. The rest are
                        // counted in n, and their scores are summed into tScore_2 for one summary
                        // line. For example, 13 results of -2 give ten elements plus a summary of
                        // 3 more errors scoring -6, while the item score still sums all 13 to -26.
                        if (i < 10)
                            tStringTMP4_1_TMP += tStringTMP4_1.Replace("%ERRMSG%", System.Net.WebUtility.HtmlEncode(lsSRST[j].lsRI[i].ErrMsg.Replace("&", "＆").Replace("<", "＜").Replace(">", "＞").Replace("\"", "＂").Replace("'", "’"))).Replace("%ERRSCORE%", lsSRST[j].lsRI[i].TotalScores.ToString());
                        else
                        {
                            n++;
                            tScore_2 += lsSRST[j].lsRI[i].TotalScores;
                        }                        
                    }

                    if (n > 0)
                        tStringTMP4_1_TMP += tStringTMP4_1.Replace("%ERRMSG%", "....... 等，還有 " + n.ToString() + " 項錯誤").Replace("%ERRSCORE%", tScore_2.ToString());

                    // For ★ and ◎ questions the summed score is replaced by the first result's
                    // score, so results -10, -10, -10 give -10 rather than -30. A question with no
                    // results keeps 0.
                    if (lsSRST[j].lsRI.Count > 0 & hasError) tScore_1 = lsSRST[j].lsRI[0].TotalScores;

                    //--計算分數

                    tStringTMP4_TMP = tStringTMP4.Replace("%ID%", lsSRST[j].QuestionID.Replace("m", "q"));
                    // The characters &, <, >, double quote and apostrophe are swapped for
                    // full-width lookalikes before HtmlEncode. They therefore reach the XML as
                    // those lookalike characters rather than as entities.
                    tStringTMP4_TMP = tStringTMP4_TMP.Replace("%TEXTDESC%", System.Net.WebUtility.HtmlEncode(lsSRST[j].QuestionText.Replace("&", "＆").Replace("<", "＜").Replace(">", "＞").Replace("\"", "＂").Replace("'", "’")));
                    tStringTMP4_TMP = tStringTMP4_TMP.Replace("%ERRMSG%", tStringTMP4_1_TMP);
                    tStringTMP4_TMP = tStringTMP4_TMP.Replace("%SCORES%", tScore_1.ToString());

                    tStringTMP5_TMP += tStringTMP4_TMP;

                    tStringTMP3_1_TMP = "";
                    
                    // Every lowercase m in the question id becomes q, e.g. "m03c01-01" becomes
                    // "q03c01-01", and the item and the category share this id.
                    tStringTMP3_1_TMP = tStringTMP3_1.Replace("%CATEGORYID%", lsSRST[j].QuestionID.Replace("m", "q"));
                    tStringTMP3_1_TMP = tStringTMP3_1_TMP.Replace("%OK%", m_pass? "0" : "1");
                    tStringTMP3_1_TMP = tStringTMP3_1_TMP.Replace("%NG%", m_pass? "1" : "0");

                    tStringTMP3_TMP +=  tStringTMP3_1_TMP.Replace("%QUESTION%", tStringTMP5_TMP);

                    tScores_1 += tScore_1;
                }

                int scores = 0;
                // A penalty total at or below -100 leaves the score at 0: -50 and -10 give 40,
                // while -120 gives 0.
                if (tScores_1 > -100) scores = 100 + tScores_1;

                // "M" is tested before "A", so an id containing both is reported as merge
                // printing. Anything else is reported as word processing under T0001.
                if(lsSR[x].StepID.Contains("M"))
                {
                    tStringTMP2_TMP += tStringTMP2.Replace("%SUBJECTNAME%", "合併列印");
                    tStringTMP2_TMP = tStringTMP2_TMP.Replace("%SUBJECTID%", "T0001");
                }
                else if (lsSR[x].StepID.Contains("A"))
                {
                    tStringTMP2_TMP += tStringTMP2.Replace("%SUBJECTNAME%", "目錄製作");
                    tStringTMP2_TMP = tStringTMP2_TMP.Replace("%SUBJECTID%", "T0003");
                }
                else
                {
                    tStringTMP2_TMP += tStringTMP2.Replace("%SUBJECTNAME%", "文書處理");
                    tStringTMP2_TMP = tStringTMP2_TMP.Replace("%SUBJECTID%", "T0001");
                }
                
                tStringTMP2_TMP = tStringTMP2_TMP.Replace("%SCORES%", scores.ToString());
                tStringTMP2_TMP = tStringTMP2_TMP.Replace("%TOTALTIME%", 0.ToString());

                tStringTMP2_TMP = tStringTMP2_TMP.Replace("%EXAMRESULTS%", tStringTMP3_TMP);

                tString += tStringTMP2_TMP;
                #endregion
                Result += tString;
            }

            return Result;
        }
        #endregion

        #region 結構區
        /// <summary>
        /// Runs Check_1's before-close check for the step against the live document in the EDOffice
        /// control.
        /// </summary>
        private static void checkBeforeClose(int QuestionNum, String StepId, AxEDOffice EDOffice)
        {
            Check_1 checkObj = new Check_1();
            checkObj.checkBeforeClose(StepId, EDOffice);
        }
       

        /// <summary>
        /// Runs the after-close step on a new Check_1 and merges its result list into the shared
        /// lsRI through TORSALIONodeHelper.
        /// </summary>
        private static void checkAfterClose(int QuestionNum,String StepId)
        {
            Check_1 checkObj = new Check_1();
            checkObj.checkAfterClose(StepId);
            TORSALIONodeHelper.mergeResultList(lsRI, checkObj.getResultInfoList());
        }
        #endregion

        #region 題型檢查結果
        /// <summary>
        /// Checks the active Word document reached through EDOffice. A page count other than 2
        /// costs -50 under c01-01, and each margin that checkMargin reports as nonzero costs -10
        /// under c01-02, for up to -40. Step ids containing C02 or A skip both checks. tStepId
        /// takes two characters from index 1, so "W03C01" gives "03" and ids such as "q03c01-02".
        /// </summary>
        private static void getBeforeOpeningCheck(int QuestionIndex, String StepId, AxEDOffice EDOffice)
        {
           
            TORSALIO.Applications.WP10 objWord = new TORSALIO.Applications.WP10();
            String tStepId = StepId.Substring(1, 2);

            Microsoft.Office.Interop.Word.WdStatistic stat = Microsoft.Office.Interop.Word.WdStatistic.wdStatisticPages;
            Object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Word.Application lpWordApp = (Microsoft.Office.Interop.Word.Application)EDOffice.GetApplication();
            objWord._wp = lpWordApp;

            int numpages = lpWordApp.ActiveDocument.ComputeStatistics(stat, ref missing);
            if (numpages != 2 && !StepId.Contains("C02") && !StepId.Contains("A"))
            {
                lsRI.Add(new ResultInfo("文件頁數不正確，應為2頁，實際：" + numpages.ToString() + "頁", -50, ""));
                lsRI[lsRI.Count - 1].QuestionId = "q" + tStepId + "c01-01";
            }

            if (!StepId.Contains("C02") && !StepId.Contains("A"))
            {
                Double dGet = objWord.checkMargin("top", 3f);
                // A nonzero return from checkMargin counts as wrong, and that value is shown as
                // the actual margin in centimetres.
                if (dGet != 0.0)
                {
                    lsRI.Add(new ResultInfo("邊界設定不正確，上邊界應為：3公分，實際：" + dGet.ToString() + "公分", -10, ""));
                    lsRI[lsRI.Count - 1].QuestionId = "q" + tStepId + "c01-02";
                }

                dGet = objWord.checkMargin("left", 3f);
                if (dGet != 0.0)
                {
                    lsRI.Add(new ResultInfo("邊界設定不正確，左邊界應為：3公分，實際：" + dGet.ToString() + "公分", -10, ""));
                    lsRI[lsRI.Count - 1].QuestionId = "q" + tStepId + "c01-02";
                }

                dGet = objWord.checkMargin("right", 3f);
                if (dGet != 0.0)
                {
                    lsRI.Add(new ResultInfo("邊界設定不正確，右邊界應為：3公分，實際：" + dGet.ToString() + "公分", -10, ""));
                    lsRI[lsRI.Count - 1].QuestionId = "q" + tStepId + "c01-02";
                }

                dGet = objWord.checkMargin("bottom", 3f);
                if (dGet != 0.0)
                {
                    lsRI.Add(new ResultInfo("邊界設定不正確，下邊界應為：3公分，實際：" + dGet.ToString() + "公分", -10, ""));
                    lsRI[lsRI.Count - 1].QuestionId = "q" + tStepId + "c01-02";
                }
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// 考試結果
        /// </summary>
        public static event OnCheckExamFinishHandler OnCheckExamFinish;
        public delegate void OnCheckExamFinishHandler(System.Collections.Generic.List<ResultInfo> lsRI, String StepId);
        /// <summary>
        /// Does nothing when there are no subscribers. Otherwise it needs m_progressForm, which
        /// CheckExam sets, and when called from another thread it invokes the handlers on that
        /// form's thread so they can touch UI controls.
        /// </summary>
        public static void CheckExamFinish(System.Collections.Generic.List<ResultInfo> lsRI, String StepId)
        {
            if (OnCheckExamFinish != null)
            {
                if (m_progressForm.InvokeRequired)
                {
                    m_progressForm.Invoke(OnCheckExamFinish, new object[] { lsRI, StepId });
                }
                else
                    OnCheckExamFinish(lsRI, StepId);
            }
        }
        #endregion


    }
}
