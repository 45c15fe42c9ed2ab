using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.Goods
{
	/// <summary>
	/// @brief SKU数据，一个SKU有多个价格.
	/// </summary>
	public class ItemSku
	{
		/// <summary>
		/// sku_id
		/// </summary>
        public int Id{ get; set; }

		/// <summary>
		/// 商品id
		/// </summary>
        public int ItemId{ get; set; }

		/// <summary>
		/// 属性值，存sku_id
		/// </summary>
        public string PropertyIds{ get; set; }

		/// <summary>
		/// 商品数量
		/// </summary>
        public string Quantity{ get; set; }

		/// <summary>
		/// 多人价(分)
		/// </summary>
        public string MultiPrice{ get; set; }

		/// <summary>
		/// 单买价(分)
		/// </summary>
        public string SinglePrice{ get; set; }

		/// <summary>
		/// SKU外部编码
		/// </summary>
        public string OutSkuSn{ get; set; }

		/// <summary>
		/// 是否上架(0：下架；1：上架)
		/// </summary>
        public int IsOnsale{ get; set; }

		/// <summary>
		/// 限购数量
		/// </summary>
        public string LimitQuantity{ get; set; }

		/// <summary>
		/// 缩略图
		/// </summary>
        public string ThumbUrl{ get; set; }

		/// <summary>
		/// 重量，单位千克
		/// </summary>
        public string Weight{ get; set; }

	}
}
