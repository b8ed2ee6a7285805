namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// ResultForm 上選擇的動作：重新作答或下一單元
    /// </summary>
    public enum Status
    {
        None = 0,
        Restart,
        Next
    }
}
