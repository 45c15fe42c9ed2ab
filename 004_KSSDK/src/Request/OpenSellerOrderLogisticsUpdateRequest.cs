/*
 * Describes a POST call to open.seller.order.logistics.update with the same three string fields,
 * verb and conversions as the goods-deliver request; only the API name differs. The string map
 * sends the fields as they were set, and the object map parses them.
 */
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSellerOrderLogisticsUpdateRequest : IKSRequest<OpenSellerOrderLogisticsUpdateResponse>
    {
        public string orderId;
        public string expressNo;
        public string expressCode;

        public string GetApiName()
        {
            return "open.seller.order.logistics.update";
        }

        public string GetMethod()
        {
            return "open.seller.order.logistics.update";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary
            {
                {"orderId", orderId},
                {"expressNo", expressNo},
                {"expressCode", expressCode},
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            // orderId is parsed to a long and expressCode to an int, so both must be numeric text
            // within those ranges. expressNo is kept as a string, so it may contain letters.
            return new Dictionary<string, object>
            {
                {"orderId", long.Parse(orderId)},
                {"expressNo", expressNo},
                {"expressCode", int.Parse(expressCode)},
            };
        }
    }
}
