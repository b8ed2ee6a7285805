/*
 * Hides or shows the Progman window through Taskbar.ShowWindow, passing 0 to hide and 1 to show,
 * the same values as Taskbar's constants.
 */
namespace TORSALIO.Utilities
{
    // 桌面圖示隱藏/恢復：Windows 上作用於 Progman，沒有 user32 的系統上不做任何事。
    public static class DeskTop
    {
        public static void Hide()
        {
            TORSALIO.Tools.Taskbar.ShowWindow("Progman", 0);
        }

        public static void Show()
        {
            TORSALIO.Tools.Taskbar.ShowWindow("Progman", 1);
        }
    }
}
