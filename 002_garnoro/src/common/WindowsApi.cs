using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace garnoro.common
{
    /// <summary>
    /// 窗口操作
    /// </summary>
    public static class WindowsApi
    {
        public enum ShowWindowFlags
        {
            Restore = 9
        }

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 按指定方式显示进程的主窗口并置于前台
        /// </summary>
        public static void ShowProcess(Process process, ShowWindowFlags flag)
        {
            IntPtr hWnd = process.MainWindowHandle;
            ShowWindow(hWnd, (int)flag);
            SetForegroundWindow(hWnd);
        }
    }
}
