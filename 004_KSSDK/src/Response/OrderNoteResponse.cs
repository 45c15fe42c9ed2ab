using System.Collections.Generic;
using Newtonsoft.Json;
namespace KSSDK.Response
{
    /// <summary>
    /// 订单备注响应
    /// </summary>
    public class OrderNoteResponse
    {
        /// <summary>
        /// 卖家备注
        /// </summary>
        [JsonProperty("sellerNote")]
        public IList<string> SellerNote { get; set; }
    }
}
