/*
 * Turns any object into compact JSON in a canonical form, with object keys sorted by name at every
 * nesting level and whole-number floats written as integers, so equal data gives identical text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace DYSDK.Common
{
	public class DYJsonConvert
	{
		public static string Marshal(Object o)
		{
            // The JSON round trip turns the object into a JObject/JValue tree, which are the only
            // types the two converters accept in CanConvert.
            var obj = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(o));
			JsonSerializerSettings settings = new JsonSerializerSettings();       
			//排序和转换
			settings.Converters = new List<JsonConverter>(){new JObjectConverter(), new JValueConverter()};
			return JsonConvert.SerializeObject(obj, Formatting.None, settings);
		}
	}
	
	/// <summary>
	/// JObject按Key重排
	/// </summary>
	public class JObjectConverter : JsonConverter
	{
	    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
	    {
	        // Properties are ordered with the default string comparer, and each value goes back
	        // through the same serializer, so nested objects are sorted too.
	        var obj = (value as JObject).Properties().OrderBy(e=>e.Name).ToList();
	        writer.WriteStartObject();
	        foreach (var e in obj)
	        {
	            writer.WritePropertyName(e.Name);
	            serializer.Serialize(writer, e.Value);
	        }
	        writer.WriteEndObject();
	    }
	
	    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
	    {
	        throw new NotImplementedException();
	    }
	
	    public override bool CanConvert(Type objectType)
	    {
	        return objectType == typeof(JObject);
	    }
	}
}
