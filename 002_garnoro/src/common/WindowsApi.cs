using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace garnoro.common
{
    /// <summary>
    /// Win32 window calls: bring the window of another running copy forward.
    /// </summary>
    public static class WindowsApi
    {
        public enum ShowWindowFlags
        {
            Restore = 9
        }

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 显示进程的主窗口并置于前台
        /// </summary>
        public static void ShowProcess(Process process, ShowWindowFlags flags)
        {
            ShowWindow(process.MainWindowHandle, (int)flags);
            SetForegroundWindow(process.MainWindowHandle);
        }
    }
}
