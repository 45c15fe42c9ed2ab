using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    /**
     * 开放式优惠统计数据
     */
    public class OpenPromotionSellerStatisticResponse : KSResponse
    {
        /// <summary>
        /// 优惠统计数据
        /// 
        /// @olindex 4
        /// </summary>
        [JsonProperty("data")]
        public StatisticData data { get; set; }
    }
}
