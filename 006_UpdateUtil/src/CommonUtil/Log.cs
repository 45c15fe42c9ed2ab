using System;
using System.IO;

namespace CommonUtil
{
	/// <summary>
	/// 日志：追加写入程序目录下的log.txt，写入失败时不抛出异常
	/// </summary>
	public class Log
	{
		private static readonly object _lock = new object();

		/// <summary>
		/// 日志文件
		/// </summary>
		public static string LogFile
		{
			get { return AppConfig.CurrentDomainDirectory + "log.txt"; }
		}

		public static void WriteLog(string message)
		{
			try
			{
				lock (_lock)
				{
					File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
				}
			}
			catch
			{
			}
		}

		public static void WriteLog(Exception ex)
		{
			WriteLog(null, ex);
		}

		public static void WriteLog(string message, Exception ex)
		{
			WriteLog((string.IsNullOrEmpty(message) ? "" : message + " ") + (ex == null ? "" : ex.ToString()));
		}

		/// <summary>
		/// 写入日志并返回错误提示
		/// </summary>
		public static string ErrorHandler(string errorHead, Exception ex)
		{
			WriteLog(errorHead, ex);
			return (errorHead == null ? "" : errorHead.Trim() + ",") + (ex == null ? "" : ex.Message);
		}
	}
}
