/*
 * Common base for deserialized replies, carrying an error code, message and flag, plus a second
 * code and message pair under the lower-case element names code and msg. XmlElement attributes tie
 * each property to the element name XmlSerializer reads, and setting ErrorCode recomputes IsError.
 */
using CommonUtil;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace garnoro
{
	/// <summary>
	/// 响应基类
	/// </summary>
	[Serializable]
	public class BaseResponseForPost
	{
		private string m_ErrorCode;

		/// <summary>
		/// 接口返回错误码
		/// 格式： [0-9]{3}
		/// </summary>
		[XmlElement("ErrorCode")]
		public string ErrorCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ErrorCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// IsError follows the numeric value of the code as given by DataConvert.ToInt:
				// "000" clears it and "010" sets it.
				if (DataConvert.ToInt(value) != 0)
				{
					IsError = true;
				}
				else
				{
					IsError = false;
				}
				// The flag is set before the field, so a reader of IsError never sees a stale flag
				// paired with the new code.
				m_ErrorCode = value;
			}
		}

		private string m_ErrorMessage;

		/// <summary>
		/// 接口返回错误信息
		/// 有错误发生时才返回，无错误发生时，返回空字符串。
		/// </summary> 
		[XmlElement("ErrorMessage")]
		public string ErrorMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ErrorMessage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_ErrorMessage = value;
			}
		}

		private bool m_IsError;

		/// <summary>
		/// 是否出错
		/// </summary> 
		[XmlElement("IsError")]
		public bool IsError
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_IsError;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_IsError = value;
			}
		}

		#region 返回值
		private string m_code;

		/// <summary>
		/// 错误码
		/// </summary> 
		[XmlElement("code")]
		public string Code
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_code;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_code = value;
			}
		}

		private string m_msg;

		/// <summary>
		/// 说明
		/// </summary> 
		[XmlElement("msg")]
		public string Msg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_msg;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_msg = value;
			}
		}
		#endregion
	}
}
