/*
 * Runs line-based command scripts that set registry values or redirect the Documents and Pictures
 * folders, copy an exam step's attached files into user folders, and delete files or directories.
 * Each script line is split into phrases and dispatched by its first word. Commands that change
 * state append inverse command lines to _RestoreSetting, and Restore replays that text through the
 * same parser and then clears it. SetTORSALIOExam must be called first, since LoadCommandFile does
 * nothing without exam data, and the category and question indexes select which step's attachments
 * copy can use.
 */
using System;
using System.Collections.Generic;
using TORSALIO.Systems.QCreator.Professional;
using System.IO;
using System.Windows.Forms;
using OLSeries;
using Microsoft.Win32;
using System.Threading;

namespace TORSALIO.SelleVan.Modules
{
    class Commander
    {
        private string _GUID = "";
        /// <summary>
        /// Accumulated CRLF-separated command lines that undo earlier changes; filled by copy, set
        /// path and after, and consumed by Restore.
        /// </summary>
        private string _RestoreSetting = "";

        public Commander(string GUID)
        {
            _GUID = GUID;
        }


        /// <summary>
        /// Replays the recorded undo commands; blank or whitespace-only text is skipped.
        /// </summary>
        public void Restore()
        {
            try
            {
                if (_RestoreSetting.Trim() != "")
                    LoadCommandFile(_RestoreSetting);
            }
            finally
            {
                // Cleared in finally so the same undo lines are never replayed twice, even when
                // one of them throws; if exam data is not set, LoadCommandFile ignores them and
                // they are still discarded.
                _RestoreSetting = "";
            }
        }


        /// <summary>
        /// Exam whose attachments copy reads; while it is null, LoadCommandFile, copy and delete do
        /// nothing.
        /// </summary>
        ExamData _eds = null;
        public void SetTORSALIOExam(ExamData eds)
        {
            _eds = eds;
        }
        public string getGUID()
        {
            return _GUID;
        }

        /// <summary>
        /// Runs each line of a script in order. Lines are split on CRLF only, so text using bare LF
        /// stays one command, and empty lines are dropped.
        /// </summary>
        public void LoadCommandFile(string sCommandScript)
        {
            if (_eds == null)
                return;

            string[] oSplitter = { "\r\n" };
            string[] oScripts = sCommandScript.Split(oSplitter, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < oScripts.Length; i++)
            {
                // The result is ignored, so a failing line does not stop the lines after it.
                bool bRetu = CommandProc(oScripts.GetValue(i).ToString(), true);
            }
        }

        /// <summary>
        /// Splits a command into phrases at spaces, except inside square brackets where spaces are
        /// kept, so bracketed paths may contain blanks. Example: Set Path [C:\My Docs] mydocuments
        /// yields Set, Path, C:\My Docs and mydocuments. An opening bracket does not flush text
        /// already collected, so ab[c d] gives the single phrase abc d, and [] adds nothing, which
        /// shifts later phrases one position left.
        /// </summary>
        private string[] CommandSpliter(string sCommand)
        {
            List<string> lsPhrases = new List<string>();
            string sPhrase = "";

            bool bStarrtFlag = false;
            for (int i = 0; i < sCommand.Length; i++)
            {
                string sChar = sCommand.Substring(i, 1);
                switch (sChar)
                {
                    case "[":
                        bStarrtFlag = true;
                        break;
                    case "]":
                        bStarrtFlag = false;
                        if (sPhrase != "")
                        {
                            lsPhrases.Add(sPhrase.Trim());
                            sPhrase = "";
                        }
                        break;
                    case " ":
                        // Outside brackets a space ends the current phrase; runs of spaces add no
                        // empty phrases because nothing is added while the phrase is empty.
                        if ((sPhrase != "") && (!bStarrtFlag))
                        {
                            lsPhrases.Add(sPhrase.Trim());
                            sPhrase = "";
                        }
                        else
                        {
                            if (bStarrtFlag)
                                sPhrase += " ";
                        }

                        break;
                    default:
                        sPhrase += sChar;
                        break;
                }

            }
            // Trailing text with no closing space or bracket becomes the last phrase.
            if (sPhrase != "")
                lsPhrases.Add(sPhrase.Trim().Trim(Convert.ToChar(0xFEFF)));

            string[] sPhraseReturn = lsPhrases.ToArray();
            // Every phrase is trimmed again and stripped of U+FEFF at either end, so a byte order
            // mark leading the first line does not spoil the command keyword.
            for (int i = 0; i < sPhraseReturn.Length; i++)
            {
                string sTmp = sPhraseReturn.GetValue(i).ToString().Trim().Trim(Convert.ToChar(0xfeff));
                sPhraseReturn.SetValue(sTmp, i);
            }
            return sPhraseReturn;
        }

