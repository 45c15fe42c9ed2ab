/*
 * Reads a mall id and name and an updateCount from JSON; absent numeric keys leave MallId and
 * UpdateCount at 0.
 */
namespace PDDSDK.Response.vas
{
    using Newtonsoft.Json;
    using System;

    public class EldaniaSPYHCheckUpdateCountResponse : PDDResponse
    {
        [JsonProperty("mallId")]
        public long MallId { get; set; }

        [JsonProperty("mall_name")]
        public String MallName { get; set; }

        [JsonProperty("updateCount")]
        public long UpdateCount { get; set; }
    }
}
