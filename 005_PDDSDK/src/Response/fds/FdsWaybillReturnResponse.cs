/*
 * Maps pdd_fds_waybill_return_response onto fdsWaybill, the type the cancel response also uses,
 * whose only field is the boolean return_result.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.fds
{
    /// <summary>
    /// 模拟发货响应类
    /// 文档：模拟发货pdd.fds.waybill.return
    /// </summary>
    public class FdsWaybillReturnResponse : PDDResponse
    {
        private fdsWaybill response;

        [JsonProperty("pdd_fds_waybill_return_response")]
        public fdsWaybill Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }
}
