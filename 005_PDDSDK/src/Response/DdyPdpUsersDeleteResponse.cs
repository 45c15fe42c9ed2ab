using PDDSDK;
using Newtonsoft.Json;


namespace PDDSDK.Response
{
    /// <summary>
    /// TOP API: pdd.ddy.pdp.users.delete.response
    /// </summary>
    public class DdyPdpUsersDeleteResponse
    {
        /// <summary>
        /// 配置返回是否成功
        /// </summary>
        [JsonProperty("is_success")]
        public bool Is_Success
        {
            // If "is_success" is missing from the reply, this stays false, the same as an explicit
            // failure.
            get;
            set;
        }
    }
}
