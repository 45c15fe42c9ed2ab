/*
 * Holds one product's detail record as Newtonsoft.Json maps it from a JSON object, with each
 * property bound through JsonProperty to the snake_case key of the same spelling. There is no
 * logic: data goes from the JSON text into these setters during deserialization and out through
 * the getters to the caller. Keys missing from the payload leave a property at its default, so int
 * fields such as status, pay_type or limit_per_buyer read 0, is_sub_product reads false, and
 * strings, arrays, lists and nested objects read null. Callers must therefore check for null
 * before iterating pic, spec_pics, spec_prices, specs or quality_list, or reading logistics_info.
 * For pay_type, an absent key yields 0, which matches the documented default. Many values that
 * look numeric, such as product_id, market_price, discount_price, weight_value, create_time and
 * update_time, are typed as string, so any arithmetic or date handling needs explicit parsing by
 * the caller.
 */
namespace DYSDK.Response.Product
{
    /// <summary>
    /// 商品详情数据
    /// </summary>
    public class ProductDetailData
    {
        /// <summary>
        /// 商品id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_id")]
        public string product_id { get; set; }

        /// <summary>
        /// 商品id str
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_id_str")]
        public string product_id_str { get; set; }

        /// <summary>
        /// 商品外部id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("out_product_id")]
        public string out_product_id { get; set; }

        /// <summary>
        /// 第三方商家商品唯一id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("outer_product_id")]
        public string outer_product_id { get; set; }

        /// <summary>
        /// 店铺id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("open_user_id")]
        public string open_user_id { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string name { get; set; }

        /// <summary>
        /// 商品描述
        /// </summary>
        [Newtonsoft.Json.JsonProperty("description")]
        public string description { get; set; }

        /// <summary>
        /// 发货方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty("delivery_method")]
        public string delivery_method { get; set; }

        /// <summary>
        /// 商品类目
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cdf_category")]
        public string cdf_category { get; set; }

        /// <summary>
        /// 商品状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public int status { get; set; }

        /// <summary>
        /// 商品规格id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("spec_id")]
        public string spec_id { get; set; }

        /// <summary>
        /// 商品审核状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("check_status")]
        public int check_status { get; set; }

        /// <summary>
        /// 商品联系方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mobile")]
        public string mobile { get; set; }

        /// <summary>
        /// 商品品牌id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("brand_id")]
        public string brand_id { get; set; }

        /// <summary>
        /// 是否母子商品
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_sub_product")]
        public bool is_sub_product { get; set; }

        /// <summary>
        /// 该商品在抖音的商品状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("draft_status")]
        public int draft_status { get; set; }

        /// <summary>
        /// Receives the category_detail JSON object as an instance of the category_detail class,
        /// which is separate from the plain string cdf_category. It stays null when the key is
        /// absent or its value is JSON null. C# allows a property to share its type's name, as it
        /// does here. Inside this class the identifier can mean either the property or the type,
        /// and the compiler picks one by context. Keep that in mind before adding code here that
        /// refers to category_detail.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("category_detail")]
        public category_detail category_detail { get; set; }

        /// <summary>
        /// 0在线支付,1货到付款。默认:0
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pay_type")]
        public int pay_type { get; set; }

        /// <summary>
        /// 推荐理由
        /// </summary>
        [Newtonsoft.Json.JsonProperty("recommend_remark")]
        public string recommend_remark { get; set; }

        /// <summary>
        /// 开放平台用户商品额外信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("extra")]
        public string extra { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("create_time")]
        public string create_time { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("update_time")]
        public string update_time { get; set; }

        /// <summary>
        /// 商品主图
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pic")]
        public string[] pic { get; set; }

        /// <summary>
        /// 商品格式化描述
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_format")]
        public string product_format { get; set; }

        /// <summary>
        /// 规格图片
        /// </summary>
        [Newtonsoft.Json.JsonProperty("spec_pics")]
        public System.Collections.Generic.IList<spec_pics> spec_pics { get; set; }

        /// <summary>
        /// 规格价格
        /// </summary>
        [Newtonsoft.Json.JsonProperty("spec_prices")]
        public System.Collections.Generic.IList<spec_prices> spec_prices { get; set; }

        /// <summary>
        /// 规格内容
        /// </summary>
        [Newtonsoft.Json.JsonProperty("specs")]
        public System.Collections.Generic.IList<specs> specs { get; set; }

        /// <summary>
        /// 商品图片
        /// </summary>
        [Newtonsoft.Json.JsonProperty("img")]
        public string img { get; set; }

        /// <summary>
        /// 售卖类型
        /// </summary>
        [Newtonsoft.Json.JsonProperty("presell_type")]
        public int presell_type { get; set; }

        /// <summary>
        /// 每单限购数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty("maximum_per_order")]
        public int maximum_per_order { get; set; }

        /// <summary>
        /// 每用户限购数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty("limit_per_buyer")]
        public int limit_per_buyer { get; set; }

        /// <summary>
        /// 每单起购数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty("minimum_per_order")]
        public int minimum_per_order { get; set; }

        /// <summary>
        /// 商品素材列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty("quality_list")]
        public System.Collections.Generic.IList<quality_list> quality_list { get; set; }

        /// <summary>
        /// 物流信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("logistics_info")]
        public logistics_info logistics_info { get; set; }

        /// <summary>
        /// 售后服务
        /// </summary>
        [Newtonsoft.Json.JsonProperty("after_sale_service")]
        public string after_sale_service { get; set; }

        /// <summary>
        /// 价格中是否含税
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price_has_tax")]
        public int price_has_tax { get; set; }

        /// <summary>
        /// 指定发货天数
        /// </summary>
        [Newtonsoft.Json.JsonProperty("appoint_delivery_day")]
        public int appoint_delivery_day { get; set; }

        /// <summary>
        /// 商品封装规格
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_format_new")]
        public string product_format_new { get; set; }

        /// <summary>
        /// 行业品牌库ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("standard_brand_id")]
        public string standard_brand_id { get; set; }

        /// <summary>
        /// 市场价,单位分
        /// </summary>
        [Newtonsoft.Json.JsonProperty("market_price")]
        public string market_price { get; set; }

        /// <summary>
        /// 折扣价
        /// </summary>
        [Newtonsoft.Json.JsonProperty("discount_price")]
        public string discount_price { get; set; }

        /// <summary>
        /// 重量值
        /// </summary>
        [Newtonsoft.Json.JsonProperty("weight_value")]
        public string weight_value { get; set; }

        /// <summary>
        /// 重量单位
        /// </summary>
        [Newtonsoft.Json.JsonProperty("weight_unit")]
        public string weight_unit { get; set; }

        /// <summary>
        /// 尺寸重量模板id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("size_info_template_id")]
        public string size_info_template_id { get; set; }
    }
}
