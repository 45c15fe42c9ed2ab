/*
 * Collects the fields of a product-creation call as public properties and exposes them through the
 * IDYRequest<ProductAddV2Response> contract. A caller fills in the properties, and then
 * GetApiName, GetMethod and GetParameters give back two fixed names and a key-to-value map.
 * Nothing here is computed or validated. GetParameters reads the properties each time it runs, so
 * changes made between calls show up in the next map. The generic argument ties this request to
 * ProductAddV2Response as its result type.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Product;
using System.Web;

namespace DYSDK.Request.Product
{
    /// <summary>
    /// Holds no state beyond its auto-properties and has no constructor that fills any of them, so
    /// each property starts at null, 0 or false until a caller sets it.
    /// </summary>
    public class ProductAddV2Request : IDYRequest<ProductAddV2Response>
    {
        /// <summary>
        /// Sent under the key outer_product_id. The out_product_id property further down is
        /// separate and has its own key. GetParameters adds both, so setting only one leaves the
        /// other at null.
        /// </summary>
        public string outer_product_id
        {
            get;
            set;
        }

        /// <summary>
        /// Value-type properties like this one cannot be null, so an unset one still reaches
        /// GetParameters as 0 rather than as a missing value.
        /// </summary>
        public int product_type
        {
            get;
            set;
        }

        public string category_leaf_id
        {
            get;
            set;
        }

        public string product_format
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public string recommend_remark
        {
            get;
            set;
        }

        public string pic
        {
            get;
            set;
        }

        public string description
        {
            get;
            set;
        }

        public int pay_type
        {
            get;
            set;
        }

        public int delivery_method
        {
            get;
            set;
        }

        public string cdf_category
        {
            get;
            set;
        }

        public int reduce_type
        {
            get;
            set;
        }

        public string assoc_ids
        {
            get;
            set;
        }

        public string freight_id
        {
            get;
            set;
        }

        /// <summary>
        /// Held as text, while its unit is the int weight_unit. The two go out under separate keys,
        /// and nothing here checks that they agree.
        /// </summary>
        public string weight
        {
            get;
            set;
        }

        public int weight_unit
        {
            get;
            set;
        }

        public int delivery_delay_day
        {
            get;
            set;
        }

        public int presell_type
        {
            get;
            set;
        }

        public int presell_delay
        {
            get;
            set;
        }

        public string presell_end_time
        {
            get;
            set;
        }

        public int supply_7day_return
        {
            get;
            set;
        }

        public string mobile
        {
            get;
            set;
        }

        /// <summary>
        /// Like need_check_out, an unset bool reaches GetParameters as false, not as an absent
        /// value.
        /// </summary>
        public bool commit
        {
            get;
            set;
        }

        public string brand_id
        {
            get;
            set;
        }

        public string remark
        {
            get;
            set;
        }

        public string out_product_id
        {
            get;
            set;
        }

        public string quality_list
        {
            get;
            set;
        }

        public string spec_name
        {
            get;
            set;
        }

        public string specs
        {
            get;
            set;
        }

        public string spec_prices
        {
            get;
            set;
        }

        public string spec_pic
        {
            get;
            set;
        }

        public int maximum_per_order
        {
            get;
            set;
        }

        public int limit_per_buyer
        {
            get;
            set;
        }

        public int minimum_per_order
        {
            get;
            set;
        }

        public string product_format_new
        {
            get;
            set;
        }

        public string spu_id
        {
            get;
            set;
        }

        public int appoint_delivery_day
        {
            get;
            set;
        }

        public string third_url
        {
            get;
            set;
        }

        public string extra
        {
            get;
            set;
        }

        public string src
        {
            get;
            set;
        }

        /// <summary>
        /// Prices are held as strings, so the caller must produce any number format. Nothing here
        /// parses or rounds them.
        /// </summary>
        public string market_price
        {
            get;
            set;
        }

        public string discount_price
        {
            get;
            set;
        }

        public string standard_brand_id
        {
            get;
            set;
        }

        public bool need_check_out
        {
            get;
            set;
        }

        public string poi_resource
        {
            get;
            set;
        }

        public string presell_config_level
        {
            get;
            set;
        }

        public string start_sale_type
        {
            get;
            set;
        }

        public string size_info_template_id
        {
            get;
            set;
        }

        public string material_video_id
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a constant that differs from the GetMethod value only by the .v2 suffix. Neither
        /// method reads any property.
        /// </summary>
        public string GetApiName()
        {
            return "product.add.v2";
        }

        public string GetMethod()
        {
            return "product.add";
        }

        /// <summary>
        /// Builds a new DYDictionary on every call and adds one entry per property, 49 in all. Each
        /// key is spelled exactly like its property. Strings, ints and bools go straight to Add,
        /// and DYDictionary.Add decides whether null strings or default numbers are kept.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            DYDictionary paras = new DYDictionary();
            paras.Add("outer_product_id", outer_product_id);
            // The this. prefix used on value-type properties makes no difference; it reads the
            // same property as the unprefixed lines do.
            paras.Add("product_type", this.product_type);
            paras.Add("category_leaf_id", category_leaf_id);
            paras.Add("product_format", product_format);
            paras.Add("name", name);
            paras.Add("recommend_remark", recommend_remark);
            paras.Add("pic", pic);
            paras.Add("description", description);
            paras.Add("pay_type", this.pay_type);
            paras.Add("delivery_method", this.delivery_method);
            paras.Add("cdf_category", cdf_category);
            paras.Add("reduce_type", this.reduce_type);
            paras.Add("assoc_ids", assoc_ids);
            paras.Add("freight_id", freight_id);
            paras.Add("weight", weight);
            paras.Add("weight_unit", this.weight_unit);
            paras.Add("delivery_delay_day", this.delivery_delay_day);
            paras.Add("presell_type", this.presell_type);
            paras.Add("presell_delay", this.presell_delay);
            paras.Add("presell_end_time", presell_end_time);
            paras.Add("supply_7day_return", this.supply_7day_return);
            paras.Add("mobile", mobile);
            paras.Add("commit", this.commit);
            paras.Add("brand_id", brand_id);
            paras.Add("remark", remark);
            // The key string is written separately from the property name. Renaming the property
            // without also editing this literal would leave the wire name unchanged.
            paras.Add("out_product_id", out_product_id);
            paras.Add("quality_list", quality_list);
            paras.Add("spec_name", spec_name);
            paras.Add("specs", specs);
            paras.Add("spec_prices", spec_prices);
            paras.Add("spec_pic", spec_pic);
            paras.Add("maximum_per_order", this.maximum_per_order);
            paras.Add("limit_per_buyer", this.limit_per_buyer);
            paras.Add("minimum_per_order", this.minimum_per_order);
            paras.Add("product_format_new", product_format_new);
            paras.Add("spu_id", spu_id);
            paras.Add("appoint_delivery_day", this.appoint_delivery_day);
            paras.Add("third_url", third_url);
            paras.Add("extra", extra);
            paras.Add("src", src);
            paras.Add("market_price", market_price);
            paras.Add("discount_price", discount_price);
            paras.Add("standard_brand_id", standard_brand_id);
            paras.Add("need_check_out", this.need_check_out);
            paras.Add("poi_resource", poi_resource);
            paras.Add("presell_config_level", presell_config_level);
            paras.Add("start_sale_type", start_sale_type);
            paras.Add("size_info_template_id", size_info_template_id);
            paras.Add("material_video_id", material_video_id);

            // The return type is IDictionary<string, string>, so DYDictionary must implement that
            // interface, and the int and bool values are held as strings by the time a caller
            // reads them.
            return paras;
        }

    }
}
