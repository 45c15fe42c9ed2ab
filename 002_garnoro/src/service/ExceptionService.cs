/*
 * Start hooks the Windows Forms UI-thread exception event and the AppDomain unhandled-exception
 * event. Both events route into logging, and UI errors also show a message box. If a handler
 * itself fails, it logs what it can and kills the process. Helpers download and silently run a
 * VC++ runtime installer, and restart the executable.
 */
using CommonUtil;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace garnoro.service
{
    public class ExceptionService
    {
        /// <summary>
        /// Static, so it is shared across instances. A UI exception with the same message and stack
        /// trace as one stored here is neither logged nor shown again.
        /// </summary>
        private static IList<Exception> handledExceptions = new List<Exception>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExceptionService()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start()
        {
            Application.ThreadException += OnThreadException;
            // Each call subscribes the handlers again, so Start should run once.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject need not be an Exception, so the cast can yield null. That case
                // is logged through its string form, or as unknown when the object is null.
                Exception ex = e.ExceptionObject as Exception;
                if (ex == null)
                {
                    if (e.ExceptionObject != null)
                    {
                        Log.WriteLog("未处理异常，" + e.ExceptionObject);
                    }
                    else
                    {
                        Log.WriteLog("出现未知未处理异常");
                    }
                }
                else if (ex is ThreadAbortException)
                {
                    Log.ErrorHandler("未处理线程异常:", ex);
                }
                else
                {
                    Log.ErrorHandler("未处理异常:", ex);
                }
            }
            catch (Exception exception)
            {
                // Reached only when logging itself threw. The kill sits in finally, so the process
                // stops even if the fallback log write also fails.
                try
                {
                    try
                    {
                        Log.ErrorHandler("系统出现致命未处理的异常,需要立即退出", exception);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                if (e.Exception != null)
                {
                    foreach (Exception item in handledExceptions)
                    {
                        if (item.Message == e.Exception.Message && item.StackTrace == e.Exception.StackTrace)
                        {
                            return;
                        }
                    }
                    handledExceptions.Add(e.Exception);
                }
                // A null exception is still logged here, then returns without a dialog.
                Log.ErrorHandler("未处理的异常", e.Exception);
                if (e.Exception == null)
                {
                    return;
                }
                if (e.Exception is OutOfMemoryException)
                {
                    MessageBox.Show("程序运行时出现内存不足，建议关闭其他内存占用大的程序并重启软件！");
                }
                else if (!string.IsNullOrEmpty(e.Exception.Message))
                {
                    // Besides OutOfMemoryException, memory shortage is also recognized by two
                    // Chinese phrases in the message text, and both paths show the same advice.
                    if (e.Exception.Message.IndexOf("存储空间不足，无法处理此命令") >= 0 || e.Exception.Message.IndexOf("内存不足") >= 0)
                    {
                        MessageBox.Show("程序运行时出现内存不足，建议关闭其他内存占用大的程序并重启软件！");
                    }
                    else
                    {
                        MessageBox.Show("系统出现错误，请联系客服予以解决", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("系统出现错误，请联系客服予以解决", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                try
                {
                    try
                    {
                        Log.ErrorHandler("系统出现致命未处理的UI异常,需要立即退出", exception);
                        MessageBox.Show("系统出现致命错误，需要立即退出，请联系客服予以解决", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUp(string errMsg)
        {
            // The installer path runs only when the error text names SQLite.Interop or
            // CefSharp.Core.
            if (errMsg.IndexOf("SQLite.Interop") > -1 || errMsg.IndexOf("CefSharp.Core") > -1)
            {
                SetupVc();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupVc()
        {
            try
            {
                string path = AppConfig.CurrentDomainDirectory + "/vcx86_64.exe";
                // The installer is fetched next to the application only when absent. If the file
                // still does not exist afterward, the method quietly returns.
                if (!File.Exists(path))
                {
                    // TLS 1.2 is added with |= so the protocols already enabled stay on.
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                    new WebClient().DownloadFile("https://cdn.downloads.example/down/vcx86_64.exe", path);
                    if (!File.Exists(path))
                    {
                        return;
                    }
                }
                if (MessageBox.Show("缺少vc++软件运行补丁，是否立马安装？", "补丁安装提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Log.WriteLog("启动补丁安装程序");
                    // /S requests a silent install. The wait blocks until the installer exits,
                    // then asks the user to reopen the program.
                    Process process = Process.Start(path, " /S");
                    if (process != null)
                    {
                        process.WaitForExit();
                        MessageBox.Show("补丁安装结束，请重新打开软件！");
                    }
                }
            }
            catch (SystemException ex)
            {
                // Failures deriving from SystemException, such as WebException, IOException or
                // Win32Exception, are logged instead of propagating.
                Log.WriteLog("安装vcx86_64.exe失败，" + ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Restart()
        {
            // The new instance starts with the argument "try" before this process is killed, so
            // the two briefly overlap.
            Process.Start(Application.ExecutablePath, "try");
            Process.GetCurrentProcess().Kill();
        }
    }
}
