/*
 * Maps a goods add reply whose result sits under goods_add_response, carrying the new goods id and
 * commit id as strings.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.goods.add  多団款式分销添加（普通商家授权使用）
    /// </summary>
    public class pddGoodsAddResponse : PDDResponse
    {
        [JsonProperty("goods_add_response")]
        public goods_add_response goods_add_response { get; set; }
    }

    /// <summary>
    /// The class name repeats the JSON key in lower case, and so does the property that holds it.
    /// </summary>
    public class goods_add_response
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        /// <summary>
        /// 商品规格Id
        /// </summary>
        [JsonProperty("goods_commit_id")]
        public string goods_commit_id { get; set; }

    }
}
