/*
 * Deserializes an XML string into T with XmlSerializer, taking the first element name in the text
 * as the root element name. Serializers are built per root name and kept in a static synchronized
 * Hashtable shared by every instance for the same T, so later calls with that root name reuse one.
 * Empty input, input with no element, and any deserialization error all give default(T); an error
 * is logged together with the body.
 */
using CommonUtil;
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace garnoro
{
	/// <summary>
	/// xml解析
	/// </summary>
	public class XmlParser<T>
	{
		#region Field
		/// <summary>
		/// xml的解析 正则
		/// </summary>
		private static Regex reg_body = new Regex(@"<(\w+?)[ >]", RegexOptions.Compiled);

		/// <summary>
		/// 转换器管理，过一次则不再产生转换器
		/// </summary>
		private static Hashtable serializerManager = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// 锁
		/// </summary>
		private static object syncRoot = new object();
		#endregion

		/// <summary>
		/// 解析Xml
		/// </summary>
		/// <param name="body"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T Parse(string body)
		{
			// 取到所有rootname
			string rootName = InnerGetRootName(body);
			if (string.IsNullOrEmpty(rootName))
			{
				return default(T);
			}

			// The cache is keyed only by root name; because static fields belong to each closed
			// generic type, different T never share an entry.
			XmlSerializer ser = serializerManager[rootName] as XmlSerializer;
			if (ser == null)
			{
				XmlAttributes attrs = new XmlAttributes();
				attrs.XmlRoot = new XmlRootAttribute(rootName);
				XmlAttributeOverrides attrOverrides = new XmlAttributeOverrides();
				attrOverrides.Add(typeof(T), attrs);
				ser = new XmlSerializer(typeof(T), attrOverrides);

				// Two threads can both build a serializer; the check repeated under syncRoot keeps
				// only the first, and the other thread still uses its own copy for this call.
				if (!serializerManager.ContainsKey(rootName))
				{
					lock (syncRoot)
					{
						if (!serializerManager.ContainsKey(rootName))
						{
							serializerManager.Add(rootName, ser);
						}
					}
				}
			}


			object obj = null;
			try
			{
				// Control characters other than tab, LF and CR are replaced by *, because XML 1.0
				// forbids them and deserialization would throw.
				body = Regex.Replace(body, @"[\x00-\x08\x0b-\x0c\x0e-\x1f]", "*");
				using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(body)))
				{
					obj = ser.Deserialize(stream);
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("Xml反序列化出错，源码：" + body, ex);
				return default(T);
			}
			return (T)obj;
		}

		/// <summary>
		/// 取出Xml的RootName
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string InnerGetRootName(string xml)
		{
			if (string.IsNullOrEmpty(xml))
			{
				return string.Empty;
			}

			// The regex takes the first tag name followed by a space or >, so "<?xml ..." is
			// skipped (? is not a word character) and "<Result code=...>" gives Result.
			Match match = reg_body.Match(xml);
			if (match.Success)
			{
				return match.Groups[1].ToString();
			}

			return string.Empty;
		}
	}
}
