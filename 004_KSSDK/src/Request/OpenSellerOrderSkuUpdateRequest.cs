using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    /// <summary>
    /// Changes the product variant (SKU) on an order line. It names the order, the item, and the
    /// old and new SKU ids.
    /// </summary>
    public class OpenSellerOrderSkuUpdateRequest : IKSRequest<OpenSellerOrderSkuUpdateResponse>
    {
        public string orderId;
        
        public string itemId;
        
        public string oldSkuId;
        
        public string newSkuId;
        
        public string orderProductId;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderSkuUpdateRequest()
        {
            i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10562);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10624);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetOrPost()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(4460);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(5918), this.itemId);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10684), this.newSkuId);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10704), this.oldSkuId);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9096), this.orderId);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
                       {
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9096), long.Parse(orderId)}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(5918), long.Parse(itemId)}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10704), long.Parse(oldSkuId)}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10684), long.Parse(newSkuId)}
                       };
        }
    }
}
