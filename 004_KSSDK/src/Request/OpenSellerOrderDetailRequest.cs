/*
 * Describes a GET call to open.seller.order.detail for a single order, identified by an orderId
 * held as a string. The string map sends the id unchanged, and the object map converts it to a
 * long.
 */
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSellerOrderDetailRequest : IKSRequest<OpenSellerOrderDetailResponse>
    {
        public string orderId;

        public string GetApiName()
        {
            return "open.seller.order.detail";
        }

        public string GetMethod()
        {
            return "open.seller.order.detail";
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
            // A null orderId raises ArgumentNullException and text such as "A1" raises
            // FormatException here, although the string map accepts either value.
            return new Dictionary<string, object>
            {
                {"orderId", long.Parse(orderId)},
            };
        }
    }
}
