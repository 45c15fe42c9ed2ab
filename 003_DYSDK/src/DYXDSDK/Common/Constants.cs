namespace DYXDSDK.Common
{
    /// <summary>
    /// Names of the common request fields and the timestamp pattern used by DYClient.
    /// </summary>
    public static class Constants
    {
        public const string TIMEFORMAT = "yyyy-MM-dd HH:mm:ss";
        public const string APPKEY = "app_key";
        public const string METHOD = "method";
        public const string PARAMJSON = "param_json";
        public const string TIMESTAMP = "timestamp";
        public const string SIGNMETHOD = "sign_method";
        public const string SIGN = "sign";
        public const string ACCESSTOKEN = "access_token";
        public const string V = "v";
    }
}
