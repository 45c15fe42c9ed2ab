/*
 * Describes a store.item.prop.custom.add request that carries a category ID and the name of a
 * custom item property. The client reads its name, verb and mode, and takes the two values as
 * strings or as objects, under the same keys either way.
 */
using System.Collections.Generic;

using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
      public partial class OpenItemPropCustomAddRequest : IKSRequest<OpenItemPropCustomAddResponse >
      {
            /// <summary>
            ///  类目id
            /// </summary>
            public string categoryId              { get; set; }            
            /// <summary>
            ///  商品属性名称
            /// </summary>
            public string propName              { get; set; }            
            public string GetApiName()
            {
                  return "store.item.prop.custom.add";
            }

            public string GetMethod() 
            {
                  return "post";
            }

            public string GetOrPost()
            {
            return this.GetDefaultRequestMode();
            }

            /// <summary>
            /// Both keys are added even when categoryId or propName is null. Both values are
            /// already strings, so the string and object forms carry the same data.
            /// </summary>
            public IDictionary<string, string> GetParameters()
            {
                KSDictionary kwDics = new KSDictionary();  
			kwDics.Add("categoryId", this.categoryId);            
			kwDics.Add("propName", this.propName);            
                  return kwDics;
            }


            /// <summary>
            /// A plain Dictionary is used here, so a null property becomes a null entry rather than
            /// a missing key; Add would throw only on a repeated key, and each key is added once.
            /// </summary>
            public IDictionary<string, object> GetParametersForObj()
            {
                IDictionary<string, object> kwDicsObj = new Dictionary<string, object>();
                kwDicsObj.Add("categoryId", this.categoryId);
                kwDicsObj.Add("propName", this.propName);
                return kwDicsObj;
            }
            		
      }
}
