/*
 * Builds a paged, cursor-based refund list query from a time window, type, page size, page number,
 * sort, query type, negotiation status and cursor. Unlike the order list request, the times are
 * strings and the constructor sets no defaults, so the numbers start at 0 and pcursor at null.
 * GetParameters passes every field as given. GetParametersForObj parses both times to long and
 * keeps the numbers typed.
 */
using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    public class OpenSellerOrderRefundPcursorListRequest : IKSRequest<OpenSellerOrderRefundPcursorListResponse>
    {
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderRefundPcursorListRequest()
        {
            A9KTaCnYW8d0xTQ1fT.Yi3thJyXLrn3OfJJUt.dTIljW6zP3TXG();
        }
        /// <summary>
        /// Sent unchanged in GetParameters but parsed with long.Parse in GetParametersForObj, so
        /// both time fields must hold whole-number text. For example, "1500" becomes 1500L, while
        /// an empty or null value throws there.
        /// </summary>
        public string beginTime;
        
        public string endTime;
        
        public int type;
        
        public int pageSize;
        
        /// <summary>
        /// A long here, while the order list request uses int for the same key. Both maps pass it
        /// through without conversion.
        /// </summary>
        public long currentPage;
        
        public int sort;
        
        public int queryType;
        
        public int negotiateStatus;
        
        /// <summary>
        /// No initial value, so an unset cursor goes into both maps as null.
        /// </summary>
        public string pcursor;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10370);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10450);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetOrPost()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(4460);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, string> GetParameters()
        {
            // Values are added in field order with no validation, so an unset time string goes in
            // as null.
            KSDictionary parameters = new KSDictionary();
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7668), this.beginTime);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7690), this.endTime);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(8922), (object)this.type);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7110), (object)this.pageSize);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9228), (object)this.currentPage);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7726), (object)this.sort);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7738), (object)this.queryType);
            // Among the requests here, key 10528 appears only in this one.
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10528), (object)this.negotiateStatus);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9254), this.pcursor);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            // The two long.Parse calls are the only checks in this request. They run when the map
            // is built and throw on missing or non-numeric times.
            return new Dictionary<string, object>
                       {
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7668), long.Parse(beginTime)}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7690), long.Parse(endTime)}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(8922), type}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7110), pageSize}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9228), currentPage}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7726), sort}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(7738), queryType}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10528), negotiateStatus}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9254), pcursor}
                       };
        }
    }
}
