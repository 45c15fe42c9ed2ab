using System;
using System.Globalization;

namespace CommonUtil
{
	/// <summary>
	/// 宽松的数据转换：null、DBNull、空串或无法转换的值都得到该类型的默认值
	/// </summary>
	public static class DataConvert
	{
		private static bool IsEmpty(object obj)
		{
			return obj == null || obj is DBNull || (obj is string && ((string)obj).Trim().Length == 0);
		}

		/// <summary>
		/// 转为decimal（数字类型直接转换，字符串按数字解析），失败返回false
		/// </summary>
		private static bool TryDecimal(object obj, out decimal d)
		{
			d = 0;
			if (IsEmpty(obj)) return false;
			if (obj is bool) { d = (bool)obj ? 1 : 0; return true; }
			if (obj is Enum) { d = Convert.ToInt64(obj); return true; }
			if (!(obj is string) && obj is IConvertible)
			{
				try
				{
					d = Convert.ToDecimal(obj, CultureInfo.InvariantCulture);
					return true;
				}
				catch
				{
				}
			}
			string s = obj.ToString().Trim();
			return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)
				|| decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
		}

		public static int ToInt(object obj)
		{
			decimal d;
			if (!TryDecimal(obj, out d) || d > int.MaxValue || d < int.MinValue) return 0;
			return (int)decimal.Truncate(d);
		}

		public static long ToLong(object obj)
		{
			decimal d;
			if (!TryDecimal(obj, out d) || d > long.MaxValue || d < long.MinValue) return 0;
			return (long)decimal.Truncate(d);
		}

		public static decimal ToDecimal(object obj)
		{
			decimal d;
			return TryDecimal(obj, out d) ? d : 0m;
		}

		/// <summary>
		/// 转为decimal并保留指定小数位数
		/// </summary>
		public static decimal ToDecimal(object obj, int digits)
		{
			return Math.Round(ToDecimal(obj), digits, MidpointRounding.AwayFromZero);
		}

		public static double ToDouble(object obj)
		{
			if (IsEmpty(obj)) return 0d;
			if (obj is double) return (double)obj;
			if (obj is float) return (float)obj;
			double d;
			if (obj is string)
			{
				string s = ((string)obj).Trim();
				if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)
					|| double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
				{
					return d;
				}
				return 0d;
			}
			return (double)ToDecimal(obj);
		}

		/// <summary>
		/// true/false（不区分大小写）、非0数字为true，其他为false
		/// </summary>
		public static bool ToBoolean(object obj)
		{
			if (IsEmpty(obj)) return false;
			if (obj is bool) return (bool)obj;
			string s = obj.ToString().Trim();
			bool b;
			if (bool.TryParse(s, out b)) return b;
			decimal d;
			return TryDecimal(obj, out d) && d != 0;
		}

		public static DateTime ToDateTime(object obj)
		{
			if (IsEmpty(obj)) return DateTime.MinValue;
			if (obj is DateTime) return (DateTime)obj;
			DateTime dt;
			if (DateTime.TryParse(obj.ToString().Trim(), out dt)) return dt;
			return DateTime.MinValue;
		}

		/// <summary>
		/// null、DBNull返回空串
		/// </summary>
		public static string ToString(object obj)
		{
			if (obj == null || obj is DBNull) return "";
			return obj.ToString();
		}

		/// <summary>
		/// 按名称（不区分大小写）或数值转为枚举
		/// </summary>
		public static T ToEnum<T>(object obj) where T : struct
		{
			if (IsEmpty(obj)) return default(T);
			if (obj is T) return (T)obj;
			T t;
			if (obj is string)
			{
				if (Enum.TryParse<T>(((string)obj).Trim(), true, out t)) return t;
				return default(T);
			}
			decimal d;
			if (TryDecimal(obj, out d)) return (T)Enum.ToObject(typeof(T), (long)d);
			return default(T);
		}

		public static T ToObj<T>(object obj)
		{
			if (obj is T) return (T)obj;
			return default(T);
		}
	}
}
