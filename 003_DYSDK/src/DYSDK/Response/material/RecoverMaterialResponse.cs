using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    /// <summary>
    /// 从回收站恢复素材返回数据
    /// </summary>
    public class RecoverMaterialResponse:DYResponse
    {
        /// <summary>
        /// 从回收站恢复素材返回数据
        /// </summary>
        [JsonProperty("data")]
        public MoveFolderToRecycleBinData Data { get; set; }
    }
}
