using System.Collections.Specialized;

namespace CatchUtil
{
    /// <summary>
    /// Search quota kept by the maker's server.
    /// </summary>
    public static class CatchEntityByHT
    {
        /// <summary>
        /// The server's JSON reply to action search/count, {"count":N} = search pages shopCode may
        /// still fetch today; "" when there is no reply.
        /// </summary>
        public static string GetSearchCountBySXK(int sysType, string shopCode)
        {
            return MakerServer.Post("search/count", new NameValueCollection
            {
                { "sysType", sysType.ToString() },
                { "shopCode", shopCode },
            }) ?? "";
        }
    }
}
