namespace CommonUtil
{
	public static class RegisterCom
	{
		/// <summary>
		/// 注册COM组件。此系统上没有COM注册，始终返回false，调用方随后写入自己的注册信息
		/// </summary>
		public static bool Register(string file, string manufacturer, string product, string url)
		{
			return false;
		}
	}
}
