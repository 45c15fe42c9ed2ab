using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.dzmd
{ 
	/// <summary>
	/// 查询用户服务订购关系
	/// </summary>
	public class PddWaybillSearchResponse : PDDResponse
	{
		/// <summary>
		/// 响应参数
        /// </summary> 
         [JsonProperty("pdd_waybill_search_response")]
         public pdd_waybill_search_response Response { get; set; }
    }  
    /// <summary>
    /// Each subscription entry describes one courier together with its branch accounts; the list is
    /// null when the key is missing.
    /// </summary>
    public class pdd_waybill_search_response 
	{
		/// <summary>
		/// 返回结果集合
        /// </summary> 
         [JsonProperty("waybill_apply_subscription_cols")]
         public IList<waybill_apply_subscription_col>  waybill_apply_subscription_cols { get; set; }
    }
    /// <summary>
    /// 物流公司
    /// </summary>
    public class waybill_apply_subscription_col
    {
        /// <summary>
        /// 物流账户
        /// </summary>
        [JsonProperty("branch_account_cols")]
        public IList<branch_account_col> branch_account_cols { get; set; }
        /// <summary>
        /// 物流公司编号
        /// </summary>
        [JsonProperty("wp_code")]
        public string wp_code { get; set; }
        /// <summary>
        /// 物流公司类型：1-分单
        /// </summary>
        [JsonProperty("wp_type")]
        public string wp_type { get; set; }
    }
    /// <summary>
    /// 发件信息地址
    /// </summary>
    public class shipp_address_col
    {
        /// <summary>
        /// 详细地址
        /// </summary> 
        [JsonProperty("detail")]
        public string detail { get; set; }
        /// <summary>
        /// 区/县
        /// </summary> 
        [JsonProperty("district")]
        public string district { get; set; }
        /// <summary>
        /// 城市
        /// </summary> 
        [JsonProperty("city")]
        public string city { get; set; }
        /// <summary>
        /// 省/直辖市
        /// </summary> 
        [JsonProperty("province")]
        public string province { get; set; } 
        /// <summary>
        /// 镇/街道
        /// </summary> 
        [JsonProperty("town")]
        public string town { get; set; }
        /// <summary>
        /// 国家
        /// </summary>
        [JsonProperty("country")]
        public string country { get; set; }

    }

}
