/*
 * Describes one shipped order: its id, the shipped quantity and the item ids, each mapped to its
 * JSON key.
 */
using Newtonsoft.Json;

namespace DYSDK.Response.Logistics
{
    public class shipped_order_info
    {
        [JsonProperty("shipped_order_id")]
        public string shipped_order_id { get; set; }
        [JsonProperty("shipped_num")]
        public int shipped_num { get; set; }
        [JsonProperty("shipped_item_ids")]
        public string[] shipped_item_ids { get; set; }
    }
}
