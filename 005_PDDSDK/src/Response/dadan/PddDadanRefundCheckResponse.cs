using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.dadan
{
    /// <summary>
    /// 大单退回查询/PddDadanRefundCheckResponse
    /// </summary>
    public class PddDadanRefundCheckResponse : PDDResponse
    {
        /// <summary>
        /// 退回状态
        /// </summary>
        [JsonProperty("datalist")]
        public IList<PddDadanRefundStatueInfo> DataList { get; set; }
    }

    /// <summary>
    /// 退回状态
    /// </summary>
    public class PddDadanRefundStatueInfo
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("orderCode")]
        public string OrderCode { get; set; }
        /// <summary>
        /// 退回id
        /// </summary>
        [JsonProperty("refundId")]
        public long RefundId { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("refundstate")]
        public int RefundState { get; set; }
    }
}
