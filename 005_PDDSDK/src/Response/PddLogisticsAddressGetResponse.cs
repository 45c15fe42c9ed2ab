using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 获取商家地址库列表.
    /// </summary>
    public class PddLogisticsAddressGetResponse : PDDResponse
    {
        /// <summary>
        /// 响应数据.
        /// </summary>
        [JsonProperty("logistics_address_get_response")]
        public LogisticsAddressGetResponse LogisticsAddressGetResponse { get; set; }
    }
}
