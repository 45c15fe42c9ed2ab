/*
 * Describes, for Newtonsoft.Json deserialization, the reply that lists freight templates. The
 * reply's "data" object holds a "List" array, where each entry wraps one template with its id and
 * name, next to a "Count" value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    public class FreightTemplateListResponse : DYXDSDK.Common.DYResponse
    {
        [JsonProperty("data")]
        public FreightTemplateListData Data
        {
            get;
            set;
        }
    }
    public class FreightTemplateListData
    {
        [JsonProperty("List")]
        public List<TemplateList> TemplateList
        {
            get;
            set;
        }

        /// <summary>
        /// Count is held as a string, so callers that need a number must parse it first.
        /// </summary>
        [JsonProperty("Count")]
        public string Count
        {
            get;
            set;
        }
    }

    public class TemplateList
    {
        [JsonProperty("template")]
        public Template Template
        {
            get;
            set;
        }
    }

    public class Template
    {
        [JsonProperty("id")]
        public string id
        {
            get;
            set;
        }

        [JsonProperty("template_name")]
        public string template_name
        {
            get;
            set;
        }
    }
}
