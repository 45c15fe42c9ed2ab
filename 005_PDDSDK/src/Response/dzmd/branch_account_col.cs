/*
 * Holds the Newtonsoft.Json shape of one branch's electronic waybill account data. Deserialization
 * fills three nested levels: a branch_account_col holds the branch's quantities and lists of
 * addresses and services, each service_info_cols entry holds its own service_attributes list, and
 * nothing else shares state. The quantities are kept as strings, so callers must parse them before
 * doing arithmetic.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.dzmd
{
    /// <summary>
    /// branch_account_col
    /// </summary>
    public class branch_account_col
    {
        /// <summary>
        /// 已分配
        /// </summary>
        [JsonProperty("allocated_quantity")]
        public string allocated_quantity { get; set; }
        /// <summary>
        /// 网点ID
        /// </summary>
        [JsonProperty("branch_code")]
        public string branch_code { get; set; }
        /// <summary>
        /// 网点名称
        /// </summary>
        [JsonProperty("branch_name")]
        public string branch_name { get; set; }
        /// <summary>
        /// 已取消
        /// </summary>
        [JsonProperty("cancel_quantity")]
        public string cancel_quantity { get; set; }
        /// <summary>
        /// 已撤回
        /// </summary>
        [JsonProperty("recycled_quantity")]
        public string recycled_quantity { get; set; }
        /// <summary>
        /// 账户数量
        /// </summary>
        [JsonProperty("quantity")]
        public string quantity { get; set; }
        /// <summary>
        /// Filled from the JSON key shipp_address_cols, even though the property is named
        /// branch_account_cols; serializing writes that same key.
        /// </summary>
        [JsonProperty("shipp_address_cols")]
        public IList<shipp_address_col> branch_account_cols { get; set; }
        /// <summary>
        /// Services offered by this branch, each deserialized into one service_info_cols instance.
        /// </summary>
        [JsonProperty("service_info_cols")]
        public IList<service_info_cols> service_info_cols { get; set; }
    }

    /// <summary>
    /// One service entry, despite the plural type name; instances are created only as items of
    /// branch_account_col.service_info_cols.
    /// </summary>
    public class service_info_cols
    {
        /// <summary>
        /// 服务描述
        /// </summary>
        [JsonProperty("service_desc")]
        public string ServiceDesc { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        [JsonProperty("service_name")]
        public string ServiceName { get; set; }

        /// <summary>
        /// Service code.
        /// </summary>
        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }

        /// <summary>
        /// Attributes of this service; it stays null when the JSON omits the key.
        /// </summary>
        [JsonProperty("service_attributes")]
        public IList<service_attributes> ServiceAttributes { get; set; }
    }

    /// <summary>
    /// One configurable attribute of a service.
    /// </summary>
    public class service_attributes
    {
        /// <summary>
        /// Attribute name.
        /// </summary>
        [JsonProperty("attribute_name")]
        public string AttributeName { get; set; }


        /// <summary>
        /// Attribute type.
        /// </summary>
        [JsonProperty("attribute_type")]
        public string AttributeType { get; set; }


        /// <summary>
        /// Description of the attribute type.
        /// </summary>
        [JsonProperty("type_desc")]
        public string TypeDesc { get; set; }

        /// <summary>
        /// Attribute code.
        /// </summary>
        [JsonProperty("attribute_code")]
        public string AttributeCode { get; set; }
    }
}
