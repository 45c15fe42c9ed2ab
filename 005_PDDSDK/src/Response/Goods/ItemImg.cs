using System;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.Goods
{
	/// <summary>
	/// @brief 商详、规格、集市图片.
	/// </summary>
	public class ItemImg
	{
		/// <summary>
		/// 图片数据库表主键数据id
		/// </summary>
        public int Id{ get; set; }

		/// <summary>
		/// 商品id
		/// </summary>
        public int ItemId{ get; set; }

		/// <summary>
		/// 图片类型
		/// 99商详,2集市,3分享图片
		/// </summary>
        public int Type{ get; set; }

		/// <summary>
		/// 图片地址
		/// </summary>
        public string ImgPath{ get; set; }

		/// <summary>
		/// 图片排序
		/// </summary>
        public int ImgIndex{ get; set; }

	}
}
