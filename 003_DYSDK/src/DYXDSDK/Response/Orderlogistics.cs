using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    /// <summary>
    /// Shipping details of one order. logistics_time is a long that is not converted to a date
    /// here. logistics_state takes 0, 1 or 2 as the summary lists, and recharge orders and virtual
    /// vouchers report 0. A state outside that range still deserializes without error, so callers
    /// must check it themselves.
    /// </summary>
    public class Orderlogistics
    {
        /// <summary>
        /// 快递单号
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("tracking_no")]
        public string tracking_no { get; set; }
        /// <summary>
        /// 物流公司名称
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("company_name")]
        public string company_name { get; set; }
        /// <summary>
        /// 物流公司编码
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("company_code")]
        public string company_code { get; set; }
        /// <summary>
        /// 发货时间
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("logistics_time")]
        public long logistics_time { get; set; }
        /// <summary>
        /// 发货状态，充值订单和虚拟凭证请传0，1 备货中
        /// 0 未发货
        /// 2 已发货
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("logistics_state")]
        public long logistics_state { get; set; }
    }
}
