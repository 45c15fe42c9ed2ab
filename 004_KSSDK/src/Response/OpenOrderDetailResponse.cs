/*
 * Wraps one order: "data" deserializes into OrderDetailResponse, the same type used in cursor list
 * entries.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenOrderDetailResponse : KSResponse
    {
        [JsonProperty("data")]
        public OrderDetailResponse OrderDetail { get; set; }
    }
}
