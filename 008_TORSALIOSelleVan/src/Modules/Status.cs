/*
 * Enumerates the three outcomes a result window reports back to its caller.
 */
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 結果視窗的選擇：關閉、重做、下一單元
    /// </summary>
    public enum Status
    {
        None,
        Restart,
        Next
    }
}
