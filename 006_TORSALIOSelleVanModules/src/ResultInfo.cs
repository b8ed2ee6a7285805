/*
 * ResultInfo carries one test point's outcome: an error message, a score and a location string for
 * debugging. Its constructors fill these fields, with defaults used for those left out.
 */
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>ResultInfo接口——结果信息判断
    /// </summary>
    public class ResultInfo
    {
        /// <summary>
        /// 返回错误信息
        /// </summary>
        public string ErrMsg = "";

        /// <summary>
        /// 返回本次测试中该测试点的总得分
        /// 和TOTALSCORES的数据没有任何关系，得分值的判断。
        /// </summary>
        public int TotalScores = 0;

        /// <summary>
        /// 当前ModuleName或FunctionName返回结果的位置，用于DEBUG功能，返回值格式 "ModuleName:FunctionName"，如果只知道ModuleName，就返回"ModuleName"，如果什么都不知道，就返回空
        /// 该属性为用户定义属性，在ModuleName请留空，最好用“函数名”+"("+"参数1:参数1的int值，参数2:参数2的int值"+")"  --- 例如：orient(1:3,2:1)表示是判断orient是否为landscape，landscape为3.
        /// </summary>
        public string location = "";

        /// <summary>
        /// 空值构造
        /// </summary>
        public ResultInfo()
        {

        }
        /// <summary>
        /// Sets all three fields directly. The shorter constructors delegate here.
        /// </summary>
        public ResultInfo(string ErrMsg, int TotalScores, string location)
        {
            this.ErrMsg = ErrMsg;
            this.TotalScores = TotalScores;
            this.location = location;
        }

        /// <summary>
        /// Leaves location empty while taking the given message and score.
        /// </summary>
        public ResultInfo(string ErrMsg, int TotalScores) : this(ErrMsg, TotalScores, "")
        {
        }

        /// <summary>
        /// 未指定分數時以本題的扣分 -35 計
        /// </summary>
        public ResultInfo(string ErrMsg) : this(ErrMsg, -35, "")
        {
        }
              
    }
}
