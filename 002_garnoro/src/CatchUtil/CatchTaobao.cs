using System;
using System.Diagnostics;
using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Taobao / Tmall items read with the login cookie (tbcookie.txt).
    /// </summary>
    public static class CatchTaobao
    {
        /// <summary>
        /// The item from the mobile page; with usePCPrice its price (and SKU prices) are those of
        /// the desktop page.
        /// </summary>
        public static CatchEntity Catch(string id, bool usePCPrice)
        {
            string cookie = WebUtil.ReadCookie("tbcookie.txt");
            CatchEntity entity = PageParser.Catch(CatchConfig.ItemUrl("TaobaoMobileItemUrl", id), id, cookie, true);
            if (entity != null && usePCPrice)
            {
                CatchEntity pc = PageParser.Catch(CatchConfig.ItemUrl("TaobaoItemUrl", id), id, cookie, false);
                if (pc != null && pc.price > 0)
                {
                    entity.price = pc.price;
                    if (pc.skuList.Count > 0)
                    {
                        entity.skuList = pc.skuList;
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// Opens the Taobao login page in the default browser.
        /// </summary>
        public static void LoginTBWeb()
        {
            try
            {
                Process.Start(new ProcessStartInfo(CatchConfig.Get("TaobaoLoginUrl")) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("打开淘宝登录失败", ex);
            }
        }
    }
}
