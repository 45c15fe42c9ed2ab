/*
 * Holds progress state as static fields shared by every subclass and every call: a min/max range,
 * the current value, a status message and byte counts. Download code calls Initial to reset them,
 * updates curSize, totalSize and curOperate, and calls SetProValue to map bytes onto the range,
 * while a UI can poll the public static properties. GetStoredFileFullName prepares an empty file
 * in a "temp" folder under UpdateConfig.StartPath to receive downloaded data.
 */
using System;
using System.IO;

namespace UpdateUtil
{
	/// <summary>
	/// 下载信息
	/// </summary>
	public class DownloadInfo
	{
		private static int proMaxValue = 100;
		private static int proMinValue = 0;
		private static int proCurValue = 0;
		protected static string curOperate=null;
		protected static long curSize =0;
		protected static long totalSize = 0;

		#region 构造函数
		public DownloadInfo()
		{
		}
		#endregion

		#region 属性
		/// <summary>
		/// 获取或设置进度条最大值上限
		/// </summary>
		public static int ProMaxValue
		{
			get{return proMaxValue;}
			set{proMaxValue = value;}
		}

		/// <summary>
		/// 获取或设置进度条最小值下限
		/// </summary>
		public static int ProMinValue
		{
			get{return proMinValue;}
			set{proMinValue = value;}
		}
	
		/// <summary>
		/// 获取或设置进度条的值
		/// </summary>
		public static int ProCurValue
		{
			get{return proCurValue;}
			set{proCurValue = value;}
		}



		/// <summary>
		/// 当前操作信息
		/// </summary>
		public static string CurOperate
		{
			get{return curOperate;}
			set{curOperate = value;}
		}


		#endregion

		#region 方法

		/// <summary>
		/// 设置进度条的值
		/// </summary>
		protected static void SetProValue()
		{
			// Example: curSize 512, totalSize 2048 and range 0–100 give 0.25 * 100 + 0 = 25.
			// Values above the maximum are capped, but nothing raises a value below the minimum.
			int curProValue = (int)(curSize / (totalSize * 1.0) * (proMaxValue - proMinValue) + proMinValue);
			if (curProValue > proMaxValue)
			{
				proCurValue = proMaxValue;
			}
			else
			{
				proCurValue = curProValue;
			}
		}

		/// <summary>
		/// 获取存储文件名称（带路径）
		/// </summary>
		/// <returns></returns>
		protected static string GetStoredFileFullName(string fileName)
		{
			// StartPath is concatenated directly with "temp", so it must end with a separator. For
			// example, "C:\app\" gives "C:\app\temp".
			string dirName = UpdateConfig.StartPath + "temp";
			if (!Directory.Exists(dirName))
			{
				Directory.CreateDirectory(dirName);
			}
			string storedFileFullName = Path.Combine(dirName, fileName);
			if (File.Exists(storedFileFullName))
			{
				try
				{
					// If deletion fails, the failure is only logged. The old file then still
					// exists, is not recreated, and is returned as it is.
					File.Delete(storedFileFullName);
				}
				catch (Exception e)
				{
					CommonUtil.Log.WriteLog("删除文件" + storedFileFullName + "失败", e);
				}
			}
			if (!File.Exists(storedFileFullName))
			{
				// Create returns an open FileStream, which is closed at once so that later opens
				// of the file are not blocked.
				File.Create(storedFileFullName).Close();
			}
			return storedFileFullName;
		}

		/// <summary>
		/// 初始化
		/// </summary>
		protected static void Initial()
		{
			// This restores the 0–100 range, so any range set through the properties before a
			// download is lost.
			proMaxValue = 100;
			proMinValue = 0;
			proCurValue = 0;
			curOperate = null;
			curSize = 0;
			totalSize = 0;
		}
		#endregion








	}
}
