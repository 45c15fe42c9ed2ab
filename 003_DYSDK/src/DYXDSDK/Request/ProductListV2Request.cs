/*
 * Describes a paged product list query sent by POST. GetParameters copies all nine filter and
 * paging properties into one dictionary, under keys that match the property names.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using DYXDSDK.Response;

namespace DYXDSDK.Request
{
    /// <summary>
    /// The response type comes from the DYSDK.Response.Product namespace, not from DYXDSDK.Response
    /// like the other requests here.
    /// </summary>
    public class ProductListV2Request : IDYRequest<DYSDK.Response.Product.ProductListV2Response>
    {
        public int status { get; set; }

        public int check_status { get; set; }

        public int product_type { get; set; }

        public string start_time { get; set; }

        public string end_time { get; set; }

        public int page { get; set; }

        public int size { get; set; }

        public string update_start_time { get; set; }

        public string update_end_time { get; set; }


        public string GetApiName()
        {
            return "drmyf.pop.products.list.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Every key is added without a check, so unset int properties are added as 0 and unset
            // time strings as null. BrandListRequest, by contrast, drops a non-positive
            // category_id.
            return new DYDictionary()
            {
                { "status", status },
                { "check_status", check_status },
                { "product_type", product_type },
                { "start_time", start_time },
                { "end_time", end_time },
                { "page", page },
                { "size", size },
                { "update_start_time", update_start_time },
                { "update_end_time", update_end_time }
            };
        }
    }
}
