/*
 * Maps a package route query's JSON: the response's "data" wraps an object whose own "data" holds
 * the tracking number, carrier and route list, two levels deep under one key name.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
   public class LogisticsQueryPackageRouteResponse : DYResponse
    {
        [JsonProperty("data")]
        public LogisticsQueryPackageRouteDataObj Data { get; set; }
    }
   public class LogisticsQueryPackageRouteDataObj
    {
        /// <summary>
        /// Callers reach the route fields through response.Data.Data; if either key is absent,
        /// Json.NET leaves that level null.
        /// </summary>
        [JsonProperty("data")]
        public LogisticsQueryPackageRouteData Data { get; set; }
    }
   public class LogisticsQueryPackageRouteData
        {
            /// <summary>
            /// 物流单号
            /// </summary>
            [JsonProperty("track_no")]
            public string track_no { get; set; }
            /// <summary>
            /// 物流公司
            /// </summary>
            [JsonProperty("express")]
            public string express { get; set; }
            /// <summary>
            /// 路由物流信息集合
            /// </summary>
            [JsonProperty("track_routes")]
            public IList<TrackRoutes> TrackRoutes { get; set; }
    }
}
