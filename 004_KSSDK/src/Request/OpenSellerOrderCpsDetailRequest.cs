/*
 * Describes a GET call to open.seller.order.cps.detail for one order of one distributor. Both ids
 * are held as strings: the string map sends them as they were set, while the object map parses
 * each one to a long.
 */
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSellerOrderCpsDetailRequest : IKSRequest<OpenSellerOrderCpsDetailResponse>
    {
        public string distributorId;
        public string orderId;

        public string GetApiName()
        {
            return "open.seller.order.cps.detail";
        }

        public string GetMethod()
        {
            return "open.seller.order.cps.detail";
        }

        public string GetOrPost()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary
            {
                {"distributorId", distributorId},
                {"orderId", orderId},
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            // long.Parse throws if either id is null or is not a whole number in long range, so
            // "12a" raises FormatException. Both fields must therefore hold digits before this map
            // is requested.
            return new Dictionary<string, object>
            {
                {"distributorId", long.Parse(distributorId)},
                {"orderId", long.Parse(orderId)},
            };
        }
    }
}
