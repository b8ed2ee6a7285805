/*
 * Models a candidate's scored exam. cExamResult carries room, proctor, candidate and certification
 * fields plus a list of per-subject results. Each SubjectResult holds category results, and a
 * subject's score is the sum of its categories' scores.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.Core
{
    public class cExamResult
    {
        public string RoomID = "";
        public string RoomName = "";
        public string Proctor = "";
        public string Candidate = "";
        public string CandidateName = "";
        public string CertificationID = "";
        public string CertificationName = "";
        public List<SubjectResult> lsSubjects = new List<SubjectResult>();
        
    }
    [Serializable()]
    public class SubjectResult
    {
        private string _SubjectID = "";
        private string _SubjectName = "";
        public List<CategoryResult> lsCategories = new List<CategoryResult>();


        public SubjectResult(string SubjectID, string SubjectName)
        {
            _SubjectID = SubjectID;
            _SubjectName = SubjectName;
        }

        /// <summary>
        /// Adds CategoryScores across lsCategories, so an empty list gives 0. For example,
        /// categories scoring 30 and 45 give 75.
        /// </summary>
        public int getSubjectScores()
        {
            int scores = 0;
            for (int i = 0; i < lsCategories.Count; i++)
            {
                scores = scores + lsCategories[i].CategoryScores;
            }
            return scores;
        }
        public string getSubjectID()
        {
            return _SubjectID;
        }
        public string getSubjectName()
        {
            return _SubjectName;
        }

        /// <summary>
        /// The hash depends only on the subject ID, so results for the same subject hash alike. A
        /// null ID passed to the constructor makes this throw.
        /// </summary>
        public override int GetHashCode()
        {
            return (_SubjectID.GetHashCode());
        }
    }

    [Serializable()]
    public class CategoryResult
    {
        public int CategoryScores = 0;
        public string CategoryName = "";
        public CategoryResult(string sCategoryName, int iCategoryScores)
        {
            CategoryName = sCategoryName;
            CategoryScores = iCategoryScores;
        }
    }
}
