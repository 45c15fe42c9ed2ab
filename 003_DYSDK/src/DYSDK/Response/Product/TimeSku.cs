/*
 * Models two time-difference SKU presale rules read from JSON: a mixed presale-with-normal rule
 * and a pure presale rule. Both rules declare the same fields, and each holds a list of
 * TimeSkuSpecDetial entries. Each entry pairs a spec value with a string flag that marks whether
 * it is a presale spec.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    public class TimeSkuPresellWithNormalRule
    {
        /// <summary>
        /// 是否支持（0-不支持；1-支持）
        /// </summary>
        [JsonProperty("support")]
        public string support { get; set; }

        /// <summary>
        /// 时间差sku的名字(spec_name对应的值)
        /// </summary>
        [JsonProperty("time_sku_spec_name")]
        public string time_sku_spec_name { get; set; }

        /// <summary>
        /// 时间差sku中最低的预售价格
        /// </summary>
        [JsonProperty("min_presell_price")]
        public string min_presell_price { get; set; }

        /// <summary>
        /// Null when the JSON lacks this key. The JsonProperty name is spelled exactly as here and
        /// must match the incoming key.
        /// </summary>
        [JsonProperty("time_sku_spec_detial")]
        public IList<TimeSkuSpecDetial> time_sku_spec_detial { get; set; }
    }

    public class TimeSkuSpecDetial
    {
        /// <summary>
        /// Kept as a raw string, with no parsing or checks done here.
        /// </summary>
        [JsonProperty("spec_value")]
        public string spec_value { get; set; }

        /// <summary>
        /// 是否为预售时间差（0-否；1-是）
        /// </summary>
        [JsonProperty("is_presell_spec")]
        public string is_presell_spec { get; set; }
    }

    ///<summary>
    /// 时间差纯预售
    ///</summary>
    public class TimeSkuPurePresellRule
    {
        /// <summary>
        /// 是否支持（0-不支持；1-支持）
        /// </summary>
        [JsonProperty("support")]
        public string support { get; set; }

        /// <summary>
        /// 时间差sku的名字(spec_name对应的值)
        /// </summary>
        [JsonProperty("time_sku_spec_name")]
        public string time_sku_spec_name { get; set; }

        /// <summary>
        /// 时间差sku中最低的预售价格
        /// </summary>
        [JsonProperty("min_presell_price")]
        public string min_presell_price { get; set; }

        /// <summary>
        /// Uses the same JSON key and element type as the mixed rule's list, so both rules share
        /// TimeSkuSpecDetial.
        /// </summary>
        [JsonProperty("time_sku_spec_detial")]
        public IList<TimeSkuSpecDetial> time_sku_spec_detial { get; set; }
    }
}
