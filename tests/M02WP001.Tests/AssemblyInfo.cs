// 各測試都會開 WinForms 視窗或訊息框：依序執行，不並行。
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
