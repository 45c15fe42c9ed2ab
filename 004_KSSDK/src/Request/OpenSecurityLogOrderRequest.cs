/*
 * Describes one POST call to the open.security.log.order operation. A caller fills the nine
 * properties, and the SDK reads the name, method and verb through the IKSRequest members, then
 * takes the parameters either as a string map or as an object map. Both maps carry the same nine
 * keys, so any key that is added or renamed in one must be matched in the other.
 */
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSecurityLogOrderRequest : IKSRequest<OpenSecurityLogOrderResponse>
    {
        public string openId { get; set; }
        public string sellerId { get; set; }
        public string url { get; set; }
        public string userIp { get; set; }
        public IList<long> orderIds { get; set; }
        public int operation { get; set; }
        public string data { get; set; }
        public int orderTotal { get; set; }
        public long time { get; set; }

        public string GetApiName()
        {
            // The API name and the method are the same string, so changing one without the other
            // would make them disagree.
            return "open.security.log.order";
        }

        public string GetMethod()
        {
            return "open.security.log.order";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary
            {
                {"openId", openId},
                {"sellerId", sellerId},
                {"url", url},
                {"userIp", userIp},
                {"orderIds", orderIds},
                {"operation", operation},
                {"data", data},
                {"orderTotal", orderTotal},
                {"time", time},
            };
        }

        /// <summary>
        /// Values go in as they are, so orderIds stays a list and operation, orderTotal and time
        /// keep their numeric types, unlike the string map built above from the same values.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>
            {
                {"openId", openId},
                {"sellerId", sellerId},
                {"url", url},
                {"userIp", userIp},
                {"orderIds", orderIds},
                {"operation", operation},
                {"data", data},
                {"orderTotal", orderTotal},
                {"time", time},
            };
        }
    }
}
