/*
 * Describes a store.order.decrypt.batch request that carries a list of DecryptBaseMetaInfo
 * entries. Newtonsoft.Json serializes the whole list into one JSON string under the key
 * batchDecryptList, so both parameter forms hold that text rather than a nested structure. The
 * serialization runs each time parameters are requested, so edits made to the list after it is
 * assigned still show up.
 */
using System.Collections.Generic;

using KSSDK.Common;
using KSSDK.Response;
using Newtonsoft.Json;

namespace KSSDK.Request
{
      public partial class OpenOrderDecryptBatchRequest : IKSRequest<KSSDK.Response.OpenOrderDecryptBatchResponse>
      {
            /// <summary>
            ///  批量解密的参数复合结构的JSON格式的序列化
            /// </summary>
            private System.Collections.Generic.IList<KSSDK.Common.DecryptBaseMetaInfo> _BatchDecryptList              ;            public System.Collections.Generic.IList<KSSDK.Common.DecryptBaseMetaInfo> BatchDecryptList 
            { 
                  get { return this._BatchDecryptList; } 
                  set { this._BatchDecryptList = value; }
            }
            public string GetApiName()
            {
                  return "store.order.decrypt.batch";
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
					
			// Serialized on each call. A null list becomes the JSON text null, and an empty list
			// becomes [].
			re.Add("batchDecryptList", JsonConvert.SerializeObject(this.BatchDecryptList));
                
					
			return re;
            }


            public IDictionary<string, object> GetParametersForObj()
            {
                IDictionary<string, object> kwDicsObj = new Dictionary<string, object>();
                // Holds the same JSON string as GetParameters, not the list, so a reader of this
                // dictionary gets text and must parse it to see the entries.
                kwDicsObj.Add("batchDecryptList", JsonConvert.SerializeObject(this.BatchDecryptList));
                return kwDicsObj;
            }            

	}
}
