/*
 * Describes the JSON shape of a product list reply for Newtonsoft.Json to fill: the reply's data
 * object holds a total and a list of product records, and each record nests a category detail
 * object. Each JsonProperty attribute fixes the exact JSON key, so property names can change
 * freely while the attribute strings must match the keys sent. Keys absent from the JSON leave
 * their properties at defaults: null for strings, arrays, lists and objects, 0 for ints, false for
 * bools.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using DYXDSDK.Common;

namespace DYSDK.Response.Product
{
    public class ProductListV2Response:DYResponse
    {
          [JsonProperty("data")]
        public ProductListV2Data Data { get; set; }
    }


    public class ProductListV2Data
    {
          /// <summary>
          /// A missing key leaves total at 0, the same as an empty result.
          /// </summary>
          [JsonProperty("total")]
        public int total { get; set; }
          /// <summary>
          /// Same "data" key as the outer level, one level deeper; a missing value leaves this list
          /// null rather than empty.
          /// </summary>
          [JsonProperty("data")]
        public List<ProductData> Data { get; set; }
    }

    public class ProductData
    {
          [JsonProperty("product_id")]
        public string product_id { get; set; }
          [JsonProperty("status")]
        public int status { get; set; }
          [JsonProperty("check_status")]
        public int check_status { get; set; }
          [JsonProperty("market_price")]
        public int market_price { get; set; }
          [JsonProperty("discount_price")]
        public int discount_price { get; set; }
          [JsonProperty("img")]
        public string img { get; set; }
          [JsonProperty("name")]
        public string name { get; set; }
          [JsonProperty("pay_type")]
        public int pay_type { get; set; }
          [JsonProperty("product_type")]
        public int product_type { get; set; }
          [JsonProperty("spec_id")]
        public string spec_id { get; set; }
          [JsonProperty("cos_ratio")]
        public int cos_ratio { get; set; }
          /// <summary>
          /// Times stay as raw strings; no date parsing happens here.
          /// </summary>
          [JsonProperty("create_time")]
        public string create_time { get; set; }
          [JsonProperty("update_time")]
        public string update_time { get; set; }
          [JsonProperty("out_product_id")]
        public string out_product_id { get; set; }
          [JsonProperty("description")]
        public string description { get; set; }
          [JsonProperty("mobile")]
        public string mobile { get; set; }
          [JsonProperty("extra")]
        public string extra { get; set; }
          [JsonProperty("recommend_remark")]
        public string recommend_remark { get; set; }
          [JsonProperty("category_detail")]
        public CategoryDetail category_detail { get; set; }
          [JsonProperty("outer_product_id")]
        public string outer_product_id { get; set; }
          /// <summary>
          /// A missing key and an explicit false read the same here.
          /// </summary>
          [JsonProperty("is_package_product")]
        public bool is_package_product { get; set; }
          /// <summary>
          /// Item strings are kept as sent; nothing here links them to other product records.
          /// </summary>
          [JsonProperty("package_product_list")]
        public string[] package_product_list { get; set; }
          [JsonProperty("sub_product_list")]
        public string[] sub_product_list { get; set; }
    }

    /// <summary>
    /// Each level pairs an id, first_cid to fourth_cid, with its name, first_cname to fourth_cname.
    /// </summary>
    public class CategoryDetail
    {
          [JsonProperty("first_cid")]
        public string first_cid { get; set; }
          [JsonProperty("second_cid")]
        public string second_cid { get; set; }
          [JsonProperty("third_cid")]
        public string third_cid { get; set; }
          [JsonProperty("fourth_cid")]
        public string fourth_cid { get; set; }
          [JsonProperty("first_cname")]
        public string first_cname { get; set; }
          [JsonProperty("second_cname")]
        public string second_cname { get; set; }
          [JsonProperty("third_cname")]
        public string third_cname { get; set; }
          [JsonProperty("fourth_cname")]
        public string fourth_cname { get; set; }
    }
}
