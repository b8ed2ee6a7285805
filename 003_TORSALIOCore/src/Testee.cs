/*
 * Holds a candidate's details for one exam: contact and name fields, subject, a status number and
 * retake subjects. Proctor and license data can be set after construction.
 */
using TORSALIO.Security;

namespace TORSALIO.Core
{
    public class Testee
    {
        /// <summary>
        /// These backing fields are public, so they can be changed directly even where the matching
        /// property has no setter.
        /// </summary>
        public string _Email = "";
        public string _UserId = "";
        public string _FirstName = "";
        public string _LastName = "";
        public string _SubjectName = "";
        public string _ProctorEmail = "";
        public string _ProctorName = "";
        private string _SubjectId = "";
        public int _Status;
        private string _retakeSubjects = "";

        /// <summary>
        /// The constructor does not assign this field, so License stays null until setLicense is
        /// called.
        /// </summary>
        private string _License;
        public string Email
        {
            get { return _Email; }
        }
        public string UserId
        {
            get { return _UserId; }
        }
        public string FirstName
        {
            get { return _FirstName; }
        }
        public string LastName
        {
            get { return _LastName; }
        }
        public string SubjectName
        {
            get { return _SubjectName; }
        }

        /// <summary>
        /// Status is the only property with a setter. Proctor name, proctor email and license
        /// change through set methods instead.
        /// </summary>
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public string ProctorEmail
        {
            get { return _ProctorEmail; }
        }
        public string ProctorName
        {
            get { return _ProctorName; }
        }
        public void setProctorName(string sProctorName)
        {
            _ProctorName = sProctorName;
        }
        public void setProctorEmail(string sProctorEmail)
        {
            _ProctorEmail = sProctorEmail;
        }
        public string SubjectId
        {
            get { return _SubjectId; }
        }
        public string License
        {
            get { return _License; }
        }
        public void setLicense(string License)
        {
            _License = License;
        }
        public string retakeSubjects
        {
            get { return _retakeSubjects; }
        }
        /// <summary>
        /// Arguments are stored as given with no checks. SubjectId comes before SubjectName in the
        /// parameter list.
        /// </summary>
        public Testee(string Email, string UserId, string FirstName, string LastName, string SubjectId, string SubjectName, int Status, string retakeSubjects)
        {
            _Email = Email;
            _UserId = UserId;
            _FirstName = FirstName;
            _LastName = LastName;
            _SubjectName = SubjectName;
            _Status = Status;
            _SubjectId = SubjectId;
            _retakeSubjects = retakeSubjects;

        }
        
    
    }
    
}
