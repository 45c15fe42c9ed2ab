/*
 * Classes that Json.NET fills from JSON: IndustryDistribution holds text fields, a string array
 * and one Series, and each Series holds a list of value-name pairs. The JsonProperty keys match
 * the C# names, so renaming a property does not change its JSON key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.BigData
{
    public class IndustryDistribution
    {
        [JsonProperty("titleText")]
        public string titleText { get; set; }

        [JsonProperty("titleSubtext")]
        public string titleSubtext { get; set; }

        [JsonProperty("tooltipIfCustomize")]
        public string tooltipIfCustomize { get; set; }

        [JsonProperty("tooltipIfPercentage")]
        public string tooltipIfPercentage { get; set; }

        [JsonProperty("legendData")]
        public string[] legendData { get; set; }

        [JsonProperty("series")]
        public Series series { get; set; }
    }

    public class Series
    {
        [JsonProperty("name")]
        public string name { get; set; }

        /// <summary>
        /// Declared as IList, so Json.NET creates a List when it fills this property.
        /// </summary>
        [JsonProperty("data")]
        public IList<SeriesData> data { get; set; }
    }

    public class SeriesData
    {
        [JsonProperty("value")]
        public long value { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }
    }
}
