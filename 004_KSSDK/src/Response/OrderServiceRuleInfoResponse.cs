/*
 * Holds an item's service rules as three strings kept as received; a missing key leaves its
 * property null.
 */
namespace KSSDK.Response
{
    using Newtonsoft.Json;

    public class OrderServiceRuleInfoResponse
    {
        [JsonProperty("deliverGoodsIntervalTime")]
        public string DeliverGoodsIntervalTime { get; set; }

        [JsonProperty("theDayOfDeliverGoodsTime")]
        public string TheDayOfDeliverGoodsTime { get; set; }

        [JsonProperty("promiseDeliveryTime")]
        public string PromiseDeliveryTime { get; set; }
    }
}
