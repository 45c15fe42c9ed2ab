using Newtonsoft.Json;

namespace PDDSDK.Response.dzmd
{
    /// <summary>
    /// 电子面单账户更新（主账户变更）/PddWaybillUpdateResponse
    /// </summary>
    public class PddWaybillUpdateResponse : PDDResponse
    {
        /// <summary>
        /// 电子面单账号更新（主账户变更）
        /// </summary>
        [JsonProperty("pdd_waybill_update_response")]
        public pdd_waybill_update_response Response { get; set; }
    }
    /// <summary>
    /// 电子面单账号更新（主账户变更）_response
    /// </summary>
    public class pdd_waybill_update_response
    {
    }
}
