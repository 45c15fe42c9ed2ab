using System.Collections.Specialized;
using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Taobao / Tmall items caught by the maker's server.
    /// </summary>
    public static class CatchTaobaoBySXK
    {
        /// <summary>
        /// Action catch/taobao; has3C asks for the 3C certificate data as well.
        /// </summary>
        public static CatchEntity CatchTaobaoEntityBySXK(string id, int sysType, string mallId, bool has3C)
        {
            return MakerServer.Post<CatchEntity>("catch/taobao", new NameValueCollection
            {
                { "id", id },
                { "sysType", sysType.ToString() },
                { "mallId", mallId },
                { "has3C", has3C ? "true" : "false" },
            });
        }
    }
}
