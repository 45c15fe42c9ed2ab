/*
 * Maps the reply that lists refund addresses as three nested levels, each filled by Json.NET
 * through its JsonProperty name. The outer response holds a RefundAddressListGetResponseChild
 * under "refund_address_list_get_response", and that object holds a list of RefundAddress entries,
 * one per address. Renaming a C# property keeps binding intact, but changing a name string stops
 * that field from being filled.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace PDDSDK.Response
{
    /// <summary>
    ///拼多多响应:获取退货地址列表
    /// </summary>
    public class PddRefundAddressListGetResponse: PDDResponse
    {
        /// <summary>
        /// 消息体
        /// </summary>
        [JsonProperty(PropertyName = "refund_address_list_get_response")]
        public RefundAddressListGetResponseChild Response { get ; set ; }
    }
    /// <summary>
    /// RefundAddressList is null when the key is missing and empty when the reply sends an empty
    /// array, so code that walks the list must handle both cases.
    /// </summary>
    public class RefundAddressListGetResponseChild
    {
        /// <summary>
        /// 退货地址数据
        /// </summary>
        [JsonProperty(PropertyName = "refund_address_list")]
        public IList<RefundAddress> RefundAddressList { get; set; }
    }
    /// <summary>
    /// Every ID here, among them the province, city and district IDs, is held as a string, as is
    /// IsDefault, so comparisons are by text and not by number; for example "1" and "01" count as
    /// different values. IsLegal and IsValidated are bools that read false when their keys are
    /// absent, which looks the same as an explicit false from the reply. Any field the reply omits
    /// keeps its default: null for the strings and false for the bools.
    /// </summary>
    public class RefundAddress {
        /// <summary>
        /// 地址ID
        /// </summary>
        [JsonProperty(PropertyName = "refund_address_id")]
        public string RefundAddressId { get; set; }
        /// <summary>
        /// 退货ID
        /// </summary>
        [JsonProperty(PropertyName = "refund_id")]
        public string RefundId { get; set; }
        /// <summary>
        /// 创建退货地址的返回ID，等同于地址ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        /// <summary>
        /// 对应搜索条件地址
        /// </summary>
        [JsonProperty(PropertyName = "refund_address")]
        public string Address { get; set; }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        [JsonProperty(PropertyName = "refund_name")]
        public string RefundName { get; set; }
        /// <summary>
        /// 退货人联系方式
        /// </summary>
        [JsonProperty(PropertyName = "refund_phone")]
        public string RefundPhone { get; set; }
        /// <summary>
        /// 对应搜索条件mallId
        /// </summary>
        [JsonProperty(PropertyName = "mall_id")]
        public string MallId { get; set; }
        /// <summary>
        /// 对应搜索条件isDefault
        /// </summary>
        [JsonProperty(PropertyName = "is_default")]
        public string IsDefault { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty(PropertyName = "refund_tel")]
        public string RefundTel { get; set; }
        /// <summary>
        /// 省一级的地址ID
        /// </summary>
        [JsonProperty(PropertyName = "province_id")]
        public string ProvinceId { get; set; }
        /// <summary>
        /// 仅有返回(省)
        /// </summary>
        [JsonProperty(PropertyName = "province_name")]
        public string ProvinceName { get; set; }
        /// <summary>
        /// 市一级的地址ID
        /// </summary>
        [JsonProperty(PropertyName = "city_id")]
        public string CityId { get; set; }
        /// <summary>
        /// 仅有返回(市)
        /// </summary>
        [JsonProperty(PropertyName = "city_name")]
        public string CityName { get; set; }
        /// <summary>
        /// 区/县一级的地址ID
        /// </summary>
        [JsonProperty(PropertyName = "district_id")]
        public string DistrictId { get; set; }
        /// <summary>
        /// 仅有返回(区/县)
        /// </summary>
        [JsonProperty(PropertyName = "district_name")]
        public string DistrictName { get; set; }
        /// <summary>
        /// true:地址有效false:地址无效需要重新编辑创建退货地址
        /// </summary>
        [JsonProperty(PropertyName = "is_legal")]
        public bool IsLegal { get; set; }
        /// <summary>
        /// true:审核通过false:审核失败response中会返回审核失败原因（字段refuse_message）
        /// </summary>
        [JsonProperty(PropertyName = "is_validated")]
        public bool IsValidated { get; set; }
    }
}
