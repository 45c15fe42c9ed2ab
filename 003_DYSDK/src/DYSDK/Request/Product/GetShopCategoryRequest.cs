/*
 * Fetches shop categories through shop.category.get, sending the Cid property under the lower-case
 * key cid.
 */
using DYXDSDK.Common;
using DYSDK.Response.Product;
using System.Collections.Generic;

namespace DYSDK.Request.Product
{
    public class GetShopCategoryRequest : IDYRequest<GetShopCategoryResponse>
    {
        /// <summary>
        /// 类目id，不传默认查询一级类目
        /// </summary>
        public int Cid { get; set; }

        public string GetApiName()
        {
            return "shop.category.get";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Cid is an int, so an unset request still adds 0, and this line relies on
            // DYDictionary accepting an int value.
            return new DYDictionary
            {
                {"cid", Cid}
            };
        }
    }
}
