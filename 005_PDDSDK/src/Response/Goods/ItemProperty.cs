using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.Goods
{
	/// <summary>
	/// @brief 商品规格，一个规格下有多个规格值，规格之间需要排列组合.
	/// </summary>
	public class ItemProperty
	{
		/// <summary>
		/// 属性值id
		/// </summary>
        public int Id{ get; set; }

		/// <summary>
		/// 商品id
		/// </summary>
        public int ItemId{ get; set; }

		/// <summary>
		/// 属性名id
		/// </summary>
        public string PropertyId{ get; set; }

		/// <summary>
		/// 属性名
		/// </summary>
        public string PropertyName{ get; set; }

		/// <summary>
		/// 属性值
		/// </summary>
        public string PropertyValue{ get; set; }

		/// <summary>
		/// 属性值id,规格为颜色时，返回颜色id；规格为尺码时，返回尺码id;否则返回规格的“值”
		/// </summary>
        public string PropertyValueId{ get; set; }

		/// <summary>
		/// 属性的单位,为空时不返回此字段
		/// </summary>
        public string PropertyValueUnit{ get; set; }

		/// <summary>
		/// 商品规格类型，0：标准属性(即白名单属性,只包含品牌、生产日期、重量、渠道 目前不提供操作接口)；1：销售属性；2：非销售属性
		/// </summary>
        public int IsSellProp{ get; set; }

		/// <summary>
		/// 属性值对应的主图链接,只有颜色规格的值上传了主图时返回，可用于商家做颜色分类图片的预览
		/// </summary>
        public string ImgUrl{ get; set; }

		/// <summary>
		/// 属性id的外部服务商规格id
		/// </summary>
        public string PropertySpecId{ get; set; }

		/// <summary>
		/// 属性值的外部服务商规格值id
		/// </summary>
        public string PropertyValueSpecId{ get; set; }

		/// <summary>
		/// sku分组id,若服务商未对属性进行分组则该值等于propertyId,若进行分组则同一组值相同
		/// </summary>
        public string GroupId{ get; set; }

	}
}
