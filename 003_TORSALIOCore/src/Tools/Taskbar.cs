/*
 * Hides or shows a top-level window found by class name through user32. It returns without doing
 * anything off Win32NT platforms or when no such window exists. TaskbarHide.Taskbar only forwards
 * to TORSALIO.Tools.Taskbar.
 */
using System;
using System.Runtime.InteropServices;

namespace TORSALIO.Tools
{
    // 工作列隱藏/恢復：Windows 上作用於 Shell_TrayWnd，沒有 user32 的系統上不做任何事。
    public static class Taskbar
    {
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern int ShowWindow(IntPtr hwnd, int command);

        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;

        public static void Hide()
        {
            ShowWindow("Shell_TrayWnd", SW_HIDE);
        }

        public static void Show()
        {
            ShowWindow("Shell_TrayWnd", SW_SHOW);
        }

        /// <summary>
        /// Internal so other classes in the assembly can target other window classes; the platform
        /// check comes before any user32 call, so no user32 call is made on other platforms.
        /// </summary>
        internal static void ShowWindow(string className, int command)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            IntPtr hwnd = FindWindow(className, null);
            if (hwnd != IntPtr.Zero)
                ShowWindow(hwnd, command);
        }
    }
}

namespace TaskbarHide
{
    public static class Taskbar
    {
        public static void Hide()
        {
            TORSALIO.Tools.Taskbar.Hide();
        }

        public static void Show()
        {
            TORSALIO.Tools.Taskbar.Show();
        }
    }
}
