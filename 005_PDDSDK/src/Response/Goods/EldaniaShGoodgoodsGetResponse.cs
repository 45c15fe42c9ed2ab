using System.Collections.Generic;

using Newtonsoft.Json;



namespace PDDSDK.Response.Goods {
	/// <summary>
	/// EldaniaShGoodgoodsGetResponse.
	/// </summary>
	public class EldaniaShGoodgoodsGetResponse : PDDResponse {
		/// <summary>
		/// 操作是否成功
		/// </summary>
		[JsonProperty("success")]
		public bool Success { get; set; }

		/// <summary>
		/// item
		/// </summary>
		public Item Item { get; set; }

		/// <summary>
		/// item_img_list
		/// </summary>
		public IList<ItemImg> ItemImgList { get; set; }

		/// <summary>
		/// item_property_list
		/// </summary>
		public IList<ItemProperty> ItemPropertyList { get; set; }

		/// <summary>
		/// item_sku_list
		/// </summary>
		public IList<ItemSku> ItemSkuList { get; set; }
	}
}
