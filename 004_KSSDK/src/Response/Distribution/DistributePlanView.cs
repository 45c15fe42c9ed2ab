using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    /// <summary>
    /// A commission plan for one item. PlanType selects the meaning of CommissionRate: 0 means a
    /// ratio and 1 means an amount. PlanStatus 0 means the plan can be bound, while 1 (taken down)
    /// and 2 (deleted) mean it cannot. The times are kept as strings.
    /// </summary>
    public class DistributePlanView
    {
        /// <summary>
        /// 分佣方案id
        /// 
        /// @olindex 1
        /// </summary>
        [JsonProperty("planId")]
        public string PlanId { get; set; }
        /// <summary>
        /// 商品id
        /// 
        /// @olindex 2
        /// </summary>
        [JsonProperty("itemId")]
        public string ItemId { get; set; }
        /// <summary>
        /// 分佣比例 比例计算方式：0.1.. . 100 比例值
        /// 
        /// @olindex 3
        /// </summary>
        [JsonProperty("commissionRate")]
        public int CommissionRate { get; set; }
        /// <summary>
        /// planStatus
        /// 0 正常（可绑定）
        /// 1 已下架（不可绑定）
        /// 2 删除（不可绑定）
        /// @olindex 4
        /// </summary>
        [JsonProperty("planStatus")]
        public int PlanStatus { get; set; }
        /// <summary>
        /// planCommisionRateType
        /// 0 比例
        /// 1 金额
        /// @olindex 5
        /// </summary>
        [JsonProperty("planType")]
        public int PlanType { get; set; }
        /// <summary>
        /// createTime
        /// 
        /// @olindex 6
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// updateTime
        /// 
        /// @olindex 7
        /// </summary>
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }
    }
}
