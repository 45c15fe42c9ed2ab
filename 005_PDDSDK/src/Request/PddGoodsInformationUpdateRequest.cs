/*
 * Describes one call to the goods-information update API as a plain object: the caller sets the
 * text properties, and the SDK reads the API name, HTTP verb and parameter map through the
 * IPDDRequest members. The generic argument ties this request to
 * pddGoodsInformationUpdateResponse, so whatever sends it can build a response of that type.
 * GetParameters turns every property into a keyed entry, and it can be called at any time after
 * the properties are set. Nothing is checked or converted here, so each value is sent exactly as
 * the caller sets it.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    //
    // 摘要:
    //     拼多多商品信息编辑
    public class pddGoodsInformationUpdateRequest : IPDDRequest<pddGoodsInformationUpdateResponse>
    {
        #region
        /// <summary>
        /// Every property except the last is a string, so numbers, flags, timestamps and structured
        /// data must be formatted as text by the caller. An unset string property stays null, and
        /// that null goes into the parameter map unchanged.
        /// </summary>
        public string goods_id { get; set; }
        public string goods_name { get; set; }
        public string goods_type { get; set; }
        public string goods_desc { get; set; }
        public string cat_id { get; set; }
        public string tiny_name { get; set; }
        public string country_id { get; set; }
        public string warehouse { get; set; }
        public string customs { get; set; }
        public string is_customs { get; set; }
        public string market_price { get; set; }
        public string is_pre_sale { get; set; }
        public string pre_sale_time { get; set; }
        public string shipment_limit_second { get; set; }
        public string cost_template_id { get; set; }
        public string customer_num { get; set; }
        public string buy_limit { get; set; }
        public string order_limit { get; set; }
        public string is_refundable { get; set; }
        public string second_hand { get; set; }
        public string is_folt { get; set; }
        public string fabric { get; set; }
        public string fabric_content { get; set; }
        public string warm_tips { get; set; }
        public string shelf_life { get; set; }
        public string start_production_date { get; set; }
        public string end_production_date { get; set; }
        public string production_license { get; set; }
        public string production_standard_number { get; set; }
        /// <summary>
        /// Passed through as one opaque string. Any list structure must already be serialized by
        /// the caller, because this class never builds or checks it.
        /// </summary>
        public string skus_list { get; set; }
        public string outer_goods_id { get; set; }
        public string hd_thumb_url { get; set; }
        public string thumb_url { get; set; }
        public string image_url { get; set; }
        public string carousel_gallery { get; set; }
        public string detail_gallery { get; set; }
        public string carousel_video { get; set; }
        public string sync_goods_operate { get; set; }
        /// <summary>
        /// Like the other gallery, attribute and list fields, this is copied into the map verbatim
        /// under a key of the same spelling.
        /// </summary>
        public string goods_properties { get; set; }
        public string delivery_type { get; set; }
        public string bad_fruit_claim { get; set; }
        public string carousel_video_url { get; set; }
        public string delivery_one_day { get; set; }
        public string elec_goods_attributes { get; set; }
        public string goods_trade_attr { get; set; }
        public string goods_travel_attr { get; set; }
        public string invoice_status { get; set; }
        public string lack_of_weight_claim { get; set; }
        public string mai_jia_zi_ti { get; set; }
        public string operate_type { get; set; }
        public string origin_country_id { get; set; }
        public string out_source_goods_id { get; set; }
        public string out_source_type { get; set; }
        public string oversea_goods { get; set; }
        public string oversea_type { get; set; }
        public string quan_guo_lian_bao { get; set; }
        public string shang_men_an_zhuang { get; set; }
        public string size_spec_id { get; set; }
        public string sku_type { get; set; }
        public string song_huo_an_zhuang { get; set; }
        public string song_huo_ru_hu { get; set; }
        public string zhi_huan_bu_xiu { get; set; }
        public string is_group_pre_sale { get; set; }
        public string two_pieces_discount { get; set; }
        public string is_sku_pre_sale { get; set; }
        public string package_label_gallery { get; set; }
        public string medical_device_certificate_gallery { get; set; }
        /// <summary>
        /// The only non-string property. As an int it defaults to 0 instead of null, so an entry
        /// with a value is always produced for it, even when the caller never sets it.
        /// </summary>
        public int medical_device_confirm { get; set; }



        #endregion

        /// <summary>
        /// Gives the fixed method name that selects the remote operation. It must stay matched with
        /// the parameter keys below and with the response type named in the interface argument.
        /// </summary>
        public string GetApiName()
        {
            return "pdd.goods.information.update";
        }
        /// <summary>
        /// Tells the sender to use HTTP POST. The parameter map holds many fields and may carry
        /// long text such as the description, which suits a request body.
        /// </summary>
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// 获取所有请求参数
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, string> GetParameters()
        {
            // A new PDDDictionary is built on each call, so the map holds the property values at
            // the moment of the call, and later property changes do not affect a map already
            // returned. The collection initializer calls Add once per pair in the order written.
            // Each key string is the name sent over the wire, so renaming a C# property does not
            // change the key, but editing a key string does.
            return new PDDSDK.PDDDictionary
                {
                        {"goods_id",goods_id},
                        {"goods_name",goods_name},
                        {"goods_type",goods_type},
                        {"goods_desc",goods_desc},
                        {"cat_id",cat_id},
                        {"tiny_name",tiny_name},
                        {"country_id",country_id},
                        {"warehouse",warehouse},
                        {"customs",customs},
                        {"is_customs",is_customs},
                        {"market_price",market_price},
                        {"is_pre_sale",is_pre_sale},
                        {"pre_sale_time",pre_sale_time},
                        {"shipment_limit_second",shipment_limit_second},
                        {"cost_template_id",cost_template_id},
                        {"customer_num",customer_num},
                        {"buy_limit",buy_limit},
                        {"order_limit",order_limit},
                        {"is_refundable",is_refundable},
                        {"second_hand",second_hand},
                        {"is_folt",is_folt},
                        {"fabric",fabric},
                        {"fabric_content",fabric_content},
                        {"warm_tips",warm_tips},
                        {"shelf_life",shelf_life},
                        {"start_production_date",start_production_date},
                        {"end_production_date",end_production_date},
                        {"production_license",production_license},
                        {"production_standard_number",production_standard_number},
                        {"skus_list",skus_list},
                        {"outer_goods_id",outer_goods_id},
                        {"hd_thumb_url",hd_thumb_url},
                        {"thumb_url",thumb_url},
                        {"image_url",image_url},
                        {"carousel_gallery",carousel_gallery},
                        {"detail_gallery",detail_gallery},
                        {"carousel_video",carousel_video},
                        {"sync_goods_operate",sync_goods_operate},
                        {"goods_properties",goods_properties},
                        {"delivery_type",delivery_type},
                        {"bad_fruit_claim",bad_fruit_claim},
                        {"carousel_video_url",carousel_video_url},
                        {"delivery_one_day",delivery_one_day},
                        {"elec_goods_attributes",elec_goods_attributes},
                        {"goods_trade_attr",goods_trade_attr},
                        {"goods_travel_attr",goods_travel_attr},
                        {"invoice_status",invoice_status},
                        {"lack_of_weight_claim",lack_of_weight_claim},
                        {"mai_jia_zi_ti",mai_jia_zi_ti},
                        {"operate_type",operate_type},
                        {"origin_country_id",origin_country_id},
                        {"out_source_goods_id",out_source_goods_id},
                        {"out_source_type",out_source_type},
                        {"oversea_goods",oversea_goods},
                        {"oversea_type",oversea_type},
                        {"quan_guo_lian_bao",quan_guo_lian_bao},
                        {"shang_men_an_zhuang",shang_men_an_zhuang},
                        {"size_spec_id",size_spec_id},
                        {"sku_type",sku_type},
                        {"song_huo_an_zhuang",song_huo_an_zhuang},
                        {"song_huo_ru_hu",song_huo_ru_hu},
                        {"zhi_huan_bu_xiu",zhi_huan_bu_xiu},
                        {"is_group_pre_sale",is_group_pre_sale},
                        {"two_pieces_discount",two_pieces_discount},
                        {"is_sku_pre_sale",is_sku_pre_sale},
                        {"package_label_gallery",package_label_gallery},
                        {"medical_device_certificate_gallery",medical_device_certificate_gallery},
                        {"medical_device_confirm",(object)medical_device_confirm}
            };
        }
    }
}
