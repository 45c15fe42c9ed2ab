/*
 * Describes adding one goods item. Four string properties, holding item, image, property and sku
 * data, are sent with an API name and method looked up by constant numbers. GetParameters maps
 * each property to its own key in a new PDDDictionary; each is passed as already-built text, with
 * nothing serialised or checked here.
 */
using PDDSDK.Response.Goods;
using System.Collections.Generic;
using System.Web;
using Jb7v7LVMw3G4eUGhbI;
using i6fGGru264tNxfOi35;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// Api:pdd.eldania.sh.goodgoods.add
    /// </summary>
    public class EldaniaShGoodgoodsAddRequest : IPDDRequest<EldaniaShGoodgoodsAddResponse>
    {
        /// <summary>
        /// 新增商品的商品信息
        /// </summary>
        public string itemValue { get;set; }

        /// <summary>
        /// 新增商品的商品图片信息
        /// </summary>
        public string itemImgValue { get;set; }

        /// <summary>
        /// 新增商品的商品属性信息
        /// </summary>
        public string itemPropertyValue { get;set; }

        /// <summary>
        /// 新增商品的sku信息
        /// </summary>
        public string itemSkuValue { get;set; }

        public string GetApiName()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21340);
        }
        public string GetMethod()
        {
            return e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }
        public IDictionary<string,string> GetParameters()
        {
            // Entry order follows the property order. An unset property goes in as null.
            return new PDDDictionary {
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21384), itemValue},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21406), itemImgValue},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21434), itemPropertyValue},
{e8wEl7Uib414wF3Cwj.JQPKxAbtTS(21472), itemSkuValue}};
            
        }
        public EldaniaShGoodgoodsAddRequest()
        {
            VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
    }
}
