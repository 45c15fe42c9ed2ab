using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// Shop authorisation record; the expiry and timestamp fields are kept as raw strings, so
    /// callers must parse them before comparing.
    /// </summary>
    public class GetAuthInfoResposne : PDDResponse
    {
        /// <summary>
        /// 系统注册的用户ID
        /// </summary>
        [JsonProperty("userCode")]
        public string UserCode { set; get; }

        /// <summary>
        /// 系统类型,3 拼多多，4 京东
        /// </summary>
        [JsonProperty("sysType")]
        public int SysType { set; get; }

        /// <summary>
        /// 拼多多shopId
        /// </summary>
        [JsonProperty("shopId")]
        public string ShopId { set; get; }

        /// <summary>
        /// 拼多多店铺名称
        /// </summary>
        [JsonProperty("shopName")]
        public string ShopName { set; get; }

        /// <summary>
        /// 拼多多用户名
        /// </summary>
        [JsonProperty("shopUser")]
        public string ShopUser { set; get; }

        /// <summary>
        /// 授权码accessToken
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken { set; get; }

        /// <summary>
        /// 授权码过期时间
        /// </summary>
        [JsonProperty("expiresTime")]
        public string ExpiresTime { set; get; }

        /// <summary>
        /// 刷新授权码refreshToken
        /// </summary>
        [JsonProperty("refreshToken")]
        public string RefreshToken { set; get; }

        /// <summary>
        /// 刷新授权码过期时间
        /// </summary>
        [JsonProperty("refreshExpiresTime")]
        public string RefreshExpiresTime { set; get; }

        /// <summary>
        /// 店铺授权开启时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { set; get; }

        /// <summary>
        /// 授权码修改时间
        /// </summary>
        [JsonProperty("modifyTime")]
        public string ModifyTime { set; get; }
    }
}
