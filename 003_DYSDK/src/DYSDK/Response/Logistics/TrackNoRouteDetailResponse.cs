/*
 * Maps the JSON reply of a tracking-number route query onto typed objects through JsonProperty key
 * names. The response wraps a data object holding a list of route nodes and a track_info with the
 * tracking number and express value. Every node field, timestamp included, is kept as a string, so
 * any parsing is left to the caller.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
    /// <summary>
    /// 也称抖音小店快递单号路由查询响应对象
    /// </summary>
    public class LogisticsTrackNoRouteDetailResponse : DYXDSDK.Common.DYResponse
    {
        [JsonProperty("data")]
        public LogisticsTrackNoRouteDetailData Data { get; set; }

    }

    public class LogisticsTrackNoRouteDetailData
    {
        /// <summary>
        /// Each list entry is one route node, in the order of the JSON array; a missing key leaves
        /// the list null rather than empty.
        /// </summary>
        [JsonProperty("route_node_list")]
        public List<route_node_list> route_node_list { get; set; }
        [JsonProperty("track_info")]
        public track_info track_info { get; set; }
    }

    public class route_node_list
    {
        [JsonProperty("content")]
        public string content { get; set; }
        /// <summary>
        /// timestamp is text, not a parsed date, so it is read as the JSON gives it.
        /// </summary>
        [JsonProperty("timestamp")]
        public string timestamp { get; set; }
        [JsonProperty("state")]
        public string state { get; set; }
        [JsonProperty("state_description")]
        public string state_description { get; set; }
        [JsonProperty("site_name")]
        public string site_name { get; set; }
    }

    public class track_info
    {
        [JsonProperty("track_no")]
        public string track_no { get; set; }
        [JsonProperty("express")]
        public string express { get; set; }
    }

}
