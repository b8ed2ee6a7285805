/*
 * Runs a small line-based command script against the current user's environment during an exam,
 * and builds a reverse script that undoes it. Callers hand in the exam data with SetTORSALIOExam
 * and pick the current question with the two index setters. LoadCommandFile then splits the script
 * into lines, CommandSpliter turns each line into words, and CommandProc dispatches on the first
 * word to the set, copy and delete handlers. Those handlers append matching set or delete lines to
 * _RestoreSetting as they change registry values or write attachment files. Restore later feeds
 * that text back through LoadCommandFile and clears it.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Systems.QCreator.Professional;
using System.Threading;
using System.IO;
using Microsoft.Win32;

namespace TORSALIO.SelleVan.Modules
{
    class Commander
    {
        private string _GUID = "";
        /// <summary>
        /// Reverse script built up while commands run: CRLF-separated lines in the same bracketed
        /// syntax CommandSpliter reads, so Restore can replay it through LoadCommandFile.
        /// </summary>
        private string _RestoreSetting = "";

        /// <summary>
        /// Exam data that ProcCopy takes attachments from; while it is null, LoadCommandFile and
        /// the copy and delete handlers do nothing.
        /// </summary>
        private ExamData _eds = null;

        /// <summary>
        /// ProcCopy uses this as the index into ExamData.lsQuestion, while _QuestionIndex indexes
        /// that question's lsCategory; both start at 0.
        /// </summary>
        private int _CategoryIndex = 0;
        private int _QuestionIndex = 0;

        public Commander(string GUID)
        {
            _GUID = GUID;
        }
        /// <summary>
        /// Replays the recorded reverse script once; the finally block empties it even if a command
        /// throws, so a second call does nothing. The exam data must be set first, because
        /// LoadCommandFile returns at once while _eds is null.
        /// </summary>
        public void Restore()
        {
            try
            {
                if (_RestoreSetting.Trim() != "")
                {
                    LoadCommandFile(_RestoreSetting);
                }
            }
            finally
            {
                _RestoreSetting = "";
            }
        }
        public void SetTORSALIOExam(ExamData eds)
        {
            _eds = eds;
        }
        public string getGUID()
        {
            return _GUID;
        }


        /// <summary>
        /// Splits on CRLF only and drops empty lines, so a script with bare LF endings is handled
        /// as a single line; each line runs through CommandProc and its result is ignored.
        /// </summary>
        public void LoadCommandFile(string sCommandScript)
        {
            if (_eds == null)
                return;

            string[] separators = new string[] { "\r\n" };
            string[] sCommandSource = sCommandScript.Split(separators, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < sCommandSource.Length; i++)
            {
                CommandProc(sCommandSource.GetValue(i).ToString(), true);
            }

        }

        /// <summary>
        /// Breaks a command line into words at spaces, except that text between square brackets
        /// stays one word with its inner spaces, which is how keys and paths holding spaces are
        /// passed. For example, Set Registry [HKEY_CURRENT_USER\Software\X Y] Personal [C:\A B]
        /// yields Set, Registry, HKEY_CURRENT_USER\Software\X Y, Personal and C:\A B. An opening
        /// bracket does not end a pending word, so a[b] gives ab, and empty brackets give no word.
        /// </summary>
        private string[] CommandSpliter(string sCommand)
        {
            List<string> ls = new List<string>();
            string sString = "";
            bool bStartFlag = false;
            for (int i = 0; i < sCommand.Length; i++)
            {
                string sChar = sCommand.Substring(i, 1);
                switch (sChar)
                {
                    case "["://開始
                        bStartFlag = true;
                        break;
                    case "]"://結束
                        bStartFlag = false;
                        if (sString != "")
                        {
                            ls.Add(sString.Trim());
                            sString = "";
                        }
                        break;
                    // Outside brackets a space ends the current word and repeated spaces add
                    // nothing; inside brackets the space is kept as part of the word.
                    case " "://空白
                        if (sString != "" && !bStartFlag)
                        {
                            ls.Add(sString.Trim());
                            sString = "";
                        }
                        else
                        {
                            if (bStartFlag)
                                sString += " ";
                        }
                        break;
                    default://文字
                        sString += sChar;
                        break;
                }
            }

            // Flushes the last word when the line ends without a trailing space or closing
            // bracket.
            if (sString != "")
            {
                ls.Add(sString.Trim().Trim(Convert.ToChar(65279)));
            }

            // Every word is trimmed of spaces and of character 65279 at both ends, which also
            // covers words closed by a bracket or space that were only space-trimmed when added.
            string[] sRet = ls.ToArray();
            for (int i = 0; i < sRet.Length; i++)
            {
                string s = sRet.GetValue(i).ToString().Trim().Trim(Convert.ToChar(65279));
                sRet.SetValue(s, i);
            }

            return sRet;
        }

        /// <summary>
        /// Dispatches on the first word, case-insensitively, passing bRestore to the set and copy
        /// handlers; an empty line or an unknown command returns false.
        /// </summary>
        private bool CommandProc(string sCommand, bool bRestore)
        {
            string[] Phrases = CommandSpliter(sCommand);

            if (Phrases.Length == 0)
                return false;

            switch (Phrases.GetValue(0).ToString().ToLower())
            {
                case "set":
                    return ProcSet(Phrases, bRestore);
                case "copy":
                    return ProcCopy(Phrases, bRestore);
                case "delete":
                    return ProcDelete(Phrases);
                // Stores the rest of the words, joined by single spaces, as one line of the
                // reverse script so Restore runs it later; the square brackets removed by
                // CommandSpliter are not put back.
                case "after":
                    //設定回復檔格式
                    string Cmd = "";
                    for (int i = 1; i < Phrases.Length; i++)
                    {
                        Cmd += Phrases.GetValue(i).ToString().Trim() + " ";
                    }
                    _RestoreSetting += Cmd + "\r\n";
                    break;
            }
            return false;
        }

        private bool ProcDelete(string[] Phrases)
        {
            if (_eds == null)
                return false;

            if (Phrases.Length < 3)
                return false;

            string sDirPath = Phrases.GetValue(1).ToString();
            string sFileName = Phrases.GetValue(2).ToString();
            string sDocRoot = "";
            switch (sDirPath)
            {
                case "mydocuments":
                    sDocRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    break;
                case "mypictures":
                    sDocRoot = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    break;
                default:
                    sDocRoot = sDirPath;//起始目錄統一
                    break;
            }

            if (File.Exists(sDocRoot + @"\" + sFileName) && IsInsideFolder(sDocRoot, sDocRoot + @"\" + sFileName))
            {
                try
                {
                    Thread ts = new Thread(TryDelFile);
                    ts.Start(sDocRoot + @"\" + sFileName);

                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
            }


            return false;
        }
        /// <summary>
        /// Resolves both paths and checks a case-insensitive prefix match against the root with
        /// exactly one trailing backslash, so root C:\Docs does not accept C:\DocsOld\a.txt, and a
        /// name like ..\a.txt that climbs out of the root fails.
        /// </summary>
        private static bool IsInsideFolder(string sRoot, string sFullPath)
        {
            string sBase = Path.GetFullPath(sRoot).TrimEnd('\\') + "\\";
            return Path.GetFullPath(sFullPath).StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Any exception from File.Delete is swallowed on the worker thread, so a locked or missing
        /// file is left in place without notice.
        /// </summary>
        private void TryDelFile(object obj_fileroot)
        {
            string sRoot = obj_fileroot.ToString();

            try
            {
                File.Delete(sRoot);
            }
            catch (Exception)
            {

            }
        }
        public void setCategoryIndex(int Index)
        {
            _CategoryIndex = Index;
        }

        public void setQuestionIndex(int Index)
        {
            _QuestionIndex = Index;
        }

        private bool ProcCopy(string[] Phrases, bool bRestore)
        {
            if (Phrases.Length < 3)
                return false;

            if (_eds == null)
                return false;

            string sDocRoot = "",sPath = Phrases.GetValue(2).ToString().ToLower();

            switch (sPath)
            {
                case "mydocuments":
                    sDocRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    break;
                case "mypictures":
                    sDocRoot = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    break;
                case "templates":
                    sDocRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\Templates\\";
                    break;
                default:
                    return false;
            }

            string sFileName = Phrases.GetValue(1).ToString();

            if (!IsInsideFolder(sDocRoot, sDocRoot + @"\" + sFileName))
                return false;

            foreach (StepFile sfx in _eds.lsQuestion[_CategoryIndex].lsCategory[_QuestionIndex].lsSteps[0].lsAttachmentMaterial)
            {
                if (sFileName.ToLower() == sfx.FileName.ToLower())
                {
                    try
                    {
                        File.WriteAllBytes(sDocRoot + @"\" + sFileName, Convert.FromBase64String(sfx.Base64Data));
                        _RestoreSetting += "delete [" + sDocRoot + "] [" + sFileName + "]" + "\r\n";
                        return true;
                    }
                    catch (IOException)
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Handles set path &lt;dir&gt; mydocuments|mypictures, which repoints that shell folder
        /// and always records the old values. Also handles set registry or set registryexpandstring
        /// &lt;key&gt; &lt;name&gt; &lt;value&gt;, which write one value and are the forms SetPath
        /// records; these need at least five words.
        /// </summary>
        private bool ProcSet(string[] Phrases, bool bRestore)
        {
            if (Phrases.Length >= 2)
            {
                string sPath = Phrases.GetValue(1).ToString().ToLower();
                switch (sPath)
                {
                    case "path":
                        if (Phrases.Length >= 4)
                        {
                            switch (Phrases.GetValue(3).ToString().ToLower())
                            {
                                case "mydocuments":
                                    return SetPath(Phrases.GetValue(2).ToString(), Environment.SpecialFolder.Personal, true);
                                case "mypictures":
                                    return SetPath(Phrases.GetValue(2).ToString(), Environment.SpecialFolder.MyPictures, true);
                            }
                        }
                        break;
                    case "registry":
                        SetRegistry(Phrases.GetValue(2).ToString(), Phrases.GetValue(3).ToString(), Phrases.GetValue(4).ToString());
                        break;
                    case "registryexpandstring":
                        SetRegistryExpandString(Phrases.GetValue(2).ToString(), Phrases.GetValue(3).ToString(), Phrases.GetValue(4).ToString());
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// For Documents, reads the current values from the Shell Folders and User Shell Folders
        /// keys and from the DocFolderPaths entry named after the user. When bRestore is true it
        /// records set lines that put them back, then writes sDirectoryPath to all three. A missing
        /// value name is recorded as the text NoKey.
        /// </summary>
        public bool SetPath(string sDirectoryPath, Environment.SpecialFolder PathType, bool bRestore)
        {
            switch (PathType)
            {
                case Environment.SpecialFolder.Personal:
                    object obj_reg_1 = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Personal", "NoKey");
                    object obj_reg_2 = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "Personal", "NoKey");
                    object obj_reg_3 = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Explorer\DocFolderPaths", Environment.UserName, "NoKey");

                    if (bRestore)
                    {
                        _RestoreSetting += "Set Registry [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders] Personal [" + obj_reg_1 + "]" + "\r\n";
                        _RestoreSetting += "Set RegistryExpandString [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders] Personal [" + obj_reg_2 + "]" + "\r\n";
                        _RestoreSetting += "Set Registry [HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DocFolderPaths] [" + Environment.UserName + "] [" + obj_reg_3 + "]" + "\r\n";
                    }

                    Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Personal", sDirectoryPath);
                    Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "Personal", sDirectoryPath, RegistryValueKind.ExpandString);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DocFolderPaths", Environment.UserName, sDirectoryPath);
                    return true;
                // Both Pictures values are read before writing, so the recorded lines hold the old
                // paths even though they are appended afterwards. The User Shell Folders value is
                // read without expanding environment names, so a path such as
                // %USERPROFILE%\Pictures goes back as written. My Pictures is bracketed because
                // the name holds a space.
                case Environment.SpecialFolder.MyPictures:
                    object obj_my_reg_1 = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "My Pictures", "NoKey");
                    Microsoft.Win32.RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders");
                    object obj_my_reg_2 = key.GetValue("My Pictures", "NULL", RegistryValueOptions.DoNotExpandEnvironmentNames);
                    Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "My Pictures", sDirectoryPath);
                    Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "My Pictures", sDirectoryPath, RegistryValueKind.ExpandString);

                    if (bRestore)
                    {
                        _RestoreSetting += "Set Registry [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders] [My Pictures] [" + obj_my_reg_1 + "]" + "\r\n";
                        _RestoreSetting += "Set RegistryExpandString [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders] [My Pictures] [" + obj_my_reg_2 + "]" + "\r\n";
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The key must be a full path beginning with a root name such as HKEY_CURRENT_USER;
        /// Registry.SetValue creates the key if needed and stores the text as a plain string value.
        /// </summary>
        public bool SetRegistry(string sRegistryRoot, string sKey, string sValue)
        {
            Registry.SetValue(sRegistryRoot, sKey, sValue);

            return true;
        }

        /// <summary>
        /// Same as SetRegistry but stores an expandable string, so names such as %USERPROFILE% are
        /// resolved when the value is read.
        /// </summary>
        public bool SetRegistryExpandString(string sRegistryRoot, string sKey, string sValue)
        {
            Registry.SetValue(sRegistryRoot, sKey, sValue, RegistryValueKind.ExpandString);

            return true;
        }
    }
}
