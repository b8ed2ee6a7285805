/*
 * Serializable, read-only description of one exam subject. Its ID, name, sample data, module file
 * name, instance name and GUID are all fixed by the constructor and exposed through getters.
 */
using System;

namespace TORSALIO.Core
{
    // 配合ExamReq XML裡的<subject> Note:如果報名兩張證照必須有兩個<subject>
    [Serializable()]
    public class SubjectData
    {
        private string _SubjectID = "";
        private string _SubjectName = "";
        private string _SampleData = "";
        private string _ModuleFileName = "";
        private string _InstanceName = "";
        private string _GUID = "";

        /// <summary>
        /// Values are stored as given with no argument checks, so empty or null strings are kept.
        /// </summary>
        public SubjectData(String SubjectID,String SubjectName,String SampleData,String ModuleFileName,String InstanceName,String GUID)
        {
            _SubjectID = SubjectID;
            _SubjectName = SubjectName;
            _SampleData = SampleData;
            _ModuleFileName = ModuleFileName;
            _InstanceName = InstanceName;
            _GUID = GUID;
        }
        public string getSubjectID()
        {
            return _SubjectID;
        }
        public string getSubjectName()
        {
            return _SubjectName;
        }
        public string getSampleData()
        {
            return _SampleData;
        }
        public string getModuleFileName()
        {
            return _ModuleFileName;
        }
        public string getInstanceName()
        {
            return _InstanceName;
        }
        public string getGUID()
        {
            return _GUID;
        }
        /// <summary>
        /// The hash comes from the subject ID alone, as in SubjectResult. A null SubjectID given to
        /// the constructor makes this throw NullReferenceException.
        /// </summary>
        public override int GetHashCode()
        {
            return (_SubjectID.GetHashCode());
        }
    }
}
