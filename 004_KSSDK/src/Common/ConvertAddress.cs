using System;
using KSSDK.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KSSDK.Common
{
	/// <summary>
	/// Reads an order's address, which comes either as an object or as JSON text in a string.
	/// </summary>
	public class ConvertAddress : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(ShipAddress);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JToken token = JToken.Load(reader);
			if (token.Type == JTokenType.String)
			{
				string text = (string)token;
				return string.IsNullOrEmpty(text) ? null : JsonConvert.DeserializeObject<ShipAddress>(text);
			}
			return token.ToObject<ShipAddress>(serializer);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			JToken.FromObject(value).WriteTo(writer);
		}
	}
}
