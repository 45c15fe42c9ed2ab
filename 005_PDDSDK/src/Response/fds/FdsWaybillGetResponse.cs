/*
 * Maps the waybill query reply: pdd_fds_waybill_get_response is read into a nested class of the
 * same name, whose modules list reuses the module type from the dzmd namespace.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.fds
{
    /// <summary>
    /// 获取运单信息响应类
    /// 文档：pdd.fds.waybill.get
    /// </summary>
    public class FdsWaybillGetResponse : PDDResponse
    {
        private pdd_fds_waybill_get_response response;

        [JsonProperty("pdd_fds_waybill_get_response")]
        public pdd_fds_waybill_get_response Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }

    public class pdd_fds_waybill_get_response
    {
        /// <summary>
        /// Fully qualified because the module type lives in another namespace; the list stays null
        /// when modules is absent.
        /// </summary>
        [JsonProperty("modules")]
        public List<PDDSDK.Response.dzmd.pdd_waybill_get_response_module> modules { get; set; }
    }
}
