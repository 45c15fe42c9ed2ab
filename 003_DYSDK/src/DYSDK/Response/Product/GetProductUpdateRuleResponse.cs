using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// 查询商家某个商品的售后服务修改规则
    /// https://op.jinritemai.com/docs/api-docs/6/1683
    /// </summary>
    public class GetProductUpdateRuleResponse : DYResponse
    {
        /// <summary>
        /// data
        /// </summary>
        [JsonProperty("data")]
        public GetProductUpdateRuleData Data { get; set; }
    }

    /// <summary>
    /// Body of the "data" object. Only the fulfillment rule is mapped here; any other key in the
    /// reply is ignored by Newtonsoft.Json's default settings, and a reply without
    /// "fulfillment_rule" leaves the property null, so callers should check it before reading any
    /// of the six rule kinds below. Each rule kind is likewise a separate nullable object, and a
    /// product may return only some of them. Flags such as support and need_audit are declared as
    /// strings, not booleans, so a value like "true" must be compared as text, and the day counts
    /// and delays need parsing before arithmetic. The delay option lists are IList of int and stay
    /// null when the key is absent, which is different from an empty list.
    /// </summary>
    public class GetProductUpdateRuleData
    {
        /// <summary>
        /// 履约规则
        /// </summary>
        [JsonProperty("fulfillment_rule")]
        public FulfillmentRule FulfillmentRule { get; set; }
    }

    /// <summary>
    /// 履约规则
    /// </summary>
    public class FulfillmentRule
    {
        /// <summary>
        /// 现货发货规则
        /// </summary>
        [JsonProperty("normal_rule")]
        public NormalRule normal_rule { get; set; }

        /// <summary>
        /// step发货规则
        /// </summary>
        [JsonProperty("step_rule")]
        public StepRule step_rule { get; set; }

        /// <summary>
        /// 按商品预售规则
        /// </summary>
        [JsonProperty("product_presell_rule")]
        public ProductPresellRule product_presell_rule { get; set; }

        /// <summary>
        /// 按商品sku预售规则
        /// </summary>
        [JsonProperty("sku_presell_rule")]
        public SkuPresellRule sku_presell_rule { get; set; }

        /// <summary>
        /// 按商品sku定时预售规则
        /// </summary>
        [JsonProperty("time_sku_presell_with_normal_rule")]
        public TimeSkuPresellWithNormalRule time_sku_presell_with_normal_rule { get; set; }

        /// <summary>
        /// 纯定时预售规则
        /// </summary>
        [JsonProperty("time_sku_pure_presell_rule")]
        public TimeSkuPurePresellRule time_sku_pure_presell_rule { get; set; }
    }

    /// <summary>
    /// 现货发货规则
    /// </summary>
    public class NormalRule
    {
        /// <summary>
        /// 是否支持现货下单
        /// </summary>
        [JsonProperty("support")]
        public string support { get; set; }

        /// <summary>
        /// 可售定时发货选项
        /// </summary>
        [JsonProperty("delay_options")]
        public IList<int> delay_options { get; set; }

        /// <summary>
        /// 是否支持配置所有可售定时发货选项
        /// </summary>
        [JsonProperty("is_special_delay_option")]
        public string is_special_delay_option { get; set; }
    }

    /// <summary>
    /// step发货规则
    /// </summary>
    public class StepRule
    {
        /// <summary>
        /// 是否支持step下单
        /// </summary>
        [JsonProperty("support")]
        public string support { get; set; }

        /// <summary>
        /// 可售定时发货选项
        /// </summary>
        [JsonProperty("delay_options")]
        public IList<int> delay_options { get; set; }

        /// <summary>
        /// 是否支持配置所有可售定时发货选项
        /// </summary>
        [JsonProperty("is_special_delay_option")]
        public string is_special_delay_option { get; set; }

        /// <summary>
        /// step 可选最小发货时间
        /// </summary>
        [JsonProperty("step_min_delay")]
        public string step_min_delay { get; set; }

        /// <summary>
        /// step 可选最大发货时间
        /// </summary>
        [JsonProperty("step_max_delay")]
        public string step_max_delay { get; set; }
    }

    /// <summary>
    /// Presale rule applied to the whole product. The two support flags decide whether each
    /// delivery mode is allowed, and the matching config object holds its limits:
    /// delivery_after_pay_config for shipping after payment and delivery_after_presell_config for
    /// shipping once presale ends. Read a config only when its flag allows that mode, since either
    /// object may be null. The minimum presale price is also carried as a string.
    /// </summary>
    public class ProductPresellRule
    {
        /// <summary>
        /// 是否支持预售
        /// </summary>
        [JsonProperty("support")]
        public string support { get; set; }

        /// <summary>
        /// 预售价格配置
        /// </summary>
        [JsonProperty("min_presell_price")]
        public string min_presell_price { get; set; }

        /// <summary>
        /// 是否支持付款后发货
        /// </summary>
        [JsonProperty("support_delivery_after_pay")]
        public string support_delivery_after_pay { get; set; }

        /// <summary>
        /// 是否支持预售后发货
        /// </summary>
        [JsonProperty("support_delivery_after_presell")]
        public string support_delivery_after_presell { get; set; }

        /// <summary>
        /// 付款后发货配置
        /// </summary>
        [JsonProperty("delivery_after_pay_config")]
        public DeliveryAfterPayConfig delivery_after_pay_config { get; set; }

        /// <summary>
        /// 结束预售后发货配置
        /// </summary>
        [JsonProperty("delivery_after_presell_config")]
        public DeliveryAfterPresellConfig delivery_after_presell_config { get; set; }
    }

    /// <summary>
    /// 付款后发货配置
    /// </summary>
    public class DeliveryAfterPayConfig
    {
        /// <summary>
        /// 最小发货时间
        /// </summary>
        [JsonProperty("min_delivery_days")]
        public string min_delivery_days { get; set; }

        /// <summary>
        /// 最大发货时间
        /// </summary>
        [JsonProperty("max_delivery_days")]
        public string max_delivery_days { get; set; }

        /// <summary>
        /// 预售开始时间与结束时间的最小间隔
        /// </summary>
        [JsonProperty("max_presell_end_days")]
        public string max_presell_end_days { get; set; }

        /// <summary>
        /// 是否需要审核过程
        /// </summary>
        [JsonProperty("need_audit")]
        public string need_audit { get; set; }
    }
}
