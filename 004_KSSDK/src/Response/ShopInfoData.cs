/*
 * Plain data holder for a shop's name and numeric type, mapped from the JSON keys shopName and
 * shopType.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class ShopInfoData
    {
        /// <summary>
        /// 小店名称
        /// </summary>
        [JsonProperty("shopName")]
        public string ShopName { get; set; }

        /// <summary>
        /// 小店类型
        /// </summary>
        [JsonProperty("shopType")]
        public int ShopType { get; set; }
    }
}
