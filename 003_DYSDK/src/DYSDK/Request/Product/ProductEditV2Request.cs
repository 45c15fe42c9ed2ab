/*
 * Describes one product-edit call as a request object: callers set the public properties, and a
 * client working through IDYRequest<ProductEditV2Response> reads the API name, the HTTP verb and
 * the parameter map. GetApiName and GetMethod return fixed strings and keep no state.
 * GetParameters reads every property at call time and copies it into a new DYDictionary under a
 * key spelled exactly like the property, so all properties should be set before it is called.
 * Nothing here validates values or checks that required fields are present.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Product;

namespace DYSDK.Request.Product
{
    /// <summary>
    /// The generic argument ties this request to ProductEditV2Response, which the interface uses as
    /// its response type; changing it changes what callers of this request get back.
    /// </summary>
    public class ProductEditV2Request : IDYRequest<ProductEditV2Response>
    {

        /// <summary>
        /// Returns the same constant on every call, regardless of which properties are set, so one
        /// instance can only ever address this one endpoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName()
        {
            return "alibaba.dop.product.edit.v2";
        }

        /// <summary>
        /// Always "POST", so the values from GetParameters travel as a form or body rather than in
        /// a query string chosen per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod()
        {
            return "POST";
        }
        
        /// <summary>
        /// Distinct from out_product_id further down; GetParameters sends each under its own key,
        /// so setting one leaves the other null.
        /// </summary>
        public string outer_product_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Non-nullable int, so an unset value is 0 and that 0 is still passed to the map; there is
        /// no way to tell "not set" from zero here. The same holds for the other int properties,
        /// such as pay_type, weight_unit and the per-order limits.
        /// </summary>
        public int product_type { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string category_leaf_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string product_format { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string name { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string recommend_remark { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string pic { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string description { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int pay_type { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int delivery_method { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string cdf_category { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int reduce_type { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string assoc_ids { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string freight_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Held as a string even though weight_unit is an int, so any numeric formatting of the
        /// weight is left to the caller.
        /// </summary>
        public string weight { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int weight_unit { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int delivery_delay_day { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int presell_type { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int presell_delay { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Kept as a plain string; no date parsing or format check happens in this class.
        /// </summary>
        public string presell_end_time { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int supply_7day_return { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string mobile { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Non-nullable bool: if never assigned it is false, and false is still added to the map
        /// under "commit".
        /// </summary>
        public bool commit { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string brand_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string remark { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string out_product_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string quality_list { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string spec_name { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string specs { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Stored as a single string; any structure inside it, such as per-spec prices, must be
        /// built by the caller before assignment.
        /// </summary>
        public string spec_prices { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string spec_pic { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int maximum_per_order { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int limit_per_buyer { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int minimum_per_order { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string product_format_new { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string spu_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public int appoint_delivery_day { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string third_url { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string extra { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string src { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string market_price { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string discount_price { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string standard_brand_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Like commit, defaults to false and is always passed to the map, so leaving it unset
        /// sends an explicit false.
        /// </summary>
        public bool need_check_out { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string poi_resource { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string size_info_template_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string material_video_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Declared after material_video_id, but GetParameters adds it before size_info_template_id
        /// and material_video_id; the keys differ, so the values do not clash.
        /// </summary>
        public string product_id { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        public string start_sale_type { [MethodImpl(MethodImplOptions.NoInlining)] get ; [MethodImpl(MethodImplOptions.NoInlining)] set ; }

        /// <summary>
        /// Builds a new map on each call, so later property changes do not affect a map already
        /// returned, and calling twice gives two separate maps. The return type is
        /// IDictionary&lt;string, string&gt;, so DYDictionary must be usable as one, while its Add
        /// calls here also accept int and bool values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters()
        {
            // A fresh DYDictionary per call avoids sharing state between requests or between
            // repeated calls on the same instance.
            var parameters = new DYDictionary();
            // Each key string is written out by hand, so renaming a property does not rename its
            // key; the two must be edited together to keep them matching.
            parameters.Add("outer_product_id", outer_product_id);
            // Passes the int as is; turning it into a string value is left to the Add overload
            // chosen on DYDictionary.
            parameters.Add("product_type", product_type);
            parameters.Add("category_leaf_id", category_leaf_id);
            parameters.Add("product_format", product_format);
            parameters.Add("name", name);
            parameters.Add("recommend_remark", recommend_remark);
            parameters.Add("pic", pic);
            parameters.Add("description", description);
            parameters.Add("pay_type", pay_type);
            parameters.Add("delivery_method", delivery_method);
            parameters.Add("cdf_category", cdf_category);
            parameters.Add("reduce_type", reduce_type);
            parameters.Add("assoc_ids", assoc_ids);
            parameters.Add("freight_id", freight_id);
            parameters.Add("weight", weight);
            parameters.Add("weight_unit", weight_unit);
            parameters.Add("delivery_delay_day", delivery_delay_day);
            parameters.Add("presell_type", presell_type);
            parameters.Add("presell_delay", presell_delay);
            parameters.Add("presell_end_time", presell_end_time);
            parameters.Add("supply_7day_return", supply_7day_return);
            parameters.Add("mobile", mobile);
            // Passes the bool directly; with commit unset, the value handed over is false.
            parameters.Add("commit", commit);
            parameters.Add("brand_id", brand_id);
            parameters.Add("remark", remark);
            parameters.Add("out_product_id", out_product_id);
            parameters.Add("quality_list", quality_list);
            parameters.Add("spec_name", spec_name);
            parameters.Add("specs", specs);
            parameters.Add("spec_prices", spec_prices);
            parameters.Add("spec_pic", spec_pic);
            parameters.Add("maximum_per_order", maximum_per_order);
            parameters.Add("limit_per_buyer", limit_per_buyer);
            parameters.Add("minimum_per_order", minimum_per_order);
            parameters.Add("product_format_new", product_format_new);
            parameters.Add("spu_id", spu_id);
            parameters.Add("appoint_delivery_day", appoint_delivery_day);
            parameters.Add("third_url", third_url);
            parameters.Add("extra", extra);
            parameters.Add("src", src);
            parameters.Add("market_price", market_price);
            parameters.Add("discount_price", discount_price);
            parameters.Add("standard_brand_id", standard_brand_id);
            parameters.Add("need_check_out", need_check_out);
            parameters.Add("poi_resource", poi_resource);
            // Added before size_info_template_id and material_video_id even though those
            // properties are declared first; the order of these Add calls does not follow the
            // declaration order.
            parameters.Add("product_id", product_id);
            parameters.Add("start_sale_type", start_sale_type);
            parameters.Add("size_info_template_id", size_info_template_id);
            parameters.Add("material_video_id", material_video_id);
            // Hands back the same DYDictionary instance that was filled above, typed as
            // IDictionary<string, string>.
            return parameters;
        } 

    }
}
