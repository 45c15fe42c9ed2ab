using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace UpdateUtil
{
	/// <summary>
	/// 升级程序入口：UpdateUtil.exe /c 程序路径（路径中的空格以逗号代替）
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			string exePath = null;
			for (int i = 0; i < args.Length - 1; i++)
			{
				if (args[i].ToLower() == "/c")
				{
					exePath = args[i + 1].Replace(",", " ");
				}
			}
			AppStartupInfo.StartupFile = exePath;
			AppStartupInfo.AppBasePath = string.IsNullOrEmpty(exePath) ? UpdateConfig.StartPath : Path.GetDirectoryName(Path.GetFullPath(exePath));
			AppStartupInfo.Sequence = Guid.NewGuid().ToString("N");
			try
			{
				if (DownloadUpdateInfo.DownLoad())
				{
					UpdateFileList updateFileList = new UpdateFileList();
					if (updateFileList.UpdateFiles != null)
					{
						new DownloadFiles(updateFileList.UpdateFiles).DownLoad();
						new Update().UpdateFiles(updateFileList);
					}
					if (!string.IsNullOrEmpty(updateFileList.LatestVersion))
					{
						UpdateConfig.CurVersioin = updateFileList.LatestVersion;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(UpdateLog.ErrorHandler("升级失败", ex), "升级");
			}
			if (!string.IsNullOrEmpty(exePath) && File.Exists(exePath))
			{
				Process.Start(exePath);
			}
		}
	}
}
