/*
 * Packs a check of distribution goods for one shop into a request: an API name and method looked
 * up by constant numbers, plus a map of the goods ids and shop id, read from the properties when
 * GetParameters runs.
 */
using PDDSDK.Response.FenXiao;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.FenXiao
{
    /// <summary>
    /// Api:pdd.eldania.sh.ChekFxProduct
    /// </summary>
    public class EldaniaShChekFxProductRequest : IPDDRequest<EldaniaShChekFxProductResponse>
    {
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string ShopId { get;set; }

        /// <summary>
        /// 商品ID 最大支持50个
        /// </summary>
        public string GoodIds { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21870);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // A new map is built on each call. An unset property goes in as a null value, and
            // GoodIds is sent as one string with no count check here.
            return new Dictionary<string, string> {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(19208), GoodIds},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21914), ShopId}};
            
        }
        public EldaniaShChekFxProductRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
