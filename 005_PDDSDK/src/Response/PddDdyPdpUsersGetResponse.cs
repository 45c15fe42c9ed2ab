using PDDSDK;
using Newtonsoft.Json;
using System.Collections.Generic;


namespace PDDSDK.Response
{
    /// <summary>
    /// TOP API: pdd.ddy.pdp.users.get.response
    /// </summary>
    public class PddDdyPdpUsersGetResponse : PDDResponse
    {
        /// <summary>
        /// 结构化数据
        /// </summary>
        [JsonProperty("ddy_pdp_users_get_response")]
        public DdyPdpUsersGetResponse Response
        {
            // Stays null when the reply lacks "ddy_pdp_users_get_response", so check it before
            // reading the fields below.
            get;
            set;
        }
    }
    /// <summary>
    /// DdyPdpUsersGetResponse Data Structure.
    /// </summary>
    public class DdyPdpUsersGetResponse
    {
        /// <summary>
        /// 查询人数
        /// </summary>
        [JsonProperty("total_results")]
        public long TotalResults
        {
            // Stays 0 if the field is absent, which reads the same as an empty result.
            get;
            set;
        }

        /// <summary>
        /// The JSON key is "users" even though the property is named PdpUser.
        /// </summary>
        [JsonProperty("users")]
        public IList<PdpUser> PdpUser
        {
            // Stays null, not an empty list, when "users" is missing, so callers must check for
            // null before looping.
            get;
            set;
        }

    }
    /// <summary>
    /// PdpUser Data Structure.
    /// </summary>
    public class PdpUser
    {
        /// <summary>
        /// 成员id
        /// </summary>
        [JsonProperty("rds_id")]
        public string RdsId
        {
            get;
            set;
        }

        /// <summary>
        /// 账号是否启用
        /// </summary>
        [JsonProperty("status")]
        public int Status
        {
            // Kept as the raw integer from the reply, with no mapping to named values.
            get;
            set;
        }

        /// <summary>
        /// 子账号名称
        /// </summary>
        [JsonProperty("owner_id")]
        public string OwnerId
        {
            get;
            set;
        }

    }
}
