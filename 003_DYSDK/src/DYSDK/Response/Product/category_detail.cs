/*
 * Holds a product's category path as returned in a JSON response: up to four levels, each with an
 * ID and a Chinese name, both carried as strings.
 */
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// Newtonsoft.Json fills each property from the JSON key named in its JsonProperty attribute. A
    /// key missing from the response leaves its property null, which is the expected case for the
    /// fourth level when a category has only three.
    /// </summary>
    public class category_detail
    {
        /// <summary>
        /// 一级类目ID
        /// </summary>
        [JsonProperty("first_cid")]
        public string first_cid { get; set; }


        /// <summary>
        /// 二级类目ID
        /// </summary>
        [JsonProperty("second_cid")]
        public string second_cid { get; set; }


        /// <summary>
        /// 三级类目ID
        /// </summary>
        [JsonProperty("third_cid")]
        public string third_cid { get; set; }


        /// <summary>
        /// 四级类目ID(如果有四级，可以为空)
        /// </summary>
        [JsonProperty("fourth_cid")]
        public string fourth_cid { get; set; }


        /// <summary>
        /// 一级类目中文名
        /// </summary>
        [JsonProperty("first_cname")]
        public string first_cname { get; set; }


        /// <summary>
        /// 二级类目中文名
        /// </summary>
        [JsonProperty("second_cname")]
        public string second_cname { get; set; }


        /// <summary>
        /// 三级类目中文名
        /// </summary>
        [JsonProperty("third_cname")]
        public string third_cname { get; set; }


        /// <summary>
        /// 四级类目中文名(如果有四级，可以为空)
        /// </summary>
        [JsonProperty("fourth_cname")]
        public string fourth_cname { get; set; }
    }
}
