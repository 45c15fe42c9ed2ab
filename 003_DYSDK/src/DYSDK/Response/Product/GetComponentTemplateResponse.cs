/*
 * Maps the component template reply: "data" holds a list of ComponentTemplateInfo entries and a
 * total_num count, typed int unlike the string Count of the freight template list.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    public class GetComponentTemplateResponse : DYResponse
    {
        [JsonProperty("data")]
        public ComponentTemplateData Data
        {
            get;
            set;
        }
    }

    public class ComponentTemplateData
    {
        [JsonProperty("component_template_info_list")]
        public IList<ComponentTemplateInfo> component_template_info_list
        {
            get;
            set;
        }

        [JsonProperty("total_num")]
        public int total_num
        {
            get;
            set;
        }
    }
}
