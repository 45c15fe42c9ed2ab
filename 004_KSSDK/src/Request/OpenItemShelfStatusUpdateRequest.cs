/*
 * Describes a store.item.shelfstatus.update request that puts one item on or off the shelf by its
 * item ID. The two string properties map one-to-one onto the keys kwaiItemId and shelfStatus in
 * both parameter forms. Verb and mode come from the same fixed-value and default-mode pattern as
 * the other item requests.
 */
using System.Collections.Generic;

using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
      public partial class OpenItemShelfStatusUpdateRequest : IKSRequest<KSSDK.Response.OpenItemShelfStatusUpdateResponse>
      {
            /// <summary>
            ///  快手商品ID
            /// </summary>
            public string kwaiItemId              { get; set; }            
            /// <summary>
            ///  上下架状态，onshelf 上架，offshelf 下架
            /// </summary>
            public string shelfStatus              { get; set; }            
            public string GetApiName()
            {
                  return "store.item.shelfstatus.update";
            }

            public string GetMethod() 
            {
                  return "post";
            }

            public string GetOrPost()
            {
            return this.GetDefaultRequestMode();
            }

            public IDictionary<string, string> GetParameters()
            {
                KSDictionary kwDics = new KSDictionary();  
			kwDics.Add("kwaiItemId", this.kwaiItemId);            
			// shelfStatus is passed exactly as set, with no mapping or checking against onshelf
			// and offshelf, so case and spelling reach the platform unchanged.
			kwDics.Add("shelfStatus", this.shelfStatus);            
                  return kwDics;
            }


            public IDictionary<string, object> GetParametersForObj()
            {
                IDictionary<string, object> kwDicsObj = new Dictionary<string, object>();
                // Null properties become null entries here instead of being dropped, so both keys
                // are always present.
                kwDicsObj.Add("kwaiItemId", this.kwaiItemId);
                kwDicsObj.Add("shelfStatus", this.shelfStatus);
                return kwDicsObj;
            }
            		
      }
}
