/*
 * Holds a tracking number and logistics id, both read from JSON as strings.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Extra_Delivery
    {
        [JsonProperty("tracking_number")]
        public string Tracking_Number { get; set; }
        [JsonProperty("logistics_id")]
        public string Logistics_Id { get; set; }
    }
}
