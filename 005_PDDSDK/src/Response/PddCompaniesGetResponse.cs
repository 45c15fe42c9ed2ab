/*
 * Deserializes the logistics companies list: the logistics_companies_get_response object carries a
 * request ID and a list of companies, each with a numeric ID, a name, a code and an integer
 * availability value.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// 获取物流公司编号.
    /// </summary>
    public class PddCompaniesGetResponse : PDDResponse
    {
        /// <summary>
        /// 响应数据.
        /// </summary>
        [JsonProperty("logistics_companies_get_response")]
        public Logistics_companies_get_response Logistics_companies_get_response { get; set; }
    }

    public class Logistics_companies_get_response
    {
        [JsonProperty("request_id")]
        public string request_id { get; set; }

        /// <summary>
        /// The list property is named Logistics_company while its key is logistics_companies; it
        /// stays null when the key is missing.
        /// </summary>
        [JsonProperty("logistics_companies")]
        public List<Logistics_companies> Logistics_company { get; set; }
    }

    public class Logistics_companies
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("logistics_company")]
        public string Logistics_company { get; set; } // 物流公司名字

        [JsonProperty("available")]
        public int Available { get; set; } // 是否可退货

        [JsonProperty("code")]
        public string Code { get; set; } // 物流公司code
    }
}
