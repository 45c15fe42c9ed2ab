/*
 * Drives application startup. The constructor picks CommonData.AppType from the process name and
 * builds the helper services. Init then uses the arguments to decide whether older copies are
 * killed silently or after a prompt, sets the process-wide connection limit and certificate
 * callback, and runs exception handling, the upgrade check, the database update and the
 * capture-avoidance service in that order. If the user keeps the running copy or an upgrade is
 * needed, Init returns before any window opens; otherwise it loads data codes for the app type,
 * runs one of two main windows, and shuts CefSharp down once that window closes. Every path ends
 * in Application.Exit.
 */
using CommonUtil;
using garnoro.common;
using garnoro.view;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace garnoro.service
{
	/// <summary>
	/// 程序服务
	/// </summary>
	public class ProgramService
	{
        /// <summary>
        /// 异常服务
        /// </summary>
        readonly ExceptionService exceptionService;
        /// <summary>
        /// 升级服务
        /// </summary>
        readonly UpgradeAppService upgradeAppService;
		/// <summary>
		/// 数据库服务
		/// </summary>
        readonly UpdateDBService updateDBService;
        /// <summary>
        /// 抓包服务
        /// </summary>
        readonly AvoidPacketcaptureService avoidPacketcaptureService;
        /// <summary>
        /// 获取拼多多数据服务
        /// </summary>
        readonly PddPatiAndPageCodeGetService pddPatiAndPageCodeGetService;

        /// <summary>
		/// 构造函数
		/// </summary>
		public ProgramService()
		{
			//判断进程路径
			if (Process.GetCurrentProcess().ProcessName.StartsWith("pddshangpinyouhua"))
			{
				// A process name beginning with this prefix selects app type 1, which later
				// chooses SPYHMainView and the fixed user code sent by ShopService; any other name
				// gives type 0.
				CommonData.AppType = 1;
			}
			else
			{
                CommonData.AppType = 0;
            }
            //初始化异常服务
            exceptionService = new ExceptionService();
			//升级服务
			upgradeAppService = new UpgradeAppService();
			//数据库更新服务
			updateDBService= new UpdateDBService();
            //防止抓包的服务
            avoidPacketcaptureService= new AvoidPacketcaptureService();
			//初始化接口链接及标识
			pddPatiAndPageCodeGetService = new PddPatiAndPageCodeGetService();
        }

		/// <summary>
		/// 结束所有进程
		/// </summary>
		/// <returns></returns>
		bool EndProcess(bool oneEnd)
		{
			//获取进程
			Process[] myProcess = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
			//进程数大于1，则认为已经打开一个软件
			if (myProcess.Length > 1)
			{
				//如果不是后台启动的，则提示
				if (!oneEnd)
				{
					// Cancel is the default button. Choosing OK falls through to kill the other
					// copies and returns false. Cancel restores the other copies and exits this
					// one, and only that case returns true, which stops Init.
					if (CCWin.MessageBoxEx.Show(CommonData.AppName + "正在运行中，单击“确定”可以重新启动。" + "您确定需要重新启动" + CommonData.AppName + "吗？",
						CommonData.AppName + "提示",
						MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{

						for (int i = 0; i < myProcess.Length; i++)
						{
							// GetProcessesByName also returns this process, so its own Id is
							// skipped to keep it from killing itself.
							if (myProcess[i].Id != Process.GetCurrentProcess().Id)
							{
								try
								{
									// A failed Kill, for example on a copy that has already
									// exited, is swallowed so the remaining copies are still
									// tried.
									myProcess[i].Kill();
								}
								catch { }
							}
						}
					}
					else
					{
						for (int i = 0; i < myProcess.Length; i++)
						{
							if (myProcess[i].Id != Process.GetCurrentProcess().Id)
							{
								// Each other copy's window is restored so the user is returned to
								// the instance that keeps running.
								WindowsApi.ShowProcess(myProcess[i], WindowsApi.ShowWindowFlags.Restore);
							}
						}

						//退出程序
						Application.Exit();

						//返回不继续执行
						return true;
					}
				}
				else
				{
                    //没有消息提示，直接全部关闭
                    for (int i = 0; i < myProcess.Length; i++)
                    {
                        if (myProcess[i].Id != Process.GetCurrentProcess().Id)
                        {
                            try
                            {
                                myProcess[i].Kill();
                            }
                            catch { }
                        }
                    }
                }
			}
            //返回未继续执行
            return false;
		}

		/// <summary>
		/// 初始化程序
		/// </summary>
		public void Init(string[] args)
		{
			try
			{
                //退出标识
                bool oneEnd = false;
                if (args != null)
				{
					// A fourth argument of restart or resetup marks a relaunch, so older copies
					// are killed without asking; a null array or fewer than four arguments keeps
					// the prompt.
					if (args.Length >= 4)
					{
						if (args[3] == "restart" || args[3] == "resetup")
						{
							oneEnd = true;
						}
					}
				}
                //关闭所有进程
                if (EndProcess(oneEnd))
				{
					return;
				}
				// The limit is only raised, never lowered, and it applies to later HTTP requests
				// across the process; it is set before any of the services below start.
				if (ServicePointManager.DefaultConnectionLimit < 512)
				{
					//改默认3个并发很大的影响效率
					ServicePointManager.DefaultConnectionLimit = 512;
				}
				//证书验证
				ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidateServerCertificate);
				//初始化异常
				exceptionService.Start();
                //检查升级
                if (upgradeAppService.CheckAppNeedUpgrade())
                {
                    // When an upgrade is needed the method returns here, and finally still calls
                    // Application.Exit, so neither the database update nor a window follows.
                    return;
                }
                //更新数据库
                updateDBService.UpdateDB();
				//防止抓包的服务启动
				avoidPacketcaptureService.Start();
                //写程序启动日志
                Log.WriteLog(DateTime.Now.ToString() + "软件已启动");
                //view里的类在cs里的字段或属性的初始化还是在构造之前运行。才有了以前的问题
                WebView webView = new WebView();

                #region 获取拼多多数据类型接口
                // Runs before the main window is created and receives the app type chosen in the
                // constructor.
                pddPatiAndPageCodeGetService.InitPddInfo(CommonData.AppType);
                #endregion


                //启动主界面
                if (CommonData.AppType == 1)
				{
                    Application.Run(new SPYHMainView());
                }
				else
				{
					Application.Run(new MainView());
				}
				//退出时给CefSharp关闭
				try
				{
					// Reached only after the main window closes, because Application.Run blocks
					// until then; a shutdown error is logged and not rethrown.
					CefSharp.Cef.Shutdown();
				}
                catch (Exception exp)
                {
					Log.WriteLog(exp);
				}
				
			}
			catch (Exception ex)
			{
                // Any startup failure is logged and shown. When the message names either native
                // library, the exception service's SetupVc is also called.
                Log.WriteLog("初始化软件失败，" + ex?.ToString());
                MessageBox.Show("初始化软件失败！！！");
                //输出到界面上看看
                if (ex.Message.IndexOf("SQLite.Interop") > -1 || ex.Message.IndexOf("CefSharp.Core.dll") > -1)
				{
					exceptionService.SetupVc();
				}
			}
			finally
			{
				//退出程序
				Application.Exit();
			}			
		}



        /// <summary>
        /// 远程证书验证回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        bool CheckValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain,
			SslPolicyErrors sslPolicyErrors)
		{
			// Accepts a server certificate only when no SSL policy errors were reported; Init
			// installs this as the process-wide callback.
			return sslPolicyErrors == SslPolicyErrors.None;
		}
	}
}
