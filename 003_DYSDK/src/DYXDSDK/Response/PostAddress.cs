/*
 * Carries a postal address from the same JSON response: four DistrctDetail levels from province
 * down to street, plus an encrypted detail line and a landmark, each null when its key is absent.
 */
using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    public class PostAddress
    {
        [JsonProperty("province")]
        public DistrctDetail province { get; set; }

        [JsonProperty("city")]
        public DistrctDetail city { get; set; }

        [JsonProperty("town")]
        public DistrctDetail town { get; set; }

        [JsonProperty("street")]
        public DistrctDetail street { get; set; }

        [JsonProperty("encrypt_detail")]
        public string encrypt_detail { get; set; }

        [JsonProperty("landmark")]
        public string landmark { get; set; }

    }
}
