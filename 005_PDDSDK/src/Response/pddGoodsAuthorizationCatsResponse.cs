/*
 * Maps the authorization category reply, reading goods_auth_cats_get_response into the Response
 * property.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 获取商品的授权资质所需的类目
    /// </summary>
    public class pddGoodsAuthorizationCatsResponse : PDDResponse
    {
        [JsonProperty("goods_auth_cats_get_response")]
        public goods_auth_cats_get_response Response { get; set; }
    }
}
