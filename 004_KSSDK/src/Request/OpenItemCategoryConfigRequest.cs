/*
 * Models a POST call that fetches configuration for one category, identified by a string
 * categoryId. Both parameter methods build a new map holding only that key.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemCategoryConfigRequest : IKSRequest<OpenItemCategoryConfigResponse>
    {
        /// <summary>
        /// Passed through with no check, so an unset value still becomes a null entry under
        /// "categoryId" in the object map.
        /// </summary>
        public string categoryId { get; set; }

        public string GetApiName()
        {
            return "openItemCategoryConfig";
        }

        public string GetMethod()
        {
            return "open.item.category.config";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary{
                { "categoryId", categoryId }
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object> {
                { "categoryId", categoryId }
            };
        }
    }
}
