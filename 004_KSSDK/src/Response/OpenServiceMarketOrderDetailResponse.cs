/*
 * Exposes the JSON "data" member through Data, which simply reads and writes the private data
 * field.
 */
using Newtonsoft.Json;


namespace KSSDK.Response
{
    public class OpenServiceMarketOrderDetailResponse : KSSDK.Common.KSResponse
    {
        private ServiceMarketOrderInfoResponse data;

        [JsonProperty("data")]
        public ServiceMarketOrderInfoResponse Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
