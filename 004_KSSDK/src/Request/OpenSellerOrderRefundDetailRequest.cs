/*
 * Holds one refund id for a refund detail call and exposes it two ways under the same key.
 * GetParameters passes it unchanged as a string, and GetParametersForObj passes it as a long.
 */
using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    public class OpenSellerOrderRefundDetailRequest : IKSRequest<OpenSellerOrderRefundDetailResponse>
    {
        /// <summary>
        /// Must be numeric text within the long range for the object form. A null value or text
        /// like "12a" makes long.Parse throw, while GetParameters accepts any string.
        /// </summary>
        public string refundId;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderRefundDetailRequest()
        {
            A9KTaCnYW8d0xTQ1fT.Yi3thJyXLrn3OfJJUt.dTIljW6zP3TXG();
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10216);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10284);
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
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10350), this.refundId);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            // Parsing happens each time this method is called, so a bad refundId fails here and
            // not at assignment. For example, "987654321" becomes 987654321L.
            return new Dictionary<string, object>
                       {
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10350), long.Parse(refundId)}
                       };
        }
    }
}
