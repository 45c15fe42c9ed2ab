/*
 * Maps JSON describing a carrier's network sites: each Netsites entry carries the site's code,
 * name, balance, order counts and carrier fields, plus a list of SenderAddress entries giving
 * shipping addresses from province down to detail. Every value, including the balance and the
 * allocated, cancelled and recycled counts, is bound as a string, so any arithmetic needs parsing
 * first.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
    /// <summary>
    /// The amount and quantity fields keep the JSON's text as is; int.Parse or decimal.Parse throws
    /// on a null or non-numeric value, so TryParse fits where a field can be missing.
    /// </summary>
    public class Netsites
    {
        /// <summary>
        /// 网点编号
        /// </summary>
        [JsonProperty("netsite_code")]
        public string netsite_code { get; set; }
        /// <summary>
        /// 网点名称
        /// </summary>
        [JsonProperty("netsite_name")]
        public string netsite_name { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        [JsonProperty("amount")]
        public string amount { get; set; }
        /// <summary>
        /// 网点发货地址集合，
        /// </summary>
        [JsonProperty("sender_address")]
        public IList<SenderAddress> SenderAddress { get; set; }
        /// <summary>
        /// 网点已分配的单量
        /// </summary>
        [JsonProperty("allocated_quantity")]
        public string allocated_quantity { get; set; }
        /// <summary>
        /// 网点已废弃的单量
        /// </summary>
        [JsonProperty("cancelled_quantity")]
        public string cancelled_quantity { get; set; }
        /// <summary>
        /// 网点已回收的单量
        /// </summary>
        [JsonProperty("recycled_quantity")]
        public string recycled_quantity { get; set; }
        /// <summary>
        /// 物流公司简称，上传订单时用于配置lc_id 
        /// </summary>
        [JsonProperty("company")]
        public string company { get; set; }
        /// <summary>
        /// 物流公司类型
        /// </summary>
        [JsonProperty("company_type")]
        public string company_type { get; set; }
    }

    /// <summary>
    /// An address is split into five levels, province, city, district, street and detail; a key
    /// absent from the JSON leaves its property null rather than empty.
    /// </summary>
    public class SenderAddress
    {
        /// <summary>
        /// 发货地址——省份
        /// </summary>
        [JsonProperty("province_name")]
        public string province_name { get; set; }
        /// <summary>
        /// 发货地址——城市
        /// </summary>
        [JsonProperty("city_name")]
        public string city_name { get; set; }
        /// <summary>
        /// 发货地址——区
        /// </summary>
        [JsonProperty("district_name")]
        public string district_name { get; set; }
        /// <summary>
        /// 发货地址——街道
        /// </summary>
        [JsonProperty("street_name")]
        public string street_name { get; set; }

        /// <summary>
        /// 发货地址——详细地址
        /// </summary>
        [JsonProperty("detail_address")]
        public string detail_address { get; set; }
    }
}
