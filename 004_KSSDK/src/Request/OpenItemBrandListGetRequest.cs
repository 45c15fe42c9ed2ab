/*
 * Models a POST call that lists item brands, carrying a paging cursor, a category id and a
 * property id and value. GetApiName and GetMethod give the call's two names, and GetParameters and
 * GetParametersForObj build the same four keys, once as a KSDictionary and once as an object map.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemBrandListGetRequest : IKSRequest<OpenItemBrandListGetResponse>
    {
        /// <summary>
        /// Sent even when left at zero, because neither parameter method filters out default
        /// values.
        /// </summary>
        public int Cursor { get; set; }

        public long CategoryId { get; set; }

        public long PropId
        {
            get;
            set;
        }

        public string PropValue
        {
            get;
            set;
        }

        public string GetApiName()
        {
            return "openItemBrandListGet";
        }

        public string GetMethod()
        {
            return "open.item.brand.list.get";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary{
                { "cursor", Cursor },
                { "categoryId", CategoryId },
                { "propId", PropId },
                { "propValue", PropValue }
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>{
                { "cursor", Cursor },
                { "categoryId", CategoryId },
                { "propId", PropId },
                { "propValue", PropValue }
            };
        }
    }
}
