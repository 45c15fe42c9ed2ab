using System;

namespace CommonUtil
{
	/// <summary>
	/// DataConvert的扩展方法写法
	/// </summary>
	public static class DataConvertExtension
	{
		public static int ToInt(this object obj)
		{
			return DataConvert.ToInt(obj);
		}

		public static long ToLong(this object obj)
		{
			return DataConvert.ToLong(obj);
		}

		public static double ToDouble(this object obj)
		{
			return DataConvert.ToDouble(obj);
		}

		public static DateTime ToDateTime(this object obj)
		{
			return DataConvert.ToDateTime(obj);
		}
	}
}