        /// <summary>
        /// Dispatches on the first phrase, case-insensitively. Only set, copy and delete report a
        /// result; after, unknown keywords and empty lines return false.
        /// </summary>
        private bool CommandProc(string sCommand, bool bRestore)
        {
            string[] oPhrases = CommandSpliter(sCommand);

            if (oPhrases.Length > 0)
            {
                switch (oPhrases.GetValue(0).ToString().ToLower())
                {
                    case "set":
                        return ProcSet(oPhrases, bRestore);

                    case "copy":
                        return ProcCopy(oPhrases, bRestore);

                    case "delete":
                        return ProcDelete(oPhrases);

                    case "after":
                        {
                            // after queues the rest of the line for Restore, joined with single
                            // spaces plus a trailing space. Brackets are not written back, so a
                            // bracketed phrase holding spaces is split into several phrases when
                            // replayed: after delete [C:\a b] [x.txt] queues delete C:\a b x.txt.
                            string sCombine = "";
                            for (int i = 1; i < oPhrases.Length; i++)
                                sCombine += oPhrases.GetValue(i).ToString().Trim() + " ";

                            _RestoreSetting += sCombine + "\r\n";
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes a directory or file under a root. Phrase 1 is the root, matched exactly against
        /// the lowercase words mydocuments and mypictures and otherwise used as a literal path;
        /// phrase 2 is joined to it with a backslash. Undo lines written by copy arrive here with a
        /// full root path.
        /// </summary>
        private bool ProcDelete(string[] Phrases)
        {
            if (_eds == null)
                return false;
            if (Phrases.Length < 3)
                return false;

            string sDelRoot = Phrases.GetValue(1).ToString();
            string sDelPath = Phrases.GetValue(2).ToString();

            string sFileRoot = "";
            switch (sDelRoot)
            {
                case "mydocuments":
                    sFileRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    break;
                case "mypictures":
                    sFileRoot = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    break;
                default:
                    sFileRoot = sDelRoot;
                    break;
            }
            // A path with no extension is treated as a directory and deleted with all its
            // contents; one with an extension is treated as a file, so a file without an extension
            // is never deleted here and the call returns false.
            if (String.IsNullOrEmpty(Path.GetExtension(sDelPath)))
            {
                if (Directory.Exists(sFileRoot + "\\" + sDelPath))
                {
                    // Only IOException is caught; other failures, such as missing permission,
                    // propagate to the caller.
                    try
                    {
                        Directory.Delete(sFileRoot + "\\" + sDelPath, true);
                        return true;
                    }
                    catch (IOException)
                    {
                        return false;
                    }

                }
                return false;
            }
            else
            {
                if (File.Exists(sFileRoot + "\\" + sDelPath))
                {
                    try
                    {
                        // The file is deleted on a separate thread, so true means the deletion was
                        // started, not that it succeeded.
                        Thread thr = new Thread(TryDelFile);
                        thr.Start(sFileRoot + "\\" + sDelPath);
                        return true;
                    }
                    catch (IOException)
                    {
                        return false;
                    }

                }
                return false;
            }
        }

        /// <summary>
        /// Thread body for file deletion; the argument is the full file path, and any exception is
        /// discarded since no caller waits for the result.
        /// </summary>
        private void TryDelFile(object obj_fileroot)
        {
            string sFileRoot = obj_fileroot.ToString();
            try
            {
                File.Delete(sFileRoot);
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Select the entry whose first step's attachments copy searches: _CategoryIndex indexes
        /// lsQuestion and _QuestionIndex indexes that question's lsCategory.
        /// </summary>
        int _CategoryIndex = 0;
        int _QuestionIndex = 0;
        public void setCategoryIndex(int Index)
        {
            _CategoryIndex = Index;
        }
        public void setQuestionIndex(int Index)
        {
            _QuestionIndex = Index;
        }

        /// <summary>
        /// Writes an exam attachment into a user folder. Phrase 1 is the file name and phrase 2 the
        /// target (mydocuments, mypictures or templates, in any case; anything else returns false).
        /// Only the first step's lsAttachmentMaterial is searched, by case-insensitive name, and
        /// the first match wins.
        /// </summary>
        private bool ProcCopy(string[] Phrases, bool bRestore)
        {
            if (_eds == null)
                return false;
            if (Phrases.Length < 3)
                return false;

            string sFileRoot = "";
            switch (Phrases.GetValue(2).ToString().ToLower())
            {
                case "mydocuments":
                    sFileRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    break;
                case "mypictures":
                    sFileRoot = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    break;
                case "templates":
                    sFileRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\Templates\\";
                    break;
                default:
                    return false;
            }

            string sFileName = Phrases.GetValue(1).ToString();
            // Out-of-range indexes or a category with no steps throw here rather than returning
            // false.
            foreach (StepFile sf in _eds.lsQuestion[_CategoryIndex].lsCategory[_QuestionIndex].lsSteps[0].lsAttachmentMaterial)
            {
                if (sFileName.ToLower() == sf.FileName.ToLower())
                {
                    try
                    {
                        // Base64Data is decoded and written, replacing any existing file; a
                        // FormatException from invalid Base64 is not caught.
                        File.WriteAllBytes(sFileRoot + "\\" + sFileName, Convert.FromBase64String(sf.Base64Data));
                        // An undo line is recorded without checking bRestore, so Restore deletes
                        // the copied file; the root and name are bracketed so paths with spaces
                        // survive splitting.
                        _RestoreSetting += "delete [" + sFileRoot + "] [" + sFileName + "]\r\n";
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
        /// Handles set path [dir] mydocuments|mypictures, set registry [key] [name] [value] and set
        /// registryexpandstring with the same shape. Path passes true to SetPath, so it records
        /// undo lines. The registry forms need five phrases, throw IndexOutOfRangeException with
        /// fewer, and return false even after writing.
        /// </summary>
        private bool ProcSet(string[] Phrases, bool bRestore)
        {
            if (Phrases.Length < 2)
                return false;

            switch (Phrases.GetValue(1).ToString().ToLower())
            {
                case "path":
                    // With fewer than four phrases, or an unknown folder word, the command falls
                    // through to false.
                    if (Phrases.Length < 4)
                        break;
                    switch (Phrases.GetValue(3).ToString().ToLower())
                    {
                        case "mydocuments":
                            return SetPath(Phrases.GetValue(2).ToString(), Environment.SpecialFolder.Personal, true);
                        case "mypictures":
                            return SetPath(Phrases.GetValue(2).ToString(), Environment.SpecialFolder.MyPictures, true);
                    }
                    break;
                case "registry":
                    SetRegistry(Phrases.GetValue(2).ToString(), Phrases.GetValue(3).ToString(), Phrases.GetValue(4).ToString());
                    break;
                case "registryexpandstring":
                    SetRegistryExpandString(Phrases.GetValue(2).ToString(), Phrases.GetValue(3).ToString(), Phrases.GetValue(4).ToString());
                    break;
            }
            return false;
        }

        /// <summary>
        /// Redirects a shell folder by rewriting the registry values that record it, and returns
        /// false for any folder other than Personal and MyPictures. When bRestore is set, the old
        /// values are read first and turned into set commands that Restore can replay.
        /// </summary>
        public bool SetPath(string sDirectoryPath, Environment.SpecialFolder PathType, bool bRestore)
        {
            switch (PathType)
            {
                case Environment.SpecialFolder.Personal:
                    // A missing value comes back as NoKey and a missing key as null, and that text
                    // goes into the undo line unchanged.
                    Object oShellFolders = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Personal", "NoKey");
                    Object oUserShellFolders = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "Personal", "NoKey");
                    Object oDocFolderPaths = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DocFolderPaths", Environment.UserName, "NoKey");

                    if (bRestore)
                    {
                        // Personal is written without brackets; being a single word, splitting
                        // still gives it its own phrase.
                        _RestoreSetting += "Set Registry [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders] Personal [" + oShellFolders + "]\r\n";
                        // Registry.GetValue returns an expandable value in expanded form, so this
                        // undo line stores the resolved path rather than any %variable% form.
                        _RestoreSetting += "Set RegistryExpandString [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders] Personal [" + oUserShellFolders + "]\r\n";
                        _RestoreSetting += "Set Registry [HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DocFolderPaths] [" + Environment.UserName + "] [" + oDocFolderPaths + "]\r\n";
                    }

                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Personal", sDirectoryPath);
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "Personal", sDirectoryPath, Microsoft.Win32.RegistryValueKind.ExpandString);
                    // This value is keyed by the current user name rather than by folder name.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DocFolderPaths", Environment.UserName, sDirectoryPath);
                    return true;

                case Environment.SpecialFolder.MyPictures:

                    Object oMyPicturesShellFolders = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "My Pictures", "NoKey");

                    Microsoft.Win32.RegistryKey softWareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders");
                    // Read through the key with DoNotExpandEnvironmentNames so the undo line keeps
                    // the stored unexpanded text; NULL is the default when the value is absent.
                    Object oMyPicturesUserShellFolders = softWareKey.GetValue("My Pictures", "NULL", Microsoft.Win32.RegistryValueOptions.DoNotExpandEnvironmentNames);
                    
                    // The old values were captured above, so building the undo lines after these
                    // writes still records the prior paths.
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "My Pictures", sDirectoryPath);
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "My Pictures", sDirectoryPath, Microsoft.Win32.RegistryValueKind.ExpandString);

                    if (bRestore)
                    {
                        _RestoreSetting += "Set Registry [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders] [My Pictures] [" + oMyPicturesShellFolders + "]\r\n";
                        _RestoreSetting += "Set RegistryExpandString [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders] [My Pictures] [" + oMyPicturesUserShellFolders + "]\r\n";
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes a string value under a full key path that starts with a root name such as
        /// HKEY_CURRENT_USER; Registry.SetValue creates the key if it is missing. Always returns
        /// true, and failures surface as exceptions.
        /// </summary>
        public bool SetRegistry(string sRegistryRoot, string sKey, string sValue)
        {
            Microsoft.Win32.Registry.SetValue(sRegistryRoot, sKey, sValue);
            return true;
        }
        /// <summary>
        /// Same as SetRegistry but stores the value as an expandable string, so %variables% in it
        /// are expanded when read back with expansion.
        /// </summary>
        public bool SetRegistryExpandString(string sRegistryRoot, string sKey, string sValue)
        {
            Microsoft.Win32.Registry.SetValue(sRegistryRoot, sKey, sValue, Microsoft.Win32.RegistryValueKind.ExpandString);
            return true;
        }
    }
}
