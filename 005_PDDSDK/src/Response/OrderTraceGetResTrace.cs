/*
 * Models a logistics order-trace reply: the wrapper reads the logistics_ordertrace_get_resposne
 * key, whose object holds trace_list, and each entry becomes a Trace with time, description,
 * action code and node text. All timestamps stay strings, with no parsing to dates here.
 */
namespace PDDSDK.Response
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    /// <summary>
    /// The key spelling resposne must match the reply; any other key leaves OrderTraceGetResposne
    /// null.
    /// </summary>
    public class LogisticsOrderTraceGetResposne : PDDResponse
    {
        /// <summary>
        /// logistics_ordertrace_get_resposne
        /// </summary>
        [JsonProperty("logistics_ordertrace_get_resposne")]
        public OrderTraceGetResposne OrderTraceGetResposne { get; set; }
    }

    public class OrderTraceGetResposne
    {
        /// <summary>
        /// 物流轨迹列表
        /// </summary>
        [JsonProperty("trace_list")]
        public IList<Trace> TraceList { get; set; }
    }

    /// <summary>
    /// StatusTime and time come from separate keys, status_time and the capitalized Time, and both
    /// are kept as raw strings.
    /// </summary>
    public class Trace
    {
        /// <summary>
        /// 时间字符串
        /// </summary>
        [JsonProperty("status_time")]
        public string StatusTime { get; set; }

        /// <summary>
        /// 轨迹描述
        /// </summary>
        [JsonProperty("status_desc")]
        public string StatusDesc { get; set; }

        /// <summary>
        /// 操作码
        /// </summary>
        [JsonProperty("action")]
        public string Action { get; set; }

        /// <summary>
        /// 节点描述
        /// </summary>
        [JsonProperty("node_description")]
        public string NodeDescription { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [JsonProperty("Time")]
        public string time { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty("desc")]
        public string Desc { get; set; }
    }
}
