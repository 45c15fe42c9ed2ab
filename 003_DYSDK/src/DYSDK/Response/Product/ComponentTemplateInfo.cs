using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// 商家自定义组件模板列表接口出参
    /// </summary>
    public class ComponentTemplateInfo 
    {
        /// <summary>
        /// 每个组件模板id
        ///template_id string 必须 每个组件模板id必须 _185396259236189717
        /// </summary>
        [JsonProperty("template_id")]
        public string template_id { get; set; }

        /// <summary>
        ///  商家自定义组件模板，SUB_CAP商家自定义-平台模板，SIMPLE_CAP_STATIC用户触发可领商家自定义静态券
        ///template_type string 必须 字符 SUB_CAP
        /// </summary>
        [JsonProperty("template_type")]
        public string template_type { get; set; }

        /// <summary>
        /// 内部类型 ,差异化组件：1-券；2-其他
        ///template_sub_type string 必须 内部类型 差异化组件：1-券；2-其他 1
        /// </summary>
        [JsonProperty("template_sub_type")]
        public string template_sub_type { get; set; }

        /// <summary>
        ///  模板名称
        ///template_name string 必须 模板名称
        /// </summary>
        [JsonProperty("template_name")]
        public string template_name { get; set; }

        /// <summary>
        ///  图片信息
        ///image object 必须 最大长度：1024图片信息
        /// </summary>
        [JsonProperty("image")]
        public ComponentTemplateInfoImage image { get; set; }

        /// <summary>
        ///  
        ///category_id int64 必须 最大长度：1024canDeleteStatus boolean 必须   false
        /// </summary>
        [JsonProperty("category_id")]
        public long category_id { get; set; }

        /// <summary>
        ///  创建时间
        ///create_time string 必须 创建时间 2021-09-06 17:59:47
        /// </summary>
        [JsonProperty("create_time")]
        public string create_time { get; set; }

        /// <summary>
        ///  更新时间
        ///update_time string 必须   2021-09-26 14:36:05
        /// </summary>
        [JsonProperty("update_time")]
        public string update_time { get; set; }
    }

    /// <summary>
    /// Image attached to a component template, deserialized from the "image" object. All three
    /// members are strings, so width and height come back as text even when the reply sends
    /// numbers: a reply carrying 200 and 494 yields "200" and "494". Code that sizes or compares
    /// images must parse them first, and a missing field leaves the member null rather than zero.
    /// </summary>
    public class ComponentTemplateInfoImage
    {
        /// <summary>
        ///  url
        ///uri string 必须 url    https://p3-dy-ipv6.byteimg.com/img/dpaiban/6aba93f045ee9703200cc8d719f63ae6~200x494.png
        /// </summary>
        [JsonProperty("url")]
        public string url { get; set; }

        /// <summary>
        ///  宽
        ///width int64 必须 最大长度：2宽度 200
        /// </summary>
        [JsonProperty("width")]
        public string width { get; set; }

        /// <summary>
        ///  高
        ///height int64 必须 最大长度：3组件高宽度 494
        /// </summary>
        [JsonProperty("height")]
        public string height { get; set; }
    }

}
