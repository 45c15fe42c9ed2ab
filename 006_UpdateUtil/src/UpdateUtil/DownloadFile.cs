/*
 * Downloads one update file in two HTTP steps. A request to the configured download URL, carrying
 * the file's id and the startup sequence, returns a text reply that OperateMessage parses for a
 * relative path. A second request to that path, resolved against the first URL's directory,
 * returns the bytes. These are read into a buffer sized from UpdateFile.Size, checked against the
 * expected MD5, and only then written into a temp file. Progress goes to the static fields
 * inherited from DownloadInfo, and the static firstDownload flag decides whether a failure is
 * retried once or rethrown.
 */
using System;
using System.IO;
using System.Net;

namespace UpdateUtil
{
	/// <summary>
	/// <p>
	/// 判断升级文件列表是否已经存储在本地。从网络服务器上下载该文件。当调用下载方法时，系统将先判断本地是否已经有该文件，
	/// 有则直接返回，不调用下载方法
	/// </p>
	/// </summary>
	public class DownloadFile:DownloadInfo
	{
		/// <summary>
		/// Shared by all calls. While it is true, the next failure is logged and retried instead of
		/// thrown.
		/// </summary>
		private static bool firstDownload = true;
		/// <summary>
		/// The responses are kept in static fields so the finally block in DownLoad can close them
		/// after GetStreamReader hands them back through its out parameter. They are reset to null
		/// there.
		/// </summary>
		private static HttpWebResponse response = null;
		private static HttpWebResponse responseRec = null;

		/// <summary>
		/// 是否首次下载，此用于下载后和文件校验时在出错的情形下再次下载
		/// </summary>
		public static bool FirstDownload
		{
			// Write-only. DownloadFiles sets it to true before each file to restore the single
			// retry.
			set
			{
				firstDownload = value;
			}
		}

		#region 构造函数
		public DownloadFile()
		{
		}
		#endregion

		#region 公共方法

		/// <summary>
		/// <p>下载方法</p>
		/// </summary>
		public static void DownLoad(UpdateFile updateFile)
		{
			// A null file returns quietly, without downloading or throwing.
			if (updateFile == null) return;
			bool errorWhenDownload = false;
			StreamReader reader = null;
			StreamReader readerRec = null;

			try
			{
				// Initial resets the progress range, value, message and byte counts before every
				// attempt, including the retry.
				Initial();
				curOperate = "正在下载文件" + updateFile.Name + "，请稍候…";
				#region 下载方法
				string url = UpdateConfig.DownloadUpdatefileUrl;
				if (url == null || url.Length <= 0)
				{
					throw new Exception("未配置升级文件下载地址");
				}
				url += "?id=" + updateFile.ID.ToString() + "&seq=" + AppStartupInfo.Sequence;
				reader = GetStreamReader(url, out response);
				if (reader != null)
				{
					string recUrl = OperateMessage(reader, updateFile);
					// Leading slashes are removed so the path can be appended to the directory URL
					// built below, which already ends in "/".
					recUrl = recUrl.TrimStart('/');
					if (recUrl != null && recUrl != "")
					{
						string downloadUrl = "";
						string[] strArr = url.Split('/');
						for (int i = 0; i < strArr.Length; i++)
						{
							if (i != (strArr.Length - 1) && strArr[i].Length > 0)
							{
								if (strArr[i].StartsWith("http"))
								{
									strArr[i] += "//";
								}
								else
								{
									strArr[i] += "/";
								}
								if (downloadUrl.Length <= 0)
								{
									downloadUrl = strArr[i];
								}
								else
								{
									downloadUrl += strArr[i];
								}
							}
						}
						downloadUrl += recUrl;
						readerRec = GetStreamReader(downloadUrl, out responseRec);
					}
				}
				// If the reply's path line was empty, readerRec stays null and the method returns
				// without writing anything or throwing.
				if (readerRec != null)
				{
					// readerRec is never read from, so its BaseStream still starts at the first
					// byte of the file body.
					WriteDataToStoredFile(readerRec.BaseStream, updateFile);
				}
				#endregion
			}
			catch (Exception ex)
			{
				CommonUtil.Log.WriteLog("下载文件出错", ex);
				errorWhenDownload = true;
				// On the retry firstDownload is already false, so the exception propagates to the
				// caller.
				if (!firstDownload)
				{
					throw ex;
				}
			}
			finally
			{
				// 关闭对象
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}

				if (readerRec != null)
				{
					readerRec.Close();
					readerRec = null;
				}

				if (response != null)
				{
					response.Close();
					response = null;
				}
				if (responseRec != null)
				{
					responseRec.Close();
					responseRec = null;
				}
			}
			// The retry runs after finally has closed the first attempt's streams. firstDownload
			// is cleared before the recursive call, so there is at most one retry.
			if (firstDownload && errorWhenDownload)
			{
				firstDownload = false;
				DownLoad(updateFile);
			}
		}
		#endregion

