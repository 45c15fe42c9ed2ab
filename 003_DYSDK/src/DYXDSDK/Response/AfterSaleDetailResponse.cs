using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// 售后详情返回类
    /// </summary>
    public class AfterSaleDetailResponse : DYResponse
    {
        /// <summary>
        /// 响应信息
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public AfterSaleDetailData Data { get; set; }
    }

    /// <summary>
    /// 售后响应信息实体类
    /// </summary>
    public class AfterSaleDetailData
    {

        /// <summary>
        /// 售后详情
        /// </summary>
        [JsonProperty(PropertyName = "process_info")]
        public ProcessInfo ProcessInfo { get; set; }

        /// <summary>
        /// 订单信息
        /// </summary>
        [JsonProperty(PropertyName = "order_info")]
        public OrderInfo OrderInfo { get; set; }
    }

    /// <summary>
    /// 售后详情
    /// </summary>
    public class ProcessInfo
    {
        /// <summary>
        /// 售后信息
        /// </summary>
        [JsonProperty(PropertyName = "after_sale_info")]
        public AfterSaleInfo AfterSaleInfo { get; set; }

        /// <summary>
        /// 仲裁信息
        /// </summary>
        [JsonProperty(PropertyName = "arbitrate_info")]
        public ArbitrateInfo ArbitrateInfo { get; set; }

        /// <summary>
        /// 售后服务
        /// </summary>
        [JsonProperty(PropertyName = "after_sale_service_tag")]
        public AfterSaleServiceTag AfterSaleServiceTag { get; set; }

        /// <summary>
        /// 物流信息
        /// </summary>
        [JsonProperty(PropertyName = "logistics_info")]
        public LogisticsInfo LogisticsInfo { get; set; }

        /// <summary>
        /// 售后备注
        /// </summary>
        [JsonProperty(PropertyName = "after_sale_shop_remarks")]
        public List<AfterSaleShopRemarks> AfterSaleShopRemarks { get; set; }

        /// <summary>
        /// 价格保护信息
        /// </summary>
        [JsonProperty(PropertyName = "price_protection_detail")]
        public PriceProtectionDetail PriceProtectionDetail { get; set; }
    }
}
