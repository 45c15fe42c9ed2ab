/*
 * Describes a GET call to open.seller.order.fee.detail for one order. The same orderId string is
 * sent as text in the string map and parsed to a long in the object map.
 */
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSellerOrderFeeDetailRequest : IKSRequest<OpenSellerOrderFeeDetailResponse>
    {
        public string orderId;

        public string GetApiName()
        {
            return "open.seller.order.fee.detail";
        }

        public string GetMethod()
        {
            return "open.seller.order.fee.detail";
        }

        public string GetOrPost()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary
            {
                {"orderId", orderId},
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            // The id must be digits that fit a long; "99999999999999999999" exceeds that range and
            // raises OverflowException.
            return new Dictionary<string, object>
            {
                {"orderId", long.Parse(orderId)},
            };
        }
    }
}
