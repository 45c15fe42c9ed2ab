using CommonUtil;

namespace garnoro.common
{
    /// <summary>
    /// 程序使用的服务器地址（取自配置 AppConfig/Server）及拼多多请求头的两个值
    /// </summary>
    public class CommonInfo
    {
        /// <summary>
        /// 升级服务器地址
        /// </summary>
        public static string UpdateUrl
        {
            get { return AppConfig.GetConfig("AppConfig", "Server", "UpdateUrl"); }
        }

        /// <summary>
        /// 返回本机外网地址的服务
        /// </summary>
        public static string IpUrl
        {
            get { return AppConfig.GetConfig("AppConfig", "Server", "IpUrl"); }
        }

        /// <summary>
        /// 用户服务器地址（授权信息、订购记录、类目名称）
        /// </summary>
        public static string UserUrl
        {
            get { return AppConfig.GetConfig("AppConfig", "Server", "UserUrl"); }
        }

        /// <summary>
        /// 订购页面
        /// </summary>
        public static string GoodBuyUrl
        {
            get { return AppConfig.GetConfig("AppConfig", "Server", "GoodBuyUrl"); }
        }

        /// <summary>
        /// 拼多多接口请求头 appkey 的值
        /// </summary>
        public static string PddPati { get; set; }

        /// <summary>
        /// 拼多多登录码，接口请求头 accesstoken 的值
        /// </summary>
        public static string PddPageCode { get; set; }
    }
}
