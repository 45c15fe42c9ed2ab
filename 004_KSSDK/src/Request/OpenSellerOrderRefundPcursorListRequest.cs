using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    /// <summary>
    /// Lists refunds one page at a time. The time bounds are held as strings here, unlike the order
    /// list, which holds DateTime values.
    /// </summary>
    public class OpenSellerOrderRefundPcursorListRequest : IKSRequest<OpenSellerOrderRefundPcursorListResponse>
    {
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderRefundPcursorListRequest()
        {
            i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
        }
        public string beginTime;
        
        public string endTime;
        
        public int type;
        
        public int pageSize;
        
        /// <summary>
        /// currentPage is a long here, while the order list uses an int for it.
        /// </summary>
        public long currentPage;
        
        public int sort;
        
        public int queryType;
        
        public int negotiateStatus;
        
        public string pcursor;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10370);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10450);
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
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7668), this.beginTime);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7690), this.endTime);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(8922), (object)this.type);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7110), (object)this.pageSize);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9228), (object)this.currentPage);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7726), (object)this.sort);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7738), (object)this.queryType);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10528), (object)this.negotiateStatus);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9254), this.pcursor);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
                       {
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7668), long.Parse(beginTime)}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7690), endTime}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(8922), type}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7110), pageSize}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9228), currentPage}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7726), sort}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7738), queryType}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10528), negotiateStatus}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9254), pcursor}
                       };
        }
    }
}
