using System;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.FenXiao
{
	///<summary>
	///分销授权信息获取-pdd.eldania.sh.fx.auth.info.get response.
	///</summary>
	public class EldaniaShFxAuthInfoGetResponse : PDDResponse
	{
		/// <summary>
		/// token
		/// </summary>
        [JsonProperty("token")]
        public string Token{ get; set; }

		/// <summary>
		/// time
		/// </summary>
        [JsonProperty("expries")]
        public DateTime Expries{ get; set; }

		/// <summary>
		/// shopId
		/// </summary>
        [JsonProperty("shopId")]
        public long ShopId{ get; set; }

		/// <summary>
		/// userId
		/// </summary>
        [JsonProperty("userId")]
        public long UserId{ get; set; }

	}
}
