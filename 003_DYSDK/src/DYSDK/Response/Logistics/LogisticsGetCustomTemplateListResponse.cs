/*
 * Binds a three-level reply: data holds a list of entries keyed by logistics code, and each entry
 * holds a list of custom template descriptions. Properties keep the JSON key names, so the nested
 * classes read like the wire format.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DYXDSDK.Common;

namespace DYSDK.Response.Logistics
{
    public class LogisticsGetCustomTemplateListResponse : DYResponse
    {
        [JsonProperty("data")]
        public LogisticsGetCustomTemplateListData Data { get; set; }

    }
    public class LogisticsGetCustomTemplateListData
    {
        [JsonProperty("custom_template_data")]
        public List<custom_template_data> custom_template_data { get; set; }
    }

    public class custom_template_data
    {
        [JsonProperty("logistics_code")]
        public string logistics_code { get; set; }
        /// <summary>
        /// Groups every template under the logistics code above; if the key is absent in the JSON,
        /// the list stays null.
        /// </summary>
        [JsonProperty("custom_template_infos")]
        public List<custom_template_infos> custom_template_infos { get; set; }
    }


    public class custom_template_infos
    {
        [JsonProperty("custom_template_code")]
        public string custom_template_code { get; set; }
        [JsonProperty("custom_template_name")]
        public string custom_template_name { get; set; }
        /// <summary>
        /// Parent code and parent id come back as plain strings, like the template's own id.
        /// </summary>
        [JsonProperty("parent_template_code")]
        public string parent_template_code { get; set; }
        [JsonProperty("custom_template_url")]
        public string custom_template_url { get; set; }
        [JsonProperty("custom_template_key_list")]
        public List<string> custom_template_key_list { get; set; }
        [JsonProperty("custom_template_id")]
        public string custom_template_id { get; set; }
        [JsonProperty("parent_template_id")]
        public string parent_template_id { get; set; }

    }
}
