/*
 * Saves and restores an exam session snapshot. A Recoveror gathers the assessment, group results,
 * skipped positions, current position, viewed files, question statuses, elapsed time, subject and
 * title. saveToFile serializes the instance, encrypts it with DataCryptor and writes it as Base64
 * text to exam.dat in the application folder. initFromFile reverses those steps and copies each
 * field onto the current instance. Both methods build the key from the text of check.md followed
 * by today's date, so the key differs on each calendar day. GroupResult and CheckPair record
 * grading outcomes, and Status lists question states.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Security;
using System.Windows.Forms;
using System.IO;




namespace TORSALIO.Core
{
    // 考試介面備份之檔案
    // 程式核心會把此Object加密後存成exam.dat
    // 準備回復用
    // 讀取失敗時會刪除已存在的exam.dat


    //記錄考生結果
    [Serializable()]
    public class GroupResult
    {
        public int Scores;
        public bool HasScored;
        public List<CheckPair> CheckPairs = new List<CheckPair>();
        public string CategoryName = "";
        public string CategoryMsg = "";
    }

    [Serializable()]
    public class CheckPair
    {
        public string CategoryFlag="";
        public string GroupErrMessage="";
        public bool Passed = true;
    }

    [Serializable()]
    public class Recoveror
    {
        public PAssessment pas;
        public List<List<GroupResult>> lsGroupResults;
        public List<int> lsSkippedPos;
        public int CurrentPos;
        public List<String> lsViewedFiles;
        public List<Status> QuestionStatus;
        public int SkippedPos;
        public int TimeElapsed;
        public string SubjectId;
        public string Title;

        /// <summary>
        /// Assigns the fields directly. The lists are stored by reference, so later changes the
        /// caller makes to them appear in the next saveToFile.
        /// </summary>
        public void init(PAssessment pas,List<List<GroupResult>> lsGroupResults,List<int> lsSkippedPos,int CurrentPos,List<String> lsViewedFiles,List<Status> QuestionStatus ,int SkippedPos,int TimeElapsed ,string SubjectId ,string Title)

        {
            this.pas = pas;
            this.lsGroupResults = lsGroupResults;
            this.lsSkippedPos = lsSkippedPos;
            this.CurrentPos = CurrentPos;
            this.lsViewedFiles = lsViewedFiles;
            this.QuestionStatus = QuestionStatus;
            this.SkippedPos = SkippedPos;
            this.TimeElapsed = TimeElapsed;
            this.SubjectId = SubjectId;
            this.Title = Title;
        }

        public bool initFromFile()
        {
            // 初始化
            string path = Application.StartupPath;
            // 取得本機檔案

            try
            {
                if (System.IO.File.Exists(path + "\\exam.dat") == true)
                {
                    string Exam = System.IO.File.ReadAllText(path + "\\exam.dat");
                    string Encryptkey = System.IO.File.ReadAllText(Application.StartupPath + "\\check.md");

                    
                    // Mirrors saveToFile in reverse: Base64 decode, decrypt with the check.md text
                    // plus today's yyyy/MM/dd date, then deserialize and cast. The "/" in that
                    // format is replaced by the current culture's date separator.
                    Recoveror r = (Recoveror)DataCryptor.BytesToObject(DataCryptor.Decrypt(Convert.FromBase64String(Exam), Encryptkey + DateTime.Today.ToString("yyyy/MM/dd")));
                    this.CurrentPos = r.CurrentPos;
                    this.lsGroupResults = r.lsGroupResults;
                    this.lsSkippedPos = r.lsSkippedPos;
                    this.pas = r.pas;
                    this.lsViewedFiles = r.lsViewedFiles;
                    this.QuestionStatus = r.QuestionStatus;
                    this.SkippedPos = r.SkippedPos;
                    this.TimeElapsed = r.TimeElapsed;
                    this.SubjectId = r.SubjectId;
                    this.Title = r.Title;
                    return true;
                }
                else//若檔案不存在
                {
                    return false;
                }
            }
            catch
            {
                // Any exception lands here, including a missing check.md, failed decryption or a
                // bad cast. exam.dat is then deleted, so a later call finds no file, and false is
                // returned just as for a missing file.
                if (System.IO.File.Exists(path + "\\exam.dat") == true)
                {
                    System.IO.File.Delete(path + "\\exam.dat");
                }
                return false;
            }
            
        }

        public void saveToFile()
        {
            // Without check.md nothing is written and no error is raised, so any earlier exam.dat
            // stays in place.
            if (System.IO.File.Exists(Application.StartupPath + "\\check.md") == true)
            {
                String Encryptkey = System.IO.File.ReadAllText(Application.StartupPath + "\\check.md");
                string path = Application.StartupPath;
                string enc = Convert.ToBase64String(DataCryptor.Encrypt(DataCryptor.ObjectToBytes(this), Encryptkey + DateTime.Today.ToString("yyyy/MM/dd")));
                System.IO.File.WriteAllText(path + "\\exam.dat", enc);
            }
        }

    }

    [Serializable()]
    public enum Status
    {
        /// <summary>
        /// Correct, Wrong and NotFinish are pinned to 0–2. The rest continue implicitly, so
        /// NoAnswer is 3 and Focussed is 11.
        /// </summary>
        Correct = 0,//正確
        Wrong = 1,//出錯
        NotFinish = 2,//未完成
        // 各模組題目列使用的狀態
        NoAnswer,
        Error,
        Perfect,
        Empty,
        Full,
        Partial,
        Normal,
        Overtime,
        Focussed
    }
    
}
