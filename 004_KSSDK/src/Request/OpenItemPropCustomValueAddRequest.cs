/*
 * Describes a store.item.prop.custom.value.add request that adds one or more values under a single
 * property ID. The ID is a string and the values are a string array. The array is handed on
 * unchanged to both parameter forms, so how it becomes request text depends on KSDictionary and on
 * the client.
 */
using System.Collections.Generic;

using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
      public partial class OpenItemPropCustomValueAddRequest : IKSRequest<KSSDK.Response.OpenItemPropCustomValueAddResponse>
      {
            /// <summary>
            ///  商品属性id
            /// </summary>
            public string propId              { get; set; }            
            /// <summary>
            ///  商品属性值
            /// </summary>
            public string[] propValues              { get; set; }            
            public string GetApiName()
            {
                  return "store.item.prop.custom.value.add";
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
			kwDics.Add("propId", this.propId);            
			// propValues goes to an Add overload of KSDictionary as an array. Turning it into a
			// single string value is left to that overload.
			kwDics.Add("propValues", this.propValues);            
                  return kwDics;
            }


            public IDictionary<string, object> GetParametersForObj()
            {
                IDictionary<string, object> kwDicsObj = new Dictionary<string, object>();
                kwDicsObj.Add("propId", this.propId);
                // Stores the same array instance, not a copy, so changing its elements after this
                // call also changes what the dictionary holds.
                kwDicsObj.Add("propValues", this.propValues);
                return kwDicsObj;
            }
            		
      }
}