		#region 私有方法

		#region 根据提供的URL获取StreamReader
		/// <summary>
		/// 根据提供的URL获取StreamReader
		/// </summary>
		/// <param name="strStreamURL"></param>
		/// <returns></returns>
		private static StreamReader GetStreamReader(string strStreamURL, out HttpWebResponse httpWebResponse)
		{
			// 声明一个StreamReader变量用于返回
			StreamReader reader = null;
			Stream responseStream = null;
			// 声明一个HttpWebRequest变量用于跟web服务器建立通讯
			HttpWebRequest request = null;
			httpWebResponse = null;

			#region 连接服务器
			try
			{
				// This raises the process-wide connection limit to at least 50, which affects
				// every HttpWebRequest in the process.
				if (System.Net.ServicePointManager.DefaultConnectionLimit < 50)
				{
					System.Net.ServicePointManager.DefaultConnectionLimit = 50;
				}
				// 根据提供的URL创建一个对web服务器的http请求
				request = (HttpWebRequest)WebRequest.Create(strStreamURL);
				// 设置timeout为6分钟
				request.Timeout = 360000;
				request.KeepAlive = true;
				request.Method = "GET";
				request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";
				// GetResponse throws for connection failures and non-success status codes. All of
				// these are logged and replaced by one generic DownloadException.
				httpWebResponse = (HttpWebResponse)request.GetResponse();
				// 获得response的输入流
				responseStream = httpWebResponse.GetResponseStream();

				// 判断responseStream不为null，则构造一个StreamReader对象
				if (responseStream != null)
				{
					// The reader wraps responseStream, so closing the reader also closes the
					// stream.
					reader = new StreamReader(responseStream);
				}
			}
			catch (Exception e)
			{
				CommonUtil.Log.WriteLog(e);
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
					httpWebResponse = null;
				}
				throw new DownloadException("未能连接到服务器，请确保连接到网络上并且下载数据的服务器地址配置正确");
			}
			#endregion
			return reader;
		}
		#endregion

		#region 处理服务器传递过来的信息
		/// <summary>
		/// 处理服务器传递过来的信息
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="updateFile"></param>
		private static string OperateMessage(StreamReader reader, UpdateFile updateFile)
		{
			// Each scan reads at most 11 lines, since nFlag is incremented before each read and
			// tested against 10 afterwards. Markers are matched on lowercased, trimmed text. If
			// the stream ends first, line is null and the format check is skipped.
			string line = null;
			int nFlag = 0;
			do
			{
				nFlag++;
				line = reader.ReadLine();
				if (line == null) break;
				line = line.Trim().ToLower();
			} while (line.IndexOf("$flag") < 0 && nFlag <= 10);
			if (line != null && line.IndexOf("$flag") < 0)
			{
				throw new DownloadException("从服务器中获取到的数据不符合规定格式");

			}
			// The line right after "$flag" is the status. A reply that ends here makes ReadLine
			// return null, and the chained call throws, which DownLoad catches.
			if (reader.ReadLine().Trim().ToLower().StartsWith("fail"))
			{
				nFlag = 0;
				do
				{
					nFlag++;
					line = reader.ReadLine();
					if (line == null) break;
					line = line.Trim().ToLower();
				}
				while (line.IndexOf("$msg") < 0 && nFlag <= 10);
				if (line != null && line.IndexOf("$msg") < 0)
				{
					throw new DownloadException("从服务器中获取到的数据不符合规定格式");
				}
				// On "fail", the line after "$msg" is taken verbatim, apart from trimming, as the
				// exception message.
				throw new DownloadException(reader.ReadLine().Trim());
			}
			nFlag = 0;
			do
			{
				nFlag++;
				line = reader.ReadLine();
				if (line == null) break;
				line = line.Trim().ToLower();
			}
			while (line.IndexOf("$size") < 0 && nFlag <= 10);
			if (line != null && line.IndexOf("$size") < 0)
			{
				throw new DownloadException("从服务器中获取到的数据不符合规定格式");
			}
			// The value after "$size" is not read. Scanning simply continues until "$data".
			nFlag = 0;
			do
			{
				nFlag++;
				line = reader.ReadLine();
				if (line == null) break;
				line = line.Trim().ToLower();
			}
			while (line.IndexOf("$data") < 0 && nFlag <= 10);
			if (line != null && line.IndexOf("$data") < 0)
			{
				throw new DownloadException("从服务器中获取到的数据不符合规定格式");
			}
			// Shows 0 of the expected total before the body is fetched.
			curOperate = "正在下载文件" + updateFile.Name + " (0/" + Util.GetFileSize(updateFile.Size) + ")";
			line = reader.ReadLine();
			// The line after "$data" is the relative file path that DownLoad appends to the base
			// directory.
			return line.Trim();
		}
		#endregion

		#region 将数据写入存储文件中
		/// <summary>
		/// 将数据写入存储文件中
		/// </summary>
		/// <param name="reader"></param>
		private static void WriteDataToStoredFile(Stream baseStream, UpdateFile updateFile)
		{
			// GetStoredFileFullName deletes any previous file with this name and creates an empty
			// one before any bytes arrive.
			string storedFileFullName = GetStoredFileFullName(updateFile.UuidName);
			int offSize = 0;
			// The buffer has exactly the declared size. A size of 0 skips the loop and compares
			// the MD5 of empty data.
			byte[] data = new byte[updateFile.Size];
			int nSize = 0;
			while (offSize < data.Length)
			{
				// Reads in chunks of at most 1024 bytes. For a size of 2500 it requests 1024, 1024
				// and then 452, but it advances by whatever Read actually returned.
				if ((data.Length - offSize) > 1024)
				{
					nSize = baseStream.Read(data, offSize, 1024);
				}
				else
				{
					nSize = baseStream.Read(data, offSize, (data.Length - offSize));
				}
				// If the stream ends early, the tail of the buffer stays zero and the MD5 check
				// below fails.
				if (nSize <= 0) break;
				offSize += nSize;
				curSize = offSize;
				totalSize = data.Length;
				curOperate = "正在下载文件" + updateFile.Name + " (" + Util.GetFileSize(offSize) + "/" + Util.GetFileSize(updateFile.Size) + ")";
				SetProValue();
			}
			string md5 = CommonUtil.MD5Crypt.Encrypt(data);
			// This is an exact, case-sensitive string comparison with the server's value.
			if (updateFile.Md5 != md5)
			{
				CommonUtil.Log.WriteLog("下载的文件：" + storedFileFullName + "与服务器不一致,下载后的md5:" + md5 + ",服务器的md5：" + updateFile.Md5);
				throw new DownloadException("下载的升级文件不正确");
			}
			// FileMode.Open needs the file to exist, which GetStoredFileFullName ensured. Because
			// the write happens only after the MD5 matches, a mismatch leaves that file empty.
			FileStream outputFile = new FileStream(storedFileFullName, FileMode.Open);
			outputFile.Write(data, 0, data.Length);
			outputFile.Close();
		}
		#endregion


		#endregion
	}
}
