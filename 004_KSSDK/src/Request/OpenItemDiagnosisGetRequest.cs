/*
 * Models a call that fetches a diagnosis for one item by its string itemId. It is the only request
 * among these files that reports GET, and both of its parameter maps hold only itemId.
 */
using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenItemDiagnosisGetRequest : IKSRequest<OpenItemDiagnosisGetResponse>
    {
        /// <summary>
        /// This request names its key itemId, while the other item requests here use kwaiItemId.
        /// </summary>
        public string itemId
        {
            get;
            set;
        }

        public string GetApiName()
        {
            return "openItemDiagnosisGet";
        }

        public string GetMethod()
        {
            return "open.item.diagnosis.get";
        }

        public string GetOrPost()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary{
                { "itemId", itemId }
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object> {
                { "itemId", itemId }
            };
        }
    }
}
