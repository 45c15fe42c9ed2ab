using garnoro.entity;
using PDDSDK.Response;
using System.Collections.Generic;

namespace garnoro.service
{
    /// <summary>
    /// 整店抓取：白名单检测
    /// </summary>
    public class CatchAllService
    {
        private readonly ShopService shopService = new ShopService();

        /// <summary>
        /// True when the maker's version reply of one of the PDD shops puts it on the whitelist
        /// (whole-shop catch and Taobao/Tmall sources).
        /// </summary>
        public bool IsWhite()
        {
            IList<Shop> shops = shopService.GetShopBySysid((int)SysidEnum.拼多多);
            if (shops != null)
            {
                foreach (Shop shop in shops)
                {
                    EldaniaShGetVessionResponse response = shopService.GetEldaniaShGetVession(shop.ShopCode);
                    if (response != null && response.IsWhite)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
