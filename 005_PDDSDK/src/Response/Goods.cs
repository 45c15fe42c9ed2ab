using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// 商品模板：两件优惠规则
    /// </summary>
    public class TwoPiecesDiscountRule
    {
        /// <summary>
        /// 是否必须设置两件优惠
        /// </summary>
        [JsonProperty("if_must_two_pieces_discount")]
        public string if_must_two_pieces_discount { get; set; }

        /// <summary>
        /// 两件优惠最高值
        /// </summary>
        [JsonProperty("max_two_pieces_discount")]
        public string max_two_pieces_discount { get; set; }

        /// <summary>
        /// 两件优惠最低值
        /// </summary>
        [JsonProperty("min_two_pieces_discount")]
        public string min_two_pieces_discount { get; set; }

        /// <summary>
        /// 两件优惠推荐值
        /// </summary>
        [JsonProperty("recommend_two_pieces_discount")]
        public string recommend_two_pieces_discount { get; set; }
    }

    /// <summary>
    /// 商品模板：属性规则
    /// </summary>
    public class GoodsPropertiesRule
    {
        /// <summary>
        /// 最大规格数
        /// </summary>
        [JsonProperty("input_max_spec_num")]
        public int input_max_spec_num { get; set; }

        /// <summary>
        /// 是否选择全部符合条件的规格
        /// </summary>
        [JsonProperty("choose_all_qualify_spec")]
        public string choose_all_qualify_spec { get; set; }

        /// <summary>
        /// 属性集合
        /// </summary>
        [JsonProperty("properties")]
        public IList<GoodsProperty> properties { get; set; }
    }

    /// <summary>
    /// 商品模板：属性
    /// </summary>
    public class GoodsProperty
    {
        /// <summary>
        /// 是否销售属性
        /// </summary>
        [JsonProperty("is_sale")]
        public string is_sale { get; set; }

        /// <summary>
        /// 是否重要属性
        /// </summary>
        [JsonProperty("is_important")]
        public string is_important { get; set; }

        /// <summary>
        /// 是否SKU属性
        /// </summary>
        [JsonProperty("is_sku")]
        public string is_sku { get; set; }

        /// <summary>
        /// 数值精度
        /// </summary>
        [JsonProperty("value_precision")]
        public string value_precision { get; set; }

        /// <summary>
        /// 最大输入数量
        /// </summary>
        [JsonProperty("input_max_num")]
        public string input_max_num { get; set; }

        /// <summary>
        /// 是否必填
        /// </summary>
        [JsonProperty("required")]
        public string required { get; set; }

        /// <summary>
        /// 必填规则类型
        /// </summary>
        [JsonProperty("required_rule_type")]
        public string required_rule_type { get; set; }

        /// <summary>
        /// 最大可选数量
        /// </summary>
        [JsonProperty("choose_max_num")]
        public string choose_max_num { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        [JsonProperty("min_value")]
        public string min_value { get; set; }

        /// <summary>
        /// 是否可备注
        /// </summary>
        [JsonProperty("can_note")]
        public string can_note { get; set; }

        /// <summary>
        /// 引用属性id
        /// </summary>
        [JsonProperty("ref_pid")]
        public string ref_pid { get; set; }

        /// <summary>
        /// 属性名称
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        [JsonProperty("max_value")]
        public string max_value { get; set; }

        /// <summary>
        /// 父规格id
        /// </summary>
        [JsonProperty("parent_spec_id")]
        public long parent_spec_id { get; set; }

        /// <summary>
        /// 属性值类型
        /// </summary>
        [JsonProperty("property_value_type")]
        public string property_value_type { get; set; }

        /// <summary>
        /// 可选值
        /// </summary>
        [JsonProperty("values")]
        public IList<PropertyValue> values { get; set; }

        /// <summary>
        /// 数值单位
        /// </summary>
        [JsonProperty("value_unit")]
        public IList<string> value_unit { get; set; }

        /// <summary>
        /// 显示条件
        /// </summary>
        [JsonProperty("show_condition")]
        public IList<Condition> show_condition { get; set; }
    }

    /// <summary>
    /// 商品模板：属性显示条件
    /// </summary>
    public class Condition
    {
        /// <summary>
        /// 父属性id
        /// </summary>
        [JsonProperty("parent_ref_pid")]
        public string parent_ref_pid { get; set; }

        /// <summary>
        /// 父属性选项的value id list
        /// </summary>
        [JsonProperty("parent_vids")]
        public IList<string> parent_vids { get; set; }
    }

    /// <summary>
    /// 商品模板：服务规则
    /// </summary>
    public class GoodsServiceRule
    {
        /// <summary>
        /// 按商品类型的服务规则
        /// </summary>
        [JsonProperty("goods_service_rule_map")]
        public Dictionary<int, GoodsServiceRuleValue> GoodsServiceRuleMap { get; set; }

        /// <summary>
        /// 商品类型列表
        /// </summary>
        [JsonProperty("goods_type_list")]
        public int[] GoodsTypeList { get; set; }
    }

    /// <summary>
    /// 商品模板：服务规则值
    /// </summary>
    public class GoodsServiceRuleValue
    {
        /// <summary>
        /// 坏损包赔规则
        /// </summary>
        [JsonProperty("bad_claim_rule")]
        public int BadClaimRule { get; set; }

        /// <summary>
        /// 是否可选择发货方式
        /// </summary>
        [JsonProperty("can_select_delivery_type")]
        public bool CanSelectDeliveryType { get; set; }

        /// <summary>
        /// 当日发货规则
        /// </summary>
        [JsonProperty("delivery_one_day_rule")]
        public int DeliveryOneDayRule { get; set; }

        /// <summary>
        /// folt规则
        /// </summary>
        [JsonProperty("folt_rule")]
        public int FoltRule { get; set; }

        /// <summary>
        /// 短斤缺两理赔规则
        /// </summary>
        [JsonProperty("lack_of_weight_claim_rule")]
        public int LackOfWeightClaimRule { get; set; }

        /// <summary>
        /// 全国联保规则
        /// </summary>
        [JsonProperty("quan_guo_lian_bao_rule")]
        public int QuanGuoLianBaoRule { get; set; }

        /// <summary>
        /// 退货规则
        /// </summary>
        [JsonProperty("refundable_rule")]
        public int RefundableRule { get; set; }

        /// <summary>
        /// 发货时限列表（秒）
        /// </summary>
        [JsonProperty("shipment_limit_second_list")]
        public int[] ShipmentLimitSecondList { get; set; }

        /// <summary>
        /// 只换不修规则
        /// </summary>
        [JsonProperty("zhi_huan_bu_xiu_rule")]
        public int ZhiHuanBuXiuRule { get; set; }

        /// <summary>
        /// 隐私发货规则
        /// </summary>
        [JsonProperty("privacy_delivery_rule")]
        public int PrivacyDeliveryRule { get; set; }

        /// <summary>
        /// 是否需要上传包裹面单
        /// </summary>
        [JsonProperty("need_upload_package_label")]
        public string need_upload_package_label { get; set; }

        /// <summary>
        /// 是否必须上传包裹面单
        /// </summary>
        [JsonProperty("need_upload_package_label_required")]
        public string need_upload_package_label_required { get; set; }
    }
}
