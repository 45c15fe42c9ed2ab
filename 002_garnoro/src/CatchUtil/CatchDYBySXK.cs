using System.Collections.Specialized;
using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Douyin items caught by the maker's server.
    /// </summary>
    public static class CatchDYBySXK
    {
        /// <summary>
        /// Action catch/douyin.
        /// </summary>
        public static CatchEntity CatchDyEntityBySXK(string id, int sysType, string mallId)
        {
            return MakerServer.Post<CatchEntity>("catch/douyin", new NameValueCollection
            {
                { "id", id },
                { "sysType", sysType.ToString() },
                { "mallId", mallId },
            });
        }
    }
}
