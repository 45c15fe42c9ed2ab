using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Configuration;

namespace CatchUtil
{
    /// <summary>
    /// Settings of the catch libraries, read from the app config section AppConfig/Basic:
    /// CatchServerUrl (the maker's catch server) and the page-address templates of each site
    /// ({0} = the product id). A value put into Settings wins over the config file.
    /// </summary>
    public static class CatchConfig
    {
        public static readonly ConcurrentDictionary<string, string> Settings = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Built-in values for keys the config file leaves out.
        /// </summary>
        private static readonly NameValueCollection defaults = new NameValueCollection
        {
            { "CatchServerUrl", "http://127.0.0.1:18080/" },
            { "TaobaoItemUrl", "https://item.taobao.com/item.htm?id={0}" },
            { "TaobaoMobileItemUrl", "https://h5.m.taobao.com/awp/core/detail.htm?id={0}" },
            { "TaobaoLoginUrl", "https://login.taobao.com" },
            { "AlibabaItemUrl", "https://detail.1688.com/offer/{0}.html" },
            { "AlibabaMobileItemUrl", "https://m.1688.com/offer/{0}.html" },
            { "JDItemUrl", "https://item.jd.com/{0}.html" },
            { "WDItemUrl", "https://weidian.com/item.html?itemID={0}" },
            { "VVICItemUrl", "https://www.vvic.com/item/{0}" },
            { "WSYItemUrl", "https://www.wsy.com/item.htm?id={0}" },
            { "XZItemUrl", "https://www.571xz.com/item.htm?id={0}" },
            { "DYItemUrl", "https://haohuo.jinritemai.com/views/product/item2?id={0}" },
        };

        public static string Get(string key)
        {
            string value;
            if (Settings.TryGetValue(key, out value) && !string.IsNullOrEmpty(value))
            {
                return value;
            }
            try
            {
                NameValueCollection section = ConfigurationManager.GetSection("AppConfig/Basic") as NameValueCollection;
                if (section != null && !string.IsNullOrEmpty(section[key]))
                {
                    return section[key];
                }
            }
            catch (ConfigurationException)
            {
            }
            return defaults[key] ?? "";
        }

        /// <summary>
        /// The maker's catch server, ending in '/'.
        /// </summary>
        public static string ServerUrl
        {
            get
            {
                string url = Get("CatchServerUrl");
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>
        /// The page of product id on a site, from the template under key (e.g. "JDItemUrl").
        /// </summary>
        public static string ItemUrl(string key, string id)
        {
            return string.Format(Get(key), Uri.EscapeDataString(id ?? ""));
        }
    }
}
