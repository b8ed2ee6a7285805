/*
 * Carries one check result (message, score total, optional location, question id) and an enum of
 * negative deduction values.
 */
namespace TORSALIO.SelleVan.Modules
{
    public class ResultInfo
    {
        public string QuestionId="";
        public string ErrMsg = "";
        public int TotalScores=0;
        public string location = "";
        public ResultInfo()
        { }
        /// <summary>
        /// With this overload and the next, QuestionId stays empty; here location also stays empty.
        /// </summary>
        public ResultInfo(string ErrMsg, int TotalScores)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
        }
        public ResultInfo(string ErrMsg, int TotalScores,string location)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
            this.location = location;
        }

        /// <summary>
        /// 扣分等級：標題每字扣 20 分（二字 Execrable、三字 Ridicule、十五字 Bad），資料錯誤 Point，對齊 Cold。
        /// </summary>
        public enum ErrorLevel
        {
            Point = -50,
            Bad = -300,
            Execrable = -40,
            Ridicule = -60,
            Cold = -10
        }
    }
}
