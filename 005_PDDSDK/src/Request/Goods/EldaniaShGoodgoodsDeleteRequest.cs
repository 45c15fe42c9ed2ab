/*
 * Describes deleting goods by a single itemId and by a list itemIdList. Both are placed in one
 * PDDDictionary next to an API name and method looked up by constant numbers.
 */
using PDDSDK.Response.Goods;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.goodgoods.delete
    /// </summary>
    public class EldaniaShGoodgoodsDeleteRequest : IPDDRequest<EldaniaShGoodgoodsDeleteResponse>
    {
        /// <summary>
        /// 商品信息关联关闭后的商品id
        /// </summary>
        public int itemId { get;set; }
        /// <summary>
        /// 商品信息关联关闭后的商品id的集合
        /// </summary>
        public IList<int> itemIdList { get; set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21500);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // Neither value is a string, so this initializer compiles only because PDDDictionary
            // offers Add methods taking int and IList<int>. itemId defaults to 0 and is sent even
            // when only the list is filled.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21550), itemId},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21566), itemIdList}};
            
        }
        public EldaniaShGoodgoodsDeleteRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
