/*
 * Assembles the platform's "pdd.goods.add" request, which creates a new product. A caller fills
 * the public properties, and the three IPDDRequest members then expose the fixed API name, the
 * fixed HTTP verb and a parameter map built from those properties. Nothing is validated or
 * converted here. Every value except medical_device_confirm is a string sent exactly as the caller
 * set it, so numbers, enum codes, dates and JSON blobs such as skus_list must already be
 * formatted. GetParameters reads the properties at the moment it is called, so changes made
 * between calls show up in the next map.
 */
using System.Collections.Generic;
using PDDSDK.Util;
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    /// <summary>
    /// 商家创建新商品
    /// </summary>
    public class pddGoodsAddRequest : IPDDRequest<PDDSDK.Response.pddGoodsAddResponse>
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goods_name { get; set; }
        /// <summary>
        /// 商品类型，1-实物，2-虚拟，3-卡券
        /// </summary>
        public string goods_type { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string goods_desc { get; set; }
        /// <summary>
        /// 商品目录ID，需要上传最后一级，如本身为3级类目，必填 level3 分类的 cat_id，不填 level1、level2 分类的 cat_id
        /// </summary>
        public string cat_id { get; set; }
        /// <summary>
        /// 微简介，海外购商品此参数变为跨境推荐语（非海外购商品此参数可忽略）
        /// </summary>
        public string tiny_name { get; set; }
        /// <summary>
        /// 原产国，可调用【类目和规格获取】接口，获取国家列表，其中origin_attrId为487的属性中，value_list即为所有的国家，选取其中的id即可
        /// </summary>
        public string country_id { get; set; }
        /// <summary>
        /// 保税仓（将废弃，统一使用customs字段），枚举值： 1-郑州;2-东莞;3-广州;4-宁波;5-上海;6-杭州;7-青岛;8-重庆;9-天津;10-天津-东方国际;11-郑州-EMS;12-义乌;13-鄂州,1178-南沙新港
        /// </summary>
        public string warehouse { get; set; }
        /// <summary>
        /// 口岸，调用【口岸列表查询】接口返回
        /// </summary>
        public string customs { get; set; }
        /// <summary>
        /// 是否海外购商品，（海外购商品关系见Tips）；枚举值：0,非海外购；1,海外直邮；2,保税仓发货
        /// </summary>
        public string is_customs { get; set; }
        /// <summary>
        /// 划线价格，单位为分
        /// </summary>
        public string market_price { get; set; }
        /// <summary>
        /// 预售类型 0非预售，1全款预售，2定金预售（即将废弃1预售及2预售），3到店自提,5尾款商品
        /// </summary>
        public string is_pre_sale { get; set; }
        /// <summary>
        /// 预计发货时间，为空则表示无发货限制；注意：不能超过12月31日
        /// </summary>
        public string pre_sale_time { get; set; }
        /// <summary>
        /// 发货时限：单位秒，支持填0，0代表24h内
        /// </summary>
        public string shipment_limit_second { get; set; }
        /// <summary>
        /// 物流模版ID，调用【运费模板名称查询】，参考接口pdd.logistics.template.get返回
        /// </summary>
        public string cost_template_id { get; set; }
        /// <summary>
        /// 客户数量
        /// </summary>
        public string customer_num { get; set; }
        /// <summary>
        /// 单次限购数量
        /// </summary>
        public string buy_limit { get; set; }
        /// <summary>
        /// 单笔限购
        /// </summary>
        public string order_limit { get; set; }
        /// <summary>
        /// 是否支持7天无理由退货,0-否，1-是
        /// </summary>
        public string is_refundable { get; set; }
        /// <summary>
        /// 是否二手商品：0-全新，1-二手
        /// </summary>
        public string second_hand { get; set; }
        /// <summary>
        /// 是否瑕疵品：0-全新，1-瑕疵
        /// </summary>
        public string is_folt { get; set; }
        /// <summary>
        /// 面料材质 具体枚举值参考jinx.mms.cats.get接口返回
        /// </summary>
        public string fabric { get; set; }
        /// <summary>
        /// 面料成分 格式举例：100%棉 25%棉 75%涤纶等 具体取值参考 https://mms.pinduoduo.com/parentmerchant/rules/rulesInfo?noRedirect=true&type=66&source=pm&id=21562&subID=297362
        /// </summary>
        public string fabric_content { get; set; }
        /// <summary>
        /// 温馨提示  废弃
        /// </summary>
        public string warm_tips { get; set; }
        /// <summary>
        /// 保质期
        /// </summary>
        public string shelf_life { get; set; }
        /// <summary>
        /// 开始生产日期，填写格式如2020-06-10
        /// </summary>
        public string start_production_date { get; set; }
        /// <summary>
        /// 结束生产日期，填写格式如2020-06-11
        /// </summary>
        public string end_production_date { get; set; }
        /// <summary>
        /// 生产许可，填写格式如12312456789
        /// </summary>
        public string production_license { get; set; }
        /// <summary>
        /// 生产标准号，填写格式如111111！！！33%11%aaa企业
        /// </summary>
        public string production_standard_number { get; set; }
        /// <summary>
        /// sku规格对象列表，json数据格式需符合后文sku对象定义
        /// </summary>
        public string skus_list { get; set; }
        /// <summary>
        /// 外部商品编码
        /// </summary>
        public string outer_goods_id { get; set; }
        /// <summary>
        /// 超清图列表，具体说明：主图尺寸800*800，折扣热销图、轮播图必须800*800，时长20-30s，尺寸720*1280，分辨率2048x2160，mp4（参考mms发布SOP https://mms.pinduoduo.com/pddFile/files/9621033_10000_1568590141368_j12gk714RN.pdf 规则编码5015）
        /// </summary>
        public string hd_thumb_url { get; set; }
        /// <summary>
        /// 缩略图列表，具体说明：主图尺寸800*800，折扣热销图、轮播图必须800*800，时长20-30s，尺寸720*1280，分辨率2048x2160，mp4（参考mms发布SOP https://mms.pinduoduo.com/pddFile/files/9621033_10000_1568590141368_j12gk714RN.pdf 规则编码5015）
        /// </summary>
        public string thumb_url { get; set; }
        /// <summary>
        /// 轮播图列表，具体说明：主图尺寸800*800，折扣热销图、轮播图必须800*800，时长20-30s，尺寸720*1280，分辨率2048x2160，mp4（参考mms发布SOP https://mms.pinduoduo.com/pddFile/files/9621033_10000_1568590141368_j12gk714RN.pdf 规则编码5015）
        /// </summary>
        public string image_url { get; set; }
        /// <summary>
        /// 轮播图url列表
        /// </summary>
        public string carousel_gallery { get; set; }
        /// <summary>
        /// 商品详情图列表
        /// </summary>
        public string detail_gallery { get; set; }
        /// <summary>
        /// 要开票的时候传 2 
        /// </summary>
        public string invoice_status { get; set; }
        /// <summary>
        /// 类目属性Id及其值列表
        /// </summary>
        public string goods_properties { get; set; }
        /// <summary>
        /// 是否全国联保(1：是 )
        /// </summary>
        public string quanguolianbao { get; set; }
        /// <summary>
        /// 免费换新服务  并非所有的商品都需要参加，若非必须参加，传0
        /// </summary>
        public string zhihuanbuxiu { get; set; }
        /// <summary>
        /// 海外购商品类型 0-保税仓发货、1-海外直邮，海外商品必填
        /// </summary>
        public string oversea_goods { get; set; }
        /// <summary>
        /// 轮播图视频ID 需要先调用pdd.cloud.video.upload.apply上传获得视频参数，见示例
        /// </summary>
        public string carousel_video { get; set; }
        /// <summary>
        /// 发货地，只有海外购的发货地是3，其余商品不传此参数默认大陆地区发货，可参照后文海外购商品说明
        /// </summary>
        public string origin_country_id { get; set; }
        /// <summary>
        /// 快递包装类型(1:纸箱 4：售后服务页打印的派单标签 13: 气泡袋 14: 简易快递袋 2: 无需包装盒 12: 其他包装盒)
        /// </summary>
        public string delivery_type { get; set; }
        /// <summary>
        /// 是否支持烂果包赔（0：不支持；1：支持）
        /// </summary>
        public string bad_fruit_claim { get; set; }
        /// <summary>
        /// 电子产品属性，须按照类目要求输入属性值，格式如下：[{"template_pid":1001,"pid":528816587,"ref_pid":1553849614,"value":"苹果"}]
        /// </summary>
        public string elec_goods_attributes { get; set; }
        /// <summary>
        /// 视频url，分辨率2048*2160（16:9）, mp4格式
        /// </summary>
        public string carousel_video_url { get; set; }
        /// <summary>
        /// 当日达，1-支持当日达服务 0-不支持当日达服务
        /// </summary>
        public string delivery_one_day { get; set; }
        /// <summary>
        /// 商品贸易属性，json格式，具体属性见商品贸易属性
        /// </summary>
        public string goods_trade_attr { get; set; }
        /// <summary>
        /// 商品旅行属性，json格式，具体属性见商品旅行属性
        /// </summary>
        public string goods_travel_attr { get; set; }
        /// <summary>
        /// 7天无理由退货运费险开关（0：关闭，1：开启）；开启时需确保商家账户余额充足用于扣除运费险费用。
        /// </summary>
        public string lack_of_weight_claim { get; set; }
        /// <summary>
        /// 支持卖家自提（0-不支持，即后续无法取货；1-支持，但是需要先收费，收费规则自己定义）
        /// </summary>
        public string mai_jia_zi_ti { get; set; }
        /// <summary>
        /// 商家侧约定的商品id，可用于幂等
        /// </summary>
        public string out_source_goods_id { get; set; }
        /// <summary>
        /// 外部来源类型，1码上放心
        /// </summary>
        public string out_source_type { get; set; }
        /// <summary>
        /// 国家/地区 免税商品：传"中国"
        /// </summary>
        public string oversea_type { get; set; }
        /// <summary>
        /// 商家安装  （0：不支持，1：支持，2：支持(收费)）
        /// </summary>
        public string shang_men_an_zhuang { get; set; }
        /// <summary>
        /// 尺码表ID  需要先调用【获取尺码规格列表】获取所有的尺码ID
        /// </summary>
        public string size_spec_id { get; set; }
        /// <summary>
        /// sku类型  0：纯选项 1:组合选项
        /// </summary>
        public string sku_type { get; set; }
        /// <summary>
        /// 送货安装（0：不支持，1：支持，2：支持(收费)）
        /// </summary>
        public string song_huo_an_zhuang { get; set; }
        /// <summary>
        /// 送货入户（0：不支持，1：支持，2：支持(收费)）
        /// </summary>
        public string song_huo_ru_hu { get; set; }
        /// <summary>
        /// 是否支持团预售，--1：是，0为不支持（传1时，商品必须为全款预售商品）
        /// </summary>
        public string is_group_pre_sale { get; set; }
        /// <summary>
        /// 支持包装后寄送【免拆箱】1：支持 其他为不支持
        /// </summary>
        public string privacy_delivery { get; set; }
        /// <summary>
        /// 订单满N元，减免商品总价X元  格式：n,x
        /// </summary>
        public string two_pieces_discount { get; set; }
        /// <summary>
        /// 商家ID
        /// </summary>
        public string mallid { get; set; }
        /// <summary>
        /// 组合商品的原商品id
        /// </summary>
        public string oldproductId { get; set; }
        /// <summary>
        /// 原商品的商家id
        /// </summary>
        public string oldMallid { get; set; }
        /// <summary>
        /// 支持拼团预售进入售前团 0-不支持  1-支持
        /// </summary>
        public string minus { get; set; }
        /// <summary>
        /// 医疗器械商品证书 最多5张，支持格式: jpg jpeg png bmp
        /// </summary>
        public string medical_device_certificate_gallery { get; set; }
        /// <summary>
        /// 3-此医械商品已取证,2此医械商品未取证,0-非医疗器械商品
        /// </summary>
        public int medical_device_confirm { get; set; }
        /// <summary>
        /// 快递包装标签
        /// </summary>
        public string package_label_gallery { get; set; }

        /// <summary>
        /// Returns the method name that routes this request on the platform side. It ignores every
        /// property, so all instances of this class target the same call.
        /// </summary>
        public string GetApiName()
        {
            return "pdd.goods.add";
        }

        /// <summary>
        /// Reports the HTTP verb for this request. It is constant, like the API name, and is
        /// independent of how many properties are filled in.
        /// </summary>
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// Copies the properties into a new PDDDictionary, each under a key spelled exactly like
        /// its property name. This includes mixed-case names such as oldproductId and oldMallid.
        /// Renaming a property therefore leaves the wire name unchanged, while editing a key string
        /// changes it. A fresh map is built on every call, so a caller may alter the returned
        /// dictionary without touching this request or later calls.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            // The PDDDictionary type supplies an Add overload that accepts an object value, and
            // the medical_device_confirm entry below depends on it. Every other entry passes a
            // string.
            var parameters = new PDDDictionary();
            // Each key is added exactly once. Adding a new property means adding one line with a
            // key not already used here; a repeated key line would try to insert a key the map
            // already holds.
            parameters.Add("goods_name", this.goods_name);
            parameters.Add("goods_type", this.goods_type);
            parameters.Add("goods_desc", this.goods_desc);
            parameters.Add("cat_id", this.cat_id);
            parameters.Add("tiny_name", this.tiny_name);
            parameters.Add("country_id", this.country_id);
            // warehouse is still copied next to customs even though its doc says customs replaces
            // it. If both are set, both keys land in the map and nothing here reconciles them.
            parameters.Add("warehouse", this.warehouse);
            parameters.Add("customs", this.customs);
            parameters.Add("is_customs", this.is_customs);
            // The price is in fen, so 19.90 yuan must be passed as "1990". The string goes out as
            // given, and a value with a decimal point is not rescaled.
            parameters.Add("market_price", this.market_price);
            parameters.Add("is_pre_sale", this.is_pre_sale);
            parameters.Add("pre_sale_time", this.pre_sale_time);
            // The value is in seconds, so a 48-hour limit is "172800" (48 × 3600), while "0" means
            // within 24 hours according to the property doc.
            parameters.Add("shipment_limit_second", this.shipment_limit_second);
            parameters.Add("cost_template_id", this.cost_template_id);
            parameters.Add("customer_num", this.customer_num);
            parameters.Add("buy_limit", this.buy_limit);
            parameters.Add("order_limit", this.order_limit);
            parameters.Add("is_refundable", this.is_refundable);
            parameters.Add("second_hand", this.second_hand);
            parameters.Add("is_folt", this.is_folt);
            parameters.Add("fabric", this.fabric);
            parameters.Add("fabric_content", this.fabric_content);
            // warm_tips is documented as retired but is still copied like any other property.
            parameters.Add("warm_tips", this.warm_tips);
            parameters.Add("shelf_life", this.shelf_life);
            // The production dates are plain strings in the year-month-day form shown in the
            // property docs. A DateTime must be formatted by the caller because no parsing or
            // formatting happens here.
            parameters.Add("start_production_date", this.start_production_date);
            parameters.Add("end_production_date", this.end_production_date);
            parameters.Add("production_license", this.production_license);
            parameters.Add("production_standard_number", this.production_standard_number);
            // skus_list is sent as raw text. The caller must serialize the SKU array to JSON
            // beforehand because this method performs no serialization.
            parameters.Add("skus_list", this.skus_list);
            parameters.Add("outer_goods_id", this.outer_goods_id);
            // hd_thumb_url, thumb_url, image_url, carousel_gallery and detail_gallery each
            // describe a list of images but are single strings. The caller must encode each list
            // into one string before setting it.
            parameters.Add("hd_thumb_url", this.hd_thumb_url);
            parameters.Add("thumb_url", this.thumb_url);
            parameters.Add("image_url", this.image_url);
            parameters.Add("carousel_gallery", this.carousel_gallery);
            parameters.Add("detail_gallery", this.detail_gallery);
            parameters.Add("invoice_status", this.invoice_status);
            parameters.Add("goods_properties", this.goods_properties);
            parameters.Add("quanguolianbao", this.quanguolianbao);
            parameters.Add("zhihuanbuxiu", this.zhihuanbuxiu);
            parameters.Add("oversea_goods", this.oversea_goods);
            parameters.Add("carousel_video", this.carousel_video);
            parameters.Add("origin_country_id", this.origin_country_id);
            parameters.Add("delivery_type", this.delivery_type);
            parameters.Add("bad_fruit_claim", this.bad_fruit_claim);
            // elec_goods_attributes, and goods_trade_attr and goods_travel_attr a few lines below,
            // also carry caller-built JSON text, such as the array of template_pid, pid, ref_pid
            // and value objects shown in the property doc.
            parameters.Add("elec_goods_attributes", this.elec_goods_attributes);
            parameters.Add("carousel_video_url", this.carousel_video_url);
            parameters.Add("delivery_one_day", this.delivery_one_day);
            parameters.Add("goods_trade_attr", this.goods_trade_attr);
            parameters.Add("goods_travel_attr", this.goods_travel_attr);
            parameters.Add("lack_of_weight_claim", this.lack_of_weight_claim);
            parameters.Add("mai_jia_zi_ti", this.mai_jia_zi_ti);
            // out_source_goods_id is the merchant-side id that the property doc ties to idempotent
            // submission, so reusing one value across retries is the caller's responsibility.
            parameters.Add("out_source_goods_id", this.out_source_goods_id);
            parameters.Add("out_source_type", this.out_source_type);
            parameters.Add("oversea_type", this.oversea_type);
            parameters.Add("shang_men_an_zhuang", this.shang_men_an_zhuang);
            parameters.Add("size_spec_id", this.size_spec_id);
            parameters.Add("sku_type", this.sku_type);
            parameters.Add("song_huo_an_zhuang", this.song_huo_an_zhuang);
            parameters.Add("song_huo_ru_hu", this.song_huo_ru_hu);
            parameters.Add("is_group_pre_sale", this.is_group_pre_sale);
            // two_pieces_discount packs two numbers into one "n,x" string. For "100,10" the caller
            // asks for 10 off orders reaching 100. The pair is neither split nor checked here, so
            // a missing comma passes through unchanged.
            parameters.Add("two_pieces_discount", this.two_pieces_discount);
            parameters.Add("privacy_delivery", this.privacy_delivery);
            // This gallery holds the certificate images and pairs with the confirmation code on
            // the next line, which records whether the device has a certificate.
            parameters.Add("medical_device_certificate_gallery", this.medical_device_certificate_gallery);
            // medical_device_confirm is the only int property, so it can never be null. An
            // instance that never sets it sends 0, which its doc reads as a non-medical-device
            // product. The cast to object selects the PDDDictionary overload that takes an object,
            // so the number is turned into a value there rather than in this method.
            parameters.Add("medical_device_confirm", (object)this.medical_device_confirm);
            // mallid, oldproductId and oldMallid are added after the medical fields, so the key
            // order here differs from the declaration order. Lookups in the map go by key, so that
            // order does not affect finding a value.
            parameters.Add("mallid", this.mallid);
            parameters.Add("oldproductId", this.oldproductId);
            parameters.Add("oldMallid", this.oldMallid);
            parameters.Add("minus", this.minus);
            // package_label_gallery is the last entry, and it completes the full property list;
            // each declared property has exactly one line in this method.
            parameters.Add("package_label_gallery", this.package_label_gallery);
            // Returns the map typed as IDictionary, so callers see only the standard dictionary
            // members and not the extra PDDDictionary overloads.
            return parameters;
        }

    }
}
