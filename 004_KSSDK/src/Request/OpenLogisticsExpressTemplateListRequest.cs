/*
 * Builds a paged template-list request from an offset, a limit and a searchUsed flag, typed to
 * OpenLogisticsExpressTemplateListResponse. The API name, method and verb strings are fetched
 * through ogaIlot8DF with fixed integer keys, and the caller chooses one of two parameter maps.
 * GetParameters and GetParametersForObj use the same three keys, so both forms name the parameters
 * alike. The first passes the values into a KSDictionary, while the second keeps them as long,
 * long and bool. Nothing is checked or defaulted here, so unset values go out as 0, 0 and false.
 */
using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    public class OpenLogisticsExpressTemplateListRequest : IKSRequest<OpenLogisticsExpressTemplateListResponse>
    {
        /// <summary>
        /// Backing field for offset. It stays 0 unless the setter runs, and both parameter maps
        /// then send that 0.
        /// </summary>
        private long _offset;
        
        public long offset { [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _offset; } [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set { _offset = value; } }
        
        /// <summary>
        /// Backing field for limit. Like offset it has no default, so a request built without
        /// setting it sends 0.
        /// </summary>
        private long _limit;
        
        public long limit { [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _limit; } [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set { _limit = value; } }
        
        /// <summary>
        /// Backing field for searchUsed. It is false unless set, and that false is still sent
        /// rather than the key being left out.
        /// </summary>
        private bool _searchUsed;
        
        public bool searchUsed { [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _searchUsed; } [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set { _searchUsed = value; } }

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenLogisticsExpressTemplateListRequest()
        {
            A9KTaCnYW8d0xTQ1fT.Yi3thJyXLrn3OfJJUt.dTIljW6zP3TXG();
        }
        
        /// <summary>
        /// The API name, method and verb are looked up on each call through ogaIlot8DF with a fixed
        /// integer key instead of being held in fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10724);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10802);
        }
        
        /// <summary>
        /// Key 4460 is shared with most requests in this set; only the close and note-add requests
        /// use 4666 instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetOrPost()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(4460);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, string> GetParameters()
        {
            // The values go in boxed as object; how they become strings depends on the
            // KSDictionary Add overload, not on this method.
            KSDictionary parameters = new KSDictionary();
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10878), (object)this.offset);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(6468), (object)this.limit);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10894), (object)this.searchUsed);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            // Uses the same three keys as GetParameters, but the values keep their types (long,
            // long, bool) instead of passing through KSDictionary.
            return new Dictionary<string, object>
                       {
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10878), this.offset}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(6468), this.limit}, 
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10894), this.searchUsed}
                       };
        }
    }
}
