using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace CommonUtil
{
	/// <summary>
	/// 显示进度条窗体执行方法：方法在后台线程运行，窗体模态显示直到方法结束，再返回方法的结果
	/// </summary>
	public static class ExcuteUseProgessBar
	{
		/// <param name="message">进度条上显示的信息</param>
		/// <param name="showMessage">出错时是否用消息框提示（提示后返回null）；否则记录日志后抛出异常</param>
		/// <param name="method">要执行的方法</param>
		/// <param name="args">方法的参数</param>
		public static object Excute(string message, bool showMessage, ExcuteDelegate method, params object[] args)
		{
			object result = null;
			Exception error = null;
			using (Form form = CreateForm(message))
			{
				form.Shown += delegate
				{
					Thread thread = new Thread(() =>
					{
						try
						{
							result = method(args);
						}
						catch (Exception ex)
						{
							error = ex;
						}
						finally
						{
							form.BeginInvoke(new MethodInvoker(form.Close));
						}
					});
					thread.IsBackground = true;
					thread.Start();
				};
				form.ShowDialog();
			}
			if (error != null)
			{
				Log.WriteLog(message, error);
				if (showMessage)
				{
					MessageBox.Show(error.Message, message);
					return null;
				}
				ExceptionDispatchInfo.Capture(error).Throw();
			}
			return result;
		}

		private static Form CreateForm(string message)
		{
			Form form = new Form();
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.ControlBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.ClientSize = new Size(320, 70);
			form.Text = message;
			Label label = new Label();
			label.Text = message;
			label.AutoSize = false;
			label.SetBounds(10, 8, 300, 22);
			ProgressBar bar = new ProgressBar();
			bar.Style = ProgressBarStyle.Marquee;
			bar.SetBounds(10, 36, 300, 20);
			form.Controls.Add(label);
			form.Controls.Add(bar);
			return form;
		}
	}
}
