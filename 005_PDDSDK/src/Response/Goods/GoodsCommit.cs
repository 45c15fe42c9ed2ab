using Newtonsoft.Json;



namespace PDDSDK.Response.Goods {
	/// <summary>
	/// GoodsCommit Data Structure.
	/// </summary>
	public class GoodsCommit {
	        /// <summary>
	        /// 审核时间
	        /// </summary>
	        [JsonProperty("checked_time")]
	        public string checked_time { get; set; }

	        /// <summary>
	        /// 审核状态
	        /// </summary>
	        [JsonProperty("check_status")]
	        public string check_status { get; set; }

	        /// <summary>
	        /// 提交ID
	        /// </summary>
	        [JsonProperty("commit_id")]
	        public string commit_id { get; set; }

	        /// <summary>
	        /// 商品ID
	        /// </summary>
	        [JsonProperty("goods_id")]
	        public string goods_id { get; set; }

	        /// <summary>
	        /// 商品名称
	        /// </summary>
	        [JsonProperty("goods_name")]
	        public string goods_name { get; set; }

	        /// <summary>
	        /// 是否微店商品
	        /// </summary>
	        [JsonProperty("is_shop")]
	        public string is_shop { get; set; }

	        /// <summary>
	        /// 第三方商品ID
	        /// </summary>
	        [JsonProperty("outer_goods_id")]
	        public string outer_goods_id { get; set; }

	        /// <summary>
	        /// 驳回原因
	        /// </summary>
	        [JsonProperty("reject_comment")]
	        public string reject_comment { get; set; }

	        /// <summary>
	        /// 提交时间
	        /// </summary>
	        [JsonProperty("submit_time")]
	        public string submit_time { get; set; }
	}
}
