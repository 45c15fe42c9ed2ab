using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    /// <summary>
    /// Closes one order, identified by its id.
    /// </summary>
    public class OpenSellerOrderCloseRequest : IKSRequest<OpenSellerOrderCloseResponse>
    {
        public string orderId;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderCloseRequest()
        {
            i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10114);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10166);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetOrPost()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(4666);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9096), this.orderId);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
                       {
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9096), long.Parse(orderId)}
                       };
        }
    }
}
