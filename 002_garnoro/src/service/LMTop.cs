using CommonUtil;

namespace garnoro.service
{
    /// <summary>
    /// 淘宝联盟开放平台的路由地址与应用标识，取自配置 AppConfig/OpenApi
    /// </summary>
    public static class LMTop
    {
        public static string url
        {
            get { return AppConfig.GetConfig("AppConfig", "OpenApi", "TopApiUrl"); }
        }

        public static string app_key
        {
            get { return AppConfig.GetConfig("AppConfig", "OpenApi", "TopAppkey"); }
        }

        public static string app_secret
        {
            get { return AppConfig.GetConfig("AppConfig", "OpenApi", "TopSecret"); }
        }
    }
}
