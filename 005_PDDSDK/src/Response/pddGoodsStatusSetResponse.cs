/*
 * Maps the reply to a goods sale-status change. The nested result keeps is_success as a string, so
 * callers compare text rather than read a boolean.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsStatusSetResponse : PDDResponse
    {
        /// <summary>
        /// 获取状态设置响应数据
        /// </summary>
        [JsonProperty("goods_sale_status_set_response")]
        public goods_sale_status_set_responseValue goods_sale_status_set_response { get; set; }
    }

    public class goods_sale_status_set_responseValue
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        [JsonProperty("is_success")]
        public string is_success { get; set; }
    }
}
