/*
 * Binds a reply whose data object lists design templates, each with a code, a name, a URL and a
 * key list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DYXDSDK.Common;

namespace DYSDK.Response.Logistics
{
    public class LogisticsGetDesignTemplateListResponse : DYResponse
    {
        [JsonProperty("data")]
        public LogisticsGetDesignTemplateList Data { get; set; }

    }

    public class LogisticsGetDesignTemplateList
    {
        /// <summary>
        /// The JSON key design_template_data is bound to the property DesignTemplateList, so code
        /// reads that name while the wire key stays unchanged.
        /// </summary>
        [JsonProperty("design_template_data")]
        public IList<LogisticsGetDesignTemplate> DesignTemplateList { get; set; }
    }

    public class LogisticsGetDesignTemplate
    {
        [JsonProperty("design_template_code")]
        public string design_template_code { get; set; }
        [JsonProperty("design_template_name")]
        public string design_template_name { get; set; }
        [JsonProperty("design_template_url")]
        public string design_template_url { get; set; }
        /// <summary>
        /// Held as a single string, unlike the list used for custom template keys.
        /// </summary>
        [JsonProperty("design_template_key_list")]
        public string design_template_key_list { get; set; }

    }
}
