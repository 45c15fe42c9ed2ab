/*
 * Deserializes the incremental order-list reply with Newtonsoft.Json. The object under
 * "order_list_get_response" becomes a DdjbOrderListGetResponse, which holds the DdjbOrder records
 * of this reply in OrderList and a record count in TotalCount. Each JSON key is bound by its
 * JsonProperty name, so the C# property names can be changed freely, but the attribute strings
 * must match the server's keys exactly.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddDdkAllOrderListIncrementGetResponse : PDDResponse
    {

        /// <summary>
        /// 全部订单列表同步v3响应
        /// </summary>
        [JsonProperty("order_list_get_response")]
        public DdjbOrderListGetResponse OrderListGetResponse
        {
            get;
            set;
        }
    }

    /// <summary>
    /// OrderList and TotalCount are deserialized separately, and nothing here ties TotalCount to
    /// OrderList.Count.
    /// </summary>
    public class DdjbOrderListGetResponse
    {

        /// <summary>
        /// 推广订单记录明细
        /// </summary>
        [JsonProperty("order_list")]
        public IList<DdjbOrder> OrderList
        {
            // If the key is absent, the list stays null rather than empty, so check for null
            // before iterating.
            get;
            set;
        }

        /// <summary>
        /// 返回记录总数量
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount
        {
            get;
            set;
        }
        
    }

    /// <summary>
    /// All time fields are plain long values. A key missing from the JSON leaves its field at 0,
    /// which here cannot be told apart from a real zero timestamp.
    /// </summary>
    public class DdjbOrder
    {

        /// <summary>
        /// 订单审核时间，未审核时返回为空（时间戳格式）
        /// </summary>
        [JsonProperty("order_verify_time")]
        public long OrderVerifyTime
        {
            get;
            set;
        }

        /// <summary>
        /// 付款时间，成团时间，发货时间（时间戳格式）
        /// </summary>
        [JsonProperty("order_pay_time")]
        public long OrderPayTime
        {
            get;
            set;
        }

        /// <summary>
        /// 订单成团时间，团购场景中，pop支付售后中取值为成团场景的第一笔订单支付时间，未成团时为空
        /// </summary>
        [JsonProperty("order_group_success_time")]
        public long OrderGroupSuccessTime
        {
            get;
            set;
        }

        /// <summary>
        /// 订单最后更新时间
        /// </summary>
        [JsonProperty("order_modify_at")]
        public long OrderModifyAt
        {
            get;
            set;
        }

        /// <summary>
        /// 订单状态描述
        /// </summary>
        [JsonProperty("order_status_desc")]
        public string OrderStatusDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 多多进宝主体ID
        /// </summary>
        [JsonProperty("p_id")]
        public string PId
        {
            get;
            set;
        }

        /// <summary>
        /// 订单审核状态，审核状态-1 未生效 0-已支付；1-已成团；2-确认收货；3-审核成功；4-审核失败（不可提现）；5-已经结算；8-非多多进宝渠道订单（例如来源于应用自身的推广），9-未知
        /// </summary>
        [JsonProperty("order_status")]
        public int OrderStatus
        {
            // Codes are kept exactly as received, and -1 is a valid code, so a negative value does
            // not mean the field is missing.
            get;
            set;
        }

        /// <summary>
        /// 佣金金额（包含优惠券），单位为分
        /// </summary>
        [JsonProperty("promotion_amount")]
        public decimal PromotionAmount
        {
            // The value is in fen, so 1250 means 12.50 yuan; divide by 100 for display.
            get;
            set;
        }

        /// <summary>
        /// 佣金比例，千分比
        /// </summary>
        [JsonProperty("promotion_rate")]
        public long PromotionRate
        {
            // The rate is per mille: a value of 50 means 5%, so the fraction is PromotionRate /
            // 1000.
            get;
            set;
        }

        /// <summary>
        /// 下单时间
        /// </summary>
        [JsonProperty("order_create_time")]
        public long OrderCreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 实际支付金额
        /// </summary>
        [JsonProperty("order_amount")]
        public decimal OrderAmount
        {
            get;
            set;
        }

        /// <summary>
        /// 成交价，即拼单价
        /// </summary>
        [JsonProperty("goods_price")]
        public decimal GoodsPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 商品购买数量
        /// </summary>
        [JsonProperty("goods_quantity")]
        public decimal GoodsQuantity
        {
            // Declared as decimal, so both integer and fractional JSON numbers bind to it.
            get;
            set;
        }

        /// <summary>
        /// 商品缩略图
        /// </summary>
        [JsonProperty("goods_thumbnail_url")]
        public string GoodsThumbnailUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 商品标题
        /// </summary>
        [JsonProperty("goods_name")]
        public string GoodsName
        {
            get;
            set;
        }

        /// <summary>
        /// 商品id
        /// </summary>
        [JsonProperty("goods_id")]
        public long GoodsId
        {
            get;
            set;
        }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("order_sn")]
        public string OrderSn
        {
            get;
            set;
        }
        
    }
}
