using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 同意退货的响应
    /// </summary>
    public class RefundReturngoodsAgreeResult
    {
        /// <summary>
        /// 售后单号
        /// </summary>
        [JsonProperty("after_sales_id")]
        public long After_Sales_Id { set; get; }
        /// <summary>
        /// 结果返回值（请求成功时返回值为空）
        /// </summary>
        [JsonProperty("message")]
        public string Message { set; get; }
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("order_sn")]
        public string Order_Sn { set; get; }
        /// <summary>
        /// 退款审核是否成功
        /// </summary>
        [JsonProperty("succ")]
        public bool Succ { set; get; }
    }
}
