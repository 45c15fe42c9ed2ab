using DYXDSDK.Common;
using Newtonsoft.Json;


namespace DYSDK.Response.material
{
    /// <summary>
    /// 素材详情信息
    /// </summary>
    public class Material_info 
    {
        /// <summary>
        /// 素材ID
        /// </summary>
        [JsonProperty("material_id")]
        public string material_id { get; set; }

        /// <summary>
        /// 文件夹ID
        /// </summary>
        [JsonProperty("folder_id")]
        public string folder_id { get; set; }

        /// <summary>
        /// Material_Info
        /// </summary>
        [JsonProperty("material_info")]
        public string material_info { get; set; }

        /// <summary>
        /// 原始源图的URL
        /// </summary>
        [JsonProperty("origin_url")]
        public string origin_url { get; set; }

        /// <summary>
        /// 图片二进制信息的URL
        /// </summary>
        [JsonProperty("byte_url")]
        public string byte_url { get; set; }

        /// <summary>
        /// 文件名称，不包含后缀
        /// </summary>
        [JsonProperty("materil_name")]
        public string materil_name { get; set; }

        /// <summary>
        /// image：图片类型
        /// video：视频类型
        /// </summary>
        [JsonProperty("material_type")]
        public string material_type { get; set; }

        /// <summary>
        /// get：审核中 
        /// ok：审核通过 
        /// reject：审核拒绝
        /// </summary>
        [JsonProperty("operate_status")]
        public string operate_status { get; set; }

        /// <summary>
        /// 审核不通过原因
        /// </summary>
        [JsonProperty("audit_reject_desc")]
        public string audit_reject_desc { get; set; }

        /// <summary>
        /// 文件大小，单位是Byte
        /// </summary>
        [JsonProperty("size")]
        public string size { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public string create_time { get; set; }

        /// <summary>
        /// 上次更新时间
        /// </summary>
        [JsonProperty("update_time")]
        public string update_time { get; set; }

        /// <summary>
        /// 删除时间
        /// </summary>
        [JsonProperty("delete_time")]
        public string delete_time { get; set; }
    }
}
