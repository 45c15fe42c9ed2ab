/*
 * Maps the JSON flag array onto a list of string codes for an order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace KSSDK.Response
{
    /// <summary>
    /// Flag stays null when the reply omits the field.
    /// </summary>
    public class OrderFlagCodeResponse
    {
        /// <summary>
        /// 发货信息标识码(标识商品是否发货以及发货次数)
        /// </summary>
        [JsonProperty("flag")]
        public IList<string> Flag { get; set; }
    }
}
