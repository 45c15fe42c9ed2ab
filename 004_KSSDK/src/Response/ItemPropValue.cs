/*
 * Models one item property from the JSON reply, along with the value and date-range types it
 * nests. ItemPropValue keeps several value slots side by side: text, timestamp, single choice,
 * checkbox list, images and date range. Nothing here checks which slot is filled, so callers must
 * test each one for null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class ItemPropValue
    {
        #region 获取商品响应数据
        [JsonProperty("propId")]
        public string propId { get; set; }

        [JsonProperty("textPropValue")]
        public string textPropValue { get; set; }

        /// <summary>
        /// This timestamp arrives as a string, while PropertyDateRange stores its bounds as Int64.
        /// </summary>
        [JsonProperty("datetimeTimestamp")]
        public string datetimeTimestamp { get; set; }

        [JsonProperty("propName")]
        public string propName { get; set; }

        [JsonProperty("propAlias")]
        public string propAlias { get; set; }

        [JsonProperty("inputType")]
        public string inputType { get; set; }

        [JsonProperty("propType")]
        public string propType { get; set; }

        [JsonProperty("unitPropValueId")]
        public string unitPropValueId { get; set; }

        [JsonProperty("unitPropValueName")]
        public string unitPropValueName { get; set; }

        /// <summary>
        /// The single-choice slot holds one PropertyValue. The checkbox slot below holds a list of
        /// the same type.
        /// </summary>
        [JsonProperty("radioPropValue")]
        public PropertyValue radioPropValue { get; set; }

        [JsonProperty("checkBoxPropValuesList")]
        public IList<PropertyValue> checkBoxPropValuesList { get; set; }

        [JsonProperty("imagePropValues")]
        public IList<string> imagePropValues { get; set; }

        [JsonProperty("dateRange")]
        public PropertyDateRange dateRange { get; set; }

        #endregion
    }

    public class PropertyDateRange
    {
        /// <summary>
        /// A missing bound deserializes as 0, and that cannot be told apart from an explicit zero.
        /// </summary>
        [JsonProperty("startTimeTimestamp")]
        public Int64 startTimeTimestamp { get; set; }

        [JsonProperty("endTimeTimestamp")]
        public Int64 endTimeTimestamp { get; set; }
    }

    /// <summary>
    /// Pairs a value id with its text. Both are strings, so the ids are not read as numbers.
    /// </summary>
    public class PropertyValue
    {
        [JsonProperty("propValueId")]
        public string propValueId { get; set; }

        [JsonProperty("propValue")]
        public string propValue { get; set; }
    }
}
