using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// One choosable value of a category property (the "values" items of the category rules and
    /// template replies).
    /// </summary>
    public class PropertyValue
    {
        /// <summary>
        /// 属性值id
        /// </summary>
        [JsonProperty("vid")]
        public string vid { get; set; }

        /// <summary>
        /// 属性值
        /// </summary>
        [JsonProperty("value")]
        public string value { get; set; }

        /// <summary>
        /// 规格id
        /// </summary>
        [JsonProperty("spec_id")]
        public string spec_id { get; set; }

        /// <summary>
        /// 父属性值id列表
        /// </summary>
        [JsonProperty("parent_vids")]
        public IList<string> parent_vids { get; set; }

        /// <summary>
        /// 属性值分组
        /// </summary>
        [JsonProperty("group")]
        public PropertyValueGroup group { get; set; }
    }

    public class PropertyValueGroup
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }
    }
}
