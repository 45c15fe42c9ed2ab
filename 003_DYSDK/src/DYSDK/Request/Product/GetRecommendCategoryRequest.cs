/*
 * Asks open.product.recommend.category for suggested categories from a picture, a name, a leaf
 * category, a product format and a brand, with scene choosing between the create case and the
 * update case. Every value is a string handed to the DYDictionary that GetParameters returns.
 */
using DYXDSDK.Common;
using DYSDK.Response.Product;
using System.Collections.Generic;

namespace DYSDK.Request.Product
{
    public class GetRecommendCategoryRequest : IDYRequest<GetRecommendCategoryResponse>
    {
        /// <summary>
        /// 应用场景 含义：0:创建商品类目推荐 1:更新商品类目推荐。
        /// </summary>
        public string scene { get; set; }

        public string pic { get; set; }

        public string category_leaf_id { get; set; }

        public string name { get; set; }

        public string product_format_new { get; set; }

        public string standard_brand_id { get; set; }

        public string GetApiName()
        {
            return "open.product.recommend.category";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            // scene is a string, so callers pass "0" or "1" as text rather than a number, and
            // nothing here checks the value.
            return new DYDictionary
            {
                {"scene", scene},
                {"pic", pic},
                {"category_leaf_id", category_leaf_id},
                {"name", name},
                {"product_format_new", product_format_new},
                {"standard_brand_id", standard_brand_id}
            };
        }
    }
}
