/*
 * Maps the waybill cancel reply: pdd_fds_waybill_cancel_response becomes an fdsWaybill holding the
 * boolean return_result. The waybill return response reuses fdsWaybill.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.fds
{
    /// <summary>
    /// 退运单响应类
    /// 文档：作废电子面单pdd.fds.waybill.cancel
    /// </summary>
    public class FdsWaybillCancelResponse : PDDResponse
    {
        private fdsWaybill response;

        [JsonProperty("pdd_fds_waybill_cancel_response")]
        public fdsWaybill Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }

    public class fdsWaybill
    {
        /// <summary>
        /// Stays false when the key is missing, which looks the same as an explicit false.
        /// </summary>
        [JsonProperty("return_result")]
        public bool returnResult { get; set; }
    }
}
