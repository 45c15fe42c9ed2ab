using System;

namespace garnoro.Upgrade
{
	/// <summary>
	/// 基础数据类型转换方法
	/// </summary>
	public static class RequestParameterConvert
	{

		/// <summary>
		/// 判断为真
		/// </summary>
		public static readonly string True = "true";

		/// <summary>
		/// 判断为假
		/// </summary>
		public static readonly string False = "false";

		/// <summary>
		/// 判断为空
		/// </summary>
		public static readonly string Null = "null";

		/// <summary>
		/// javascript中表示未定义
		/// </summary>
		public static readonly string Undefined = "undefined";


		/// <summary>
		///  转换为简单类型的字符串
		/// </summary>
		/// <param name="value">要转换的值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(object value)
		{
			// Null becomes an empty string, and the request builder skips empty values, so a null
			// property is never sent as a parameter.
			if (value == null)
			{
				return string.Empty;
			}

			// 将基础类型转换为字符串
			if (value is IConvertible)
			{
				// Every IConvertible routes to a typed overload below; DBNull and other unlisted
				// type codes fall back to the object's own ToString.
				IConvertible convetable = value as IConvertible;
                switch (convetable.GetTypeCode())
				{
					case TypeCode.String:
						// Casting to string picks the string overload, which maps null or empty to
						// an empty string.
						return ToString((string)convetable);

					case TypeCode.Char:
						return ToString((char)convetable);

					case TypeCode.Boolean:
						// Booleans go out as lowercase "true"/"false" rather than the framework's
						// "True"/"False".
						return ToString((bool)convetable);

					case TypeCode.SByte:
						return ToString((sbyte)convetable);

					case TypeCode.Int16:
						return ToString((short)convetable);

					case TypeCode.UInt16:
						return ToString((ushort)convetable);

					case TypeCode.Int32:
						return ToString((int)convetable);

					case TypeCode.Byte:
						return ToString((byte)convetable);

					case TypeCode.UInt32:
						return ToString((uint)convetable);

					case TypeCode.Int64:
						return ToString((long)convetable);

					case TypeCode.UInt64:
						return ToString((ulong)convetable);

					case TypeCode.Single:
						// float and decimal use the culture-sensitive default ToString, so the
						// decimal separator can differ by machine; only double uses a fixed
						// round-trip format.
						return ToString((float)convetable);

					case TypeCode.Double:
						return ToString((double)convetable);

					case TypeCode.DateTime:
						// DateTime uses the sortable "s" pattern, e.g. 2020-01-02T03:04:05, with
						// no fraction or offset.
						return ToString((DateTime)convetable);

					case TypeCode.Decimal:
						return ToString((decimal)convetable);

					default:
						return value.ToString();
				}
			}

			// Guid is not IConvertible, so it needs its own branch; "D" gives the hyphenated
			// 36-character form.
			if (value is Guid)
			{
				return ToString((Guid)value);
			}

			return value.ToString();
		}

		/// <summary>
		/// 将bool类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的bool值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(bool value)
		{
			return value ? True : False;
		}

		/// <summary>
		/// 将char类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的char值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(char value)
		{
			return ToString(char.ToString(value));
		}

		/// <summary>
		/// 将System.Enum类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的System.Enum值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(Enum value)
		{
			// Enums are sent as their numeric value ("D"), not their name. The object overload
			// never reaches this, since an enum's type code is its underlying integer type.
			return Enum.Format(value.GetType(), value, "D");
		}

		/// <summary>
		/// 将int类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的int值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(int value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 将short类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的short值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(short value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 将ushort类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的ushort值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(ushort value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 将uint类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的uint值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(uint value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 将long类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的long值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(long value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 将ulong类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的ulong值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(ulong value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 将float类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的float值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(float value)
		{
			return value.ToString();
		}

		/// <summary>
		/// 将DateTime类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的DateTime值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(DateTime value)
		{
			return value.ToString("s");
		}

		/// <summary>
		/// 将string类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的string值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(string value)
		{
			return string.IsNullOrEmpty(value) ? string.Empty : value;
		}

		/// <summary>
		/// 将Guid类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的Guid值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(Guid value)
		{
			return value.ToString("D");
		}

		/// <summary>
		/// 将double类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的double值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(double value)
		{
			// "R" formats the double so that parsing the text gives back the same value.
			return value.ToString("R");
		}

		/// <summary>
		/// 将decimal类型值转换为字符串
		/// </summary>
		/// <param name="value">要转换的decimal值</param>
		/// <returns>转换后的字符串</returns>
		public static string ToString(decimal value)
		{
			return value.ToString();
		}
	}
}
