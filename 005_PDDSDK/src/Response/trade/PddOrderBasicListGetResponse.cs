namespace PDDSDK.Response.trade
{
    using Newtonsoft.Json;

    /// <summary>
    ///响应bean
    /// </summary>
    public class PddOrderBasicListGetResponse : PDDResponse
    {
        /// <summary>
        /// 响应参数
        /// </summary>
        [JsonProperty("order_basic_list_get_response")]
        public order_list_get_response OrderListGetResponse { get; set; }
    }
}
