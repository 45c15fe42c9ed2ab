/*
 * Describes a store.order.desensitise.batch request. It has the same shape as the decrypt batch
 * request: it reuses DecryptBaseMetaInfo for its entries, and only the API name and the key
 * batchDesensitiseList differ. The list is turned into one JSON string with Newtonsoft.Json on
 * every parameter call, and both dictionary forms carry that string.
 */
using System.Collections.Generic;

using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;

namespace KSSDK.Request
{
      public partial class OpenOrderDesensitiseBatchRequest : IKSRequest<KSSDK.Response.OpenOrderDesensitiseBatchResponse>
      {
            /// <summary>
            ///  批量脱敏的参数复合结构的JSON格式的序列化
            /// </summary>
            private System.Collections.Generic.IList<KSSDK.Common.DecryptBaseMetaInfo> _BatchDesensitiseList              ;            public System.Collections.Generic.IList<KSSDK.Common.DecryptBaseMetaInfo> BatchDesensitiseList 
            { 
                  get { return this._BatchDesensitiseList; } 
                  set { this._BatchDesensitiseList = value; }
            }
            public string GetApiName()
            {
                  return "store.order.desensitise.batch";
            }

            public string GetMethod() 
            {
                  return "get";
            }

            public string GetOrPost()
            {
            return this.GetDefaultRequestMode();
            }

            public IDictionary<string, string> GetParameters()
            {
                  var re = new KSDictionary();
					
			// A null list serializes to the text null and an empty list to []. Either way the key
			// is present, with a string value.
			re.Add("batchDesensitiseList", JsonConvert.SerializeObject(this.BatchDesensitiseList));
                
					
			return re;
            }


            public IDictionary<string, object> GetParametersForObj()
            {
                IDictionary<string, object> kwDicsObj = new Dictionary<string, object>();
                // Stores the serialized text rather than the list itself. Callers of this form
                // therefore see the same string as GetParameters, not typed entries.
                kwDicsObj.Add("batchDesensitiseList", JsonConvert.SerializeObject(this.BatchDesensitiseList));
                return kwDicsObj;
            }            

	}
}
