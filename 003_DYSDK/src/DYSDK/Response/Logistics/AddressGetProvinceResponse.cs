/*
 * Maps the province list response: Newtonsoft.Json reads the "data" array into ProvinceData, one
 * AddressGetProvince per element.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
    /// <summary>
    /// 收货地址省市信息返回数据
    /// </summary>
    public class AddressGetProvinceResponse:DYResponse
    {
        /// <summary>
        /// 省市信息列表
        /// </summary>
        [JsonProperty("data")]
        public IList<AddressGetProvince> ProvinceData { get; set; }
    }
    /// <summary>
    /// Both fields are kept as strings, so a province_id is compared and passed on as text, not as
    /// a number.
    /// </summary>
    public class AddressGetProvince
    {
        /// <summary>
        /// 编码（北京的编码）
        /// </summary>
        [JsonProperty("province_id")]
        public string province_id { get; set; }

        /// <summary>
        /// 名称（北京）
        /// </summary>
        [JsonProperty("province")]
        public string province { get; set; }
    }
}
