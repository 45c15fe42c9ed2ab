/*
 * Describes a shop category lookup as a request with a fixed API path and method name, whose only
 * parameter, category_id, carries cid, and whose reply is typed as GetShopCategoryResponse.
 */
using DYSDK.Response;
using DYXDSDK.Common;
using System.Collections.Generic;

namespace DYSDK.Request
{
    public class GetShopCategoryRequest : IDYRequest<GetShopCategoryResponse>
    {
        public string cid { get; set; }

        public string GetApiName()
        {
            return "/shop/getCategory";
        }

        public string GetMethod()
        {
            return "product.shop.getCategory";
        }


        public IDictionary<string, string> GetParameters()
        {
            // The key category_id differs from the property name cid, so renaming cid has no
            // effect on what is sent.
            return new DYDictionary()
            {
                {"category_id",cid}
            };
        }
    }
}
