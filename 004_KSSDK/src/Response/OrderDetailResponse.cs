using System.Collections.Generic;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// One order with all its parts. Any part missing from the JSON stays null, lists included, so
    /// callers must check for null before reading or looping. The same type serves both single
    /// order details and entries in the cursor list. The JSON names "orderRefundList" and
    /// "orderLogisticsInfo" differ from the property names, so keep the attributes if the
    /// properties are renamed.
    /// </summary>
    public class OrderDetailResponse
    {
        /// <summary>
        /// 订单详情,参见 OrderBaseInfoResponse 类
        /// </summary>
        [JsonProperty("orderBaseInfo")]
        public OrderBaseInfoResponse OrderBaseInfo { get; set; }

        /// <summary>
        /// 订单商品信息,参见 OrderItemInfoResponse 类
        /// </summary>
        [JsonProperty("orderItemInfo")]
        public OrderItemInfoResponse OrderItemInfo { get; set; }

        /// <summary>
        /// 退款列表,参见 OrderRefundInfoResponse 类
        /// </summary>
        [JsonProperty("orderRefundList")]
        public IList<OrderRefundInfoResponse> OrderRefundInfoList { get; set; }

        /// <summary>
        /// 物流列表,参见 OrderLogisticsInfoResponse 类
        /// </summary>
        [JsonProperty("orderLogisticsInfo")]
        public IList<OrderLogisticsInfoResponse> OrderLogisticsInfoList { get; set; }
        
        /// <summary>
        /// 订单备注,参见 OrderNoteResponse 类
        /// </summary>
        [JsonProperty("orderNote")]
        public OrderNoteResponse OrderNote { get; set; }

        /// <summary>
        /// 订单地址信息，参见OrderAddressInfoResponse类
        /// </summary>
        [JsonProperty("orderAddress")]
        public OrderAddressInfoResponse OrderAddressInfo { get; set; }

        /// <summary>
        /// 订单地址修改审核信息，参见OrderAddressUpdateAuditInfo类
        /// </summary>
        [JsonProperty("addressUpdateAuditInfo")]
        public OrderAddressUpdateAuditInfo addressUpdateAuditInfo { get; set; }

        /// <summary>
        /// 订单标签，参见OrderFlagCodeResponse类
        /// </summary>
        [JsonProperty("orderFlag")]
        public OrderFlagCodeResponse OrderFlagCode { get; set; }
    }
}
