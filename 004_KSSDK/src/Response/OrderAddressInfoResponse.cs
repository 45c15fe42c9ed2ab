using Newtonsoft.Json;
namespace KSSDK.Response
{
    /// <summary>
    /// 订单收件人信息响应
    /// </summary>
    public class OrderAddressInfoResponse
    {
        /// <summary>
        /// Each contact field comes in three forms: plain, encrypted and masked. Any of them may be
        /// absent and deserialize to null.
        /// </summary>
        [JsonProperty("consignee")]
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string Consignee { get; set; }
        [JsonProperty("encryptedConsignee")]
        /// <summary>
        /// 加密用户姓名
        /// </summary>
        public string EncryptedConsignee { get; set; }
        [JsonProperty("desensitiseConsignee")]
        /// <summary>
        /// 脱敏用户姓名
        /// </summary>
        public string DesensitiseConsignee { get; set; }
        [JsonProperty("mobile")]
        /// <summary>
        /// 用户手机号
        /// </summary>
        public string Mobile { get; set; }
        [JsonProperty("encryptedMobile")]
        /// <summary>
        /// 加密用户手机号
        /// </summary>
        public string EncryptedMobile { get; set; }
        [JsonProperty("desensitiseMobile")]
        /// <summary>
        /// 脱敏用户手机号
        /// </summary>
        public string DesensitiseMobile { get; set; }
        /// <summary>
        /// Region codes here are strings, while AuditAddressInfo maps the same JSON names to long,
        /// so the two types cannot share values without conversion.
        /// </summary>
        [JsonProperty("provinceCode")]
        /// <summary>
        /// 省份代号
        /// </summary>
        public string ProvinceCode { get; set; }
        [JsonProperty("province")]
        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }
        [JsonProperty("cityCode")]
        /// <summary>
        /// 城市代号
        /// </summary>
        public string CityCode { get; set; }
        [JsonProperty("city")]
        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }
        [JsonProperty("districtCode")]
        /// <summary>
        /// 区县代号
        /// </summary>
        public string DistrictCode { get; set; }
        [JsonProperty("district")]
        /// <summary>
        /// 区县
        /// </summary>
        public string District { get; set; }
        [JsonProperty("address")]
        /// <summary>
        /// 用户地址
        /// </summary>
        public string Address { get; set; }
        [JsonProperty("encryptedAddress")]
        /// <summary>
        /// 加密用户地址
        /// </summary>
        public string EncryptedAddress { get; set; }
        [JsonProperty("desensitiseAddress")]
        /// <summary>
        /// 脱敏用户地址
        /// </summary>
        public string DesensitiseAddress { get; set; }
    }

    /// <summary>
    /// Property names keep the JSON casing, and auditStatusP and timeoutOfAudit carry the service's
    /// names as they are, so renaming must keep the JsonProperty values.
    /// </summary>
    public class OrderAddressUpdateAuditInfo
    {
        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatusP")]
        public int auditStatusP { get; set; }

        /// <summary>
        /// 审核截至时间
        /// </summary>
        [JsonProperty("timeoutOfAudit")]
        public long timeoutOfAudit { get; set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        [JsonProperty("auditTime")]
        public long auditTime { get; set; }

        /// <summary>
        /// 变更前收件人信息
        /// </summary>
        [JsonProperty("addressBeforeUpdate")]
        public AuditAddressInfo addressBeforeUpdate{ get; set; }

        /// <summary>
        /// 变更后收件人信息
        /// </summary>
        [JsonProperty("addressAfterUpdate")]
        public AuditAddressInfo addressAfterUpdate { get; set; }
    }

    /// <summary>
    /// Describes one side of an address change, with region codes down to town level plus encrypted
    /// contact fields but no plain ones.
    /// </summary>
    public class AuditAddressInfo
    {
        /// <summary>
        /// 省/直辖市码
        /// </summary>
        [JsonProperty("provinceCode")]
        public long provinceCode { get; set; }
        /// <summary>
        /// 省/直辖市名称
        /// </summary>
        [JsonProperty("province")]
        public string province { get; set; }
        /// <summary>
        /// 市/城区码
        /// </summary>
        [JsonProperty("cityCode")]
        public long cityCode { get; set; }
        /// <summary>
        /// 市/城区名称
        /// </summary>
        [JsonProperty("city")]
        public string city { get; set; }
        /// <summary>
        /// 区/县码
        /// </summary>
        [JsonProperty("districtCode")]
        public long districtCode { get; set; }
        /// <summary>
        /// 区/县名称
        /// </summary>
        [JsonProperty("district")]
        public string district { get; set; }
        /// <summary>
        /// 街道码
        /// </summary>
        [JsonProperty("townCode")]
        public long townCode { get; set; }
        /// <summary>
        /// 街道名称
        /// </summary>
        [JsonProperty("town")]
        public string town { get; set; }
        /// <summary>
        /// 地址版本号
        /// </summary>
        [JsonProperty("addressMetaVersion")]
        public int addressMetaVersion { get; set; }

        /// <summary>
        /// The C# name addressIdP differs from the JSON key addressId, so only the attribute binds
        /// it.
        /// </summary>
        [JsonProperty("addressId")]
        /// <summary>
        /// 地址ID
        /// </summary>
        public long addressIdP { get; set; }

        [JsonProperty("consigneeEncrypt")]
        /// <summary>
        /// 收货人姓名加密
        /// </summary>
        public string consigneeEncrypt { get; set; }

        [JsonProperty("mobileEncrypt")]
        /// <summary>
        /// 收货人手机号加密
        /// </summary>
        public string mobileEncrypt { get; set; }

        [JsonProperty("addressEncrypt")]
        /// <summary>
        /// 收货人详细地址加密
        /// </summary>
        public string addressEncrypt { get; set; }
    }
}
