/*
 * Describes a brand list query sent by POST to a fixed API name. GetParameters turns the three
 * properties, plus one fixed flag, into the parameter dictionary.
 */
using System.Collections.Generic;
using DYXDSDK.Request;
using DYXDSDK.Common;
using DYXDSDK.Response;

namespace DYXDSDK.Request
{
    public class BrandListRequest : IDYRequest<BrandListResponse>
    {
        public long category_id { get; set; }

        public string query { get; set; }

        public int status { get; set; }


        public string GetApiName()
        {
            return "drmyf.pop.brand.list.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            DYDictionary dic = new DYDictionary();
            // A category_id of zero or less, such as the unset default, leaves the key out instead
            // of sending 0.
            if (category_id > 0)
            {
                dic.Add("category_id", category_id);
            }
            dic.Add("query", query);
            dic.Add("status", status);
            // Sent as false on every call, and no property lets a caller change it.
            dic.Add("is_sale_file_status", false);
            return dic;
        }
    }
}
