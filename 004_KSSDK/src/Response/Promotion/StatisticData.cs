/*
 * Pairs one StatisticItemData total for the period ("sumStatic") with a per-day list
 * ("statisticItem"). The total and each daily entry share the same item shape.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class StatisticData
    {
        /// <summary>
        /// 周期内统统计数据（请参见 “统计项说明” ）
        /// </summary>
        [JsonProperty("sumStatic")]
        public StatisticItemData sumStatic { get; set; }
        /// <summary>
        /// 按天的统计数据（ “统计项说明” ）
        /// </summary>
        [JsonProperty("statisticItem")]
        public IList<StatisticItemData> statisticItem { get; set; }
    }
}
