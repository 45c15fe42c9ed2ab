/*
 * Binds a reply whose data gives a logistics code, a company type and a list of Netsites entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DYXDSDK.Common;

namespace DYSDK.Response.Logistics
{
    public class LogisticsListShopNetsiteResponse : DYResponse
    {
        [JsonProperty("data")]
        public LogisticsListShopNetsiteData Data { get; set; }

    }
    public class LogisticsListShopNetsiteData
    {
        [JsonProperty("logistics_code")]
        public string logistics_code { get; set; }
        [JsonProperty("company_type")]
        public string company_type{ get; set; }
        /// <summary>
        /// Bound from the netsites key; if the key is absent the list stays null.
        /// </summary>
        [JsonProperty("netsites")]
        public IList<Netsites> Netsites { get; set; }

    }
}
