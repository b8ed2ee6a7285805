namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 評分結果（與 005 同形），另加評分程式所用的 (訊息, 分數) 與 (訊息) 兩個建構式。
    /// Check_1 只保留 TotalScores &lt; 0 的結果。
    /// </summary>
    public class ResultInfo
    {
        public string QuestionId = "";
        public string ErrMsg = "";
        public int TotalScores = 0;
        public string location = "";
        public ResultInfo()
        { }
        public ResultInfo(string ErrMsg, int TotalScores, string location)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
            this.location = location;
        }
        public ResultInfo(string ErrMsg, int TotalScores) : this(ErrMsg, TotalScores, "")
        { }
        /// <summary>
        /// 未給分數時以每項 -10 計（同一訊息在 Check_M06..M15 皆扣 10 分）
        /// </summary>
        public ResultInfo(string ErrMsg) : this(ErrMsg, TORSALIO.Buffer.BufferDefine.PENALTY_10, "")
        { }
    }
}
