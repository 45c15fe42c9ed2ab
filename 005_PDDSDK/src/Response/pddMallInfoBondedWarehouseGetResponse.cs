/*
 * Deserializes the bonded-warehouse query reply into three levels. The top level is the response
 * wrapper, which holds a list of warehouse entries. Each entry carries a key, a name, a customs
 * declaration location and a list of clearance service providers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    public class pddMallInfoBondedWarehouseGetResponse : PDDResponse
    {
        /// <summary>
        /// 获取保税仓信息响应
        /// </summary>
        [JsonProperty("mall_info_bonded_warehouse_get_response")]
        public mall_info_bonded_warehouse_get_response mall_info_bonded_warehouse_get_response { get; set; }
    }

    /// <summary>
    /// info_list is typed as IList, so Json.NET fills it with a List. If the key is absent, the
    /// property stays null, so callers should check it before iterating.
    /// </summary>
    public class mall_info_bonded_warehouse_get_response
    {
        /// <summary>
        /// 保税仓列表
        /// </summary>
        [JsonProperty("info_list")]
        public IList<BondedWarehouseInfo> info_list { get; set; }

    }

    /// <summary>
    /// customs_clearance_service_provider_list holds each provider as a plain string, with no
    /// further fields per provider.
    /// </summary>
    public class BondedWarehouseInfo
    {
        /// <summary>
        /// 保税仓标识
        /// </summary>
        [JsonProperty("bonded_warehouse_key")]
        public string bonded_warehouse_key { get; set; }

        /// <summary>
        /// 保税仓名称
        /// </summary>
        [JsonProperty("bonded_warehouse_name")]
        public string bonded_warehouse_name { get; set; }

        /// <summary>
        /// 报关服务供应商列表
        /// </summary>
        [JsonProperty("customs_clearance_service_provider_list")]
        public IList<string> customs_clearance_service_provider_list { get; set; }

        /// <summary>
        /// 报关所在地
        /// </summary>
        [JsonProperty("customs_declaration_location")]
        public string customs_declaration_location { get; set; }
    }
}
