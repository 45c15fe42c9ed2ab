/*
 * Describes a POST call to open.seller.order.goods.deliver that carries an order id, an express
 * number and an express code, all held as strings. The object map turns orderId into a long and
 * expressCode into an int but keeps expressNo as text, while the string map sends all three
 * unchanged.
 */
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSellerOrderGoodsDeliverRequest : IKSRequest<OpenSellerOrderGoodsDeliverResponse>
    {
        public string orderId;
        public string expressNo;
        public string expressCode;

        public string GetApiName()
        {
            return "open.seller.order.goods.deliver";
        }

        public string GetMethod()
        {
            return "open.seller.order.goods.deliver";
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
            // expressCode must parse as an int. A code such as "3000000000" is beyond int range
            // and raises OverflowException, and a non-numeric code raises FormatException.
            return new Dictionary<string, object>
            {
                {"orderId", long.Parse(orderId)},
                {"expressNo", expressNo},
                {"expressCode", int.Parse(expressCode)},
            };
        }
    }
}
