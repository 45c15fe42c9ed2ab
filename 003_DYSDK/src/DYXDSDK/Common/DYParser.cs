/*
 * Turns a raw response string into a typed DYResponse, using either XmlSerializer or Json.NET. For
 * XML, a regex pulls the root element name from the text, and a serializer is built with its root
 * overridden to that name. Serializers are cached per response type in a static dictionary shared
 * by all instances. The JSON path also stores the raw text in Body.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using DYXDSDK.Response;

namespace DYXDSDK.Common {
    /// <summary>
    /// parse http response to string(xml or json)
    /// </summary>
    public class DYParser : IDYParser {

        //Cache
        private static Dictionary<string, XmlSerializer> xmlSerializers = new Dictionary<string, XmlSerializer>();
        /// <summary>
        /// Group 1 is the whole root element name, e.g.
        /// "&lt;a_b_c_response&gt;" gives "a_b_c_response".
        /// </summary>
        static readonly Regex pattern = new Regex("<([a-zA-Z_]+_[a-zA-Z]+_response)>",
                                          RegexOptions.Compiled);

        /// <summary>
        ///  parse responseString to XML
        /// </summary>
        public T ParseToXml<T>(string responseResult) where T : DYResponse {
            Type type = typeof(T);
            // Runs on every call, even on a cache hit, so text without a matching root tag throws
            // before any deserialization.
            string responseName = getResponseName(responseResult);
            string key = type.FullName;
            XmlSerializer xmlSerializer = null;
            // The cache key is the type's full name, so the root name built into the serializer is
            // the one found in the first response parsed for that type. Later calls for that type
            // reuse it.
            if (!xmlSerializers.TryGetValue(key, out xmlSerializer) || xmlSerializer == null) {
                XmlAttributes attribute = new XmlAttributes();
                attribute.XmlRoot = new XmlRootAttribute(responseName);
                XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();
                xmlOverrides.Add(type, attribute);
                xmlSerializer = new XmlSerializer(type, xmlOverrides);
                xmlSerializers[key] = xmlSerializer;
            }
            object xmlObject = null;
            using (Stream streamResult = new MemoryStream(Encoding.UTF8.GetBytes(responseResult))) {
                xmlObject = xmlSerializer.Deserialize(streamResult);
            }
            return (T)xmlObject;
        }

        /// <summary>
        ///  parse responseString to JSON
        /// </summary>
        public T ParseToJson<T>(string responseResult) where T : DYResponse {
            T t = (T)JsonConvert.DeserializeObject(
                responseResult,
                typeof(T)
            );
            // Json.NET can return null, for example for the input "null", so Body is set only when
            // an object came back.
            if (t != null) {
                t.Body = responseResult;
            }
            return t;
        }

        private string getResponseName(string responseResult) {
            // Only the first match counts, and the tag must close right after the name, so
            // "<a_b_response x=\"1\">" does not match.
            Match m = pattern.Match(responseResult);
            if (m.Success) {
                return m.Groups[1].ToString();
            }
            throw new Exception("Can't find response name flag");
        }

    }
}
