/*
 * Lists the shops stored under SysidEnum.拼多多 as Bean items, loading them through a ShopService
 * that the ShopService property creates on first use.
 */
using CommonUtil;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.service
{
    /// <summary>
    /// 清理无销量服务
    /// </summary>
    public class ClearNoSalesService
    {
        /// <summary>
        /// 商铺服务
        /// </summary>
        private ShopService shopService;

        /// <summary>
        /// 商铺服务
        /// </summary>
        private ShopService ShopService
        {
            get
            {
                if (shopService == null)
                {
                    shopService = new ShopService();
                }
                return shopService;
            }
            set { shopService = value; }
        }

        /// <summary>
        /// 获取店铺
        /// </summary>
        /// <returns></returns>
        public IList<Bean> GetShops()
        {
            IList<entity.Shop> shops = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> shopBeans = new List<Bean>();

            if (shops != null)
            {
                foreach (entity.Shop item in shops)
                {
                    // The display text is ShopName, followed by Remark2 in parentheses when
                    // Remark2 is non-empty, and the value is the shop Id as a string. For example,
                    // name A with remark B gives "A(B)". A null shop list yields an empty list.
                    Bean bean = new Bean(item.ShopName + (string.IsNullOrEmpty(item.Remark2) ? "" : "(" + item.Remark2 + ")"), DataConvert.ToString(item.Id));
                    shopBeans.Add(bean);
                }
            }
            return shopBeans;
        }
    }
}
