namespace Common.Context
{
    /// <summary>
    /// Fixed values PDDClient sends with every call. FORMAT_JSON must equal PDDClient.FORMAT_XML
    /// ("json"), or replies are read as XML. The META_* values are only dictionary keys: the
    /// Http* senders move them out of the parameters into the pop-auth-token, appkey and
    /// accesstoken headers, so they must not clash with any parameter name.
    /// </summary>
    public static class PDDConstants
    {
        public const string FORMAT_JSON = "json";

        public const string METHOD_POST = "POST";

        public const string CONTENT_TYPE_FORM = "application/x-www-form-urlencoded;charset=utf-8";

        public const string META_AUTH_TOKEN = "__meta_pop_auth_token";

        public const string META_APPKEY = "__meta_appkey";

        public const string META_ACCESSTOKEN = "__meta_accesstoken";
    }
}
