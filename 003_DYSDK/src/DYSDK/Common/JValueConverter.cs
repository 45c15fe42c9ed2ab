/*
 * Writes JSON floats that hold whole numbers as integers for DYJsonConvert.Marshal, so 3.0 is
 * written as 3 while 3.5 passes through unchanged.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
namespace DYSDK.Common
{
    /// <summary>
    /// 整数值的浮点数按整数输出
    /// </summary>
    class JValueConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            JValue jValue = value as JValue;
            if (jValue.Type == JTokenType.Float)
            {
                var number = Convert.ToDouble(jValue.Value);
                // The cast to long truncates, so a zero difference means there is no fractional
                // part; for 2.25 the difference is 0.25, and the value falls through to
                // WriteValue(value).
                var whole = (long)number;
                if (Math.Abs(whole - number) == 0)
                {
                    writer.WriteValue(whole);
                    return;
                }
            }
            writer.WriteValue(value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(JValue);
        }
    }
}
