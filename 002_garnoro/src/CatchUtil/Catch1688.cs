using System.Collections.Specialized;
using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// 1688 offers.
    /// </summary>
    public static class Catch1688
    {
        /// <summary>
        /// The offer as the maker's server catches it (action catch/1688).
        /// </summary>
        public static CatchEntity Catch1688EntityByAPISXK(string id, int sysType, string mallId)
        {
            return MakerServer.Post<CatchEntity>("catch/1688", new NameValueCollection
            {
                { "id", id },
                { "sysType", sysType.ToString() },
                { "mallId", mallId },
            });
        }

        /// <summary>
        /// The offer read from its detail page (with the login cookie of 1688cookie.txt); with
        /// withDesc the description the page links to (descUrl/detailUrl) is fetched as well.
        /// </summary>
        public static CatchEntity Get1688EntityV2(string id, bool withDesc)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("AlibabaItemUrl", id), id, WebUtil.ReadCookie("1688cookie.txt"), withDesc);
        }
    }
}
