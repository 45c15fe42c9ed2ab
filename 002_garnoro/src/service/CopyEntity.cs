using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.service
{
    /// <summary>
    /// 复制商品到多店铺的实体
    /// </summary>
    public class CopyEntity
    {
		/// <summary>
		/// 商品
		/// </summary>
		public Item Item { get; set; }

		/// <summary>
		/// 店铺对应的模板id
		/// </summary>
		public Dictionary<int, string> DicShopIdAndTemplateId { get; set; }
	}
}
