using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// Fee template filled from JSON; calType and status stay raw strings, so a value outside the
    /// listed ones deserializes without error.
    /// </summary>
    public class OpenLogisticsExpressTemplate
    {
        /// <summary>
        /// 物流快递模板ID
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }
        /// <summary>
        /// 物流快递名称
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }
        /// <summary>
        /// 卖家id
        /// </summary>
        [JsonProperty("sellerId")]
        public string sellerId { get; set; }
        /// <summary>
        /// 计费类型 
        /// default: 默认计费类型 
        /// weight: 按重量计费 
        /// piece: 按件数计费 
        /// size: 按体积计费
        /// </summary>
        [JsonProperty("calType")]
        public string calType { get; set; }
        /// <summary>
        /// 模板状态
        /// normal: "开通" 
        /// delete: "禁用"
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }
    }
}
