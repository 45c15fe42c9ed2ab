/*
 * Maps a paged seller refund list reply from JSON. The data page holds page counters, a begin and
 * end time and a string pcursor, next to a list of refund records, each bound to its key by a
 * Newtonsoft JsonProperty name.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OpenSellerOrderRefundPcursorListResponse : KSResponse
    {
        [JsonProperty(PropertyName = "data")]
        public SellerOrderRefundPcursore Data { get; set; }
    }
    public class SellerOrderRefundPcursore
    {
        [JsonProperty(PropertyName = "currentPage")]
        public long CurrentPage { get; set; }
        [JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }
        [JsonProperty(PropertyName = "totalPage")]
        public long TotalPage { get; set; }
        [JsonProperty(PropertyName = "totalSize")]
        public long TotalSize { get; set; }
        [JsonProperty(PropertyName = "beginTime")]
        public long BeginTime { get; set; }
        [JsonProperty(PropertyName = "endTime")]
        public long EndTime { get; set; }
        [JsonProperty(PropertyName = "pcursor")]
        public string Pcursor { get; set; }
        /// <summary>
        /// The JSON key refundOrderInfoList fills RefundDetials, so the property can be renamed but
        /// the key string must stay as it is.
        /// </summary>
        [JsonProperty(PropertyName = "refundOrderInfoList")]
        public IList<RefundDetial> RefundDetials { get; set; }
    }
}
