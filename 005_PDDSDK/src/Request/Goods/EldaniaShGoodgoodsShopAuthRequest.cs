/*
 * Describes a shop authorisation call for one mall id. The id is sent as a string in a
 * single-entry PDDDictionary, with an API name and method looked up by constant numbers.
 */
using PDDSDK.Response.Goods;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.goodgoods.shopAuth
    /// </summary>
    public class EldaniaShGoodgoodsShopAuthRequest : IPDDRequest<EldaniaShGoodgoodsShopAuthResponse>
    {
        /// <summary>
        /// pdd店铺的mallId
        /// </summary>
        public string mallid { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21710);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // The mallid key uses the same lookup number as the long mallid of the numCheck and
            // updateCatchCount requests, though here the value is a string.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9178), mallid}};
            
        }
        public EldaniaShGoodgoodsShopAuthRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
