using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.FenXiao
{
	/// <summary>
	/// @brief 拍多多分销商品数据.
	/// </summary>
	public class FxProductRel
	{
		/// <summary>
		/// 拍多多商品编码
		/// </summary>
        [JsonProperty("goodId")]
        public string GoodId{ get; set; }

		/// <summary>
		/// 总后台用户id
		/// </summary>
        [JsonProperty("alibbUserId")]
        public long alibbUserId{ get; set; }

		/// <summary>
		/// 商品唯一id
		/// </summary>
        [JsonProperty("alibbGoodId")]
        public string AlibbGoodId{ get; set; }

		/// <summary>
		/// 是否是分销商品
		/// </summary>
        [JsonProperty("IsFx")]
        public bool IsFx{ get; set; }

	}
}
