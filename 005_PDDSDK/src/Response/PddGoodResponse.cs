/*
 * Holds the product detail returned by the goods detail API, in a form Newtonsoft.Json can fill
 * from the response body. Each JsonProperty attribute binds one property to one JSON key. Nested
 * arrays and objects map to the SKU, property, video, electronic-attribute and overseas classes.
 * Nothing is computed here. A key absent from the JSON leaves its property at the default: null
 * for strings, arrays, lists and objects, and 0 for privacy_delivery.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// 获取商品详情api
    /// </summary>
    public class PddGoodResponse
    {
       
        /// <summary>
        /// Each short Chinese line comment in this class sits below the property it describes, so
        /// the bad fruit compensation note describes bad_fruit_claim, not buy_limit. Almost every
        /// scalar is typed as string, so values the API sends as numbers or booleans arrive as text
        /// and callers must parse them.
        /// </summary>
        [JsonProperty("bad_fruit_claim")]
        public string bad_fruit_claim
        {
            get;set;
        }

        //        坏果包赔
        [JsonProperty("buy_limit")]
        public string buy_limit
        {
            get;set;
        }

        //        限购
        [JsonProperty("carousel_gallery_list")]
        public string[] carousel_gallery_list
        {
            // The array stays null when the key is missing, so check it before reading the first
            // entry as the main image.
            get;set;
        }

        //        商品轮播图（第一张是主图）
        [JsonProperty("cat_id")]
        public string cat_id
        {
            // Identifiers such as cat_id and cost_template_id are held as text, so comparing them
            // with numeric ids needs a conversion first.
            get;set;
        }

        //        后台类目id
        [JsonProperty("cost_template_id")]
        public string cost_template_id
        {
            get;set;
        }

        //        运费模板id
        [JsonProperty("country_id")]
        public string country_id
        {
            get;set;
        }

        //        产地ID
        [JsonProperty("customer_num")]
        public string customer_num
        {
            get;set;
        }

        [JsonProperty("customs")]
        public string customs
        {
            get;set;
        }

        [JsonProperty("delivery_one_day")]
        public string delivery_one_day
        {
            get;set;
        }

        [JsonProperty("detail_gallery_list")]
        public string[] detail_gallery_list
        {
            // The detail images come as a separate array from the carousel images, and either can
            // be null independently.
            get;set;
        }

        //        商品详情图

        [JsonProperty("goods_desc")]
        public string goods_desc
        {
            get;set;
        }

        //        商品详情描述
        [JsonProperty("goods_id")]
        public string goods_id
        {
            get;set;
        }

        //        拼多多商品ID
        [JsonProperty("goods_name")]
        public string goods_name
        {
            get;set;
        }

        //        商品名称
        [JsonProperty("goods_type")]
        public string goods_type
        {
            get;set;
        }

        //        商品类型
        [JsonProperty("image_url")]
        public string image_url
        {
            get;set;
        }

        //        主图url
        [JsonProperty("hd_thumb_url")]
        public string hd_thumb_url
        {
            get;set;
        }

        [JsonProperty("thumb_url")]
        public string thumb_url
        {
            get;set;
        }

        /// <summary>
        /// Because this flag is a string, a JSON boolean arrives as its text form, and callers
        /// compare text rather than a bool.
        /// </summary>
        [JsonProperty("invoice_status")]
        public string invoice_status
        {
            get;set;
        }

        //        是否提供发票。true：是；false：否
        [JsonProperty("is_customs")]
        public string is_customs
        {
            get;set;
        }

        [JsonProperty("is_folt")]
        public string is_folt
        {
            get;set;
        }

        [JsonProperty("is_pre_sale")]
        public string is_pre_sale
        {
            get;set;
        }

        [JsonProperty("is_refundable")]
        public string is_refundable
        {
            get;set;
        }

        [JsonProperty("lack_of_weight_claim")]
        public string lack_of_weight_claim
        {
            get;set;
        }

        //        缺重包赔
        [JsonProperty("mai_jia_zi_ti")]
        public string mai_jia_zi_ti
        {
            get;set;
        }

        //        买家自提
        [JsonProperty("market_price")]
        public string market_price
        {
            get;set;
        }

        //        商品参考价
        [JsonProperty("order_limit")]
        public string order_limit
        {
            get;set;
        }

        //        每笔订单限购
        [JsonProperty("outer_goods_id")]
        public string outer_goods_id
        {
            get;set;
        }

        [JsonProperty("out_source_goods_id")]
        public string out_source_goods_id
        {
            get;set;
        }

        [JsonProperty("out_source_type")]
        public string out_source_type
        {
            get;set;
        }

        [JsonProperty("oversea_type")]
        public string oversea_type
        {
            get;set;
        }

        [JsonProperty("oversea_goods")]
        public oversea_goods oversea_goods
        {
            // The property and its type share the name oversea_goods. The nested JSON object is
            // read into that class and stays null when the key is absent.
            get;set;
        }

        [JsonProperty("pre_sale_time")]
        public string pre_sale_time
        {
            get;set;
        }

        //        预售发货时间
        [JsonProperty("quan_guo_lian_bao")]
        public string quan_guo_lian_bao
        {
            get;set;
        }

        //        全国联保
        [JsonProperty("privacy_delivery")]
        public int privacy_delivery
        {
            // This is the only int scalar here. A missing key leaves 0, but a JSON null cannot be
            // assigned to a non-nullable int, so Newtonsoft.Json throws while deserializing.
            get;set;
        }

        [JsonProperty("second_hand")]
        public string second_hand
        {
            get;set;
        }

        //        个人闲置
        [JsonProperty("shang_men_an_zhuang")]
        public string shang_men_an_zhuang
        {
            get;set;
        }

        //        上门安装
        [JsonProperty("shipment_limit_second")]
        public string shipment_limit_second
        {
            get;set;
        }

        [JsonProperty("size_spec_id")]
        public string size_spec_id
        {
            get;set;
        }

        //        尺码规格ID
        [JsonProperty("skuType")]
        public string skuType
        {
            // Unlike the other keys, this one is camelCase, so the attribute string must keep
            // exactly "skuType" or the value stops binding.
            get;set;
        }

        [JsonProperty("sku_list")]
        public IList<PddGoodResponseSkus> sku_list
        {
            // Newtonsoft.Json fills this interface-typed list with a concrete list of SKU entries,
            // and leaves it null when the response has no sku_list key.
            get;set;
        }

        [JsonProperty("song_huo_an_zhuang")]
        public string song_huo_an_zhuang
        {
            get;set;
        }

        //        送货安装
        [JsonProperty("song_huo_ru_hu")]
        public string song_huo_ru_hu
        {
            get;set;
        }

        //        送货入户
        [JsonProperty("status")]
        public string status
        {
            get;set;
        }

        //        商品状态
        [JsonProperty("tiny_name")]
        public string tiny_name
        {
            get;set;
        }

        [JsonProperty("two_pieces_discount")]
        public string two_pieces_discount
        {
            get;set;
        }

        //        满2件折扣
        [JsonProperty("warehouse")]
        public string warehouse
        {
            get;set;
        }

        [JsonProperty("warm_tips")]
        public string warm_tips
        {
            get;set;
        }

        //        温馨提示
        [JsonProperty("zhi_huan_bu_xiu")]
        public string zhi_huan_bu_xiu
        {
            get;set;
        }

        /// <summary>
		/// 配送方式表现出的方式： 0：全部，1：上门自提，2：送货/送货入户，3：送货安装，4：送货入户安装，5：免物流
		/// </summary>
		[JsonProperty("delivery_type")]
        public string delivery_type
        {
            // The delivery codes are numbers, but the property is a string, so checks must compare
            // against text such as "1" for self pickup.
            get;set;
        }

        /// <summary>
        /// 是否是拼团预售商品；0：否；1：是
        /// </summary>
        [JsonProperty("is_group_pre_sale")]
        public string is_group_pre_sale
        {
            // The 0/1 flag is kept as text, so a group pre-sale item reads as "1" rather than a
            // number or bool.
            get;set;
        }

        /// <summary>
        /// 是否是sku维度预售；0：否；1：是
        /// </summary>
        [JsonProperty("is_sku_pre_sale")]
        public string is_sku_pre_sale
        {
            // Like is_group_pre_sale, this flag reads "1" when pre-sale is set per SKU rather than
            // for the whole item.
            get;set;
        }

        [JsonProperty("goods_property_list")]
        public IList<PddGoodResponseProperty> goods_property_list
        {
            // Each JSON element becomes a PddGoodResponseProperty. The list is null, not empty,
            // when the key is absent.
            get;set;
        }

        [JsonProperty("video_gallery")]
        public IList<PddGoodVideoGallery> video_gallery
        {
            // Video entries deserialize into PddGoodVideoGallery items in the order the API sends
            // them.
            get;set;
        }

        [JsonProperty("elec_goods_attributes")]
        public PddGoodElecGoodsAttributes elec_goods_attributes
        {
            // This is a single nested object rather than a list, so the response carries at most
            // one set of electronic goods attributes.
            get;set;
        }

        [JsonProperty("package_label_gallery_list")]
        public string[] package_label_gallery_list
        {
            // Package label images arrive as plain URL strings, like the other gallery arrays, and
            // the array is null when the key is absent.
            get;set;
        }
    }
}
