/*
 * Reads the reply's "data" object, which has a single string pack_id; if the JSON has no "data",
 * Data stays null.
 */
using Newtonsoft.Json;
using DYXDSDK.Common;

namespace DYSDK.Response.Order
{
    public class OrderLogisticsAddSinglePackResponse : DYResponse
    {
        [JsonProperty("data")]
        public OrderLogisticsAddSinglePack Data { get; set; }
    }

    public class OrderLogisticsAddSinglePack
    {
        [JsonProperty("pack_id")]
        public string pack_id { get; set; }
    }
}
