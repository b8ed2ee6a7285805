/*
 * Serializable container for one assessment's content: a title, a Duration defaulting to 3600, and
 * lists of materials, Base64-encoded files with their names, check and setup entries, attachments
 * and indices. Recoveror snapshots store one of these in their pas field.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.Core
{
    [Serializable()]
    public class PAssessment
    {
        private string _Title = "";

        public string Title
        {
            get { return _Title; }
            set { _Title = value; } 
        }
        public int Duration = 3600;
        public List<string> lsMatRTF = new List<string>();
        public List<List<String>> lsBase64Files = new List<List<string>>();
        public List<List<String>> lsBase64Filenames = new List<List<string>>();
        public List<string> lsCheckFile = new List<string>();
        public List<string> lsSetupFile = new List<string>();
        public List<string> lsBase64Attachments = new List<string>();
        public List<string> lsAttachmentNames = new List<string>();
        public List<int> lsIndics = new List<int>();

    }
}
