using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.dadan
{
    /// <summary>
    /// 订单状态获取/PddDadanOrderStatuesGetResponse
    /// </summary>
    public class PddDadanOrderStatuesGetResponse : PDDResponse  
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
        /// 订单状态
        /// </summary>
        [JsonProperty("dataList")]
        public IList<PddDadanOrderStatuesInfo> DataList { get; set; }
    }

    /// <summary>
    /// 订单状态
    /// </summary>
    public class PddDadanOrderStatuesInfo
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("orderCode")]
        public string OrderCode { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("state")]
        public int State { get; set; }
    }    
}
