/*
 * Serializable record of the current subject position, an XML decryption password and subject XML
 * results.
 */
using System;

namespace TORSALIO.Core
{
    // 配合Exam.dat
    [Serializable()]
    public class RecoveryData
    {
        public int CurrentSubjectPos = 0;
        public string XMLDecryptionPwd = "";
        public string SubjectXmlResults = "";



    }
}
