/*
 * Plain holder for an error message, a total score and a location string; the empty constructor
 * leaves them as empty strings and zero.
 */
namespace TORSALIO.SelleVan.Modules
{
    public class ResultInfo
    {
        public string ErrMsg = "";
        public int TotalScores = 0;
        public string location = "";

        public ResultInfo()
        {
        }

        public ResultInfo(string ErrMsg, int TotalScores, string location)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
            this.location = location;
        }
    }
}
