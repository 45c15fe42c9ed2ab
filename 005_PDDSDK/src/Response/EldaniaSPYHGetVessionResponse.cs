namespace PDDSDK.Response
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    ///响应bean
    /// </summary>
    public class EldaniaSPYHGetVessionResponse : PDDResponse
    {
        /// <summary>
        /// 有效期
        /// </summary>
        [JsonProperty("expiresTime")]
        public String ExpiresTime { get; set; }

        /// <summary>
        /// 拼多多店铺ID
        /// </summary>
        [JsonProperty("mallId")]
        public long MallId { get; set; }

        /// <summary>
        /// 拼多多店铺名
        /// </summary>
        [JsonProperty("mall_name")]
        public String MallName { get; set; }

        /// <summary>
        /// 版本id
        /// </summary>
        [JsonProperty("vession")]
        public int Vession { get; set; }

        /// <summary>
        /// 版本名称
        /// </summary>
        [JsonProperty("VessionName")]
        public String VessionName { get; set; }

        /// <summary>
        /// 功能到期时间
        /// </summary>
        [JsonProperty("endTime")]
        public String EndTime { get; set; }

        /// <summary>
        /// 是否可安装
        /// </summary>
        [JsonProperty("canRun")]
        public bool CanRun { get; set; }
    }
}
