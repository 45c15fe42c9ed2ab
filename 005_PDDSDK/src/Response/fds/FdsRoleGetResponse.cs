/*
 * Maps the role query reply: pdd_fds_role_get_response is read into RoleGet, whose single int
 * mallRole comes from mall_role.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.fds
{
    /// <summary>
    /// 电子面单设置响应类
    /// 文档：电子面单设置pdd.fds.role.get
    /// </summary>
    public class FdsRoleGetResponse : PDDResponse
    {
        private RoleGet response;

        [JsonProperty("pdd_fds_role_get_response")]
        public RoleGet Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }

    public class RoleGet
    {
        /// <summary>
        /// Left at 0 when mall_role is absent, so a missing role and a role of 0 look the same.
        /// </summary>
        [JsonProperty("mall_role")]
        public int mallRole { get; set; }
    }
}
