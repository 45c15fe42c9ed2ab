/*
 * Holds the reply to a goods material query, which Newtonsoft.Json binds from JSON into this class
 * and its nested item type. The top-level class keeps two status flags as text and holds an array
 * of material entries. Each entry gives one material's review state, content, type and owning
 * goods id. Every field is a string, so callers parse any number or flag they need.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// Inherits the shared response fields from PDDResponse and adds the query's own payload.
    /// </summary>
    public class pddGoodsMaterialQueryResponse : PDDResponse
    {
        /// <summary>
        /// 请求结果。success true：请求成功，false：请求失败
        /// </summary>
        [JsonProperty("result")]
        public string result
        {
            get;
            set;
        }

        /// <summary>
        /// 查询结果。success true：查询成功，false：查询失败
        /// </summary>
        [JsonProperty("success")]
        public string success
        {
            get;
            set;
        }

        /// <summary>
        /// 素材内容列表
        /// </summary>
        [JsonProperty("material_list")]
        public pddGoodsMaterial[] material_list
        {
            // If "material_list" is missing from the JSON, Newtonsoft.Json leaves this array null,
            // so callers check it before looping.
            get;
            set;
        }
    }

    /// <summary>
    /// One element of material_list, bound field by field through the JsonProperty names.
    /// </summary>
    public class pddGoodsMaterial
    {
        /// <summary>
        /// 详情申诉结果
        /// </summary>
        [JsonProperty("appeal_check_comment")]
        public string appeal_check_comment
        {
            get;
            set;
        }

        /// <summary>
        /// 详情审核不通过原因
        /// </summary>
        [JsonProperty("check_comment")]
        public string check_comment
        {
            get;
            set;
        }

        /// <summary>
        /// 详情状态 . 0待审核 1.审核通过 2审核不通过
        /// </summary>
        [JsonProperty("check_status")]
        public string check_status
        {
            // The status arrives as text such as "0", "1" or "2", so callers compare strings or
            // parse the value first.
            get;
            set;
        }

        /// <summary>
        /// 文本信息；仅在type为html时需要
        /// </summary>
        [JsonProperty("content")]
        public string content
        {
            // Holds text only for html-type materials, so it may be empty or null for other types.
            get;
            set;
        }

        /// <summary>
        /// 商品id
        /// </summary>
        [JsonProperty("goods_id")]
        public string goods_id
        {
            get;
            set;
        }

        /// <summary>
        /// 素材id. 可持久化保存，且保持不变。仅适用于SKU维度素材
        /// </summary>
        [JsonProperty("material_id")]
        public string material_id
        {
            // This is a string, so an id longer than a numeric type can hold still survives
            // binding.
            get;
            set;
        }

        /// <summary>
        /// 是否更新到线上。true否，false是
        /// </summary>
        [JsonProperty("online_material")]
        public string online_material
        {
            get;
            set;
        }

        /// <summary>
        /// 素材类型
        /// </summary>
        [JsonProperty("type")]
        public string type
        {
            get;
            set;
        }

    }
}
