/*
 * Carries ShopIds as one string in a single-entry parameter map, beside an API name and method
 * looked up by constant numbers.
 */
using PDDSDK.Response.FenXiao;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.FenXiao
{
    /// <summary>
    /// Api:pdd.eldania.sh.fx.auth.info.list.get
    /// </summary>
    public class EldaniaShFxAuthInfoListGetRequest : IPDDRequest<EldaniaShFxAuthInfoListGetResponse>
    {
        /// <summary>
        /// 店铺ShopIds
        /// </summary>
        public string ShopIds { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21974);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // The key's lookup number differs from the single-shop ShopId key's. The string is
            // passed unchanged, and a null ShopIds is sent as a null value.
            return new Dictionary<string, string> {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(22026), ShopIds}};
            
        }
        public EldaniaShFxAuthInfoListGetRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
