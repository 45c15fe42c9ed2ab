/*
 * Fetches the list of files to update. It sends a GET with the product code, current version and
 * startup sequence to the configured list URL, validates the reply's markers in OperateMessage,
 * and copies the XML body line by line into UpdateFileList.xml in the temp folder. It then builds
 * an UpdateFileList and returns its NeedUpdate, and when that list has no files but names a latest
 * version, the "CurVer" config value is updated. With no URL configured it returns false without
 * any network access, and mustUpdate is set to false and never changed here.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using CommonUtil;
namespace UpdateUtil
{
	/// <summary>
	/// 下载升级信息文件，并进行解析
	/// </summary>
	public class DownloadUpdateInfo : DownloadInfo
	{
		#region 构造函数

		public DownloadUpdateInfo()
		{
		}
		#endregion


		#region 公共方法

		/// <summary>
		/// 下载更新文件列表
		/// </summary>
		/// <param name="mustUpdate">输出参数：是否必须升级</param>
		/// <returns>如有需更新的文件，返回true，否则返回false</returns>
		public static bool DownLoad(out bool mustUpdate)
		{
			mustUpdate = false;
			bool needUpdateFiles = false;

			Initial();
			curOperate = "正在连接服务器，请稍候…";
			string url = UpdateConfig.DownloadUpdatefileListUrl;
			if (url != null && url != "")
			{
				// Example: the list URL gets "?productCode=P&curVersion=1.0&seq=" followed by the
				// sequence. The next statement then strips whitespace from the whole URL.
				url += "?productCode=" + UpdateConfig.ProCode + "&curVersion=" + UpdateConfig.CurVersioin + "&seq=" + AppStartupInfo.Sequence;
				
				//否则url后面的参数不正确，少数服务器可能导致503错误
				url=url.Replace("\r","").Replace("\n","").Replace("\t","").Replace(" ","");
				
				HttpWebResponse response = null;
				Stream ns = null;
				try
				{
					if (System.Net.ServicePointManager.DefaultConnectionLimit < 50)
					{
						System.Net.ServicePointManager.DefaultConnectionLimit = 50;
					}
					HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
					request.Method = "GET";
					request.Timeout = 360000;
					request.KeepAlive = true;
					request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";
					// Any failure here, including non-success status codes, is logged through
					// ErrorHandler and rethrown as a generic DownloadException.
					response = (HttpWebResponse)request.GetResponse();
				}
				catch (Exception e)
				{
					if (response != null)
					{
						response.Close();
					}

					DownloadException de = new DownloadException("未能连接到服务器，请确保连接到网络上并且下载数据的服务器地址配置正确");
					CommonUtil.Log.ErrorHandler("未能连接到服务器", e);
					throw de;
				}
				try
				{
					curOperate = "正在下载升级文件列表信息，请稍候…";
					ns = response.GetResponseStream();
					if (ns != null)
					{
						StreamReader reader = new StreamReader(ns);
						try
						{
							OperateMessage(reader);//在此保存下载的数据信息
							// UpdateFileList is constructed only after OperateMessage has finished
							// writing UpdateFileList.xml.
							UpdateFileList up = new UpdateFileList();
							if (up.UpdateFiles == null || up.UpdateFiles.Count == 0)
							{
								if (up.LatestVersion != null && up.LatestVersion.Length > 0)
								{
									// The version is stored only when no files are listed, so a
									// pending update leaves the current version unchanged.
									UpdateConfig.SetConfigValue("CurVer", up.LatestVersion);
								}
							}
							needUpdateFiles = up.NeedUpdate;
						}
						catch (Exception e)
						{
							throw e;
						}
						finally
						{
							// Closing the reader also closes ns. The later ns.Close in the outer
							// finally runs on an already closed stream.
							reader.Close();
						}
					}
				}
				catch (Exception e)
				{
					throw e;
				}
				finally
				{
					if(ns != null)
						ns.Close();
					if(response != null)
						response.Close();
				}
			}
			return needUpdateFiles;
		}

		/// <summary>
		/// 下载更新文件列表
		/// </summary>
		/// <returns>如有需更新的文件，返回true，否则返回false</returns>
		public static bool DownLoad()
		{
			// Convenience overload that discards mustUpdate.
			bool mustUpdate = false;
			return DownLoad(out mustUpdate);
		}

		#endregion

		#region 私有方法
		/// <summary>
		/// 处理服务器传递过来的信息
		/// </summary>
		/// <param name="reader"></param>
		private static void OperateMessage(StreamReader reader)
		{
			// This follows the same marker protocol as DownloadFile.OperateMessage, reading at
			// most 11 lines per marker. Here a missing status or message line becomes an empty
			// string instead of throwing, and everything after "$data" is written out as the XML
			// list.
			string line = null;
			int nFlag=0;
			do
			{
				nFlag++;
				line = reader.ReadLine();
				if(line == null) break;
				line = line.Trim().ToLower();
			}while( line.IndexOf("$flag")<0 && nFlag<=10);
			if(line != null && line.IndexOf("$flag")<0)
			{
				throw new DownloadException("从服务器中获取到的数据不符合规定格式");
				
			}
			string statusMsg = reader.ReadLine();
			if(string.IsNullOrEmpty(statusMsg)) statusMsg = string.Empty;
			statusMsg = statusMsg.Trim().ToLower();
			// Only a status that starts with "fail", after lowercasing, counts as failure, and any
			// other status, including an empty one, continues.
			if(statusMsg.StartsWith("fail"))//指定服务器操作失败时
			{
				nFlag = 0;
				do
				{
					nFlag++;
					line = reader.ReadLine();
					if(line == null) break;
					line = line.Trim().ToLower();
				}while(line.IndexOf("$msg")<0 && nFlag<=10);
				
				if(line != null && line.IndexOf("$msg")<0)
				{
					throw new DownloadException("从服务器中获取到的数据不符合规定格式");
				}
				string msg = reader.ReadLine();
				if(string.IsNullOrEmpty(msg)) msg = string.Empty;
				msg = msg.Trim();
				throw new DownloadException(msg);
			}
			nFlag=0;
			do
			{
				nFlag++;
				line = reader.ReadLine();
				if(line == null) break;
				line = line.Trim().ToLower();
			}while(line.IndexOf("$size")<0 && nFlag<=10);
			if(line != null && line.IndexOf("$size")<0)
			{
				throw new DownloadException("从服务器中获取到的数据不符合规定格式");
			}
			nFlag=0;
			do
			{
				nFlag++;
				line = reader.ReadLine();
				if(line == null) break;
				line = line.Trim().ToLower();
			}while(line.IndexOf("$data")<0 && nFlag<=10);
			if(line != null && line.IndexOf("$data")<0)
			{
				throw new DownloadException("从服务器中获取到的数据不符合规定格式");
			}
			curOperate = "正在接收下载数据，所需时间取决于数据量大小和网速，请稍候";
			WriteDataToStoredFile(reader);
		}


		/// <summary>
		/// 将数据写入存储文件中
		/// </summary>
		/// <param name="reader"></param>
		private static void WriteDataToStoredFile(StreamReader reader)
		{
			curSize = 0;
			StreamWriter writer = null;
			try
			{
				// The path comes from GetStoredFileFullName, so any previous list is deleted
				// first, and StreamWriter writes UTF-8 by default.
				writer = new StreamWriter(GetStoredFileFullName("UpdateFileList.xml"));
				// Copying stops after the line containing this tag, or at end of stream. The match
				// is case-sensitive because lines are not lowercased here.
				string maxFlag = "</updatefilelist>";
				int flag = 0;
				string line = null;
		

				System.Text.Encoding encoding =System.Text.Encoding.UTF8;
				do
				{
					flag++;
					line = reader .ReadLine();
					if(line == null) break;
					line = line.Trim();
					writer.WriteLine(line);

					// curSize counts the UTF-8 bytes of each trimmed line, excluding line breaks,
					// and progress is recalculated every 10 lines.
					curSize+=encoding.GetBytes(line).Length;					
					if (flag == 10)
					{
						SetProValue();
						flag=0;
					}
				}while(line.IndexOf(maxFlag)<0);
				
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				// curSize is reset after the copy, so the byte count does not carry over into
				// later progress calculations.
				curSize = 0;
				writer.Flush();
				writer.Close();
			}
		}
		#endregion

	}
}
