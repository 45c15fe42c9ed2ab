using CommonUtil;
using System.Collections.Concurrent;

namespace garnoro.session
{
    /// <summary>
    /// 开放平台的应用标识、密钥与路由地址，取自配置 AppConfig/OpenApi；赋值后以所赋的值为准
    /// </summary>
    public static class Prompt
    {
        static readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

        static string Get(string key)
        {
            string value;
            if (values.TryGetValue(key, out value))
            {
                return value;
            }
            return AppConfig.GetConfig("AppConfig", "OpenApi", key);
        }

        static void Set(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>拼多多图片空间上传地址</summary>
        public static string ApiUrl { get { return Get("ApiUrl"); } set { Set("ApiUrl", value); } }

        /// <summary>拼多多接口路由地址</summary>
        public static string ApiPddUrl { get { return Get("ApiPddUrl"); } set { Set("ApiPddUrl", value); } }

        /// <summary>拼多多应用 client_id</summary>
        public static string ClientId { get { return Get("ClientId"); } set { Set("ClientId", value); } }

        /// <summary>拼多多应用 client_secret</summary>
        public static string ClientSecret { get { return Get("ClientSecret"); } set { Set("ClientSecret", value); } }

        /// <summary>抖音接口地址</summary>
        public static string DYApiUrl { get { return Get("DYApiUrl"); } set { Set("DYApiUrl", value); } }

        public static string DYAppkey { get { return Get("DYAppkey"); } set { Set("DYAppkey", value); } }

        public static string DYSecret { get { return Get("DYSecret"); } set { Set("DYSecret", value); } }

        /// <summary>快手接口地址</summary>
        public static string KSApiUrl { get { return Get("KSApiUrl"); } set { Set("KSApiUrl", value); } }

        public static string KSAppkey { get { return Get("KSAppkey"); } set { Set("KSAppkey", value); } }

        public static string KSSecret { get { return Get("KSSecret"); } set { Set("KSSecret", value); } }

        public static string KSApiVersion { get { return Get("KSApiVersion"); } set { Set("KSApiVersion", value); } }

        /// <summary>小红书接口地址</summary>
        public static string RedBookApiUrl { get { return Get("RedBookApiUrl"); } set { Set("RedBookApiUrl", value); } }

        public static string RedBookAppkey { get { return Get("RedBookAppkey"); } set { Set("RedBookAppkey", value); } }

        public static string RedBookSecret { get { return Get("RedBookSecret"); } set { Set("RedBookSecret", value); } }
    }
}
