/*
 * Turns raw API response text into PDDResponse subclasses, by either XML or JSON. The XML path
 * first reads the root tag name with a regex. It then builds or reuses an XmlSerializer whose root
 * is overridden to that name, cached per response type and root in a shared static dictionary
 * under a lock. The JSON path deserializes with Newtonsoft.Json and keeps the raw text on the
 * result's Body.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.IO;
using PDDSDK.Response;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace PDDSDK.Parser {
    public class PDDParser : IPDDParser {
        /// <summary>
        /// 用于获取标签名称的正则表达式
        /// </summary>
        private static Regex RootElementRegex = new Regex("<([A-Za-z_][^\\s/>]*)", RegexOptions.Compiled);

        private static Dictionary<string, XmlSerializer> XmlSerializerCache = new Dictionary<string, XmlSerializer>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ParseToXml<T>(string responseResult) where T : PDDResponse {
            Type type = typeof(T);
            var rootName = GetRootName(responseResult);

            // The key combines type and root because one response type can arrive under different
            // root names, and each needs its own serializer.
            var fullName = type.FullName + "|" + rootName;
            XmlSerializer xmlSerializer = null;

            // The lock covers only lookup and creation; deserialization below runs outside it on
            // the cached serializer.
            lock (XmlSerializerCache)
            if (!XmlSerializerCache.TryGetValue(fullName, out xmlSerializer) || xmlSerializer == null) {
                var xmlAttributes = new XmlAttributes();
                xmlAttributes.XmlRoot = new XmlRootAttribute(rootName);
                var xmlAttributeOverrides = new XmlAttributeOverrides();
                xmlAttributeOverrides.Add(type, xmlAttributes);
                xmlSerializer = new XmlSerializer(type, xmlAttributeOverrides);

                XmlSerializerCache[fullName] = xmlSerializer;
            }

            object result = null;
            using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(responseResult))) {
                result = xmlSerializer.Deserialize(stream);
            }
            return (T)result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ParseToJson<T>(string responseResult) where T : PDDResponse {
            T entity = (T)(JsonConvert.DeserializeObject(responseResult, typeof(T)));
            if (entity != null) {
                entity.Body = responseResult;
            }
            return entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetRootName(string responseResult) {
            Match match = RootElementRegex.Match(responseResult);
            if (match.Success) {
                return match.Groups[1].ToString();
            }
            // Input with no tag, such as a JSON body, ends here with an exception and never
            // reaches the serializer.
            throw new Exception("返回数据格式错误");
        }
    }
}
