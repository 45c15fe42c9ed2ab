/*
 * Downloads a list of UpdateFile items one after another through DownloadFile. It exposes the
 * current file, the files finished so far and a completion flag. Before each file, FirstDownload
 * is reset so that each file gets its own single retry. An exception from any file stops the loop,
 * leaving downloadFinish false and downloadedFiles holding only the earlier files.
 */
using System.Collections;

namespace UpdateUtil
{
	/// <summary>
	/// 下载多个文件
	/// </summary>
	public class DownloadFiles
	{
		private IList downloadedFiles;
		private UpdateFile curDownloadFile;
		private IList updateFiles;
		private bool downloadFinish;
		#region 属性

		/// <summary>
		/// 已下载文件
		/// </summary>
		public IList DownloadedFiles
		{
			get{return downloadedFiles;}
		}

		/// <summary>
		/// 当前下载的文件
		/// </summary>
		public UpdateFile CurDownloadFile
		{
			get{return curDownloadFile;}
		}

		/// <summary>
		/// 升级文件列表
		/// </summary>
		public IList UpdateFiles
		{
			get{return updateFiles;}
		}

		/// <summary>
		/// 是否下载结束
		/// </summary>
		public bool DownloadFinish
		{
			get{return downloadFinish;}
		}
		#endregion

		#region 构造函数
		/// <summary>
		/// 构造一个使用指定参数的实例
		/// </summary>
		/// <param name="updateFiles">要升级的文件列表</param>
		public DownloadFiles(IList updateFiles)
		{
			downloadFinish = false;//未完成下载
			curDownloadFile = null;
			this.updateFiles = updateFiles;
			downloadedFiles = new ArrayList();
		}
		#endregion

		#region 公共方法
		/// <summary>
		/// 下载文件
		/// </summary>
		public void DownLoad()
		{
			for (int i = 0; i < updateFiles.Count; i++)
			{
				// The cast throws if an item is not an UpdateFile. A null item passes, DownLoad
				// returns at once, and null is recorded as downloaded.
				curDownloadFile = (UpdateFile)updateFiles[i];
				DownloadFile.FirstDownload = true;
				DownloadFile.DownLoad(curDownloadFile);//在此处下载文件
				downloadedFiles.Add(curDownloadFile);
			}
			// Set only when every item has returned without throwing.
			downloadFinish = true;
		}

		#endregion

		#region 私有方法
		/// <summary>
		/// 下载文件
		/// </summary>
		private void download()
		{
			DownloadFile.DownLoad(curDownloadFile);
		}
		#endregion
	}
}
