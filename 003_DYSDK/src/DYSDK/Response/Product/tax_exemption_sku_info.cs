/*
 * Tax-exemption details for one SKU. is_suit, suit_num and volume are all strings, so callers must
 * parse any numbers themselves.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using DYSDK.Response.Product;

namespace DYSDK.Response.Product
{
    public class tax_exemption_sku_info
    {
        [JsonProperty("is_suit")]
        public string is_suit { get; set; }

        [JsonProperty("suit_num")]
        public string suit_num { get; set; }

        [JsonProperty("volume")]
        public string volume { get; set; }
    }
}
