using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    /// 拼多多接口：拼多多云安全登录轨迹记录。
    /// </summary>
    public class PddCloudSecurityEventTrackingLoginRequest : IPDDRequest<PddCloudSecurityEventTrackingLoginResponse>
    {
        /// <summary>
        /// 登录信息，数值越大越严重
        /// </summary>
        public string LoginMessage { get; set; }

        /// <summary>
        /// 登录结果，布尔
        /// </summary>
        public bool LoginResult { get; set; }

        /// <summary>
        /// 商家后台用户UID列表，以逗号分隔的字符串
        /// </summary>
        public string MallIdList { get; set; }

        /// <summary>
        /// 加密参数，详见支付加密参数获取接口（ pdd.cloud.security.event.tracking.create ）
        /// </summary>
        public string Pati { get; set; }

        /// <summary>
        /// 毫秒级时间戳，如果登录时间比该时间戳早，则系统忽略本次记录
        /// </summary>
        public string Timestamp { get; set; }

        /// <summary>
        /// 拼多多后台用户UID，登录人
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 登录IP地址
        /// </summary>
        public string UserIp { get; set; }

        public string GetApiName()
        {
            return "pdd.cloud.security.event.tracking.login";
        }

        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// All properties, Timestamp included, are added to the parameters and sent.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            //添加协议级请求参数
            return new PDDDictionary(){
                { "LoginMessage",this.LoginMessage},
                { "LoginResult",this.LoginResult},
                { "MallIdList",this.MallIdList},
                { "Pati",this.Pati},
                { "Timestamp",this.Timestamp},
                { "UserId",this.UserId},
                { "UserIp",this.UserIp}
            };
        }
    }
}
