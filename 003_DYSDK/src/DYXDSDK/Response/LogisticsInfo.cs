using Newtonsoft.Json;
using System;

namespace DYXDSDK.Response
{
    /// <summary>
    /// Holds whichever tracking block the reply carries; a block absent from the JSON stays null,
    /// so check each before use.
    /// </summary>
    public class LogisticsInfo
    {
        /// <summary>
        /// 退货物流数据，当有退货退款正常物流时返回
        /// </summary>
        [JsonProperty("return")]
        public Return returnEntity { get; set; } 
        /// <summary>
        /// 换货物流数据，当有换货正向物流时返回
        /// </summary>
        [JsonProperty("exchange")]
        public Exchange exchange { get; set; } 
        /// <summary>
        /// 订单物流数据，无售后物流时返回主订单物流信息
        /// </summary>
        [JsonProperty("order")]
        public Order order { get; set; } 
    }

    /// <summary>
    /// Named Return, so the property above is called returnEntity because return is a C# keyword.
    /// </summary>
    public class Return
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("tracking_no")]
        public String tracking_no { get; set; } 
        /// <summary>
        /// 物流公司名称
        /// </summary>
        [JsonProperty("company_name")]
        public String company_name { get; set; } 
        /// <summary>
        /// 物流公司编码
        /// </summary>
        [JsonProperty("company_code")]
        public String company_code { get; set; } 
        /// <summary>
        /// 最新物流到达时间，时间戳格式
        /// </summary>
        [JsonProperty("logistics_time")]
        public long logistics_time { get; set; } 
    }

    /// <summary>
    /// 换货物流数据
    /// </summary>
    public class Exchange
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("tracking_no")]
        public String tracking_no { get; set; } 
        /// <summary>
        /// 物流公司名称
        /// </summary>
        [JsonProperty("company_name")]
        public String company_name { get; set; } 
        /// <summary>
        /// 物流公司编码
        /// </summary>
        [JsonProperty("company_code")]
        public String company_code { get; set; } 
        /// <summary>
        /// 最新物流到达时间，时间戳格式
        /// </summary>
        [JsonProperty("logistics_time")]
        public long logistics_time { get; set; } 
    }

    /// <summary>
    /// 订单物流数据
    /// </summary>
    public class Order
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("tracking_no")]
        public String tracking_no { get; set; } 
        /// <summary>
        /// 物流公司名称
        /// </summary>
        [JsonProperty("company_name")]
        public String company_name { get; set; } 
        /// <summary>
        /// 物流公司编码
        /// </summary>
        [JsonProperty("company_code")]
        public String company_code { get; set; } 
        /// <summary>
        /// 最新物流到达时间，时间戳格式
        /// </summary>
        [JsonProperty("logistics_time")]
        public long logistics_time { get; set; } 
        /// <summary>
        /// 运单号物流状态
        /// </summary>
        [JsonProperty("logistics_state")]
        public long logistics_state { get; set; } 
    }
}
