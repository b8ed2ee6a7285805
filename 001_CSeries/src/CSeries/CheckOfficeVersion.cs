/*
 * Decides whether the installed Office program that matches a subject ID has the release label the
 * subject expects. CheckVersion gets the expected label from the ID and picks Word, PowerPoint or
 * Excel from the ID's first letter. GetComponentPath finds that program's path in the registry,
 * and GetMajorVersion reads the file's major version, which is then turned into a label. The two
 * public label fields keep the last call's results for callers to read. A failed lookup gives an
 * empty label, and an empty label lets the check pass.
 */
using System;
using System.Linq;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;

namespace CSeries
{
    class CheckOfficeVersion
    {
        /// <summary>
        /// Each executable name has a subkey here whose default value is the program's full path;
        /// both the current-user and local-machine hives are read.
        /// </summary>
        const string RegKey = @"Software\Microsoft\Windows\CurrentVersion\App Paths";

        /// <summary>
        /// Label of the detected installed release; it stays empty when the version is not one of
        /// the known majors.
        /// </summary>
        public string YourVersion = "";
        public string SubjectVersion = "";
        /// <summary>
        /// Returns false only when both labels are known and differ. For example, an ID starting
        /// with D and containing 031 expects the label set for 031, and a Word major of 14 gives
        /// another label, so the result is false.
        /// </summary>
        public bool CheckVersion(string SubjectID)
        {
            // Reset first so labels from an earlier call never remain after this one.
            YourVersion = "";
            SubjectVersion = "";
            //Subject
            if (SubjectID.Contains("001"))
                SubjectVersion = "(2010)";
            else if (SubjectID.Contains("031"))
                SubjectVersion = "(2013)";

            try
            {
                int OfficeMajorVersion = 0;

                // The first letter, in any case, chooses the program; any other letter leaves the
                // major at 0. An empty ID throws here, and the catch below returns true.
                switch (SubjectID.ToUpper().Substring(0, 1))
                {
                    case "D":
                        string oPath = GetComponentPath(OfficeComponent.Word);
                        OfficeMajorVersion = GetMajorVersion(oPath);
                        break;
                    case "P":
                        string pPath = GetComponentPath(OfficeComponent.PowerPoint);
                        OfficeMajorVersion = GetMajorVersion(pPath);
                        break;
                    case "S":
                        string sPath = GetComponentPath(OfficeComponent.Excel);
                        OfficeMajorVersion = GetMajorVersion(sPath);
                        break;
                }
                
                // Only majors 11, 12, 14, 15 and 16 get a label; 0 from a failed lookup leaves
                // YourVersion empty.
                if (OfficeMajorVersion == 11) YourVersion = "(2003)";
                else if (OfficeMajorVersion == 12) YourVersion = "(2007)";
                else if (OfficeMajorVersion == 14) YourVersion = "(2010)";
                else if (OfficeMajorVersion == 15) YourVersion = "(2013)";
                else if (OfficeMajorVersion == 16) YourVersion = "(2016)";

                if (YourVersion.Length > 0 && SubjectVersion.Length > 0)
                    if (YourVersion != SubjectVersion)
                        return false;
                return true;
            }
            catch
            {
                // Any error lets the check pass instead of blocking.
                return true; 
            }
        }

        /// <summary>
        /// Tries HKCU first and HKLM only when HKCU gave nothing, and returns an empty string when
        /// neither hive has the program.
        /// </summary>
        private string GetComponentPath(OfficeComponent _component)
        {
            string result = string.Empty;
            string fileName = string.Empty;

            switch (_component)
            {
                case OfficeComponent.Word:
                    fileName = "winword.exe";
                    break;
                case OfficeComponent.Excel:
                    fileName = "excel.exe";
                    break;
                case OfficeComponent.PowerPoint:
                    fileName = "powerpnt.exe";
                    break;
                case OfficeComponent.Outlook:
                    fileName = "outlook.exe";
                    break;
                default:
                    break;
            }
            RegistryKey _registry = Registry.CurrentUser;

            try
            {
                _registry = _registry.OpenSubKey(CheckOfficeVersion.RegKey + @"\" + fileName, false);
                if (_registry != null)
                {
                    // The unnamed default value holds the path; if it is missing, ToString throws,
                    // the catch swallows it and result stays empty.
                    result = _registry.GetValue(string.Empty).ToString();
                }
            }
            catch { }

            _registry = Registry.LocalMachine;
            if (String.IsNullOrEmpty(result))
            {
                try
                {
                    _registry = _registry.OpenSubKey(CheckOfficeVersion.RegKey + @"\" + fileName, false);
                    if (_registry != null)
                    {
                        result = _registry.GetValue(string.Empty).ToString();
                    }
                }
                catch { }
            }            

            if (_registry != null)
                _registry.Close();

            return result;
        }
        /// <summary>
        /// Returns the file's major version, or 0 when the path does not exist (an empty path
        /// included) or reading the version fails.
        /// </summary>
        private int GetMajorVersion(string _path)
        {
            int result = 0;

            if (File.Exists(_path))
            {
                try
                {
                    FileVersionInfo _version = FileVersionInfo.GetVersionInfo(_path);
                    result =  _version.FileMajorPart;
                }
                catch { }
            }
            return result;
        }
    }
}
