using System;
using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    /// <summary>
    /// Lists orders one page at a time. Paging is driven by pcursor, and currentPage and pageSize
    /// are sent alongside it.
    /// </summary>
    public class OpenSellerOrderPcursorListRequest : IKSRequest<OpenSellerOrderPcursorListResponse>
    {
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderPcursorListRequest()
        {
            i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
            sort = 1;
            queryType = 1;
            pcursor = "";
        }
        /// <summary>
        /// If beginTime is never set, it stays default(DateTime) and is still converted to a
        /// timestamp and sent.
        /// </summary>
        public DateTime beginTime;
        
        public DateTime endTime;
        
        public int type;
        
        public int pageSize;
        
        public int currentPage;
        
        public int sort;
        
        public int queryType;
        
        public string pcursor;
        
        public int cpsType;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9984);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(10050);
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
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7668), KSSDK.Common.KSUtil.GetTimeStamp(new Nullable<DateTime>(this.beginTime)));
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7708), (object)this.cpsType);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9228), (object)this.currentPage);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7690), KSSDK.Common.KSUtil.GetTimeStamp(new Nullable<DateTime>(this.endTime)));
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7110), (object)this.pageSize);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9254), this.pcursor);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7738), (object)this.queryType);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7726), (object)this.sort);
            parameters.Add(Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(8922), (object)this.type);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
                       {
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(8922), type}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9228), currentPage}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7110), pageSize}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7726), sort}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7738), queryType}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7668), long.Parse(KSUtil.GetTimeStamp(this.beginTime))}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7690), long.Parse(KSUtil.GetTimeStamp(this.endTime))}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7708), cpsType}, 
                           {Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(9254), pcursor}
                       };
        }
    }
}
