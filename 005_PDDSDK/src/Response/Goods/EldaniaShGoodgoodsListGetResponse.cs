using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.Goods
{
	///<summary>
	///获取商品列表-pdd.eldania.sh.goodgoods.list.get response.
	///</summary>
	public class EldaniaShGoodgoodsListGetResponse : PDDResponse
	{
		/// <summary>
		/// 查询是否成功
		/// </summary>
        [JsonProperty("success")]
        public bool Success{ get; set; }

		/// <summary>
		/// 商品列表总数
		/// </summary>
        [JsonProperty("totalCount")]
        public int totalCount{ get; set; }

		/// <summary>
		/// 商品列表
		/// </summary>
		public IList<Item> ItemList{ get; set; }

	}
}
