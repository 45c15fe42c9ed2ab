/*
 * Wraps the "serviceRuleInfo" JSON object, exposed under the property name data.
 */
namespace KSSDK.Response
{
    using Newtonsoft.Json;

    public class OrderServiceInfoResponse
    {
        [JsonProperty("serviceRuleInfo")]
        public OrderServiceRuleInfoResponse data { get; set; }
    }
}
