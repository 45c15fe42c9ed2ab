using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.goods.file.info.get 返回
    /// </summary>
    public class pddGoodsFileInfoGetResponse : PDDResponse
    {
        [JsonProperty("goods_file_info_get_response")]
        public goods_file_info_get_responseValue Response { get; set; }
    }

    public class goods_file_info_get_responseValue
    {
        /// <summary>
        /// 文件信息列表
        /// </summary>
        [JsonProperty("list")]
        public IList<GoodsFileInfo> list { get; set; }
    }

    public class GoodsFileInfo
    {
        [JsonProperty("file_id")]
        public string file_id { get; set; }
    }
}
