using Newtonsoft.Json;
using System;

namespace DYXDSDK.Response
{
    /// <summary>
    /// 收货地址
    /// </summary>
    public class ReturnAddress
    {
        /// <summary>
        /// 省
        /// </summary>
        [JsonProperty("province")]
        public DistrctDetail province { get; set; } 

        /// <summary>
        /// 市
        /// </summary>
        [JsonProperty("city")]
        public DistrctDetail city { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        [JsonProperty("town")]
        public DistrctDetail town { get; set; } 
        /// <summary>
        /// 街道
        /// </summary>
        [JsonProperty("street")]
        public DistrctDetail street { get; set; } 
        /// <summary>
        /// 地址详情
        /// </summary>
        [JsonProperty("detail")]
        public String detail { get; set; } 
        /// <summary>
        /// 地址备注
        /// </summary>
        [JsonProperty("landmark")]
        public String landmark { get; set; } 
    }
}
