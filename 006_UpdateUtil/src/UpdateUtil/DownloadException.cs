/*
 * Exception for download failures; its message is passed to UpdateException.
 */
namespace UpdateUtil
{
	/// <summary>
	/// 下载异常
	/// </summary>
	public class DownloadException : UpdateException
	{
		#region 构造函数
		public DownloadException(string message):base(message)
		{}
		#endregion
	}
}
