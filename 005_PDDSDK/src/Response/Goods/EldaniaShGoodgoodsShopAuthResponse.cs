using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.Goods
{
	///<summary>
	///授权shopId-pdd.eldania.sh.goodgoods.shop.auth response.
	///</summary>
	public class EldaniaShGoodgoodsShopAuthResponse : PDDResponse
	{
		/// <summary>
		/// 总后台授权成功，Success = true
		/// </summary>
        [JsonProperty("success")]
        public bool Success{ get; set; }

		/// <summary>
		/// 总后台授权状态，true已授权
		/// </summary>
        [JsonProperty("isAuth")]
        public bool IsAuth{ get; set; }

	}
}
