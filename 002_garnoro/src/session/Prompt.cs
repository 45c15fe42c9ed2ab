using CommonUtil;

namespace garnoro.session
{
    /// <summary>
    /// 开放平台的应用标识、密钥与路由地址，取自配置 AppConfig/OpenApi
    /// </summary>
    public static class Prompt
    {
        static string Get(string key)
        {
            return AppConfig.GetConfig("AppConfig", "OpenApi", key);
        }

        /// <summary>拼多多图片空间上传地址</summary>
        public static string ApiUrl { get { return Get("ApiUrl"); } }

        /// <summary>拼多多接口路由地址</summary>
        public static string ApiPddUrl { get { return Get("ApiPddUrl"); } }

        /// <summary>拼多多应用 client_id</summary>
        public static string ClientId { get { return Get("ClientId"); } }

        /// <summary>拼多多应用 client_secret</summary>
        public static string ClientSecret { get { return Get("ClientSecret"); } }

        /// <summary>抖音接口地址</summary>
        public static string DYApiUrl { get { return Get("DYApiUrl"); } }

        public static string DYAppkey { get { return Get("DYAppkey"); } }

        public static string DYSecret { get { return Get("DYSecret"); } }

        /// <summary>快手接口地址</summary>
        public static string KSApiUrl { get { return Get("KSApiUrl"); } }

        public static string KSAppkey { get { return Get("KSAppkey"); } }

        public static string KSSecret { get { return Get("KSSecret"); } }

        public static string KSApiVersion { get { return Get("KSApiVersion"); } }

        /// <summary>小红书接口地址</summary>
        public static string RedBookApiUrl { get { return Get("RedBookApiUrl"); } }

        public static string RedBookAppkey { get { return Get("RedBookAppkey"); } }

        public static string RedBookSecret { get { return Get("RedBookSecret"); } }
    }
}
