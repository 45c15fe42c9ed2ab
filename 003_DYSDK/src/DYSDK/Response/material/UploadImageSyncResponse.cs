using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    /// <summary>
    /// 批量上传图片素材返回数据
    /// </summary>
    public class UploadImageSyncResponse:DYResponse
    {
        /// <summary>
        /// 批量上传图片素材返回数据
        /// </summary>
        [JsonProperty("data")]
        public UploadImageSyncData Data { get; set; }
    }
}
