using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 商品属性
    /// </summary>
    public class PddGoodResponseProperty
    {
        /// <summary>
        /// 属性id
        /// </summary>
        [JsonPropertyAttribute("vid")]
        public string vid { get; set; }

        /// <summary>
        /// 属性值
        /// </summary>
        [JsonPropertyAttribute("vvalue")]
        public string vvalue { get; set; }

        /// <summary>
        /// 参考属性pid和vid 属性列表
        /// </summary>
        [JsonPropertyAttribute("ref_pid")]
        public string ref_pid { get; set; }
        /// <summary>
        /// 模板属性pid
        /// </summary>
        [JsonPropertyAttribute("template_pid")]
        public string template_pid { get; set; }
        /// <summary>
        /// 属性值单位
        /// </summary>
        [JsonPropertyAttribute("punit")]
        public string punit { get; set; }
        /// <summary>
        /// 关系id
        /// </summary>
        [JsonPropertyAttribute("group_id")]
        public string group_id { get; set; }

        /// <summary>
        /// 属性图片路径
        /// </summary>
        [JsonPropertyAttribute("img_url")]
        public string img_url { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonPropertyAttribute("note")]
        public string note { get; set; }
        /// <summary>
        /// 父规格ID
        /// </summary>
        [JsonPropertyAttribute("parent_spec_id")]
        public string parent_spec_id { get; set; }
        /// <summary>
        /// 规格ID
        /// </summary>
        [JsonPropertyAttribute("spec_id")]
        public string spec_id { get; set; }
    }
}
