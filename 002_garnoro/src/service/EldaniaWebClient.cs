using System;
using System.Net;

namespace Common
{
    /// <summary>
    /// WebClient whose requests give up after Timeout seconds.
    /// </summary>
    public class EldaniaWebClient : WebClient
    {
        /// <summary>
        /// Seconds.
        /// </summary>
        public int Timeout { get; set; } = 100;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout * 1000;
            return request;
        }
    }

    /// <summary>
    /// Settings the catch reads while it runs: the shop its images go to and whether detail images
    /// are taken from the stored copies (GoodsImgCache "1").
    /// </summary>
    public static class ConfigCache
    {
        public static CacheConfig Config { get; } = new CacheConfig();

        public class CacheConfig
        {
            public int UserId { get; set; }

            public string GoodsImgCache { get; set; }
        }
    }
}
