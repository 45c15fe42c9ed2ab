/*
 * Builds a paged, cursor-based seller order list query from a time window, type, page size, page
 * number, sort, query type, cursor and cps type. The constructor presets sort and queryType to 1
 * and pcursor to an empty string; every other field starts at its type's default. Both parameter
 * maps share the same nine keys. The times go through KSUtil.GetTimeStamp in each map, kept as
 * that result in one and parsed to a long in the other. The time, paging, sort, query type, type
 * and cursor keys are the same ones the refund list request uses.
 */
using System;
using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    public class OpenSellerOrderPcursorListRequest : IKSRequest<OpenSellerOrderPcursorListResponse>
    {
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderPcursorListRequest()
        {
            A9KTaCnYW8d0xTQ1fT.Yi3thJyXLrn3OfJJUt.dTIljW6zP3TXG();
            // These presets run after the static call above, so a caller who assigns the fields
            // after construction overrides them.
            sort = 1;
            queryType = 1;
            // Starting with "" rather than null means the cursor entry carries null only if a
            // caller assigns null.
            pcursor = "";
        }
        /// <summary>
        /// DateTime is a value type, so an unset beginTime or endTime is DateTime.MinValue and
        /// still goes through GetTimeStamp.
        /// </summary>
        public DateTime beginTime;
        
        public DateTime endTime;
        
        public int type;
        
        public int pageSize;
        
        public int currentPage;
        
        public int sort;
        
        public int queryType;
        
        /// <summary>
        /// The cursor value is passed through unchanged in both maps.
        /// </summary>
        public string pcursor;
        
        public int cpsType;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9984);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10050);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetOrPost()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(4460);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            // Both times are wrapped in Nullable<DateTime> before GetTimeStamp. The keys are added
            // in a different order from the object map, which does not matter for a dictionary.
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7668), KSSDK.Common.KSUtil.GetTimeStamp(new Nullable<DateTime>(this.beginTime)));
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7708), (object)this.cpsType);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9228), (object)this.currentPage);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7690), KSSDK.Common.KSUtil.GetTimeStamp(new Nullable<DateTime>(this.endTime)));
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7110), (object)this.pageSize);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9254), this.pcursor);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7738), (object)this.queryType);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7726), (object)this.sort);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(8922), (object)this.type);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            // long.Parse on the GetTimeStamp result requires that result to be plain digits;
            // otherwise it throws FormatException when this map is built. The int fields are
            // stored as int, not widened to long.
            return new Dictionary<string, object>
                       {
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(8922), type}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9228), currentPage}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7110), pageSize}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7726), sort}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7738), queryType}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7668), long.Parse(KSUtil.GetTimeStamp(this.beginTime))}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7690), long.Parse(KSUtil.GetTimeStamp(this.endTime))}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7708), cpsType}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9254), pcursor}
                       };
        }
    }
}
