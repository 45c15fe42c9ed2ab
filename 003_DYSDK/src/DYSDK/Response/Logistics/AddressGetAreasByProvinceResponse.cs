/*
 * Defines the shapes Newtonsoft.Json fills when it reads the areas-by-province response. The
 * "data" array becomes a list of top-level areas, each with code, father_code, name and level kept
 * as strings, plus a nested "sub_districts" list. SubDistricts refers to its own type, so a tree
 * of any depth can be read.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
    /// <summary>
    /// 城市、区、街道信息
    /// </summary>
    public class AddressGetAreasByProvinceResponse:DYResponse
    {
        /// <summary>
        /// 列表数据
        /// </summary>
        [JsonProperty("data")]
        public IList<AddressGetAreasByProvinc> AreasByProvinceData { get; set; }
    }

    /// <summary>
    /// One entry of the top-level data list; its fields match SubDistricts, but it is a separate
    /// class, so code that walks the tree must treat the root and the children as different types.
    /// </summary>
    public class AddressGetAreasByProvinc
    {
        /// <summary>
        /// 编码（北京的编码）
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }

        /// <summary>
        /// 父级编码
        /// </summary>
        [JsonProperty("father_code")]
        public string father_code { get; set; }

        /// <summary>
        /// 名称（北京）
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        [JsonProperty("level")]
        public string level { get; set; }

        /// <summary>
        /// Child areas of this entry; Newtonsoft.Json leaves this null when the key is missing from
        /// the JSON.
        /// </summary>
        [JsonProperty("sub_districts")]
        public IList<SubDistricts> sub_districts { get; set; }
    }
    public class SubDistricts
    {
        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }

        /// <summary>
        /// 父级编码
        /// </summary>
        [JsonProperty("father_code")]
        public string father_code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }

        /// <summary>
        /// 等级
        /// </summary>
        [JsonProperty("level")]
        public string level { get; set; }
        /// <summary>
        /// Self-reference: each child can hold its own children, and nesting ends where this list
        /// is null or empty.
        /// </summary>
        [JsonProperty("sub_districts")]
        public IList<SubDistricts> sub_districts { get; set; }
    }
}
