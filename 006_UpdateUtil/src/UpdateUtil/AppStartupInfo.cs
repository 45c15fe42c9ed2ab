namespace UpdateUtil
{
	/// <summary>
	/// 软件启动信息
	/// </summary>
	public class AppStartupInfo
	{
		/// <summary>
		/// All fields are static, so these values are shared across the whole process and an
		/// instance carries no state.
		/// </summary>
		private static string startupFile = null;//启动文件
		private static string appBasePath = null;//Debug 或 Release路径
		/// <summary>
		/// Sequence is sent as the "seq" query parameter of both download URLs. When it is null the
		/// parameter is sent with an empty value.
		/// </summary>
		private static string sequence = null;

		#region 构造函数
		public AppStartupInfo()
		{}
		
		#endregion

		#region 属性


		/// <summary>
		/// 启动文件
		/// </summary>
		public static string StartupFile
		{
			get{return startupFile;}
			set{startupFile = value;}
		}

		/// <summary>
		/// 软件基本路径，即安装路径
		/// </summary>
		public static string AppBasePath
		{
			get{return appBasePath;}
			set{appBasePath = value;}
		}
		/// <summary>
		/// 升级时启动的升级服务序列号
		/// </summary>
		public static string Sequence
		{
			get{return sequence;}
			set{sequence = value;}
		}
		#endregion






	}
}
