/*
 * Maps one category record from a category search response, with Newtonsoft.Json filling each
 * property from the snake_case key named in its JsonProperty attribute. Every value, including
 * ids, level and flags, is typed as string, so callers must parse numbers or booleans themselves.
 */
using Newtonsoft.Json;

namespace DYSDK.Api
{
    public class SearchCategoryNData
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("parent_cid")]
        public string parent_cid { get; set; }

        [JsonProperty("level")]
        public string level { get; set; }

        [JsonProperty("enable")]
        public string enable { get; set; }

        /// <summary>
        /// The first_ to fourth_ cid properties pair with the first_ to fourth_ name properties
        /// below, one id and one name per position.
        /// </summary>
        [JsonProperty("first_cid")]
        public string first_cid { get; set; }

        [JsonProperty("second_cid")]
        public string second_cid { get; set; }

        [JsonProperty("third_cid")]
        public string third_cid { get; set; }

        [JsonProperty("fourth_cid")]
        public string fourth_cid { get; set; }

        [JsonProperty("first_name")]
        public string first_name { get; set; }

        [JsonProperty("second_name")]
        public string second_name { get; set; }

        [JsonProperty("third_name")]
        public string third_name { get; set; }

        [JsonProperty("fourth_name")]
        public string fourth_name { get; set; }

        /// <summary>
        /// Arrives as text rather than bool, so compare its string value.
        /// </summary>
        [JsonProperty("is_leaf")]
        public string is_leaf { get; set; }

        [JsonProperty("industry_status")]
        public string industry_status { get; set; }
    }
}
