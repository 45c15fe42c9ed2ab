using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 商品Sku
    /// </summary>
    public class PddGoodResponseSkus
    {
        /// <summary>
        /// sku规格
        /// </summary>
        [JsonPropertyAttribute("spec")]
        public IList<PddGoodResponseSpec> spec { get; set; }

        /// <summary>
        /// sku ID
        /// </summary>
        [JsonPropertyAttribute("sku_id")]
        public string sku_id { get; set; }

        /// <summary>
        /// sku总数量
        /// </summary>
        [JsonPropertyAttribute("quantity")]
        public string quantity { get; set; }

        /// <summary>
        /// 商家在创建和编辑商品时传入的 sku 属性，编辑商品时可以携带该参数来明确是对具体哪一个。
        /// 编辑原有 sku 的情况下，该参数必须提供，强烈建议 sku 属性使用 out_sku_sn 字段，外部系统具有唯一性。
        /// 且唯一性要在一对多（一个店铺绑定多个客户ID)的情况下具有全局唯一性, 若老sku没有out_sku_sn,需要业务自行补齐, 若是新创建sku, 不传入out_sku_sn, sku默认传与outer_goods_id一样
        /// </summary>
        [JsonPropertyAttribute("out_sku_sn")]
        public string out_sku_sn { get; set; }

        /// <summary>
        /// 商家传入的outer_goods_id，商品编辑时，可以携带该参数来明确是对具体哪一个 2019-3-5实行一方商品 outer_goods_id不可编辑，参数无效
        /// </summary>
        [JsonPropertyAttribute("outer_goods_id")]
        public string outer_goods_id { get; set; }

        /// <summary>
        /// 商品是否在线0-否 ，1-是 2019-3-5 实行一方商品 寄售功能下线该参数无效
        /// 实物商品、虚拟卡券、拆手拼团 商品指 is_onsale 默认为 1
        /// 如果你希望更新此商品在售卖状态，可以在该项设置，商家在创建商品和编辑商品都可以修改
        /// </summary>
        [JsonPropertyAttribute("is_onsale")]
        public string is_onsale { get; set; }

        /// <summary>
        /// 预留数量
        /// </summary>
        [JsonPropertyAttribute("reserve_quantity")]
        public string reserve_quantity { get; set; }

        /// <summary>
        /// 多件折扣列表
        /// </summary>
        [JsonPropertyAttribute("multi_price")]
        public string multi_price { get; set; }

        /// <summary>
        /// 缩略图url
        /// </summary>
        [JsonPropertyAttribute("thumb_url")]
        public string thumb_url { get; set; }

        /// <summary>
        /// 商品尺寸长度
        /// </summary>
        [JsonPropertyAttribute("length")]
        public string length { get; set; }
        /// <summary>
        /// 限量
        /// </summary>
        [JsonPropertyAttribute("limit_quantity")]
        public string limit_quantity { get; set; }
        /// <summary>
        /// 外部sku ID
        /// </summary>
        [JsonPropertyAttribute("out_source_sku_id")]
        public string out_source_sku_id { get; set; }

        /// <summary>
        /// 商品sku预售天数
        /// </summary>
        [JsonPropertyAttribute("sku_pre_sale_time")]
        public string sku_pre_sale_time { get; set; }

        /// <summary>
        /// 商品重量
        /// </summary>
        [JsonPropertyAttribute("weight")]
        public string weight { get; set; }

        /// <summary>
        /// 商品价格，单位为分
        /// </summary>
        [JsonPropertyAttribute("price")]
        public string price { get; set; }

        /// <summary>
        /// spec_id 合并字符串,用于本地查询
        /// </summary>
        public string spec_id_list { get; set; }

        /// <summary>
        /// sku属性列表
        /// </summary>
        [JsonPropertyAttribute("sku_property_list")]
        public IList<sku_property> sku_properties { get; set; }
    }

    /// <summary>
    /// spec规格属性
    /// </summary>
    public class sku_property
    {
        /// <summary>
        /// pid 和 vid（商品上传接口获取）
        /// </summary>
        [JsonPropertyAttribute("vid")]
        public string vid { get; set; }

        /// <summary>
        /// 参考属性pid和vid 属性列表
        /// </summary>
        [JsonPropertyAttribute("ref_pid")]
        public string ref_pid { get; set; }

        /// <summary>
        /// 属性值单位
        /// </summary>
        [JsonPropertyAttribute("punit")]
        public string punit { get; set; }

        /// <summary>
        /// 规格名
        /// </summary>
        [JsonPropertyAttribute("value")]
        public string value { get; set; }
    }
    /// <summary>
    /// 规格
    /// </summary>
    public class PddGoodResponseSpec
    {
        /// <summary>
        /// 父规格ID
        /// </summary>
        [JsonPropertyAttribute("parent_id")]
        public string parent_id { get; set; }

        /// <summary>
        /// 父规格名称
        /// </summary>
        [JsonPropertyAttribute("parent_name")]
        public string parent_name { get; set; }

        /// <summary>
        /// 规格分组ID
        /// </summary>
        [JsonPropertyAttribute("spec_id")]
        public string spec_id { get; set; }

        /// <summary>
        /// 规格名
        /// </summary>
        [JsonPropertyAttribute("spec_name")]
        public string spec_name { get; set; }
    }
}
