namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// 結果視窗 (ResultForm) 上的選擇：關閉、重新練習、下一單元。
    /// </summary>
    public enum Status
    {
        None,
        Restart,
        Next
    }
}
