using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.dadan
{
    /// <summary>
    /// 大单退回列表查看/PddDadanRefundOrderListGetResponse
    /// </summary>
    public class PddDadanRefundOrderListGetResponse : PDDResponse 
    {     
        /// <summary>
        /// 总数量
        /// </summary>
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }
        /// <summary>
        /// 页数
        /// </summary>
        [JsonProperty("page")]
        public int Page { get; set; }

        /// <summary>
        /// 退回状态
        /// </summary>
        [JsonProperty("dataList")]
        public IList<PddDadanRefundStatueInfo> DataList { get; set; }
    }
}
