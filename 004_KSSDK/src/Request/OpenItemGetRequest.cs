/*
 * Models a POST call that fetches one item by kwaiItemId, held as a string. Both parameter methods
 * build a new map with that single key.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemGetRequest : IKSRequest<OpenItemGetResponse>
    {
        /// <summary>
        /// If left unset it is null and is still sent under its key in the object map.
        /// </summary>
        public string kwaiItemId
        {
            get;
            set;
        }

        public string GetApiName()
        {
            return "openItemGet";
        }

        public string GetMethod()
        {
            return "open.item.get";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary{
                { "kwaiItemId", kwaiItemId }
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object> {
                { "kwaiItemId", kwaiItemId }
            };
        }
    }
}
