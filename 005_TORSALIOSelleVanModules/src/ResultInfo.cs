namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// One graded result; QuestionId is left empty by the three-argument constructor and must be
    /// set separately.
    /// </summary>
    public class ResultInfo
    {
        public string QuestionId="";
        public string ErrMsg = "";
        /// <summary>
        /// Score earned for the question; defaults to 0.
        /// </summary>
        public int TotalScores=0;
        public string location = "";
        public ResultInfo()
        { }
        public ResultInfo(string ErrMsg, int TotalScores,string location)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
            this.location = location;
        }
    }
}
