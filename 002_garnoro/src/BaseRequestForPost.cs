/*
 * Builds an HTTP POST request from a subclass's own properties and turns the reply into a typed
 * response object. RequestStringFieldAttribute marks which properties become string parameters,
 * the key each is sent under, and whether a string value is Base64-encoded first. GetResponse
 * joins DomainName and RequestPath into the URL and reflects over the public properties that carry
 * the attribute, handing each to ClientAPI. After invoking it, the reply is deserialized as JSON
 * or through XmlParser, depending on Format. When nothing can be parsed, it builds an empty TR
 * and, for the two known response base classes, fills in a network error code and message.
 */
using CommonUtil;
using garnoro.Upgrade;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace garnoro
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class RequestStringFieldAttribute : Attribute
	{
		private string m_FieldName;

		/// <summary>
		/// 字段在Get请求参数中的键
		/// </summary>
		public string FieldName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_FieldName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_FieldName = value; }
		}

		/// <summary>
		/// Stays false when the one-argument constructor is used, so the value is sent unencoded.
		/// </summary>
		private bool m_IsToBase64;

		/// <summary>
		/// 普通字符串是否要转base64
		/// </summary>
		public bool IsToBase64
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_IsToBase64; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_IsToBase64 = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RequestStringFieldAttribute(string fieldName)
		{
			this.FieldName = fieldName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RequestStringFieldAttribute(string fieldName, bool isToBase64)
		{
			this.FieldName = fieldName;
			this.IsToBase64 = isToBase64;
		}
	}

	/// <summary>
	/// 专用于POST请求的范围
	/// </summary>
	public class BaseRequestForPost
	{
		/// <summary>
		/// Starts as xml, and the setter restores xml for null or empty input, so the ToLower call
		/// in GetResponse always has a string to work on.
		/// </summary>
		private string _format = "xml";

		private string m_DomainName;
		public string DomainName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_DomainName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_DomainName = value; }
		}

		private string m_RequestPath;
		public string RequestPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_RequestPath; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_RequestPath = value; }
		}
		/// <summary>
		/// Format itself is marked for Base64, so it is sent as the Base64 of its UTF-8 text.
		/// </summary>
		[RequestStringField("Format", true)]
		public string Format
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _format; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_format = value;
				if (String.IsNullOrEmpty(_format))
				{
					_format = "xml";
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseRequestForPost(string domainName)
		{
			this.DomainName = domainName;
		}

		/// <summary>
		/// 获取请求字符串
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual string GetRequestUrl()
		{
			// DomainName is required and RequestPath is optional; without a path, the domain alone
			// is the URL.
			if (String.IsNullOrEmpty(this.DomainName))
			{
				throw new ArgumentNullException("DomainName", "域名不能为空");
			}

			if (!String.IsNullOrEmpty(this.RequestPath))
			{
				// Trimming the slashes at the joint leaves exactly one separator, e.g. "a/" and
				// "/b" both give "a/b", as do "a" and "b".
				return (this.DomainName.TrimEnd('/') + "/" + this.RequestPath.TrimStart('/'));
			}

			return this.DomainName;
		}

		/// <summary>
		/// 获取响应信息
		/// </summary>
		/// <typeparam name="TR"></typeparam>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TR GetResponse<TR>()
		{
			TR result = default(TR);

			ClientAPI clientApi = new ClientAPI();
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			string url = this.GetRequestUrl();
			// 请求参数
			PropertyInfo[] properties = this.GetType().GetProperties();
			foreach (PropertyInfo propertyInfo in properties)
			{
				// Inherited attributes count (inherit true), and only the first attribute found on
				// a property is used.
				RequestStringFieldAttribute[] attrs = propertyInfo.GetCustomAttributes(typeof(RequestStringFieldAttribute), true) as RequestStringFieldAttribute[];
				if (attrs != null && attrs.Length != 0)
				{
					object value = propertyInfo.GetValue(this, null);
					// Only string values are encoded; a null fails the type test and goes through
					// as null, and non-string values go to AddStringParm unchanged.
					if (attrs[0].IsToBase64 && value is string)
					{
						value = Convert.ToBase64String(Encoding.UTF8.GetBytes((string)value));
					}
					clientApi.AddStringParm(attrs[0].FieldName, value);
				}
			}

			var invokeResult = clientApi.Invoke(this.GetRequestUrl());
			var body = invokeResult.Body;

			// Any Format other than json after lower-casing and trimming, including the default
			// xml, falls to the XML parser.
			if (Format.ToLower().Trim() == "json")
			{
				// An empty body leaves result at default(TR), so the fallback below applies.
				if (!string.IsNullOrEmpty(body))
				{
					var obj = JsonConvert.DeserializeObject(body, typeof(TR));
					if (obj != null)
						result = (TR)obj;
					else
						result = default(TR);
				}
			}
			else
			{

				// XmlParser returns default(TR) for empty, rootless or malformed bodies instead of
				// throwing.
				XmlParser<TR> parser = new XmlParser<TR>();
				result = parser.Parse(body);
			}

			// On this path, TR needs a public parameterless constructor for
			// Activator.CreateInstance.
			if (result == null)
			{
				result = Activator.CreateInstance<TR>();
				if (result is BaseResponseForSop)
				{
					BaseResponseForSop response = result as BaseResponseForSop;
					if (response != null)
					{
						response.ErrorCode = 10;
						response.ErrorMessage = "出现意外错误，请检查您的网络是否通畅";
					}
				}
				else if (result is BaseResponseForPost)
				{
					BaseResponseForPost response = result as BaseResponseForPost;
					if (response != null)
					{
						// The two bases use different code types: the int 10 above, and here the
						// three-digit string "010", whose setter in BaseResponseForPost sets
						// IsError because it converts to 10.
						response.ErrorCode = "010";
						response.ErrorMessage = "出现意外错误，请检查您的网络是否通畅";
					}
				}
			}
			return result;
		}
	}
}
