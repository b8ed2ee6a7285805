/*
 * Records configuration changes made by a line-based command script so they can be undone later.
 * LoadCommandFile splits the script on CRLF and passes each line to CommandProc. CommandProc
 * tokenizes the line with CommandSpliter and dispatches on the first word to ProcSet, ProcCopy,
 * ProcDelete or the after handler. Set path and copy append inverse commands to the shared
 * _RestoreSetting script, and after appends its own text. Restore replays that script through the
 * same path and then clears it. SetTORSALIOExam must be called first, since LoadCommandFile does
 * nothing while the exam data is null, and copy reads attachments at the indices given to
 * setCategoryIndex and setQuestionIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORSALIO.Systems.QCreator.Professional;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 當加入指令，結束全關閉，啟動指令就要啟動，而被修改過的設定，也要能恢復
    /// </summary>
    class Commander
    {
        /// <summary>
        /// Identifier supplied at construction and only handed back by getGUID.
        /// </summary>
        string _GUID = "";
        /// <summary>
        /// Undo script built up as CRLF-separated command lines by SetPath, ProcCopy and the after
        /// command; Restore replays it and then empties it.
        /// </summary>
        string _RestoreSetting = "";
        /// <summary>
        /// Exam data that supplies attachment bytes for copy; while it is null, LoadCommandFile,
        /// ProcCopy and ProcDelete return early.
        /// </summary>
        ExamData _eds = null;
        public Commander(string GUID)
        {
            _GUID = GUID;
        }

        /// <summary>
        /// Replays the queued undo lines through LoadCommandFile. The lines SetPath and ProcCopy
        /// queue are registry sets and deletes, which append nothing new. The finally clears the
        /// script even when replay throws, or when the exam data is null and nothing runs, so a
        /// second call does nothing.
        /// </summary>
        public void Restore()
        {
            try {
                // A script holding only whitespace is skipped.
                if ( _RestoreSetting.Trim() != "" ) {
                    LoadCommandFile(_RestoreSetting);
                }
            } finally {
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
        /// Runs each CRLF-separated line as a command, in order, and ignores each command's result.
        /// Empty lines are dropped by RemoveEmptyEntries, and a line ending only in LF stays joined
        /// to the next one.
        /// </summary>
        public void LoadCommandFile( string sCommandScript )
        {
            if (_eds == null) return;

            // Separator array for the string[] overload of Split.
            string[] sNewLine = new string[1];
            sNewLine.SetValue("\r\n", 0);
            string[] sCommands = sCommandScript.Split(sNewLine, StringSplitOptions.RemoveEmptyEntries);

            for ( int i=0; i<sCommands.Length; i++ ) {
                CommandProc(sCommands.GetValue(i).ToString(), true);
            }
        }

        /// <summary>
        /// 設計概念，  set path [] mydocuments
        /// 第一個輸入參數是 Path。
        /// </summary>
        /// <param name="sCommand"></param>
        string[] CommandSpliter(string sCommand)
        {
            // Splits on spaces, but text inside square brackets becomes one phrase with its inner
            // spaces kept. Example: "set path [C:\My Docs] mydocuments" gives set, path, C:\My
            // Docs, mydocuments. An empty "[]" adds no phrase, so "set path [] mydocuments" yields
            // only three phrases. A "[" does not flush text already collected, so "ab[c d]"
            // becomes the single phrase "abc d".
            List<string> lsPhrase = new List<string>();
            
            string sPhrase = "";
            bool bInBracket = false;

            // Each character is taken as a one-character substring.
            for (int i = 0; i < sCommand.Length; i++ ) {
                string c = sCommand.Substring(i, 1);
                switch ( c ) {
                    case "[":
                        bInBracket = true;
                        break;
                    case "]":
                        bInBracket = false;
                        if ( sPhrase != "" ) {
                            lsPhrase.Add(sPhrase.Trim());
                            sPhrase = "";
                        }
                        break;
                    case " ":
                        // Outside brackets a space closes the current phrase, and repeated spaces
                        // add nothing because the phrase is then empty.
                        if ((sPhrase != "") && (!bInBracket))
                        {
                            lsPhrase.Add(sPhrase.Trim());
                            sPhrase = "";
                        }
                        else if (bInBracket)
                        {
                            // Inside brackets spaces are kept; leading and trailing ones are
                            // removed by Trim when the phrase is added.
                            sPhrase += " ";
                        }
                        break;
                    default:
                        sPhrase += c;
                        break;
                }
            }

            // Flushes the last phrase when the line does not end in a space or "]"; text after an
            // unclosed "[" also lands here.
            if ( sPhrase != "" ) {
                lsPhrase.Add(sPhrase.Trim().Trim(Convert.ToChar(65279)));
            }

            string[] sResult = lsPhrase.ToArray();
            // Second pass trims whitespace and character code 65279 from every phrase, covering
            // phrases added at a space or "]", where only whitespace was trimmed.
            for (int i=0; i < sResult.Length; i++ ) {
                string p = sResult.GetValue(i).ToString().Trim().Trim(Convert.ToChar(65279));
                sResult.SetValue(p, i);
            }

            return sResult;
        }

        /// <summary>
        /// Dispatches on the first phrase, compared without regard to case. Unknown commands and
        /// after return false, and only set and copy receive bRestore.
        /// </summary>
        private bool CommandProc( string sCommand, bool bRestore )
        {
            string[] Phrases = CommandSpliter(sCommand);
            
            // A line of only spaces yields no phrases.
            if ( Phrases.Length == 0 ) return false;

            switch (Phrases.GetValue(0).ToString().ToLower())
            {
                case "set":
                    return ProcSet(Phrases, bRestore);
                case "copy":
                    return ProcCopy(Phrases, bRestore);
                case "delete":
                    return ProcDelete(Phrases);
                case "after":
                    // Joins the remaining phrases with single spaces, plus a trailing space, and
                    // queues them as one undo line for Restore. Brackets are not written back, so
                    // a phrase that held spaces splits into several phrases when the line is
                    // replayed. Example: "after delete [C:\Temp] [a.txt]" queues "delete C:\Temp
                    // a.txt ".
                    string sAfterCommand = "";
                    for (int v = 1; v < Phrases.Length; v++)
                    {
                        sAfterCommand += Phrases.GetValue(v).ToString().Trim() + " ";
                    }
                    _RestoreSetting += sAfterCommand + "\r\n";
                    break;
            }

            return false;
        }

        /// <summary>
        /// Deletes Phrases[2] from the folder named by Phrases[1]. The keywords "mydocuments" and
        /// "mypictures" are matched case-sensitively here; each tries the user folder first, then
        /// the shared one, and stops at the first existing file. Any other value is used as a
        /// literal folder path, as in the delete lines ProcCopy queues. Returns true once a
        /// deletion thread starts, not once the file is gone.
        /// </summary>
        private bool ProcDelete(string[] Phrases)
        {
            if (_eds == null) return false;
            if (Phrases.Length < 3) return false;

            string s = Phrases.GetValue(1).ToString();
            string FileName = Phrases.GetValue(2).ToString();
            string sDstFullFileRoot = "";

            switch (s)
            {
                case "mydocuments":
                    sDstFullFileRoot = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (IsInsideFolder(sDstFullFileRoot, FileName) && System.IO.File.Exists(sDstFullFileRoot + "\\" + FileName))
                    {
                        try
                        {
                            // Deletion runs on a new thread through TryDelFile, so errors from
                            // File.Delete are handled there and never reach this catch.
                            System.Threading.Thread oThread = new System.Threading.Thread(TryDelFile);
                            oThread.Start(sDstFullFileRoot + "\\" + FileName);
                            return true;
                        }
                        catch (System.IO.IOException)
                        {
                            return false;
                        }
                    }

                    // Falls back to the shared documents folder when the user copy is absent or
                    // resolves outside its folder.
                    sDstFullFileRoot = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                    if (IsInsideFolder(sDstFullFileRoot, FileName) && System.IO.File.Exists(sDstFullFileRoot + "\\" + FileName))
                    {
                        try
                        {
                            System.Threading.Thread oThread = new System.Threading.Thread(TryDelFile);
                            oThread.Start(sDstFullFileRoot + "\\" + FileName);
                            return true;
                        }
                        catch (System.IO.IOException)
                        {
                            return false;
                        }
                    }
                    break;
                case "mypictures":
                    sDstFullFileRoot = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    if (IsInsideFolder(sDstFullFileRoot, FileName) && System.IO.File.Exists(sDstFullFileRoot + "\\" + FileName))
                    {
                        try
                        {
                            System.Threading.Thread oThread = new System.Threading.Thread(TryDelFile);
                            oThread.Start(sDstFullFileRoot + "\\" + FileName);
                            return true;
                        }
                        catch (System.IO.IOException)
                        {
                            return false;
                        }
                    }

                    sDstFullFileRoot = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
                    if (IsInsideFolder(sDstFullFileRoot, FileName) && System.IO.File.Exists(sDstFullFileRoot + "\\" + FileName))
                    {
                        try
                        {
                            System.Threading.Thread oThread = new System.Threading.Thread(TryDelFile);
                            oThread.Start(sDstFullFileRoot + "\\" + FileName);
                            return true;
                        }
                        catch (System.IO.IOException)
                        {
                            return false;
                        }
                    }
                    break;
                default:
                    // Literal folder path, as written by ProcCopy's queued delete lines.
                    sDstFullFileRoot = s;
                    if (IsInsideFolder(sDstFullFileRoot, FileName) && System.IO.File.Exists(sDstFullFileRoot + "\\" + FileName))
                    {
                        try
                        {
                            System.Threading.Thread oThread = new System.Threading.Thread(TryDelFile);
                            oThread.Start(sDstFullFileRoot + "\\" + FileName);
                            return true;
                        }
                        catch (System.IO.IOException)
                        {
                            return false;
                        }
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Confirms that the resolved file path stays under the folder, so names whose .. segments
        /// climb out of it are rejected. Example: folder C:\Docs and name ..\x.txt resolve to
        /// C:\x.txt, which does not start with C:\Docs\, giving false. Any exception from
        /// GetFullPath, such as one for invalid path characters, also gives false.
        /// </summary>
        private static bool IsInsideFolder(string sFolder, string sFileName)
        {
            try
            {
                string sBase = System.IO.Path.GetFullPath(sFolder + "\\");
                // The trailing separator keeps a sibling such as C:\Docs2\a from passing the
                // prefix test against C:\Docs.
                if (!sBase.EndsWith("\\")) sBase += "\\";
                string sFull = System.IO.Path.GetFullPath(sFolder + "\\" + sFileName);
                return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Thread entry point for ProcDelete; receives the full path as an object.
        /// </summary>
        private void TryDelFile(Object obj_fileroot)
        {
            string sFileRoot = obj_fileroot.ToString();
            try
            {
                System.IO.File.Delete(sFileRoot);
            }
            catch ( Exception )
            {
                //若檔案刪不掉，就由他去。
            }
        }

        /// <summary>
        /// Indices used by ProcCopy: _CategoryIndex selects from ExamData.lsQuestion and
        /// _QuestionIndex from that entry's lsCategory. Both start at 0 and should be set before
        /// copy commands run.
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
        /// Writes a named attachment into a known folder. Phrases[1] is the file name and
        /// Phrases[2] the folder keyword (mydocuments, mypictures or templates, in any case); other
        /// keywords return false. Example: "copy [Data.xlsx] mydocuments" writes the decoded bytes
        /// into Documents and queues "delete [&lt;Documents path&gt;] [Data.xlsx]" so Restore
        /// removes the file.
        /// </summary>
        private bool ProcCopy(string[] Phrases, bool bRestore)
        {
            if (_eds == null) return false;
            if (Phrases.Length < 3) return false;

            string sDirType = "";
            switch (Phrases.GetValue(2).ToString().ToLower())
            {
                case "mydocuments":
                    sDirType = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    break;
                case "mypictures":
                    sDirType = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    break;
                case "templates":
                    // Templates folder under the roaming application data folder.
                    sDirType = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\Templates\\";
                    break;
                default:
                    return false;
            }

            string FileName = Phrases.GetValue(1).ToString();

            // Only the first step's attachments are searched, and the first name that matches
            // without regard to case is written. An index out of range, or an empty lsSteps,
            // throws from the List indexer.
            foreach (StepFile sf in _eds.lsQuestion[_CategoryIndex].lsCategory[_QuestionIndex].lsSteps[0].lsAttachmentMaterial)
            {
                if (FileName.ToLower() == sf.FileName.ToLower())
                {
                    if (!IsInsideFolder(sDirType, FileName)) return false;
                    try
                    {
                        // WriteAllBytes replaces any existing file of that name; the delete line
                        // is queued only after the write succeeds.
                        System.IO.File.WriteAllBytes(sDirType + "\\" + FileName, Convert.FromBase64String(sf.Base64Data));
                        _RestoreSetting += "delete [" + sDirType + "] [" + FileName + "]\r\n";
                        return true;
                    }
                    catch (System.IO.IOException)
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Handles "set path &lt;dir&gt; &lt;mydocuments|mypictures&gt;", "set registry &lt;key&gt;
        /// &lt;name&gt; &lt;value&gt;" and "set registryexpandstring" with the same three
        /// arguments. Only a handled path returns true; the registry forms write their value and
        /// still return false, and they expect five phrases.
        /// </summary>
        private bool ProcSet(string[] Phrases, bool bRestore)
        {
            if (Phrases.Length < 2) return false;

            switch ( Phrases.GetValue(1).ToString().ToLower() )
            {
                case "path":
                    if (Phrases.Length < 4) return false;
                    switch ( Phrases.GetValue(3).ToString().ToLower() )
                    {
                        case "mydocuments":
                            return SetPath(Phrases.GetValue(2).ToString(), Environment.SpecialFolder.Personal , true);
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
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Redirects the Documents or Pictures shell folder by rewriting its registry values. When
        /// bRestore is set, it also queues Set lines holding the old values. Other folder types
        /// return false and change nothing.
        /// </summary>
        public bool SetPath(string sDirectoryPath, System.Environment.SpecialFolder PathType, bool bRestore)
        {
            switch (PathType)
            {
                case Environment.SpecialFolder.Personal:
                    // Old values are read before any write so the undo lines hold the originals;
                    // "NoKey" is returned when the value name is missing.
                    object val1 = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Personal", "NoKey");
                    object val2 = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "Personal", "NoKey");
                    object SystemVal = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Explorer\DocFolderPaths", System.Environment.UserName, "NoKey");

                    if (bRestore)
                    {
                        // Each queued line is parsed again at Restore as a ProcSet registry
                        // command. Personal has no spaces, so it needs no brackets.
                        _RestoreSetting += "Set Registry [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders] Personal [" + val1 + "]\r\n";
                        _RestoreSetting += "Set RegistryExpandString [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders] Personal [" + val2 + "]\r\n";
                        // The DocFolderPaths value name is the current user name, bracketed
                        // because it may contain spaces.
                        _RestoreSetting += "Set Registry [HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\DocFolderPaths] [" + System.Environment.UserName + "] [" + SystemVal + "]\r\n";
                    }

                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Personal", sDirectoryPath);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "Personal", sDirectoryPath, Microsoft.Win32.RegistryValueKind.ExpandString);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Explorer\DocFolderPaths", System.Environment.UserName, sDirectoryPath);
                    return true;
                case Environment.SpecialFolder.MyPictures:
                    object val22 = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "My Pictures", "NoKey");
                    Microsoft.Win32.RegistryKey mpKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders");
                    // Read without expanding environment names, so the undo line keeps the raw
                    // text, which Restore writes back as an expand string.
                    object val23 = mpKey.GetValue("My Pictures", "NULL", Microsoft.Win32.RegistryValueOptions.DoNotExpandEnvironmentNames);

                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "My Pictures", sDirectoryPath);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "My Pictures", sDirectoryPath, Microsoft.Win32.RegistryValueKind.ExpandString);

                    if (bRestore)
                    {
                        // "My Pictures" is bracketed because its space would otherwise split it
                        // into two phrases.
                        _RestoreSetting += "Set Registry [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders] [My Pictures] [" + val22 + "]\r\n";
                        _RestoreSetting += "Set RegistryExpandString [HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders] [My Pictures] [" + val23 + "]\r\n";
                    }
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Registry \"HKEY_CURRENT_USER\\Software\\Microsoft\\Office\\16.0\\Excel\\Security\" AccessVBOM "1"
        /// </summary>
        /// <param name="sRegistryRoot"></param>
        /// <param name="sKey"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public bool SetRegistry( string sRegistryRoot, string sKey, string sValue)
        {
            // Registry.SetValue creates the key if it is missing and stores a string value; the
            // first argument must begin with a registry hive name. Always returns true, and
            // failures surface as exceptions.
            Microsoft.Win32.Registry.SetValue( sRegistryRoot, sKey, sValue);
            return true;
        }
        
        /// <summary>
        /// RegistryExpandString \"HKEY_CURRENT_USER\\Software\\Microsoft\\Office\\16.0\\Excel\\Security\" AccessVBOM "%USERPROFILE%\\My Documents"
        /// </summary>
        /// <param name="sRegistryRoot"></param>
        /// <param name="sKey"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public bool SetRegistryExpandString(string sRegistryRoot, string sKey, string sValue)
        {
            // Same as SetRegistry, but stored as an expandable string, so variables such as
            // %USERPROFILE% are resolved when the value is read.
            Microsoft.Win32.Registry.SetValue(sRegistryRoot, sKey, sValue, Microsoft.Win32.RegistryValueKind.ExpandString);
            return true;
        }
    }
}
