/*
 * Models the reply to the fds order query. The outer class maps the top-level key
 * pdd_fds_order_get_response to one fdsOrder, whose properties Newtonsoft.Json fills from
 * snake_case keys. The order list response reuses fdsOrder for its items, so changing a field here
 * changes both replies.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.fds
{
    /// <summary>
    /// 查询订单详情信息响应类
    /// 文档：pdd.fds.order.get fds订单信息查询
    /// </summary>
    public class FdsOrderGetResponse : PDDResponse
    {
        private fdsOrder response;

        [JsonProperty("pdd_fds_order_get_response")]
        public fdsOrder Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }

    /// <summary>
    ///  fds order实体类
    /// </summary>
    public class fdsOrder
    {
        /// <summary>
        /// Read as a 64-bit integer, so large values fit without overflow.
        /// </summary>
        [JsonProperty("allow_time")]
        public long allowTime { get; set; }
        [JsonProperty("city")]
        public string city { get; set; }
        [JsonProperty("district")]
        public string district { get; set; }
        [JsonProperty("goods_name")]
        public string goodsName { get; set; }
        [JsonProperty("goods_number")]
        public int goodsNumber { get; set; }
        [JsonProperty("goods_spec")]
        public string goodsSpec { get; set; }
        [JsonProperty("mall_mask_id")]
        public string mallMaskId { get; set; }
        [JsonProperty("mall_mask_name")]
        public string mallMaskName { get; set; }
        [JsonProperty("order_mask_sn")]
        public string orderMaskSn { get; set; }
        [JsonProperty("province")]
        public string province { get; set; }
        [JsonProperty("remark")]
        public string remark { get; set; }
        /// <summary>
        /// status is parsed as an int while return_status is kept as a string, so the two cannot be
        /// compared directly without conversion.
        /// </summary>
        [JsonProperty("status")]
        public int status { get; set; }
        [JsonProperty("product_sn")]
        public string productSn { get; set; }
        /// <summary>
        /// decimal holds the price exactly as sent, without the binary rounding a double would add.
        /// </summary>
        [JsonProperty("product_price")]
        public decimal productPrice { get; set; }
        [JsonProperty("receiver_id")]
        public string receiverId { get; set; }
        [JsonProperty("out_sku_sn")]
        public string outskusn { get; set; }
        /// <summary>
        /// Kept as a string rather than a bool, so whatever text the reply carries is stored
        /// unchanged.
        /// </summary>
        [JsonProperty("sf_only")]
        public string sfonly { get; set; }
        [JsonProperty("return_status")]
        public string returnstatus { get; set; }
    }
}
