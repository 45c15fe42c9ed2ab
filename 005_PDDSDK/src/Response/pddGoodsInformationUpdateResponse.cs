using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.goods.information.update 返回
    /// </summary>
    public class pddGoodsInformationUpdateResponse : PDDResponse
    {
        [JsonProperty("goods_update_response")]
        public goods_update_responseValue goods_update_response { get; set; }
    }

    public class goods_update_responseValue
    {
        /// <summary>
        /// 商品提交id
        /// </summary>
        [JsonProperty("goods_commit_id")]
        public string goods_commit_id { get; set; }
    }
}
