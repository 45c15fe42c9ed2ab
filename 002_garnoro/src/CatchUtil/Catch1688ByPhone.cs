using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// 1688 offers read from the mobile site.
    /// </summary>
    public static class Catch1688ByPhone
    {
        public static CatchEntity Get1688Entity(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("AlibabaMobileItemUrl", id), id, WebUtil.ReadCookie("1688cookie.txt"), true);
        }
    }
}
