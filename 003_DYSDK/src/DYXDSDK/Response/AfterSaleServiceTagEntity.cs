/*
 * Maps one after-sale tag object's three string fields to properties named exactly like their JSON
 * keys.
 */
using Newtonsoft.Json;
using System;

namespace DYXDSDK.Response
{
    public class AfterSaleServiceTagEntity
    {
        [JsonProperty("tag_detail")]
        public String tag_detail { get; set; } 
        [JsonProperty("tag_detail_en")]
        public String tag_detail_en { get; set; } 
        [JsonProperty("tag_link_url")]
        public String tag_link_url { get; set; } 
    }
}
