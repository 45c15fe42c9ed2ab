/*
 * Binds the JSON "data" member of this response to Data.
 */
using Newtonsoft.Json;


namespace KSSDK.Response
{
    public class OpenSellerOrderPcursorListResponse : KSSDK.Common.KSResponse
    {
        [JsonProperty("data")]
        public Data Data { get; set; }
    }
}
