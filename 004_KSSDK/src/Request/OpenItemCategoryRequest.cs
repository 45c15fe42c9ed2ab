/*
 * Models a POST call that fetches item categories and takes no inputs, so both parameter methods
 * return empty maps.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemCategoryRequest : IKSRequest<OpenItemCategoryResponse>
    {
        public string GetApiName()
        {
            return "openItemCategory";
        }

        public string GetMethod()
        {
            return "open.item.category";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        /// <summary>
        /// Returns a new empty KSDictionary on every call rather than a shared one, so entries a
        /// caller adds do not carry over to later calls.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary{
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
            {
            };
        }
    }
}
