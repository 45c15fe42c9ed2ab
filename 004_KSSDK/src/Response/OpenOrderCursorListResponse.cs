/*
 * Describes the JSON reply of a cursor-paged order listing: Newtonsoft.Json maps the top-level
 * "data" object onto OrderListDataResponse, which carries the page size, a begin/end time pair, a
 * cursor string and a list of OrderDetailResponse records.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenOrderCursorListResponse : KSResponse
    {
        /// <summary>
        /// The JSON key is "data", but the property is OrderListData, so code reads it under this
        /// name rather than the wire name.
        /// </summary>
        [JsonProperty("data")]
        public OrderListDataResponse OrderListData { get; set; }
    }

    /// <summary>
    /// BeginTime and EndTime bind to JSON numbers as long values, and Cursor binds as a string.
    /// </summary>
    public class OrderListDataResponse
    {
        /// <summary>
        /// 分页大小
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("beginTime")]
        public long BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty("endTime")]
        public long EndTime { get; set; }

        /// <summary>
        /// 游标
        /// </summary>
        [JsonProperty("cursor")]
        public string Cursor { get; set; }

        /// <summary>
        /// 订单列表
        /// </summary>
        [JsonProperty("orderList")]
        public System.Collections.Generic.IList<OrderDetailResponse> OrderList { get; set; }
    }
}
