/*
 * Describes the request for one account's authorisation info in a shop. It holds an API name and
 * method looked up by constant numbers, and a map of shop id and user id taken from the properties
 * when GetParameters runs.
 */
using PDDSDK.Response.FenXiao;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.FenXiao
{
    /// <summary>
    /// Api:pdd.eldania.sh.fx.auth.info.get
    /// </summary>
    public class EldaniaShFxAuthInfoGetRequest : IPDDRequest<EldaniaShFxAuthInfoGetResponse>
    {
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string ShopId { get;set; }

        /// <summary>
        /// 账户号 UserId
        /// </summary>
        public string UserId { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21930);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // The shop id key uses the same lookup number as the goods check request. A fresh map
            // is returned on each call, with null for any unset property.
            return new Dictionary<string, string> {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21914), ShopId},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6570), UserId}};
            
        }
        public EldaniaShFxAuthInfoGetRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
