/*
 * Carries an order id, a staff id, note text and an integer flag for a seller order note-add call.
 * The two parameter maps differ. GetParameters always adds all four entries as given.
 * GetParametersForObj drops the order and staff ids when they are null or empty and converts the
 * present ones to long.
 */
using System;
using System.Collections.Generic;
using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
    public class OpenSellerOrderNoteAddRequest : IKSRequest<OpenSellerOrderNoteAddResponse>
    {
        public string orderId;
        public string staffId;
        public string note;
        /// <summary>
        /// Plain int, so an unset flag is 0 and both maps still send it.
        /// </summary>
        public int flag;

        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OpenSellerOrderNoteAddRequest()
        {
            A9KTaCnYW8d0xTQ1fT.Yi3thJyXLrn3OfJJUt.dTIljW6zP3TXG();
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetApiName()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9828);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetMethod()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9886);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string GetOrPost()
        {
            return e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(4666);
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, string> GetParameters()
        {
            // Every key is added unconditionally here, including null or empty ids and a null
            // note.
            KSDictionary parameters = new KSDictionary();
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9942), note);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9096), orderId);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9954), staffId);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9972), (object)flag);
            return parameters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public System.Collections.Generic.IDictionary<string, object> GetParametersForObj()
        {
            // Built step by step rather than with an initializer so the id entries can be skipped.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The IsNullOrEmpty guard leaves the key out for an empty id instead of raising a
            // conversion error. For example, staffId "" yields a map with only order id, note and
            // flag.
            if (!string.IsNullOrEmpty(this.orderId))
            {
                // Convert.ToInt64 parses with the current culture. It throws FormatException on
                // non-digit text and OverflowException outside the long range.
                parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9096), Convert.ToInt64(orderId));
            }

            if (!string.IsNullOrEmpty(this.staffId))
            {
                parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9954), Convert.ToInt64(staffId));
            }

            // note is added without a null check, so a null note goes into the object map as a
            // null value.
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9942), note);
            parameters.Add(e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF(9972), flag);
            return parameters;
        }
    }
}
