using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    /// <summary>
    /// Fetches the details of one refund, identified by refundId.
    /// </summary>
    public class OpenSellerOrderRefundDetailRequest : IKSRequest<OpenSellerOrderRefundDetailResponse>
    {
        public string refundId;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderRefundDetailRequest()
        {
            i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10216);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10284);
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
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10350), this.refundId);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
                       {
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10350), long.Parse(refundId)}
                       };
        }
    }
}
