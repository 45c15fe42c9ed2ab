using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    /// <summary>
    /// 批量上传图片素材返回信息
    /// </summary>
    public class UploadImageSyncData
    {
        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("audit_status")]
        public string audit_status { get; set; }

        /// <summary>
        /// 文件夹ID
        /// </summary>
        [JsonProperty("folder_id")]
        public string folder_id { get; set; }

        /// <summary>
        /// 是否新增，0表示复用已有素材，1表示新增素材
        /// </summary>
        [JsonProperty("is_new")]
        public string is_new { get; set; }

        /// <summary>
        /// 素材ID
        /// </summary>
        [JsonProperty("material_id")]
        public string material_id { get; set; }

        /// <summary>
        /// 图片二进制信息的URL
        /// </summary>
        [JsonProperty("byte_url")]
        public string byte_url { get; set; }
    }
}
