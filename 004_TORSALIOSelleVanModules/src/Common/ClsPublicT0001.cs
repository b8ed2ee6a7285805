namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 丙級 T0001 評分時的考生資料（載入參數 tna / tnu / tid），頁首頁尾檢查會比對這些值
    /// </summary>
    internal class ClsPublicT0001
    {
        public static string TesterName = "";
        public static string TesterNum = "";
        public static string TesterID = "";
    }
}
