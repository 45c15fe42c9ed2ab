using Newtonsoft.Json;
using System.Collections.Generic;

namespace Common.EldaniaUserUtil.response
{
    /// <summary>
    /// 店铺在用户服务器上的订购记录
    /// </summary>
    public class EldaniaPddOrderListGetResponse : UserResponse
    {
        [JsonProperty("orderList")]
        public List<PddOrderInfoData> OrderList { get; set; }
    }
}
