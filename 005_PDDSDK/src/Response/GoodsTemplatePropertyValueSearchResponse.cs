/*
 * Deserializes a standard category property-value search reply, with the value list nested under
 * the goods_template_prop_val_search_response key.
 */
namespace PDDSDK.Response
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    /// <summary>
    /// The lowercase class name stands as is; callers reach values through Response.List, which is
    /// null if the nested key is absent.
    /// </summary>
    public class pddGoodsTemplatePropertyValueSearchResponse : PDDResponse
    {
        /// <summary>
        /// 获取拼多多标准类目属性值
        /// </summary>
        [JsonProperty("goods_template_prop_val_search_response")]
        public GoodsTemplatePropValSearchResponse Response { get; set; }
    }

    public class GoodsTemplatePropValSearchResponse
    {
        /// <summary>
        /// 属性值列表
        /// </summary>
        [JsonProperty("list")]
        public IList<PropValSearchValue> List { get; set; }
    }

    /// <summary>
    /// Both value and vid are kept as strings.
    /// </summary>
    public class PropValSearchValue
    {
        /// <summary>
        /// 属性值名称
        /// </summary>
        [JsonProperty("value")]
        public string value { get; set; }

        /// <summary>
        /// 属性值ID
        /// </summary>
        [JsonProperty("vid")]
        public string vid { get; set; }
    }
}
