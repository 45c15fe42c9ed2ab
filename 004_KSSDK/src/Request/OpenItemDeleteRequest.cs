/*
 * Models a POST call that deletes an item identified by kwaiItemId, relItemId or both. Unlike the
 * other requests here, both parameter methods add an id only when its value is positive.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemDeleteRequest : IKSRequest<OpenItemDeleteResponse>
    {
        public long kwaiItemId { get; set; }

        public long relItemId { get; set; }

        public string GetApiName()
        {
            return "openItemDelete";
        }

        public string GetMethod()
        {
            return "open.item.delete";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            KSDictionary dictionary = new KSDictionary();
            // Zero, which is the default for an unset long, and negative values are left out. For
            // example, kwaiItemId 0 with relItemId 42 sends only relItemId, and both at 0 give an
            // empty map.
            if (kwaiItemId > 0)
            {
                dictionary.Add("kwaiItemId", kwaiItemId);
            }
            if (relItemId > 0) { dictionary.Add("relItemId", relItemId); }
            return dictionary;
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            if (kwaiItemId > 0)
            {
                dictionary.Add("kwaiItemId", kwaiItemId);
            }
            if (relItemId > 0) { dictionary.Add("relItemId", relItemId); }
            return dictionary;
        }
    }
}
