using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.dadan
{
    /// <summary>
    /// 大单物流单查询/PddDadanLogisticCheckResposne
    /// </summary>
    public class PddDadanLogisticCheckResposne : PDDResponse 
    {
        /// <summary>
        /// 物流单号
        /// </summary>
        [JsonProperty("logisticNo")]
        public string LogisticNO { get; set; }
        /// <summary>
        /// 商家id
        /// </summary>
        [JsonProperty("mallId")]
        public long MallId { get; set; }
        /// <summary>
        /// 物流轨迹
        /// </summary>
        [JsonProperty("data")]
        public IList<TraceNotifyInfoData> Data { get; set; }

    }

    /// <summary>
    /// 物流轨迹
    /// </summary>
    public class TraceNotifyInfoData
    {
        /// <summary>
        /// 时间
        /// </summary>
        [JsonProperty("time")]
        public string Time { get; set; }
        /// <summary>
        /// 状态时间
        /// </summary>
        [JsonProperty("status_time")]
        public string Status_Time { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        [JsonProperty("status_desc")]
        public string Status_Desc { get; set; }
        /// <summary>
        /// 操作描述
        /// </summary>
        [JsonProperty("action")]
        public string Action { get; set; }
        /// <summary>
        /// 节点描述
        /// </summary>
        [JsonProperty("node_description")]
        public string Node_Description { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [JsonProperty("desc")]
        public string Desc { get; set; }

    }
}
