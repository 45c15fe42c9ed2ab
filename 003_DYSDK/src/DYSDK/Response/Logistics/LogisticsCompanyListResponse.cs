/*
 * Binds a reply whose data is a JSON array of companies, each with a numeric id, a name and a
 * code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DYXDSDK.Common;

namespace DYSDK.Response.Logistics
{
    public class LogisticsCompanyListResponse : DYResponse
    {
        [JsonProperty("data")]
        public List<LogisticsCompanyData> Data { get; set; }
    }

    public class LogisticsCompanyData
    {
        /// <summary>
        /// Integer here; a missing key leaves zero.
        /// </summary>
        [JsonProperty("id")]
        public int id { get; set; }
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("code")]
        public string code { get; set; }
    }
}
