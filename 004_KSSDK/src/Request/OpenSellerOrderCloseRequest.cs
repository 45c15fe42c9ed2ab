/*
 * Wraps a single order id for a seller order close call, whose verb key 4666 it shares only with
 * the note-add request. GetParameters sends the id as the raw string, while GetParametersForObj
 * converts it to a long. The id therefore has to be numeric text before the object form is built.
 */
using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    public class OpenSellerOrderCloseRequest : IKSRequest<OpenSellerOrderCloseResponse>
    {
        /// <summary>
        /// Public field, not a property. It must hold decimal digits within the long range for
        /// GetParametersForObj; for example "1024" becomes 1024L.
        /// </summary>
        public string orderId;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderCloseRequest()
        {
            A9KTaCnYW8d0xTQ1fT.Yi3thJyXLrn3OfJJUt.dTIljW6zP3TXG();
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10114);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(10166);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetOrPost()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(4666);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            // Key 9096 is the same order id key used by the note-add and SKU update requests.
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9096), this.orderId);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            // long.Parse throws ArgumentNullException on a null orderId, FormatException on text
            // such as "A1", and OverflowException past long.MaxValue. The string form above makes
            // no such check.
            return new Dictionary<string, object>
                       {
                           {e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9096), long.Parse(orderId)}
                       };
        }
    }
}
