/*
 * Holds an error message, a total score and a location as public fields, empty or zero unless the
 * constructor sets all three.
 */
namespace TORSALIO.SelleVan.Modules
{
    internal class ResultInfo
    {
        public string ErrMsg = "";
        public int TotalScores = 0;
        public string location = "";

        public ResultInfo(){}
        public ResultInfo(string ErrMsg, int TotalScores, string location)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
            this.location = location;
        }
    }
}
