using System;
using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    /// <summary>
    /// A commission produced by a plan for one seller and promoter pair. Type decides how Rate is
    /// read: 0 means Rate is a percentage and 1 means it is an amount. Status is 1 for interested,
    /// 2 for cooperating and 3 for cancelled. PlanId links to DistributePlanView.PlanId. The times
    /// are kept as strings and are not parsed here.
    /// </summary>
    public class DistributePlanCommissionView
    {
        /// <summary>
        /// 分佣方案产出结果id
        /// 
        /// @olindex 1
        /// </summary>
        [JsonProperty("commissionId")]
        public string CommissionId { get; set; }
        /// <summary>
        /// 请求分佣的rt 中 seller
        /// 
        /// @olindex 2
        /// </summary>
        [JsonProperty("sellerId")]
        public string SellerId { get; set; }
        /// <summary>
        /// 请求分佣的rt 中 owner
        /// 
        /// @olindex 3
        /// </summary>
        [JsonProperty("promoterId")]
        public string PromoterId { get; set; }
        /// <summary>
        /// 类型 0 比例 1 金额
        /// 
        /// @olindex 4
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }
        /// <summary>
        /// 分佣金额 或 佣金比例
        /// 
        /// @olindex 5
        /// </summary>
        [JsonProperty("rate")]
        public int Rate { get; set; }
        /// <summary>
        /// 1:有意向 2:已合作 3:已取消
        /// 
        /// @olindex 6
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }
        /// <summary>
        /// 关联的 方案 k.dis.plan.get 方法的 plan_id
        /// 
        /// @olindex 7
        /// </summary>
        [JsonProperty("planId")]
        public string PlanId { get; set; }
        /// <summary>
        /// 创建时间
        /// 
        /// @olindex 8
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// 
        /// @olindex 9
        /// </summary>
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }
    }
}
