/*
 * Describes fetching one goods item by its integer itemId. The id is sent in a single-entry
 * PDDDictionary beside an API name and method looked up by constant numbers.
 */
using PDDSDK.Response.Goods;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.goodgoods.get
    /// </summary>
    public class EldaniaShGoodgoodsGetRequest : IPDDRequest<EldaniaShGoodgoodsGetResponse>
    {
        /// <summary>
        /// 商品信息关联关闭后的商品id
        /// </summary>
        public int itemId { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21590);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // This uses the same key number as the delete request's itemId. Since itemId is an
            // int, an unset value goes out as 0 rather than being left off.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21550), itemId}};
            
        }
        public EldaniaShGoodgoodsGetRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
