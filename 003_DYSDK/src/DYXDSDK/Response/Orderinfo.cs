using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// Top-level order reply. order_flag is a single code from 0 to 13, not a set of bit flags, so
    /// test it for equality and never with bitwise masks. related_order_info stays null when the
    /// JSON omits it, so check for null before looping over it.
    /// </summary>
    public class Orderinfo
    {
        /// <summary>
        /// 订单流水号
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("shop_order_id")]
        public string shop_order_id { get; set; }
        /// <summary>
        /// 关联子订单列表，此参数非必须
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("related_order_info")]
        public List<RelatedorderInfo> related_order_info { get; set; }
        /// <summary>
        /// 订单属性
        /// 0 无
        /// 1 可合并
        /// 2 可拆分
        /// 3 可合并可拆分
        /// 4 合并生成订单
        /// 5 合并生成订单可拆分
        /// 6 拆分生成订单
        /// 7 拆分生成订单可合并
        /// 8 拆分生成订单可拆分
        /// 9 拆分生成订单可合并可拆分
        /// 10 合并生成订单可拆分
        /// 11 合并生成订单可合并可拆分
        /// 12 合并生成拆分订单可合并
        /// 13 合并生成拆分订单可合并可拆分
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("order_flag")]
        public long order_flag { get; set; }
    }
}
