/*
 * Requests the product update rules through open.product.updaterule.get for a category, passing
 * category_id and senses as strings in a fresh DYDictionary typed to GetProductUpdateRuleResponse.
 */
using DYXDSDK.Common;
using DYSDK.Response.Product;
using System.Collections.Generic;

namespace DYSDK.Request.Product
{
    public class GetProductUpdateRuleRequest : IDYRequest<GetProductUpdateRuleResponse>
    {
        public string category_id { get; set; }

        public string senses { get; set; }

        public string GetApiName()
        {
            return "open.product.updaterule.get";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Add is called for both keys whether or not the properties were set.
            return new DYDictionary
            {
                {"category_id", category_id},
                {"senses", senses}
            };
        }
    }
}
