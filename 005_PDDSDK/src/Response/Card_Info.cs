/*
 * Holds two string fields that Newtonsoft.Json fills from the JSON keys mask_password and card_no.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Card_Info
    {
         [JsonProperty("mask_password")]
        public string Mask_Password { get; set; }
         [JsonProperty("card_no")]
        public string Card_No { get; set; }
    }
}
