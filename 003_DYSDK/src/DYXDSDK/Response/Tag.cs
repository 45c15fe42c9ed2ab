using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    /// <summary>
    /// 标签集合
    /// </summary>
    public class Tag
    {
        /// <summary>
        /// 标签文案
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("tag_detail")]
        public string tag_detail { get; set; }
        /// <summary>
        /// 标签文案英文版
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("tag_detail_en")]
        public string tag_detail_en { get; set; }
        /// <summary>
        /// 标签链接
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("tag_link_url")]
        public string tag_link_url { get; set; }
    }
}
